using UnityEngine;

/// <summary>
/// Drives EnemyPatroling and EnemyShooting each frame: patrol until the player has fired, then chase
/// the player and shoot once within ShootDistance.
/// </summary>
public class EnemyAI : MonoBehaviour
{
    public Transform Player;
    public NavMeshAgent NaveMash;
    public float ShootDistance;
    [HideInInspector]
    public bool IsShooting;

    EnemyPatroling patrol;
    EnemyShooting shooting;

    // Use this for initialization
    void Start()
    {
        NaveMash = GetComponent<NavMeshAgent>();
        patrol = GetComponent<EnemyPatroling>();
        shooting = GetComponent<EnemyShooting>();
        if (Player == null)
        {
            Player = GameObject.FindGameObjectWithTag("Player").transform;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!GameManager.Fire_Hold)
        {
            patrol.patroling();
        }
        else
        {
            IsShooting = Vector3.Distance(transform.position, Player.position) <= ShootDistance;
            if (!IsShooting)
            {
                patrol.Chasing();
            }
        }
        // shoot() checks IsShooting itself.
        shooting.shoot();
    }
}
