/// <summary>
/// The fixed equipment exchange's logic (its panel is not part of this client): PanelLogicManager runs its lifecycle hooks, which have nothing to do here.
/// </summary>
public class FixedEquipExchangeLogic
{
    public void EnterToLoginInitData()
    {
    }

    public void BackToLoginClearData()
    {
    }
}
