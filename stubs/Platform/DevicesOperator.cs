// Plain stand-in for the device's photo picker: this machine has no camera or gallery, so the
// picked photo is the file a caller names.
namespace PlatformHelper
{
    public static class DevicesOperator
    {
        /// <summary>The path of the photo last picked.</summary>
        public static string photoPath = string.Empty;
    }
}
