/*
 * Opens and closes the help canvas held by HelpCanvasManager by enabling or disabling its Canvas.
 * The click sound plays only when the state actually changes.
 */
using UnityEngine;

public class HelpButton : MonoBehaviour {

    private GameObject helpCanvas;
    private HelpCanvasManager myHelpCanvasManager;

	void Start () {
        myHelpCanvasManager = FindObjectOfType<HelpCanvasManager>();
        helpCanvas = myHelpCanvasManager.gameObject;
	}
	
	public void LoadHelp()
    {
        // A press while help is already open does nothing, not even play the sound.
        if(!myHelpCanvasManager.helpCanvas.enabled)
        {
            SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);
            myHelpCanvasManager.helpCanvas.enabled = true;
        }
        
    }

    public void CancelHelp() {
        if (myHelpCanvasManager.helpCanvas.enabled)
        {
            SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);
            myHelpCanvasManager.helpCanvas.enabled = false;
        }
    }
}
