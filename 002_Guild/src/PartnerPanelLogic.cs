/// <summary>
/// The partners' logic (partners are not part of this client): the partner tasks done today by
/// task id (daily counter 22); PanelLogicManager runs its lifecycle hooks.
/// </summary>
public class PartnerPanelLogic
{
    public readonly System.Collections.Generic.Dictionary<uint, uint> taskCounts = new System.Collections.Generic.Dictionary<uint, uint>();

    public void HandleTaskCount(uint taskId, uint count)
    {
        taskCounts[taskId] = count;
    }

    public void EnterToLoginInitData()
    {
    }

    public void BackToLoginClearData()
    {
    }
}
