using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's logs: the folders of its runs, and sending a log. Plain stand-in for the log
/// service: a sent log is added to a file named after it in the report folder
/// (CrashReporter.reportPath).
/// </summary>
public static class LogUploader
{
    /// <summary>The run folders under WritablePath/Log, oldest first.</summary>
    public static List<string> GetLogDirs()
    {
        string root = Common.FileUtils.WritablePath + "/Log";
        var dirs = new List<string>(Directory.Exists(root) ? Directory.GetDirectories(root) : new string[0]);
        dirs.Sort(System.StringComparer.Ordinal);
        return dirs;
    }

    public static void LogHandler(string name, string content, LogType type)
    {
        Directory.CreateDirectory(CrashReporter.reportPath);
        File.AppendAllText(Path.Combine(CrashReporter.reportPath, name + ".log"), type + ": " + content + System.Environment.NewLine);
    }
}
