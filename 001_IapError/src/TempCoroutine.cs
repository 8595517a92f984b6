using System.Collections;
using UnityEngine;

/// <summary>
/// Runs delayed actions for code that has no MonoBehaviour of its own.
/// </summary>
public class TempCoroutine : Immortal<TempCoroutine>
{
    public void FrameDelay(float seconds, System.Action action)
    {
        StartCoroutine(_FrameDelay(seconds, action));
    }

    public void NextFrame(System.Action action)
    {
        StartCoroutine(_NextFrame(action));
    }

    IEnumerator _FrameDelay(float seconds, System.Action action)
    {
        yield return new WaitForSeconds(seconds);
        action();
    }

    IEnumerator _NextFrame(System.Action action)
    {
        yield return null;
        action();
    }
}
