/*
 * Tints the ball filler sprite with the background color chosen by the main camera's BkgColor.
 */
using UnityEngine;


public class BallFillerColor : MonoBehaviour
{
    BkgColor myBkgColor;
    SpriteRenderer ballFillerRenderer;

    // Use this for initialization
    void Awake()
    {
        myBkgColor  = Camera.main.gameObject.GetComponent<BkgColor>();
    }

    void Start()
    {
        ballFillerRenderer = gameObject.GetComponent<SpriteRenderer>();

        // This depends on Awake having cached BkgColor before Start runs.
        ballFillerRenderer.color = myBkgColor.bkgColors[myBkgColor.randomBkgColor];
    }
}
