// Stand-in for UnityEngine.LogType: the kinds of log messages.
namespace UnityEngine
{
    public enum LogType
    {
        Assert,
    }
}
