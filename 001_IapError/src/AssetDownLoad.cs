/*
 * Brings the asset files in the persistent data folder up to date with the list held by
 * JsonLoader. SetFileListData compares each listed entry with its local asset file and stored
 * stamp, gathers the entries needing download with their total size, and asks the user to confirm.
 * Confirming starts a pool of DownAssetFileCo coroutines, and each finished file passes through
 * AssetbundmgrSet. AssetbundmgrSet frees a slot, starts the next queued file and reports progress.
 * Once localcount reaches file_count, it calls AssetLoadComplete, which hands over to
 * AssetbundleLoader. The counters DownCount, NowDownIdx and localcount are shared by all running
 * downloads.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AssetDownLoad : Singleton<AssetDownLoad> 
{
	/// <summary>
	/// Called by AssetbundmgrSet with the fraction localcount / file_count and a status text; it
	/// may be null.
	/// </summary>
	private System.Action<float, string> OnProgress = null;
	public bool isLoad = false;
	
	public string nativeAppdatapath = string.Empty;
	public string nativeAppSddatapath = string.Empty;
	
	/// <summary>
	/// Set to the number of listed entries during the scan, then reset to the number of queued
	/// files when the user confirms, so progress counts only queued files.
	/// </summary>
	private int file_count;

	private List<AssetData> assetlist = new List<AssetData>();
	
	/// <summary>
	/// Files finished so far, counted by DownAssetFileCo after a successful save or when both local
	/// files already exist.
	/// </summary>
	private int localcount = 0;
	
	/// <summary>
	/// DownCount counts running download coroutines and NowDownIdx is the next assetlist index to
	/// start. A start is allowed while DownCount is at most DownLimitCount, so up to 11 can run at
	/// once.
	/// </summary>
	private int DownCount = 0;
	private int DownLimitCount = 10;
	private int NowDownIdx = 0;
	
	private void AssetLoadComplete()
	{
		// The guard makes the hand-over to AssetbundleLoader.Setup happen once, even if completion
		// is reported again.
		if(isLoad == true)
			return;
		
		isLoad = true;
		assetlist.Clear();
		
		Immortal<AssetbundleLoader>.instance.Setup();
	}
	private static Action aeu = null;
	public void SetFileListData(System.Action<float, string> _progress = null)
	{
		OnProgress = _progress;
		nativeAppSddatapath = nativeAppdatapath = Application.persistentDataPath;
		if (!Directory.Exists(nativeAppdatapath + "/asset"))
		{
			Directory.CreateDirectory(nativeAppdatapath + "/asset");
		}
		
		file_count = 0;
		uint tempsize = 0;//size가 int범위를 넘어가므로
		
		for(int i=0; i<Singleton<JsonLoader>.instance.AssetLists.Count; i++)
		{
			file_count++;
			string _strFileFullPath = Singleton<JsonLoader>.instance.AssetLists[i].FileName + "." + Singleton<JsonLoader>.instance.AssetLists[i].FileType;
			// An entry is queued when its asset or its stamp file is missing. When both exist, the
			// stored stamp text is compared with the listed Stamp, and a mismatch deletes the old
			// asset and queues the entry. Every queued entry adds its size to tempsize.
			if(File.Exists(nativeAppSddatapath + "/asset/" + _strFileFullPath) == true && File.Exists(nativeAppSddatapath + "/datadate/" + _strFileFullPath) == false)
			{
				assetlist.Add(Singleton<JsonLoader>.instance.AssetLists[i]);
				tempsize += (uint)Singleton<JsonLoader>.instance.AssetLists[i].size;
			}
			else if(File.Exists(nativeAppSddatapath + "/asset/" + _strFileFullPath) == false && File.Exists(nativeAppSddatapath + "/datadate/" + _strFileFullPath) == true)
			{
				assetlist.Add(Singleton<JsonLoader>.instance.AssetLists[i]);
				tempsize += (uint)Singleton<JsonLoader>.instance.AssetLists[i].size;
			}
			else if(File.Exists(nativeAppSddatapath + "/asset/" + _strFileFullPath) == false && File.Exists(nativeAppSddatapath + "/datadate/" + _strFileFullPath) == false)
			{
				assetlist.Add(Singleton<JsonLoader>.instance.AssetLists[i]);
				tempsize += (uint)Singleton<JsonLoader>.instance.AssetLists[i].size;
			}
			else if(File.Exists(nativeAppSddatapath + "/datadate/" + _strFileFullPath) == true)
			{
				string realdate = File.ReadAllText(nativeAppSddatapath + "/datadate/" + _strFileFullPath);
				int compare = realdate.CompareTo(Singleton<JsonLoader>.instance.AssetLists[i].Stamp);
				if(compare != 0)
				{
					if(File.Exists(nativeAppdatapath + "/asset/" + _strFileFullPath) == true)
					{
						File.Delete(nativeAppdatapath + "/asset/" + _strFileFullPath);
					}
					assetlist.Add(Singleton<JsonLoader>.instance.AssetLists[i]);
					tempsize += (uint)Singleton<JsonLoader>.instance.AssetLists[i].size;
				}
			}
			else
			{
				assetlist.Add(Singleton<JsonLoader>.instance.AssetLists[i]);
				tempsize += (uint)Singleton<JsonLoader>.instance.AssetLists[i].size;
			}
		}
		
		// The source list is emptied after the scan, so assetlist now holds the only copy of the
		// queued entries.
		Singleton<JsonLoader>.instance.AssetLists.Clear();
		
		if(assetlist.Count > 0)
		{
			// Bytes become whole megabytes, rounded down with a minimum of 1: 3,500,000 bytes
			// gives 3, and 500,000 bytes gives 0, which is raised to 1.
			int needMB = (int) (tempsize / (1024*1024));
			if(needMB <= 0)needMB = 1;
			UIMgr.OpenPopup(string.Empty,string.Format(Immortal<LowDataMgr>.instance.GetLocale(70484).title,needMB.ToString("N0")) , 
				()=>{
					// Confirming starts the first batch, and later entries are started by
					// AssetbundmgrSet as slots free up; declining quits the application.
					file_count = assetlist.Count;
					
					for(int idx = 0; idx < assetlist.Count; ++idx)
					{
						if(DownCount <= DownLimitCount)
						{
							++DownCount;
							++NowDownIdx;
							new Task(DownAssetFileCo(assetlist[idx], 0));
						}
						else
						{
							break;
						}
					}
				}, 
				()=>{
					Application.Quit();
				},
				Immortal<LowDataMgr>.instance.GetLocale(70485).title,
				Immortal<LowDataMgr>.instance.GetLocale(70486).title,false,true
			);
		}
		else
		{
			// With nothing to download, completion is reported at once and no popup opens.
			file_count = 0;
			localcount = 0;
			AssetLoadComplete();
		}
	}
	
	/// <summary>
	/// Downloads one entry into the asset folder and records its stamp, or counts it as present
	/// when both its asset and stamp files exist. A random number is appended as a query so each
	/// request URL differs.
	/// </summary>
	IEnumerator DownAssetFileCo(AssetData fileData, int recount = 0)
	{
		string url = string.Empty;
		url = Singleton<Auth>.instance.GetAssetUrl(ASSETS.asset);
		url = url + WWW.EscapeURL(fileData.FullName) + "?" + UnityEngine.Random.Range(1.0f, float.MaxValue);
		string savefile = fileData.FileName + "." + fileData.FileType;
		string realdate = fileData.Stamp;
		
		if(File.Exists(nativeAppdatapath + "/asset/" + savefile) == true && File.Exists(nativeAppdatapath + "/datadate/" + savefile) == true)
		{
			yield return null;
			++localcount;
			// The progress text halves both counts, so 4 of 10 files shows 2/5.
			AssetbundmgrSet(fileData.FileName, "리소스 업데이트 중 입니다(LOAD) " + (int)((float)localcount * 0.5f) + "/" + (int)((float)file_count*0.5f) );
		}
		else
		{
			WWW www = new WWW(url); //리소스 다운로드
			
			yield return www;
			
			if(www.isDone) //리소스 다운로드 종료시
			{
				if(www.error == null && www.bytes != null)
				{
					++localcount;
					
					SaveAssetFile(www.bytes, nativeAppdatapath + "/asset/" + savefile, nativeAppSddatapath + "/datadate/" + savefile, realdate);
					
					www.Dispose();
					
					AssetbundmgrSet(fileData.FileName, "리소스 업데이트 중 입니다 " + (int)((float)localcount * 0.5f) + "/" + (int)((float)file_count*0.5f));
					
					if(GameDefine.TestMode == true)
						Debug.Log("새로운 어셋 파일 다운로드/저장 완료 : " + savefile);
				}
				else
				{
					Debug.Log(fileData.FileName + " Assetbundle Down Error : " + www.error + " , recount : " + recount);
					
					// A failed attempt retries after one second in a new Task with recount raised,
					// and its DownCount slot stays held meanwhile. After attempts with recount 0
					// to 6 all fail, a popup appears whose button quits.
					if(recount > 5)
					{
						UIMgr.OpenPopup("ERROR","업데이트중 에러가 발생하였습니다.\n게임을 다시 실행합니다(ERROR -9)\n" + fileData.FileName,//네트워크
							()=>{
								Application.Quit();
							}
							,
							null
							,"확인"
							,string.Empty
							,false,false
						);
						
						www.Dispose();
					}
					else
					{
						www.Dispose();
						
						yield return new WaitForSeconds(1.0f);
						new Task(DownAssetFileCo(fileData, ++recount));
					}
				}
			}
			else
			{
				// Same retry and quit handling as above, for a request that is not done after
				// yielding.
				if(recount > 5)
				{
					UIMgr.OpenPopup("ERROR","업데이트중 에러가 발생하였습니다.\n게임을 다시 실행합니다(ERROR -10)\n" + fileData.FileName,//네트워크
						()=>{
							Application.Quit();
						}
						,
						null
						,"확인"
						,string.Empty
						,false,false
					);
					
					www.Dispose();
				}
				else
				{
					www.Dispose();
					
					yield return new WaitForSeconds(1.0f);
					new Task(DownAssetFileCo(fileData, ++recount));
				}
			}
		}
	}
	
	/// <summary>
	/// Overwrites any existing file at fileName, then writes the stamp to datepath. Because the
	/// stamp comes after the asset, a stamp file beside its asset means the save finished.
	/// </summary>
	private static void SaveAssetFile(byte[] byteData, string fileName,string datepath, string date)
	{
		
		System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
		fs.Seek(0, System.IO.SeekOrigin.Begin);
		fs.Write(byteData, 0, byteData.Length);
		fs.Close();
		
		using (StreamWriter sw = new StreamWriter(datepath))
		{
			sw.Write(date);
		}
	}
	
	private void AssetbundmgrSet(string FileName, String str)
	{
		// Releases the finishing coroutine's slot, then fills free slots from NowDownIdx onward.
		--DownCount;
		if(DownCount <= DownLimitCount && (localcount) < assetlist.Count)
		{
			for( ; ; )
			{
				if(DownCount <= DownLimitCount && NowDownIdx < assetlist.Count)
				{
					++DownCount;
					new Task(DownAssetFileCo(assetlist[NowDownIdx], 0));
					++NowDownIdx;
				}
				else
				{
				   break; 
				}
			}
		}
		
		// With file_count 10 and localcount 4, progress is 0.4; completion fires when localcount
		// equals file_count.
		if(OnProgress != null) OnProgress( (float)localcount / (float)file_count, str);
		
		if(localcount == file_count)
			AssetLoadComplete();
	}

}
