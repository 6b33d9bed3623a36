using Common;

/// <summary>
/// An egg event's reward: the event's id, from the server's event result.
/// </summary>
public class EggRewardPanel : UIScene
{
    public static EggRewardPanel Open(int eventId)
    {
        EggRewardPanel panel = UIManager.Instance.FindUISceneByType<EggRewardPanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<EggRewardPanel>("UI/Panel/EggReward/EggRewardPanel");
        }

        panel.gameObject.SetActive(true);
        panel.transform.Find("EventId").GetComponent<UILabel>().text = eventId.ToString();
        return panel;
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
