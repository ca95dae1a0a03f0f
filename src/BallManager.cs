using UnityEngine;
using System.Collections;


/// <summary>
/// Handles every ball contact: scoring, pickups, timed-mode clock changes, achievements and the two
/// game-over paths.
/// </summary>
public class BallManager : MonoBehaviour
{
    // Reference to the current Spawn Manager in scene
    SpawnManager02 mySpawnManager;

    // Reference to the current Score Manager in scene
    ScoreManager myScoreManager;

    // Ball Transform component
    [HideInInspector]
    public Transform ballTrans;

    // Ball Rigidbody2D component
    [HideInInspector]
    public Rigidbody2D ballBody;

    // Ball Respawn Point in Settings Section
    public Vector3 ballRespawnPointPos;

    // This Star GameObject
    GameObject thisStar;

    // This Timed Star GameObject
    GameObject thisTimedStar;

    // This Star Time Pick Up GameObject
    GameObject thisStarTimePickUp;

    // This StopWatch GameObject
    GameObject thisStopWatch;

    // Reference to the current Best Arrows Switch
    BestArrowSwitch thisBestArrowsSwitch;

    // This Ball Saver Pick Up GameObject
    GameObject thisBallSaverPickUp;

    // This Ball Saver GameObject
    GameObject thisBallSaver;

    // Reference to the current Star Manager
    StarManager currentStarManager;

    // Reference to the current StarTimeManager
    StarTimeManager currentStarTimeManager;

    // Reference to the current Timed Star
    TimedStar currentTimedStar;

    // Reference to the current StopWatchManager
    StopWatchManager currentStopWatchManager;

    // Reference to the current StopWatchSignRef
    StopWatchSignRef currentStopWatchSignRef;

    // Reference to the current StopWatch Animator
    Animator currentStopWatchAnim;

    // Reference to the current BallSaverPickUpManager
    BallSaverPickUpManager currentBallSaverPickUpManager;

    // Reference to the current BallSaverManager
    BallSaverManager currentBallSaverManager;

    // Reference to the current Animator of the current Ball Saver
    Animator thisBallSaverAnimator;

    // Ball SpriteRenderer component
    [HideInInspector]
    public SpriteRenderer ballRenderer;

    // Ball Filler SpriteRenderer component
    [HideInInspector]
    public SpriteRenderer ballFillerRenderer;

    // Ball ParticleSystem component
    [HideInInspector]
    public ParticleSystem ballParticles;

    // Ball TrailRenderer component
    [HideInInspector]
    public TrailRenderer ballTrail;

    // Ball Collider2D component
    [HideInInspector]
    public Collider2D ballCollider;

    // Ball Rigidbody2D gravity scale parameter
    public float ballGravityScaleCache;

    // Reference to the Transform component of the Flippers in initial position (for super stretched levels)
    Transform flippers00Trans;

    // A bool to control is the Ball has hit a flipper
    [HideInInspector]
    public bool ballHitFlipper;

    // Controls if the new Best Sound has been played
    bool beatBestSoundPlayed;

    // Controls if Game Over function must run
    public bool canGameOver;

    // Reference to the Time Attack Manager in the scene
    TimeAttackManager myTimeAttackManager;

    // Reference to the Time Attack Extra Time current in scene
    TimeAttackExtraTime myTimeAttackExtraTime;

    // Reference to the current Flippers Transform (for Ball Explosion effect)
    Transform killerCurrentFlippersTrans;

    // Reference to the current Flippers Transform (for Ball Explosion effect)
    Transform currentFlippersTrans;

    // Reference to the JackpotPickupReferences instance in the scene
    JackpotPickupReferences myJackpotPickupReferences;

    // Controls if the jackpot icons should be disabled in the next flippers cycle
    [HideInInspector]
    public bool shouldDisableJackpot;

    // Controls if the jackpot icons should be disabled
    [HideInInspector]
    public bool disableJackpot;

    // Conteo de Premio de Jackpot
    public int jackpotPrizeCounter;

    // Jackpot Icon Group Dummy Animator
    Animator jackpotIconGroupDummyAnim;

    // Reference to the CameraShake in scene
    CameraShake myCameraShake;

    // Multiplicador de Bonus de estrella
    int starBonus;


