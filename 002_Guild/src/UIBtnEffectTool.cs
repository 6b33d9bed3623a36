using UnityEngine;

/// <summary>
/// Hangs effects on the UI's buttons.
/// </summary>
public class UIBtnEffectTool : Singleton<UIBtnEffectTool>
{
    /// <summary>
    /// Puts the ring effect that marks a button with something to take on the button, drawn at
    /// that depth and size (no effects are drawn here: it is an object named SkillRing).
    /// </summary>
    public GameObject AddSkillRingAsChild(GameObject parent, int depth, Vector2? size)
    {
        GameObject ring = new GameObject("SkillRing");
        ring.transform.parent = parent.transform;
        ring.transform.localPosition = Vector3.zero;
        return ring;
    }
}
