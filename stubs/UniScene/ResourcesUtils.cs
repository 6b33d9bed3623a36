// Plain stand-in for UniScene.ResourcesUtils, the engine's asset lookup: an asset exists when the
// Resources folder holds its file.
using System.IO;

namespace UniScene
{
    public static class ResourcesUtils
    {
        /// <summary>Whether the asset at the path (under Resources) with that extension exists.</summary>
        public static bool ExistAsset(string path, string extension)
        {
            return File.Exists(Path.Combine(UnityEngine.Resources.Folder, path + extension));
        }
    }
}
