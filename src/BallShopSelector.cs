/*
 * Each instance is one shop entry for the ball at index ballSelection. It shows that ball's price,
 * lock overlay and selected overlay. On press it either opens the select dialog or deducts stars
 * and opens the unlock dialog, both through the shared BallShopManager. The overlays are refreshed
 * every frame from GameDataControl, while the price label's visibility is set only once, in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallShopSelector : MonoBehaviour {

    public float ballPrice;
    public int ballSelection;

    [HideInInspector]
    public Image lockMarquee;
    [HideInInspector]
    public Image selectedMarquee;
    [HideInInspector]
    public BallShopManager myBallShopManager;

    [HideInInspector]
    public Text ballPriceText;
    [HideInInspector]
    public string ballPriceTextString;
    [HideInInspector]
    public string ballPriceTextSuffix;

    // Use this for initialization
    void Start () {
        // Needs child objects carrying BallLockMarquee and BallSelectedMarquee, each with its own
        // Image.
        lockMarquee = gameObject.GetComponentInChildren<BallLockMarquee>().gameObject.GetComponent<Image>();
        selectedMarquee = gameObject.GetComponentInChildren<BallSelectedMarquee>().gameObject.GetComponent<Image>();
        myBallShopManager = FindObjectOfType<BallShopManager>();
        // Takes the first Text found on this object or its children.
        ballPriceText = gameObject.GetComponentInChildren<Text>();
        ballPriceText.text = NumToTextWithSuffix(ballPrice);
        CheckIfShowingBallPrice();
    }

    private void Update()
    {
        CheckIfBallUnlocked();
    }

    public string NumToTextWithSuffix(float num)
    {
        float displayedNum;

        // Prices above 999,999 are shown in millions, with one decimal where there is one. For
        // example, 2,500,000 becomes "2.5M".
        if (num > 999999.0f)
        {
            displayedNum = num * 0.000001f;
            ballPriceTextSuffix = "M";
        }       
        else
        {
            displayedNum = num;
            ballPriceTextSuffix = string.Empty;
        }
        
        // "#,0.#" groups thousands and keeps at most one decimal. For example, 1500 becomes
        // "1,500", 999999 stays "999,999", and 1234567 scales to 1.234567, which shows as "1.2M".
        return displayedNum.ToString("#,0.#") + ballPriceTextSuffix;

    }

    public void PressBallButton() {
        SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);

        // The selection changes before the outcome is known. The dialog's Cancel, or the
        // not-enough-stars timer, later reloads saved data.
        GameDataControl.control.selectedBall = ballSelection;   

        if (GameDataControl.control.unlockedBall[ballSelection]) {           
            SelectBall();
        }

        else {           
            UnlockBall();
        }
    }

    public void SelectBall() {
        myBallShopManager.selectBallOption = true;
        myBallShopManager.unlockballOption = false;
        myBallShopManager.ShowOkCancelOptions();       
    }

    public void UnlockBall() {

        // A price equal to the total is enough. The unlock and the deduction happen in memory
        // only, and BallShopManager decides on Ok or Cancel whether they are saved.
        if (ballPrice <= GameDataControl.control.totalStarScore)
        {
            GameDataControl.control.unlockedBall[ballSelection] = true;
            GameDataControl.control.totalStarScore -= ballPrice;
            // Both flags are set before ShowOkCancelOptions because that method reads them to
            // choose which text to show.
            myBallShopManager.unlockballOption = true;  
            myBallShopManager.selectBallOption = false;
            myBallShopManager.ShowOkCancelOptions();
        }
        else
        {
            myBallShopManager.ShowNotEnoughStars();
        }
    }

    private void CheckIfShowingBallPrice()
    {
        if (GameDataControl.control.unlockedBall[ballSelection])
        {
            ballPriceText.enabled = false;
        }
        else {
            ballPriceText.enabled = true;
        }
    }

    private void CheckIfBallUnlocked()
    {
        // Runs every frame, so the overlays follow any change to the unlock flags or to the
        // selected ball.
        if (GameDataControl.control.unlockedBall[ballSelection])
        {
            lockMarquee.enabled = false;
        }
        else {
            lockMarquee.enabled = true;
        }

        if (GameDataControl.control.selectedBall == ballSelection)
        {
            selectedMarquee.enabled = true;
        }
        else {
            selectedMarquee.enabled = false;
        }
    }

}
