/*
 * Drives an enemy along a list of waypoints with a NavMeshAgent, pausing five seconds at each, and
 * provides a chase step toward the player held by the EnemyAI reference. Neither method runs by
 * itself: another component has to call patroling or Chasing, and Start must already have fetched
 * the agent and animator.
 */
using UnityEngine;

public class EnemyPatroling : MonoBehaviour
{

    public Transform[] wavepoints;
    [HideInInspector]
    public int indexNo;
    private float timer;
    public Animator anim;

    public EnemyAI AI;
    public NavMeshAgent NavemashAG;

    // Use this for initialization
    void Start()
    {
        NavemashAG = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
        indexNo = 0;
        timer = Time.time;

    }

    public void patroling()
    {
        if (wavepoints.Length > 0)
        {
            if (Time.time > timer)
            {
                anim.SetBool("Walk", true);
                NavemashAG.destination = wavepoints[indexNo].transform.position;
                NavemashAG.stoppingDistance = 0.1f;

                // Arrival is tested on the horizontal plane only. The enemy's own y is replaced by
                // the waypoint's, so a height difference can't stop a waypoint from counting as
                // reached.
                if (Vector3.Distance(wavepoints[indexNo].transform.position, new Vector3(transform.position.x, wavepoints[indexNo].transform.position.y, transform.position.z)) < 0.1f)
                {
                    // Wraps to 0 after the last waypoint, so with three points the index runs
                    // 0,1,2,0.
                    indexNo = (indexNo + 1) % wavepoints.Length;
                    timer = Time.time + 5f;

                }
            }
            else
            {

                anim.SetBool("Walk", false);



            }
        }
        else
        {

            anim.SetTrigger("idle2");

        }
    }
    public void Chasing()
    {
        NavemashAG.SetDestination(AI.Player.transform.position);

        anim.SetBool("run", true);

    }
}
