/*
 * Checks MainMenu: that the persistent managers stay single across scene loads, that one colour
 * index drives the camera and flipper art, which panels start hidden, and what the Play, Help,
 * god-mode, wheel and scene buttons do.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuOpensWithPersistentObjectsColoursAndHiddenMenus()
    {
        SessionGameData session = SessionGameData.sessionGameDataInstance;
        // Going to BallShop and back must neither create second copies of the persistent objects
        // nor replace the session instance.
        Play("load BallShop", "load MainMenu");
        Assert.Same(session, SessionGameData.sessionGameDataInstance);
        Assert.Single(Object.FindObjectsOfType<SessionGameData>());
        Assert.Single(Object.FindObjectsOfType<GameDataControl>());
        Assert.Single(Object.FindObjectsOfType<SoundManager>());
        Assert.Single(Object.FindObjectsOfType<MusicManager>());

        BkgColor bkg = Camera.main.GetComponent<BkgColor>();
        // The one index randomBkgColor picks both the background colour and the matching flipper
        // colour.
        Color chosen = bkg.bkgColors[bkg.randomBkgColor];
        Assert.Equal(chosen, Camera.main.backgroundColor);
        Assert.Equal(chosen, GameObject.Find("MenuFlippers/FlipperJointCircle").GetComponent<SpriteRenderer>().color);
        Assert.Equal(Object.FindObjectOfType<FlipperAndJointColorMainMenu>().flipperColors[bkg.randomBkgColor], GameObject.Find("MenuFlippers/Flipper").GetComponent<SpriteRenderer>().color);

        // A fresh prefs file leaves ball 0 unlocked and shown on the menu.
        Assert.Equal("Ball0", GameObject.Find("BallIcon").GetComponent<Image>().sprite.name);
        Assert.True(Data.unlockedBall[0]);
        Assert.False(GameObject.Find("HelpCanvas").GetComponent<Canvas>().enabled);
        Assert.False(Shown("RestorePurchasesButton"));
        Assert.False(Shown("WheelOfFortuneGroup"));
        Assert.False(Shown("WheelButtonMainMenu"));
    }

    [Fact]
    public void PlayLoadsTheModeThatTheToggleChose()
    {
        string output = Play("click PlayModeToggle", "click PlayButton");
        Assert.Contains("sound: menuButtonPress", output);
        Assert.Contains("analytics: OnPressingPlay playing_classic_mode=False", output);
        Assert.Equal("TimeAttackMode", SceneManager.GetActiveScene().name);

        // After MainMenu loads again, one more toggle click gives classic mode, so the choice
        // outlives the load and each click flips it.
        Assert.Contains("playing_classic_mode=True", Play("load MainMenu", "click PlayModeToggle", "click PlayButton"));
        Assert.Equal("NormalMode", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HelpOpensAndClosesWithASoundOnlyOnChange()
    {
        Canvas help = GameObject.Find("HelpCanvas").GetComponent<Canvas>();
        Assert.Contains("sound: menuButtonPress", Play("click HelpButton"));
        Assert.True(help.enabled);
        // A click that leaves the canvas as it already is plays no sound.
        Assert.DoesNotContain("sound:", Play("click HelpButton"));
        Assert.Contains("sound: menuButtonPress", Play("click CloseHelpButton"));
        Assert.False(help.enabled);
    }

    [Fact]
    public void GodModeToggleFlipsTheFlagAndTitleColoursKeepingAlpha()
    {
        Play("click GodModeTitle");
        Assert.True(SessionGameData.sessionGameDataInstance.godMode);
        Assert.Equal(new Color(0, 0, 0, 0.5f), GameObject.Find("TitleImage").GetComponent<Image>().color);
        // While god mode is on the title fades to half alpha and the god-mode image turns opaque
        // black.
        Assert.Equal(new Color(0, 0, 0, 1f), GameObject.Find("GodModeTitle").GetComponent<Image>().color);

        Play("click GodModeTitle");
        Assert.False(SessionGameData.sessionGameDataInstance.godMode);
        // Turning god mode off restores the title colour with components of 255 and the same 0.5
        // alpha.
        Assert.Equal(new Color(255, 255, 255, 0.5f), GameObject.Find("TitleImage").GetComponent<Image>().color);
    }

    [Fact]
    public void MainMenuWheelButtonAppearsAfterThreeHundredSeconds()
    {
        // The button shows once the menu has waited between 299 and 301 seconds.
        Play("wait 299");
        Assert.False(Shown("WheelButtonMainMenu"));
        Play("wait 2");
        Assert.True(Shown("WheelButtonMainMenu"));
        Assert.Contains("analytics: OnPressingWheelOfFortune", Play("click WheelButtonMainMenu"));
    }

    [Fact]
    public void LevelButtonsLoadTheirScenes()
    {
        Play("click PlayButton", "click TapToStartButton");
        // MenuButton is pressed from the game-over menu of a finished run.
        Die();
        Assert.Contains("sound: menuButtonPress", Play("click MenuButton"));
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);

        string output = Play("click ShopButton");
        Assert.Contains("sound: menuButtonPress", output);
        Assert.Contains("analytics: OnEnteringBallShop", output);
        Assert.Equal("BallShop", SceneManager.GetActiveScene().name);
    }
}
