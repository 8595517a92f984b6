/*
 * Loads asset bundles from the asset folder under the persistent data path and caches what it
 * extracts: model prefabs, textures or other single objects, sounds, and atlas textures applied to
 * materials. Each public load method starts a coroutine that reads its bundle through WWW with a
 * file URL. Model and texture loads keep a per-name list of waiting callbacks, so concurrent
 * requests for one name share a single read. Model, texture and sound bundles stay open after
 * loading and are recorded in bundleDic under their _Save flag; model bundles loaded as Disposable
 * are also recorded in Disposablebundles. ClearAssetList and ClearDisposableAssetList unload these
 * bundles and drop their cache entries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;

public class AssetbundleLoader : Immortal<AssetbundleLoader> 
{
	/// <summary>
	/// Callbacks waiting on a bundle that is still being read; AssetbundData serves model loads and
	/// TextureAssetbundData serves texture loads.
	/// </summary>
	class AssetbundData
	{
		public List<Action<GameObject>> list = new List<Action<GameObject>>();
	}
	class TextureAssetbundData
	{
		public List<Action<System.Object>> list = new List<Action<System.Object>>();
	}
	/// <summary>
	/// Pairs an open bundle with the name it was requested under, so clearing it can also drop that
	/// name from each cache.
	/// </summary>
	class AssetSaveData
	{
		public string assetname;
		public AssetBundle asset;
	}

	/// <summary>
	/// Set while one sound coroutine extracts its clip; other sound coroutines wait on it in
	/// LoadSoundAssetbundle.
	/// </summary>
	bool IsLoadedSound = false;
	
	public void Setup()
	{
	}

	/// <summary>
	/// Bundles keyed by the _Save flag given at load time. Only the false list is emptied by
	/// ClearAssetList and searched by RemoveTextureAsset, while bundles recorded under true stay
	/// open.
	/// </summary>
	Dictionary<bool , List<AssetSaveData> > bundleDic = new Dictionary<bool,List<AssetSaveData>>();
	/// <summary>
	/// Model bundles loaded with Disposable set; the same bundles also appear in bundleDic.
	/// </summary>
	List<AssetSaveData> Disposablebundles = new List<AssetSaveData>();

	/// <summary>
	/// Unloading with true also destroys objects already created from these bundles. The model,
	/// texture and sound cache entries are removed as well, so the next request loads from disk again.
	/// </summary>
	public void ClearAssetList()
	{
		lock(SaveBundleLockObject)
		{
			if(bundleDic.ContainsKey(false))
			{
				List<AssetSaveData> tempList = bundleDic[false];
				for (int i = 0; i < tempList.Count; i++)
				{
					if(tempList[i] == null) continue;
					ClearAsset(tempList[i]);
				}
				// The list object stays in bundleDic, so later AddBundleDic calls reuse it.
				bundleDic[false].Clear();
			}
		}

		// Called after leaving the lock, since ClearDisposableAssetList takes the same lock
		// itself.
		ClearDisposableAssetList();
	}

	public void ClearDisposableAssetList()
	{
		lock(SaveBundleLockObject)
		{
			for (int i = 0; i < Disposablebundles.Count; i++)
			{
				if(Disposablebundles[i] == null) continue;
				AssetSaveData tempData = Disposablebundles[i];
				ClearAsset(tempData);
			}
			Disposablebundles.Clear();
		}
	}

	/// <summary>
	/// Unload(true) destroys objects taken from the bundle, so the name is dropped from all three
	/// caches. The field is then set to null so a second call on the same entry skips the unload.
	/// </summary>
	private void ClearAsset(AssetSaveData data)
	{
		if(LoadedAssetbundleDic.ContainsKey(data.assetname) == true)
		{
			LoadedAssetbundleDic.Remove(data.assetname);
		}
		LoadedTextureAssetbundleDic.Remove(data.assetname);
		lock(SoundBundleLockObject)
		{
			LoadedSoundAssetbundleDic.Remove(data.assetname);
		}
		if(data.asset != null)
		{
			data.asset.Unload(true);
			data.asset = null;
		}
	}

	/// <summary>
	/// Handles only the first entry in the false list with this name, and only if the name is also
	/// in the texture cache; otherwise nothing changes. Returning right after RemoveAt keeps the
	/// loop off the shifted list.
	/// </summary>
	public void RemoveTextureAsset(string name)
	{
		if(LoadedTextureAssetbundleDic == null || bundleDic == null || bundleDic.ContainsKey(false) == false)
			return;

		List<AssetSaveData> tempList = bundleDic[false];
		for (int i = 0; i < tempList.Count; i++)
		{
			if (tempList[i].assetname == name)
			{
				if (LoadedTextureAssetbundleDic.ContainsKey(name))
				{
					LoadedTextureAssetbundleDic.Remove(name);
					if(tempList[i].asset != null)
					{
						tempList[i].asset.Unload(true);
					}

					tempList.RemoveAt(i);
					return;
				}
			}
		}
	}

	/// <summary>
	/// LoadedAssetbundleDic caches the main GameObject per name and LoadingAssetbundleList holds
	/// callbacks for names being read; both are guarded by LockObject.
	/// </summary>
	Dictionary<string, GameObject> LoadedAssetbundleDic = new Dictionary<string, GameObject>();
	Dictionary<string, AssetbundData> LoadingAssetbundleList = new Dictionary<string, AssetbundData>();
	Dictionary<string, GameObject> LoadedMapDataAssetbundleDic = new Dictionary<string, GameObject>();
	object LockObject = new object();

	/// <summary>
	/// An empty name gets null at once, and a cached, live object is returned one frame later
	/// through ReturnAssetBundle. For a name already being read, the callback is only appended.
	/// Otherwise a pending entry is made and LoadAssetbundle is started, which answers every
	/// callback in that entry.
	/// </summary>
	public void AssetLoad(string assetName, Action<GameObject> loadedCallback, bool _Save = false, bool Disposable = false)
	{
		if(assetName == string.Empty)
		{
			if(loadedCallback != null) loadedCallback(null);
			return;
		}
		
		lock(LockObject)
		{
			if (LoadedAssetbundleDic.ContainsKey(assetName) && LoadedAssetbundleDic[assetName] != null)
			{
				StartCoroutine(ReturnAssetBundle(LoadedAssetbundleDic[assetName], loadedCallback));
				return;
			}
			else
			{
				// A cached object that Unity has destroyed compares equal to null, so its stale
				// entry is dropped and the bundle is read again.
				LoadedAssetbundleDic.Remove(assetName);

				if (LoadingAssetbundleList.ContainsKey(assetName))
				{
					if (loadedCallback != null) LoadingAssetbundleList[assetName].list.Add(loadedCallback);
					return;
				}
				else
				{
					LoadingAssetbundleList.Add(assetName, new AssetbundData());
					if (loadedCallback != null) LoadingAssetbundleList[assetName].list.Add(loadedCallback);
				}
			}
		}
		
		// AddAssetLoadQueue runs the action at once, so the coroutine starts within this call.
		AddAssetLoadQueue(() =>
		{
			StartCoroutine(LoadAssetbundle(assetName, loadedCallback, _Save, Disposable));
		});
	}

	private IEnumerator LoadAssetbundle(string _assetbundlename, System.Action<GameObject> loadedCallback, bool _Save = false, bool Disposable = false)
	{
		string buildName = _assetbundlename;
		string path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;

		path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;
		
		WWW www = new WWW(path);
		
		yield return www;

		if(www.isDone)
		{
			// A failed read caches nothing, so a later request for the name reads the file again.
			if (www.error != null || www.assetBundle == null)
			{
				if (!File.Exists(path))
				{
					Debug.LogWarning(string.Format("[{0}] AssetModel Load www.error : {1}",_assetbundlename, www.error) + " / " + _assetbundlename + " File Not Path : " + path);
					Immortal<UIMgr>.instance.ShowToastMessagePanel("모델이 없습니다 : " + _assetbundlename);
				}

				www.Dispose();

				// Waiting callbacks get null and the name is no longer marked as loading.
				{
					lock(LockObject)
					{
						if(LoadingAssetbundleList.ContainsKey(_assetbundlename))
						{
							for( var i = 0 ; i < LoadingAssetbundleList[_assetbundlename].list.Count; ++i)
							{
								LoadingAssetbundleList[_assetbundlename].list[i](null);
							}
							LoadingAssetbundleList[_assetbundlename].list.Clear();
							LoadingAssetbundleList.Remove(_assetbundlename);
						}
					}
				}
			}
			else
			{
				//Create
				foreach(Material temmat in www.assetBundle.LoadAllAssets(typeof(Material)))
				{
					// Each material is rebound to a shader found by name at run time, with
					// Standard swapped for Custom/MinShader. ShaderDic caches each Shader.Find
					// result and retries a cached null, and a material keeps its shader when none
					// is found.
					string shaderName = temmat.shader.name;
					if(shaderName == "Standard")
					{
						shaderName = "Custom/MinShader";
					}

					if(ShaderDic.ContainsKey(shaderName) == true)
					{
						if(ShaderDic[shaderName] == null)
						{
							ShaderDic[shaderName] = Shader.Find(shaderName);
						}
					}
					else
					{
						ShaderDic.Add(shaderName, Shader.Find(shaderName));
					}

					Shader newShader = ShaderDic[shaderName];
					if(newShader != null)
					{
						temmat.shader = newShader;
					}
					else
					{
						Debug.LogWarning("unable to refresh shader: " + shaderName + " in material " + temmat.name);
					}
				}

				object[] tem = www.assetBundle.LoadAllAssets(typeof(GameObject));

				// The first GameObject in the bundle is the main asset that is handed out and
				// cached.
				object mainAsset = tem.Length > 0 ? tem[0] : null;
				// A bundle without a GameObject is unloaded, and its waiting callbacks get null.
				if (mainAsset == null)
				{
					if (www.assetBundle != null) www.assetBundle.Unload(true); 
					www.Dispose();
					lock(LockObject)
					{
						if(LoadingAssetbundleList.ContainsKey(_assetbundlename))
						{
							for( var i = 0 ; i < LoadingAssetbundleList[_assetbundlename].list.Count; ++i)
								LoadingAssetbundleList[_assetbundlename].list[i](null);
							LoadingAssetbundleList.Remove(_assetbundlename);
						}
					}
					yield break;
				}
				
				// Callbacks are answered before the object is cached, and the cache add is skipped
				// if the name is already present.
				lock(LockObject)
				{
					if(LoadingAssetbundleList.ContainsKey(_assetbundlename))
					{
						for( var i = 0 ; i < LoadingAssetbundleList[_assetbundlename].list.Count; ++i)
						{
							LoadingAssetbundleList[_assetbundlename].list[i](mainAsset as GameObject);
						}
						LoadingAssetbundleList[_assetbundlename].list.Clear();
						LoadingAssetbundleList.Remove(_assetbundlename);
					}
				}
				
				lock(LockObject)
				{
					if(!LoadedAssetbundleDic.ContainsKey(_assetbundlename))
					{
						LoadedAssetbundleDic.Add(_assetbundlename, mainAsset as GameObject);
					}
				}
				
				// The bundle is left open, since unloading it with true would destroy the object
				// just returned; it is unloaded when cleared.
				AddBundleDic(_Save, www.assetBundle, _assetbundlename);

				if(Disposable)
				{
					AddDisposableBundleDic(www.assetBundle, _assetbundlename);
				}

				www.Dispose();
				www = null;
			}
		}
		else
		{
			if(GameDefine.TestMode == true)
				Debug.Log("asset bundle load fail  " + _assetbundlename);
			
			www.Dispose();
		}
		
	}

	Dictionary<string, object> LoadedTextureAssetbundleDic = new Dictionary<string, object>();
	
	Dictionary<string, TextureAssetbundData> LoadingTextureAssetbundleList = new Dictionary<string, TextureAssetbundData>();

	/// <summary>
	/// Unlike AssetLoad, a cached object reaches the callback within this call, and there is no
	/// empty-name check. A name already being read only gains the callback.
	/// </summary>
	public void TextureAssetLoad(string assetName, Action<System.Object> loadedCallback, bool _Save = false)
	{
		if(LoadedTextureAssetbundleDic.ContainsKey(assetName))
		{
			if(loadedCallback != null) loadedCallback(LoadedTextureAssetbundleDic[assetName]);
		}
		else
		{
			if(LoadingTextureAssetbundleList.ContainsKey(assetName))
			{
				if(loadedCallback != null) LoadingTextureAssetbundleList[assetName].list.Add(loadedCallback);
				return;
			}
			else
			{
				LoadingTextureAssetbundleList.Add(assetName, new TextureAssetbundData());
				if(loadedCallback != null) LoadingTextureAssetbundleList[assetName].list.Add(loadedCallback);
			}
			
			AddAssetLoadQueue(() =>
			{
				StartCoroutine(LoadTextureAssetbundle(assetName, loadedCallback, _Save));
			});
		}
	}

	private IEnumerator LoadTextureAssetbundle(string _assetbundlename, System.Action<System.Object> loadedCallback, bool _Save = false)
	{
		// Because AddAssetLoadQueue runs its action at once, ready is already false when the loop
		// is reached, so no frame is spent waiting.
		bool ready = true;
		AddAssetLoadQueue(() =>
		{
			ready = false;
		});

		while(ready)
		{
			yield return null;
		}

		string buildName = _assetbundlename;
		string path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;

		path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;

		WWW www = new WWW(path);
		
		yield return www;
		
		if(www.isDone)
		{
			if (www.error != null)
			{
				if (!File.Exists(path))
				{
					Debug.LogWarning(_assetbundlename + " File Not Path");
				}
				
				www.Dispose();
				
				if(LoadingTextureAssetbundleList.ContainsKey(_assetbundlename))
				{
					for( var i = 0 ; i < LoadingTextureAssetbundleList[_assetbundlename].list.Count; ++i)
					{
						LoadingTextureAssetbundleList[_assetbundlename].list[i](null);
					}
					LoadingTextureAssetbundleList[_assetbundlename].list.Clear();
					LoadingTextureAssetbundleList.Remove(_assetbundlename);
				}
			}
			else
			{
				//Create
				
				object[] tem = www.assetBundle.LoadAllAssets(typeof(System.Object));
				
				// Prefers an asset named exactly like the bundle, else the first object of any
				// type. For example, a bundle holding objects a and b, requested as b, gives b.
				object mainAsset = (null != www.assetBundle.LoadAsset(_assetbundlename))? www.assetBundle.LoadAsset(_assetbundlename) : tem.Length > 0 ? tem[0] : null;
				
				if (mainAsset == null)
				{
					if (www.assetBundle != null) www.assetBundle.Unload(true); 
					www.Dispose();
					if(LoadingTextureAssetbundleList.ContainsKey(_assetbundlename))
					{
						for( var i = 0 ; i < LoadingTextureAssetbundleList[_assetbundlename].list.Count; ++i)
							LoadingTextureAssetbundleList[_assetbundlename].list[i](null);
						LoadingTextureAssetbundleList.Remove(_assetbundlename);
					}
					yield break;
				}
				
				// Here the object is cached before the callbacks run, the reverse of
				// LoadAssetbundle; a name already cached keeps its first object.
				if(!LoadedTextureAssetbundleDic.ContainsKey(_assetbundlename))
				{
					LoadedTextureAssetbundleDic.Add(_assetbundlename, mainAsset);   
				}
				
				if(LoadingTextureAssetbundleList.ContainsKey(_assetbundlename))
				{
					for( var i = 0 ; i < LoadingTextureAssetbundleList[_assetbundlename].list.Count; ++i)
					{
						LoadingTextureAssetbundleList[_assetbundlename].list[i](mainAsset);
					}
					LoadingTextureAssetbundleList[_assetbundlename].list.Clear();
					LoadingTextureAssetbundleList.Remove(_assetbundlename);
				}
				
				AddBundleDic(_Save, www.assetBundle, _assetbundlename);
				
				www.Dispose();
				www = null;
			}
		}
		else
		{
			if(GameDefine.TestMode == true)
				Debug.Log("asset bundle load fail " + _assetbundlename);
			www.Dispose();
		}
	}
	
	void AddAssetLoadQueue(Action CB)
	{
		CB();
	}
	
	/// <summary>
	/// Delays the callback by one frame, so a cached model is delivered after the call returns, as
	/// a fresh load is.
	/// </summary>
	private IEnumerator ReturnAssetBundle(GameObject obj, System.Action<GameObject> loadedCallback)
	{
		yield return null;
		if(loadedCallback!=null)
			loadedCallback(obj);
	}

	/// <summary>
	/// Guards bundleDic and Disposablebundles.
	/// </summary>
	object SaveBundleLockObject = new object();

	Dictionary<string, Shader> ShaderDic = new Dictionary<string, Shader>();

	/// <summary>
	/// Creates the list for a flag on first use, so a name loaded twice gets two entries.
	/// </summary>
	void AddBundleDic(bool _Save, AssetBundle bundle , string _assetbundlename)
	{
		lock(SaveBundleLockObject)
		{
			if(bundleDic.ContainsKey(_Save) == false)
			{
				bundleDic.Add(_Save, new List<AssetSaveData>());
			}
			AssetSaveData tempData = new AssetSaveData();
			tempData.asset = bundle;
			tempData.assetname = _assetbundlename;
			bundleDic[_Save].Add(tempData);
		}
	}

	void AddDisposableBundleDic(AssetBundle bundle , string _assetbundlename)
	{
		lock(SaveBundleLockObject)
		{
			AssetSaveData tempData = new AssetSaveData();
			tempData.asset = bundle;
			tempData.assetname = _assetbundlename;
			Disposablebundles.Add(tempData);
		}

	}

	/// <summary>
	/// There is no cache or pending list here, so each call reads the atlas bundle again.
	/// </summary>
	public void LoadAtlasAsset(string assetName, System.Action<System.Object> loadedCallback, bool _Save = false)
	{
		AddAssetLoadQueue(() =>
		{
			StartCoroutine(LoadAtlasAssetbundle(assetName, loadedCallback, _Save));
		});
	}

	private IEnumerator LoadAtlasAssetbundle(string _assetbundlename, System.Action<System.Object> loadedCallback, bool _Save = false)
	{
		
		// Same immediate ready handling as in LoadTextureAssetbundle.
		bool ready = true;
		AddAssetLoadQueue(() =>
		{
			ready = false;
		});
		
		while(ready)
		{
			yield return null;
		}

		// Reads the name with .atlastexture appended. A texture named exactly like the request
		// becomes mainTexture of the material loaded from Resources at Atlas/ plus the name, if
		// that material's name matches too.
		string buildName = _assetbundlename + ".atlastexture";
		string path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;

		path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;

		WWW www = new WWW(path);

		yield return www;
		
		if(www.isDone)
		{
			if (www.error != null)
			{
				if (!File.Exists(path))
				{
					Debug.LogWarning(_assetbundlename + " File Not Path");
				}

				www.Dispose();
				
				yield break;
			}

			var atlas = www.assetBundle.LoadAllAssets(typeof(Texture));
			for(var i = 0 ; i < atlas.Length; ++i)
			{
				var sName = atlas[i].name.ToString();
				if(sName.Equals(_assetbundlename))
				{
					Material mateGroup = (Material)Resources.Load("Atlas/"+_assetbundlename, typeof(Material));
					if(mateGroup != null && mateGroup.name.Equals(_assetbundlename))
					{
						mateGroup.mainTexture = atlas[i] as Texture;
					}
				}
			}

			// The callback always receives null and only signals completion; a read error returns
			// without calling it.
			if (loadedCallback != null) loadedCallback(null);
			yield break;
		}
		else
		{
			if(GameDefine.TestMode == true)
				Debug.Log("asset bundle load fail " + _assetbundlename);
			www.Dispose();
		}
	}
	
	Dictionary<string, AudioClip> LoadedSoundAssetbundleDic = new Dictionary<string, AudioClip>();
	object SoundBundleLockObject = new object();

	/// <summary>
	/// A cached clip is returned within this call, but only when a callback is given, so a null
	/// callback always starts a new load. Sound loads keep no pending list, so concurrent requests
	/// each start a coroutine, and the coroutine rechecks the cache.
	/// </summary>
	public void LoadSoundAsset(string assetName, System.Action<System.Object> loadedCallback, bool _Save = false)
	{
		lock(SoundBundleLockObject)
		{
			if(loadedCallback != null && LoadedSoundAssetbundleDic.ContainsKey(assetName))
			{
				loadedCallback(LoadedSoundAssetbundleDic[assetName]);
				return;
			}
		}

		lock(SoundBundleLockObject)
		{
			if(loadedCallback != null && LoadedSoundAssetbundleDic.ContainsKey(assetName))
			{
				loadedCallback(LoadedSoundAssetbundleDic[assetName]);
				return;
			}
		}

		AddAssetLoadQueue(() =>
		{
			StartCoroutine(LoadSoundAssetbundle(assetName, loadedCallback, _Save));
		});
	}
	
	private IEnumerator LoadSoundAssetbundle(string _assetbundlename, System.Action<System.Object> loadedCallback, bool _Save = false)
	{
		// Same immediate ready handling as in LoadTextureAssetbundle.
		bool ready = true;
		AddAssetLoadQueue(() =>
		{
			ready = false;
		});
		
		while(ready)
		{
			yield return null;
		}

		string buildName = _assetbundlename + ".sound";
		string path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;

		path = "file:///" + Application.persistentDataPath + "/asset/" + buildName;

		WWW www = new WWW(path);
		
		yield return www;
		
		if(www.isDone)
		{
			if (www.error != null)
			{
				if (!File.Exists(path))
				{
					if(GameDefine.TestMode == true)
						Debug.LogWarning(_assetbundlename + " File Not Path");
				}
				
				www.Dispose();
				
				yield break;
			}

			// Waits while another sound coroutine extracts its clip. If the flag is still set
			// after 201 frames, this coroutine clears it and exits without calling back.
			int cnt = 0;
			while(IsLoadedSound == true)
			{
				if(cnt > 200)
				{
					IsLoadedSound = false;
					yield break;
				}
				
				++cnt;
				yield return null;
			}
			
			// A concurrent load of the same name may have filled the cache during the wait. In
			// that case its clip goes to the callback and this read ends here, if a callback was
			// given.
			lock(SoundBundleLockObject)
			{
				if(loadedCallback != null && LoadedSoundAssetbundleDic.ContainsKey(_assetbundlename))
				{
					loadedCallback(LoadedSoundAssetbundleDic[_assetbundlename]);
					yield break;
				}
			}
			
			// The first loaded object is cached as an AudioClip, which gives null when it is
			// another type, and the callback receives that cached value.
			if(www.assetBundle != null)
			{
				lock(SoundBundleLockObject)
				{
					IsLoadedSound = true;
					
					object[] sounds = www.assetBundle.LoadAllAssets(typeof(UnityEngine.Object));
					if(sounds.Length > 0)
					{
						LoadedSoundAssetbundleDic[_assetbundlename] = sounds[0] as AudioClip;
						
						if(loadedCallback != null)
						{
							loadedCallback(LoadedSoundAssetbundleDic[_assetbundlename]);
						}
					}
				}
			}

			// The bundle is recorded and the flag cleared, so the next waiting sound coroutine may
			// proceed.
			AddBundleDic(_Save, www.assetBundle, _assetbundlename);
			
			www.Dispose();
			www = null;
			
			IsLoadedSound = false;

			yield break;
		}
		else
		{
			if(GameDefine.TestMode == true)
				Debug.Log("asset bundle load fail " + _assetbundlename);
			www.Dispose();
		}
	}
}
