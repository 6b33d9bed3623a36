// Plain stand-in for UniScene.GameAssetsLoader, the engine's model loader (no models here): a
// loaded model is an empty object named after its path; it sets the layer it is asked to.
using UnityEngine;

namespace UniScene
{
    public static class GameAssetsLoader
    {
        public delegate void PostLoadModelInit(Transform model);

        /// <summary>Loads the model at a path at once.</summary>
        public static ResHolder LoadModelFromFile(string path)
        {
            ResHolder res = new ResHolder(path);
            res.transform = new GameObject(path).transform;
            return res;
        }

        /// <summary>Unloads a loaded model and clears the caller's reference.</summary>
        public static void Unload(ref Transform model)
        {
            if (model != null)
            {
                Object.Destroy(model.gameObject);
            }

            model = null;
        }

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
