using System.IO;

/// <summary>
/// Plain stand-in for the crash and log reporting service: a report is written as a file named
/// after it into the report folder (the settings' reportPath), under its kind.
/// </summary>
public static class CrashReporter
{
    /// <summary>Where reports go; the start sets it from the settings.</summary>
    public static string reportPath = "Reports";

    public static void Report(string kind, string content, string name)
    {
        string folder = Path.Combine(reportPath, kind);
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, name), content);
    }
}
