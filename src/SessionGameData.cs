using UnityEngine;

using UnityEngine.Analytics;

/// <summary>
/// Kept across scenes, so the ad counter and mode flag last the whole app session.
/// </summary>
public class SessionGameData : MonoBehaviour
{
    // MAIN CLASS 
    // Store data for this sesaion only
    #region VARIABLE
    public static SessionGameData sessionGameDataInstance; // Static instance
    [HideInInspector]
    public bool tooglePlayModeClassicMode; //Flag to check what kind of play is on
    public int[] ballsPrices; //Prices for each balls
    public bool godMode; //God mode flag
    public int countToForcedAd;
    public bool rewardedAdShown;
    [HideInInspector]
    public float referenceTime;
    public int tipToStartCounter;

    public bool adMobIsReady;
    #endregion

    #region Awake
    void Awake()
    {
        //Make class global
        if (sessionGameDataInstance == null)
        {

            //set the static instance to this
            DontDestroyOnLoad(this.gameObject); //make it DontDestroyOnLoad
            // A duplicate from a reloaded scene destroys itself. Because the reset below it runs
            // first, the classic mode flag also gets set on the live instance's field only through
            // its own Awake.
            sessionGameDataInstance = this; // instace equals to this

        }//if there's already a SessionGameData class in the evnironment
        else if (sessionGameDataInstance != this)
        {
            Destroy(gameObject);
        }

        tooglePlayModeClassicMode = true;

    }
    #endregion
    #region START
    void Start()
    {
        godMode = false; //no godmode
        countToForcedAd = 0;
        rewardedAdShown = false;
        //Get Real Time from System
        referenceTime = Time.realtimeSinceStartup;
        adMobIsReady = false;

        UM_AdManager.Init();
    }
    #endregion 
}
