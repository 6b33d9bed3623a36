// Plain stand-in for UniScene.VFX.BindVFXContainer: effects bound to one transform (none drawn).
using System.Collections.Generic;
using UnityEngine;

namespace UniScene.VFX
{
    public class BindVFXContainer
    {
        public Transform target;
        public readonly List<string> playing = new List<string>();

        public void Bind(Transform target)
        {
            this.target = target;
        }

        public void Play(string path, bool loop, Transform parent, Transform follow, int layer, float speed, float scale)
        {
            playing.Add(path);
        }

        public void StopAll()
        {
            playing.Clear();
        }
    }
}
