using UnityEngine;

/// <summary>
/// Receives the animation events of a unit's model: the event's int is the hit (notice) index. A
/// skill script that handles its own hits sets callBack; otherwise the hit goes to the skill in use.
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
        else if (Owner != null && Owner._SkillController != null)
        {
            Owner._SkillController.UseSkill(Owner.UseSkillIdx, idx);
        }
    }
}
