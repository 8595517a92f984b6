using UnityEngine;
using System.Collections;

/// <summary>
/// The class of the first scene: it sets the UI, the network client and the loading screen going
/// (the loading screen downloads and loads the tables), and goes to the login screen once loading is done.
/// </summary>
public class GameStart : MonoBehaviour
{
	void Awake()
	{
		GameDefine.MaketType = Auth.Market;
		Immortal<MClient>.instance.InitClient(Auth.AuthPort);
		Immortal<SceneManagerCustom>.instance._StartLoadingPanel = UIMgr.Open("StartLoadingPanel").GetComponent<StartLoadingPanel>();
	}

	IEnumerator Start()
	{
		while (Singleton<AssetDownLoad>.instance.isLoad == false)
			yield return null;

		Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_LOGIN);
	}
}
