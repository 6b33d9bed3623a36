// Replaces the PoolManager plug-in's PoolManager: the pools by name.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
    public static readonly SpawnPools Pools = new SpawnPools();

    public class SpawnPools
    {
        readonly Dictionary<string, SpawnPool> m_pools = new Dictionary<string, SpawnPool>();

        public bool TryGetValue(string name, out SpawnPool pool)
        {
            return m_pools.TryGetValue(name, out pool) && pool != null;
        }

        /// <summary>A new pool on an object of that name.</summary>
        public SpawnPool Create(string name)
        {
            SpawnPool pool = new GameObject(name).AddComponent<SpawnPool>();
            m_pools[name] = pool;
            return pool;
        }
    }
}
