/// <summary>
/// A button of a message box: its text and what a click on it runs. buttonFunc is the same
/// click without the clicked object.
/// </summary>
public class ButtonInformation
{
    public string buttonName;
    public UIEventListener.VoidDelegate buttonDelegate;

    EventDelegate.Callback m_func;

    public EventDelegate.Callback buttonFunc
    {
        get { return m_func; }
        set
        {
            m_func = value;
            buttonDelegate = value == null ? null : new UIEventListener.VoidDelegate(go => value());
        }
    }
}
