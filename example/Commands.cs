/*
 * Turns one text line into an action on the scene and the stubbed engine: the first word picks a
 * case and the rest are its arguments. Names resolve through this instance's Scene, and
 * TYPE.MEMBER paths resolve through reflection in Member. The five caught exception kinds come
 * back as a message, and any other exception leaves Run.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Carries out the player's actions on the scene, one line each; the README lists them.
/// Returns what the line shows, or why it could not be carried out.
/// </summary>
public class Commands
{
    /// <summary>
    /// Building the Scene resets the engine first, so a new Commands drops all earlier objects from
    /// the frame loop.
    /// </summary>
    public readonly Scene Scene = new Scene();

    public string Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        try
        {
            switch (w[0])
            {
                case "frames":
                    // frames 120 runs 120 steps of 1/60 s, which is two seconds of game time at
                    // time scale 1; a count of zero or less runs none.
                    for (int i = int.Parse(w[1]); i > 0; i--) Engine.Frame(1f / 60);
                    return "";
                case "float":
                    PlayerPrefs.SetFloat(w[1], float.Parse(w[2], CultureInfo.InvariantCulture));
                    return "";
                case "int":
                    PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
                    return "";
                case "pref":
                    // The pref is read as a float, so int prefs show too, and a key that was never
                    // set shows 0.
                    return $"{w[1]} = {PlayerPrefs.GetFloat(w[1]).ToString(CultureInfo.InvariantCulture)}";
                case "hold":
                    Engine.Hold(Enum.Parse<KeyCode>(w[1]));
                    return "";
                case "release":
                    Engine.Release(Enum.Parse<KeyCode>(w[1]));
                    return "";
                case "touch":
                    var trigger = GameObject.FindGameObjectWithTag(w[2]) ?? throw new ArgumentException($"no active object is tagged {w[2]}");
                    // Every component of the named object gets OnTriggerEnter with the tagged
                    // object's Collider; the tagged object must be active, and nothing reports
                    // whether any component handled it.
                    Find(w[1]).SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
                    return "";
                case "send":
                    // Extra words go as strings; Engine.Call converts them to the parameter types
                    // and matches only methods with exactly that many parameters.
                    return Find(w[1]).SendMessage(w[2], w.Skip(3).ToArray<object>()) ? "" : $"nothing on {w[1]} has {w[2]}";
                case "set":
                    var (target, member) = Member(w[1], w[2]);
                    Type type = member is FieldInfo f ? f.FieldType : ((PropertyInfo)member).PropertyType;
                    // For set Tractor Appliances_control.Tractor_C_Bool true, the member is a bool
                    // field and Convert.ChangeType turns the word true into true; enums are parsed
                    // by name.
                    object value = type.IsEnum ? Enum.Parse(type, w[3]) : Convert.ChangeType(w[3], type, CultureInfo.InvariantCulture);
                    if (member is FieldInfo field) field.SetValue(target, value);
                    else ((PropertyInfo)member).SetValue(target, value);
                    return "";
                case "get":
                    var (owner, read) = Member(w[1], w[2]);
                    object got = read is FieldInfo fi ? fi.GetValue(owner) : ((PropertyInfo)read).GetValue(owner);
                    return $"{w[1]} {w[2]} = {Convert.ToString(got, CultureInfo.InvariantCulture)}";
                case "show":
                    // Lists every object the engine holds, inactive ones too, each with its own
                    // active flag rather than its parent's.
                    return string.Join("\n", Engine.Objects.Select(g => $"{g.name} {(g.activeSelf ? "on" : "off")} {g.transform.localEulerAngles}"));
                default:
                    return $"unknown action '{w[0]}'";
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException || e is OverflowException)
        {
            return $"cannot do '{line}': {e.Message}";
        }
    }

    GameObject Find(string name) =>
        Scene.Objects.TryGetValue(name, out var found) ? found : throw new ArgumentException($"no object named {name}");

    /// <summary>A public field or property, instance or static, of the component (or GameObject) TYPE in TYPE.MEMBER.</summary>
    (object, MemberInfo) Member(string name, string typeAndMember)
    {
        string[] parts = typeAndMember.Split('.');
        if (parts.Length != 2) throw new ArgumentException("write TYPE.MEMBER");
        GameObject found = Find(name);
        // GameObject selects the object itself; otherwise the first component whose runtime type's
        // short name matches is used, so a second component of one type is never reached.
        object component = parts[0] == "GameObject" ? found : found.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == parts[0]) ?? throw new ArgumentException($"{name} has no {parts[0]}");
        MemberInfo member = component.GetType().GetMember(parts[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
            .FirstOrDefault(m => m is FieldInfo || m is PropertyInfo) ?? throw new ArgumentException($"{parts[0]} has no member {parts[1]}");
        return (component, member);
    }
}
