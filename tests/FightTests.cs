/*
 * Drives the pause and fight result screens through commands and checks the printed ads, analytics
 * events, texts and saved money, then the text table's failure on an unknown key.
 */
using System.Collections.Generic;
using Xunit;

public class FightTests
{
    [Fact]
    public void EachOpeningOfThePauseScreenRequestsThePauseAd()
    {
        // The hide in between is needed, because showing an object already shown sends no
        // OnEnable.
        Assert.Equal(2, Game.Count(Game.Run("show PauseScreen\nhide PauseScreen\nshow PauseScreen\n"), "Ad shown: pause"));
    }

    [Fact]
    public void FightResultShowsTheWinAdAndPaysTheRewardOfTheOutcome()
    {
        // Life 10 counts as a win and life 0 as a loss; with enemyLvl 3 the rewards are 70 and 18.
        string win = Game.Run("life 10\npref enemyLvl 3\nshow FightResult\nprint\npref money\n");
        Assert.Contains("Ad shown: win\nAnalytics event: Win Level 0\n", win);
        Assert.Contains("FightInfo on \"Victory!\"\nRewardText on \"Reward: 70\"\n", win);
        Assert.Contains("money = 70\n", win);

        string loss = Game.Run("life 0\npref enemyLvl 3\nshow FightResult\nprint\n");
        Assert.Contains("Ad shown: win\nAnalytics event: Lose Level 0\n", loss);
        Assert.Contains("FightInfo on \"Defeat\"\nRewardText on \"Reward: 18\"\n", loss);

        // With Analytics hidden no event is printed, and with enemyLvl unset its pref reads 0,
        // giving a reward of 40.
        string alone = Game.Run("hide Analytics\nlife 10\nshow FightResult\nprint\n");
        Assert.DoesNotContain("Analytics event", alone);
        Assert.Contains("RewardText on \"Reward: 40\"\n", alone);
    }

    [Fact]
    public void LeavingTheFightEndsItAndLoadsTheLevel()
    {
        Assert.Contains("UFE: fight ended\nLoadLevel: 2\n", Game.Run("click FightResult LoadLevel 2\n"));
    }

    [Fact]
    public void TextTableFailsOnAMissingKey()
    {
        Assert.Throws<KeyNotFoundException>(() => LANRIDORLocalization.Instance.GetText("NoSuchKey", 0));
    }
}
