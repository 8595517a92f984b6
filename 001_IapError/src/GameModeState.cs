using UnityEngine;

/// <summary>
/// Scene state of a game mode: loads the mode's scene, then its map, then instantiates the mode's
/// game info prefab (Resources "InGameData/GameInfo/...") and sets the camera, as the town does.
/// Subclasses set SceneName and GameInfoName before base.OnEnter.
/// </summary>
public abstract class GameModeState : SceneStateBase
{
    protected string GameInfoName;

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);
        LoadLevelAsync(SceneName);
    }

    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName == SceneName)
        {
            Immortal<InGameMapMgr>.instance.LoadMap(SceneName + "_stage", delegate (GameObject map)
            {
                Object.Instantiate(Resources.Load("InGameData/GameInfo/" + GameInfoName));
                CameraSetting();
            }, false);
        }
    }
}
