/*
 * Deactivates its own button object as soon as Start runs.
 */
using UnityEngine;

public class RestorePurchasesButtonOnOff : MonoBehaviour {

    void Start() {

        gameObject.SetActive(false);
        
    }

}
