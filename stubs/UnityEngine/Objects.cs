// Stand-in for the Unity engine (not Unity itself): scene objects, components and scripts, with
// only the members that the game's scripts, the example and the tests call. Engine.cs runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o)
        {
            // Only null gives false here; Unity's conversion also gives false for a destroyed
            // object.
            return o != null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Looks at this object first, then its children and theirs.
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            // Children are searched whether they are active or not; Unity's returns components
            // found on active objects only.
            foreach (GameObject child in Engine.Objects.Where(o => o.transform.parent == transform))
            {
                if (found == null)
                {
                    found = child.transform.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessage(methodName, value, options);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        // As in Unity, the coroutine runs at once up to its first yield.
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        // Active itself and under active parents.
        internal bool live
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.live); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
            // scripts.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.Find(o => o.live && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            return Engine.Objects.Find(o => o.live && o.tag == tag);
        }

        // A value is passed only to a method whose one parameter takes the value's own type.
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // options is ignored, so a message that nobody receives writes nothing; Unity logs an
            // error under RequireReceiver.
            if (!live)
            {
                return;
            }
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null)
                {
                    continue;
                }
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length == 0)
                {
                    Engine.Call(script, method);
                }
                else if (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(value))
                {
                    Engine.Call(script, method, value);
                }
                else
                {
                    Debug.Log("Failed to call function " + methodName + " of class " + script.GetType().Name + ": it takes "
                        + parameters[0].ParameterType.Name + ", the message holds " + (value == null ? "nothing" : value.GetType().Name));
                }
            }
        }
    }

    // World position: a child keeps its offset from its parent when the parent moves, rotation aside.
    public class Transform : Component
    {
        Vector3 localPosition;
        Transform parentTransform;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { Vector3 world = position; parentTransform = value; position = world; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            // Turns forward toward the point by the shortest arc, without the world-up constraint
            // that Unity's LookAt keeps.
            rotation = Quaternion.FromToRotation(Vector3.forward, worldPosition - position);
        }

        public Transform FindChild(string name)
        {
            GameObject child = Engine.Objects.Find(o => o.transform.parent == this && o.name == name);
            return child == null ? null : child.transform;
        }
    }
}
