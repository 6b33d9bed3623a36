/// <summary>
/// The looked-at player's attributes (that panel is not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class LookInfoRPAttribute : Singleton<LookInfoRPAttribute>
{
}
