// Stand-in for the Unity engine (not the engine): the frame loop that calls the scripts the way the
// engine does, and the host's side of it (frames, keys, clearing the scene).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public readonly MonoBehaviour owner;
            public readonly string name;
            public readonly IEnumerator body;
            public double due;
            public Routine(MonoBehaviour owner, string name, IEnumerator body) { this.owner = owner; this.name = name; this.body = body; }
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> waiting = new List<Routine>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, int> downAt = new Dictionary<KeyCode, int>(), upAt = new Dictionary<KeyCode, int>();
        static double clock;
        static int frame;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Empties the scene, PlayerPrefs, keys and timers, and sets the time scale back to 1.</summary>
        public static void Reset()
        {
            objects.Clear();
            waiting.Clear();
            held.Clear();
            downAt.Clear();
            upAt.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            clock = 0;
        }

        /// <summary>One frame: Awake, Start, Update, the Invokes and coroutine waits due, LateUpdate.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (var b in Behaviours().Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var b in Behaviours().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Behaviours().Where(b => b.enabled)) Call(b, "Update");
            for (Routine r; (r = waiting.Where(w => w.due <= clock).OrderBy(w => w.due).FirstOrDefault()) != null;)
            {
                waiting.Remove(r);
                if (r.body == null) Call(r.owner, r.name);
                else Step(r);
            }
            foreach (var b in Behaviours().Where(b => b.enabled)) Call(b, "LateUpdate");
        }

        /// <summary>The key goes down (or up); GetKeyDown (GetKeyUp) is true through the next frame.</summary>
        public static void Hold(KeyCode key) { held.Add(key); downAt[key] = frame + 1; }
        public static void Release(KeyCode key) { held.Remove(key); upAt[key] = frame + 1; }
        internal static bool IsHeld(KeyCode key) => held.Contains(key);
        internal static bool WentDown(KeyCode key) => downAt.TryGetValue(key, out int f) && f == frame;
        internal static bool WentUp(KeyCode key) => upAt.TryGetValue(key, out int f) && f == frame;

        internal static IEnumerable<GameObject> Live() => objects.ToList().Where(g => g.activeInHierarchy);

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().SelectMany(g => g.components.ToList().OfType<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy));

        internal static void Schedule(Routine routine, double delay)
        {
            routine.due = clock + delay;
            waiting.Add(routine);
        }

        internal static void Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.Log($"error in {routine.owner.GetType().Name}.{routine.name}: {e}");
                return;
            }
            Schedule(routine, (routine.body.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal static void Stop(MonoBehaviour owner, string name) =>
            waiting.RemoveAll(r => r.owner == owner && r.name == name && r.body != null);

        /// <summary>
        /// Calls the named method (of any access, instance or static) with as many arguments, text
        /// turned into the parameter's type; an error inside it is logged, as the engine does.
        /// False when the target has no such method.
        /// </summary>
        public static bool Call(object target, string methodName, params object[] args)
        {
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null) return false;
            var parameters = method.GetParameters();
            var values = args.Select((a, i) => a is string s && parameters[i].ParameterType != typeof(string)
                ? Convert.ChangeType(s, parameters[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture) : a).ToArray();
            try
            {
                method.Invoke(method.IsStatic ? null : target, values);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log($"error in {target.GetType().Name}.{methodName}: {e.InnerException}");
            }
            return true;
        }
    }
}
