/*
 * Checks the time-attack clock: it starts at 30 and stays still until the tap, counts down in game
 * time, takes stopwatch and evil-stopwatch pickups within its limits, ends the run with a spoken
 * countdown, resets on continue and does not run in god mode.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimeAttackTests : GameTest
{
    TimeAttackManager Clock
    {
        get { return Object.FindObjectOfType<TimeAttackManager>(); }
    }

    [Fact]
    public void TheClockCountsDownWithTheVoiceAndEndsTheRun()
    {
        Play("click PlayModeToggle", "click PlayButton");
        Assert.True(Shown("TimeAttackPanel"));
        Assert.Equal("30", GameObject.Find("TimeAttackTimeText").GetComponent<Text>().text);
        Play("wait 2");
        // Before the tap the time scale is 0, so two seconds leave the clock at 30.
        Assert.Equal(30f, Clock.timeAttackTime);

        Play("click TapToStartButton", "wait 10");
        // Ten seconds leave the clock just under 20, as the stopwatch range below shows, so 19
        // whole seconds are shown and the circle fills to 19/60 of the 60-second limit.
        Assert.Equal("19", GameObject.Find("TimeAttackTimeText").GetComponent<Text>().text);
        Assert.Equal(19f / 60, GameObject.Find("TimeAttackCircle").GetComponent<Image>().fillAmount, 3);
        Play("touch StopWatch");
        Assert.InRange(Clock.timeAttackTime, 24.9f, 25f);
        Play("touch EvilStopWatch");
        // An EvilStopWatch takes 3 seconds off.
        Assert.InRange(Clock.timeAttackTime, 21.9f, 22f);

        string output = Play("wait 22");
        foreach (string voice in new[] { "fiveVoice", "fourVoice", "threeVoice", "twoVoice", "oneVoice" })
        {
            Assert.Contains("sound: " + voice, output);
        }
        Assert.Contains("sound: ballExplosion", output);
        Assert.True(Score.gameOver);
        Assert.True(Shown("GameOverMenu"));
    }

    [Fact]
    public void ExtraTimeIsCappedAtSixtyAndTakenOnlyAboveFour()
    {
        Play("load TimeAttackMode", "click TapToStartButton");
        Clock.timeAttackTime = 59f;
        Play("touch ScoringMarker");
        // A marker at 59 s adds time that the 60-second cap cuts back to 60, and the extra-time
        // text shows.
        Assert.Equal(60f, Clock.timeAttackTime, 1);
        Assert.True(Shown("ExtraTimeText"));
        Clock.timeAttackTime = 58f;
        Play("touch StopWatch");
        Assert.Equal(60f, Clock.timeAttackTime, 1);
        Clock.timeAttackTime = 4f;
        // At 4 s the evil stopwatch takes nothing; at 5 s it takes 3.
        Play("touch EvilStopWatch");
        Assert.InRange(Clock.timeAttackTime, 3.9f, 4f);
        Clock.timeAttackTime = 5f;
        Play("touch EvilStopWatch 2");
        Assert.InRange(Clock.timeAttackTime, 1.9f, 2f);
    }

    [Fact]
    public void ContinueAndReplayPlayTheTimeAttackSoundtrack()
    {
        Play("click PlayModeToggle", "click PlayButton", "click TapToStartButton", "wait 5");
        Die();
        string output = Play("click ExtraBallButton", "click CloseAdButton", "click TapToContinueButton");
        Assert.Contains("music: soundtrackTimeAttack", output);
        // Continuing resets the clock to 30.
        Assert.InRange(Clock.timeAttackTime, 29.9f, 30f);
        Die();
        Assert.Contains("music: soundtrackTimeAttack", Play("click ReplayButton"));
    }

    [Fact]
    public void GodModeStopsTheClock()
    {
        Play("click GodModeTitle", "load TimeAttackMode", "click TapToStartButton", "wait 3");
        Assert.Equal(30f, Clock.timeAttackTime);
    }
}
