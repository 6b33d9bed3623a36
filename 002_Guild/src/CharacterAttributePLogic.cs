/// <summary>
/// The character attribute panel's logic (the panel is not part of this client): PanelLogicManager runs its lifecycle hooks, which have nothing to do here.
/// </summary>
public class CharacterAttributePLogic
{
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
}
