/*
 * Spawns and despawns pooled instances through the PathologicalGames PoolManager.Pools registry,
 * looking pools up by name. Spawn calls return null when the named pool is missing, and the
 * string-prefab overload also returns null when the prefab name is missing, so callers must check
 * the result. Despawn can target one pool or search every registered pool. CreatePool and
 * DestroyPool add and remove named pools, and new pools are parented under this object's
 * transform.
 */
using System.Collections.Generic;
using UnityEngine;

using PathologicalGames;

public class GK_PoolManager : Immortal<GK_PoolManager> {

	public GK_PoolManager()
	{
	}

	/// Spawns the target via the spawnPool's object cache system
	/// pool Name is something used to search target.
	public Transform Spawn(string poolName,
				string prefabName,
				Vector3 spawnPos,
				Quaternion spawnRot,
				Transform parent,
				Vector3 scale, float speed = 1.0f)
	{
		SpawnPool sp = null;
		if (PoolManager.Pools.TryGetValue(poolName, out sp) == false) return null;
		// A pool can exist without this prefab name in its prefabs table, so both lookups must
		// succeed before sp.Spawn runs.
		if (sp.prefabs.ContainsKey(prefabName) == false) return null;

		Transform tf = sp.Spawn(prefabName, spawnPos, spawnRot, parent);
		// Scale is set after spawning, so it replaces whatever scale the reused instance still
		// had.
		tf.localScale = scale;
		return tf;
	}
	public Transform Spawn(string poolName,
				Transform prefabTrans,
				Vector3 spawnPos,
				Quaternion spawnRot,
				Transform parent,
				Vector3 scale, float speed = 1.0f)
	{
		SpawnPool sp = null;
		if (PoolManager.Pools.TryGetValue(poolName, out sp) == false) return null;

		Transform tf = sp.Spawn (prefabTrans, spawnPos, spawnRot, parent );
		tf.localScale = scale;
		// Effect speed is held to 0.5 to 4: a speed of 10 runs at 4, and 0.1 runs at 0.5.
		NsEffectManager.AdjustSpeedRuntime(tf.gameObject, Mathf.Clamp(speed, 0.5f, 4f));
		return tf;
	}

	public void Despawn(Transform target)
	{
		// Every pool that reports the target as spawned despawns it, so the caller does not need
		// to know which pool owns the instance.
		foreach( KeyValuePair<string, SpawnPool> kvp in PoolManager.Pools )
		{
			if(kvp.Value.IsSpawned(target))
			{
				Despawn(kvp.Value, target);
			}
		}
	}
	public void Despawn(string poolName, Transform target)
	{
		SpawnPool sp = null;
		if( PoolManager.Pools.TryGetValue(poolName, out sp) == false ) return;

		Despawn(sp, target);
	}
	public void Despawn(SpawnPool spawnPool, Transform target)
	{
		if(null == spawnPool || null == target)
			return;

		if(spawnPool.IsSpawned(target)) {
			// The despawned instance is moved back under the pool's own transform.
			spawnPool.Despawn( target, spawnPool.transform);
		}
	}

	public void AddPrefabPool()
	{
	}

	/// 새 풀 추가, 이미 같은 거 있으면 패스
	public SpawnPool CreatePool(string poolName)
	{
		SpawnPool sp = null;
		// Asking for an existing name returns that pool unchanged instead of creating a duplicate.
		if(PoolManager.Pools.TryGetValue(poolName, out sp)) return sp;

		sp = PoolManager.Pools.Create( poolName );
		sp.transform.SetParent( this.transform );
		return sp;
	}

	/// 그 이름에 해당하는 Pool 제거
	public bool DestroyPool(string poolName)
	{
		return PoolManager.Pools.Destroy( poolName );
	}

}