    // Use this for initialization
    void Start()
    {
        // Get a Reference to the CameraShake in scene
        myCameraShake = Camera.main.GetComponent<CameraShake>();

        // Get a Reference to the SpawnManager02 in the scene
        mySpawnManager = FindObjectOfType<SpawnManager02>();

        // Get a Reference to the Score Manager in the scene
        myScoreManager = FindObjectOfType<ScoreManager>();

        // Get a Reference to the TimeAttackManager in the scene
        myTimeAttackManager = FindObjectOfType<TimeAttackManager>();

        // Get a Reference to the Jackpot Pickup References in scene
        myJackpotPickupReferences = FindObjectOfType<JackpotPickupReferences>();

        // Get a Reference to the Transform of the Initial Flippers of Super Stretched Levels
        flippers00Trans = GameObject.FindGameObjectWithTag("InitialFlippers").GetComponent<Transform>();

        // Get a Reference to the Ball Transform component
        ballTrans = gameObject.GetComponent<Transform>();

        // Get a Reference to the Ball Rigidbody2D component
        ballBody = gameObject.GetComponent<Rigidbody2D>();

        // Get a Reference to the Ball Collider2D component
        ballCollider = gameObject.GetComponent<Collider2D>();

        // Cache the default gravity scale of Ball Rigidbody2D component
        ballGravityScaleCache = ballBody.gravityScale;

        // Enable the Ball Collider2D
        if (ballCollider.enabled == false)
        {
            // Re-enable parts that an earlier game over switched off, so a reused ball starts
            // visible and collidable.
            ballCollider.enabled = true;
        }

        // Get a Reference to the Ball SpriteRenderer component
        ballRenderer = gameObject.GetComponent<SpriteRenderer>();

        // Enable the ball renderer
        if (ballRenderer.enabled == false)
        {
            ballRenderer.enabled = true;
        }

        // Get a Reference to the Ball Filler SpriteRenderer
        ballFillerRenderer = gameObject.GetComponentInChildren<BallFillerColor>().GetComponent<SpriteRenderer>();

        // Enable the Ball Filler Renderer
        if (ballFillerRenderer.enabled == false)
        {
            ballFillerRenderer.enabled = true;
        }

        // Get a Reference to the Ball ParticleSystem component
        ballParticles = gameObject.GetComponentInChildren<ParticleSystem>();

        // Get a Reference to the Ball TrailRenderer component
        ballTrail = gameObject.GetComponentInChildren<TrailRenderer>();

        // Enable the Ball TrailRenderer
        if (ballTrail.enabled == false)
        {
            ballTrail.enabled = true;
        }

        // Disable the Ball Hit Flipper
        ballHitFlipper = false;

        // Inits beatBestSoundPlayed to false
        beatBestSoundPlayed = false;

        // Inits canGameOver to true
        canGameOver = true;

        // Inits shouldDisableJackpot to false
        shouldDisableJackpot = false;

        // Inits disableJackpot to false
        disableJackpot = false;

        // init jackpotPrizeCounter
        jackpotPrizeCounter = 0;
    }


    // Function to execute when an other Collider2D
    // exits the collider of the current Collider2D
    void OnTriggerExit2D(Collider2D col)
    {
    }


