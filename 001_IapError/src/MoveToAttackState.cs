/*
 * Chases TargetUnit until it is within 90% of attack range, then switches to Attack, sending the
 * target's nSuid through MClient in network mode. The path is recomputed at most every 0.02 s.
 * Offline SINGLE-mode enemies turn back once more than 20 from where the chase began. NotUpdate
 * freezes the state once it has issued a change, so the change is not repeated.
 */
using UnityEngine;

public class MoveToAttackState : UnitStateBase
{
    /// <summary>
    /// Absolute time before which the path to the target is not recomputed.
    /// </summary>
    float nextMoveTime;
    /// <summary>
    /// Chase start point; recorded only for Enemy units, which are the only ones leashed to it.
    /// </summary>
    Vector3 MoveStartPos;


    /// <summary>
    /// Set after the state hands off to Idle or Attack, so later updates do nothing until the state
    /// is left.
    /// </summary>
    bool NotUpdate;
    public MoveToAttackState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);
        NotUpdate = false;
        parent.PlayAnim(eAnimName.Anim_move, false, 0.1f, false, false);
        if (parent.UnitType == eUnitType.Enemy)
        {
            MoveStartPos = parent.cachedTransform.position;
        }
    }

    public override void OnExit(System.Action callback)
    {
        base.OnExit(callback);
        NotUpdate = false;
    }

    public override void CachedUpdate()
    {
        if (NotUpdate)
        {
            return;
        }

        if (parent.TargetUnit == null || !parent.TargetUnit.Usable)
        {
            parent.ChangeState(UnitState.Idle);

            if (GameInfoBase.NewtorkMode && parent.IsMain)
            {
                Immortal<MClient>.instance.ChangeState((uint)UnitState.Idle, new System.Collections.Generic.List<float>() { 0f }, parent.cachedTransform.position, parent.Angle);
            }
            NotUpdate = true;
        }
        else
        {
            if (!GameInfoBase.NewtorkMode && parent.UnitType == eUnitType.Enemy && G_GameInfo.GameMode == GAME_MODE.SINGLE)
            {
                // Example: a chase from (0,0,0) that reaches 21 away drops the forced target and
                // walks back to the start.
                if (Vector3.Distance(MoveStartPos, parent.cachedTransform.position) > 20f)
                {
                    parent.ForcedAttackTarget = null;
                    parent.MovePosition(MoveStartPos);
                    return;
                }
            }
            

            // Needs 90% of attack range to start; AttackState only gives up beyond 95%.
            float fRange = parent.CharInfo.AtkRange * 0.9f;
            Vector3 vPos = parent.TargetUnit.cachedTransform.position - parent.cachedTransform.position;
            bool IsInRange = MathHelper.IsInRange(vPos, fRange, parent.CharInfo.radius, parent.TargetUnit.CharInfo.radius);

            if (IsInRange == false)
            {
                var bossData = Immortal<NetData>.instance._EliteDungeonInfo.TargetEnemyInfo;

                // A target failing the height check is dropped; on the next update the missing
                // target sends the unit to Idle.
                if (!parent.TargetHeightCheck(parent.TargetUnit))
                {
                    parent.SetTarget(null);
                    return;
                }
                if (parent.TargetUnit != null && Time.time > nextMoveTime)
                {
                    parent.CalculatePath(parent.TargetUnit.cachedTransform.position);
                    nextMoveTime = Time.time + 0.02f;
                }

                parent.PlayAnim(eAnimName.Anim_move, true, 0.1f, false, false);
                parent.MoveToPath(1, false);
            }
            else
            {
                NotUpdate = true;
                // Non-main network units stop at range and wait here for their state to be
                // changed.
                if (GameInfoBase.NewtorkMode && !parent.IsMain)
                {
                    return;
                }
                // 거리에 들어오면 바로 멈추고 공격 상태로 바뀐다.
                parent.ChangeState(UnitState.Attack);

                if (GameInfoBase.NewtorkMode && parent.IsMain)
                {
                    Immortal<MClient>.instance.ChangeState((uint)UnitState.Attack, new System.Collections.Generic.List<float>() { (float)parent.TargetUnit.nSuid }, parent.cachedTransform.position, parent.Angle);
                }
            }
        }
    }
}
