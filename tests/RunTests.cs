/*
 * Plays classic runs through Program commands and checks each part of a run: the frozen start,
 * scoring markers and the flipper sets they add, achievements that fire once, stars and the
 * bonus-target multiplier, the jackpot, pickups and walls, god mode, game over with its star
 * bonus, the extra ball and continue, replay and the wheel offer. Touch names an object the ball
 * meets and wait advances game time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RunTests : GameTest
{
    string Text(string path)
    {
        return GameObject.Find(path).GetComponent<Text>().text;
    }

    [Fact]
    public void ARunStartsFrozenWithFiveFlipperSetsUntilTheTap()
    {
        Play("click PlayButton");
        // Until TapToStartButton is pressed the time scale is 0, so nothing moves.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("0", Text("ScoreText"));
        // Five active flipper sets are built ahead of the ball, with five stars between plain and
        // timed ones.
        Assert.Equal(5, System.Array.FindAll(Object.FindObjectsOfType<FlippersDetector>(), d => d.gameObject.activeInHierarchy).Length);
        Assert.Equal(5, Object.FindObjectsOfType<StarManager>().Length + Object.FindObjectsOfType<TimedStar>().Length);
        foreach (string menu in new[] { "GameOverMenu", "GameOverBkg", "TapToContinueButton", "WheelOfFortuneGroup", "TimeAttackPanel" })
        {
            Assert.False(Shown(menu), menu);
        }
        BkgColor bkg = Camera.main.GetComponent<BkgColor>();
        Assert.Equal(bkg.bkgColors[bkg.randomBkgColor], GameObject.Find("Ball/BallFiller").GetComponent<SpriteRenderer>().color);
        Camera cam = Camera.main;
        // The score readout must lie inside the camera's view, whose half height is
        // orthographicSize.
        Assert.InRange(GameObject.Find("ScoreGroup").transform.position.y, cam.transform.position.y - cam.orthographicSize, cam.transform.position.y + cam.orthographicSize);

        Assert.Contains("animation: Ball StartBall", Play("click TapToStartButton"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Score.gameStart);
        Assert.False(Shown("TapToStartButton"));
    }

    [Fact]
    public void PassingAScoringMarkerScoresAPoint()
    {
        Play("click PlayButton", "click TapToStartButton");
        Assert.Contains("sound: scorePoints", Play("touch ScoringMarker"));
        Assert.Equal(1f, Score.score);
        Assert.Equal("1", Text("ScoreText"));
        FlippersDetector[] sets = Object.FindObjectsOfType<FlippersDetector>();
        // Passing a marker adds a sixth set; sets[5] relies on FindObjectsOfType listing sets in
        // creation order, and the new set's parent sits at y 24.
        Assert.Equal(6, sets.Length);
        Assert.Equal(24f, sets[5].transform.parent.position.y);
    }

    /// <summary>
    /// Touches the scoring marker count times, one Play each, and joins what they printed.
    /// </summary>
    string PassSets(int count)
    {
        string output = string.Empty;
        for (int i = 0; i < count; i++)
        {
            output += Play("touch ScoringMarker");
        }
        return output;
    }

    [Fact]
    public void ScoreAchievementsFireOnceAcrossRuns()
    {
        Play("click PlayButton", "click TapToStartButton");
        string output = PassSets(10);
        Assert.Equal("10", Text("ScoreText"));
        // Ten points fire the 10-point achievement on exactly one output line and save its
        // first-time flag as 0.
        Assert.Single(output.Split('\n'), line => line.Contains("achievementClimbingTo10"));
        Assert.Contains("firstTimeLevel10=0", Saved);
        // Twenty more passes take the score to 30.
        Assert.Contains("achievement: achievementOver30", PassSets(20));
        Die();
        Play("click ReplayButton", "click TapToStartButton");
        // After a replay the saved flags keep both achievements from firing again.
        Assert.DoesNotContain("achievement", PassSets(10));
    }

    [Fact]
    public void StarsAddTheirValueAndAnUntakenTimedStarPuffs()
    {
        Play("click PlayButton", "click TapToStartButton");
        Assert.Contains("sound: pickUpStar", Play("touch Star"));
        Assert.Equal(10f, Score.starScore);
        Assert.Equal("10", Text("StarScoreText"));
        Play("touch TimedStar");
        Assert.Equal(20f, Score.starScore);
        // A timed star adds 10 and shows it as +10.
        Assert.Equal("+10", Text("TimedStarText"));

        // Ten seconds on, a timed star that was not taken puffs with its sound and none is left to
        // touch.
        string output = Play("wait 10.1");
        Assert.Contains("sound: timedStarPuff", output);
        Assert.Contains("nothing named TimedStar can be touched", Play("touch TimedStar"));
    }

    [Fact]
    public void StarAchievementsAtAThousandAndAMillion()
    {
        Play("click PlayButton", "click TapToStartButton");
        // 995 plus one 10-star pickup crosses 1000.
        Score.starScore = 995f;
        Assert.Contains("achievement: achievement1000TwinklingStars", Play("touch Star"));
        // 999995 + 10 crosses a million, and the first-time flag is saved as 0.
        Score.starScore = 999995f;
        Assert.Contains("achievement: achievement1MillionStarsAllForYou", Play("touch Star"));
        Assert.Contains("firstTime1MillionStars=0", Saved);
    }

    [Fact]
    public void BonusTargetRaisesTheMultiplierShakesAndOpensItsBarrier()
    {
        Play("click PlayButton", "click TapToStartButton");
        Vector3 camera = Camera.main.transform.position;
        string output = Play("touch BonusTarget");
        Assert.Contains("achievement: achievementFirstBonusTarget", output);
        Assert.Equal("x2", Text("StarBonusTextInGame"));
        // The hit shakes the camera; half a second later it is back where it was.
        Assert.NotEqual(camera, Camera.main.transform.position);
        BonusTargetManager target = Object.FindObjectOfType<BonusTargetManager>();
        // The barrier fades to alpha 0 and its colliders become triggers, so the ball passes
        // through.
        Assert.Equal(0f, target.bonusTargetBarrierRenderer.color.a);
        Assert.All(target.bonusTargetColliders, c => Assert.True(c.isTrigger));
        Play("wait 0.5");
        Assert.Equal(camera, Camera.main.transform.position);
    }

    [Fact]
    public void StarsCountTheMultiplierOfTheBonusTargetHits()
    {
        Play("click PlayButton", "click TapToStartButton", "touch BonusTarget", "touch BonusTarget 2", "touch BonusTarget 3");
        // Three hits give x4, one more than the number of hits, and a plain star then pays 10 × 4
        // = 40.
        Assert.Equal("x4", Text("StarBonusTextInGame"));
        Play("touch Star");
        Assert.Equal(40f, Score.starScore);
        Assert.Equal("+10 x4", Text("StarText"));
    }

    [Fact]
    public void SevenJackpotPickupsWinTheJackpotAndTheNextMarkerClearsIt()
    {
        Play("click PlayButton", "click TapToStartButton");
        JackpotPickupReferences icons = Object.FindObjectOfType<JackpotPickupReferences>();
        for (int i = 1; i <= 6; i++)
        {
            Play("touch JackpotPickUp" + i);
        }
        // Each of the first six pickups lights one icon.
        Assert.Equal(6, System.Array.FindAll(icons.jackpotIcons, icon => icon.enabled).Length);
        string output = Play("touch JackpotPickUp7");
        Assert.Contains("sound: jackpotVoice", output);
        // The seventh wins the jackpot, taking starScore from 0 to 1000 and lighting every icon.
        Assert.Equal(1000f, Score.starScore);
        Assert.All(icons.jackpotIcons, icon => Assert.True(icon.enabled));

        // The next marker, a second later, clears the icons and the spawned flag and removes the
        // pickups; the marker after that brings a JackpotPickUp1 back within reach.
        Play("touch ScoringMarker", "wait 1");
        Assert.All(icons.jackpotIcons, icon => Assert.False(icon.enabled));
        Assert.False(Object.FindObjectOfType<SpawnManager02>().jackpotSpawned);
        Assert.Contains("nothing named", Play("touch JackpotPickUp1"));
        Assert.DoesNotContain("nothing named", Play("touch ScoringMarker", "touch JackpotPickUp1"));
    }

    [Fact]
    public void PickupsAndWallsHaveTheirEffects()
    {
        Play("click PlayButton", "click TapToStartButton");
        Assert.Contains("sound: bsVoice", Play("touch BallSaverPickUp"));
        BallSaverManager saver = Object.FindObjectOfType<BallSaverManager>();
        // The ball saver shows and turns solid.
        Assert.True(saver.ballSaverRenderer.enabled);
        Assert.False(saver.ballSaverCollider.isTrigger);

        string output = Play("touch BestLine", "wait 1");
        Assert.Contains("sound: nrVoice", output);
        Assert.Contains("sound: CheeringCrowd", output);
        Assert.False(GameObject.Find("BestArrows/BestArrow").GetComponent<SpriteRenderer>().enabled);
        // A second best line in the same run plays no new-record voice.
        Assert.DoesNotContain("nrVoice", Play("touch BestLine 2"));

        Assert.Contains("sound: hitWall", Play("touch Wall"));
        Assert.Contains("sound: hitBarrier", Play("touch Barrier"));
        Assert.Contains("sound: hitBarrier", Play("touch BreakableBarrier"));
        // A breakable barrier is hidden and loses its collider after one hit.
        Assert.False(GameObject.Find("BreakableBarrier").GetComponent<SpriteRenderer>().enabled);
        Assert.False(GameObject.Find("BreakableBarrier").GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void GameOverPaysTheStarBonusAndShowsTheMenu()
    {
        Play("click PlayButton", "click TapToStartButton", "touch Star", "touch ScoringMarker", "touch ScoringMarker");
        string output = Die();
        Assert.Contains("particles: BallExplosion", output);
        Assert.Contains("leaderboard: leaderboardClassicModeRecord 2", output);
        // Stars are reported and paid after the level bonus: 10 stars at x2 give 20, which goes to
        // totalStarScore and is saved with the new best and the run count.
        Assert.Contains("analytics: OnGameOver score_on_game_over=2 stars_on_game_over=20", output);
        Assert.Equal(20f, Data.totalStarScore);
        Assert.Contains("totalStarScore=20", Saved);
        Assert.Contains("maxScore=2", Saved);
        Assert.Contains("totalRuns=1", Saved);
        Assert.Equal("NEW CLASSIC RECORD!", Text("BestText"));
        Assert.Equal("10", Text("StarBonusTextStars"));
        Assert.Equal("x2", Text("StarBonusTextLevelBonus"));
        Assert.Equal("20", Text("StarBonusTextTotal"));
        Assert.True(Shown("GameOverMenu/ExtraBallPanel"));
        // After one death from a fresh prefs file the extra ball is offered and the wheel button
        // is not.
        Assert.False(Shown("GameOverMenu/WheelButton"));

        BkgColor bkg = Camera.main.GetComponent<BkgColor>();
        Assert.Equal(bkg.bkgColors[bkg.randomBkgColor], GameObject.Find("GameOverBkg").GetComponent<SpriteRenderer>().color);
        Assert.Equal(bkg.bkgColors[bkg.randomBkgColor], GameObject.Find("ReplayIcon").GetComponent<Image>().color);
    }

    [Fact]
    public void KillerBarrierEndsTheRunUnlessGodMode()
    {
        // With god mode on, a killer barrier and a second's wait do not end the run.
        Play("click GodModeTitle", "click PlayButton", "click TapToStartButton", "touch KillerBarrier", "wait 1");
        Assert.False(Score.gameOver);
        Play("touch ScoringMarker");
        // Passing a marker in god mode leaves the god-mode saver solid.
        Assert.False(GameObject.Find("GodModeBallSaver").GetComponent<Collider2D>().isTrigger);

        // God mode is switched off directly on the session, without the menu.
        SessionGameData.sessionGameDataInstance.godMode = false;
        Play("touch KillerBarrier 2", "wait 1");
        Assert.True(Score.gameOver);
        Assert.True(Shown("GameOverMenu"));
    }

    [Fact]
    public void ExtraBallShowsTheAdAndContinueRollsTheStarsBack()
    {
        Play("click PlayButton", "click TapToStartButton", "touch StartToFollowTrigger", "touch Star", "touch ScoringMarker");
        Assert.True(Object.FindObjectOfType<StartToFollowTriggerManager>().canStartFollowing);
        Die();
        // At game over the ball filler is hidden and the 10 stars of this score-1 run are paid.
        Assert.False(GameObject.Find("BallFiller").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(10f, Data.totalStarScore);
        Assert.Contains("analytics: OnPressingExtraBall extra_ball_with_score=1", Play("click ExtraBallButton"));
        Assert.True(Shown("JumpinDonutsAdd"));

        // Closing the ad plays the shoot-again sound, hides the ad and the menu and saves
        // gameOverCount as 1.
        Assert.Contains("sound: shootAgain", Play("click CloseAdButton"));
        Assert.False(Shown("JumpinDonutsAdd"));
        Assert.False(Shown("GameOverMenu"));
        Assert.Contains("gameOverCount=1", Saved);

        string output = Play("click TapToContinueButton");
        Assert.Contains("music: soundtrackNormalMode", output);
        // Continuing takes back the 10 stars paid at game over and brings back the ball, its
        // collider, the follow trigger and normal time.
        Assert.Equal(0f, Data.totalStarScore);
        Assert.False(Score.gameOver);
        Assert.True(GameObject.Find("Ball").GetComponent<SpriteRenderer>().enabled);
        Assert.True(GameObject.Find("BallFiller").GetComponent<SpriteRenderer>().enabled);
        Assert.True(GameObject.Find("Ball").GetComponent<Collider2D>().enabled);
        Assert.True(GameObject.Find("StartToFollowTrigger").GetComponent<Collider2D>().enabled);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown("TapToContinueButton"));
        Die();
        // After the second death the continue button is hidden, so clicking it is refused.
        Assert.Contains("button TapToContinueButton is hidden", Play("click TapToContinueButton"));
    }

    [Fact]
    public void ReplayReloadsTheSceneAndStartsTheSoundtrackWhenNonePlays()
    {
        Play("click PlayButton", "click TapToStartButton", "touch ScoringMarker");
        Die();
        string output = Play("click ReplayButton");
        // Game over stopped the soundtrack, so Replay starts it again, and the reloaded scene
        // starts at score 0.
        Assert.Contains("music: soundtrackNormalMode", output);
        Assert.Equal("NormalMode", SceneManager.GetActiveScene().name);
        Assert.Equal(0f, Score.score);

        Play("click TapToStartButton");
        Die();
        // With the soundtrack already playing, Replay prints no music line, so it starts music
        // only when none plays.
        MusicManager.musicManagerInstance.PlayMusic(MusicManager.musicManagerInstance.soundtrackNormalMode);
        Assert.DoesNotContain("music:", Play("click ReplayButton"));
    }

    [Fact]
    public void TheWheelIsOfferedAsTheGameOverCountersSay()
    {
        SaveData(data => data.gameOverCount = 2);
        Play("click PlayButton", "click TapToStartButton");
        // From a saved count of 2 one death opens the full wheel panel and saves the count as 0.
        Die();
        Assert.True(Shown("WheelOfFortunePanel/WheelOfFortuneButton"));
        Assert.False(Shown("ExtraBallOrWheel"));
        Assert.Contains("gameOverCount=0", Saved);

        SaveData(data => data.gameOverCount = 1);
        Play("click ReplayButton", "click TapToStartButton");
        // From a count of 1 only the wheel button in the game-over menu is offered, and the count
        // is again saved as 0.
        Die();
        Assert.True(Shown("GameOverMenu/WheelButton"));
        Assert.False(Shown("WheelOfFortunePanel"));
        Assert.Contains("gameOverCount=0", Saved);
    }
}
