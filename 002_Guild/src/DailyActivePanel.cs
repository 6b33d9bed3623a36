using Common;

/// <summary>
/// The daily activeness page of the daily menu; DailyManager closes it with the daily panel.
/// </summary>
public class DailyActivePanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
