/*
 * Checks the peer-network consent flow: the dialog on first launch, how each answer sets the
 * indicator, and how a restart follows the stored choice, since the prefs and the SDK's static
 * state outlive Engine.Quit.
 */
using Xunit;

public class PeerTests
{
    [Fact]
    public void FirstLaunchAsksAndEachChoiceSetsTheIndicator()
    {
        // Choices 1 and 2 name PEERING and NOT_PEERING by their order in the Names enum.
        string output = Game.Run("choose 1\nprint\nclick Peer ButtonOnOff\nchoose 2\nprint\n");
        Assert.Contains("Peer SDK dialog TOS_AND_OPTION: ToS https://peer-sdk.example/tos, buttons NO_INSTALL / NO_INSTALL\n", output);
        Assert.Equal(2, Game.Count(output, "Peer SDK dialog"));
        Assert.Contains("Hola: user selected PEERING\n", output);
        Assert.Contains("ActiveIndicator on\n", output);
        Assert.Contains("Hola: user selected NOT_PEERING\n", output);
        Assert.Contains("ActiveIndicator off\n", output);
    }

    [Fact]
    public void LaterLaunchesFollowTheStoredChoice()
    {
        string peering = Game.Run("choose 1\nrestart\n");
        Assert.Equal(1, Game.Count(peering, "Peer SDK dialog"));
        Assert.Contains("Peer SDK: peering started\n", peering);
        // After choice 2 the only Peer SDK line is the first dialog, so the relaunch neither asks
        // nor starts peering.
        Assert.Equal(1, Game.Count(Game.Run("choose 2\nrestart\n"), "Peer SDK"));
    }

    [Fact]
    public void SettingsShowTheStoredChoiceAndClearingAsksAgain()
    {
        Assert.Contains("SettingsWindow on\nActiveIndicator on\n", Game.Run("choose 1\nrestart\nclick Peer ButtonSettings\nprint\n"));
        // Clearing the selection makes the relaunch ask a second time.
        Assert.Equal(2, Game.Count(Game.Run("choose 1\nclick Peer ButtonClearSelection\nrestart\n"), "Peer SDK dialog"));
    }
}
