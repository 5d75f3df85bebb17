// Stand-in for the Unity player's frame loop (not a Unity type): the host calls Frame() for each
// frame, and Press() and Click() for the player's input. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        // Set by Application.Quit.
        public static bool quitRequested;
        static readonly List<(IEnumerator routine, float wake)> routines = new List<(IEnumerator, float)>();

        // One frame of 0.1 s: Awake, then Start, for scripts not yet run; Update; coroutines; agents.
        public static void Frame()
        {
            Time.deltaTime = 0.1f * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = Live<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts.Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.enabled && script.started && script.gameObject.live)
                {
                    Call(script, "Update");
                }
            }
            foreach (var due in routines.Where(r => r.wake <= Time.time).ToList())
            {
                routines.Remove(due);
                Resume(due.routine);
            }
            foreach (NavMeshAgent agent in Live<NavMeshAgent>())
            {
                agent.Move();
            }
            Input.key = null;
            Input.click = false;
        }

        public static void Press(KeyCode key)
        {
            Input.key = key;
        }

        public static void Click()
        {
            Input.click = true;
        }

        // Drops every object, as loading another scene does.
        public static void Clear()
        {
            Objects.Clear();
            routines.Clear();
        }

        // The components of type T on active objects.
        internal static List<T> Live<T>()
        {
            return Objects.Where(o => o.live).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                routines.Add((routine, Time.time + (wait == null ? 0 : wait.seconds)));
            }
        }

        static void Call(MonoBehaviour script, string methodName)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                Call(script, method);
            }
        }

        // As in Unity, a script's exception is written out and the frame goes on.
        internal static void Call(MonoBehaviour script, MethodInfo method, params object[] args)
        {
            try
            {
                method.Invoke(script, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
