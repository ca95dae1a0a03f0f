/*
 * Runs the ball shop's confirm dialog and star total. BallShopSelector sets one of
 * selectBallOption or unlockballOption and then calls ShowOkCancelOptions. The player confirms
 * with SelectOrUnlockBallOk, which saves and returns to MainMenu, or backs out with Cancel, which
 * reloads saved data and hides the dialog. A purchase the player can't afford shows a one-second
 * notice instead; when it ends, saved data is reloaded and both flags are cleared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SA.Common.Pattern;

public class BallShopManager : MonoBehaviour {
	[HideInInspector]
	public Text totalStarScoreText;
	[HideInInspector]
    public GameObject okCancelOptions, notEnoughStarsObj, unlockThisBallTextObj, selectThisBallTextObj;
    public bool selectBallOption, unlockballOption;

    /// <summary>
    /// The panels are found here while still active, because FindObjectOfType without the
    /// include-inactive argument skips inactive objects. OkCancelOptions and NotEnoughStars only
    /// hide themselves later, in their own Start.
    /// </summary>
    private void Awake()
    {
        okCancelOptions = FindObjectOfType<OkCancelOptions>().gameObject;
        notEnoughStarsObj = FindObjectOfType<NotEnoughStars>().gameObject;
        unlockThisBallTextObj = FindObjectOfType<UnlockThisBallTextRef>().gameObject;
        selectThisBallTextObj = FindObjectOfType<SelectThisBallTextRef>().gameObject;
        selectBallOption = false;
        unlockballOption = false;
    }
    
    void Start () {
		totalStarScoreText = FindObjectOfType<TotalStarText> ().gameObject.GetComponent<Text> ();
		// "N0" adds group separators and drops decimals, so 12500 shows as "12,500" in a culture
		// that uses commas.
		totalStarScoreText.text = GameDataControl.control.totalStarScore.ToString ("N0");
		}

    // Ok e Cancel
    public void ShowOkCancelOptions()
    {
        // Does nothing if the dialog is already open or if neither flag is set. If both flags are
        // set, the select text wins.
        if (!okCancelOptions.activeSelf && selectBallOption) {
            okCancelOptions.SetActive(true);
            selectThisBallTextObj.SetActive(true);
            unlockThisBallTextObj.SetActive(false);
        }
        else if (!okCancelOptions.activeSelf && unlockballOption)
        {
            okCancelOptions.SetActive(true);
            selectThisBallTextObj.SetActive(false);
            unlockThisBallTextObj.SetActive(true);
        }
    }

    public void HideOkCancelOptions()
    {
        if (okCancelOptions.activeSelf) {
            okCancelOptions.SetActive(false);
        }       

    }

    // NotEnoughStars
    public void ShowNotEnoughStars() {
        if(!notEnoughStarsObj.activeSelf)
        {
            notEnoughStarsObj.SetActive(true);
            // Started by name so that DisableNotEnoughStars can stop it with the same string.
            StartCoroutine("WaitAndDisableNotEnoughStars");

        }
        else {
            // A press while the notice is showing goes to DisableNotEnoughStars. That hides the
            // notice and calls back here, so the notice reopens and its one-second timer starts
            // over.
            DisableNotEnoughStars();
        }
    }
    
    public void DisableNotEnoughStars() {
        if(notEnoughStarsObj.activeSelf)
        {
            StopCoroutine("WaitAndDisableNotEnoughStars");
            notEnoughStarsObj.SetActive(false);
            ShowNotEnoughStars();
        }
    }

    public IEnumerator WaitAndDisableNotEnoughStars() {
        yield return new WaitForSeconds(1.0f);
        notEnoughStarsObj.SetActive(false);
        // Reloads saved data after a failed purchase, the same step Cancel takes.
        GameDataControl.control.Load();

        if (selectBallOption) {
            selectBallOption = false;
        }

        if (unlockballOption) {
            unlockballOption = false;
        }
    }

    public void SelectOrUnlockBallOk()
    {
        SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);

        // The select path saves the selectedBall value that BallShopSelector.PressBallButton
        // already set in memory.
        if (selectBallOption) {
            selectBallOption = false;
            GameDataControl.control.Save();           
            SceneManager.LoadScene("MainMenu");
        }

        if (unlockballOption)
        {
            unlockballOption = false;
            // Shows the total already reduced by UnlockBall, in the default format without the
            // "N0" separators used in Start.
            totalStarScoreText.text = GameDataControl.control.totalStarScore.ToString();
            // This save commits the unlock flag and the star deduction that UnlockBall made only
            // in memory.
            GameDataControl.control.Save();
            SoundManager.instance.PlaySound(SoundManager.instance.unlockBall, SoundManager.instance.unlockBallAS);

			// firstBuy is cleared and saved before the achievement request, so the first-purchase
			// achievement is requested on only one purchase.
			if (GameDataControl.control.firstBuy) {
				GameDataControl.control.firstBuy = false;
				GameDataControl.control.Save ();
				// Unlocking Achievement of First Purchase
				Singleton<UM_GameServiceManager>.Instance.UnlockAchievement ("achievementShoppingForBalls");
			}

			// The count stops at 10. The all-balls achievement is requested on the purchase that
			// takes it to 10 and on any purchase after that.
			if (GameDataControl.control.unlockedBallsAmount < 10) {
				GameDataControl.control.unlockedBallsAmount++;
				GameDataControl.control.Save ();
			}
			if (GameDataControl.control.unlockedBallsAmount == 10){
				Singleton<UM_GameServiceManager>.Instance.UnlockAchievement ("achievementAllOfThem");
			}

            SceneManager.LoadScene("MainMenu");
        }

           
    }

    public void Cancel()
    {
        SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);
        // On this path the unlock and star deduction from UnlockBall exist only in memory, because
        // nothing has saved them yet.
        GameDataControl.control.Load();

        if (selectBallOption) {
            selectBallOption = false;
        }

        if (unlockballOption) {
            unlockballOption = false;
        }

        HideOkCancelOptions();
    }

    IEnumerator WaitAfterUnlockBall() {
        yield return new WaitForSeconds(2.0f);
           SceneManager.LoadScene("MainMenu");       
    }

}
