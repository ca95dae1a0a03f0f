/*
 * Hides its own object in Start, after BallShopManager has already found it in Awake.
 */
using UnityEngine;

public class OkCancelOptions : MonoBehaviour {

    void Start() {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }

        
    }
}
