/// <summary>
/// The death loss's logic (not part of this client): PanelLogicManager runs its lifecycle hooks, which have nothing to do here.
/// </summary>
public class DeadLostLogic
{
}
