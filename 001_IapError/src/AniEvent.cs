using UnityEngine;

/// <summary>
/// Receives the animation events of a unit's model: the event's int is handed to callBack, which
/// the skill scripts set for the hits of their skills.
/// </summary>
public class AniEvent : MonoBehaviour
{
    public Unit Owner;
    public System.Action<int> callBack;

    public void OnAniEvent(int idx)
    {
        if (callBack != null)
        {
            callBack(idx);
        }
    }
}
