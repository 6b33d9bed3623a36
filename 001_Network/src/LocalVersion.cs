/// <summary>
/// Whether this is a developers' build (those show the settings button).
/// </summary>
public class LocalVersion : Singleton<LocalVersion>
{
    public bool developer;
}
