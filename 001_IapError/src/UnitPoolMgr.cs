using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes the units of a game scene from Resources "Units/Unit" (pets from "Units/Pet"), named by
/// key ("UNIT_&lt;nick&gt;", "ENEMY", "NPC"), and keeps them until ClearUnitPool.
/// </summary>
public class UnitPoolMgr : Immortal<UnitPoolMgr>
{
    readonly List<GameObject> pool = new List<GameObject>();

    public void GetUnitPool(string key, Action<Unit> callback)
    {
        GameObject go = Instantiate(Resources.Load("Units/Unit")) as GameObject;
        go.name = key;
        pool.Add(go);
        callback(go.GetComponent<Unit>());
    }

    public void GetPetPool(Action<Pet> callback)
    {
        GameObject go = Instantiate(Resources.Load("Units/Pet")) as GameObject;
        pool.Add(go);
        callback(go.GetComponent<Pet>());
    }

    /// <summary>
    /// Destroys the units still alive and forgets them.
    /// </summary>
    public void ClearUnitPool()
    {
        for (int i = 0; i < pool.Count; i++)
        {
            if (pool[i] != null)
            {
                Destroy(pool[i]);
            }
        }
        pool.Clear();
    }
}
