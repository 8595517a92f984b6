// Stand-in for the PathologicalGames PoolManager: named pools that reuse instances of prefabs.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict : IEnumerable<KeyValuePair<string, SpawnPool>>
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		/// Throws KeyNotFoundException for a pool that does not exist.
		public SpawnPool this[string key]
		{
			get
			{
				SpawnPool sp;
				if (!pools.TryGetValue(key, out sp)) throw new KeyNotFoundException("No SpawnPool named " + key);
				return sp;
			}
			set { pools[key] = value; }
		}

		public bool TryGetValue(string poolName, out SpawnPool spawnPool) { return pools.TryGetValue(poolName, out spawnPool); }
		public bool ContainsKey(string poolName) { return pools.ContainsKey(poolName); }

		/// A new GameObject "<poolName>Pool" carrying the pool.
		public SpawnPool Create(string poolName)
		{
			SpawnPool sp = new GameObject(poolName + "Pool").AddComponent<SpawnPool>();
			sp.poolName = poolName;
			pools[poolName] = sp;
			return sp;
		}

		public bool Destroy(string poolName)
		{
			SpawnPool sp;
			if (!pools.TryGetValue(poolName, out sp)) return false;
			pools.Remove(poolName);
			if (sp != null) Object.Destroy(sp.gameObject);
			return true;
		}

		internal void Remove(SpawnPool sp)
		{
			SpawnPool cur;
			if (sp.poolName != null && pools.TryGetValue(sp.poolName, out cur) && ReferenceEquals(cur, sp)) pools.Remove(sp.poolName);
		}

		public IEnumerator<KeyValuePair<string, SpawnPool>> GetEnumerator() { return pools.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName;
		readonly List<PrefabPool> prefabPools = new List<PrefabPool>();

		/// Prefabs by name, as registered with CreatePrefabPool.
		public Dictionary<string, Transform> prefabs { get; } = new Dictionary<string, Transform>();

		/// Despawned instances wait under this transform.
		public Transform group { get { return transform; } }

		/// Registers prefabPool under name (the prefab's name when empty) and, if preload, makes its
		/// instances ahead. A prefab already registered under that name gets AddSpawnCount more instances.
		public PrefabPool CreatePrefabPool(PrefabPool prefabPool, bool preload, string name)
		{
			if (string.IsNullOrEmpty(name)) name = prefabPool.prefab.name;
			Transform known;
			PrefabPool pp = prefabs.TryGetValue(name, out known) ? Find(known) : null;
			if (pp != null)
			{
				if (preload) pp.Preload(prefabPool.AddSpawnCount, this);
				return pp;
			}
			prefabPool.prefabName = name;
			prefabPools.Add(prefabPool);
			prefabs[name] = prefabPool.prefab;
			if (preload) prefabPool.Preload(prefabPool.preloadAmount, this);
			return prefabPool;
		}

		public Transform Spawn(string prefabName, Transform parent)
		{
			Transform prefab;
			if (!prefabs.TryGetValue(prefabName, out prefab)) return null;
			return Spawn(prefab, prefab.position, prefab.rotation, parent);
		}

		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot, Transform parent)
		{
			Transform prefab;
			if (!prefabs.TryGetValue(prefabName, out prefab)) return null;
			return Spawn(prefab, pos, rot, parent);
		}

		/// Takes a waiting instance of prefab (a new one when none waits) and activates it under parent.
		/// A prefab not seen before gets its own prefab pool. Returns null when the pool's limit is reached.
		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent)
		{
			PrefabPool pp = Find(prefab);
			if (pp == null) pp = CreatePrefabPool(new PrefabPool(prefab) { preloadAmount = 0 }, false, prefab.name);
			if (pp.limitInstances && pp.spawned.Count >= pp.limitAmount) return null;

			pp.despawned.RemoveAll(t => t == null);
			Transform inst;
			if (pp.despawned.Count > 0)
			{
				inst = pp.despawned[pp.despawned.Count - 1];
				pp.despawned.RemoveAt(pp.despawned.Count - 1);
			}
			else inst = pp.NewInstance(this);
			pp.spawned.Add(inst);
			inst.SetParent(parent != null ? parent : group);
			inst.position = pos;
			inst.rotation = rot;
			inst.gameObject.SetActive(true);
			return inst;
		}

		public bool IsSpawned(Transform instance)
		{
			return Owner(instance) != null;
		}

		/// Deactivates the instance and keeps it under parent for the next Spawn.
		public void Despawn(Transform instance, Transform parent)
		{
			PrefabPool pp = Owner(instance);
			if (pp == null) return;
			pp.spawned.Remove(instance);
			pp.despawned.Add(instance);
			instance.gameObject.SetActive(false);
			instance.SetParent(parent != null ? parent : group);
		}

		/// Destroys every instance of the pool, spawned or waiting, and forgets its prefabs.
		public void SetDestroy()
		{
			foreach (PrefabPool pp in prefabPools)
			{
				foreach (Transform t in pp.spawned) if (t != null) Destroy(t.gameObject);
				foreach (Transform t in pp.despawned) if (t != null) Destroy(t.gameObject);
			}
			prefabPools.Clear();
			prefabs.Clear();
		}

		void OnDestroy()
		{
			PoolManager.Pools.Remove(this);
		}

		PrefabPool Find(Transform prefab)
		{
			return prefabPools.Find(pp => pp.prefab == prefab);
		}

		PrefabPool Owner(Transform instance)
		{
			if (instance == null) return null;
			return prefabPools.Find(pp => pp.spawned.Contains(instance));
		}
	}

	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		/// Instances added when the same prefab is registered again.
		public int AddSpawnCount;
		public bool limitInstances;
		public int limitAmount = 100;

		internal string prefabName;
		internal readonly List<Transform> spawned = new List<Transform>();
		internal readonly List<Transform> despawned = new List<Transform>();

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}

		internal Transform NewInstance(SpawnPool pool)
		{
			GameObject go = Object.Instantiate(prefab.gameObject, pool.group);
			go.name = prefabName;
			return go.transform;
		}

		internal void Preload(int count, SpawnPool pool)
		{
			for (int k = 0; k < count; k++)
			{
				Transform inst = NewInstance(pool);
				inst.gameObject.SetActive(false);
				despawned.Add(inst);
			}
		}
	}
}
