/*
 * Scene state for the town. OnEnter resets IsUILoad, sets the scene name and starts an async load.
 * When that scene finishes loading, the next frame plays the BGM and loads the map. The map
 * callback sets up the camera, creates the town game info in network mode, starts the UI coroutine
 * and sets up the minimap. IsUILoad turns true only once the game is active and the end panel's
 * depth is settled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TownState : SceneStateBase
{
	public static bool IsUILoad = false;

	public override void OnEnter(System.Action callback)
	{
		IsUILoad = false;
		SceneName = "Undine_town";
		base.OnEnter(callback);

		LoadLevelAsync(SceneName);
	}

	void OnLevelWasLoaded(int level)
	{
		if (Application.loadedLevelName == SceneName)
		{
			// The handling is deferred by one frame through TempCoroutine.
			TempCoroutine.instance.NextFrame(delegate()
			{
				Immortal<SoundHelper>.instance.PlayBGM("bgm_lobby_01", 0.6f);
				Immortal<InGameMapMgr>.instance.LoadMap("town_stage", delegate (GameObject obj) {
					CameraSetting();
					CreateGameInfo();
					
					StartCoroutine(UILoadUpdate());
					
					Immortal<MinimapCamera>.instance.Setup();
				}, false);
			});
		}
	}

	void CreateGameInfo()
	{	
		GameObject temp = Instantiate(Resources.Load("InGameData/GameInfo/TownGameinfo")) as GameObject;
		// Network mode is switched on for the town before the game-start callback can run.
		GameInfoBase.NewtorkMode = true;
		temp.GetComponent<GameInfoBase>().GameStartCB = delegate()
		{
			// When the game starts, the first player controller's leader is placed at a fixed
			// spawn position.
			Immortal<NetData>.instance.PlayerControllerDic[0][0].Leader.transform.position = new Vector3(-23f, 3.2f, 27f);
		};
	}

	public override void CameraSetting()
	{
		base.CameraSetting();
		Immortal<CameraManager>.instance.MainCamera.farClipPlane = 200f;
	}

	public override void OnExit(System.Action callback)
	{
		base.OnExit(callback);
	}

	IEnumerator UILoadUpdate()
	{
		List<UIBasePanel> ReadyLists = new List<UIBasePanel>();	
		
		// Checks every third frame until game info exists and the game is active.
		while (true)
		{
			if (G_GameInfo._GameInfo != null && GameInfoBase.GameActive)
				break;
			
			yield return null;
			yield return null;
			yield return null;
		}
		
		GameObject goGetEndPanel = UIMgr.GetUI(UIMgr.strEndPanelName);
		
		if (goGetEndPanel != null)
		{
			UIBasePanel endPanel = goGetEndPanel.GetComponent<UIBasePanel>();			
			UIBasePanel firstPanel = Immortal<UIMgr>.instance.GetFirstUI();
			// If the end panel is not the top UI, as judged by hash code, it is moved to first
			// depth.
			if (firstPanel.GetHashCode() != endPanel.GetHashCode())
			{
				Immortal<UIMgr>.instance.SetFirstDepth (endPanel);
			}
		}
		
		yield return new WaitForSeconds(0.2f);
		
		IsUILoad = true;
	}
}
