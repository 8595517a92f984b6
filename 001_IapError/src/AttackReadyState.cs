/*
 * Per-frame state logic for a unit that is in attack range and waiting to strike. Offline, or when
 * this unit is the main one, it checks the target and may fire an automatic skill. It then checks
 * the distance and moves the unit to Attack when the attack timer allows, or to MoveToAttack when
 * the target is out of reach. In network mode the main unit reports each state change it makes to
 * the server through MClient, and other units never change state here.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttackReadyState : UnitStateBase {
    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);

        // Flagging the attack as finished on entry lets the Idle check in CachedUpdate leave right
        // away if the target is lost before a new attack starts.
        parent.AttackEnd = true;
        parent.nextSkillTime = 0;
        parent.PlayAnim(eAnimName.Anim_battleidle, true, 0.8f, true, true);
    }

    public override void OnExit(System.Action callback)
    {
        // Effects left over from the Attack state are cleared before the base exit runs.
        parent.ClearEffect(UnitState.Attack);

        base.OnExit(callback);
    }

    public override void CachedUpdate()
    {
        // Target checks and auto skills run only offline or for the main unit; networked copies
        // skip them and only take part in the range and animation steps below.
        if (!GameInfoBase.NewtorkMode || parent.IsMain)
        {
            // A forced target replaces whatever target was picked before.
            if (null != parent.ForcedAttackTarget)
                parent.TargetUnit = parent.ForcedAttackTarget;

            // A target counts as lost if it is missing, not usable, or on a different layer from
            // this unit.
            if (null == parent.TargetUnit || !parent.TargetUnit.Usable ||
                parent.TargetUnit.gameObject.layer != parent.gameObject.layer)
            {
                parent.TargetUnit = null;
                parent.ForcedAttackTarget = null;

                if (eUnitType.Player == parent.UnitType && parent.IsMain)
                    G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect(null, null);
                // If attack1 is playing, the unit waits until AttackEnd is set before going Idle,
                // so an attack swing is not cut short.
                if (parent.Animator.CurrentAnim == eAnimName.Anim_attack1 && parent.AttackEnd || parent.Animator.CurrentAnim != eAnimName.Anim_attack1)
                {
                    parent.ChangeState(UnitState.Idle, false);
                    if (GameInfoBase.NewtorkMode && parent.IsMain)
                        Immortal<MClient>.instance.ChangeState((uint)UnitState.Idle, new List<float>() {0}, parent.cachedTransform.position, parent.Angle);
                }

                // The method returns here even when the unit stays in this state, so nothing past
                // this point runs without a valid target.
                return;
            }

            if (GAME_MODE.ARENA == G_GameInfo.GameMode || (Immortal<NetData>.instance.AutoGameMode && eUnitType.Player == parent.UnitType
                && parent.IsMain && Immortal<NetData>.instance.AutoBattle.AutoSkillDic.Count > 0) ||
                (eUnitType.Boss == parent.UnitType || eUnitType.EliteEnemy == parent.UnitType) )
            {
                // In arena mode the main unit never auto-casts. Other arena units, bosses, elites,
                // and the main player in auto mode with auto skills set all get a chance to cast
                // here.
                if( !(GAME_MODE.ARENA == G_GameInfo.GameMode && parent.IsMain) )
                {
                    if (parent.AutoUseSkillUpdate())
                        return;
                }
            }
        }

        if (null == parent || null == parent.cachedTransform || null == parent.TargetUnit || null == parent.TargetUnit.cachedTransform)
            return;

        // The 5% margin keeps the attack just inside full reach; for example, an AtkRange of 2
        // gives a range of 1.9.
        float range = parent.CharInfo.AtkRange * 0.95f;
        Vector3 direction = parent.TargetUnit.cachedTransform.position - parent.cachedTransform.position;
        bool bCanAttack = MathHelper.IsInRange(direction, range, parent.CharInfo.radius, parent.TargetUnit.CharInfo.radius);

        if (bCanAttack)
        {
            if (Time.time >= parent.NextAttackTime)
            {
                if (!GameInfoBase.NewtorkMode || parent.IsMain)
                {
                    parent.ChangeState(UnitState.Attack, false);
                    if (GameInfoBase.NewtorkMode && parent.IsMain )
                        Immortal<MClient>.instance.ChangeState((uint)UnitState.Attack, new List<float>() { parent.TargetUnit.nSuid }, parent.cachedTransform.position, parent.Angle);
                }
            }
            else if (!parent.Animator.IsPlaying(eAnimName.Anim_battleidle))
            {
                // The idle animation is restarted only if it has stopped.
                parent.PlayAnim(eAnimName.Anim_battleidle, true, 0.4f, false);
            }
        }
        else if (!GameInfoBase.NewtorkMode || parent.IsMain)
        {
            parent.ChangeState(UnitState.MoveToAttack, false);
            // The MoveToAttack message sends the target id and its x and z position.
            if (GameInfoBase.NewtorkMode && parent.IsMain )
                Immortal<MClient>.instance.ChangeState((uint)UnitState.MoveToAttack, new List<float>() { parent.TargetUnit.nSuid, parent.TargetUnit.cachedTransform.position.x, parent.TargetUnit.cachedTransform.position.z }, parent.cachedTransform.position, parent.Angle);
        }
    }
}
