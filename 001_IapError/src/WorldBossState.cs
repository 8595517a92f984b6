/*
 * Scene state for the world boss. It loads the scene asynchronously, then plays the BGM from
 * contest entry 103 and loads the map. Once the map is loaded it creates the game info and sets
 * the camera's far clip to 200, without the frame delay TownState uses.
 */
using UnityEngine;

public class WorldBossState : SceneStateBase
{
	public override void OnEnter(System.Action callback)
	{
		SceneName = "WorldBoss";
		base.OnEnter(callback);

		LoadLevelAsync(SceneName);
	}
	
	void OnLevelWasLoaded(int level)
	{
		if (Application.loadedLevelName == SceneName)
		{
			Immortal<SoundHelper>.instance.PlayBGM(Immortal<LowDataMgr>.instance.GetContestInfo(103).bgm, 0.6f);
			Immortal<InGameMapMgr>.instance.LoadMap("worldBoss_stage", delegate (GameObject obj)
                                               {
				Object.Instantiate(Resources.Load("InGameData/GameInfo/WorldBossGameinfo"));
				CameraSetting();
			}, false);
		}
	}

	public override void OnExit(System.Action callback)
	{
		base.OnExit(callback);
	}

	public override void CameraSetting()
	{
		base.CameraSetting();
		Immortal<CameraManager>.instance.MainCamera.farClipPlane = 200f;
	}
}
