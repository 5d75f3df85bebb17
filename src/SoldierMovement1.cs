/*
 * Drives a soldier through states chosen in Update by the walk, running and Shooting flags. It
 * patrols between WavePoints with a half-second wait at each. Once the player is inside
 * attackRange, it stops on the spot and fires raycast shots every three seconds. Run only flips
 * the flags and halts the agent, so firing starts from where the soldier noticed the player. shoot
 * sets walk again once the player is beyond attackRange, which returns the soldier to patrol.
 * Awake finds the player and the LookAt object by tag and makes the soldier's own transform the
 * ray origin.
 */
using UnityEngine;
public class SoldierMovement1 : MonoBehaviour {

    private float partolTime;

    private float CurrentTime;
    private float timeBetweenTwoFirel;
    private float ChaseSpeed;
    private float ChaseTimer;
    private float PlayerChasingDistance;
    private float CahserWaitTimer;
    private float PatrolTimer;

    /// START PATROLLING VARIABLE
    private float patrolWaitTime = 0.50f;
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
    public bool Shooting = false;
    public bool DoPatrol;
    public bool running = false;
    public bool IsShooting = false;
    public bool dead;
    bool mazzaelflash;
    bool againPatrolling;

    public AudioClip ShotSound;
    public Animator Anim;
    public Transform SelfTransform;
    public NavMeshAgent Nav;
    public Transform[] WavePoints;

    public Transform TransformTOPlayer;

    public Transform POSTOGo;
    private RaycastHit hit;

    private FPSPlayer fpsPlayer;
    private Transform Lookat;
    public ParticleEmitter hitParticles;
    public Renderer muzzleFlash;
    void Awake()
    {


        Nav = GetComponent<NavMeshAgent>();
        Anim = GetComponent<Animator>();
        TransformTOPlayer = GameObject.FindGameObjectWithTag("Player").transform;
        Lookat = GameObject.FindGameObjectWithTag("LookAt").transform;
        fpsPlayer = TransformTOPlayer.GetComponent<FPSPlayer>();
        hitParticles = GetComponentInChildren<ParticleEmitter>();
        walk = true;
        // Replaces any inspector value, so rays start at the soldier's pivot.
        POSTOGo = this.transform;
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
    // Update is called once per frame
    void Update()
    {
        targetDistance = Vector3.Distance(transform.position, TransformTOPlayer.transform.position);

        if (walk)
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
        // A stopping distance of 0.01 combined with a strict less-than means the agent must be
        // almost exactly on the waypoint before the wait starts.
        Nav.stoppingDistance = 0.010f;

        if (Nav.remainingDistance < Nav.stoppingDistance)
        {


            partolTime += Time.deltaTime;
            // Stop(true) holds the agent during the wait. The else branch resumes it with
            // Stop(false) once the remaining distance to the new waypoint exceeds the stopping
            // distance.
            Nav.Stop(true);
            Anim.SetBool("Walk", false);





            // With patrolWaitTime at 0.5 the soldier pauses half a second per waypoint. The index
            // wraps after the last point, so with three points it runs 0,1,2,0.
            if (partolTime >= patrolWaitTime)
            {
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
            Anim.SetBool("Walk", true);

            Nav.Stop(false);

        }
        Nav.destination = WavePoints[WavePointIndex].transform.position;


    }
    void listenRange()
    {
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
        Nav.Stop(true);
        // Run sets IsShooting and Shooting in the same frame, so shoot starts on the next Update
        // with no approach toward the player.
        IsShooting = true;
        Shooting = true;
        running = false;
    }
    void shoot()
    {

        if (IsShooting)
        {

            againPatrolling = false;

            shotbetweenFires += Time.deltaTime;
            // Turns toward the LookAt object, not the player, on every call, whether or not a shot
            // is due.
            transform.LookAt(Lookat.position);

            // Shots come every 3 seconds; only a raycast hit on the player inside fireRange does
            // damage.
            if (shotbetweenFires >= 3)
            {
                // Zero speed together with Stop(true) keeps the soldier in place while it fires.
                Nav.speed = 0;


                Nav.Stop(true);
                Vector3 Fordward = TransformTOPlayer.transform.position - transform.position;

                againPatrolling = false;
                // Both tests share one condition, so a ray that hits something else counts as no
                // shot. The timer isn't reset, and the ray is cast again each frame.
                if (Physics.Raycast(POSTOGo.position, Fordward, out hit, fireRange) && hit.collider.gameObject.tag == "Player")
                {
                  


                    fpsPlayer.ApplyDamage(damge);
                    Anim.SetBool("shot", true);
               shotbetweenFires = 0;
                    audio.clip = ShotSound;

                    // Pitch varies per shot between 0.86 and 1, so repeated shots don't sound
                    // identical.
                    audio.pitch = Random.Range(0.86f, 1f);
                    // PlayOneShot multiplies its scale by the source volume, so dividing by
                    // audio.volume keeps the heard loudness at 0.9. For example, at volume 0.5 the
                    // scale is 1.8. At volume 0 the division gives infinity.
                    audio.PlayOneShot(audio.clip, 0.9f / audio.volume);
                    hitParticles.transform.position = hit.point;
                    hitParticles.transform.rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);

                    hitParticles.Emit();
                    muzzleFlash.enabled = true;

                }



            }

            else
            {

                // The flash stays on from a hit until the next frame, when the timer is below 3
                // again.
                muzzleFlash.enabled = false;



            }




        }
        // The soldier goes back to patrol once the player is out of range.
        if (targetDistance > attackRange)
        {

            // This check runs on every shoot call, even when IsShooting is false. Setting walk
            // makes the next Update patrol again.
            walk = true;
            IsShooting = false;
        }

    }



}
