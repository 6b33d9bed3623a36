// Plain stand-in for the device's battery: this machine has none, so it states a full battery
// that is not charging.
namespace PlatformHelper
{
    public static class MobileInfoInterface
    {
        /// <summary>The battery's charge, from 0 to 1.</summary>
        public static float GetBatteryRemain()
        {
            return 1f;
        }

        public static bool GetBatteryCharging()
        {
            return false;
        }
    }
}
