// Replaces the PoolManager plug-in's SpawnPool: a named pool, an object of its own that holds the
// copies it spawned.
using UnityEngine;

public class SpawnPool : MonoBehaviour
{
    /// <summary>
    /// A despawned copy of the prefab (a hidden child of that name) shown again, or else a new
    /// copy, taken into the pool as one of its children.
    /// </summary>
    public Transform Spawn(Transform prefab)
    {
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf && child.name == prefab.name)
            {
                child.gameObject.SetActive(true);
                return child;
            }
        }
        Transform instance = Object.Instantiate(prefab.gameObject).transform;
        instance.name = prefab.name;
        instance.parent = transform;
        return instance;
    }

    /// <summary>Gives a spawned object back: it goes out of sight.</summary>
    public void Despawn(Transform instance)
    {
        if (instance != null)
        {
            instance.gameObject.SetActive(false);
        }
    }
}
