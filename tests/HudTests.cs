/*
 * Checks the UIController through its Instance. Showing the intro hides the center text, and team
 * A's score is labelled Red while team B's is labelled Blue.
 */
using Xunit;

public class HudTests : SceneTest
{
    [Fact]
    public void TheIntroHidesTheCenterTextAndHidesItself()
    {
        var ui = UIController.Instance;
        ui.ShowCenterText("Ready?");
        Assert.True(ui.centerText.gameObject.activeSelf);
        Assert.Equal("Ready?", ui.centerText.text);

        // The center text is shown before this call, so the check proves ShowIntro hides it.
        ui.ShowIntro();
        Assert.True(ui.intro.activeSelf);
        Assert.False(ui.centerText.gameObject.activeSelf);

        ui.HideIntro();
        Assert.False(ui.intro.activeSelf);
    }

    [Fact]
    public void TeamAScoresAsRedAndTeamBAsBlue()
    {
        UIController.Instance.SetScore(Vars.Team.A, 3);
        UIController.Instance.SetScore(Vars.Team.B, 1);
        Assert.Equal("Red Team: 3", scene.ui.TeamAScoreText.text);
        Assert.Equal("Blue Team: 1", scene.ui.TeamBScoreText.text);
    }
}
