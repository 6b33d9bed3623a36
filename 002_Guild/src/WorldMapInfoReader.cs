/// <summary>
/// The world map's path data (not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class WorldMapInfoReader : Singleton<WorldMapInfoReader>
{
}
