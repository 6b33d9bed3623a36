/// <summary>
/// The transformations' data (their panel is not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class TransformManager : Singleton<TransformManager>
{
    public void UninitializeData()
    {
    }
}
