/*
 * Checks the URL buttons and the rating row by sending clicks through the example's commands and
 * matching the printed OpenURL lines and object states. Each case runs a fresh game through
 * Game.Run, and a second company name shows how the opened address depends on the company setting.
 */
using Xunit;

public class ButtonTests
{
    [Fact]
    public void PolicyButtonOpensTheCompanysPageAndAnEmptyUrlForAnUnlistedOne()
    {
        Assert.Contains("OpenURL: https://publisher01.example/privacy-policy\n", Game.Run("click PolicyButton OpenPolicy\n"));
        // For a company with no listed page, the button opens an empty URL.
        Assert.Contains("OpenURL: \n", Game.Run("click PolicyButton OpenPolicy\n", "Unknown Studio"));
    }

    [Fact]
    public void StoreButtonOpensTheMarketListingOrAmazonForAmazingGames()
    {
        Assert.Contains("OpenURL: market://details?id=com.example.fight\n", Game.Run("click StoreButton OpenGameURL\n"));
        // The second company switches the button to another store's listing address.
        Assert.Contains("OpenURL: http://www.amazon.com/gp/mas/dl/android?p=com.example.fight\n", Game.Run("click StoreButton OpenGameURL\n", "Amazing Games"));
    }

    [Fact]
    public void MoreGamesButtonOpensTheDeveloperPageAndAnEmptyUrlWithoutOne()
    {
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Publisher01\n", Game.Run("click MoreGamesButton OpenGameURL\n"));
        Assert.Contains("OpenURL: \n", Game.Run("click MoreGamesButton OpenGameURL\n", "Innovate Games"));
    }

    [Fact]
    public void RatingRowLightsTheStarsThenSendsLowScoresToMailAndHighOnesToTheStore()
    {
        // A score of 3 lights stars 0 to 2 and leaves 3 and 4 unlit, and a score this low opens a
        // mail address.
        string three = Game.Run("show RateRow\nclick RateRow RateAsButton 3\nprint\n");
        Assert.Contains("OpenURL: mailto:publisher01@mail.example?subject=Fight Game&body=I rate this game at 3\n", three);
        Assert.Contains("StarOn0 on\nStarOff0 off\nStarOn1 on\nStarOff1 off\nStarOn2 on\nStarOff2 off\nStarOn3 off\nStarOff3 on\nStarOn4 off\nStarOff4 on\n", three);
        Assert.Contains("OpenURL: market://details?id=com.example.fight\n", Game.Run("click RateRow RateAsButton 5\n"));
        // Under the second company, even a score of 2 opens the store listing.
        Assert.Contains("OpenURL: http://www.amazon.com/gp/mas/dl/android?p=com.example.fight\n", Game.Run("click RateRow RateAsButton 2\n", "Amazing Games"));
        // After the row is hidden, every star reads unlit again.
        Assert.DoesNotMatch("StarOn. on|StarOff. off", Game.Run("show RateRow\nclick RateRow RateAsButton 5\nhide RateRow\nprint\n"));
    }

    [Fact]
    public void MenuButtonsShowOnTheMainMenuUntilAPopUpIsActiveInTheHierarchy()
    {
        // ExitPopup is active itself, but its PopupWindow is closed.
        Assert.Contains("StoreButton on\nMoreGamesButton on\n", Game.Run("show MainMenu\nprint\n"));
        Assert.Contains("StoreButton off\nMoreGamesButton off\n", Game.Run("show MainMenu\nshow PauseScreen\nprint\n"));
        // Showing PopupWindow makes ExitPopup active in the hierarchy, which hides both buttons.
        Assert.Contains("StoreButton off\nMoreGamesButton off\n", Game.Run("show MainMenu\nshow PopupWindow\nprint\n"));
    }
}
