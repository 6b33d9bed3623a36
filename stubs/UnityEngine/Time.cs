// Stand-in for UnityEngine.Time (the Unity engine is not rebuilt): the frame clock that
// EngineLoop.RunFrame advances.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime
        {
            get { return time; }
        }
    }
}
