/*
 * SetPosition moves this object under the target's parent, resets its transform and puts the
 * Offset child at the target's position; Close destroys it.
 */
using UnityEngine;

public class MissHintEffect : UIScene
{
    private Transform m_offset;
    private void Awake()
    {
        m_offset = transform.FindChild("Offset");
    }

    public void Close()
    {
        GameObject.Destroy(gameObject);
    }

    public void SetPosition(Transform trs)
    {
        gameObject.transform.parent = trs.parent;
        Common.UnityUtils.Reset(this.transform);
        m_offset.position = trs.position;
    }
}
