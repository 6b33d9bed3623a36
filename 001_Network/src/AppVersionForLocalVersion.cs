/// <summary>
/// Holds the application version string as a compile-time constant.
/// </summary>
public class AppVersionForLocalVersion
{
    public const string APP_VERSION = "3.4.0";
}
