using System;
using UnityEngine;

/// <summary>
/// Loads the map of a game scene (Resources "Map/&lt;name&gt;", a blank placeholder while map art is
/// not in the tree) and hands it over once it is in the scene.
/// </summary>
public class InGameMapMgr : Immortal<InGameMapMgr>
{
    public GameObject NowMap;

    /// <summary>
    /// keep true keeps the map across scene loads.
    /// </summary>
    public void LoadMap(string mapName, Action<GameObject> onLoaded, bool keep)
    {
        NowMap = Instantiate(Resources.Load("Map/" + mapName)) as GameObject;
        NowMap.name = mapName;
        if (keep)
        {
            DontDestroyOnLoad(NowMap);
        }

        if (onLoaded != null)
        {
            onLoaded(NowMap);
        }
    }
}
