using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Analytics;

/// <summary>
/// Persistent audio hub. Each clip has its own AudioSource, so clips can overlap and callers can
/// check isPlaying per clip.
/// </summary>
public class SoundManager : MonoBehaviour {
    // MAIN CLASS 
    // Class with Audio sections
    #region VARIABLE
    public static SoundManager instance; //Static instance

    public AudioClip scorePoints;       //Sound clip
    public AudioClip scorePoints02;     //Sound Clip
    public AudioClip pickUpStar;        //Sound Clip
    public AudioClip pickUpBallSaver;   //Sound Clip
    public AudioClip pickUpStopWatch;   //Sound Clip
    public AudioClip pickUpEvilStopWatch;//Sound Clip
    public AudioClip ballSaverFlicker;  //Sound Clip
    public AudioClip rotateFlipper;     //Sound Clip
    public AudioClip hitWall;           //Sound Clip
    public AudioClip hitBarrier;        //Sound Clip
    public AudioClip beatBestScore;     //Sound Clip
    public AudioClip CheeringCrowd;     //Sound Clip
    public AudioClip gameOver;          //Sound Clip
    public AudioClip timeAttackBeep;    //Sound Clip
    public AudioClip timedStarPuff;     //Sound Clip
    public AudioClip menuButtonPress;   //Sound Clip
    public AudioClip nrVoice;           //Sound Clip
    public AudioClip bsVoice;           //Sound Clip
    public AudioClip oneVoice;           //Sound Clip
    public AudioClip twoVoice;           //Sound Clip
    public AudioClip threeVoice;           //Sound Clip
    public AudioClip fourVoice;           //Sound Clip
    public AudioClip fiveVoice;           //Sound Clip
    public AudioClip startPlay;          //Sound Clip
    public AudioClip bullsEye;          //Sound Clip
    public AudioClip jackpotFX;          //Sound Clip
    public AudioClip unlockBall;          //Sound Clip
    public AudioClip ballExplosion;          //Sound Clip
    public AudioClip bonusIncrease;          //Sound Clip
    public AudioClip congratulations;        //Sound Clip
    public AudioClip fail;                   //Sound Clip
    public AudioClip great;                   //Sound Clip
    public AudioClip loser;                   //Sound Clip
    public AudioClip lucky;                   //Sound Clip
    public AudioClip niceShot;                   //Sound Clip
    public AudioClip shootAgain;                   //Sound Clip
    public AudioClip unlucky;                   //Sound Clip
    public AudioClip jackpotVoice;                   //Sound Clip
    public AudioClip starTimeVoice;                   //Sound Clip
    public AudioClip starTimeChimes;


    /// <summary>
    /// The pairing matters. Callers pass a clip together with its matching source, and
    /// VoiceCountdown checks those sources so a count word is not started again while it plays.
    /// </summary>
    public AudioSource scorePointsAS;           //Audio Source
    public AudioSource scorePoints02AS;         //Audio Source
    public AudioSource pickUpStarAS;            //Audio Source
    public AudioSource pickUpBallSaverAS;       //Audio Source
    public AudioSource pickUpStopWatchAS;       //Audio Source
    public AudioSource pickUpEvilStopWatchAS;   //Audio Source
    public AudioSource ballSaverFlickerAS;      //Audio Source
    public AudioSource rotateFlipperAS;         //Audio Source
    public AudioSource hitWallAS;               //Audio Source
    public AudioSource hitBarrierAS;            //Audio Source
    public AudioSource beatBestScoreAS;         //Audio Source
    public AudioSource CheeringCrowdAS;         //Audio Source
    public AudioSource gameOverAS;              //Audio Source
    public AudioSource timeAttackBeepAS;        //Audio Source
    public AudioSource timedStarPuffAS;         //Audio Source
    public AudioSource menuButtonPressAS;       //Audio Source
    public AudioSource nrVoiceAS;               //Audio Source
    public AudioSource bsVoiceAS;               //Audio Source
    public AudioSource oneVoiceAS;               //Audio Source
    public AudioSource twoVoiceAS;               //Audio Source
    public AudioSource threeVoiceAS;               //Audio Source
    public AudioSource fourVoiceAS;               //Audio Source
    public AudioSource fiveVoiceAS;               //Audio Source
    public AudioSource startPlayAS;               //Audio Source
    public AudioSource bullsEyeAS;               //Audio Source
    public AudioSource jackpotFXAS;               //Audio Source
    public AudioSource unlockBallAS;               //Audio Source
    public AudioSource ballExplosionAS;               //Audio Source
    public AudioSource bonusIncreaseAS;               //Audio Source
    public AudioSource congratulationsAS;               //Audio Source
    public AudioSource failAS;                               //Audio Source
    public AudioSource greatAS;                               //Audio Source
    public AudioSource loserAS;                               //Audio Source
    public AudioSource luckyAS;                               //Audio Source
    public AudioSource niceShotAS;                               //Audio Source
    public AudioSource shootAgainAS;                               //Audio Source
    public AudioSource unluckyAS;                               //Audio Source
    public AudioSource jackpotVoiceAS;                               //Audio Source
    public AudioSource starTimeVoiceAS;                               //Audio Source
    public AudioSource starTimeChimesAS;

    [HideInInspector]
    public AudioSource myAudioSource;           //Backup Audio  


    #endregion
    #region AWAKE
    void Awake()
    {
        // First instance survives scene loads. Later copies are destroyed, but the rest of Awake
        // still runs on them this frame.
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else if (instance != this)
            Destroy(gameObject);
        myAudioSource = gameObject.GetComponent<AudioSource>();

    }
    #endregion
    #region START
    void Start() {
    }
    #endregion
    #region SOUND PLAY

    /// <summary>
    /// When sound is off nothing plays, and the source's isPlaying stays false. The source must not
    /// be null.
    /// </summary>
    public void PlaySound(AudioClip sound, AudioSource source)
    {

        if (GameDataControl.control.soundOn == true)
        {

            source.PlayOneShot(sound);
        }
    }
    #endregion
    #region SOUND STOP
    public void StopSound(AudioSource source)
    {
        source.Stop();
    }
    #endregion

}
