/*
 * Drives runs to game over and checks what the game-over screen shows and stores: the star bonus
 * lines, the best line and leaderboard posts in each mode, the forced-ad counter and the rating
 * popup counters. NewRun replays and taps to start in the same mode.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests : GameTest
{
    string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    void NewRun()
    {
        Play("click ReplayButton", "click TapToStartButton");
    }

    [Fact]
    public void StarBonusBranchesAndBestLinesInClassicMode()
    {
        SaveData(data => { data.maxScore = 5; data.totalStarScore = 100; });
        Play("click PlayButton", "click TapToStartButton", "touch Star");
        string output = Die();
        // With a score of 0 only the total line is filled, and it pays the 10 stars of the one
        // Star, so 100 + 10 = 110.
        Assert.Equal(110f, Data.totalStarScore);
        Assert.Equal(string.Empty, Text("StarBonusTextStars"));
        Assert.Equal(string.Empty, Text("StarBonusTextLevelBonus"));
        Assert.Equal("10", Text("StarBonusTextTotal"));
        Assert.Equal("CLASSIC BEST: 5", Text("BestText"));
        // Score 0 does not beat the saved 5, so nothing is posted to a leaderboard.
        Assert.DoesNotContain("leaderboard", output);

        NewRun();
        Play("touch ScoringMarker");
        Assert.Contains("stopped: soundtrackNormalMode", Die());
        Assert.Equal(110f, Data.totalStarScore);
        // One marker and no stars pay nothing, so the total stays 110.
        Assert.Equal("0", Text("StarBonusTextTotal"));
    }

    [Fact]
    public void BestLinesInTimeAttackMode()
    {
        SaveData(data => data.maxScoreTimeAttack = 1);
        Play("load TimeAttackMode", "click TapToStartButton", "touch ScoringMarker");
        Die();
        // A score of 1 only equals the saved best of 1, which is not a record.
        Assert.Equal("TIME ATTACK BEST: 1", Text("BestText"));
        Assert.False(Shown("TimeAttackPanel"));

        NewRun();
        string output = Play("touch ScoringMarker", "touch ScoringMarker 2");
        output += Die();
        Assert.Equal("NEW TIME ATTACK RECORD!", Text("BestText"));
        Assert.Contains("leaderboard: leaderboardTimeAttakRecord 2", output);
        Assert.Contains("maxScoreTimeAttack=2", Saved);
    }

    [Fact]
    public void ForcedAdCountRunsToFiveThenStartsAgain()
    {
        Play("click PlayButton", "click TapToStartButton");
        // Each of the first five deaths raises countToForcedAd by one; the sixth resets it to 0.
        for (int run = 1; run <= 5; run++)
        {
            Die();
            Assert.Equal(run, SessionGameData.sessionGameDataInstance.countToForcedAd);
            NewRun();
        }
        Die();
        Assert.Equal(0, SessionGameData.sessionGameDataInstance.countToForcedAd);
    }

    [Fact]
    public void RatingPopupOnTheTenthRunAndTheFiftiethReminderKeepsItsAnswer()
    {
        SaveData(data => { data.countToRateFirstTime = 8; data.countToRemindRating = 8; });
        Play("click PlayButton", "click TapToStartButton");
        // The first-rating count goes from 8 to 9 here and from 9 to 10 on the next death, which
        // opens the popup.
        Assert.DoesNotContain("rate popup", Die());
        NewRun();
        Assert.Contains("rate popup", Die());
        Play("rate REMIND");
        Assert.Equal(0, Data.countToRemindRating);
        Assert.False(Data.alreadyRated);

        SaveData(data => data.countToRemindRating = 48);
        NewRun();
        Assert.DoesNotContain("rate popup", Die());
        NewRun();
        Assert.Contains("rate popup", Die());
        Play("rate DECLINED");
        Assert.Contains("alreadyRated=1", Saved);

        NewRun();
        Die();
        // The reminder count was 50 when the popup opened; after the declined answer one more run
        // leaves it at 50 and opens no popup.
        Assert.Equal(50, Data.countToRemindRating);
        Assert.Contains("no rating popup is open", Play("rate RATED"));
    }

    [Fact]
    public void RatedIsSavedForGood()
    {
        SaveData(data => data.countToRateFirstTime = 9);
        Play("click PlayButton", "click TapToStartButton");
        Die();
        Play("rate RATED");
        Assert.Contains("alreadyRated=1", Saved);
        Assert.Equal(10, Data.countToRateFirstTime);
    }
}
