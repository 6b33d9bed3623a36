/// <summary>
/// The weapon improving's data (its panel is not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class WeaponImproveManager : Singleton<WeaponImproveManager>
{
    public void UninitializeData()
    {
    }
}
