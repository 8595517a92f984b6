/*
 * Runs a gold-dungeon dragon boss from table data. Setup preloads effects, reads two skill ids, a
 * queue cap and time-gated patterns, then waits for the boss to exist. Once the leader comes
 * within 25 units, two coroutines start: one enqueues patterns whose HP band and interval match,
 * the other dequeues them and fires skill 1 or 2 when the leader is in range. Damage is requested
 * from the server through MClient, with the boss as caster and the leader as the only target. The
 * effect spawned for either skill is kept in FireEffect, which the tick-damage loop reads for
 * position and facing and destroys when it ends.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Collections; 

public class GoldDragon_AI : AIBase
{
    /// <summary>
    /// Pattern clock in seconds; it only advances while the boss exists and the queue is below its
    /// cap. Each pattern's SaveTimeValue is a reading of this clock.
    /// </summary>
    private double PatternQueueTime;
    /// <summary>
    /// Cap on queued patterns, taken from config. With a cap of 0, nothing is ever enqueued.
    /// </summary>
    private int MaxQueueSize;
    /// <summary>
    /// Skill ids from table rows 1 and 2 of this monster; they stay 0 when a row is missing.
    /// </summary>
    private uint SkillIdx1 = 0;
    private uint SkillIdx2 = 0;
    public static int BossSuid;
    private Transform FireEffect;
    /// <summary>
    /// Static so other code can read it; reset to 0 each time ActiveRandomPattern runs.
    /// </summary>
    public static float CurHp = 0;

    protected override void SetPatternData()
    {
        // One pooled instance of each of the three dragon effects that SpawnEffect uses later.
        G_GameInfo._GameInfo.FillSpawnPool(G_GameInfo._GameInfo.effectPool, "Effect/_NPC/golddragon_01/", "golddragon_01_attack_01", 1);
        G_GameInfo._GameInfo.FillSpawnPool(G_GameInfo._GameInfo.effectPool, "Effect/_NPC/golddragon_01/", "golddragon_01_skill_01", 1);
        G_GameInfo._GameInfo.FillSpawnPool(G_GameInfo._GameInfo.effectPool, "Effect/_NPC/golddragon_01/", "golddragon_01_skill_02", 1);

        MonsterLowData.BaseDataInfo monsterData = Immortal<LowDataMgr>.instance.GetMonsterInfoFromStageId(GoldDungeonState.SelectStageIdx);
        // The second argument picks the pattern row, 1 or 2, whose callSkillIdx becomes the damage
        // skill for that pattern.
        SkillPatternLowData.GoldDungeonInfo goldData = Immortal<LowDataMgr>.instance.GetSkillPatternGoldDragon(monsterData.monsterId, 1);
        if (goldData != null)
            SkillIdx1 = goldData.callSkillIdx;
        goldData = Immortal<LowDataMgr>.instance.GetSkillPatternGoldDragon(monsterData.monsterId, 2);
        if (goldData != null)
            SkillIdx2 = goldData.callSkillIdx;

        // The config value is rounded to the nearest integer, so 2.5 gives 2 and 3.6 gives 4.
        MaxQueueSize = Mathf.RoundToInt((float)Immortal<LowDataMgr>.instance.GetConfigValue("GoldDragonPatternMaxQueue"));
        PatternQueueTime = 0;

        List<SkillPatternLowData.GoldDungeonInfo> list = Immortal<LowDataMgr>.instance.GetGoldDragonList(monsterData.monsterId);
        for (int i = 0; i < list.Count; ++i)
        {
            // The callback does nothing; the behaviour for a pattern is chosen in _ActivePattern
            // by PatternIdx.
            AddPattern(new PatternData(list[i].rangeMin, list[i].rangeMax, list[i].executeType, list[i].executeVal, list[i].patternId, false, true, 0, (data) =>
            {
                return;
            }));
        }

        ContentsLowData.ContentsGroupInfo groupinfo = Immortal<LowDataMgr>.instance.GetContentsGroup(1);
        if (groupinfo != null)
        {
            // Wall-clock deadline: the current time plus playTime seconds from contents group 1.
            GameInfoBase.LimitTime = System.DateTime.Now.AddSeconds(groupinfo.playTime);
        }
        // Called with null; this override never reads its argument.
        ActiveRandomPattern(null);
    }
    protected override void ActiveRandomPattern(PatternData pattern)
    {
        // The coroutine waits for the boss, so this call works even before CharacterMgr has
        // created it.
        StartCoroutine(_InitBoss());
        Immortal<NetData>.instance.GoldDuneonValue = 0;
        // Clears the gold reward counter and broadcasts the zero so listeners refresh.
        Singleton<EventListner>.instance.TriggerEvent("RewardGoldUpdate",Immortal<NetData>.instance.GoldDuneonValue);

        MonsterLowData.BaseDataInfo monsterData = Immortal<LowDataMgr>.instance.GetMonsterInfoFromStageId(GoldDungeonState.SelectStageIdx);
        BossSuid = RaidBoss.nSuid;
        CurHp = 0;
        // CurHp keeps 0 when no monster row is found for the selected stage.
        if (monsterData != null)
            CurHp = monsterData.monsterHp;
    }

    private IEnumerator _InitBoss()
    {
        // Polls once per frame until the boss exists, then puts it in the Event state.
        while(Immortal<CharacterMgr>.instance.Boss == null)
            yield return null;


        Immortal<CharacterMgr>.instance.Boss.ChangeState(UnitState.Event);
    }


    protected override void AIReady()
    {
        if (IsAIStart == false)
        {
            // Keeps the boss static until the AI starts.
            RaidBoss.StaticState(true);
            CurTime += Time.deltaTime;
            if (delayTime < CurTime)
            {
                // Subtracting instead of zeroing keeps the overshoot: with delayTime 1 and CurTime
                // 1.2, the range check runs and 0.2 carries over.
                CurTime -= delayTime;

                float dist = Vector3.Distance(Immortal<CharacterMgr>.instance.Boss.transform.position, Immortal<CharacterMgr>.instance.Leader.transform.position);
                if (dist < 25)
                {
                    // IsAIStart stops this branch from ever starting the two coroutines a second
                    // time.
                    IsAIStart = true;
                    RaidBoss.StaticState(false);
                    StartCoroutine(_UsePatternUpdate());
                    StartCoroutine(_ActivePattern());
                }
            }
        }
    }

    protected override IEnumerator _UsePatternUpdate()
    {
        yield return null;

        while (true)
        {            
            if (Immortal<CharacterMgr>.instance.Boss == null)
            {
                yield return null;
                continue;
            }

            // While the queue is full, the clock does not advance, so no interval elapses during
            // that time.
            if (ActiveQueue.Count >= MaxQueueSize)
            {
                yield return null;
                continue;
            }
            
            PatternQueueTime += Time.deltaTime;
            float hpPercent = 0f;
            if (Immortal<CharacterMgr>.instance.Boss.MainUnitData.infoHpMp.nMaxHp > 0)
            {
                // Example: 3000 of 10000 HP gives 30. If nMaxHp is 0, the value stays 0.
                hpPercent = (float)Immortal<CharacterMgr>.instance.Boss.MainUnitData.infoHpMp.nCurrentHp / Immortal<CharacterMgr>.instance.Boss.MainUnitData.infoHpMp.nMaxHp * 100;
            }

            // The first matching pattern in list order wins, and at most one is enqueued per
            // frame. With ExeCuteValue 10 and SaveTimeValue 0, the pattern qualifies once the
            // clock reaches 10, then must wait until 20.
            for (int i = 0; i < PatternList.Count; ++i)
            {
                if (PatternList[i].HPMinValue <= hpPercent && PatternList[i].HPMaxValue >= hpPercent && PatternQueueTime - PatternList[i].SaveTimeValue >= PatternList[i].ExeCuteValue)
                {
                    PatternList[i].SaveTimeValue = PatternQueueTime;
                    ActiveQueue.Enqueue(PatternList[i]);
                    break;
                }
            }
            yield return null;
        }
    }

    public void RemoveFireEffect()
    {
        if(FireEffect != null)
            Destroy(FireEffect.gameObject);
        FireEffect = null;
    }

    protected override IEnumerator _ActivePattern()
    {
        PatternData pattern = null;

        while (true)
        {
            if (Immortal<CharacterMgr>.instance.Boss.CurrentState == UnitState.Dying || Immortal<CharacterMgr>.instance.Boss.CurrentState == UnitState.End)
            {
                // Ends the loop for good once the boss is dying or finished.
                yield break;
            }

            if (Immortal<CharacterMgr>.instance.Boss == null || Immortal<CharacterMgr>.instance.Leader == null)
            {
                yield return null;
                continue;
            }

            // 스킬 사용중 안함
            if (Immortal<CharacterMgr>.instance.Boss.CurrentState == UnitState.Skill
                || Immortal<CharacterMgr>.instance.Boss.CurrentState == UnitState.Attack 
                || Immortal<CharacterMgr>.instance.Boss.CurrentState == UnitState.Stun)
            {
                yield return null;
                continue;
            }


            if (ActiveQueue.Count > 0)
            {
                // A dequeued pattern whose skill is out of range is simply dropped, not re-queued.
                pattern = ActiveQueue.Dequeue();                
                if (pattern == null)
                    continue;

                float dist = Vector3.Distance(Immortal<CharacterMgr>.instance.Boss.transform.position, Immortal<CharacterMgr>.instance.Leader.transform.position);

                if (pattern.PatternIdx == 1)
                {
                    // Range comes from the boss's own skill controller at the same index as the
                    // pattern.
                    if (dist < Immortal<CharacterMgr>.instance.Boss._SkillController.Skills[1].Actioninfo.range)
                    {
                        Immortal<CharacterMgr>.instance.Boss.UseSkill(1);

                        // Waits up to 200 frames for the boss to enter the Skill state. For skill
                        // 1, the effect spawns even if the wait times out.
                        int cnt = 200;
                        while (Immortal<CharacterMgr>.instance.Boss.CurrentState != UnitState.Skill)
                        {
                            cnt--;
                            if (cnt <= 0)
                                break;
                            yield return null;
                        } 

                        SpawnEffect("golddragon_01_skill_01", Immortal<CharacterMgr>.instance.Boss.transform, null, (effect) =>
                        {
                            FireEffect = effect;
                        });
                        // After 4 seconds, a single check measured from the boss: the leader takes
                        // damage only if within the ability radius.
                        yield return new WaitForSeconds(4f);

                        SkillTablesLowData.AbilityInfo ability = Immortal<LowDataMgr>.instance.GetSkillInfo_NotiId(SkillIdx1);
                        if (ability != null)
                        {
                            float dist2 = Vector3.Distance(Immortal<CharacterMgr>.instance.Leader.transform.position, Immortal<CharacterMgr>.instance.Boss.transform.position);
                            if (dist2 <= ability.radius)
                            {
                                TakeDamage(SkillIdx1);
                            }
                        }

                    }
                }
                else if (pattern.PatternIdx == 2)
                {
                    if (dist < Immortal<CharacterMgr>.instance.Boss._SkillController.Skills[2].Actioninfo.range)
                    {
                        Immortal<CharacterMgr>.instance.Boss.UseSkill(2);

                        int cnt = 200;
                        while (Immortal<CharacterMgr>.instance.Boss.CurrentState != UnitState.Skill)
                        {
                            cnt--;
                            if (cnt <= 0)
                                break;
                            yield return null;
                        }
                        // Unlike skill 1, skill 2 does nothing more if the Skill state was never
                        // reached.
                        if (Immortal<CharacterMgr>.instance.Boss.CurrentState == UnitState.Skill)
                        {
                            SpawnEffect("golddragon_01_skill_02", Immortal<CharacterMgr>.instance.Boss.transform, null, (effect) =>
                            {
                                FireEffect = effect;
                            });
                            yield return new WaitForSeconds(2f);

                            // Two seconds at the default 0.5 s interval gives four damage checks.
                            TicDamage(SkillIdx2, Immortal<CharacterMgr>.instance.Leader.transform.position, 2);
                        }
                    }
                }

                // Holds the next pattern until the current skill's state ends.
                while(Immortal<CharacterMgr>.instance.Boss.CurrentState == UnitState.Skill)
                {
                    yield return null;
                }
                
                // Uniform in -4 to 4; values at or below 0 skip the wait, so about half of
                // patterns follow at once.
                float delayTime = Random.Range(-4f, 4f);
                if(delayTime > 0)
                    yield return new WaitForSeconds(delayTime);
            }
            yield return null;
        }
    }

    private void TicDamage(uint skillId, Vector3 damagePos, float _time, float delayTime = 0.5f, bool angle = true)
    {
        StartCoroutine(_TicDamage(skillId, damagePos, _time, delayTime, angle));
    }

    private IEnumerator _TicDamage(uint skillId, Vector3 damagePos, float _time, float delayTime = 0.5f, bool angle = true)
    {
        // The time is reduced before each check: 2 becomes 1.5, 1, 0.5 and 0, so the loop runs
        // four times.
        float time = _time;
        SkillTablesLowData.AbilityInfo ability = Immortal<LowDataMgr>.instance.GetSkillInfo_NotiId(skillId);
        while (time > 0f)
        {
            time -= delayTime;

            // Distance is measured from FireEffect, so no damage lands before the spawn callback
            // sets it or after it is removed.
            if (ability != null && FireEffect != null && Immortal<CharacterMgr>.instance.Leader != null && Vector3.Distance(FireEffect.position, Immortal<CharacterMgr>.instance.Leader.transform.position) <= ability.radius)
            {
                if (angle)
                {
                    // With angle on, the leader must also lie within ability.angle of the effect's
                    // forward direction.
                    if (MathHelper.InAngle(FireEffect.forward, FireEffect.position, Immortal<CharacterMgr>.instance.Leader.transform.position, ability.angle))
                    {
                        TakeDamage(skillId);
                    }
                }
                else
                {
                    TakeDamage(skillId);
                }
            }

            yield return new WaitForSeconds(delayTime);
        }

        // Destroys the effect once ticking ends.
        RemoveFireEffect();
    }

    private void TakeDamage(uint skillId)
    {
        // The leader's suid is the only target; the boss's suid is sent as the caster.
        List<uint> target = new List<uint>();
        target.Add((uint)Immortal<CharacterMgr>.instance.Leader.MainUnitData.nSuid);

        Immortal<MClient>.instance.UseSkill((uint)Immortal<CharacterMgr>.instance.Boss.nSuid, skillId, 0, target);
    }
}
