// Replacement for the NGUI widget library: NGUITools helpers on the object tree.
using UnityEngine;

public static class NGUITools
{
    public static float soundVolume { get; set; } = 1f;

    // An instance of prefab under parent, at the parent's origin and layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
    }

    public static bool GetActive(GameObject go) => go != null && go.activeInHierarchy;
    public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            T comp = Existing<T>(t.gameObject);
            if (comp != null) return comp;
        }
        return null;
    }

    // The component if the object has one; unlike GetComponent, never makes one on a placeholder.
    internal static T Existing<T>(GameObject go) where T : Component
    {
        T[] all = go.GetComponents<T>();
        return all.Length > 0 ? all[0] : null;
    }
}
