using Common;
using Network.Messages;

/// <summary>
/// The rift, opened from the rift NPC: how many rifts the player has done today
/// (DailyManager.Time_DailyCount, daily count 6.1).
/// </summary>
public class RiftPanel : UIScene
{
    public static RiftPanel Open(GS2U_RequestRiftNpcInfo msg)
    {
        RiftPanel panel = UIManager.Instance.FindUISceneByType<RiftPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<RiftPanel>("UI/Panel/Rift/RiftPanel");
        }

        panel.gameObject.SetActive(true);
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }

    /// <summary>Shows the panel afresh: the rifts done today.</summary>
    public void Reset()
    {
        transform.Find("Count").GetComponent<UILabel>().text = Daily.DailyManager.Instance.Time_DailyCount.ToString();
    }
}
