/// <summary>
/// The dark land's logic (its panels are not part of this client): whether the role is in the
/// dark land; PanelLogicManager runs its lifecycle hooks.
/// </summary>
public class DarkLandLogic
{
    public bool IsInDarkLand;

    public void EnterToLoginInitData()
    {
    }

    public void BackToLoginClearData()
    {
    }

    public void Tick(float deltaTime)
    {
    }

    public void ClearData()
    {
        IsInDarkLand = false;
    }
}
