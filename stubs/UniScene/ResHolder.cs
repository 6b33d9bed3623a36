// Plain stand-in for UniScene.ResHolder, a handle to a loading model: valid once given a path.
using UnityEngine;

namespace UniScene
{
    public class ResHolder
    {
        public readonly string path;
        /// <summary>Whether the model is still loading; models load at once here.</summary>
        public bool async;
        /// <summary>The loaded model.</summary>
        public Transform transform;

        public ResHolder(string path)
        {
            this.path = path;
        }

        public static implicit operator Transform(ResHolder res)
        {
            return res == null ? null : res.transform;
        }

        public static implicit operator bool(ResHolder res)
        {
            return res != null && !string.IsNullOrEmpty(res.path);
        }
    }
}
