using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// The folders the game uses on the machine.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>Where the game writes its own files (its logs): a folder beside the program.</summary>
        public static string WritablePath = Path.Combine(AppContext.BaseDirectory, "Writable").Replace('\\', '/');
    }
}
