/*
 * Keeps the score group at the horizontal centre of the main camera, 47% of the way up its pixel
 * height, and recomputes the position every frame.
 */
using UnityEngine;

public class ScorePosition : MonoBehaviour {

    private Transform scoreGroupTrasform;
    private Vector3 scoreGroupPos;
    private Camera mainCam;

    public float numberToMjultiplyByPixelHeight;

    void Start()
    {
        // Overwritten in Start, so an inspector value for this field has no effect.
        numberToMjultiplyByPixelHeight = 0.47f;
        scoreGroupTrasform = gameObject.GetComponent<Transform>();
        mainCam = Camera.main;
        // On a 1080x1920 camera, this converts the screen point (540, 902.4) into a world position
        // nearClipPlane units in front of the camera.
        scoreGroupPos = mainCam.ScreenToWorldPoint(new Vector3(mainCam.pixelWidth * 0.5f, mainCam.pixelHeight * numberToMjultiplyByPixelHeight, mainCam.nearClipPlane));
        scoreGroupTrasform.position = scoreGroupPos;
    }

    private void Update()
    {
        scoreGroupPos = mainCam.ScreenToWorldPoint(new Vector3(mainCam.pixelWidth * 0.5f, mainCam.pixelHeight * numberToMjultiplyByPixelHeight, mainCam.nearClipPlane));
        scoreGroupTrasform.position = scoreGroupPos;
    }
}
