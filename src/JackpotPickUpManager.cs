using UnityEngine;
using System.Collections;

/// <summary>
/// A jackpot pickup of a flipper set, on layer 13. A taken pickup goes to the first unlit jackpot
/// icon and lights it; BallManager starts CompletedJackpot on the seventh one.
/// </summary>
public class JackpotPickUpManager : MonoBehaviour {

    [HideInInspector]
    public bool moveToIcon;

    // Stars paid out when the jackpot is completed
    public float jackpotPrize;

    SpriteRenderer jackpotPickUpRenderer;
    Collider2D jackpotPickUpCollider;
    JackpotPickupReferences myJackpotPickupReferences;

    void Start()
    {
        jackpotPickUpRenderer = gameObject.GetComponent<SpriteRenderer>();
        jackpotPickUpCollider = gameObject.GetComponent<Collider2D>();
        myJackpotPickupReferences = FindObjectOfType<JackpotPickupReferences>();
    }

    void Update()
    {
        if (moveToIcon)
        {
            moveToIcon = false;
            // Taken once: it can't be met again on its way.
            jackpotPickUpCollider.enabled = false;

            SpriteRenderer[] jackpotIcons = myJackpotPickupReferences.jackpotIcons;
            for (int i = 0; i < jackpotIcons.Length; i++)
            {
                if (!jackpotIcons[i].enabled)
                {
                    transform.position = jackpotIcons[i].transform.position;
                    jackpotIcons[i].enabled = true;
                    break;
                }
            }
            jackpotPickUpRenderer.enabled = false;
        }
    }

    public void DisableJackpotPickUps()
    {
        jackpotPickUpRenderer.enabled = false;
        jackpotPickUpCollider.enabled = false;
    }

    IEnumerator CompletedJackpot()
    {
        SoundManager.instance.PlaySound(SoundManager.instance.jackpotVoice, SoundManager.instance.jackpotVoiceAS);
        SoundManager.instance.PlaySound(SoundManager.instance.jackpotFX, SoundManager.instance.jackpotFXAS);

        // The prize is paid out in stars of this run.
        ScoreManager.scoreManagerInstance.starScore = ScoreManager.scoreManagerInstance.starScore + jackpotPrize;
        ScoreManager.scoreManagerInstance.starScoreText.text = ScoreManager.scoreManagerInstance.starScore.ToString("N0");

        yield return new WaitForSeconds(1f);

        SoundManager.instance.PlaySound(SoundManager.instance.congratulations, SoundManager.instance.congratulationsAS);
    }
}
