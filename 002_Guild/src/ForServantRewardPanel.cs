using Common;

/// <summary>
/// The servants lottery's reward, open while a draw is shown; while it is, DailyManager keeps
/// the lottery money from changing the servants panel.
/// </summary>
public class ForServantRewardPanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
