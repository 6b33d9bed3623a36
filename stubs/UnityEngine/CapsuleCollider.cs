// Stand-in for UnityEngine.CapsuleCollider (the Unity engine is not rebuilt): its radius and height.
namespace UnityEngine
{
    public class CapsuleCollider : Component
    {
        public float radius;
        public float height;
    }
}
