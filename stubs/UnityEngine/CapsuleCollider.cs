// Stand-in for UnityEngine.CapsuleCollider (the Unity engine is not rebuilt): its radius.
namespace UnityEngine
{
    public class CapsuleCollider : Component
    {
        public float radius;
    }
}
