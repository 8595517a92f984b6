/*
 * Downloads two file lists, one from the JSON base URL and one from the asset base URL, then gets
 * each JSON file named in the first list from the server or from a local encrypted cache. The text
 * of each file is kept in LoadedJsonDataDic. StartLoader creates the shared Des, prepares folders
 * under the persistent data path and, once Auth data loads, starts the chain. The first list fills
 * JsonLists and sets file_count; the second fills AssetLists and starts the throttled per-file
 * fetches. Each stored file reports progress through CheckComplete, and when the stored count
 * equals file_count the finishing step runs. StartLoader must run first, because SaveJsonFile and
 * the cache reader use the static des.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class JsonLoader : Singleton<JsonLoader>
{
	/// <summary>
	/// Static so the static SaveJsonFile can encrypt with it; null until StartLoader builds it from
	/// key.
	/// </summary>
	public static Des des;
	string key = "YOUR_32_CHARACTER_DES_KEY_HERE!!";
	public string nativeAppSDDataPath = string.Empty;

	/// <summary>
	/// Filled from the first file list; its entries drive the JSON fetches, and it is cleared once
	/// every fetch has been started.
	/// </summary>
	public List<AssetData> JsonLists = new List<AssetData>();
	public List<AssetData> AssetLists = new List<AssetData>();

	System.Action<float, string> OnProgress;

	/// <summary>
	/// Keyed by the saved name, FileName plus ".json"; Add throws on a repeated key, so each file
	/// can be stored only once per load.
	/// </summary>
	public Dictionary<string, string> LoadedJsonDataDic = new Dictionary<string, string>();
	/// <summary>
	/// Makes the finishing step in CheckComplete run once, even if further files arrive after the
	/// count is reached.
	/// </summary>
	public bool isLoad = false;
	/// <summary>
	/// Progress denominator, set from JsonLists.Count when the first list is parsed.
	/// </summary>
	int file_count = 0;

	System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();

	public void StartLoader(System.Action<float, string> _progress = null)
	{
		des = new Des(key);
		OnProgress = _progress;

		OrganizeDataStorage();

		Singleton<Auth>.instance.LoadAuthData(() => { 

			string FileListName = "file_list.json";
			// Request type 1 uses the JSON base URL; when it succeeds, the same list name is
			// requested again from the asset base URL as type 2.
			new Task(DownLoadAndCheckRoutine(FileListName, 1));
		});
	}

	IEnumerator DownLoadAndCheckRoutine(string fileName, int requestType, int retryAuthDownCount = 0)
	{
		string downAddr = string.Empty;

		switch (requestType)
		{
			case 1:
				downAddr = Singleton<Auth>.instance.GetAssetUrl(ASSETS.json);
			break;
			case 2:
				downAddr = Singleton<Auth>.instance.GetAssetUrl(ASSETS.asset);
			break;
			// Any other type leaves downAddr empty, so the request goes to the bare file name.
			default:
				Debug.LogWarning("요청불가능한 Type이 입력되었습니다! : " + requestType);
			break;
		}

		yield return null;
		yield return null;

		// The query string joins the current millisecond, a random number and the tick count, so
		// each request, retries included, gets a different URL and a cached response is not
		// reused.
		string fullAddr = downAddr
					+ fileName
					+ "?" + DateTime.UtcNow.Millisecond.ToString()
					+ UnityEngine.Random.Range(1, int.MaxValue).ToString()
					+ DateTime.Now.Ticks.ToString();

		var www = new WWW(fullAddr);

		yield return www;

		if (www.error != null)
		{
			if (GameDefine.TestMode)
			{
				Debug.LogWarning("GetAuthVersionCo Load error : " + www.error + " address : " + fullAddr + " | " + requestType);
			}
			// A failure starts a fresh routine with the count raised; the first call plus five
			// retries makes six tries, after which the chain stops and no completion is signalled.
			if (retryAuthDownCount < 5)
			{
				retryAuthDownCount++;
				new Task(DownLoadAndCheckRoutine(fileName, requestType, retryAuthDownCount));
			}
		}
		if (www.isDone && www.error == null)
		{
			SetFileListData(requestType, www.text);

			switch (requestType)
			{
				case 1:
					// 각 파일 긁어서 저장 (name, 날짜, 사이즈)
					string FileListName = "file_list.json";
					new Task(DownLoadAndCheckRoutine(FileListName, 2));
				break;
				case 2:
					// 저장 리스트들 받은걸로 카운트 설정하고 JsonlistDownSet가서 체크
					new Task(JsonlistDownSet());
				break;
				default:
				break;
			}
		}
		www.Dispose();
	}

	void SetFileListData(int requestType, string text)
	{
		JSONObject values = new JSONObject(text);
		for (int i = 0; i < values.list.Count; i++)
		{
			AssetData data = new AssetData();

			string temp = values[i]["name"].str;

			// Names look like "Name#Stamp.ext": for "Locale_Data#7.json", FileName is
			// "Locale_Data", Stamp is "7" and FileType is "json"; a name without a '#', or without
			// a '.' after it, throws IndexOutOfRangeException.
			string[] strTemp = temp.Split('#');
			data.FullName = values[i]["name"].str;
			data.FileName = strTemp[0];
			data.Stamp = strTemp[1].Split('.')[0];
			data.size = (int)values[i]["size"].n;
			data.FileType = strTemp[1].Split('.')[1];

			if (requestType == 1)
			{
				JsonLists.Add(data);
			}
			else if (requestType == 2)
			{
				AssetLists.Add(data);
			}
		}

		// Only the JSON list sets file_count, since only those files are stored into
		// LoadedJsonDataDic and counted toward completion.
		if (requestType == 1)
		{
			file_count = JsonLists.Count;
		}
	}


	IEnumerator JsonlistDownSet()
	{
		int NowCount = 0;

		for (int i = 0; i < JsonLists.Count; i++)
		{
			NowCount++;

			new Task(DownJsonFileCo(JsonLists[i].FileName, JsonLists[i].Stamp, JsonLists[i].FullName,
			() =>
			{
				NowCount--;
			}));

			// At most ten fetches run at once: each start raises NowCount, each finishing callback
			// lowers it, and the loop waits a frame while ten are in flight.
			while (NowCount >= 10)
				yield return null;
		}

		// Runs once the last fetch has started, not finished; the started routines already hold
		// their own copies of the arguments.
		JsonLists.Clear();
	}
	IEnumerator DownJsonFileCo(string filename, string date, string fullname, System.Action call)
	{
		string url = Singleton<Auth>.instance.GetAssetUrl(ASSETS.json);

		url = url + UnityEngine.WWW.EscapeURL(fullname);

		string savefile = filename + ".json";
		bool doSave = true;
		// The cache is used only when both the data file and its stamp file exist and the stamp
		// text equals the list's Stamp exactly; otherwise the file is downloaded and both files
		// are rewritten.
		if (System.IO.File.Exists(nativeAppSDDataPath + "/json/" + savefile) && System.IO.File.Exists(nativeAppSDDataPath + "/jsondatadate/" + savefile))
		{
			string readtext = System.IO.File.ReadAllText(nativeAppSDDataPath + "/jsondatadate/" + savefile);

			if (readtext.CompareTo(date) == 0)
			{
				doSave = false;
				// On a cache hit, the completion callback comes only through BringDataFromStorage,
				// because the download block below is skipped.
				new Task(BringDataFromStorage(nativeAppSDDataPath + "/json/" + savefile, savefile,
					() =>
					{
						call.Invoke();
					})
				);

			}
		}


		if (doSave)
		{
			// Retries without limit, one frame apart, until a request succeeds.
			while (true)
			{
				var www = new WWW(url);

				yield return www;

				if (www.isDone && www.error == null)
				{
					if (savefile.Contains("_Binary"))
					{
						// Raw bytes are turned into Base64 text here because SaveJsonFile and
						// des.Encrypt take strings.
						SaveJsonFile(System.Convert.ToBase64String(www.bytes), nativeAppSDDataPath + "/json/" + savefile, nativeAppSDDataPath + "/jsondatadate/" + savefile, date);
					}
					else
					{
						SaveJsonFile(www.text, nativeAppSDDataPath + "/json/" + savefile, nativeAppSDDataPath + "/jsondatadate/" + savefile, date);
					}

					if (GameDefine.TestMode)
					{
						Debug.Log("새로운 제이슨 파일 다운로드/저장 완료 : " + savefile);
					}

					LoadedJsonDataDic.Add(savefile, www.text);

					CheckComplete("게임 준비 중(DOWNLOAD)");

					www.Dispose();
					break;
				}
				else
				{
					if (GameDefine.TestMode)
					{
						Debug.Log("Json Down www.error " + savefile);
					}
					www.Dispose();
					yield return null;
				}
			}

			if (call != null)
			{
				call.Invoke();
			}
		}
	}

	IEnumerator BringDataFromStorage(string storagePath, string filename, System.Action CB)
	{
		// EscapeURL writes spaces as '+', so they are turned back into spaces before the path
		// becomes a file URL.
		storagePath = UnityEngine.WWW.EscapeURL(storagePath);
		storagePath = storagePath.Replace("+", " ");

		int recount = 0;

		while (true)
		{
			var www = new WWW("file:///" + storagePath);

			yield return www;

			if (www.isDone)
			{
				if (www.error != null)
				{
					recount++;
					// Six failed reads end the loop without adding an entry, so this file never
					// counts toward file_count.
					if (recount > 5)
					{
						if (GameDefine.TestMode)
						{
							Debug.Log(www.error);
						}
						break;
					}
				}
				else
				{
					// "_Binary" cache files hold Base64 of the raw bytes, so they are decoded after decrypting.
					if (filename.Contains("_Binary"))
					{
						LoadedJsonDataDic.Add(filename, System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(des.Decrypt(www.text))));
					}
					else
					{
						LoadedJsonDataDic.Add(filename, des.Decrypt(www.text));
					}

					CheckComplete("게임 준비 중(LOAD)");
					break;
				}
			}

			www.Dispose();
		}

		yield return null;
		yield return null;

		// Runs whether or not the read succeeded, which frees the slot in JsonlistDownSet.
		CB.Invoke();
	}

	private static void SaveJsonFile(string text, string fileName, string datepath, string date)
	{
		try
		{
			// The stamp is written only after the encrypted data, so an IOException while writing
			// the data leaves the new stamp unrecorded; only IOException is caught and logged.
			if (File.Exists(fileName))
			{
				File.Delete(fileName);
			}
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				writer.Write(des.Encrypt(text));
			}
			using (StreamWriter writer = new StreamWriter(datepath))
			{
				writer.Write(date);
			}
		}
		catch (IOException ex)
		{
			Debug.LogError(string.Format("SaveJsonFile error : {0} fileName {1} ", ex.Message, fileName));
		}
	}

	public void CheckComplete(string str)
	{
		// Float division: with 3 of 12 files stored this reports 0.25; a file_count of zero gives
		// NaN or infinity instead of throwing.
		if (OnProgress != null)
			OnProgress((float)LoadedJsonDataDic.Count / file_count, str);

		if (LoadedJsonDataDic.Count == file_count && !isLoad)
		{
			if (OnProgress != null)
				OnProgress(1.0f, "데이터 채우는중..");

			isLoad = true;

			// Table loading comes before the Clear because LoadJsonFile reads LoadedJsonDataDic;
			// after the Clear, LoadJsonFile returns null for every name, and
			// AssetDownLoad.SetFileListData then receives the same progress callback.
			TempCoroutine.instance.FrameDelay(0.3f,
			() =>
			{
				Immortal<LowDataMgr>.instance.LoadLowData();
				LoadedJsonDataDic.Clear();

				Singleton<AssetDownLoad>.instance.SetFileListData(OnProgress);
			});
		}
	}
	private void OrganizeDataStorage()
	{
		// Creates any missing folders that the cache paths use, including json and jsondatadate;
		// existing folders are kept.
		nativeAppSDDataPath = Application.persistentDataPath;

		if (!System.IO.Directory.Exists(nativeAppSDDataPath))
			System.IO.Directory.CreateDirectory(nativeAppSDDataPath);

		if (!System.IO.Directory.Exists(nativeAppSDDataPath + "/json"))
			System.IO.Directory.CreateDirectory(nativeAppSDDataPath + "/json");

		if (!System.IO.Directory.Exists(nativeAppSDDataPath))
			System.IO.Directory.CreateDirectory(nativeAppSDDataPath);

		if (!System.IO.Directory.Exists(nativeAppSDDataPath + "/datadate"))
			System.IO.Directory.CreateDirectory(nativeAppSDDataPath + "/datadate");

		if (!System.IO.Directory.Exists(nativeAppSDDataPath + "/jsondatadate"))
			System.IO.Directory.CreateDirectory(nativeAppSDDataPath + "/jsondatadate");
	}

	public JSONObject LoadJsonFile(string filename)
	{
		// A missing name logs an error and returns null, so a caller that indexes the result
		// without a check throws.
		if (!LoadedJsonDataDic.ContainsKey(filename))
		{
			Debug.LogError("해당 Json파일이 없습니다 " + filename);
			return null;
		}

		JSONObject json = new JSONObject(LoadedJsonDataDic[filename]);

		return json;
	}

	public T BinaryLoadTableData<T> (string filename)
	{
		MemoryStream mStream = new MemoryStream(new byte[3]);

		T file = (T)formatter.Deserialize(mStream);

		mStream.Close();

		return file;
	}

	public void BinarySaveTableData<T>(string filename, T file)
	{
	}
}

/// <summary>
/// One entry of a file list, built by SetFileListData from the entry's name and size.
/// </summary>
public class AssetData
{
	public string FileName;
	public string FullName;
	public string Stamp;
	public int size;

	//For ASSET //ASSETS.json, ASSETS.asset
	public string FileType;
}
