/// <summary>
/// The pet round battle result's logic (that battle is not part of this client): PanelLogicManager runs its lifecycle hooks, which have nothing to do here.
/// </summary>
public class PetRoundBattleResultLogic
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
