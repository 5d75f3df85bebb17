/*
 * Checks the level scenes end to end. Each test starts from level5 with GameManager's values
 * reset, feeds further lines and frames, and compares positions, hit points and GameManager
 * values. Every frame is 0.1 s of game time, and the load has already run one frame, which the
 * expected numbers count. Positions are compared as Vector3's one-decimal text, and the helpers
 * find objects with GameObject.Find, which sees only live objects.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    // GameManager's fields outlive a scene, so each test sets them back before loading.
    public LevelTests() : base("Fire_Hold false", "destory_heli 0", "totale_Heli 0", "ENEMIES_TO_BE_KILLED 0", "level5")
    {
    }

    static string At(string name)
    {
        return GameObject.Find(name).transform.position.ToString();
    }

    static float HitPoints()
    {
        return GameObject.Find("Player").GetComponent<FPSPlayer>().hitPoints;
    }

    // Leaves the named soldier as the only one that shoots.
    static void Only(string soldier)
    {
        // Turned-off soldiers drop out of Engine.Live, so their scripts and agents stop running
        // and Find can no longer see them.
        foreach (string name in new[] { "Soldier", "Soldier1", "Enemy" }.Where(n => n != soldier))
        {
            GameObject.Find(name).SetActive(false);
        }
    }

    [Fact]
    public void EachLevelSetsItsTargets()
    {
        Assert.Equal(10, GameManager.ENEMIES_TO_BE_KILLED);
        Assert.Equal(2, GameManager.totale_Heli);
        Play("level6");
        Assert.Equal(6, GameManager.ENEMIES_TO_BE_KILLED);
    }

    [Fact]
    public void SecondHelicopterShowsOnceOneIsDownAndFlies()
    {
        Play("5");
        Assert.False(Active("Heli_1"));
        Play("destory_heli 1", "3");
        // Three frames give 0.2, not 0.3, because Frame lists the live scripts before any Update
        // runs; if Heli_1 is turned on during a frame's Updates, its scripts first run in the next
        // frame.
        Assert.Equal("(20.2, 30.0, 60.0)", At("Heli_1"));
    }

    [Fact]
    public void HelicopterFliesAlongItsWaypointsAndAimsAtThePlayer()
    {
        // One unit a second, 5 s toward +x, then toward -z.
        Play("2");
        // Load's frame plus two more gives three frames of 0.1 s, which is 0.3 along x.
        Assert.Equal("(0.3, 30.0, 60.0)", At("Heli"));
        Play("78");
        // There are 81 frames in all: 5.0 along x in the first 5 s, then 3.1 s toward -z, and 60 -
        // 3.1 = 56.9.
        Assert.Equal("(5.0, 30.0, 56.9)", At("Heli"));
        // Shootng's timer starts again each time its ray meets the player, every 2.5 s.
        Play("27");
        FieldInfo timer = typeof(haliAi).GetField("Time_Between_2_Fire", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.InRange((float)timer.GetValue(GameObject.Find("Heli").GetComponent<haliAi>()), 0.1f, 1f);
    }

    [Fact]
    public void SoldierIgnoresThePlayerUntilFireHoldThenShootsUnlessBlocked()
    {
        Only("Soldier");
        GameObject.Find("Soldier").GetComponent<NavMeshAgent>().stoppingDistance = 1;
        Play("350");
        // Move halts once the agent is within its stopping distance of 1, so it rests about 1
        // short of the waypoint at z 10.
        Assert.Equal("(0.0, 0.0, 11.0)", At("Soldier"));
        Assert.Equal(100, HitPoints());
        // Within its stopping distance of the waypoint, it waits and then walks on.
        Play("245");
        Assert.InRange(GameObject.Find("Soldier").transform.position.z, 11.5f, 19f);

        // Within attackRange it runs at the player, and shoots once within 8 of him.
        Play("Fire_Hold true", "30");
        Assert.InRange(GameObject.Find("Soldier").transform.position.z, 7f, 8f);
        Assert.Equal(80, HitPoints());
        Play("31");
        Assert.Equal(60, HitPoints());

        // A sphere of radius 0.5 at z 5 lies between the soldier and the player at the origin;
        // Raycast keeps the nearest sphere, so the shot stops at the wall.
        new GameObject("Wall").AddComponent<SphereCollider>().transform.position = new Vector3(0, 0.5f, 5);
        Play("40");
        Assert.Equal(60, HitPoints());
    }

    [Fact]
    public void Soldier1PatrolsThenShootsEveryThreeSecondsWhileInRangeUnlessBlocked()
    {
        Only("Soldier1");
        Play("70");
        Assert.Equal(80, HitPoints());
        Play("31");
        Assert.Equal(60, HitPoints());

        new GameObject("Wall").AddComponent<SphereCollider>().transform.position = new Vector3(10, 0, 0);
        Play("40");
        Assert.Equal(60, HitPoints());
    }

    [Fact]
    public void EnemyPausesAtItsWaypointThenChasesAndShootsWithinShootDistance()
    {
        Only("Enemy");
        Play("40");
        Assert.Equal("(-40.0, 0.0, 0.0)", At("Enemy"));
        Play("30");
        Assert.NotEqual("(-40.0, 0.0, 0.0)", At("Enemy"));
        Assert.Equal(100, HitPoints());

        Play("Fire_Hold true", "100");
        Assert.Equal(90, HitPoints());
        Assert.InRange(Vector3.Distance(GameObject.Find("Enemy").transform.position, Vector3.zero), 14.5f, 15f);
        Play("21");
        Assert.Equal(80, HitPoints());
    }

    [Fact]
    public void TesterSendsTenFloatDamagesAndPrintsTheSumOfItsSides()
    {
        string[] lines = output.ToString().Split(Environment.NewLine);
        Assert.Equal(10, lines.Count(l => l.EndsWith("   11")));
        Assert.Contains("54756   11", lines);
        // 9 matches 2 + 3 + 4, the values Level gives the tester's d, b and c.
        Assert.Contains("9", lines);
    }

    [Fact]
    public void BoxMovesOneAlongZEachFrame()
    {
        Play("5");
        // The box starts at z 10; Load's frame and the five played frames make six moves of one
        // unit, ending at z 16.
        Assert.Equal("(10.0, 0.0, 16.0)", At("Box"));
    }
}
