/*
 * Each update first checks that a skill is selected and the target is still usable. While the
 * target is out of the skill's range, the unit walks a path toward it; once in range it switches
 * to the Skill state. In network mode only the main unit changes state itself, and it reports each
 * change to the server through MClient.ChangeState.
 */
using UnityEngine;

/// <summary>
/// Walks toward the target until it is in range of the selected skill, then uses the skill.
/// </summary>
public class MoveToSkillState : UnitStateBase
{
    float nextMoveTime;

    public MoveToSkillState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);
        parent.PlayAnim(eAnimName.Anim_move, false, 0.1f, false, false);
    }

    public override void CachedUpdate()
    {
        Skill skill = parent._SkillController != null ? parent._SkillController.SelectSkill : null;
        if (skill == null || parent.TargetUnit == null || !parent.TargetUnit.Usable)
        {
            // The test reduces to "offline, or online and main"; a remote unit keeps its state
            // until told otherwise.
            if ((GameInfoBase.NewtorkMode && parent.IsMain) || !GameInfoBase.NewtorkMode)
            {
                parent.ChangeState(UnitState.Idle);
                if (GameInfoBase.NewtorkMode && parent.IsMain)
                {
                    Immortal<MClient>.instance.ChangeState((uint)UnitState.Idle, new System.Collections.Generic.List<float>() { 0f }, parent.cachedTransform.position, parent.Angle);
                }
            }
            return;
        }

        Vector3 vPos = parent.TargetUnit.cachedTransform.position - parent.cachedTransform.position;
        if (!MathHelper.IsInRange(vPos, skill.Actioninfo.range, parent.CharInfo.radius, parent.TargetUnit.CharInfo.radius))
        {
            if (Time.time > nextMoveTime)
            {
                parent.CalculatePath(parent.TargetUnit.cachedTransform.position);
                // The path is recomputed at most once every 0.02 seconds, while MoveToPath still
                // runs on every update.
                nextMoveTime = Time.time + 0.02f;
            }
            parent.MoveToPath(1, false);
            return;
        }

        // A remote unit waits for the server to send the skill.
        if (GameInfoBase.NewtorkMode && !parent.IsMain)
        {
            return;
        }

        parent.ChangeState(UnitState.Skill);
        if (GameInfoBase.NewtorkMode && parent.IsMain)
        {
            // The Skill change carries the target's nSuid and the skill index, both as floats.
            Immortal<MClient>.instance.ChangeState((uint)UnitState.Skill, new System.Collections.Generic.List<float>() { parent.TargetUnit.nSuid, parent.UseSkillIdx }, parent.cachedTransform.position, parent.Angle);
        }
    }
}
