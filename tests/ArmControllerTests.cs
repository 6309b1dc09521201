/*
 * Checks the arm controller's jog keys, joint limits, readout and two buttons by driving it frame
 * by frame through Engine's Hold, Frame and Click, then reading its fields, transforms, sliders
 * and texts. The expected numbers assume a joint moves on the key-down frame and each held frame,
 * but not on the key-up frame.
 */
using Xunit;

// Drives Arm_Controller through the example's wiring and frame step.
public class ArmControllerTests
{
    /// <summary>
    /// xUnit makes a new test class instance for each Fact, so every test starts from the pose
    /// Start sets.
    /// </summary>
    readonly Arm_Controller arm = Engine.Build();

    void AssertHome()
    {
        // The home pose is base 240, end effector 0 and prismatic height 2.772, checked both in
        // the controller's fields and on the transforms.
        Assert.Equal((240f, 0f, 2.772f), (arm.baseYRot, arm.eeYRot, arm.prisYTrans));
        Assert.Equal((240f, 0f, 2.772f), (arm.sliderofarm.localEulerAngles.y, arm.sliderofee.localEulerAngles.z, arm.sliderofprismatic.position.y));
    }

    [Fact]
    public void StartSetsSliderRangesAndHomePose()
    {
        foreach (var slider in new[] { arm.armSlider, arm.eeSlider, arm.prismaticSlider })
        {
            Assert.Equal((-1f, 1f), (slider.minValue, slider.maxValue));
        }
        AssertHome();
    }

    [Fact]
    public void BaseJogTurnsWhileHeldAndClamps()
    {
        Engine.Hold(arm, "x", 5);
        // x is not a jog key, so the pose stays home.
        AssertHome();
        // The down frame plus 30 held frames give 31 one-degree steps, from 240 to 271, and the
        // slider is back to 0 after the key comes up.
        Engine.Hold(arm, "d", 30);
        Assert.Equal(0f, arm.armSlider.value);
        Assert.Equal(271f, arm.sliderofarm.localEulerAngles.y);
        Engine.Hold(arm, "d", 100);
        Assert.Equal(300f, arm.baseYRot);
        Engine.Hold(arm, "a", 200);
        Assert.Equal(180f, arm.sliderofarm.localEulerAngles.y);
        Assert.Equal(0f, arm.armSlider.value);
    }

    [Fact]
    public void EndEffectorJogTurnsWhileHeldAndClamps()
    {
        Engine.Hold(arm, "q", 30);
        Assert.Equal(-31f, arm.sliderofee.localEulerAngles.z);
        Engine.Hold(arm, "q", 100);
        Assert.Equal(-90f, arm.eeYRot);
        Engine.Hold(arm, "e", 200);
        Assert.Equal(90f, arm.sliderofee.localEulerAngles.z);
    }

    [Fact]
    public void PrismaticJogMovesWhileHeldAndClamps()
    {
        Engine.Hold(arm, "s", 500);
        // That is 501 moving frames at 0.0001 each, compared to three decimals because the float
        // steps drift.
        Assert.Equal(2.772 - 501 * 0.0001, arm.sliderofprismatic.position.y, 3);
        Engine.Hold(arm, "s", 13000);
        Assert.Equal(1.523f, arm.prisYTrans);
        Engine.Hold(arm, "w", 13000);
        Assert.Equal(2.772f, arm.sliderofprismatic.position.y);
    }

    [Fact]
    public void UpdateWritesTheReadout()
    {
        Engine.Hold(arm, "d", 30);
        Engine.Hold(arm, "s", 500);
        Assert.Equal(("271", arm.prisYTrans.ToString(), "0"), (arm.baseAngle.text, arm.prismaticOffset.text, arm.endefectorAngle.text));
        Assert.Equal($"(0, {arm.prisYTrans}, 0)", arm.positionofee.text);
    }

    [Fact]
    public void ResetSlidersStopsAllJoints()
    {
        // These keys go down but never come up, so the joints keep moving until ResetSliders stops
        // them.
        Engine.Frame(arm, down: "d");
        Engine.Frame(arm, down: "q");
        Engine.Frame(arm, down: "s");
        Engine.Click(arm, "ResetSliders");
        var pose = (arm.baseYRot, arm.eeYRot, arm.prisYTrans);
        Engine.Frame(arm);
        Assert.Equal(pose, (arm.baseYRot, arm.eeYRot, arm.prisYTrans));
        Assert.Equal((0f, 0f, 0f), (arm.armSlider.value, arm.eeSlider.value, arm.prismaticSlider.value));
    }

    [Fact]
    public void ResetPositionReturnsHome()
    {
        Engine.Hold(arm, "d", 30);
        Engine.Hold(arm, "e", 30);
        Engine.Hold(arm, "s", 500);
        Engine.Click(arm, "ResetPosition");
        AssertHome();
    }
}