    // Function to execute when an other Collider2D
    // enters in the collider of the current Collider2D
    void OnTriggerEnter2D(Collider2D col)
    {
        /// COLISION CON el Disparador de Scoring
        if (col.gameObject.CompareTag("ScoringMarker"))
        {
            // Get a Reference to the current Flippers Transform
            currentFlippersTrans = col.transform.parent.transform;

            // Run Jackpot icons disabling Coroutine
            if (jackpotPrizeCounter > 0)
            {
                // Started by name so that the one-second reset of the jackpot icons runs only
                // after at least one jackpot piece was taken.
                StartCoroutine("WaitAndDisableJackpotIcons");
            }

            // God Mode cheat ON
            if (SessionGameData.sessionGameDataInstance.godMode)
            {
                // In god mode this flipper set's saver is made solid, so the ball cannot fall
                // through it.
                Collider2D thisCollider = col.transform.parent.gameObject.GetComponentInChildren<GodModeBallSaver>().gameObject.GetComponent<Collider2D>();
                thisCollider.isTrigger = false;
            }

            // Controls the different sounds played for Normal Game and Time Attack Game
            if (myTimeAttackManager.timeAttackOn == false)
            {
                // Play Sound Score Points
                SoundManager.instance.PlaySound(SoundManager.instance.scorePoints, SoundManager.instance.scorePointsAS);
            }
            else
            {
                // Play Sound Score Points 02
                SoundManager.instance.PlaySound(SoundManager.instance.scorePoints02, SoundManager.instance.scorePoints02AS);
            }

            // Get a Reference to the Scoring Marker
            ScoringMarker thisScoringMarker = col.gameObject.GetComponent<ScoringMarker>();

            // Activate the Time Attack current Extra Time Object
            if (myTimeAttackManager.timeAttackOn)
            {
                // The extra-time object belongs to the flipper set whose marker was just passed.
                myTimeAttackExtraTime = col.transform.parent.gameObject.GetComponentInChildren<TimeAttackExtraTime>();
                myTimeAttackExtraTime.timeAttackExtraTimeobj.SetActive(true);
            }

            // Update Score
            myScoreManager.score++;

            // Exact-equality checks fire once, on the crossing hit, because score rises by 1. The
            // flags are saved so each unlock is sent only once across sessions. The else-if chain
            // allows at most one unlock per marker.
            if (myScoreManager.score == 10 && GameDataControl.control.firstTimeLevel10)
            {
                // Flag FirstTime10 to false after player gets Score 10
                GameDataControl.control.firstTimeLevel10 = false;

                // Save FirstTime10 state in PlayerPrefs
                GameDataControl.control.Save();

                // Play GameCenter Achievement Climbing to 10
                SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievementClimbingTo10");
            }
            else if (myScoreManager.score == 30 && GameDataControl.control.firstTimeLevel30)
            {
                // Flag FirstTime30 to false after player gets Score 30
                GameDataControl.control.firstTimeLevel30 = false;

                // Save FirstTime30 state in PlayerPrefs
                GameDataControl.control.Save();

                // Play GameCenter Achievement Over30
                SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievementOver30");
            }
            else if (myScoreManager.score == 50 && GameDataControl.control.firstTimeLevel50)
            {
                // Flag FirstTime50 to false after player gets Score 50
                GameDataControl.control.firstTimeLevel50 = false;

                // Save FirstTime50 state in PlayerPrefs
                GameDataControl.control.Save();

                // Play GameCenter Achievement HighAs50
                SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievementHighAs50");
            }
            else if (myScoreManager.score == 100 && GameDataControl.control.firstTimeLevel100)
            {
                // Flag FirstTime100 to false after player gets Score 100
                GameDataControl.control.firstTimeLevel100 = false;

                // Save FirstTime100 state in PlayerPrefs
                GameDataControl.control.Save();

                // Play GameCenter Achievement ImposibleButTrueLevel100
                SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievementImposibleButTrueLevel100");
            }

            // If the Current Score Marker
            // Has a Jackpot pickUp currently Visible
            if (thisScoringMarker.gameObject.transform.parent.GetComponentInChildren<JackpotPickUpManager>().GetComponent<SpriteRenderer>().enabled)
            {
                // Set to true the bool that control Jackpot Icon Disabling
                shouldDisableJackpot = true;
            }

            // Update flippersPassed
            myScoreManager.flippersPassed++;

            // Update Score
            myScoreManager.scoreText.text = myScoreManager.score.ToString("F0");

            // Update Time Attack Timer
            if (myTimeAttackManager.timeAttackOn && myTimeAttackManager.timeAttackTime < 61)
            {
                // Each flipper set passed adds 3 seconds, but only while the clock is 60 or under.
                myTimeAttackManager.timeAttackTime += 3;

                // Update Personal Record if Time is greater than the current record
                if (myTimeAttackManager.timeAttackTime > myTimeAttackManager.timeAttackTotalTime)
                {
                    myTimeAttackManager.timeAttackTotalTime = myTimeAttackManager.timeAttackTime;
                }
            }

            // Time Attack Timer never goes over 60 seconds
            if (myTimeAttackManager.timeAttackTime > 60)
            {
                // Caps the clock at 60. For example, 59 + 3 = 62 becomes 60.
                myTimeAttackManager.timeAttackTime = 60;
            }

            // Deactivate the Scoring Marker when the Collider // detects the Ball
            col.gameObject.SetActive(false);
        }


        /// Colision con el GameObject de Marcador de Game Over (en las 
        /// Rotaciones de los Flippers en los "Level-Super-Stretched" 
        /// para que mueran inmediatamente algunas de las bolas que ya
        /// estaban en juego por entre los flippers)
        if (col.gameObject.CompareTag("GameOverMarkerSwitch"))
        {
            // Desactivar el Marcador de Game Over (en las rotaciones de los Flippers
            // de "Level-Super-Stretched") cuando toque al Trigger
            col.gameObject.SetActive(false);
        }


        /// COLISION con el GameObject de Estrella Especial "Temporizada" 
        if (col.gameObject.CompareTag("TimedStar"))
        {
            // Reproducir el Sonido de Recoger Estrella
            SoundManager.instance.PlaySound(SoundManager.instance.pickUpStar, SoundManager.instance.pickUpStarAS);

            // Logs the star count on every timed-star pickup.
            print("Star Count = " + mySpawnManager.starCount);

            // Get a Reference to the Star GameObject
            thisTimedStar = col.gameObject;

            // Get a Reference al Script StarManager
            currentTimedStar = thisTimedStar.GetComponentInChildren<TimedStar>();

            // Desactivar el SpriteRenderer del TimedStar
            currentTimedStar.timedStarRenderer.enabled = false;

            // Desactivar el Collider de la TimedStar
            currentTimedStar.timedStarCollider.enabled = false;

            // Desactivar el Sprite TimeStar
            currentTimedStar.timerImage.enabled = false;

            // Deshabilita el Sonido del Timer Puff
            currentTimedStar.playPuffSound = false;

            // If the Bonus Target hit count is over 2, apply the Star Bonus multiplier
            if (myScoreManager.bonusTargetHitCount > 2)
            {
                // The multiplier is applied only after more than 2 bonus-target hits. starBonus
                // holds the hit count from before the latest hit, so a value of 10 after the third
                // hit is shown as "+10 x2" and adds 20.
                currentTimedStar.timedStarText.text = "+" + mySpawnManager.starValue.ToString("N0") + " x" + starBonus.ToString();

                // ADD Star Value to the Star Score
                myScoreManager.starScore = myScoreManager.starScore + mySpawnManager.starValue * starBonus;
                // Update Star Score In Game
                myScoreManager.starScoreText.text = myScoreManager.starScore.ToString("N0");
            }
            else
            {
                // Fewer than 3 bonus-target hits: the plain star value is added.
                currentTimedStar.timedStarText.text = "+" + mySpawnManager.starValue.ToString("N0");

                // ADD Star Value to the Star Score
                myScoreManager.starScore = myScoreManager.starScore + mySpawnManager.starValue;
                // Update Star Score In Game
                myScoreManager.starScoreText.text = myScoreManager.starScore.ToString("N0");
            }

            // Star Rotation Correction
            currentTimedStar.timedStarTextObj.transform.eulerAngles = new Vector3(0, 0, thisTimedStar.transform.eulerAngles.z + (thisTimedStar.transform.eulerAngles.z * (-1)));

            // Animator.Stop();
            currentTimedStar.timedStarAnim.Stop();


            // Activate StarValue Word Object
            currentTimedStar.timedStarTextObj.SetActive(true);

            // Wait and Disable the Timed Star
            StartCoroutine(WaitAndDisableTimedStar(1.5f));
        }


        // COLISION CON La Estrella Normal 
        if (col.gameObject.CompareTag("Star"))
        {
            // Reproducir el Sonido de Recoger Estrella
            SoundManager.instance.PlaySound(SoundManager.instance.pickUpStar, SoundManager.instance.pickUpStarAS);

            // Get a Reference to the Star GameObject
            thisStar = col.gameObject;

            // Get a Reference al Script StarManager
            currentStarManager = thisStar.GetComponentInChildren<StarManager>();

            // Desactivar el SpriteRenderer del Star
            currentStarManager.starRenderer.enabled = false;

            // Desactivar el Collider de la Estrella
            currentStarManager.starCollider.enabled = false;

            // If the Bonus Target hit count is over 2, apply the Star Bonus multiplier
            if (myScoreManager.bonusTargetHitCount > 2)
            {
                // Same rule as the timed star: after the third hit, 10 becomes "+10 x2" and adds
                // 20.
                currentStarManager.starText.text = "+" + mySpawnManager.starValue.ToString("N0") + " x" + starBonus.ToString();

                // ADD Star Value to the Star Score
                myScoreManager.starScore = myScoreManager.starScore + mySpawnManager.starValue * starBonus;
                // Update Star Score In Game
                myScoreManager.starScoreText.text = myScoreManager.starScore.ToString("N0");
            }
            else
            {
                // Fewer than 3 bonus-target hits: no multiplier.
                currentStarManager.starText.text = "+" + mySpawnManager.starValue.ToString("N0");

                // ADD Star Value to the Star Score
                myScoreManager.starScore = myScoreManager.starScore + mySpawnManager.starValue;
                // Update Star Score In Game
                myScoreManager.starScoreText.text = myScoreManager.starScore.ToString("N0");
            }

            // Because of else-if, the million-star check is skipped on the pickup that first
            // unlocks the 1000-star achievement; it is picked up on a later star.
            if (myScoreManager.starScore >= 1000 && GameDataControl.control.firstTime1000Stars)
            {
                // Flag FirstTime in 1000 Stars Achievement to false
                GameDataControl.control.firstTime1000Stars = false;

                // Save FirstTime in 1000 Stars Achievement state in PlayerPrefs
                GameDataControl.control.Save();

                // Play the  1000 Stars Achievement trough GameCenter
                SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievement1000TwinklingStars");
            }
            else if (myScoreManager.starScore >= 1000000 && GameDataControl.control.firstTime1MillionStars)
            {
                // Flag FirstTime Collecting 1 Million Stars to false
                GameDataControl.control.firstTime1MillionStars = false;

                // Save FirstTime Collecting 1 Million Stars in PlayerPrefs
                GameDataControl.control.Save();

                // Play the 1 Million Stars Achievement trough GameCenter
                SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievement1MillionStarsAllForYou");
            }

            // Star Rotation Correction
            currentStarManager.starTextObj.transform.eulerAngles = new Vector3(0, 0, thisStar.transform.eulerAngles.z + (thisStar.transform.eulerAngles.z * (-1)));

            // Animator.Stop();
            currentStarManager.starAnim.Stop();


            // Activate StarValue Word Object
            currentStarManager.starTextObj.SetActive(true);

            // Wait and Disable Star
            StartCoroutine(WaitAndDisableStar(1.5f));
        }


        /// COLISION CON EL CRONOMETRO POSITIVO DE PRACTICA "TIEMPO EXTRA" // (Time Limite Bonus)
        if (col.gameObject.CompareTag("StopWatch") && myTimeAttackManager.timeAttackOn)
        {
            // The integer Random.Range excludes its upper bound, so this yields 1 or 2 and both
            // cases are reachable.
            int randomGoodSound = Random.Range(1, 3);

            switch (randomGoodSound)
            {
                // REPRODUCIR Sonido "LUCK"
                case 1:
                    SoundManager.instance.PlaySound(SoundManager.instance.lucky, SoundManager.instance.luckyAS);
                    break;

                // REPRODUCIR Sonido "GREAT"
                case 2:
                    SoundManager.instance.PlaySound(SoundManager.instance.great, SoundManager.instance.greatAS);
                    break;
            }


            // Reproducir Sonido de Recoger Cronometro 
            SoundManager.instance.PlaySound(SoundManager.instance.pickUpStopWatch, SoundManager.instance.pickUpStopWatchAS);


            // Get a Reference to the StopWatch GameObject
            thisStopWatch = col.gameObject;

            // Get a Reference al Script StopWatchManager
            currentStopWatchManager = thisStopWatch.GetComponentInChildren<StopWatchManager>();

            // Get a Reference to the Script PositiveStopWatchSignRef
            currentStopWatchSignRef = thisStopWatch.GetComponentInChildren<StopWatchSignRef>();

            // Get a Reference to the StopWatch Animator
            currentStopWatchAnim = thisStopWatch.GetComponentInChildren<Animator>();

            // Stop Animator
            currentStopWatchAnim.Stop();

            // Desactivar el SpriteRenderer del StopWatch
            currentStopWatchManager.stopWatchRenderer.enabled = false;

            // Desactivar el Collider del StopWatch
            currentStopWatchManager.stopWatchCollider.enabled = false;

            // Desactivar el SpriteRenderer del SIGNO MAS
            currentStopWatchSignRef.stopWatchSignRenderer.enabled = false;

            // Prolongar tiempo limite en cinco segundos
            if (myTimeAttackManager.timeAttackTime < 61)
            {
                // Adds 5 seconds only when the clock is 60 or under; the cap below then limits it.
                // For example, 58 + 5 = 63 becomes 60.
                myTimeAttackManager.timeAttackTime += 5;
            }

            // Time Attack Timer never goes over 60 seconds
            if (myTimeAttackManager.timeAttackTime > 60)
            {
                myTimeAttackManager.timeAttackTime = 60;
            }

            // Update Personal Record if Time is greater than the current record
            if (myTimeAttackManager.timeAttackTime > myTimeAttackManager.timeAttackTotalTime)
            {
                myTimeAttackManager.timeAttackTotalTime = myTimeAttackManager.timeAttackTime;
            }

            // StopWatch Text Size Correction
            currentStopWatchManager.stopWatchTextObj.transform.localScale = new Vector3(2.980733f, 2.980733f, 2.980733f);

            // Stop Animator 
            currentStopWatchManager.stopWatchAnim.Stop();

            // Activate StopWatch Sprite Object
            currentStopWatchManager.stopWatchTextObj.SetActive(true);

            // Wait and Disable Stopwatch
            StartCoroutine(WaitAndDisableStopWatch(1.5f));
        }


        /// COLISION CON EL CRONOMETRO NEGATIVO DE PRACTICA "TIEMPO EXTRA" // (Time Limite Bonus)
        if (col.gameObject.CompareTag("EvilStopWatch") && myTimeAttackManager.timeAttackOn)
        {
            // Yields 1, 2 or 3, one for each bad-luck sound.
            int randomBadSound = Random.Range(1, 4);

            switch (randomBadSound)
            {
                // REPRODUCIR Sonido "fail"
                case 1:
                    SoundManager.instance.PlaySound(SoundManager.instance.fail, SoundManager.instance.failAS);
                    break;

                // REPRODUCIR Sonido "loser"
                case 2:
                    SoundManager.instance.PlaySound(SoundManager.instance.loser, SoundManager.instance.loserAS);
                    break;

                // REPRODUCIR Sonido "unlucky"
                case 3:
                    SoundManager.instance.PlaySound(SoundManager.instance.unlucky, SoundManager.instance.unluckyAS);
                    break;
            }


            // Reproducir Sonido de Recoger Cronometro 
            SoundManager.instance.PlaySound(SoundManager.instance.pickUpEvilStopWatch, SoundManager.instance.pickUpEvilStopWatchAS);

            // Get a Reference to the StopWatch GameObject
            thisStopWatch = col.gameObject;

            // Get a Reference to the Script NegativeStopWatchSignRef
            currentStopWatchSignRef = thisStopWatch.GetComponentInChildren<StopWatchSignRef>();

            // Get a Reference al Script StopWatchManager
            currentStopWatchManager = thisStopWatch.GetComponentInChildren<StopWatchManager>();

            // Get a Reference to the StopWatch Animator
            currentStopWatchAnim = thisStopWatch.GetComponentInChildren<Animator>();

            // Stop Animator
            currentStopWatchAnim.Stop();

            // Desactivar el SpriteRenderer del StopWatch
            currentStopWatchManager.stopWatchRenderer.enabled = false;

            // Desactivar el Collider del StopWatch
            currentStopWatchManager.stopWatchCollider.enabled = false;

            // Desactivar el SpriteRenderer del SIGNO MENOS
            currentStopWatchSignRef.stopWatchSignRenderer.enabled = false;

            // Des-prolongar el tiempo limite en 3 segundos (como máximo)
            if (myTimeAttackManager.timeAttackTime > 4)
            {
                // Takes 3 seconds only when more than 4 remain, so a clock of 4 or less is left
                // untouched. For example, 5 becomes 2.
                myTimeAttackManager.timeAttackTime -= 3;
            }

            // Update Personal Record if Time is greater than the current record
            if (myTimeAttackManager.timeAttackTime > myTimeAttackManager.timeAttackTotalTime)
            {
                myTimeAttackManager.timeAttackTotalTime = myTimeAttackManager.timeAttackTime;
            }

            // Controlar que el tiempo no sea negativo
            if (myTimeAttackManager.timeAttackTime < 0)
            {
                // Keeps the clock from going below 0.
                myTimeAttackManager.timeAttackTime = 0;
            }

            // StopWatch Text Size Correction
            currentStopWatchManager.stopWatchTextObj.transform.localScale = new Vector3(2.980733f, 2.980733f, 2.980733f);

            // Stop Animator 
            currentStopWatchManager.stopWatchAnim.Stop();

            // Activate StopWatch Sprite Object
            currentStopWatchManager.stopWatchTextObj.SetActive(true);

            // Wait and Disable Stopwatch
            StartCoroutine(WaitAndDisableStopWatch(1.5f));
        }


        // COLISION CON el Ball Saver Pick Up
        if (col.gameObject.CompareTag("BallSaverPickUp"))
        {
            // Reproducir el Sonido de Recoger el Ball Saver con la Voz al activado
            SoundManager.instance.PlaySound(SoundManager.instance.bsVoice, SoundManager.instance.bsVoiceAS);

            // Get a Reference to the Ball Saver Pick Up GameObject
            thisBallSaverPickUp = col.gameObject;

            // Get a Reference to the Ball Saver Manager Script in Current Flipper Set
            BallSaverManager thisBallSaverManager = thisBallSaverPickUp.GetComponentInParent<BallSaverManager>();

            // Get a Reference to the Script BallSaverPickUpManager
            currentBallSaverPickUpManager = thisBallSaverPickUp.GetComponent<BallSaverPickUpManager>();

            // Desactivar el SpriteRenderer del BallSaver PickUp
            currentBallSaverPickUpManager.ballSaverPickUpRenderer.enabled = false;

            // Activar el SpriteRenderer del BallSaver
            thisBallSaverManager.ballSaverRenderer.enabled = true;

            // Hacer solido el BallSaver Collider
            thisBallSaverManager.ballSaverCollider.isTrigger = false;

            // Activar el Brillo en el BSs con el Parpadeo
            thisBallSaverManager.ballSaverAnim.SetTrigger("BallSaverFlicker");

            // Desactivar el Collider del BallSaver PickUp
            currentBallSaverPickUpManager.ballSaverPickUpCollider.enabled = false;
        }


        /// COLISION CON la Linea Amarilla del Record (Flechas Congeladas)
        if (col.gameObject.CompareTag("BestLine"))
        {
            // Get a Reference to the BestArrowSwitch
            thisBestArrowsSwitch = col.gameObject.GetComponentInParent<BestArrowSwitch>();

            // If the New best sound has not been played, play it
            if (beatBestSoundPlayed == false)
            {
                // Coroutine to play new best sound
                StartCoroutine(PlayNewRecordSound(0.8f));

                // Set once per ball so the new-record voice plays only the first time the best
                // line is crossed. The arrows are still hidden on every crossing.
                beatBestSoundPlayed = true;
            }

            // Coroutine for Best Arrows Disabling
            StartCoroutine(WaitAndDisableBestArrows(0.3f));
        }


        /// COLISION CON el GameObject de Marcador de Game Over 
        if (col.gameObject.CompareTag("GameOverMarker") && canGameOver == true)
        {
            // Get a Reference to the current Flippers Transform
            currentFlippersTrans = col.transform.parent.transform;

            // Play Sound of Ball Explosion 
            SoundManager.instance.PlaySound(SoundManager.instance.ballExplosion, SoundManager.instance.ballExplosionAS);

            // Play Sound of Gama Over 
            SoundManager.instance.PlaySound(SoundManager.instance.gameOver, SoundManager.instance.gameOverAS);

            // Rigidbody Sleep
            ballBody.Sleep();

            // Disable Ball SpriteRenderer
            ballRenderer.enabled = false;

            // Disable Ball Filler SpriteRenderer
            ballFillerRenderer.enabled = false;

            // Disable Ball Trail Renderer
            ballTrail.enabled = false;

            // Disable Ball Collider
            ballCollider.enabled = false;

            // Clear the Ball Velocity Vector
            ballBody.velocity = Vector2.zero;

            // Clear the Ball Angular Velocity
            ballBody.angularVelocity = 0f;

            // Put The Ball in Default Rotation
            ballTrans.rotation = Quaternion.identity;

            // Show Ball explosion Particle Sytem
            ballParticles.Play();

            // Update Control bool for Game Over
            canGameOver = false;

            // Update Control bool for Game Over
            myScoreManager.gameOver = true;

            // Stop Time Attack Counter Timer
            if (myTimeAttackManager.timeAttackOn)
            {
                // Stops the timed-mode countdown so it cannot change during the explosion delay.
                myTimeAttackManager.runTimeAttackTimerFunction = false;
            }

            // Call the Coroutine to Give Time to the Ball Explosion Sound 
            StartCoroutine("DieWaitAndGameOver");
        }


        /// COLISION CON el Killer Barrier en las Puntas de los Flippers
        if (col.gameObject.CompareTag("KillerBarrier") && canGameOver == true && SessionGameData.sessionGameDataInstance.godMode == false)
        {
            // Get a Reference to the Current Barrier Flippers
            killerCurrentFlippersTrans = col.transform.parent.gameObject.GetComponentInChildren<FlippersDetector>().currentBarrierFlippers.transform;

            // Play Sound of Ball Explosion 
            SoundManager.instance.PlaySound(SoundManager.instance.ballExplosion, SoundManager.instance.ballExplosionAS);

            // Play Sound of Gama Over 
            SoundManager.instance.PlaySound(SoundManager.instance.gameOver, SoundManager.instance.gameOverAS);

            // Rigidbody Sleep
            ballBody.Sleep();

            // Disable Ball SpriteRenderer
            ballRenderer.enabled = false;

            // Disable Ball Filler SpriteRenderer
            ballFillerRenderer.enabled = false;

            // Disable Ball Trail Renderer
            ballTrail.enabled = false;

            // Disable Ball Collider
            ballCollider.enabled = false;

            // Clear the Ball Velocity Vector
            ballBody.velocity = Vector2.zero;

            // Clear the Ball Angular Velocity
            ballBody.angularVelocity = 0f;

            // Put The Ball in Default Rotation
            ballTrans.rotation = Quaternion.identity;

            // Show Ball explosion Particle Sytem
            ballParticles.Play();

            // Update Control bool for Game Over
            canGameOver = false;

            // Update Control bool for Game Over
            myScoreManager.gameOver = true;

            // Stop Time Attack Counter Timer
            if (myTimeAttackManager.timeAttackOn)
            {
                // Freezes the timed-mode clock while the explosion plays.
                myTimeAttackManager.runTimeAttackTimerFunction = false;
            }

            // Call the Coroutine to Give Time to the Ball Explosion Sound 
            StartCoroutine("KillerBarrierWaitAndGameOver");
        }

        /// COLISION CON EL PICK UP DEL BONUS DE SCORING

        // Todos los layers de Bonus Targets se reasignaron a layer 13 (Jackpot),
        // para poder manejar el conteo unificadamente.
        if (col.gameObject.layer == 13)
        {
            // Referencia al Script del Pick Up de Jackpot
            JackpotPickUpManager thisJackpotPickUp = col.gameObject.GetComponent<JackpotPickUpManager>();

            // Update jackpotPrizeCounter
            jackpotPrizeCounter = jackpotPrizeCounter + 1;

            // Reproducir el Sonido de Recoger el Bonus
            SoundManager.instance.PlaySound(SoundManager.instance.pickUpStar, SoundManager.instance.pickUpStarAS);

            // Controlar activacion del Jackpot icon (move to the Icon)
            thisJackpotPickUp.moveToIcon = true;

            // Completa y Premia el Jackpot
            if (jackpotPrizeCounter == 7)
            {
                // Premia el jackpot
                thisJackpotPickUp.StartCoroutine("CompletedJackpot");
            }
        }
    }





