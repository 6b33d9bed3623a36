// Stand-in for UnityEngine.Texture2D (the Unity engine is not rebuilt): a texture by name; no
// pixels.
namespace UnityEngine
{
    public class Texture2D : Object
    {
    }
}
