/*
 * Checks that GameDataControl starts a fresh prefs file with first-run values, reloads saved
 * values when Program.Start builds the world again, and that Load replaces unsaved changes with
 * what the prefs file holds.
 */
using Xunit;

public class GameDataControlTests : GameTest
{
    [Fact]
    public void FirstRunDefaultsThenSavedValuesOutliveTheWorld()
    {
        Assert.True(Data.soundOn);
        Assert.True(Data.firstTimePlay && Data.firstBuy && Data.firstBonusTarget && Data.firstTimeLevel100 && Data.firstTime1MillionStars);
        Assert.Equal(0f, Data.totalStarScore);

        SaveData(data => { data.totalStarScore = 1234.5f; data.unlockedBall[7] = true; data.firstBuy = false; data.countToRemindRating = 12; });
        Program.Start();
        Assert.Equal(1234.5f, Data.totalStarScore);
        Assert.True(Data.unlockedBall[7]);
        Assert.False(Data.firstBuy);
        Assert.Equal(12, Data.countToRemindRating);
    }

    [Fact]
    public void LoadDiscardsWhatWasNotSaved()
    {
        Data.maxScore = 99f;
        Data.unlockedBall[3] = true;
        // Nothing was saved, so Load brings back the first-run values.
        Data.Load();
        Assert.Equal(0f, Data.maxScore);
        Assert.False(Data.unlockedBall[3]);
    }
}
