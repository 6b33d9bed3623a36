/// <summary>
/// The world war panels' logic (those panels are not part of this client): PanelLogicManager runs its lifecycle hooks, which have nothing to do here.
/// </summary>
public class KingWarWorldPanelLogic
{
}
