using UnityEngine;

/// <summary>
/// On the main camera. Picks one of bkgColors at random in Awake and paints the camera's background
/// with it; the colour scripts read randomBkgColor in their Start.
/// </summary>
public class BkgColor : MonoBehaviour {

    public Color[] bkgColors;

    [HideInInspector]
    public int randomBkgColor;

    void Awake()
    {
        // Range excludes the upper bound, so every index of bkgColors can come up.
        randomBkgColor = Random.Range(0, bkgColors.Length);
        gameObject.GetComponent<Camera>().backgroundColor = bkgColors[randomBkgColor];
    }
}
