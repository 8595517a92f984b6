// Stand-in for FX Maker's FxMakerPoolItem: an effect instance that returns itself to its pool.
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class FxMakerPoolItem : MonoBehaviour
{
	/// Despawns the effect into the pool that spawned it; an effect from no pool is destroyed.
	public void ManualDespawn()
	{
		foreach (KeyValuePair<string, SpawnPool> kvp in PoolManager.Pools)
		{
			if (kvp.Value.IsSpawned(transform))
			{
				kvp.Value.Despawn(transform, kvp.Value.group);
				return;
			}
		}
		Destroy(gameObject);
	}
}
