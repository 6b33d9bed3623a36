using Common;

/// <summary>
/// Plain stand-in for the transformation panel, whose pages are not part of this client: it
/// opens and closes.
/// </summary>
public class TransformPanel : UIScene
{
    void Awake()
    {
        UIEventListener.Get(transform.Find("ButtonClose").gameObject).onClick = go => UIManager.Instance.CloseScene(this, true);
    }
}
