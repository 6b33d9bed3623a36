using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// The game's running logs: each run writes into its own folder under WritablePath/Log,
    /// named after the time it started, one file for each log name.
    /// </summary>
    public class ULogFile
    {
        public static readonly ULogFile sharedInstance = new ULogFile();
        string m_folder;

        /// <summary>Adds a line (the time and the message) to the log of that name.</summary>
        public void LogEx(string logName, string msg)
        {
            if (m_folder == null)
            {
                m_folder = Path.Combine(FileUtils.WritablePath, "Log", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                Directory.CreateDirectory(m_folder);
            }
            File.AppendAllText(Path.Combine(m_folder, logName + ".log"), DateTime.Now.ToString("HH:mm:ss") + " " + msg + Environment.NewLine);
        }
    }
}
