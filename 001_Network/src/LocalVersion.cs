/// <summary>
/// The version of this build, and whether it is a developers' build (those show the settings
/// button).
/// </summary>
public class LocalVersion : Singleton<LocalVersion>
{
    public string version = AppVersionForLocalVersion.APP_VERSION;
    public bool developer;
}
