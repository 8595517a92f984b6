/*
 * Plays one attack swing when the state is entered and decides each frame when to leave it.
 * OnEnter records the entry time and calls Attack. Attack faces the target, picks the combo
 * animation and spawns its effect. It also stamps three absolute times: atkAnimLength (end of the
 * swing), TotalAnimLength (70% of the clip) and parent.NextAttackTime. CachedUpdate goes to Idle
 * when the target is gone and to AttackReady when the target leaves range (after a 0.5 s grace) or
 * the swing ends. In network mode only the main unit switches state and reports it through
 * MClient. OnExit clears the effect of a swing cut short and caps a Self unit's cooldown.
 */
using UnityEngine;

public class AttackState : UnitStateBase
{
    /// <summary>
    /// Absolute Time.time at which the swing counts as finished, not a duration; CachedUpdate
    /// compares it with Time.time.
    /// </summary>
    float atkAnimLength;
    /// <summary>
    /// Absolute time at 70% of the attack clip; leaving the state before it counts as interrupting
    /// the swing.
    /// </summary>
    float TotalAnimLength;
    /// <summary>
    /// Time.time when the state was entered, used for the 0.5 s grace period before an out-of-range
    /// target ends the attack.
    /// </summary>
    float EnterDelay;
    public AttackState()
    {

    }
    
    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        atkAnimLength = 0f;

