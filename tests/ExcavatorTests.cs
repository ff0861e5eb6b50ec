/*
 * Drives the excavator through action lines and checks how each joint swings and where it stops,
 * and how the mud cycle runs. Sticks are set with float lines and time passes in counted frames.
 * Each assertion then reads a joint's local Euler angles, an object's active flag or a PlayerPrefs
 * key. The mud moves through touches of the bucket against named triggers. The keys MudActive,
 * Triggered and VehicleSwitch record where the mud is.
 */
using UnityEngine;
using Xunit;

public class ExcavatorTests : Play
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from its own run, past the
    /// first frame and StartGame.
    /// </summary>
    public ExcavatorTests() => StartRun();

    [Fact]
    public void CabSwingsAt15DegreesASecondOnlyWhileYIsInItsWindow()
    {
        // Sixty frames at full left stick turn the cab back 15 degrees. Local Euler angles report
        // this as 345 rather than -15.
        Do("float x -1", "frames 60");
        Assert.Equal(345, Angles("Cab").y, 1);
        Assert.True(On("ExcavatorSound"));
        Do("float x 1", "float y 0.6", "frames 60");
        Assert.Equal(345, Angles("Cab").y, 1);
        // Back inside the y window, 120 frames add 30 degrees: 345 + 30 = 375, read as 15.
        Do("float y 0", "frames 120");
        Assert.Equal(15, Angles("Cab").y, 1);
    }

    [Fact]
    public void BoomRaisesToItsHoldAt341AndLowersToItsHoldAt29()
    {
        // A non-zero x1 keeps the boom still even at full y1. Once x1 is back at 0, the boom
        // climbs to 341, which is 19 degrees up.
        Do("float x1 0.5", "float y1 1", "frames 60");
        Assert.Equal(0, Angles("Boom").x, 1);
        Do("float x1 0", "frames 600");
        Assert.Equal(341, Angles("Boom").x, 1);
        Do("float y1 -1", "frames 1200");
        // The lower hold is approached rather than hit exactly, so the check allows anything from
        // 29 to 30.3.
        Assert.InRange(Angles("Boom").x, 29, 30.3f);
    }

    [Fact]
    public void DipperHoldsAt291UpAnd29Down()
    {
        Do("float y 1", "frames 600");
        Assert.Equal(291, Angles("Dipper").x, 1);
        Do("float y -1", "frames 1200");
        Assert.InRange(Angles("Dipper").x, 29, 30.3f);
    }

    [Fact]
    public void BucketTipsTo301AndCurlsTo69WithinItsUnevenY1Window()
    {
        // The window is not symmetric about zero. At 0.7, y1 is outside it and nothing moves,
        // while 0.55 and -0.5 are inside it and drive the bucket.
        Do("float x1 -1", "float y1 0.7", "frames 60");
        Assert.Equal(0, Angles("Bucket").x, 1);
        Do("float y1 0.55", "frames 600");
        Assert.Equal(301, Angles("Bucket").x, 1);
        Do("float x1 1", "float y1 -0.5", "frames 1200");
        Assert.InRange(Angles("Bucket").x, 69, 70.3f);
    }

    [Fact]
    public void CentredSticksTurnTheSoundOff()
    {
        Do("float y1 1", "frames 10");
        Assert.True(On("ExcavatorSound"));
        Do("float y1 0", "frames 1");
        Assert.False(On("ExcavatorSound"));
    }

    [Fact]
    public void MudPileFillsTheBucketAndTheDustSettlesAfter4Seconds()
    {
        Do("touch Bucket MudLarge");
        Assert.True(On("dustParticles") && On("MudImage") && !On("Snow"));
        Assert.Equal(1, PlayerPrefs.GetInt("MudActive"));
        // After 230 frames the dust still runs, and 20 more frames clear it together with the
        // fountain, so the settle time falls between the two counts.
        Do("frames 230");
        Assert.True(On("dustParticles") && On("SnowFountain"));
        Do("frames 20");
        Assert.False(On("dustParticles") || On("SnowFountain"));
    }

    [Fact]
    public void TruckZoneSwapsTheJoystickViewForTheDrivingView()
    {
        Do("touch Bucket MudDetection");
        Assert.Equal(1, PlayerPrefs.GetInt("Triggered"));
        Assert.True(On("MudOnTruck") && On("MainCamera") && On("RCCCanvas"));
        Assert.False(On("JoyStick") || On("JoysticCamera"));
    }

    /// <summary>Fills the bucket, lets the dust settle, then tips it fully.</summary>
    void FillAndTip()
    {
        // The 250 frames outlast the dust; then 150 frames of full left x1 tip the bucket to its
        // 301 hold.
        Do("touch Bucket MudLarge", "frames 250", "float x1 -1", "frames 150");
        Assert.Equal(301, Angles("Bucket").x, 1);
    }

    [Fact]
    public void DumpOverTheTruckLoadsItAndShowsTheRoute()
    {
        Do("touch Bucket MudDetection");
        // MudOnTruck is switched off first so that the dump can be seen switching it back on.
        O("MudOnTruck").SetActive(false);
        FillAndTip();
        Assert.False(On("MudImage"));
        Assert.True(On("dustParticles") && On("MudOnTruck") && On("Path") && On("EndPoint"));
        Assert.Equal(1, PlayerPrefs.GetInt("VehicleSwitch"));
        // Dumping resets MudActive to 0. It becomes 2 after 130 more frames, by which time the
        // dust is gone.
        Assert.Equal(0, PlayerPrefs.GetInt("MudActive"));
        Do("frames 130");
        Assert.False(On("dustParticles"));
        Assert.Equal(2, PlayerPrefs.GetInt("MudActive"));
    }

    [Fact]
    public void DumpAwayFromTheTruckOnlyEmptiesTheBucket()
    {
        FillAndTip();
        Assert.False(On("MudImage") || On("Path") || On("EndPoint") || On("MudOnTruck"));
        Assert.True(On("dustParticles"));
        Assert.Equal(0, PlayerPrefs.GetInt("VehicleSwitch"));
    }

    [Fact]
    public void EmptyBucketDumpsNothing()
    {
        Do("float x1 -1", "frames 280");
        Assert.Equal(301, Angles("Bucket").x, 1);
        Assert.False(On("dustParticles"));
        Assert.Equal(0, PlayerPrefs.GetInt("MudActive"));
    }
}
