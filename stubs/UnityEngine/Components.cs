// Stand-in for the Unity engine (not Unity itself): the components that the game's scripts use.
// No rendering, physics, animation or sound: rays meet spheres, and agents walk straight lines.
using System;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point, normal;
        public Collider collider;
    }

    public class Collider : Component
    {
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public static class Physics
    {
        // The nearest sphere that the ray enters within maxDistance; one that holds the origin is passed over.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            float nearest = maxDistance;
            // Only sphere colliders on live objects are tested; Unity's Raycast also meets boxes,
            // capsules and meshes.
            foreach (SphereCollider sphere in Engine.Live<SphereCollider>())
            {
                Vector3 center = sphere.transform.position, toOrigin = origin - center;
                float b = Vector3.Dot(toOrigin, dir), c = Vector3.Dot(toOrigin, toOrigin) - sphere.radius * sphere.radius;
                float distance = -b - (float)Math.Sqrt(b * b - c);
                if (c > 0 && b * b >= c && distance >= 0 && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.point = origin + dir * distance;
                    hitInfo.normal = (hitInfo.point - center).normalized;
                    hitInfo.collider = sphere;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        Vector3 target;
        bool hasTarget, halted;

        public Vector3 destination
        {
            get { return target; }
            set { target = value; hasTarget = true; }
        }

        public float remainingDistance
        {
            get { return hasTarget ? Vector3.Distance(transform.position, target) : 0; }
        }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        // true halts the agent, false lets it go on.
        public void Stop(bool stopUpdates)
        {
            halted = stopUpdates;
        }

        // Called by Engine.Frame: straight toward the destination, never past it.
        internal void Move()
        {
            float left = remainingDistance, step = speed * Time.deltaTime;
            if (enabled && !halted && left > stoppingDistance)
            {
                transform.position = step >= left ? target : transform.position + (target - transform.position) * (step / left);
            }
        }
    }

    /// <summary>
    /// Both methods do nothing here; Unity's set a parameter on the animator's controller.
    /// </summary>
    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value)
        {
        }

        public void SetTrigger(string name)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1, volume = 1;

        /// <summary>
        /// Plays nothing here; Unity plays the clip once at the given volume scale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;

        /// <summary>
        /// Emits no particles here, unlike Unity's legacy emitter.
        /// </summary>
        public void Emit()
        {
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Sprite : Object
    {
    }

    public class AsyncOperation
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public enum SendMessageOptions
    {
        RequireReceiver, DontRequireReceiver
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
    }
}
