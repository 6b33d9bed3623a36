// Stand-in for UnityEngine.BoxCollider (the Unity engine is not rebuilt): its size and centre, kept.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 size;
        public Vector3 center;
    }
}
