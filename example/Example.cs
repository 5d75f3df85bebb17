// The host's part, which the Unity editor and player would play: builds the scenes with the
// inspector's values, runs the stand-in's frames and turns typed lines into the player's input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Reads typed lines from the console until its input ends or the game quits.
    /// </summary>
    public static void Main()
    {
        Run(Console.In);
    }

    /// <summary>
    /// Starts at the menu scene so that the first line already acts on a scene. quitRequested is
    /// cleared first because Application.Quit only sets it, and a flag left over from an earlier
    /// run would end this loop at once. After each line the whole scene is printed.
    /// </summary>
    public static void Run(TextReader input)
    {
        Engine.quitRequested = false;
        Type("menu");
        string line;
        while (!Engine.quitRequested && (line = input.ReadLine()) != null)
        {
            Type(line);
            Show();
        }
    }

    // One typed line: a scene, a number of frames, a key, a click, a GameManager field and its value, or a message.
    public static void Type(string line)
    {
        // Splitting on spaces with empty entries dropped means a blank or all-space line does
        // nothing, and doubled spaces don't shift the words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        FieldInfo field = typeof(GameManager).GetField(words[0]);
        int frames;
        KeyCode key;
        // The checks run in a fixed order and a word takes the first one that fits: scene names,
        // then whole numbers, then KeyCode names, then click, then a GameManager field with one
        // value, and anything else becomes a message. Because numbers come before KeyCode, "27"
        // runs 27 frames instead of pressing Escape, and a negative number runs none.
        if (words[0] == "menu" || words[0] == "level5" || words[0] == "level6")
        {
            Load(words[0]);
        }
        else if (int.TryParse(words[0], out frames))
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame();
            }
        }
        else if (Enum.TryParse(words[0], out key))
        {
            // The key lasts for this one frame only, because Frame clears Input.key and
            // Input.click after the Updates and agents have run.
            Engine.Press(key);
            Engine.Frame();
        }
        else if (words[0] == "click")
        {
            Engine.Click();
            Engine.Frame();
        }
        else if (field != null && words.Length == 2)
        {
            // ChangeType parses the text into the field's type, so "Fire_Hold true" stores a bool
            // and "destory_heli 1" stores an int; text that doesn't parse throws. A field name
            // given with no value, or with more than one, goes to the message branch instead.
            field.SetValue(null, Convert.ChangeType(words[1], field.FieldType));
        }
        else
        {
            // ToList copies the list first, because a receiver may create objects and so add to
            // Engine.Objects mid-loop. No value goes with the message, so a receiver that takes
            // one parameter is not called and a failure line is written instead.
            foreach (GameObject o in Engine.Objects.ToList())
            {
                o.SendMessage(words[0], null, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Prints one line per object, active or not, with its world position. Image and FPSPlayer add
    /// the sprite name and hit points, tested through Object's conversion to bool, which is false
    /// for null. The last line reads every public GameManager field by reflection.
    /// </summary>
    static void Show()
    {
        foreach (GameObject o in Engine.Objects)
        {
            Image image = o.GetComponent<Image>();
            FPSPlayer player = o.GetComponent<FPSPlayer>();
            Console.WriteLine("  " + o.name + (o.activeSelf ? " active " : " inactive ") + o.transform.position
                + (image ? " sprite=" + (image.sprite ? image.sprite.name : "none") : "") + (player ? " hitPoints=" + player.hitPoints : ""));
        }
        Console.WriteLine("  AudioListener.pause=" + AudioListener.pause + " "
            + string.Join(" ", typeof(GameManager).GetFields().Select(f => f.Name + "=" + f.GetValue(null))));
    }

    // Loading a scene drops the one before and runs its first frame, where its scripts wake.
    static void Load(string scene)
    {
        // Clearing first keeps the old scene's objects and waiting coroutines out of the new
        // scene; each new object joins Engine.Objects as it is constructed.
        Engine.Clear();
        if (scene == "menu")
        {
            Menu();
        }
        else
        {
            Level(scene == "level5");
        }
        Engine.Frame();
    }

    static GameObject Make(string name, Vector3 position, Transform parent = null, string tag = "Untagged")
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        // The position is set before the parent, and Transform.parent keeps the world position
        // when it changes, so the given position is in world space: the FirePoint made at (0, 1,
        // 40) under a soldier stays at (0, 1, 40).
        o.transform.position = position;
        o.transform.parent = parent;
        return o;
    }

    static GameObject Panel(string name, bool active)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(active);
        return panel;
    }

    static void Menu()
    {
        MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.menuButtons = Panel("menuButtons", true);
        Make("sound", Vector3.zero, menu.menuButtons.transform).AddComponent<Image>();
        menu.quitDialog = Panel("quitDialog", false);
        menu.help = Panel("help", false);
        menu.shop = Panel("shop", false);
        menu.LevelBUttons = Panel("LevelButtons", false);
        menu.Loading = Panel("Loading", true);
        menu.SoundOn = new Sprite { name = "SoundOn" };
        menu.SoundOff = new Sprite { name = "SoundOff" };
    }

    static void Level(bool fifth)
    {
        GameObject level = new GameObject("Level");
        if (fifth)
        {
            level.AddComponent<Level_5th>();
        }
        else
        {
            level.AddComponent<Level_6th>();
        }
        // The Player tag lets EnemyAI.Start find this object, since the enemy's Player is left
        // unset. The sphere of radius 1 is what the soldiers' rays can hit.
        GameObject player = Make("Player", Vector3.zero, null, "Player");
        player.AddComponent<FPSPlayer>();
        player.AddComponent<SphereCollider>().radius = 1;
        Make("LookAt", new Vector3(0, 1, 0), null, "LookAt");

        GameObject soldier = Soldier("Soldier", new Vector3(0, 0, 40));
        SoldierMovement movement = soldier.AddComponent<SoldierMovement>();
        movement.WavePoints = new[] { Make("WavePoint", new Vector3(0, 0, 40)).transform, Make("WavePoint", new Vector3(0, 0, 10)).transform };
        movement.attackRange = 20;
        movement.fireRange = 50;
        movement.lookat = player.transform;
        movement.muzzleFlash = soldier.GetComponent<Renderer>();
        movement.POSTOGo = Make("FirePoint", new Vector3(0, 1, 40), soldier.transform).transform;

        GameObject soldier1 = Soldier("Soldier1", new Vector3(40, 0, 0));
        SoldierMovement1 movement1 = soldier1.AddComponent<SoldierMovement1>();
        movement1.WavePoints = new[] { Make("WavePoint", new Vector3(40, 0, 0)).transform, Make("WavePoint", new Vector3(15, 0, 0)).transform };
        movement1.attackRange = 20;
        movement1.fireRange = 50;
        movement1.muzzleFlash = soldier1.GetComponent<Renderer>();

        // EnemyAI's Start fetches its patrol and shooting parts with GetComponent. They are added
        // after it here, which works because Start first runs in Load's frame, when all of them
        // exist.
        GameObject enemy = Soldier("Enemy", new Vector3(-40, 0, 0), "Flesh");
        enemy.AddComponent<Rigidbody>();
        EnemyAI ai = enemy.AddComponent<EnemyAI>();
        ai.ShootDistance = 15;
        EnemyPatroling patroling = enemy.AddComponent<EnemyPatroling>();
        patroling.wavepoints = new[] { Make("WavePoint", new Vector3(-40, 0, 0)).transform, Make("WavePoint", new Vector3(-40, 0, 30)).transform };
        patroling.AI = ai;
        EnemyShooting shooting = enemy.AddComponent<EnemyShooting>();
        shooting.AI = ai;
        shooting.FireRate = 2;
        shooting.FireRaange = 50;
        shooting.Damge = 10;
        shooting.LookAtPoint = player.transform;
        shooting.FireParticles = enemy.transform.GetComponentInChildren<ParticleEmitter>();
        shooting.FiremuzzleFlash = enemy.GetComponent<Renderer>();
        shooting.FirePoint = Make("EnemyFirePoint", new Vector3(-40, 1.5f, 0.5f), enemy.transform).transform;

        Heli("Heli", new Vector3(0, 30, 60), player);
        GameObject heli1 = Heli("Heli_1", new Vector3(20, 30, 60), player);
        // While it is inactive, Heli_1 runs no Awake, Start or Update; heliControls is handed the
        // object so it can turn it on.
        heli1.SetActive(false);
        level.AddComponent<heliControls>().Heli_1 = heli1;

        Make("Box", new Vector3(10, 0, 10)).AddComponent<move>();
        messg tester = new GameObject("Tester").AddComponent<messg>();
        tester.d = 2;
        tester.b = 3;
        tester.c = 4;
    }

    // A soldier's components; its "Hit" child holds the particles that the scripts move to where a shot lands.
    static GameObject Soldier(string name, Vector3 position, string tag = "Untagged")
    {
        GameObject soldier = Make(name, position, null, tag);
        soldier.AddComponent<NavMeshAgent>();
        soldier.AddComponent<Animator>();
        soldier.AddComponent<AudioSource>();
        soldier.AddComponent<Renderer>();
        Make("Hit", position, soldier.transform).AddComponent<ParticleEmitter>();
        return soldier;
    }

    // Two waypoints of its own, one turned toward +x and one toward -z, 5 s on each.
    static GameObject Heli(string name, Vector3 position, GameObject player)
    {
        GameObject heli = Make(name, position);
        haliAi ai = heli.AddComponent<haliAi>();
        ai.WavePoints = new[] { Make("HeliPoint", position).transform, Make("HeliPoint", position).transform };
        ai.WavePoints[0].LookAt(position + new Vector3(1, 0, 0));
        ai.WavePoints[1].LookAt(position - Vector3.forward);
        ai.patrolWaitTime = 5;
        ai.Player = player.transform;
        ai.position_to_fire = heli.transform;
        return heli;
    }
}
