// Stand-in for UnityEngine.Camera (the Unity engine is not rebuilt): nothing is drawn, so a
// point's screen position is the point itself.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }
}
