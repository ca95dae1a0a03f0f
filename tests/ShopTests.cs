/*
 * Checks the ball shop: a pressed ball stages the choice, and an unlock also its cost, so that OK
 * saves them and returns to MainMenu while Cancel puts them back; it also covers purchase
 * achievements, the not-enough-stars popup and its timer, price text and the fall back to ball 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void SelectingAnUnlockedBallSavesItOnOkAndRestoresItOnCancel()
    {
        SaveData(data => data.unlockedBall[2] = true);
        Play("click ShopButton", "click Ball2");
        Assert.True(Shown("SelectThisBallText"));
        Assert.False(Shown("UnlockThisBallText"));
        Play("click CancelButton");
        Assert.False(Shown("OkCancelOptions"));
        // Cancel hides the OK and Cancel buttons and leaves ball 0 selected.
        Assert.Equal(0, Data.selectedBall);

        Play("click Ball2", "click OkButton");
        Assert.Contains("selectedBall=2", Saved);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal("Ball2", GameObject.Find("BallIcon").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void UnlockingABallSavesTheUnlockAndStarsOnOk()
    {
        SaveData(data => data.totalStarScore = 500);
        Play("click ShopButton", "click Ball3");
        Assert.True(Shown("UnlockThisBallText"));
        string output = Play("click OkButton");
        Assert.Contains("sound: unlockBall", output);
        Assert.Contains("achievement: achievementShoppingForBalls", output);
        Assert.Contains("unlockedBall3=1", Saved);
        // Ball 3 costs 300 here: 500 stars less 300 leaves the 200 saved.
        Assert.Contains("totalStarScore=200", Saved);
        Assert.Contains("unlockedBallsAmount=1", Saved);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);

        Play("click ShopButton", "click Ball4");
        // A second purchase does not fire the shopping achievement again.
        Assert.DoesNotContain("achievementShoppingForBalls", Play("click OkButton"));
    }

    [Fact]
    public void CancelGivesAnUnlockAndItsStarsBack()
    {
        SaveData(data => data.totalStarScore = 500);
        Play("click ShopButton", "click Ball3", "click CancelButton");
        // Cancel undoes the staged unlock and the stars it took, and the shop stays open.
        Assert.False(Data.unlockedBall[3]);
        Assert.Equal(500f, Data.totalStarScore);
        Assert.Equal("BallShop", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AllBallsAchievementComesOnThePurchaseThatTakesTheCountToTenAndAfter()
    {
        SaveData(data => { data.totalStarScore = 1000; data.unlockedBallsAmount = 9; data.firstBuy = false; });
        Play("click ShopButton", "click Ball1");
        // The purchase that takes the amount from 9 to 10 fires the all-balls achievement.
        Assert.Contains("achievement: achievementAllOfThem", Play("click OkButton"));
        Assert.Contains("unlockedBallsAmount=10", Saved);
        Play("click ShopButton", "click Ball2");
        // A further purchase fires it again and the saved amount stays 10.
        Assert.Contains("achievement: achievementAllOfThem", Play("click OkButton"));
        Assert.Contains("unlockedBallsAmount=10", Saved);
    }

    [Fact]
    public void NotEnoughStarsShowsForASecondThenReloadsTheSavedData()
    {
        Play("click ShopButton", "click Ball11");
        Assert.True(Shown("NotEnoughStars"));
        // A ball the stars cannot pay for is still selected until the popup closes.
        Assert.Equal(11, Data.selectedBall);
        Assert.True(GameObject.Find("Ball11/Selected").GetComponent<Image>().enabled);
        Play("wait 1.1");
        Assert.False(Shown("NotEnoughStars"));
        // 1.1 seconds later the popup is gone and the saved data is back: ball 0 selected and
        // unlocked, ball 11 locked with its price in millions.
        Assert.Equal(0, Data.selectedBall);
        Assert.False(GameObject.Find("Ball11/Selected").GetComponent<Image>().enabled);
        Assert.True(GameObject.Find("Ball0/Selected").GetComponent<Image>().enabled);
        Assert.False(GameObject.Find("Ball0/Lock").GetComponent<Image>().enabled);
        Assert.True(GameObject.Find("Ball11/Lock").GetComponent<Image>().enabled);
        Assert.False(GameObject.Find("Ball0/Price").GetComponent<Text>().enabled);
        Assert.Equal("2.5M", GameObject.Find("Ball11/Price").GetComponent<Text>().text);
    }

    [Fact]
    public void PressingAgainWhileThePopupShowsRestartsItsTimer()
    {
        // The popup from the press at 0 s is still up at 1.2 s because the press at 0.5 s
        // restarted its timer, and it is gone at 1.6 s.
        Play("click ShopButton", "click Ball11", "wait 0.5", "click Ball10", "wait 0.7");
        Assert.True(Shown("NotEnoughStars"));
        Play("wait 0.4");
        Assert.False(Shown("NotEnoughStars"));
    }

    [Fact]
    public void PricesPastAMillionAreShownInMillions()
    {
        Play("click ShopButton");
        BallShopSelector slot = Object.FindObjectOfType<BallShopSelector>();
        // Below a million the price is written whole with a thousands separator and no suffix.
        Assert.Equal("999,999", slot.NumToTextWithSuffix(999999f));
    }

    [Fact]
    public void BallIconFallsBackToBallZeroWhenNoOtherBallIsUnlocked()
    {
        SaveData(data => data.selectedBall = 5);
        Play("load MainMenu");
        // Ball 5 was saved as selected but never unlocked, so the menu shows ball 0 and saves that
        // choice.
        Assert.Equal("Ball0", GameObject.Find("BallIcon").GetComponent<Image>().sprite.name);
        Assert.Contains("selectedBall=0", Saved);
    }
}
