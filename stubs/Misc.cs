// Stand-in for the Unity engine (not the engine): time, saved settings, keys, the log and the
// plain components the scripts reach (values only: nothing is rendered, played or simulated).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Kept in memory; ints are kept as floats. Keys never set read 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public static float GetFloat(string key) => values.TryGetValue(key, out float v) ? v : 0;
        public static int GetInt(string key) => (int)GetFloat(key);
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.IsHeld(key);
        public static bool GetKeyDown(KeyCode key) => Engine.WentDown(key);
        public static bool GetKeyUp(KeyCode key) => Engine.WentUp(key);
    }

    public enum KeyCode { None, C, LeftShift, UpArrow, DownArrow }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Collider : Component { }
    public class Camera : Behaviour { }
    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public float pitch = 1, volume = 1;
    }

    public class EllipsoidParticleEmitter : Component
    {
        public float minEmission, maxEmission;
    }

    public class ExecuteInEditMode : System.Attribute { }
    public class HideInInspector : System.Attribute { }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}
