using UnityEngine;

/// <summary>
/// Scene state of the title and login screen (GO_LOGIN): clears the panels left open, loads the
/// login scene and opens LoginPanel. GameEnter is false from here until the player leaves for the game.
/// </summary>
public class LoginState : SceneStateBase
{
    public static bool GameEnter = false;

    public override void OnEnter(System.Action callback)
    {
        GameEnter = false;
        SceneName = "Login";
        base.OnEnter(callback);
        // The UI root outlives scenes: the panels of the session left behind go with it, the HUD
        // too (leaving the last scene only hid it).
        UIMgr.ClearAll();
        UIMgr.Close(UIMgr.strEndPanelName);

        LoadLevelAsync(SceneName);
    }

    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName == SceneName)
        {
            UIMgr.Open("LoginPanel");
        }
    }

    public override void OnExit(System.Action callback)
    {
        GameEnter = true;
        base.OnExit(callback);
    }
}
