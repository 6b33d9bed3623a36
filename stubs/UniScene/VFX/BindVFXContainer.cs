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

        readonly Dictionary<uint, string> m_ids = new Dictionary<uint, string>();
        uint m_lastId;

        /// <summary>Plays the effect; the id stops it.</summary>
        public uint Play(string path, bool loop, Transform parent, Transform follow, int layer, float speed = 1f, float scale = 1f)
        {
            playing.Add(path);
            m_ids[++m_lastId] = path;
            return m_lastId;
        }

        public void Stop(uint id)
        {
            string path;
            if (m_ids.TryGetValue(id, out path))
            {
                m_ids.Remove(id);
                playing.Remove(path);
            }
        }

        public void StopAll()
        {
            playing.Clear();
            m_ids.Clear();
        }
    }
}
