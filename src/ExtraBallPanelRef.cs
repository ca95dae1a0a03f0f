/*
 * Marker component that GameplayMenusManager finds to reach the extra-ball panel.
 */
using UnityEngine;

public class ExtraBallPanelRef : MonoBehaviour {

    void Start () {
    }
  
}
