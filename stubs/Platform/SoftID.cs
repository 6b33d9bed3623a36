// Plain stand-in for the device's id, which names the logs it sends: here the machine's name.
namespace PlatformHelper
{
    public static class SoftID
    {
        public static string id
        {
            get { return System.Environment.MachineName; }
        }
    }
}
