// Stand-in for UnityEngine.ParticleSystem (the Unity engine is not rebuilt): nothing is drawn; it
// keeps whether it plays.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }
}