        // CachedUpdate reads AttackEnd when the target is lost while Anim_attack1 is showing, so
        // it is set before Attack starts the new swing.
        parent.AttackEnd = true;
        parent.AttackEndIdx = 0;
        EnterDelay = Time.time;
        Attack();
    }

    public override void OnExit(System.Action callback)
    {
        {
            // Still before the 70% mark means the swing was interrupted, so its spawned attack
            // effect is removed.
            if (TotalAnimLength > Time.time)
            {
                parent.ClearEffect(UnitState.Attack);
            }
            if (parent.UnitType == eUnitType.Self)
            {
                // NextAttackTime is an absolute time; this caps the cooldown at AttackDelay from
                // now when the state is left early.
                if (parent.NextAttackTime > Time.time + parent.CharInfo.AttackDelay)
                {
                    parent.NextAttackTime = Time.time + parent.CharInfo.AttackDelay;
                }
            }
        }

        base.OnExit(callback);
    }
    
    public override void CachedUpdate()
    {
        if (parent == null || parent.Animator == null || parent.Animator.Animation == null)
            return;

        // A lost target clears both target fields, and NextAttackTime 0 puts the next attack time
        // in the past.
        if (parent.TargetUnit == null || !parent.TargetUnit.Usable)
        {
            parent.TargetUnit = null;
            parent.ForcedAttackTarget = null;
            parent.NextAttackTime = 0f;
            // Does not leave while Anim_attack1 is still mid-swing (AttackEnd false); any other
            // animation may be left at once.
            if ((parent.Animator.CurrentAnim == eAnimName.Anim_attack1 && parent.AttackEnd) || parent.Animator.CurrentAnim != eAnimName.Anim_attack1)
            {
                // Offline every unit decides for itself; in network mode only the main unit does,
                // and other units wait here.
                if ((GameInfoBase.NewtorkMode && parent.IsMain) || (!GameInfoBase.NewtorkMode))
                {
                    parent.ChangeState(UnitState.Idle);

                    if (GameInfoBase.NewtorkMode && parent.IsMain)
                    {
                        Immortal<MClient>.instance.ChangeState((uint)UnitState.Idle, new System.Collections.Generic.List<float>() { 0f }, parent.cachedTransform.position, parent.Angle);
                    }
                }
            }
        }
        else
        {
            // 95% of range, against the 90% MoveToAttackState needs to start attacking, so small
            // drift near the edge does not flip between the two states.
            float fRange = parent.CharInfo.AtkRange * 0.95f;
            Vector3 vPos = parent.TargetUnit.cachedTransform.position - parent.cachedTransform.position;
            bool IsInRange = MathHelper.IsInRange(vPos, fRange, parent.CharInfo.radius, parent.TargetUnit.CharInfo.radius);
            if (IsInRange == false)
            {
                // Out-of-range checks are ignored for 0.5 s after entering, letting the swing
                // start even if the target moves right away.
                if (Time.time >= EnterDelay + 0.5f)
                {
                    if ((GameInfoBase.NewtorkMode && parent.IsMain) || (!GameInfoBase.NewtorkMode))
                    {
                        parent.ChangeState(UnitState.AttackReady);

                        if (GameInfoBase.NewtorkMode && parent.IsMain)
                        {
                            Immortal<MClient>.instance.ChangeState((uint)UnitState.AttackReady, new System.Collections.Generic.List<float>() { 0f }, parent.cachedTransform.position, parent.Angle);
                        }
                    }
                }
            }
            else
            {
                // The swing is over when its stamped end time has passed or the animation has
                // stopped early.
                if ((atkAnimLength < Time.time) || (!parent.Animator.Animation.isPlaying))
                {
                    if ((GameInfoBase.NewtorkMode && parent.IsMain) || (!GameInfoBase.NewtorkMode))
                    {
                        parent.ChangeState(UnitState.AttackReady);
                        if (GameInfoBase.NewtorkMode && parent.IsMain)
                        {
                            Immortal<MClient>.instance.ChangeState((uint)UnitState.AttackReady, new System.Collections.Generic.List<float>() { 0f }, parent.cachedTransform.position, parent.Angle);
                        }
                    }
                    else
                    {
                        // A non-main network unit only holds battleidle until its state is changed
                        // for it.
                        if (!parent.Animator.IsPlaying(eAnimName.Anim_battleidle))
                        {
                            parent.PlayAnim(eAnimName.Anim_battleidle, true, 0.5f, false);
                        }
                    }
                }
            }
        }
    }

    void Attack()
    {
        parent.UseSkillIdx = 0;
        if (parent.TargetUnit != null && parent.TargetUnit.cachedTransform != null)
        {
            parent.LookAt(parent.TargetUnit.cachedTransform.position);
        }
        // The combo count offsets the enum from Anim_attack1, e.g. CurCombo 2 picks the value two
        // after Anim_attack1, so the attack names must stay consecutive.
        eAnimName eAtkAnimName = eAnimName.Anim_attack1 + parent.CurCombo;
        parent.PlayAnim(eAtkAnimName, true, 0.2f, true, false);

        // In WORLD_BOSS mode the combo count is left unchanged.
        if (G_GameInfo.GameMode != GAME_MODE.WORLD_BOSS)
        {
            if (parent.UnitType == eUnitType.Self ||
                parent.UnitType == eUnitType.Boss ||
                G_GameInfo.GameMode == GAME_MODE.MIRROR_DUNGEON ||
                G_GameInfo.GameMode == GAME_MODE.GUILD_RAID)
            {
                // These units and modes restart at Anim_attack1 every swing; others advance to the
                // next attack animation.
                parent.CurCombo = 0;
            }
            else
            {
                parent.CurCombo++;
            }
        }

        if (parent.Model != null)
        {
            parent.SpawnSkillEffect(UnitState.Attack, parent.Animator.GetAnimEffectName(eAtkAnimName), parent.cachedTransform, null, parent.MainUnitData._CharStatInfo[parent.StatusType].AtkSpeed);
        }

        // Example: clip 1.0 s at Time.time 10 gives atkAnimLength 10.9, NextAttackTime 11.5 and
        // TotalAnimLength 10.7; a non-Self unit instead gets NextAttackTime 10 + AttackDelay.
        parent.NextAttackTime = atkAnimLength = Time.time + parent.Animator.GetAnimLength(eAtkAnimName) - 0.1f;
        parent.NextAttackTime += 0.6f;
        TotalAnimLength = Time.time + parent.Animator.GetAnimLength(eAtkAnimName) * 0.7f;
        if (parent.UnitType != eUnitType.Self)
        {
            parent.NextAttackTime = Time.time + parent.CharInfo.AttackDelay;
        }
    }
}
