/*
 * Places the jackpot icon group at fixed fractions of the orthographic view's world width and
 * height. It repeats this every frame so the position follows changes in screen size or camera
 * size.
 */
using UnityEngine;

public class JackpotIconGroupPosition : MonoBehaviour {

    private Transform jackpotIconGroupTrasform;
    private Vector3 jackpotIconGroupPos;
    private Camera mainCam;

    public float numByPixelHeigh, numByPixelWidth;

    private float width, height;

    void Start()
    {
        numByPixelHeigh = 0.428f;
        numByPixelWidth = 0.284f;
        mainCam = Camera.main;
        jackpotIconGroupTrasform = gameObject.GetComponent<Transform>();
        // For example, an orthographic size of 5 gives a height of 10. On a 1920x1080 screen the
        // width is 10 × 1920 / 1080 ≈ 17.78, so the position is about (5.05, 4.28, 0).
        height = mainCam.orthographicSize * 2.0f;
        // height is a float, so the multiplication happens first and the division by Screen.height
        // is done in float, not integer, arithmetic.
        width = height * Screen.width / Screen.height;

        jackpotIconGroupPos = new Vector3(width * numByPixelWidth, height * numByPixelHeigh, 0.0f);

        jackpotIconGroupTrasform.position = jackpotIconGroupPos;
    }

    private void Update()
    {
        
        height = mainCam.orthographicSize * 2.0f;
        width = height * Screen.width / Screen.height;
        jackpotIconGroupPos = new Vector3(width * numByPixelWidth, height * numByPixelHeigh, 0.0f);

        jackpotIconGroupTrasform.position = jackpotIconGroupPos;
    }
}
