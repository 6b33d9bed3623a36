/// <summary>
/// How urgent a message of SinglePanelMgr.MessagePanel is.
/// </summary>
public enum MsgPriority
{
    Low,
}
