/// <summary>
/// The wings' logic: PanelLogicManager runs its lifecycle hooks, which have nothing to do here
/// (the wing panel keeps its own state).
/// </summary>
public class WingPanelLogic
{
    public void Initialize()
    {
    }

    public void Uninitialize()
    {
    }

    public void EnterGameCreateMsg()
    {
    }

    public void QuitGameDestoryMsg()
    {
    }

    public void EnterToLoginInitData()
    {
    }

    public void BackToLoginClearData()
    {
    }

    public void Tick(float deltaTime)
    {
    }
}
