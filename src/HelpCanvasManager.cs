/*
 * Caches the Canvas on this object and disables it in Start, so help starts hidden.
 */
using UnityEngine;

public class HelpCanvasManager : MonoBehaviour {

    [HideInInspector]
    public Canvas helpCanvas;

    void Start()
    {
        helpCanvas = GetComponent<Canvas>();
        if (helpCanvas.enabled)
        {
            helpCanvas.enabled = false;
        }
    }
}