    // Funcion que se ejecuta cuando un Collider2D golpea
    // un Collider2D de los objetos en escena
    void OnCollisionEnter2D(Collision2D col)
    {
        // Colision con Walls
        if (col.gameObject.CompareTag("Wall"))
        {
            // Only a sound; wall hits change no state.
            SoundManager.instance.PlaySound(SoundManager.instance.hitWall, SoundManager.instance.hitWallAS);
        }

        // Colision con Flippers de la escena
        if (col.gameObject.CompareTag("RightFlipper") || col.gameObject.CompareTag("LeftFlipper"))
        {
            // Enable the Ball Hit Flipper
            ballHitFlipper = true;
        }


        /// COLISION CON La Barrera de Puntuacion Incremental
        if (col.gameObject.CompareTag("Barrier"))
        {
            // Sound only. This barrier stays solid.
            SoundManager.instance.PlaySound(SoundManager.instance.hitBarrier, SoundManager.instance.hitBarrierAS);
        }


        /// COLISION CON La Barrera Mala de 1 PUNTO
        if (col.gameObject.CompareTag("BreakableBarrier"))
        {
            // This barrier breaks on the first hit: both its sprite and its collider are switched
            // off.
            SoundManager.instance.PlaySound(SoundManager.instance.hitBarrier, SoundManager.instance.hitBarrierAS);

            // Desactivar el SpriteRenderer de la Barrera de Un Punto
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;

            // Desactivar el Collider de la Barrera de Un Punto
            col.gameObject.GetComponent<Collider2D>().enabled = false;
        }


        /// COLISION CON el Bonus Target Score Doubler por Tiempo Limitado
        if (col.gameObject.CompareTag("BonusTarget"))
        {
            SoundManager.instance.PlaySound(SoundManager.instance.hitBarrier, SoundManager.instance.hitBarrierAS);

            // Get a Reference to the BonusTargetManager Script attached to the Parent Object of the Collider hit
            BonusTargetManager currentBonusTargetManager = col.gameObject.transform.parent.GetComponent<BonusTargetManager>();

            // Call the Coroutine to Shake the Camera
            myCameraShake.StartCoroutine("Shake");

            // Double the GameObject Sprite Text in the Score Word
            myScoreManager.starBonusTextInGame.text = "x" + myScoreManager.bonusTargetHitCount.ToString();
            // Taken before the increment below, so stars use the hit count from before this hit as
            // their multiplier.
            starBonus = myScoreManager.bonusTargetHitCount;

            // Animator.Trigger = bonusTargetTextUpAndFade;
            currentBonusTargetManager.bonusTargetAnimatedTextAnim.SetTrigger("bonusTargetTextUpAndFade");

            // Record Hit Counter Increment
            myScoreManager.bonusTargetHitCount++;

            // Play The Bonus hit Prize Sound
            int randomGreatSound = Random.Range(1, 4);

            switch (randomGreatSound)
            {
                // REPRODUCIR Sonido "bulls eye"
                case 1:
                    SoundManager.instance.PlaySound(SoundManager.instance.bullsEye, SoundManager.instance.bullsEyeAS);
                    break;

                // REPRODUCIR Sonido "nice shot"
                case 2:
                    SoundManager.instance.PlaySound(SoundManager.instance.niceShot, SoundManager.instance.niceShotAS);
                    break;

                // REPRODUCIR Sonido "x1 - x2 bonus increase"
                case 3:
                    SoundManager.instance.PlaySound(SoundManager.instance.bonusIncrease, SoundManager.instance.bonusIncreaseAS);
                    break;
            }

            // Desactivar el Sprite de la Barrera del Target Hit
            currentBonusTargetManager.bonusTargetBarrierRenderer.color = new Color(currentBonusTargetManager.bonusTargetBarrierRenderer.color.r,
                                                                                    currentBonusTargetManager.bonusTargetBarrierRenderer.color.g,
                                                                                    currentBonusTargetManager.bonusTargetBarrierRenderer.color.b,
                                                                                    0f);

            // Update StarBonus Equals Text after Hit
            currentBonusTargetManager.bonusTargetFixedText.text = "x" + myScoreManager.bonusTargetHitCount.ToString();
            // Alpha 0 hides the text while keeping its colour for later use.
            currentBonusTargetManager.bonusTargetFixedText.color = new Color(currentBonusTargetManager.bonusTargetFixedText.color.r,
                                                                                    currentBonusTargetManager.bonusTargetFixedText.color.g,
                                                                                    currentBonusTargetManager.bonusTargetFixedText.color.b,
                                                                                    0f);

            // Desactivar todos los collider del Bonus Target Barrier Set
            for (int i = 0; i < currentBonusTargetManager.bonusTargetColliders.Length; i++)
            {
                // Turning the set's colliders into triggers lets the ball pass through, so each
                // target set counts one hit.
                if (currentBonusTargetManager.bonusTargetColliders[i].isTrigger == false)
                {
                    currentBonusTargetManager.bonusTargetColliders[i].isTrigger = true;
                }
            }

            // Disparar Achievements Game Center cuando se golpea el primer BonusTarget
            if (GameDataControl.control.firstBonusTarget)
            {
                // Flag BonusTarget to false after player gets the first Bonus Target hit

                GameDataControl.control.firstBonusTarget = false;

                // Save FirstTimeBonusTarget state in PlayerPrefs
                GameDataControl.control.Save();

                // Play GameCenter First Bonus Target Achievement
                SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.UnlockAchievement("achievementFirstBonusTarget");
            }
        }
    }





