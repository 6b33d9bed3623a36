// Stand-in for UnityEngine.Mathf (the Unity engine is not rebuilt): the maths the game calls.
namespace UnityEngine
{
    public static class Mathf
    {
        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }
    }
}
