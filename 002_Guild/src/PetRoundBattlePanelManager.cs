/// <summary>
/// The pet round battle's data (that battle is not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class PetRoundBattlePanelManager : Singleton<PetRoundBattlePanelManager>
{
}
