// Plain stand-in for the scene engine's effect player (no effects are drawn): it hands out an id
// for each effect played and keeps the ones still playing.
using System.Collections.Generic;
using UnityEngine;

namespace UniScene.VFX
{
    public class VFXPlayer
    {
        uint m_nextId;
        public readonly Dictionary<uint, string> playing = new Dictionary<uint, string>();

        public uint Play(string path, bool loop, Transform parent, Transform follow, int layer, float speed, float scale, object userData, bool autoDestroy, bool worldSpace)
        {
            playing[++m_nextId] = path;
            return m_nextId;
        }

        public void Stop(uint id)
        {
            playing.Remove(id);
        }
    }
}