    // COLLSION STAY
    void OnCollisionStay2D(Collision2D col)
    {
        // Colision with Flippers
        if (col.gameObject.tag == "RightFlipper" || col.gameObject.tag == "LeftFlipper")
        {
            // Desactivar Bool de Colision con un Flipper de la escena
            ballHitFlipper = false;
        }
    }




    // Coroutine for Jackpot Icon Disabling
    IEnumerator WaitAndDisableJackpotIcons()
    {
        // Wait One Second to Disable
        yield return new WaitForSeconds(1.0f);

        // Referencia al Script JackpotPickUpManager de la escena
        JackpotPickUpManager[] currentJackpotPickUpManagers = FindObjectsOfType<JackpotPickUpManager>();

        // Disable the Jackpot Pick Ups
        for (int i = 0; i < currentJackpotPickUpManagers.Length; i++)
        {
            // Every jackpot pickup in the scene is cleared, not just the ones in the flipper set
            // that was passed.
            currentJackpotPickUpManagers[i].DisableJackpotPickUps();
        }

        // Disable the Jackpot Icons
        myJackpotPickupReferences.DisableJackpotIcons();

        // Update mySpawnManager cotrol for Jackpot spawn
        mySpawnManager.jackpotSpawned = false;

        // Setear el contador de premio para los bonus targets
        jackpotPrizeCounter = 0;
    }


