// Plain stand-in for UniScene.DirectionMarkVFX, the selection ring under a world object: its
// scale is the object's body radius.
namespace UniScene
{
    public static class DirectionMarkVFX
    {
        public static float GetAlliedRingScale(Object owner, float radius)
        {
            return radius;
        }
    }
}
