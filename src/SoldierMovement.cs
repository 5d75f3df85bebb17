/*
 * Runs a soldier as a small state machine driven from Update: patrol between WavePoints, run at
 * the player once he comes inside attackRange, then fire raycast shots every fireRate seconds. The
 * walk, running and Shooting flags pick the state, and each step sets them for the next one. After
 * Awake, nothing here sets walk back to true, so patrol only resumes when GameManager.Fire_Hold is
 * false. Awake caches the agent, the animator, the player tagged Player with its FPSPlayer, and
 * the child particle emitter.
 */
using UnityEngine;
public class SoldierMovement : MonoBehaviour {

    private int RunSpeed;
    
    private float partolTime;

    /// <summary>
    /// Seconds between shots. shotbetweenFires starts at 3, so with this default the first shot
    /// comes on the first frame in the shoot state.
    /// </summary>
    public float fireRate = 3f;

    /// START PATROLLING VARIABLE
    private float patrolWaitTime = 5.20f;
    /// START SHOOT VARIABLE
    private float shotbetweenFires = 3f;

    public float targetDistance;
    public int WavePointIndex;
    public float damge = 20f;
    public float attackRange;
    public float fireRange;

    /// START BOOLEAN VARIABLE
    public bool walk = true;
    public bool patroling = true;
    public bool walking = true;

    public bool Shooting = false;
    public bool running = false;
    public bool IsShooting = false;
    bool mazzaelflash;

    public AudioClip ShotSound;
    public Animator Anim;
    public Transform SelfTransform;
    public NavMeshAgent Nav;
    public Transform[] WavePoints;

    public Transform TransformTOPlayer;

    public Transform POSTOGo;
    private RaycastHit hit;

    private FPSPlayer fpsPlayer;
    public Transform lookat;
    public ParticleEmitter hitParticles;
    public Renderer muzzleFlash;

    void Awake()
    {


        Nav = GetComponent<NavMeshAgent>();
        Anim = GetComponent<Animator>();
        TransformTOPlayer = GameObject.FindGameObjectWithTag("Player").transform;
        fpsPlayer = TransformTOPlayer.GetComponent<FPSPlayer>();
        hitParticles = GetComponentInChildren<ParticleEmitter>();
        walk = true;

        if (hitParticles)
        {

            hitParticles.emit = false;

        }

        if (muzzleFlash)
        {
            muzzleFlash.enabled = false;
        }
        if (ShotSound == null)
        {
            print("no sound attached");
        }

    }
    void Update()
    {
        // Straight-line distance, recomputed each frame before any state runs, so listenRange, Run
        // and shoot all see the current value.
        targetDistance = Vector3.Distance(transform.position, TransformTOPlayer.transform.position);

        

        // While GameManager.Fire_Hold is false the soldier only patrols and never listens for the
        // player, whatever the flags say.
        if (!GameManager.Fire_Hold)
        {
            
            Patroling();
        }

        else if (walk)
        {
            Patroling();
            listenRange();
            
        }
        else if (running && !walk)
        {
            Run();
        }
       
        else if (Shooting && !running && !walk)
        {
            shoot();
        
        }
      
    }
    void Patroling()
    {

        
        // Arrival is within the stopping distance (and 0.010 more for leftovers), and the wait at a
        // waypoint is patrolWaitTime plus 20, about 25.2 seconds.
        if (Nav.remainingDistance <= Nav.stoppingDistance + 0.010f)
        {


            partolTime += Time.deltaTime;
            Anim.SetBool("Walk", false);

           


            if (partolTime >= patrolWaitTime+20)
            {
                // Wraps to the first waypoint after the last, so with four points the index goes
                // 0,1,2,3,0.
                if (WavePointIndex == WavePoints.Length - 1)
                {
                    WavePointIndex = 0;
                }

                else
                {

                    WavePointIndex++;

                }
                partolTime = 0;
            }

        }
        else
        {
            print("working");
            Anim.SetBool("Walk", true);
        }

        // The destination is set every frame, even during the wait, so the agent keeps heading to
        // the current waypoint.
        Nav.destination = WavePoints[WavePointIndex].transform.position;
    }
    void listenRange()
    {
        // This only ever switches the soldier to running; nothing here switches it back when the
        // player leaves range.
        if (targetDistance < attackRange)
        {

            running = true;
            walk = false;
        }

    }
    void Run()
    {
        Anim.SetBool("run", true);
        walk = false;

        // Runs toward the player and switches to shooting once within 8 of him.
        Nav.destination = TransformTOPlayer.position;
        if (targetDistance <= 8)
        {

            IsShooting = true;
            Shooting = true;
            running = false;

        }



    }
    
    void shoot()
    {

        if (IsShooting)
        {
            shotbetweenFires += Time.deltaTime;
            // Setting the stopping distance to the current distance from the player makes the
            // agent stop closing in from where it stands.
            Nav.stoppingDistance = targetDistance;

            if (shotbetweenFires >= fireRate)
            {

                Nav.Stop(true);
                Vector3 Fordward = TransformTOPlayer.transform.position - POSTOGo.position;

                transform.LookAt(lookat);

                if (Physics.Raycast(POSTOGo.position, Fordward, out hit, fireRange))
                {
                    Anim.SetBool("shot", true);
                    Debug.DrawLine(POSTOGo.position, hit.point, Color.red);

                    if (hit.collider.gameObject.tag == "Player")
                    {
  

                        fpsPlayer.ApplyDamage(damge);

                        // The interval timer resets only on a player hit. After a miss, or when
                        // nothing is hit, it stays at or above fireRate, so a ray is cast every
                        // frame until the player is struck.
                        shotbetweenFires = 0;
                        audio.clip = ShotSound;

                        audio.pitch = Random.Range(1, 1);
                        audio.PlayOneShot(audio.clip, 0.99f);
                        hitParticles.transform.position = hit.point;
                        hitParticles.transform.rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);
                        
                        hitParticles.Emit();
                        muzzleFlash.enabled = true;
                    }

                    else
                    {
                        return;
                    }
                }



            }

            else
            {

                // Hides the flash once the timer is below fireRate again, which after a hit is the
                // next frame.
                muzzleFlash.enabled = false;



            }




        }

    }



}
