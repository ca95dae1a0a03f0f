using UnityEngine;

/// <summary>
/// Parent of the best line and its arrows. BallManager hides the arrows once the ball crosses the
/// line.
/// </summary>
public class BestArrowSwitch : MonoBehaviour {

    SpriteRenderer[] bestArrowRenderers;

    void Start()
    {
        bestArrowRenderers = gameObject.GetComponentsInChildren<SpriteRenderer>();
    }

    public void HideBestArrows()
    {
        for (int i = 0; i < bestArrowRenderers.Length; i++)
        {
            bestArrowRenderers[i].enabled = false;
        }
    }
}
