/*
 * Builds every object the scripts look for, registers each under a unique name in Objects, and
 * fills the scripts' public fields with them. The constructor resets the engine before the first
 * object is made, since each new GameObject enters the engine's list at once and a later reset
 * would drop it. No script runs here: Awake and Start wait for the first Engine.Frame, and objects
 * made inactive are skipped until they and their parents are active.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the one scene the scripts expect and wires their fields as the scene
/// would. Objects are named after the field they fill, array elements as Field[i].
/// </summary>
public class Scene
{
    public readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();

    public Scene()
    {
        Engine.Reset();
        // A fresh start of the game: the level's statics begin lowered.
        GameController.timestart = GameController.comptri = false;
        BuildExcavator();
        BuildTractor();
        BuildDumpTruck();
        Make("Speedometer").AddComponent<UISpeedTractor>();
        BuildLevel();
    }

    GameObject Make(string name, bool on = true, GameObject parent = null)
    {
        var made = new GameObject(name);
        // Dictionary.Add throws on a repeated name, so each name must be unique; Many keeps its
        // names apart by index.
        Objects.Add(name, made);
        made.SetActive(on);
        // A null parent leaves the object at the root; a child counts as inactive whenever its
        // parent is.
        made.transform.SetParent(parent?.transform);
        return made;
    }

    /// <summary>
    /// Many("Panels", 5) makes Panels[0] to Panels[4], inactive unless on is passed.
    /// </summary>
    GameObject[] Many(string field, int count, bool on = false) =>
        Enumerable.Range(0, count).Select(i => Make($"{field}[{i}]", on)).ToArray();

    /// <summary>
    /// Makes an active tagged object with a Collider, which the touch action finds by tag and hands
    /// to OnTriggerEnter.
    /// </summary>
    void Trigger(string name, string tag)
    {
        var trigger = Make(name);
        trigger.tag = tag;
        trigger.AddComponent<Collider>();
    }

    void BuildExcavator()
    {
        // One inactive sound object is shared by all four excavator scripts.
        var sound = Make("ExcavatorSound", false);
        Make("Cab").AddComponent<CabRotation>().ExcavatorSound = sound;
        Make("Boom").AddComponent<BoomRotation>().ExcavatorSound = sound;
        Make("Dipper").AddComponent<dipperRotation>().ExcavatorSound = sound;
        var bucket = Make("Bucket");
        var arm = bucket.AddComponent<BucketRotation>();
        arm.ExcavatorSound = sound;
        arm.MudImage = Make("MudImage", false);
        arm.dustParticles = Make("dustParticles", false);
        arm.MudOnTruck = Make("MudOnTruck", false);
        arm.Path = Make("Path", false);
        arm.EndPoint = Make("EndPoint", false);
        arm.RCCCanvas = Make("RCCCanvas", false);
        arm.JoyStick = Make("JoyStick");
        arm.JoysticCamera = Make("JoysticCamera");
        arm.MainCamera = Make("MainCamera", false);
        var mud = bucket.AddComponent<MudCollider>();
        // MudCollider gets the same dust and mud objects as BucketRotation, so both scripts switch
        // the same pair of objects.
        mud.DustParticles = arm.dustParticles;
        mud.MudImage = arm.MudImage;
        mud.SnowFountain = Make("SnowFountain");
        mud.Snow = Make("Snow");
        Trigger("MudPile", "MudLarge");
        Trigger("TruckZone", "MudDetection");
    }

    void BuildTractor()
    {
        var tractor = Make("Tractor");
        var tools = tractor.AddComponent<EqTractor>();
        tools.appControl = tractor.AddComponent<Appliances_control>();
        tools.front_Bucket = Make("front_Bucket");
        tools.front_Lift = Make("front_Lift", false);
        tools.forks = Make("forks", false);
        tools.rear_Bucket = Make("rear_Bucket");
        tools.baffle = Make("baffle", false);
        tools.rear_Bucket_Wide = Make("rear_Bucket_Wide", false);
        tools.ticks = Make("ticks", false);
        // FrontArrow starts disabled and RearArron enabled; a disabled behaviour is woken on the
        // first frame but gets no Start or Update.
        tractor.AddComponent<FrontArrow>().enabled = false;
        tractor.AddComponent<RearArron>();
        var modes = tractor.AddComponent<Frontbacktractor>();
        modes.Tractor = tractor;
        modes.Joystick = Make("Joystick");
    }

    void BuildDumpTruck()
    {
        var truck = Make("DumpTruck").AddComponent<Truck>();
        truck.cover = Make("cover").transform;
        // These four keys are the only KeyCode names the stub defines besides None.
        truck.key_cover = KeyCode.C;
        truck.angelFB_cover = 60;
        truck.Ladle = Make("Ladle").transform;
        truck.KeyAB_Ladle = KeyCode.LeftShift;
        truck.KeyFOR_Ladle = KeyCode.UpArrow;
        truck.KeyBAK_Ladle = KeyCode.DownArrow;
        truck.maxValue_Ladle = 45;
        truck.audioSourceLod = Make("audioSourceLod").AddComponent<AudioSource>();
        truck.audioSourceLod.volume = 0.18f;
        truck.Piston1 = Make("Piston1").transform;
        truck.Piston2 = Make("Piston2").transform;
        truck.Piston2.position = new Vector3(0, 1, 2);
    }

    void BuildLevel()
    {
        var game = Make("Game").AddComponent<GameController>();
        game.Skipbtn = Make("Skipbtn");
        game.RCCCamera = Make("RCCCamera", false);
        game.Collissionbar = Make("Collissionbar", false);
        game.Progressbarpanel = Make("Progressbarpanel", false);
        game.Panels = Many("Panels", 5);
        game.Controls = Many("Controls", 7);
        // Skip(4) over the seven controls gives indices 4, 5 and 6, the hose joysticks.
        foreach (var joystick in game.Controls.Skip(4)) joystick.AddComponent<EasyJoystick>();
        game.Environments = Many("Environments", 6);
        game.Objectivetxt = Make("Objectivetxt").AddComponent<Text>();
        game.Objectivelevels = Enumerable.Range(1, 15).Select(n => $"Level {n}: drive to the fire and rescue the people").ToArray();
        // Level times rise by 10 s a level from 120 s: index 0 is 120 and index 14 is 260.
        game.Leveltime = Enumerable.Range(0, 15).Select(n => 120f + 10 * n).ToArray();
        // Thirty aim objects in each array give two per level for 15 levels (2*LevelNo and
        // 2*LevelNo+1), all active.
        game.truckControl = Many("truckControl", 30, true);
        game.truckControl2 = Many("truckControl2", 30, true);
        game.truckControl3 = Many("truckControl3", 30, true);

        var level = Make("Level");
        var pedestrians = Make("Pedestrians", true, level);
        for (int i = 0; i < 3; i++)
            Make($"Pedestrian{i}", true, pedestrians).AddComponent<pedistriansmovementscript>().speed = 1.5f;
        Make("Objective", false, level);
        var manager = level.AddComponent<LevelManager1>();
        manager.StartCameras = Make("StartCameras");
        // This object is wired to no field; its tag makes it findable with FindGameObjectWithTag.
        Make("Startcamera").tag = "Startcamera";
        manager.EndCamera = Make("EndCamera", false);
        // 0 holds the previews of the chosen truck, 2 is the placeholder, 3..5 the hose-stage
        // trucks and 6..8 the trucks to drive, each for vehicle choices 0, 1 and 2.
        manager.LevelTrucks = Many("LevelTrucks", 9);
        manager.LevelTrucks[0].SetActive(true);
        // Only elements 0 and 2 start active; the rest wait to be switched on.
        manager.LevelTrucks[2].SetActive(true);
        // The previews sit under LevelTrucks[0] and count as inactive until both they and that
        // element are on.
        Make("Preview0", false, manager.LevelTrucks[0]);
        Make("Preview1", false, manager.LevelTrucks[0]);
        manager.Cones = Make("Cones", false);
        manager.Loading = Make("Loading", false).AddComponent<Image>();
        manager.Reachpos = Many("Reachpos", 1, true);
        // The single reach position stays active while its minimap item is disabled.
        manager.Reachpos[0].AddComponent<bl_MiniMapItem>().enabled = false;
        manager.Exacamera = Make("Exacamera", false);
        manager.fireCamera = Make("fireCamera", false);
        manager.WaterButton = Make("WaterButton", false);
        manager.Waterfall = Many("Waterfall", 3);
        manager.fire = Make("fire");
        manager.fire.AddComponent<EllipsoidParticleEmitter>();
        manager.smoke = Make("smoke", false);
        manager.cameraNew = Make("cameraNew");
        // cameraNew carries a disabled Animator and a disabled Camera, while cameraOld's Camera is
        // enabled.
        manager.cameraNew.AddComponent<Animator>().enabled = false;
        manager.cameraNew.AddComponent<Camera>().enabled = false;
        manager.cameraOld = Make("cameraOld");
        manager.cameraOld.AddComponent<Camera>();
    }
}
