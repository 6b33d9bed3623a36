/// <summary>
/// The developers' log that is written over the screen; here it goes to the running logs.
/// </summary>
public static class ScreenLog
{
    public static void Log(string text)
    {
        Common.ULogFile.sharedInstance.LogEx("ScreenLog", text);
    }
}
