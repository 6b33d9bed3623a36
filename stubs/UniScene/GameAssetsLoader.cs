// Plain stand-in for UniScene.GameAssetsLoader, the engine's model loader (no models here): it
// only sets the layer it is asked to.
using UnityEngine;

namespace UniScene
{
    public static class GameAssetsLoader
    {
        public delegate void PostLoadModelInit(Transform model);

        public static void InitCommonWithLayer(Transform model, int layer, ModelComponent components)
        {
            model.gameObject.layer = layer;
        }
    }

    /// <summary>The parts of a loaded model that InitCommonWithLayer sets up (flags).</summary>
    public enum ModelComponent
    {
        Particle = 1,
    }

    public enum ModelLODLevel
    {
        Default,
    }

    public enum AssetLoadOption
    {
        AsyncLoadPrefabOnly,
    }

    public enum VFXLODLevel
    {
        Default,
    }
}
