// Stand-in for the Unity engine's own part, not the engine: the host program drives the frames and
// the physics' trigger messages. Step runs one frame: Start, Update, LateUpdate, then due
// coroutine steps, Invoke calls and delayed Destroys. Enter, Stay and Exit send the trigger messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        internal static List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<(Object obj, float due)> destroys = new List<(Object, float)>();
        internal static float time;

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            time += seconds;
            foreach (var s in running().Where(s => !s.started))
            {
                s.started = true;
                call(s, "Start");
            }
            foreach (var s in running()) if (s.enabled && s.gameObject.activeInHierarchy) call(s, "Update");
            foreach (var s in running()) if (s.enabled && s.gameObject.activeInHierarchy) call(s, "LateUpdate");
            // Due coroutine steps run here, after LateUpdate; in Unity a WaitForSeconds resumes
            // after Update and before LateUpdate.
            foreach (var r in routines.Where(r => r.due <= time).ToList())
            {
                routines.Remove(r);
                if (r.owner.gameObject.activeInHierarchy) run(r.owner, r.routine);
            }
            foreach (var v in invokes.Where(v => v.due <= time).ToList())
            {
                invokes.Remove(v);
                if (v.owner) call(v.owner, v.method);
            }
            foreach (var d in destroys.Where(d => d.due <= time).ToList())
            {
                destroys.Remove(d);
                Object.Destroy(d.obj);
            }
        }

        public static void Enter(GameObject a, GameObject b) => touch("OnTriggerEnter", a, b);
        public static void Stay(GameObject a, GameObject b) => touch("OnTriggerStay", a, b);
        public static void Exit(GameObject a, GameObject b) => touch("OnTriggerExit", a, b);

        static void touch(string message, GameObject a, GameObject b)
        {
            send(message, a, b);
            send(message, b, a);
        }

        static void send(string message, GameObject to, GameObject other)
        {
            if (!to.activeInHierarchy) return;
            // Gives the other object a Collider when it has none, so any two objects can touch;
            // Unity sends trigger messages only between objects that have colliders.
            var col = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
            foreach (var s in to.components.OfType<MonoBehaviour>().ToList()) call(s, message, col);
        }

        static List<MonoBehaviour> running() => objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

        internal static void awake(MonoBehaviour s)
        {
            if (s.awoken) return;
            s.awoken = true;
            call(s, "Awake");
        }

        internal static void call(MonoBehaviour s, string method, params object[] args)
        {
            var m = s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(s, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal static void clear()
        {
            foreach (var o in objects.ToList()) Object.Destroy(o);
            routines.Clear();
            invokes.Clear();
            destroys.Clear();
        }
    }
}
