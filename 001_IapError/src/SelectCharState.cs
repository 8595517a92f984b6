using UnityEngine;

/// <summary>
/// Scene state of character select (GO_SELECTCHAR), entered with the character list in NetData:
/// SelectUnitPanel shows the characters; with none, character creation (SelectClassPanel) opens
/// instead. Both close the start loading panel; the state closes the scene-change one.
/// </summary>
public class SelectCharState : SceneStateBase
{
    public override void OnEnter(System.Action callback)
    {
        SceneName = "SelectChar";
        base.OnEnter(callback);

        LoadLevelAsync(SceneName);
    }

    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName == SceneName)
        {
            Immortal<UIMgr>.instance.SetLoadingPanel(false, null);
            UIMgr.Open(Immortal<NetData>.instance.UnitDatas.Count > 0 ? "SelectUnitPanel" : "SelectClassPanel");
        }
    }
}
