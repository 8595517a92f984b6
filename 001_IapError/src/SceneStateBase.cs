using System;
using UnityEngine;

/// <summary>
/// Base of the scene states that SceneManagerCustom puts on its persistent object. OnExit clears
/// the panels of the scene left; OnEnter runs the caller's callback (it closes the old UI); the
/// state then loads its scene and builds the game when OnLevelWasLoaded reports SceneName.
/// </summary>
public abstract class SceneStateBase : MonoBehaviour
{
    protected string SceneName;

    public virtual void OnEnter(Action callback)
    {
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Leaving the state clears the scene's panels (UIMgr.Clear), before the loading panel of the
    /// next state goes up: each is destroyed but a NotClear one (the HUD, the loading panel), which
    /// is hidden and so stops its coroutines until it is shown again.
    /// </summary>
    public virtual void OnExit(Action callback)
    {
        UIMgr.ClearAll();
        if (callback != null)
        {
            callback();
        }
    }

    protected void LoadLevelAsync(string sceneName)
    {
        Application.LoadLevelAsync(sceneName);
    }

    /// <summary>
    /// Gives the new scene its camera (CameraManager makes one when the scene has none).
    /// </summary>
    public virtual void CameraSetting()
    {
        Immortal<CameraManager>.instance.Setup();
    }
}
