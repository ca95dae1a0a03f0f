using UnityEngine;

/// <summary>
/// Persistent music player, kept across scenes like SoundManager. The soundtrack plays on its own
/// AudioSource.
/// </summary>
public class MusicManager : MonoBehaviour {
    // MAIN CLASS
    // Class with the soundtracks
    #region VARIABLE
    public static MusicManager musicManagerInstance; //Static instance

    public AudioClip soundtrackNormalMode;  //Soundtrack Clip
    public AudioClip soundtrackTimeAttack;  //Soundtrack Clip

    [HideInInspector]
    public AudioSource myAudioSource;       //Music Audio Source
    #endregion

    #region AWAKE
    void Awake()
    {
        // First instance survives scene loads; later copies are destroyed.
        if (musicManagerInstance == null)
        {
            DontDestroyOnLoad(gameObject);
            musicManagerInstance = this;
        }
        else if (musicManagerInstance != this)
            Destroy(gameObject);
        myAudioSource = gameObject.GetComponent<AudioSource>();
    }
    #endregion

    #region MUSIC PLAY
    /// <summary>
    /// As with SoundManager.PlaySound, nothing plays while sound is off.
    /// </summary>
    public void PlayMusic(AudioClip music)
    {
        if (GameDataControl.control.soundOn == true)
        {
            myAudioSource.clip = music;
            myAudioSource.Play();
        }
    }
    #endregion

    #region MUSIC STOP
    public void StopMusic()
    {
        myAudioSource.Stop();
    }
    #endregion
}
