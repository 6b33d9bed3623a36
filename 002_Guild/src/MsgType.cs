/// <summary>
/// How SinglePanelMgr.MessagePanel shows a message: a prompt that goes by itself, or a box
/// that waits for its buttons.
/// </summary>
public enum MsgType
{
    SystemPrompt,
    SystemMsg,
    SystemMsgNew,
    TeamInvite,
}
