using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Analytics;
using System;

/// <summary>
/// Holds one run's score, star count and end-of-run bonus. Awake publishes the static instance and
/// fetches the UI text refs, so other scripts should reach it from Start onwards. Every
/// FindObjectOfType there must find its ref in the scene, or Awake throws.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    //This is the ScoreManager, it holds the Main score, also it hold bonus of level, which is score x nr of Stars.
    #region Variables
    public static ScoreManager scoreManagerInstance;    //Static instance

    public float score;                                         //Total Score
    public float starScore;                                     //TotalStarScore, this is number of oine ball
    public float countToDeactivateFlippers;

    [HideInInspector]
    public Text scoreText;                                      //Text should be Level Bonus, this is score*starsOnLevel
    [HideInInspector]
    public Text starScoreText;                                  //TotalStars on Level
    public bool gameOver;                                       //If level is over
    public bool gameOverFirstTime;                              //If first time game over
    public bool gameStart;                                      //push button to star

    public GameObject gameOverMenu;                             //GameOver Menu              
    public GameObject gameOverBkg;                              //Game Over Bkg

    [HideInInspector]
    public GameObject timeAttackPanel;                          //Time Attack Panel
    public GameObject starScorePanel;
    [HideInInspector]
    public Text bestScoreText;
    [HideInInspector]
    public Text starBonusTextStars;
    [HideInInspector]
    public Text starBonusTextLevelBonus;
    [HideInInspector]
    public Text starBonusTextTotal;

    public Color colorForBlinking;
    [HideInInspector]
    public Text starBonusTextInGame;

    GameObject ball;                                            //Ball
    Rigidbody2D ballBody;                                       //Ball body
    Animator ballAnim;                                          //Ball Animator
    SpriteRenderer ballRenderer;                                //Only ball sprite
    SpriteRenderer ballFillerRenderer;                          //Middle Empty sprite from Ball
    TrailRenderer ballTrail;                                    //Ball Trail Renderer
    Collider2D ballCollider;                                    //This is ball Collider
    Transform ballTrans;                                        //Ball Transform

    BallManager myBallManager;
    public float flippersCount;
    public float spawnCount;
    public float flippersPassed;

    MusicManager myMusicManager;                                //Importing Music Manager                   
    SpawnManager02 mySpawnManager;                              //Instance Spawn Manager 02

    float ballGravityScaleCached;                               //Cashed Gravity Scale

    Camera mainCamera;                                          //Main Camera
    CamFollowObj02 myCamFollow;                                 //Instance CamFollowObject

    public bool testBall;

    TimeAttackManager myTimeAttackManager;                      //Time Attack Manager
    GameOverMarker myGameOverMarker;                            //GameOver Manager
    AudioSource[] allAudioSources;                              //List of audio sourcess
    GameplayMenusManager myGameplayMenusManager;
    StartToFollowTriggerManager myStartToFollowTriggerManager;

    JackpotPickupReferences myJackpotPickupReferences;          //Import Jackpot Links
    float starScoreBeforeGameOver;                      //Cached StarScore before GameOver
    public int bonusTargetHitCount;                     // To be counted as a "20x hit ball must be hit at least two times before exiting
    [HideInInspector]
    public int bonusTargetValueToCalculateBonus;        //A counter from bonus which is needed to calculate the bonus, in case you hit at least 2 times
    public bool canSpawnBonusTarget;                    //Can you spawn the bonus target ?
    [HideInInspector]
    public int countToSpawnFlippers;
    #endregion

    #region AwakeFunction
    void Awake()
    {
        scoreManagerInstance = this;
        // Bonus target hits needed before it counts, as the field comment describes. Reset here on
        // each scene load.
        bonusTargetHitCount = 2;
        canSpawnBonusTarget = true;

        // Each ref component only marks a Text in the scene. If a ref is missing, FindObjectOfType
        // returns null and .gameObject throws.
        starBonusTextStars = FindObjectOfType<StarBonusTextStarsRef>().gameObject.GetComponent<Text>();
        starBonusTextLevelBonus = FindObjectOfType<StarBonusTextLevelBonusRef>().gameObject.GetComponent<Text>();
        starBonusTextTotal = FindObjectOfType<StarBonusTextTotalRef>().gameObject.GetComponent<Text>();

        scoreText = FindObjectOfType<ScoreTextRef>().gameObject.GetComponent<Text>();
        starScoreText = FindObjectOfType<StarScoreTextRef>().gameObject.GetComponent<Text>();
        bestScoreText = FindObjectOfType<BestTextRef>().gameObject.GetComponent<Text>();

        starBonusTextInGame = FindObjectOfType<StarBonusTextInGameRef>().gameObject.GetComponent<Text>();

        myTimeAttackManager = FindObjectOfType<TimeAttackManager>();

        timeAttackPanel = FindObjectOfType<TimeAttackPanelRef>().gameObject;

        myBallManager = FindObjectOfType<BallManager>();
    }
    #endregion
    #region StartFunction
    void Start()
    {
        myStartToFollowTriggerManager = FindObjectOfType<StartToFollowTriggerManager>();
        //importin Gameplay menus manager
        myGameplayMenusManager = FindObjectOfType<GameplayMenusManager>();
        //Import mUsic Manager
        myMusicManager = FindObjectOfType<MusicManager>();
        //Import Spawn M02
        mySpawnManager = FindObjectOfType<SpawnManager02>();
        //Import Game Over Markerd
        myGameOverMarker = FindObjectOfType<GameOverMarker>();
        //Import All Game Data
        GameDataControl.control.Load();
        // The ball is taken from BallManager's object, so the ball caches below depend on
        // BallManager being found in Awake.
        ball = myBallManager.gameObject;
        //Ball Anim Controller
        ballAnim = ball.GetComponent<Animator>();
        //Ball Rigidbody
        ballBody = ball.GetComponent<Rigidbody2D>();
        //Ball Sprite
        ballRenderer = ball.GetComponent<SpriteRenderer>();
        //Ball Collider
        ballCollider = ball.GetComponent<Collider2D>();
        //Ball Trail Renderer
        ballTrail = ball.GetComponentInChildren<TrailRenderer>();
        //Ball Filler Sprite (empty middle sprite)
        ballFillerRenderer = ball.GetComponentInChildren<BallFillerColor>().GetComponent<SpriteRenderer>();
        //Ball Transform
        ballTrans = ball.GetComponent<Transform>();
        gameOver = false;  //Not game over yet
        gameOverFirstTime = false; //Not ,game over first time yet

        gameStart = false; 

        // Played before time is frozen. PlayOneShot is not tied to Time.timeScale, so it still
        // plays while paused.
        SoundManager.instance.PlaySound(SoundManager.instance.startPlay, SoundManager.instance.startPlayAS); //Start Play Sound

        //Pause Time
        Time.timeScale = 0f;
        //ZEro The Score!
        score = 0f;
        // Time stays frozen at 0 until StartGame sets it back to 1, so the field waits for a tap.
        starScore = 0f;
        countToDeactivateFlippers = 0f;
        //Display zero in TExts ScoreText
        scoreText.text = score.ToString();
        //Display zero in TExts Star ScoreText
        starScoreText.text = starScore.ToString();

        starBonusTextInGame.text = string.Empty;

        flippersCount = 0f;
        // Starts at 1 because the first flippers are spawned straight away at the end of Start.
        spawnCount = 1f;
        flippersPassed = 0f;

        ballGravityScaleCached = 0f;
        //Update to main cam
        mainCamera = Camera.main;
        //Main cam follow object
        myCamFollow = mainCamera.GetComponent<CamFollowObj02>();

        countToSpawnFlippers = 0;

        myJackpotPickupReferences = FindObjectOfType<JackpotPickupReferences>();

        if(!starScorePanel.activeSelf)
        {
            starScorePanel.SetActive(true);
        }
        if (gameOverBkg.activeSelf)
        {
            gameOverBkg.SetActive(false);
        }

        // The dictionary is static, so it is rebuilt on each scene load. GameOver overwrites the
        // same two keys every run.
        ScoreOnGameOverAnalisisDict = new Dictionary<string, object>();

        // Must come after mySpawnManager and myGameOverMarker are found above, since it uses both.
        FirstFlippersSpawn();
    }
    #endregion

    #region RateWindowFunction
    void RateThisGame()
    {
        // Android store popup. When the player closes it, OnRatePopUpClose gets the result.
        MobileNativeRateUs rateWindow = new MobileNativeRateUs("Enjoying the game?", "Please rate to support us!");
        rateWindow.OnComplete += OnRatePopUpClose;
        rateWindow.SetAndroidAppUrl("https://play.google.com/store/apps/details?id=com.example.game");
        rateWindow.Start();
    }

    /// <summary>
    /// Rated and declined both stop any further prompt for good. Remind restarts the reminder count
    /// without saving, so the reset is lost if the app closes before the next Save.
    /// </summary>
    void OnRatePopUpClose(MNDialogResult result)
    {
        switch (result)
        {
            case MNDialogResult.RATED:
                GameDataControl.control.alreadyRated = true;
                GameDataControl.control.Save();
                break;
            case MNDialogResult.REMIND:
                GameDataControl.control.countToRemindRating = 0;
                break;
            case MNDialogResult.DECLINED:
                GameDataControl.control.alreadyRated = true;
                GameDataControl.control.Save();
                break;
        }
    }
    #endregion
    #region GameOverFunction
    /// <summary>
    /// Runs once per death. It sets gameOver first so Update paths that check it do not trigger it
    /// again. The ad and rating counters advance here, once per run.
    /// </summary>
    public IEnumerator GameOver()
    {
        //high, it must be over, not triggering it again
        gameOver = true;
        //we have another count to force an ad
        if (SessionGameData.sessionGameDataInstance.countToForcedAd < 5)
        {
            // Counts 0..5. An ad is tried on the run after the count reaches 5, so at most one
            // forced ad every six runs, and none once a rewarded ad was shown this session.
            SessionGameData.sessionGameDataInstance.countToForcedAd = SessionGameData.sessionGameDataInstance.countToForcedAd + 1;
        }
        else
        {
            SessionGameData.sessionGameDataInstance.countToForcedAd = 0;
            if (SessionGameData.sessionGameDataInstance.rewardedAdShown == false)
            {
                ShowForcedAd();
            }
        }
        //if not rate yet
        if (!GameDataControl.control.alreadyRated)
        {
            //if we didnt pass the 10 rate counter
            if (GameDataControl.control.countToRateFirstTime < 11)
            {
                //add for each run 1
                GameDataControl.control.countToRateFirstTime = GameDataControl.control.countToRateFirstTime + 1;
                // The count stops at 11. It equals 10 on exactly one run, so the first rating
                // prompt shows only once.
                GameDataControl.control.Save();
            }
            //when we passed the 10 rate runs
            if (GameDataControl.control.countToRateFirstTime == 10)
            {
                //rate the game
                RateThisGame();
            }

            //if we didnt pass the 50 runs remind rating
            if (GameDataControl.control.countToRemindRating < 51)
            {
                //incremtn by 1 for each run
                GameDataControl.control.countToRemindRating = GameDataControl.control.countToRemindRating + 1;
                // Same pattern capped at 51. The reminder shows when the count first reaches 50,
                // and again only if REMIND resets it to 0.
                GameDataControl.control.Save();
            
            }

            //pops us when we re at removing timer 50
            if (GameDataControl.control.countToRemindRating == 50)
            {
                    RateThisGame();
            }
        }


        //Disable each active icons at GameOver
        myJackpotPickupReferences.DisableJackpotIcons();     
        //If Time Attack mode is on
        if (myTimeAttackManager.timeAttackOn)
        {
            //Stop run timer
            myTimeAttackManager.runTimeAttackTimerFunction = false;
        }

        //Total Play
        GameDataControl.control.totalRuns = GameDataControl.control.totalRuns + 1;
        GameDataControl.control.Save();

        //First Time Play is no longer true
        if (GameDataControl.control.firstTimePlay == true)
        {
            GameDataControl.control.firstTimePlay = false;
            GameDataControl.control.Save();
        }

        //Create a level star Bonus 
        //3 types of multiply :1. SCore and starScore are greater than 0
        //2. if Score eqqauls to 0 but starScore is greater than 0
        //3. starScore = 0 !

        //StarScore = WithBonus
        float starScoreWithBonus = starScore * score;
        //Cached StarScore
        starScoreBeforeGameOver = GameDataControl.control.totalStarScore;
        //if score and star score are greater than zero
        if (score > 0 && starScore > 0)
        {
            //Star Bonus test is equal to star score is like 1000 bonuses
            starBonusTextStars.text = starScore.ToString("N0");
            //Bonus value test = Score is like x10
            starBonusTextLevelBonus.text = "x" + score.ToString();
            //StarBonus total = star score with bonus / is like 10000 bonuses
            starBonusTextTotal.text = starScoreWithBonus.ToString("N0");
            //Total star score is star score + star score with bonus
            GameDataControl.control.totalStarScore = GameDataControl.control.totalStarScore + starScoreWithBonus;
            GameDataControl.control.Save();
        }
        else if (score == 0 && starScore > 0) //if score = 0 and star score is greater that zero.
        {
            //StarBonusText is empty
            starBonusTextStars.text = string.Empty;
            //No star bonus
            starBonusTextLevelBonus.text = string.Empty;
            //STarBonus text total is star score
            starBonusTextTotal.text = starScore.ToString("N0");
            //Total star score is is star score
            GameDataControl.control.totalStarScore = GameDataControl.control.totalStarScore + starScore;
            GameDataControl.control.Save();
        }
        else if (starScore == 0) // star score is zero
        {
            //STar Bonus text is null
            starBonusTextStars.text = string.Empty;
            //StarScoreTExt is null
            starBonusTextLevelBonus.text = string.Empty;
            //STar bonus total is star score = ZERO !!!
            starBonusTextTotal.text = starScore.ToString("N0");
            //Star Score is Star Score

            GameDataControl.control.totalStarScore = GameDataControl.control.totalStarScore + starScore;
            GameDataControl.control.Save();
        }
        //Module to check if we have new best score after level over
        if (!myTimeAttackManager.timeAttackOn)
        {
            //if Score is greater than game control max one
            if (score > GameDataControl.control.maxScore)
            {
                //Set new Game data max score to score
                GameDataControl.control.maxScore = score;
                //SAVE IT!!!!
                GameDataControl.control.Save();
                //Line of text
                bestScoreText.text = "NEW CLASSIC RECORD!";

                // Leaderboards take a long, so any fractional part of the score is dropped.
                UM_GameServiceManager.Instance.SubmitScore("leaderboardClassicModeRecord", (long)score);
            }
            else
            { //othewise text is 
                bestScoreText.text = "CLASSIC BEST: " + GameDataControl.control.maxScore.ToString("N0");
            }
        }
        else
        {
            //if Score is greater than game control max one in time attack mode
            if (score > GameDataControl.control.maxScoreTimeAttack)
            {
                //Set new Game data max score to score
                GameDataControl.control.maxScoreTimeAttack = score;
                //SAVE IT!!!!
                GameDataControl.control.Save();
                //Line of text
                bestScoreText.text = "NEW TIME ATTACK RECORD!";

                UM_GameServiceManager.Instance.SubmitScore("leaderboardTimeAttakRecord", (long)score);
            }
            else
            { //othewise text is 
                bestScoreText.text = "TIME ATTACK BEST: " + GameDataControl.control.maxScoreTimeAttack.ToString("N0");
            }
            //Desable Time Attack pause
            timeAttackPanel.SetActive(false);
        }
        //Active background panel
        gameOverBkg.SetActive(true);
        //Stop the music
        MusicManager.musicManagerInstance.StopMusic();
        //Deactivate cam follow
        myCamFollow.enabled = false;
        // A zero-second wait still defers the rest by one frame, so the menu appears a frame after
        // the background.
        yield return new WaitForSeconds(0f);
        //Game Over Menu activate
        gameOverMenu.SetActive(true);
        //Set main camera position exactly above ball
        mainCamera.transform.position = new Vector3(0f, ballTrans.position.y, mainCamera.transform.position.z);

        //Show init panel
        if (GameDataControl.control.gameOverCount < 1)
        {
            myGameplayMenusManager.extraBallPanel.SetActive(true);   //Show "Start Again" panel
        }
        else
        {
            GameDataControl.control.gameOverCount = 0;
            GameDataControl.control.Save();                                    //Ask player if you want bonus wheel
            myGameplayMenusManager.wheelButtonPanel.SetActive(true);
        }

        //back to not game started
        gameStart = false;
        GameDataControl.control.Save();                                     //Saving all
        //analytics
        ScoreOnGameOverAnalisisDict["score_on_game_over"] = score;
        ScoreOnGameOverAnalisisDict["stars_on_game_over"] = starScoreWithBonus;
        Analytics.CustomEvent("OnGameOver", ScoreOnGameOverAnalisisDict);
    }
    #endregion
    #region BonusCalculationNumersAppearInOrder 

    /// <summary>
    /// Plays the score flashes, then the in-game bonus flashes, each only when that bonus exists.
    /// Uses scaled WaitForSeconds, so it stalls while timeScale is 0.
    /// </summary>
    IEnumerator BonusCalculationExplanation()
    {
        if (score > 1 && starScore > 0)
        {
            yield return new WaitForSeconds(1f);
            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints, SoundManager.instance.scorePointsAS);
            scoreText.color = colorForBlinking;

            yield return new WaitForSeconds(0.2f);

            scoreText.color = Color.white;
            yield return new WaitForSeconds(0.2f);

            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints, SoundManager.instance.scorePointsAS);
            scoreText.color = colorForBlinking;

            yield return new WaitForSeconds(0.2f);

            scoreText.color = Color.white;

            yield return new WaitForSeconds(0.5f);

            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints02, SoundManager.instance.scorePoints02AS);

            starBonusTextLevelBonus.color = colorForBlinking;

            yield return new WaitForSeconds(0.2f);

            starBonusTextLevelBonus.color = Color.white;

            yield return new WaitForSeconds(0.2f);

            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints02, SoundManager.instance.scorePoints02AS);
            starBonusTextLevelBonus.color = colorForBlinking;

            yield return new WaitForSeconds(0.2f);

            starBonusTextLevelBonus.color = Color.white;

        }

        if (bonusTargetValueToCalculateBonus > 1 && starScore > 0)
        {
            yield return new WaitForSeconds(0.5f);
            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints, SoundManager.instance.scorePointsAS);
            starBonusTextInGame.color = colorForBlinking;

            yield return new WaitForSeconds(0.2f);

            starBonusTextInGame.color = Color.white;
            yield return new WaitForSeconds(0.2f);

            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints, SoundManager.instance.scorePointsAS);
            starBonusTextInGame.color = colorForBlinking;

            yield return new WaitForSeconds(0.2f);

            starBonusTextInGame.color = Color.white;

            yield return new WaitForSeconds(0.5f);

            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints02, SoundManager.instance.scorePoints02AS);

            yield return new WaitForSeconds(0.2f);

            yield return new WaitForSeconds(0.2f);

            SoundManager.instance.PlaySound(SoundManager.instance.scorePoints02, SoundManager.instance.scorePoints02AS);

            yield return new WaitForSeconds(0.2f);

        }
    }
    #endregion 

    #region Flippers/StarSpawn
    public void FirstFlippersSpawn()
    {
        // Five opening rows. Each gets a flipper set and then, with even odds, a plain or a timed
        // star. Range(1, 3) returns only 1 or 2.
        for (int i = 0; i < 5; i++)
        {
            mySpawnManager.SpawnFirstFlippers();
            int randomStarOrTimedStarSpawn = UnityEngine.Random.Range(1, 3);
            if (randomStarOrTimedStarSpawn == 1)
            {
                mySpawnManager.SpawnStars();
            }
            else
            {
                mySpawnManager.SpawnTimedStars();
            }
            myGameOverMarker.spawnwerActivated = true;
        }
    }
    #endregion

    #region StartGameFunctionByTap
    /// <summary>
    /// Called by the first tap. It unfreezes time that Start froze.
    /// </summary>
    public void StartGame()
    {
        //Un pause Time
        Time.timeScale = 1f;
        //Game is started
        gameStart = true;
        //IF ball is not activaed
        if (!ball.activeSelf)
        {
            //Activate it
            ball.SetActive(true);
        }   
        //IF we're not rtying test ball, because it's determined o be spawned somewhere
        if (!testBall)
        {
            //Play the ball anim to start the ball
            ballAnim.SetTrigger("StartBall");
        }
        //If Time Attack is on
        if (myTimeAttackManager.timeAttackOn)
        {
            //StartTimeIsPassingByFunction
            myTimeAttackManager.runTimeAttackTimerFunction = true;
        }
    }
    #endregion

    /// <summary>
    /// Resumes after game over. The star total is rolled back to its value from before the bonus,
    /// so continuing does not count this run's stars twice.
    /// </summary>
    public void ContinueGame()
    {

        GameDataControl.control.totalStarScore = starScoreBeforeGameOver;
        starScorePanel.SetActive(true);

        myCamFollow.enabled = true;
        myStartToFollowTriggerManager.canStartFollowing = false;
        myStartToFollowTriggerManager.startToFollowTriggerCollider.enabled = true;


        if (myGameplayMenusManager.gameOverPanel.activeSelf)
        {
            myGameplayMenusManager.gameOverPanel.SetActive(false);
        }


        if (myTimeAttackManager.timeAttackOn)
        {
            timeAttackPanel.SetActive(true);
            // A continue in time attack always gives a fresh 30 seconds, whatever
            // timeAttackTotalTime is.
            myTimeAttackManager.timeAttackTime = 30f;
        }

        if (SessionGameData.sessionGameDataInstance.tooglePlayModeClassicMode)
        {
            MusicManager.musicManagerInstance.PlayMusic(myMusicManager.soundtrackNormalMode); //Play music 
        }
        else
        {
            MusicManager.musicManagerInstance.PlayMusic(myMusicManager.soundtrackTimeAttack); //Play music 
        }

        //Unpause time
        Time.timeScale = 1f;
        
        //set back not gameover
        gameStart = true;
        gameOver = false;

        // Game over is armed again here. CheckIfTimeIsOver and BallManager need this flag to end
        // the run.
        myBallManager.canGameOver = true;
        //Ball is not visible
        if (!ball.activeSelf)
        {
            //Activate it
            ball.SetActive(true);
        }
        //Unpause the ball
        ballBody.WakeUp();
        //Ball Sprite is back
        ballRenderer.enabled = true;
        //Ball Filler Sprite is back
        ballFillerRenderer.enabled = true;
        //Ball Trail Renderer is back
        ballTrail.enabled = true;
        //Ball Collider is back
        ballCollider.enabled = true;
        //Set coordinates to zero
        ballBody.velocity = Vector2.zero;
        //Set angular velocity to zero
        ballBody.angularVelocity = 0f;
        //Set ball Transform to identity, no changes
        ballTrans.rotation = Quaternion.identity;
        //IF we're not rtying test ball, because it's determined o be spawned somewhere
        if (!testBall)
        {
            //Play the ball anim to start the ball
            ballAnim.SetTrigger("StartBall");
        }
        //If Time Attack is on
        if (myTimeAttackManager.timeAttackOn)
        {
            //StartTimeIsPassingByFunction
            myTimeAttackManager.runTimeAttackTimerFunction = true;
        }
        else
        {
            myTimeAttackManager.timeAttackPanel.SetActive(false);
        }

    }

    #region EnableBallGravity
    private IEnumerator BallWaitAndFall()
    {
        yield return new WaitForSeconds(1f);
        ballBody.gravityScale = ballGravityScaleCached;
        print("ballGravityScale = " + (ballBody.gravityScale));
    }
    #endregion

    #region AdMobFunction
    /// <summary>
    /// Only plays when a video is already loaded. Otherwise this cycle's ad is skipped.
    /// </summary>
    void ShowForcedAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show("video");
        }
    }
    void HandleAdResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }
    #endregion

    private static Dictionary<string, object> ScoreOnGameOverAnalisisDict;

}
