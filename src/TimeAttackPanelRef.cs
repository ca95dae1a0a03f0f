using UnityEngine;

/// <summary>
/// Marker component that lets ScoreManager find the time attack panel.
/// </summary>
public class TimeAttackPanelRef : MonoBehaviour {

}
