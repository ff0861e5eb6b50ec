/*
 * Plays the timed rescue level through action lines and checks what each stage shows: the paused
 * objective, the drive, the water and fire work, the rescue and the end. This class does not call
 * StartRun. Begin sets the level and the truck choice before the first frame, and each test sends
 * StartGame itself when it needs the run going. Many checks bracket a change between two frame
 * counts.
 */
using UnityEngine;
using Xunit;

/// <summary>The timed rescue level: LevelManager1 with its GameController.</summary>
public class LevelTests : Play
{
    /// <summary>
    /// This is looked up again on each use from the object named Game, so it reads the current
    /// run's controller.
    /// </summary>
    GameController Controller => O("Game").GetComponent<GameController>();

    /// <summary>Plays level LevelNo with the truck menu's choice, up to the paused objective.</summary>
    void Begin(int level, int vehicle)
    {
        Do($"set Game GameController.LevelNo {level}");
        // Only the chosen slot holds its own index and the others hold -1. For vehicle 1 that
        // gives Vehicle0 = -1, Vehicle1 = 1 and Vehicle2 = -1.
        for (int k = 0; k < 3; k++) Do($"int Vehicle{k} {(k == vehicle ? k : -1)}");
        Do("frames 1");
    }

    [Fact]
    public void LevelStartShowsTheChosenTruckAndTheObjectiveAndPauses()
    {
        Begin(13, 1);
        Assert.True(On("Preview1") && On("Environments[3]") && On("LevelTrucks[7]"));
        Assert.False(On("LevelTrucks[2]") || On("Skipbtn") || On("StartCameras") || On("Startcamera"));
        Assert.Same(O("LevelTrucks[7]"), Controller.Presentvahicle);
        Assert.Equal(Controller.Objectivelevels[13], O("Objectivetxt").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(On("Panels[4]") && On("Objective"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TimedRunShowsItsPartsAndConesAfterASecondAndEndsWhenTimeIsUp()
    {
        Begin(2, 0);
        Do("send Level StartGame");
        Assert.Equal(1, Time.timeScale);
        Assert.True(On("Panels[0]") && On("Controls[3]") && On("RCCCamera") && On("Collissionbar"));
        Assert.False(On("Panels[4]") || On("Objective"));
        Assert.Equal(Controller.Leveltime[2], Controller.timecounter);
        // The cones and the reach marker are still hidden at 55 frames and shown by 65, which
        // brackets one second.
        Do("frames 55");
        Assert.False(On("Cones") || O("Reachpos[0]").GetComponent<bl_MiniMapItem>().enabled);
        Do("frames 10");
        Assert.True(On("Cones") && O("Reachpos[0]").GetComponent<bl_MiniMapItem>().enabled);
        // Dropping timecounter to 1 makes the time run out within the next 55 to 65 frames, when
        // Panels[2] opens.
        Do("set Game GameController.timecounter 1", "frames 55");
        Assert.False(On("Panels[2]"));
        Do("frames 10");
        Assert.True(On("Panels[2]"));
        Assert.False(GameController.timestart);
    }

    [Theory]
    [InlineData(13, 1)]
    [InlineData(5, 0)]
    [InlineData(14, 2)]
    public void ReachStageAndWaterFollowTheChoiceAndTheLevel(int level, int vehicle)
    {
        Begin(level, vehicle);
        Assert.True(On(vehicle == 1 ? "Preview1" : "Preview0"));
        Assert.Same(O($"LevelTrucks[{6 + vehicle}]"), Controller.Presentvahicle);
        // After Truckreached, at 265 frames the loading screen is up and the truck has not yet
        // been swapped. Ten frames later truck 6 + vehicle gives way to truck 3 + vehicle.
        Do("send Level StartGame", "set Level LevelManager1.Truckreached true", "frames 265");
        Assert.True(On("Loading") && On("Controls[3]"));
        Assert.False(On($"LevelTrucks[{3 + vehicle}]"));
        Do("frames 10");
        Assert.False(On("Loading") || On("Reachpos[0]") || On("Preview0") || On("Preview1") || On("Controls[3]") || On("RCCCamera"));
        Assert.False(On($"LevelTrucks[{6 + vehicle}]"));
        Assert.True(On($"LevelTrucks[{3 + vehicle}]") && On("fireCamera") && On("WaterButton"));

        Do("send Level waterOn");
        Assert.True(On($"Waterfall[{vehicle}]") && On("Progressbarpanel"));
        Assert.False(On("WaterButton"));
        var joystick = O($"Controls[{4 + vehicle}]");
        // Vehicle 0 aims with truckControl, and vehicles 1 and 2 aim with truckControl2 and
        // truckControl3. Each level owns two entries, so level 14 with vehicle 2 binds
        // truckControl3[28] to X and truckControl3[29] to Y.
        string aims = vehicle == 0 ? "truckControl" : $"truckControl{vehicle + 1}";
        Assert.True(joystick.activeSelf);
        Assert.Same(O($"{aims}[{2 * level}]").transform, joystick.GetComponent<EasyJoystick>().XAxisTransform);
        Assert.Same(O($"{aims}[{2 * level + 1}]").transform, joystick.GetComponent<EasyJoystick>().YAxisTransform);
    }

    [Fact]
    public void FireStepsDownThenGoes()
    {
        Begin(0, 0);
        var emitter = O("fire").GetComponent<EllipsoidParticleEmitter>();
        // Each step narrows the emission range, and smoke appears only after the last of the three
        // steps.
        foreach (var (step, min, max) in new[] { ("f1", 80, 150), ("f2", 20, 50), ("f3", 1, 5) })
        {
            Assert.False(On("smoke"));
            Do($"send Level {step}");
            Assert.Equal((min, max), ((int)emitter.minEmission, (int)emitter.maxEmission));
        }
        Assert.True(On("smoke"));
        Do("send Level fireFalse");
        Assert.False(On("fire"));
    }

    [Fact]
    public void RescueCompletesSevenSecondsAfterTheNewCameraTakesOverAndStopsTheTimer()
    {
        Begin(13, 1);
        // The stage change ends within 280 frames of Truckreached. Exareached then leads, 215
        // frames later, to cameraNew replacing cameraOld.
        Do("send Level StartGame", "set Level LevelManager1.Truckreached true", "frames 280",
            "set Level LevelManager1.Exareached true", "frames 215");
        Assert.True(O("cameraNew").GetComponent<Camera>().enabled && O("cameraNew").GetComponent<Animator>().enabled);
        Assert.False(O("cameraOld").GetComponent<Camera>().enabled || On("Loading"));
        // Panels[1] opens between 405 and 425 frames later, about seven seconds.
        Do("frames 405");
        Assert.False(On("Panels[1]"));
        Do("frames 20");
        Assert.True(On("Panels[1]"));
        // Running the timer down to 1 after the rescue no longer opens Panels[2], which shows that
        // the timer has stopped.
        Do("set Game GameController.timecounter 1", "frames 120");
        Assert.False(On("Panels[2]"));
        Do("send Level EndLevel");
        Assert.True(On("EndCamera"));
    }

    [Fact]
    public void CutterBringsUpTheJoystickAndTheProgressPanel()
    {
        Begin(0, 0);
        Do("send Level cutternButton");
        Assert.True(On("Controls[4]") && On("Progressbarpanel"));
    }

    [Fact]
    public void PedestriansWalkForwardUntilStartAnimStopsThem()
    {
        Begin(0, 0);
        Transform walker = O("Pedestrian2").transform;
        float z = walker.position.z;
        Do("send Level StartGame", "frames 60");
        // StartGame sets the pedestrians walking, and they cover 1.5 units in 60 frames. After
        // StartAnim, the next 60 frames leave them where they are.
        Assert.Equal(z + 1.5f, walker.position.z, 2);
        Do("send Level StartAnim", "frames 60");
        Assert.Equal(z + 1.5f, walker.position.z, 2);
        Assert.Equal(0, O("Pedestrian0").GetComponent<pedistriansmovementscript>().speed);
    }
}