    // Coroutine for Best Arrows Hiding
    IEnumerator WaitAndDisableBestArrows(float timeToWait)
    {
        // Wait X Seconds before hiding the arrows
        yield return new WaitForSeconds(timeToWait);

        // Run the Public Function to hide the Arrows
        thisBestArrowsSwitch.HideBestArrows();
    }


    // Coroutine to wait and deactivate Star
    IEnumerator WaitAndDisableStar(float timeToWait)
    {
        // Wait X Seconds
        yield return new WaitForSeconds(timeToWait);

        // Desactivar el GameObject de la Estrella
        thisStar.SetActive(false);
    }


    // Coroutine to wait and deactivate StopWatch
    IEnumerator WaitAndDisableStopWatch(float timeToWait)
    {
        // Wait X Seconds
        yield return new WaitForSeconds(timeToWait);

        // Desactivar el GameObject del StopWatch
        thisStopWatch.SetActive(false);
    }


    // Coroutine to wait and deactivate Timed Star
    IEnumerator WaitAndDisableTimedStar(float timeToWait)
    {
        // Wait X Seconds
        yield return new WaitForSeconds(timeToWait);

        // Desactivar el Wrod Star GameObject
        currentTimedStar.timedStarTextObj.SetActive(false);
    }


    // PLay The New Best Link record sound
    IEnumerator PlayNewRecordSound(float timeToWait)
    {
        // Play New Record sound
        SoundManager.instance.PlaySound(SoundManager.instance.nrVoice, SoundManager.instance.nrVoiceAS);

        // Wait X Seconds 
        yield return new WaitForSeconds(timeToWait);

        // Play Cheering Crowd sound
        SoundManager.instance.PlaySound(SoundManager.instance.CheeringCrowd, SoundManager.instance.CheeringCrowdAS);
    }


