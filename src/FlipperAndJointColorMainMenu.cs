/*
 * Colours the flipper and its joint circle from the background index that the camera's BkgColor
 * chose. The flipper takes the entry at that index in flipperColors, and the joint takes the
 * background colour itself.
 */
using UnityEngine;

public class FlipperAndJointColorMainMenu : MonoBehaviour {

    private BkgColor myBkgColor;

    private SpriteRenderer flipperRenderer;
    private SpriteRenderer jointRenderer;

    public Color[] flipperColors;

    private void Awake()
    {
        myBkgColor = Camera.main.gameObject.GetComponent<BkgColor>();
    }
    
    void Start () {

        // The path is built from this object's name, so the children must be named Flipper and
        // FlipperJointCircle. flipperColors needs an entry at every index randomBkgColor can take.
        flipperRenderer = GameObject.Find(gameObject.name + "/" + "Flipper").GetComponent<SpriteRenderer>();
        jointRenderer = GameObject.Find(gameObject.name + "/" + "FlipperJointCircle").GetComponent<SpriteRenderer>();

        flipperRenderer.color = flipperColors[myBkgColor.randomBkgColor];
        jointRenderer.color = myBkgColor.bkgColors[myBkgColor.randomBkgColor];
    }
}
