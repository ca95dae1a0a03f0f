/*
 * Tints the replay icon Image with the background colour that BkgColor chose. BkgColor is read in
 * Awake and the colour is applied in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReplayIconColor : MonoBehaviour
{
    private BkgColor myBkgColor;
    private Image replayIcon;

    private void Awake()
    {
        myBkgColor = Camera.main.gameObject.GetComponent<BkgColor>();
    }

    void Start()
    {
        replayIcon = gameObject.GetComponent<Image>();
        replayIcon.color = myBkgColor.bkgColors[myBkgColor.randomBkgColor];
    }
}
