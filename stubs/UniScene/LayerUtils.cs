// Plain stand-in for UniScene.LayerUtils, the engine's render and raycast layers.
namespace UniScene
{
    public static class LayerUtils
    {
        public const int IgnoreRaycast = 2;
        public const int UI = 5;
        public const int SceneObject = 8;
        public const int Role = 9;
        public const int MissionObjection = 10;
        public const int UnselectableObj = 11;
        public const int UIRole = 12;
        public const int UITop = 13;
    }
}
