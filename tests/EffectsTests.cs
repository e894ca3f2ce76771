/*
 * Adds the rotating ray and the pulsing button to a freshly loaded level, steps frames of 0.125 s,
 * and checks the transform values each script should reach.
 */
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EffectsTests
{
    [Fact]
    public async Task RayTurnsAFixedStepEachFrame()
    {
        Scene.Load("InGame");
        rayrotate ray = new GameObject("Ray").AddComponent<rayrotate>();
        await Scene.Frames(10);
        // Ten frames are 1.25 s of game time, and z must read -2 to four decimal places.
        Assert.Equal(-2f, ray.transform.eulerAngles.z, 4);
    }

    [Fact]
    public async Task ButtonPulsesAroundItsDefaultScaleAfterItsDelay()
    {
        Scene.Load("InGame");
        scaleAnimation button = new GameObject("PlayButton").AddComponent<scaleAnimation>();
        button.scaleValue = 1.5f;
        button.defaultScaleValueX = 2;
        button.delayTime = 1;
        // At nine frames, or 1.125 s, the scale must still be the untouched 1.
        await Scene.Frames(9);
        Assert.Equal(1f, button.transform.localScale.x);
        await Scene.Frames(4);
        // Four frames later, x is expected at 3, which is defaultScaleValueX 2 times scaleValue
        // 1.5.
        Assert.Equal(3f, button.transform.localScale.x, 4);
        Assert.Equal(1.5f, button.transform.localScale.y, 4);
        await Scene.Frames(4);
        Assert.Equal(2f, button.transform.localScale.x, 4);
    }
}
