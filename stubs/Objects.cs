// Stand-in for the Unity engine (not the engine): scene objects, components and behaviours with
// the members the scripts call, plus AddComponent, SetParent and SendMessage for the host.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() => Engine.Live().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable and wakes
        /// behaviours that were never awake.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake waits for the next Engine.Frame in this stub, while Unity calls it inside
            // AddComponent on an active object.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method on every component that has it; false when none has.</summary>
        public bool SendMessage(string methodName, params object[] args)
        {
            // Unity's SendMessage returns nothing and passes at most one argument; this stub
            // passes any number and reports whether some component received the call.
            bool received = false;
            foreach (var component in components.ToList())
                received |= Engine.Call(component, methodName, args);
            return received;
        }

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// Any tag is accepted in this stub and an unknown one gives null, unlike Unity, which
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public override string ToString() => name;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public override string ToString() => gameObject.name;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);
        public void Invoke(string methodName, float time) => Engine.Schedule(new Engine.Routine(this, methodName, null), time);
        public void StopCoroutine(string methodName) => Engine.Stop(this, methodName);

        public void StartCoroutine(string methodName)
        {
            var body = (System.Collections.IEnumerator)GetType()
                .GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .Invoke(this, null);
            Engine.Step(new Engine.Routine(this, methodName, body));
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        /// <summary>Kept as the object's own value: no job depends on a parent's pose.</summary>
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 up => rotation * Vector3.up;
        public Vector3 forward => rotation * Vector3.forward;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

        public void SetParent(Transform value)
        {
            parent?.children.Remove(this);
            parent = value;
            value?.children.Add(this);
        }

        /// <summary>Turns forward toward the target (yaw, then pitch), then rolls up toward worldUp.</summary>
        public void LookAt(Vector3 target, Vector3 worldUp)
        {
            Vector3 f = target - position;
            float length = (float)System.Math.Sqrt(Vector3.Dot(f, f));
            if (length == 0) return;
            f = f * (1 / length);
            var turn = Quaternion.Euler(-(float)(System.Math.Asin(f.y) * 180 / System.Math.PI), (float)(System.Math.Atan2(f.x, f.z) * 180 / System.Math.PI), 0);
            Vector3 up = turn * Vector3.up, wanted = Vector3.Cross(f, Vector3.Cross(worldUp, f));
            float roll = (float)(System.Math.Atan2(Vector3.Dot(Vector3.Cross(up, wanted), f), Vector3.Dot(up, wanted)) * 180 / System.Math.PI);
            rotation = Quaternion.AngleAxis(roll, f) * turn;
        }
    }
}
