using UnityEngine;

/// <summary>
/// Instantiates prefabs from Resources. UI prefabs live under "UI/" and are named by their UI path.
/// </summary>
public static class ResourceMgr
{
    public static GameObject InstantiateUI(string path)
    {
        return Instantiate<GameObject>("UI/" + path);
    }

    /// <summary>
    /// Null when nothing is loaded from path.
    /// </summary>
    public static T Instantiate<T>(string path) where T : Object
    {
        Object prefab = Resources.Load(path);
        if (prefab == null)
        {
            return null;
        }
        return Object.Instantiate(prefab) as T;
    }
}
