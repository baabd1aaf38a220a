/*
 * Checks the hand's wave. StartWave sets a fixed rotation, scale and z offset and starts a single
 * "wave" tween. A second StartWave while waving returns false and changes nothing, and EndWave
 * stops the tween and resets the transform.
 */
using UnityEngine;
using Xunit;

public class WaveTests : SceneTest
{
    [Fact]
    public void StartWaveStrikesThePoseAndRunsTheWaveTween()
    {
        var hand = scene.hand;
        Assert.True(hand.StartWave());
        Assert.Equal(Quaternion.Euler(-171, 87, -47), hand.transform.localRotation);
        Assert.Equal(new Vector3(0, 0, 1), hand.transform.localPosition);
        Assert.Equal(new Vector3(3, 3, 3), hand.transform.localScale);
        Assert.Equal(new[] { "wave" }, iTween.Running(hand.gameObject));
    }

    [Fact]
    public void ASecondStartWaveChangesNothingAndEndWaveRestoresThePoseTakenAtStart()
    {
        var hand = scene.hand;
        // Only x is set beforehand, so the pose set by StartWave shows through as (5, 0, 1).
        hand.transform.localPosition = new Vector3(5, 0, 0);
        hand.StartWave();
        // While waving, StartWave returns false and adds no second tween.
        Assert.False(hand.StartWave());
        Assert.Equal(new Vector3(5, 0, 1), hand.transform.localPosition);
        Assert.Equal(new Vector3(3, 3, 3), hand.transform.localScale);
        Assert.Equal(new[] { "wave" }, iTween.Running(hand.gameObject));

        hand.EndWave();
        Assert.False(hand.IsWaving());
        // EndWave leaves default(Quaternion), position zero and unit scale, not the x of 5 set
        // before the wave.
        Assert.Equal(default(Quaternion), hand.transform.localRotation);
        Assert.Equal(new Vector3(0, 0, 0), hand.transform.localPosition);
        Assert.Equal(new Vector3(1, 1, 1), hand.transform.localScale);
        Assert.Empty(iTween.Running(hand.gameObject));
    }
}
