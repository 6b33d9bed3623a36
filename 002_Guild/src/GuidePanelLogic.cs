/// <summary>
/// The beginner's guide's logic (the guide is not part of this client): PanelLogicManager runs its lifecycle hooks, which have nothing to do here.
/// </summary>
public class GuidePanelLogic
{
    public void Tick(float deltaTime)
    {
    }

    public void QuitGameData()
    {
    }
}
