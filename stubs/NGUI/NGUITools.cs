// Stand-in for NGUI's NGUITools: adding, finding and showing children, and setting layers.
using UnityEngine;

public static class NGUITools
{
    /// <summary>A copy of the prefab as a child of parent, placed at its origin, on its layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.layer = parent.layer;
        return go;
    }

    /// <summary>The object's component of type T, added when it has none.</summary>
    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        return comp != null ? comp : go.AddComponent<T>();
    }

    /// <summary>Shows or hides the object (nothing when it is null).</summary>
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    /// <summary>The T of the first object of that name at or below root, or null.</summary>
    public static T FindChildComponent<T>(Transform root, string name) where T : Component
    {
        if (root.name == name)
        {
            return root.GetComponent<T>();
        }

        foreach (Transform child in root)
        {
            T found = FindChildComponent<T>(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>Puts the object and all below it on the layer.</summary>
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform)
        {
            SetLayer(child.gameObject, layer);
        }
    }
}
