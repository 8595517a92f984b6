/*
 * Decides what an idle unit does next, by unit type and network mode. A Self unit (main only in
 * network mode) goes to AttackReady when it has a usable target. Otherwise it clears a dead target
 * and, outside town in auto mode, searches once a second for a live one, favouring the elite
 * dungeon target in single and open stage modes. Non-Self units in network mode only keep
 * battleidle playing. Offline, other units attack a usable target or search for one, then NPCs
 * walk back to StartPos and the rest wait and wander through UpdateWander.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class IdleState : UnitStateBase
{
    protected float wanderDistance = 10f;				// 배회할 범위
    protected float intervalNewDest = 5f;			// 배회하며 새로운 곳으로 이동할 간격 (무작위 지정)

    /// <summary>
    /// Absolute time after which the next target search may run; each search pushes it 1 s ahead.
    /// </summary>
    float TargetSearchTime;
    /// <summary>
    /// Seconds counted in UpdateWander toward intervalNewDest.
    /// </summary>
    float time = 0f;
    Vector3 destination;

    public IdleState()
    {

    }

    public override void OnEnter(System.Action callback)
    {
        base.OnEnter(callback);
        // Town uses the relaxed idle animation; every other mode uses battleidle.
        if (G_GameInfo.GameMode == GAME_MODE.TOWN)
        {
            parent.PlayAnim(eAnimName.Anim_idle, true, 0.2f, true, false);
        }
        else 
        {
            parent.PlayAnim(eAnimName.Anim_battleidle, true, 0.2f, true, false);
        }

        // Set to now, so the first search can run on the first update after time moves on.
        TargetSearchTime = Time.time;

        time = 0f;

        if (parent.UnitType == eUnitType.Enemy)
        {
            // Enemies get a random first wander interval of 2–9 s on each entry.
            intervalNewDest = UnityEngine.Random.Range(2f, 9f);
        }
    }

    public override void OnExit(System.Action callback)
    {
        base.OnExit(callback);
    }
    
    public override void CachedUpdate()
    {
        if (CutSceneMgr.StartCheck)
        {
            return;
        }

        if (parent.UnitType == eUnitType.Self)
        {
            if (GameInfoBase.NewtorkMode)
            {
                if(parent.IsMain == false)
                {
                    return;
                }
            }

            {
                // Either a usable forced target or a usable regular target is enough to leave
                // idle.
                if ((parent.ForcedAttackTarget != null && parent.ForcedAttackTarget.Usable) ||
                   (parent.TargetUnit != null && parent.TargetUnit.Usable))
                {
                    parent.ChangeState(UnitState.AttackReady, true);
                    if(GameInfoBase.NewtorkMode && parent.IsMain)
                    {
                        Immortal<MClient>.instance.ChangeState((uint)UnitState.AttackReady, new System.Collections.Generic.List<float>() { 0f }, parent.cachedTransform.position, parent.Angle);
                    }
                }
                else
                {
                    // A dead target is cleared together with the forced target and, for the main
                    // player, its targeting marker.
                    if (parent.TargetUnit != null && !parent.TargetUnit.Usable)
                    {
                        parent.TargetUnit = null;
                        parent.ForcedAttackTarget = null;

                        if (parent.UnitType == eUnitType.Self && parent.IsMain)
                        {

                            G_GameInfo._GameInfo._InGameInputMgr.SetTargettingEffect(null, null);
                        }
                    }
                    {
                        if(G_GameInfo.GameMode == GAME_MODE.TOWN)
                        {
                            return;
                        }
                            // Parsed as (auto mode with no usable target) or (a non-main unit in
                            // GUILD_DUNGEON), so the second case searches even without auto mode.
                            if (Immortal<NetData>.instance.AutoGameMode && (((parent.ForcedAttackTarget == null || !parent.ForcedAttackTarget.Usable) && (parent.TargetUnit == null || !parent.TargetUnit.Usable))) || (!parent.IsMain) && G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON)
                            {
                                if (TargetSearchTime < Time.time)
                                {
						            TargetSearchTime = Time.time + 1f;
                                    var units = Immortal<CharacterMgr>.instance.GetLiveTarget(parent);
                                    if (units.Count > 0)
                                    {
                                        if (G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
                                        {
                                            NetData.TargetEnemyInfo targetInfo = Immortal<NetData>.instance._EliteDungeonInfo.TargetEnemyInfo;
                                            {
                                                // With an elite dungeon target set (both ids
                                                // non-zero), only an Enemy or Boss whose UnitLowID
                                                // matches it is picked. If none matches in SINGLE
                                                // with a boss spawned, the first EliteEnemy is
                                                // picked.
                                                if (targetInfo.StageId != 0 && targetInfo.EnemyId != 0)
                                                {
                                                    for (int i = 0; i < units.Count; i++)
                                                    {
                                                        if (units[i].Owner.UnitType != eUnitType.Enemy && units[i].Owner.UnitType != eUnitType.Boss) //몬스터만 셋팅 보스도됨
                                                            continue;

                                                        if (units[i].Owner.UnitLowID == targetInfo.EnemyId)
                                                        {
                                                            parent.SetTarget(units[i].Owner); //해당몬스터 설정되어있으면
                                                            return;
                                                        }
                                                    }

                                                    if (G_GameInfo.GameMode == GAME_MODE.SINGLE && EnemySpawner.SingleBossGsn > 0)
                                                    {
                                                        if (Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.EliteEnemy][0] != null)
                                                        {
                                                            parent.SetTarget(Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.EliteEnemy][0]);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    parent.SetTarget(units[0].Owner); //아닌경우 타겟팅된 몬스터부터 설정
                                                }
                                            }
                                        }
                                        else
                                        {
                                            parent.SetTarget(units[0].Owner);
                                        }
                                    }
                                }
                            }

                        // Restarts battleidle whenever it is not the current animation or is not
                        // playing.
                        if (parent.Animator.CurrentAnim != eAnimName.Anim_battleidle ||
                            parent.Animator != null && parent.Animator.Animation != null && !parent.Animator.IsPlaying(eAnimName.Anim_battleidle))
                        {
                            parent.PlayAnim(eAnimName.Anim_battleidle, false, 0.2f, true, false);
                        }
                    }
                }
            }
        }
        else
        {
            if (GameInfoBase.NewtorkMode)
            {
                // Network non-Self units change state only from outside, so here they just keep an
                // idle animation going.
                if ((parent.Animator.CurrentAnim != eAnimName.Anim_battleidle &&
                   parent.Animator.CurrentAnim != eAnimName.Anim_damage) ||
                   parent.Animator != null && !parent.Animator.IsPlaying(eAnimName.Anim_battleidle))
                {
                    parent.PlayAnim(eAnimName.Anim_battleidle, false, 0.2f, true, false);
                }

                return;
            }

            if ((parent.ForcedAttackTarget != null && parent.ForcedAttackTarget.Usable) || (parent.TargetUnit != null && parent.TargetUnit.Usable))
            {
                parent.ChangeState(UnitState.AttackReady, true);
            }
            else
            {
                // Reached only when no usable target exists, so any stale target reference is
                // dropped.
                parent.TargetUnit = null;

                // Plain enemies search only when FirstAttackType is set; every other non-Self unit
                // always searches.
                if (parent.FirstAttackType || parent.UnitType != eUnitType.Enemy)
                {
                    if (TargetSearchTime < Time.time)
                    {
                        TargetSearchTime = Time.time + 1f;
                        var units = Immortal<CharacterMgr>.instance.GetLiveTarget(parent);
                    
                        if (units.Count > 0)
                        {
                            if (parent.UnitType == eUnitType.EliteEnemy)
                            {
                                parent.SetTarget(units[0].Owner);

                                return;
                            }
                            else
                            {
                                // Elite enemies take the first live target at any distance; others
                                // only within 12, e.g. 11.5 is taken and 12.0 is not.
                                if (Vector3.Distance(units[0].Owner.cachedTransform.position, parent.cachedTransform.position) < 12)
                                {
                                    parent.SetTarget(units[0].Owner);
                                    return;
                                }
                            }
                            
                        }
                    }
                    
                }

                if (parent.UnitType == eUnitType.Npc)
                {
                    // NPCs walk home when more than 3 from StartPos; a StartPos of Vector3.zero
                    // counts as unset.
                    if (parent.StartPos != Vector3.zero && Vector3.Distance(parent.cachedTransform.position, parent.StartPos) > 3)
                    {
                        parent.MovePosition(parent.StartPos);
                    }
                }
                else
                {
                    UpdateWander();
                }
            }
        }
    }

    /// <summary>
    /// Counts idle time and switches to Wander once intervalNewDest has passed and the leader is
    /// within 20. The timer keeps growing while the leader is far, so wandering starts as soon as
    /// the leader comes close. MonsterTalk is called on every update, even in network mode or
    /// GUILD_DUNGEON, where the method then returns before counting.
    /// </summary>
    protected virtual void UpdateWander()
    {
        parent.MonsterTalk((int)MONSTER_ANNOUNCE_TYPE.NORMAL, 5f);

        // 빠른 전투면 무조건 패스
        if (GameInfoBase.NewtorkMode || G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON)
        {
            return;
        }

        if (time > intervalNewDest)
        {
            // 대장이 가까이 있을 때만 배회한다.
            if (Immortal<CharacterMgr>.instance.Leader != null)
            {
                if (Vector3.Distance(Immortal<CharacterMgr>.instance.Leader.cachedTransform.position, parent.cachedTransform.position) < 20f)
                {
                    time = 0f;
                    // Each wander picks a fresh 3–9 s wait for the next one.
                    intervalNewDest = UnityEngine.Random.Range(3f, 9f);

                    parent.ChangeState(UnitState.Wander);
                    return;
                }

            }
        }
        else
        {
            {
                // 배회할 시간이 아직 덜됬으므로 기다리는 애니메이션 실행해준다.
                if (parent.Animator.CurrentAnim != eAnimName.Anim_battleidle ||
                    parent.Animator != null && !parent.Animator.IsPlaying(eAnimName.Anim_battleidle))
                {
                    parent.PlayAnim(eAnimName.Anim_battleidle, false, 0.2f, true, false);
                }
            }
        }

        // Reached only when no wander started this frame, so a wander's time stays 0 when it
        // begins.
        time += Time.deltaTime;



    }
}
