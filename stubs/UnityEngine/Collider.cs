// Stand-in for UnityEngine.Collider (the Unity engine is not rebuilt): what takes clicks; a
// switched-off collider takes none.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }
}
