// Plain stand-in for UniScene.EquipTool, which dresses a model in its suit (no models here).
using UnityEngine;

namespace UniScene
{
    public static class EquipTool
    {
        public enum Usage
        {
            Default,
            UI,
        }

        public static void MakeSuit(Transform root, Usage usage)
        {
        }
    }
}
