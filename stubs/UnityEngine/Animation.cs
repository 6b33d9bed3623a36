// Stand-in for UnityEngine.Animation (the Unity engine is not rebuilt): nothing is animated; it
// keeps what it is told to play.
namespace UnityEngine
{
    public enum WrapMode
    {
        Loop = 2,
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
        BasedOnRenderers = 1,
    }

    /// <summary>An animation clip (none are loaded here).</summary>
    public class AnimationClip : Object
    {
    }

    /// <summary>One clip's settings on an Animation.</summary>
    public class AnimationState
    {
        public WrapMode wrapMode;
    }

    public class Animation : Behaviour
    {
        public WrapMode wrapMode;
        public AnimationCullingType cullingType;
        public string playing;
        readonly System.Collections.Generic.Dictionary<string, AnimationState> m_states = new System.Collections.Generic.Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (!m_states.TryGetValue(name, out state))
                {
                    m_states[name] = state = new AnimationState();
                }

                return state;
            }
        }

        /// <summary>The clip of that name; models carry no clips here, so null.</summary>
        public AnimationClip GetClip(string name)
        {
            return null;
        }

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public void Stop()
        {
            playing = null;
        }
    }
}
