// Stand-ins for the third-party assets the scripts use (not those assets): the members called.

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static bool GetKey(UnityEngine.KeyCode key) => UnityEngine.Input.GetKey(key);
        public static bool GetKeyDown(UnityEngine.KeyCode key) => UnityEngine.Input.GetKeyDown(key);
        public static bool GetKeyUp(UnityEngine.KeyCode key) => UnityEngine.Input.GetKeyUp(key);
    }
}

// LevelManager1 imports this namespace and uses nothing in it; a namespace needs a type to exist.
namespace EasyRoads3Dv3 { class Unused { } }

/// <summary>An on-screen joystick; LevelManager1 binds the transforms it turns.</summary>
public class EasyJoystick : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform XAxisTransform;
    public UnityEngine.Transform YAxisTransform;
}

/// <summary>A minimap marker; LevelManager1 only enables it.</summary>
public class bl_MiniMapItem : UnityEngine.MonoBehaviour { }
