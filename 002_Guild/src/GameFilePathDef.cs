/// <summary>
/// The folders of the game's data files.
/// </summary>
public static class GameFilePathDef
{
    public const string MinimapDirPath = "Minimap";
}
