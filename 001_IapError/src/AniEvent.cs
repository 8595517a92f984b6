using UnityEngine;

/// <summary>
/// Receives the animation events of a unit's model: the event's int is the hit (notice) index. A
/// skill script that handles its own hits sets callBack; otherwise the hit goes to the skill in use,
/// unless a part of a skill played by its script is playing (the script applies those hits).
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
        else if (Owner != null && Owner._SkillController != null && !Owner.Animator.PlayingPart)
        {
            Owner._SkillController.UseSkill(Owner.UseSkillIdx, idx);
        }
    }
}
