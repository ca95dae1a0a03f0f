using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The parent of a bonus target set: the target, its barrier, the fixed and animated bonus texts.
/// BallManager fades the barrier and turns the set's colliders into triggers when the target is
/// hit.
/// </summary>
public class BonusTargetManager : MonoBehaviour {

    [HideInInspector]
    public Animator bonusTargetAnimatedTextAnim;
    [HideInInspector]
    public SpriteRenderer bonusTargetBarrierRenderer;
    [HideInInspector]
    public Text bonusTargetFixedText;
    [HideInInspector]
    public Collider2D[] bonusTargetColliders;

    void Start()
    {
        bonusTargetAnimatedTextAnim = gameObject.GetComponentInChildren<Animator>();
        bonusTargetBarrierRenderer = gameObject.GetComponentInChildren<SpriteRenderer>();
        bonusTargetFixedText = gameObject.GetComponentInChildren<Text>();
        bonusTargetColliders = gameObject.GetComponentsInChildren<Collider2D>();
    }
}
