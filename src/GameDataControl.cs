using UnityEngine;

/// <summary>
/// Kept across scenes like SessionGameData. Holds the saved progress: Save writes every field to
/// PlayerPrefs and Load reads them all back, so an unsaved change is discarded by a Load.
/// </summary>
public class GameDataControl : MonoBehaviour
{
    // MAIN CLASS
    // Store data between sessions
    #region VARIABLE
    public static GameDataControl control; // Static instance

    public bool soundOn;
    public int showWheelOfFortuneCount;
    public int gameOverCount;
    public int selectedBall;
    public bool[] unlockedBall; // One per shop ball; its length is set in the scene
    public float totalStarScore;
    public bool firstBuy;
    public int unlockedBallsAmount;
    public bool alreadyRated;
    public int countToRemindRating;
    public int countToRateFirstTime;
    public int totalRuns;
    public bool firstTimePlay;
    public float maxScore;
    public float maxScoreTimeAttack;
    public bool firstTimeLevel10;
    public bool firstTimeLevel30;
    public bool firstTimeLevel50;
    public bool firstTimeLevel100;
    public bool firstBonusTarget;
    public bool firstTime1000Stars;
    public bool firstTime1MillionStars;
    #endregion

    #region Awake
    void Awake()
    {
        // Same pattern as SessionGameData: the first instance survives scene loads and the
        // duplicate that each scene brings destroys itself.
        if (control == null)
        {
            DontDestroyOnLoad(gameObject);
            control = this;
            // Loaded here, before any Start reads the data.
            Load();
        }
        else if (control != this)
        {
            Destroy(gameObject);
        }
    }
    #endregion

    #region SAVE
    public void Save()
    {
        SetBool("soundOn", soundOn);
        PlayerPrefs.SetInt("showWheelOfFortuneCount", showWheelOfFortuneCount);
        PlayerPrefs.SetInt("gameOverCount", gameOverCount);
        PlayerPrefs.SetInt("selectedBall", selectedBall);
        for (int s = 0; s < unlockedBall.Length; s++)
        {
            SetBool("unlockedBall" + s, unlockedBall[s]);
        }
        PlayerPrefs.SetFloat("totalStarScore", totalStarScore);
        SetBool("firstBuy", firstBuy);
        PlayerPrefs.SetInt("unlockedBallsAmount", unlockedBallsAmount);
        SetBool("alreadyRated", alreadyRated);
        PlayerPrefs.SetInt("countToRemindRating", countToRemindRating);
        PlayerPrefs.SetInt("countToRateFirstTime", countToRateFirstTime);
        PlayerPrefs.SetInt("totalRuns", totalRuns);
        SetBool("firstTimePlay", firstTimePlay);
        PlayerPrefs.SetFloat("maxScore", maxScore);
        PlayerPrefs.SetFloat("maxScoreTimeAttack", maxScoreTimeAttack);
        SetBool("firstTimeLevel10", firstTimeLevel10);
        SetBool("firstTimeLevel30", firstTimeLevel30);
        SetBool("firstTimeLevel50", firstTimeLevel50);
        SetBool("firstTimeLevel100", firstTimeLevel100);
        SetBool("firstBonusTarget", firstBonusTarget);
        SetBool("firstTime1000Stars", firstTime1000Stars);
        SetBool("firstTime1MillionStars", firstTime1MillionStars);
        PlayerPrefs.Save();
    }
    #endregion

    #region LOAD
    /// <summary>
    /// On a first run there is nothing saved: sound is on and every first-time flag is true.
    /// </summary>
    public void Load()
    {
        soundOn = GetBool("soundOn", true);
        showWheelOfFortuneCount = PlayerPrefs.GetInt("showWheelOfFortuneCount", 0);
        gameOverCount = PlayerPrefs.GetInt("gameOverCount", 0);
        selectedBall = PlayerPrefs.GetInt("selectedBall", 0);
        for (int s = 0; s < unlockedBall.Length; s++)
        {
            unlockedBall[s] = GetBool("unlockedBall" + s, false);
        }
        totalStarScore = PlayerPrefs.GetFloat("totalStarScore", 0f);
        firstBuy = GetBool("firstBuy", true);
        unlockedBallsAmount = PlayerPrefs.GetInt("unlockedBallsAmount", 0);
        alreadyRated = GetBool("alreadyRated", false);
        countToRemindRating = PlayerPrefs.GetInt("countToRemindRating", 0);
        countToRateFirstTime = PlayerPrefs.GetInt("countToRateFirstTime", 0);
        totalRuns = PlayerPrefs.GetInt("totalRuns", 0);
        firstTimePlay = GetBool("firstTimePlay", true);
        maxScore = PlayerPrefs.GetFloat("maxScore", 0f);
        maxScoreTimeAttack = PlayerPrefs.GetFloat("maxScoreTimeAttack", 0f);
        firstTimeLevel10 = GetBool("firstTimeLevel10", true);
        firstTimeLevel30 = GetBool("firstTimeLevel30", true);
        firstTimeLevel50 = GetBool("firstTimeLevel50", true);
        firstTimeLevel100 = GetBool("firstTimeLevel100", true);
        firstBonusTarget = GetBool("firstBonusTarget", true);
        firstTime1000Stars = GetBool("firstTime1000Stars", true);
        firstTime1MillionStars = GetBool("firstTime1MillionStars", true);
    }
    #endregion

    // PlayerPrefs has no bool, so a flag is kept as 1 or 0.
    void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    bool GetBool(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }
}
