// Stand-in for UnityEngine.Animation (the Unity engine is not rebuilt): nothing is animated; it
// keeps what it is told to play.
namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
        BasedOnRenderers = 1,
    }

    public class Animation : Behaviour
    {
        public WrapMode wrapMode;
        public AnimationCullingType cullingType;
        public string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }
    }
}
