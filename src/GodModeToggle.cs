/*
 * Flips the session godMode flag and recolours every Image under this object's parent. While
 * godMode is on the images are black, and while it is off their RGB values are set to 255. Each
 * image keeps the alpha captured in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class GodModeToggle : MonoBehaviour {

    private Image[] titleImages;
    private float[] initialTitleImagesAlfaValues;

    private void Start()
    {
        
        // GetComponentsInChildren called on the parent also returns the parent's own Image and
        // this object's Image.
        titleImages = gameObject.transform.parent.gameObject.GetComponentsInChildren<Image>();
        initialTitleImagesAlfaValues = new float[titleImages.Length];
        // The starting alphas are stored by index, so the colour loops rely on titleImages keeping
        // the same order.
        for (int s = 0; s < titleImages.Length; s++)
        {          
                initialTitleImagesAlfaValues[s] = titleImages[s].color.a;
            
        }  
    }

    public void ToggleGodMode() {
        SessionGameData.sessionGameDataInstance.godMode = !SessionGameData.sessionGameDataInstance.godMode;

        if (SessionGameData.sessionGameDataInstance.godMode)
        {
            for (int s = 0; s < titleImages.Length; s++)
            {
                titleImages[s].color = new Color(0, 0, 0, initialTitleImagesAlfaValues[s]);
            } 
        }
        else
        {
            for (int s = 0; s < titleImages.Length; s++)
            {
                titleImages[s].color = new Color(255, 255, 255, initialTitleImagesAlfaValues[s]);
            }

        }
    }
}
