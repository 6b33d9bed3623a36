/// <summary>
/// The equipment resolving's data (its panel is not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class EquipResolveManager : Singleton<EquipResolveManager>
{
    public void UninitializeData()
    {
    }
}
