/*
 * Moves a helicopter and checks its line of fire each frame. Patroling advances
 * Hali_WavePoint_index every patrolWaitTime seconds, wrapping to 0 after the last waypoint, and
 * moves the helicopter along the current waypoint's forward direction. Shootng casts a ray of up
 * to 500 units from position_to_fire toward Player once 2.5 seconds have built up; a player hit
 * only restarts the timer.
 */
using UnityEngine;

public class haliAi : MonoBehaviour
{

    public Transform Heli_Trigger;
    int Hali_WavePoint_index;
    public Transform[] WavePoints;
    public NavMeshAgent Nav;
    private float partolTime;
    public float patrolWaitTime;
    public Transform Lookat;
    public Transform Player;
    public Transform position_to_fire;
    float Time_Between_2_Fire;
    RaycastHit Raycast_Hit;
    public FPSPlayer FpsPlayer;
    public Transform obj;

    // Use this for initialization
    void Start()
    {
        // GetComponentInChildren checks this object first, then its children.
        Nav = GetComponentInChildren<NavMeshAgent>();
    

    }
	
	// Update is called once per frame
	void Update ()
    {
        Patroling();
        Shootng();
	
	}
    void Patroling()
    {
      
            if (WavePoints[Hali_WavePoint_index] == WavePoints[Hali_WavePoint_index])
            {
                partolTime += Time.deltaTime;
                if (partolTime >= patrolWaitTime)
                {
                    if (Hali_WavePoint_index == WavePoints.Length - 1)
                    {
                        Hali_WavePoint_index = 0;
                    }

                    else
                    {

                        Hali_WavePoint_index++;

                    }
                    partolTime = 0;
                }
                // Moves one unit a second along the waypoint's forward vector.
                transform.Translate(WavePoints[Hali_WavePoint_index].forward * Time.deltaTime);

            }

    }

    void Shootng()
    {

        Time_Between_2_Fire += Time.deltaTime;

        // The timer resets only on a player hit. After 2.5 seconds the ray is cast every frame
        // until it strikes the player, and anything else in the way just returns.
        if (Time_Between_2_Fire >= 2.5f)
        {
           
            Vector3 Forward = Player.transform.position-position_to_fire.transform.position;
            if (Physics.Raycast(position_to_fire.transform.position, Forward,out Raycast_Hit, 500))
            {
                Debug.DrawLine(position_to_fire.transform.position, Raycast_Hit.point, Color.red);
                if (Raycast_Hit.collider.gameObject.tag == "Player")
                {
                   
                    Time_Between_2_Fire = 0;

                }

                else
                {
                    return;
                }
            }
        }
               
    }
       
}
