using Common;

/// <summary>The camera setting panel, opened from the main screen's system button; it closes with its close button.</summary>
public class CameraSetting : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
