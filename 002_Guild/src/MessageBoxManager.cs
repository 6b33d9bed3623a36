/// <summary>
/// Closes the game's message box.
/// </summary>
public class MessageBoxManager : Singleton<MessageBoxManager>
{
    /// <summary>Closes the open message box, if there is one.</summary>
    public void ClosePanel()
    {
        SinglePanelMgr.ClosePanel<MessageBox>();
    }
}
