using UnityEngine;

/// <summary>
/// The jackpot icons of the top-right group, one for each jackpot pickup of a set. An icon is lit
/// when its pickup is taken.
/// </summary>
public class JackpotPickupReferences : MonoBehaviour {

    [HideInInspector]
    public SpriteRenderer[] jackpotIcons;

    void Awake()
    {
        jackpotIcons = gameObject.GetComponentsInChildren<SpriteRenderer>();
    }

    public void DisableJackpotIcons()
    {
        for (int i = 0; i < jackpotIcons.Length; i++)
        {
            jackpotIcons[i].enabled = false;
        }
    }
}
