/*
 * Checks the game state machine, its canvases, and the timer it gates. Each state shows only its
 * own canvas, and transitions to the current state, to null, or made while a state is being
 * entered are dropped. The clock runs only while in Play, and time is fed in through
 * PlayerLoop.Frame.
 */
using UnityEngine;
using Xunit;

public class GameFlowTests : SceneTest
{
    // Counts its entries, and asks for the menu while it is being entered.
    class ReentrantState : GameState
    {
        public int entered;

        public override void EnterState(GameStateMachine context)
        {
            entered++;
            // The test below expects entered to stay 1, so this nested request made during the
            // switch must be dropped.
            context.TransitionToState(context.MenuState);
        }
    }

    /// <summary>
    /// The canvas at the shown index must be active, interactable and fully opaque; every other
    /// canvas must be inactive, non-interactable and at alpha 0.
    /// </summary>
    void AssertShown(int shown)
    {
        for (int i = 0; i < scene.canvases.Length; i++)
        {
            Assert.Equal(i == shown, scene.canvases[i].gameObject.activeSelf);
            Assert.Equal(i == shown, scene.canvases[i].interactable);
            Assert.Equal(i == shown ? 1 : 0, scene.canvases[i].alpha);
        }
    }

    [Fact]
    public void OpensOnTheMenuThenReadyUpThenPlayShowEachTheirOwnCanvas()
    {
        var machine = scene.machine;
        // No transition is made before this, so the menu is entered at start.
        Assert.True(machine.IsCurrentState(machine.MenuState));
        AssertShown(0);

        machine.TransitionToState(machine.ReadyUpState);
        Assert.True(machine.IsCurrentState(machine.ReadyUpState));
        AssertShown(1);

        machine.TransitionToState(machine.PlayState);
        Assert.True(machine.IsCurrentState(machine.PlayState));
        AssertShown(2);
    }

    [Fact]
    public void TransitionsToTheCurrentStateToNullOrDuringASwitchAreIgnored()
    {
        var machine = scene.machine;
        var state = new GameObject("State").AddComponent<ReentrantState>();

        machine.TransitionToState(state);
        // The repeat targets the current state and the next call passes null; neither may enter
        // again.
        machine.TransitionToState(state);
        machine.TransitionToState(null);

        Assert.True(machine.IsCurrentState(state));
        Assert.Equal(1, state.entered);
    }

    [Fact]
    public void WhilePlayingTheClockCountsDownByTheFrameTimeAndStopsAtZero()
    {
        scene.machine.TransitionToState(scene.machine.PlayState);
        PlayerLoop.Frame(0.5f);
        // 125.2 seconds is 2 minutes and 5.2 seconds, so the text shows 02:05 with the fraction
        // dropped.
        Assert.Equal(125.7f - 0.5f, scene.timer.timeRemaining);
        Assert.Equal("Time Remaining: 02:05", scene.ui.timeRemainingText.text);

        // 200 seconds is more than the 125.2 left, and the timer is expected to stop at 0 rather
        // than go negative.
        PlayerLoop.Frame(200);
        Assert.Equal(0, scene.timer.timeRemaining);
        Assert.Equal("Time Remaining: 00:00", scene.ui.timeRemainingText.text);
    }

    [Fact]
    public void OutsidePlayTheTimerHoldsAndTheClockTextIsLeftAsItWas()
    {
        PlayerLoop.Frame(60);
        Assert.Equal(125.7f, scene.timer.timeRemaining);
        // Outside Play the text has never been written, so it is still null.
        Assert.Null(scene.ui.timeRemainingText.text);

        scene.machine.TransitionToState(scene.machine.PlayState);
        PlayerLoop.Frame(0.5f);
        // Leaving Play freezes the timer at 125.2, and the text keeps its last value.
        scene.machine.TransitionToState(scene.machine.MenuState);
        PlayerLoop.Frame(60);
        Assert.Equal(125.7f - 0.5f, scene.timer.timeRemaining);
        Assert.Equal("Time Remaining: 02:05", scene.ui.timeRemainingText.text);
    }
}
