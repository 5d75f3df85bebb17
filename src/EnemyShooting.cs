/*
 * Fires hitscan shots from an enemy at the player. While AI.IsShooting is true, shoot adds frame
 * time on each call. Each time the total reaches FireRate seconds, it turns the enemy and casts a
 * ray from FirePoint. On a player hit it applies Damge, plays the sound and shows the particles
 * and muzzle flash. Start fills AI, Anim and fpsPlayer from tagged objects when they are left
 * unassigned. EyeHeightPosition returns the enemy's position shifted by eyeHeight.
 */
using UnityEngine;
public class EnemyShooting : MonoBehaviour
{
    public EnemyAI AI;
    private float ShootTime;
    public int FireRate;

    public Transform FirePoint;
    public Transform LookAtPoint;
    RaycastHit enemyRecasthit;
    public int FireRaange;
    public Animator Anim;

    public FPSPlayer fpsPlayer;

    public int Damge;

    public AudioClip shootSound;

    public ParticleEmitter FireParticles;
    public Renderer FiremuzzleFlash;
    public Vector3 eyeHeight = new Vector3(0f, 3.0f, 0.25f);
    public Vector3 lookhieght;

    // Use this for initialization
    void Start()
    {

        if (AI == null)
        {
            AI = GameObject.FindGameObjectWithTag("Flesh").GetComponent<EnemyAI>();
        }

        if (Anim == null)
        {
            Anim = GetComponent<Animator>();
        }
        if (fpsPlayer == null)
        {
            fpsPlayer = GameObject.FindGameObjectWithTag("Player").GetComponent<FPSPlayer>();
        }
        if (FireParticles)
        {

            FireParticles.emit = false;

        }

        if (FiremuzzleFlash)
        {
            FiremuzzleFlash.enabled = false;

        }
        if (shootSound == null)
        {
            print("no sound attached");
        }



    }

    // Update is called once per frame
    void Update()
    {

    }
    public void shoot()
    {
        if (AI.IsShooting)
        {

            ShootTime += Time.deltaTime;
            // The NavMesh agent is switched off on every call while shooting, so the enemy stays
            // where it is until something else turns it back on.
            AI.NaveMash.enabled = false;

            if (ShootTime >= FireRate)
            {
                AI.NaveMash.stoppingDistance = AI.ShootDistance;
                rigidbody.useGravity = true;
                rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;

                rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
                // Aim runs from the muzzle, where the ray starts, toward the player.
                Vector3 Fordward = AI.Player.position - FirePoint.position;
                transform.LookAt(lookhieght + LookAtPoint.transform.position);
                if (Physics.Raycast(FirePoint.position, Fordward, out enemyRecasthit, FireRaange))
                {
                    Anim.SetBool("shot", true);
                    Debug.DrawLine(FirePoint.position, enemyRecasthit.point, Color.red);

                    if (enemyRecasthit.collider.gameObject.tag == "Player")
                    {
                        fpsPlayer.ApplyDamage(Damge);
                        audio.clip = shootSound;

                        audio.pitch = Random.Range(1, 1);
                        audio.PlayOneShot(audio.clip, 0.99f);
                        FireParticles.transform.position = enemyRecasthit.point;
                        FireParticles.transform.rotation = Quaternion.FromToRotation(Vector3.up, enemyRecasthit.normal);

                        FireParticles.Emit();
                        FiremuzzleFlash.enabled = true;

                    }

                    else
                    {
                        // A ray that hits anything other than the player leaves here, so ShootTime
                        // isn't reset and the next call casts again at once.
                        return;
                    }
                }

                // Reached after a player hit, or when the ray hit nothing within FireRaange;
                // either way the interval starts over.
                ShootTime = 0;



            }

            else
            {

                // Between shots the muzzle flash is hidden. Since ShootTime was just reset, the
                // flash shows only until the next call.
                FiremuzzleFlash.enabled = false;



            }

        }

    }
    public Vector3 EyeHeightPosition()
    {

        return transform.position + eyeHeight;

    }


}
