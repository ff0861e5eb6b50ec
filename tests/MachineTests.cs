/*
 * Checks the tractor's tool switching and control modes, its cover and ladle, the way the pistons
 * face, and the speedometer needle. Each test runs from a fresh start that StartRun has stepped
 * past the first frame and StartGame. Buttons arrive as send lines and keys as hold and release
 * lines. Results are read from active flags, local Euler angles, component enabled flags and audio
 * settings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tractor, the dump truck and the speedometer.</summary>
public class MachineTests : Play
{
    public MachineTests() => StartRun();

    /// <summary>
    /// Each array lists the tools at one end, of which AssertOnlyToolAtItsEnd expects exactly one
    /// to be shown.
    /// </summary>
    static readonly string[] Front = { "front_Bucket", "front_Lift", "forks" };
    static readonly string[] Rear = { "rear_Bucket", "baffle", "rear_Bucket_Wide", "ticks" };

    void AssertOnlyToolAtItsEnd(string tool)
    {
        // The tool's group is chosen by membership, with Rear as the fallback. Every other tool in
        // that group must be hidden and the tool itself shown.
        foreach (string other in Front.Contains(tool) ? Front : Rear) Assert.Equal(other == tool, On(other));
    }

    [Fact]
    public void EachToolButtonShowsOnlyItsToolAtItsEnd()
    {
        foreach (var (button, tool) in new[] {
            ("Front_LiftON", "front_Lift"), ("ForksON", "forks"), ("Front_BucketON", "front_Bucket"),
            ("BaffleON", "baffle"), ("Rear_Bucket_WideON", "rear_Bucket_Wide"), ("TicksON", "ticks"), ("Rear_BucketON", "rear_Bucket") })
        {
            Do($"send Tractor {button}");
            AssertOnlyToolAtItsEnd(tool);
        }
    }

    [Fact]
    public void ToolLockHoldsEveryToolButTheWideRearBucket()
    {
        // With Tractor_C_Bool set, these four buttons change nothing and front_Bucket and
        // rear_Bucket stay shown. Only Rear_Bucket_WideON still gets through.
        Do("set Tractor Appliances_control.Tractor_C_Bool true",
            "send Tractor Front_LiftON", "send Tractor ForksON", "send Tractor BaffleON", "send Tractor TicksON");
        AssertOnlyToolAtItsEnd("front_Bucket");
        AssertOnlyToolAtItsEnd("rear_Bucket");
        Do("send Tractor Rear_Bucket_WideON");
        AssertOnlyToolAtItsEnd("rear_Bucket_Wide");
    }

    [Fact]
    public void ChangecontrolFlipsBetweenFrontAndRearControl()
    {
        Do("send Tractor Changecontrol");
        Assert.True(O("Tractor").GetComponent<FrontArrow>().enabled);
        Assert.False(O("Tractor").GetComponent<RearArron>().enabled || On("Joystick"));
        Do("send Tractor Changecontrol");
        Assert.False(O("Tractor").GetComponent<FrontArrow>().enabled);
        Assert.True(O("Tractor").GetComponent<RearArron>().enabled && On("Joystick"));
    }

    [Fact]
    public void CoverEasesOpenOnOnePressAndShutOnTheNext()
    {
        // One held frame starts the cover opening, so its angle wraps to just under 360. After
        // release it keeps going to 300, and the next press brings it back to 0.
        Do("hold C", "frames 1");
        Assert.InRange(Angles("cover").x, 350, 359);
        Do("release C", "frames 240");
        Assert.Equal(300, Angles("cover").x, 0);
        Do("hold C", "frames 240");
        // The shut angle may land just above 0 or just below 360, so both sides of the wrap are
        // accepted.
        Assert.True(Angles("cover").x is < 0.5f or > 359.5f);
    }

    [Fact]
    public void LadleMovesOnlyWithItsModifierWithinItsLimitsAndItsSoundFollows()
    {
        AudioSource sound = O("audioSourceLod").GetComponent<AudioSource>();
        // UpArrow alone leaves the ladle at 0. With LeftShift also held it rises 10 degrees in 60
        // frames and stops at 45, and DownArrow brings it back to 0.
        Do("hold UpArrow", "frames 60");
        Assert.Equal(0, Angles("Ladle").x, 1);
        Do("hold LeftShift", "frames 60");
        Assert.Equal(10, Angles("Ladle").x, 1);
        // While the ladle moves, the sound plays at pitch 1.35 and volume 0.42. One frame after
        // the modifier is released these drop to 1 and 0.18.
        Assert.Equal((1.35f, 0.42f), (sound.pitch, sound.volume));
        Do("frames 600");
        Assert.Equal(45, Angles("Ladle").x, 1);
        Do("release UpArrow", "hold DownArrow", "frames 600");
        Assert.Equal(0, Angles("Ladle").x, 1);
        Do("release LeftShift", "frames 1");
        Assert.Equal((1f, 0.18f), (sound.pitch, sound.volume));
    }

    [Fact]
    public void PistonsFaceEachOther()
    {
        Do("frames 1");
        Vector3 toward = O("Piston1").transform.forward, back = O("Piston2").transform.forward;
        // The vector (0, 0.447, 0.894) is (0, 1, 2) scaled to unit length by 1/√5, and Piston2
        // faces exactly the other way.
        Assert.Equal((0.0, 0.447, 0.894), (System.Math.Round(toward.x, 3), System.Math.Round(toward.y, 3), System.Math.Round(toward.z, 3)));
        Assert.Equal((0.0, -0.447, -0.894), (System.Math.Round(back.x, 3), System.Math.Round(back.y, 3), System.Math.Round(back.z, 3)));
    }

    [Fact]
    public void NeedleMapsTheSpeedRangeOnto117Point7DownTo83Point3Clamped()
    {
        // The needle runs linearly from 117.7 at the minimum to -83.3 at the maximum. A speed of
        // 50 in 0 to 100 gives 117.7 - 0.5 × 201 = 17.2. A speed of 150 clamps to -83.3, read as
        // 276.7, and -10 clamps to 117.7.
        foreach (var (speed, angle) in new[] { ("50", 17.2f), ("150", 360 - 83.3f), ("-10", 117.7f) })
        {
            Do($"send Speedometer ShowSpeed {speed} 0 100");
            Assert.Equal(angle, Angles("Speedometer").z, 1);
        }
    }
}
