/*
 * Provides named object pools from the PoolManager registry. A pool is created on first request
 * and parented under one shared scene object named "[GameObjectPool]". Initialize must run before
 * GetPool creates a pool, because the new pool's transform is attached to that node. Uninitialize
 * destroys the node and clears the field, so a later Initialize builds it again.
 */
using UnityEngine;

public class GameObjectPool : Singleton<GameObjectPool>
{
	const string Name = "[GameObjectPool]";
	GameObject m_node = null;

    public SpawnPool GetPool(string name) { 
        SpawnPool value;
        if (!PoolManager.Pools.TryGetValue(name.ToString(), out value))
        {
            value = PoolManager.Pools.Create(name.ToString());
            value.transform.parent = m_node.transform;
        }

        return value;
    }

    public SpawnPool GetPool(PoolName name)
    {
        return GetPool(name.ToString());
    }

    bool TryGetPool(PoolName name, out SpawnPool value) { return PoolManager.Pools.TryGetValue(name.ToString(), out value); }
    bool TryGetPool(string name, out SpawnPool value) { return PoolManager.Pools.TryGetValue(name.ToString(), out value); }

    public override void Initialize()
    {
        if (m_node == null)
        {
            // Reuses a child already present under the root with this name before creating a new
            // object.
            Transform node = Common.Root.root.FindChild(Name);
            if (node == null)
            {
                GameObject go = new GameObject(Name);
                node = go.transform;
            }
            m_node = node.gameObject;
            m_node.transform.parent = Common.Root.root;
        }
    }

    public override void Uninitialize()
    {
        if (m_node != null)
        {
            GameObject.Destroy(m_node);
            m_node = null;
        }
    }
}
