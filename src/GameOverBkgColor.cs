/*
 * Tints this sprite with the background colour that BkgColor chose. BkgColor is read in Awake and
 * the colour is applied in Start.
 */
using UnityEngine;

public class GameOverBkgColor : MonoBehaviour {

    private BkgColor myBkgColor;
    private SpriteRenderer gameOverBkg;

    private void Awake()
    {
        myBkgColor = Camera.main.gameObject.GetComponent<BkgColor>();
    }

    void Start()
    {
        gameOverBkg = gameObject.GetComponent<SpriteRenderer>();
        gameOverBkg.color = myBkgColor.bkgColors[myBkgColor.randomBkgColor];
    }
}
