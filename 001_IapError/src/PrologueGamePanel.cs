using System;
using UnityEngine;

/// <summary>
/// The prologue's own HUD layer with its skip button; the skip callback comes from Init.
/// </summary>
public class PrologueGamePanel : MonoBehaviour
{
    public GameObject SkipBtn;

    Action skipCallback;

    public void Init(Action onSkip)
    {
        skipCallback = onSkip;
        UIEventListener.Get(SkipBtn).onClick = (GameObject go) =>
        {
            if (skipCallback != null)
            {
                skipCallback();
            }
        };
    }

    public void DestroyPanel()
    {
        skipCallback = null;
        Destroy(gameObject);
    }
}