    // Coroutine Waits for the Killer Barrier Ball Explosion
    IEnumerator KillerBarrierWaitAndGameOver()
    {
        // Wait 0.7 Seconds To run Game over and ball explosion
        yield return new WaitForSeconds(0.7f);

        // Debugging Position Ball Kill
        ballTrans.position = new Vector3(7.0f, killerCurrentFlippersTrans.position.y + 10f, ballTrans.position.z);

        // Run Game Over
        myScoreManager.StartCoroutine("GameOver");
    }


    // Coroutine Waits for the Ball Explosion
    IEnumerator DieWaitAndGameOver()
    {
        // Debugging to avoid a bug when the ball die in initial prefab of super stretched
        if (myScoreManager.score < 1)
        {
            // With a score below 1 no scoring marker has been passed, so the ball is placed
            // relative to the initial flippers.
            currentFlippersTrans = flippers00Trans;
        }

        // Wait 0.7 Seconds To run Game over and ball explosion
        yield return new WaitForSeconds(0.7f);

        // Debugging Position Ball Kill
        ballTrans.position = new Vector3(7.0f, currentFlippersTrans.position.y + 10f, ballTrans.position.z);

        // Rigidbody Sleep
        ballBody.Sleep();

        // Disable Ball SpriteRenderer
        ballRenderer.enabled = false;

        // Disable Ball Filler SpriteRenderer
        ballFillerRenderer.enabled = false;

        // Disable Ball Trail Renderer
        ballTrail.enabled = false;

        // Disable Ball Collider
        ballCollider.enabled = false;

        // Clear the Ball Velocity Vector
        ballBody.velocity = Vector2.zero;

        // Clear the Ball Angular Velocity
        ballBody.angularVelocity = 0f;

        // Put The Ball in Default Rotation
        ballTrans.rotation = Quaternion.identity;

        // Run Game Over
        myScoreManager.StartCoroutine("GameOver");
    }
}
