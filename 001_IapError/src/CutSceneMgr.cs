using System;
using UnityEngine;

/// <summary>
/// Cut scenes: LoadCutScene puts the sequence (Resources) in the scene, StartCutScene plays it
/// under CutScenePanel, whose Skip ends it early. The scene ends after its animation (at once when
/// it has none): onEnd runs, then onClose, and the objects go.
/// </summary>
public static class CutSceneMgr
{
    public static GameObject startRootObj;
    public static CutScenePanel cutScenePanel;
    public static bool StartCheck = false;

    static Action endCallback;
    static Action closeCallback;

    public static void LoadCutScene(string path)
    {
        startRootObj = UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
    }

    public static void StartCutScene(Action onEnd, Action onClose)
    {
        StartCheck = true;
        endCallback = onEnd;
        closeCallback = onClose;

        cutScenePanel = UIMgr.Open("CutScenePanel").GetComponent<CutScenePanel>();
        cutScenePanel.CutSceneSkipCallBack = SkipEvent;

        Animation anim = startRootObj != null ? startRootObj.GetComponent<Animation>() : null;
        float length = (anim != null && anim.clip != null) ? anim.clip.length : 0f;
        if (anim != null)
        {
            anim.Play();
        }
        TempCoroutine.instance.FrameDelay(length, SkipEvent);
    }

    /// <summary>
    /// Ends the running cut scene; nothing when none runs.
    /// </summary>
    public static void SkipEvent()
    {
        if (!StartCheck)
        {
            return;
        }
        StartCheck = false;

        Action onEnd = endCallback;
        Action onClose = closeCallback;
        endCallback = closeCallback = null;
        if (onEnd != null)
        {
            onEnd();
        }
        if (onClose != null)
        {
            onClose();
        }

        if (cutScenePanel != null)
        {
            cutScenePanel.Close();
            cutScenePanel = null;
        }
        if (startRootObj != null)
        {
            UnityEngine.Object.Destroy(startRootObj);
            startRootObj = null;
        }
    }
}
