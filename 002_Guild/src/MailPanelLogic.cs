/// <summary>
/// The mail panel's logic (mail is not part of this client): PanelLogicManager runs its lifecycle hooks, which have nothing to do here.
/// </summary>
public class MailPanelLogic
{
    public void Initialize()
    {
    }

    public void Uninitialize()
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
