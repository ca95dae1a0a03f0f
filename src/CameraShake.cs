using UnityEngine;
using System.Collections;

/// <summary>
/// On the main camera. BallManager starts Shake by name when a bonus target is hit.
/// </summary>
public class CameraShake : MonoBehaviour {

    public float shakeDuration;
    public float shakeAmount;

    IEnumerator Shake()
    {
        Vector3 originalPos = transform.position;
        float elapsed = 0f;

        // Each frame the camera is moved by a random offset around where it was, then put back.
        while (elapsed < shakeDuration)
        {
            transform.position = new Vector3(originalPos.x + Random.Range(-shakeAmount, shakeAmount), originalPos.y + Random.Range(-shakeAmount, shakeAmount), originalPos.z);
            elapsed += Time.deltaTime;
            yield return null;
        }

        transform.position = originalPos;
    }
}
