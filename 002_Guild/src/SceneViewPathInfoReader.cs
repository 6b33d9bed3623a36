/// <summary>
/// The scene views' path data (not part of this client): PanelLogicManager starts and stops it, and it holds nothing here.
/// </summary>
public class SceneViewPathInfoReader : Singleton<SceneViewPathInfoReader>
{
}
