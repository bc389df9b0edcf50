/*
 * Checks both ways the loading canvas leaves: on the ad service's first load answer, and after its
 * delay when no answer comes.
 */
using Xunit;

public class LoadingTests
{
    [Fact]
    public void AnAdAnswerOpensTheMenuAndALaterAnswerTouchesNothing()
    {
        // The second answer comes after MainMenu is hidden and leaves it off.
        string output = Game.Run("ads false\nprint\nhide MainMenu\nads true\nprint\n");
        Assert.DoesNotContain("LoadingCanvas", output);
        Assert.Contains("MainMenu on\n", output);
        Assert.Contains("MainMenu off\n", output);
    }

    [Fact]
    public void WithoutAnAnswerTheLoadingScreenLeavesAfterItsDelay()
    {
        // One second is under the two-second delay and 2.5 is past it; print lists hidden objects
        // too, so LoadingCanvas missing from the second print means it was destroyed.
        string output = Game.Run("wait 1\nprint\nwait 1.5\nprint\n");
        Assert.Contains("MainMenu off\nLoadingCanvas on\n", output);
        Assert.Contains("MainMenu on\n", output);
        Assert.Equal(1, Game.Count(output, "LoadingCanvas"));
    }
}
