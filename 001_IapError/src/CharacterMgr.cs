/*
 * Keeps a registry of the units in play and, once per second, runs the leader's automatic potion
 * use, potion buying, boss summoning and transformation. AddUnitData and DeleteUnitData keep three
 * indexes in step, all matched by nSuid: units grouped by team, units grouped by type, and one
 * flat list. They also keep the Leader, Boss and rival-player references. Lookups and target
 * queries read these lists and drop null entries as they pass them. Update runs the automatic
 * behaviour only while the game is active and the leader is usable; otherwise it calls Reset.
 * CheckTransform starts the transformation coroutine, and either the server reply or a two-second
 * timeout clears it.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#endregion

/// <summary>
/// The class uses Update and StartCoroutine, so it runs as a Unity component. Other code reaches it
/// through Immortal&lt;CharacterMgr&gt;.instance, as GetLiveMyTeam does.
/// </summary>
public class CharacterMgr : Immortal<CharacterMgr>
{
    #region Field

    /// <summary>
    /// Looked up lazily in Update through UIMgr and cached. It stays null until a panel named
    /// "InGameHudPanel" exists, and until then the HUD-driven steps are skipped.
    /// </summary>
    private InGameHudPanel _InGameHudPanel;
    /// <summary>
    /// Set by AddUnitData when a unit's nSuid matches NetData's MainUnit, and cleared only by
    /// AllClear. Update does nothing but Reset while this is null or unusable.
    /// </summary>
    public Unit Leader;
    /// <summary>
    /// Holds the last added unit of type Boss. Neither DeleteUnitData nor AllClear resets it.
    /// </summary>
    public Unit Boss;

    public float AutoEnterStageTime;

    public float LastAutoEnterStageTime;
    public uint LastEnterStageMoneterId;
    public GAME_MODE LastEnterStageType = GAME_MODE.OPENSTAGE;

    /// <summary>
    /// Holds player units other than the leader. They are added only if MainUnit was known when
    /// AddUnitData ran.
    /// </summary>
    public List<Unit> TargetLeaders = new List<Unit>();

    /// <summary>
    /// Each team's list is created when that team's first unit arrives, and it is kept even after
    /// it becomes empty.
    /// </summary>
    public Dictionary<int, List<Unit>> TeamUnitDic = new Dictionary<int, List<Unit>>();
    public Dictionary<eUnitType, List<Unit>> TypeUnitDic = new Dictionary<eUnitType, List<Unit>>();
    /// <summary>
    /// Can hold null entries for destroyed units. GetUnit, GetUnit_NickName, GetUnit_Cuid and
    /// DeleteUnitData remove these as they iterate.
    /// </summary>
    public List<Unit> AllUnits = new List<Unit>();

    private bool AutoTransformationDelay;

    /// <summary>
    /// True while a store purchase request is waiting for its reply. It blocks further purchase
    /// checks until a reply callback clears it.
    /// </summary>
    private bool AutoAutoPurchasePosionDelay;

    private bool AutoUseSpeedPotion;

    /// <summary>
    /// A countdown in seconds. The body of Update runs once the countdown reaches zero, then resets
    /// it to 1, so the work runs about once per second rather than every frame.
    /// </summary>
    private float UpdateDelay;

    #endregion

    #region Corutine

    /// <summary>
    /// A non-null value means an AutoTransform run is in flight, and CheckTransform will not start
    /// another one.
    /// </summary>
    private Coroutine transFormCor;

    private void Update()
    {
        // This runs every frame while inactive, which stops any transformation and clears the
        // flags. UpdateDelay is left as it is.
        if (GameInfoBase.GameActive == false || Leader == null || Leader.Usable == false)
        {
            Reset();
            return;
        }

        UpdateDelay -= Time.deltaTime;
        if (UpdateDelay > 0f)
        {
            return;
        }

        UpdateDelay = 1f;

        // Runs before the HUD lookup, so transformation does not depend on the HUD panel being
        // open.
        CheckTransform();

        if (_InGameHudPanel == null)
        {
            var panel = UIMgr.GetUI("InGameHudPanel");
            if (panel == null)
            {
                return;
            }

            _InGameHudPanel = panel.GetComponent<InGameHudPanel>();
        }

        // AutoUsePosion is a percentage threshold, and 0 turns the check off. Example: a setting
        // of 30 gives 0.3, and a leader at 250/1000 HP (0.25) uses an HP potion. This check runs
        // even when auto game mode is off.
        if (Immortal<NetData>.instance.AutoBattle.AutoUsePosion > 0 && Immortal<NetData>.instance.AutoBattle.AutoUsePosion * 0.01f >= ((float)Leader.CharInfo.Hp / (float)Leader.CharInfo.MaxHP))
        {
            _InGameHudPanel.UsePotion(InGameHudPanel.PotionType.Hp);
        }

        // Everything below needs auto game mode to be on.
        if (Immortal<NetData>.instance.AutoGameMode == false)
        {
            return;
        }

        // Boss summoning needs SINGLE mode, an active single-boss spawn, auto boss summon turned
        // on, and time left on the AutoBossSpawn pet buff. In any other mode, including when
        // _GameInfo is null, the spawn button is hidden on every tick.
        if (G_GameInfo._GameInfo != null && G_GameInfo.GameMode == GAME_MODE.SINGLE)
        {
            if (Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnActive)
            {
                if (Immortal<NetData>.instance.AutoBattle.IsAutoBossSummon)
                {
                    var bossSummonBuffData = Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoBossSpawn);
                    if (bossSummonBuffData.RemainSec > 0)
                    {
                        _InGameHudPanel.BossSpawn();
                    }
                }
            }
        }
        else
        {
            _InGameHudPanel.BossSpawnButton.SetActive(false);
        }

        //자동 스피드포션 사용
        if (Immortal<NetData>.instance.AutoBattle.IsAutoSpeedPosion && AutoUseSpeedPotion == false)
        {
            var buffData = Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionUse);
            if (buffData.RemainSec > 0 && !Leader._BuffController.GetBuffActive(120009))
            {
                // The potion is used through the HUD after a 0.5 delay, so the buff checks above
                // may no longer hold when it actually fires.
                TempCoroutine.instance.FrameDelay(0.5f, () =>
               {
                   AutoUseSpeedPotion = true;
                   _InGameHudPanel.UsePotion(InGameHudPanel.PotionType.Speed);
                   AutoUseSpeedPotion = false;
               });
            }
        }

        // Buying is skipped in ARENA and while an earlier purchase is still pending. It also needs
        // time left on the AutoPotionBuy pet buff.
        if (G_GameInfo.GameMode != GAME_MODE.ARENA && Immortal<NetData>.instance.AutoBattle.IsAutoPurchasePosion && AutoAutoPurchasePosionDelay == false)
        {
            var buffData = Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy);
            if (buffData.RemainSec > 0)
            {
                //체력포션 구매
                if (Immortal<NetData>.instance.GetItemCount(1501001) <= Immortal<LowDataMgr>.instance.GetConfigValue("HpPotionNeedCount"))
                {
                    var purchaseItemCount = Immortal<LowDataMgr>.instance.GetConfigValue("HpPotionPurchaseCount");

                    // The whole batch must be affordable. Example: costValue 100 with a purchase
                    // count of 10 needs at least 1000 gold.
                    if (Immortal<LowDataMgr>.instance.GetStoreData(2010001).costValue * purchaseItemCount <= Immortal<NetData>.instance._AssetData.nGold)
                    {
                        // The flag is checked only at the top of this block, so one tick can send
                        // up to three purchase requests. The first reply to arrive clears the flag
                        // for all of them.
                        AutoAutoPurchasePosionDelay = true;
                        Immortal<MClient>.instance.BuyStoreItem(2010001, purchaseItemCount, (object message) =>
                        {
                            AutoAutoPurchasePosionDelay = false;

                            // Both an error reply and a success end here; no further local
                            // handling follows either way.
                            if (message is darkload_common_info.ResError)
                            {
                                return;
                            }
                        });
                    }
                }

                //스피드포션 구매
                if (Immortal<NetData>.instance.GetItemCount(1501002) <= Immortal<LowDataMgr>.instance.GetConfigValue("SpeedPotionNeedCount"))
                {
                    var purchaseItemCount = Immortal<LowDataMgr>.instance.GetConfigValue("SpeedPotionPurchaseCount");

                    if (Immortal<LowDataMgr>.instance.GetStoreData(2010002).costValue * purchaseItemCount <= Immortal<NetData>.instance._AssetData.nGold)
                    {
                        AutoAutoPurchasePosionDelay = true;
                        Immortal<MClient>.instance.BuyStoreItem(2010002, purchaseItemCount, (object message) =>
                        {
                            AutoAutoPurchasePosionDelay = false;

                            if (message is darkload_common_info.ResError)
                            {
                                return;
                            }
                        });
                    }
                }

                //변신포션
                if (Immortal<NetData>.instance.GetItemCount(1501003) <= Immortal<LowDataMgr>.instance.GetConfigValue("TranformPotionNeedCount"))
                {
                    var purchaseItemCount = Immortal<LowDataMgr>.instance.GetConfigValue("TranformPotionPurchaseCount");

                    if (Immortal<LowDataMgr>.instance.GetStoreData(2010003).costValue * purchaseItemCount <= Immortal<NetData>.instance._AssetData.nGold)
                    {
                        AutoAutoPurchasePosionDelay = true;
                        Immortal<MClient>.instance.BuyStoreItem(2010003, purchaseItemCount, (object message) =>
                        {
                            AutoAutoPurchasePosionDelay = false;

                            if (message is darkload_common_info.ResError)
                            {
                                return;
                            }
                        });
                    }
                }
            }
        }
    }

    /// <summary>
    /// A chain of guards; any failed guard returns, and the check is retried on the next one-second
    /// tick. It needs all of the following: no running transformation, auto mode and auto
    /// transformation on, time left on the AutoPotionUse pet buff, buff 120010 inactive on the
    /// leader, the leader not in the Skill state, at least one item 1501003, and its potion
    /// cooldown passed.
    /// </summary>
    private void CheckTransform()
    {
        if (transFormCor != null)
        {
            return;
        }

        if (!Immortal<NetData>.instance.AutoGameMode)
        {
            return;
        }

        if (!Immortal<NetData>.instance.AutoBattle.IsAutoTransformation)
        {
            return;
        }

        //스피드펫 미보유시 미사용
        {
            var buffData = Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionUse);
            if (buffData.RemainSec <= 0)
            {
                return;
            }
        }

        if (Leader._BuffController.GetBuffActive(120010))
        {
            return;
        }

        if (Leader.CurrentState == UnitState.Skill)
        {
            return;
        }

        var transformationPosion = Immortal<NetData>.instance.GetItem(1501003);
        if (transformationPosion == null)
        {
            return;
        }

        if (transformationPosion.nCount <= 0)
        {
            return;
        }

        if (!Immortal<NetData>.instance.UsePotionCoolTimeCheck(transformationPosion.nItemId))
        {
            return;
        }

        //셋팅한 변신타입이 없는 경우
        if (Immortal<NetData>.instance.AutoBattle.AutoTransformationId != 0)
        {
            // The stored id is kept only if it resolves to transform data for the leader's class
            // and a needLevel no higher than the main unit's level. Otherwise it is reset to 0 so
            // the next step picks a new one.
            var transformInfo = Immortal<LowDataMgr>.instance.GetTransformInfo((uint)Immortal<NetData>.instance.AutoBattle.AutoTransformationId);
            if (transformInfo == null || Leader._UnitInfo.classId != transformInfo.classId || transformInfo.needLevel > Immortal<NetData>.instance.MainUnit.nLv)
            {
                Immortal<NetData>.instance.AutoBattle.AutoTransformationId = 0;
            }
        }

        if (Immortal<NetData>.instance.AutoBattle.AutoTransformationId == 0)
        {
            // Falls back to the transform that fits the main unit's character id and the leader's
            // level. The chosen id is written back into AutoBattle settings.
            var transformInfo = Immortal<LowDataMgr>.instance.GetTransformInfo((uint)Immortal<NetData>.instance.MainUnit.nCid, Leader.MainUnitData.nLv);
            if (transformInfo != null)
            {
                Immortal<NetData>.instance.AutoBattle.AutoTransformationId = (int)transformInfo.transformId;
            }
        }

        // If no valid id is found, the coroutine is not started; the guards run again on the next
        // tick.
        if (Immortal<NetData>.instance.AutoBattle.AutoTransformationId == 0)
        {
            Debug.Log("@@@ 올바른 자동변신 id를 찾지 못했따! @@@");
            return;
        }

        transFormCor = StartCoroutine(AutoTransform());
    }

    /// <summary>
    /// Waits 0.5 seconds, sends the use request, then waits up to 2 seconds. Whichever comes first,
    /// the reply or the timeout, sets transFormCor to null, which lets CheckTransform start a new
    /// run.
    /// </summary>
    private IEnumerator AutoTransform()
    {
        yield return new WaitForSeconds(0.5f);

        Immortal<MClient>.instance.UsePotion((uint)Immortal<NetData>.instance.MainUnit.nSuid, 1501003, (uint)Immortal<NetData>.instance.AutoBattle.AutoTransformationId, 1, delegate (object message)
        {
            if (message is global::darkload_common_info.ResError)
            {
                // On a reply, this stops the same coroutine, which is still waiting on its
                // two-second timer.
                if (transFormCor != null)
                {
                    StopCoroutine(transFormCor);
                }

                transFormCor = null;
                return;
            }

            // On success, the local item count is reduced and listeners hear "USE_POTION".
            Immortal<NetData>.instance.UsePotion(1501003);

            Singleton<EventListner>.instance.TriggerEvent("USE_POTION");
            // The id is stored per character name. Example: the nickname "Hero" gives the key
            // "Hero_AutoTransformationId".
            PlayerPrefs.SetInt(Immortal<NetData>.instance.MainUnit.strNick + "_AutoTransformationId", Immortal<NetData>.instance.AutoBattle.AutoTransformationId);

            if (transFormCor != null)
            {
                StopCoroutine(transFormCor);
            }

            transFormCor = null;
        });

        //최대 2초안에는 편하환신이 완료되어야한다.
        yield return new WaitForSeconds(2f);

        // The timeout path, reached only when no reply has already stopped the coroutine.
        if (transFormCor != null)
        {
            StopCoroutine(transFormCor);
        }

        transFormCor = null;
    }

    #endregion

    /// <summary>
    /// Clears only the transformation coroutine and the two automatic-use flags. The unit lists,
    /// UpdateDelay and the cached HUD panel are kept.
    /// </summary>
    private void Reset()
    {
        if (transFormCor != null)
        {
            StopCoroutine(transFormCor);
        }

        transFormCor = null;
        AutoAutoPurchasePosionDelay = false;
        AutoUseSpeedPotion = false;
    }

    /// <summary>
    /// The two dictionaries and AllUnits are replaced with new instances, while TargetLeaders is
    /// emptied in place. Any code holding a reference to an old dictionary or list keeps the old
    /// contents.
    /// </summary>
    public void AllClear()
    {
        Leader = null;
        TeamUnitDic = new Dictionary<int, List<Unit>>();
        TypeUnitDic = new Dictionary<eUnitType, List<Unit>>();
        AllUnits = new List<Unit>();
        TargetLeaders.Clear();

        Reset();
    }

    /// <summary>
    /// A unit whose nSuid is already registered replaces the old entry. The old unit is removed
    /// from every index and its GameObject is deactivated before the new one is added.
    /// </summary>
    public void AddUnitData(Unit _unit)
    {
        var oldUnit = GetUnit((uint)_unit.nSuid);
        if (oldUnit != null)
        {
            DeleteUnitData(oldUnit);
            oldUnit.gameObject.SetActive(false);
        }

        if (!TeamUnitDic.ContainsKey(_unit.TeamID))
        {
            TeamUnitDic.Add(_unit.TeamID, new List<Unit>());
        }
        TeamUnitDic[_unit.TeamID].Add(_unit);

        if (!TypeUnitDic.ContainsKey(_unit.UnitType))
        {
            TypeUnitDic.Add(_unit.UnitType, new List<Unit>());
        }
        TypeUnitDic[_unit.UnitType].Add(_unit);

        AllUnits.Add(_unit);

        // Leader and TargetLeaders are updated only when MainUnit is already known. A unit added
        // before that goes only into the three indexes.
        if (Immortal<NetData>.instance.MainUnit != null)
        {
            if (_unit.nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
            {
                Leader = _unit;
                _unit.IsMain = true;
            }
            else if (_unit.UnitType == eUnitType.Pc)
            {
                TargetLeaders.Add(_unit);
            }
        }

        if (_unit.UnitType == eUnitType.Boss)
        {
            Boss = _unit;
        }
    }

    /// <summary>
    /// Removes the first entry with a matching nSuid from each index. Null entries met before the
    /// match in AllUnits and TargetLeaders are dropped too. Leader and Boss are not touched.
    /// </summary>
    public void DeleteUnitData(Unit _unit)
    {
        if (_unit == null)
        {
            return;
        }

        if (TeamUnitDic.ContainsKey(_unit.TeamID) == true)
        {
            for (int i = 0; i < TeamUnitDic[_unit.TeamID].Count; i++)
            {
                if (TeamUnitDic[_unit.TeamID][i].nSuid == _unit.nSuid)
                {
                    TeamUnitDic[_unit.TeamID].RemoveAt(i);
                    break;
                }
            }
        }

        if (TypeUnitDic.ContainsKey(_unit.UnitType) == true)
        {
            for (int i = 0; i < TypeUnitDic[_unit.UnitType].Count; i++)
            {
                if (TypeUnitDic[_unit.UnitType][i].nSuid == _unit.nSuid)
                {
                    TypeUnitDic[_unit.UnitType].RemoveAt(i);
                    break;
                }
            }
        }

        for (int i = 0; i < AllUnits.Count; i++)
        {
            if (AllUnits[i] == null)
            {
                // RemoveAt(i--) moves the index back so the next loop pass looks at the element
                // that shifted into slot i.
                AllUnits.RemoveAt(i--);
            }
            else if (AllUnits[i].nSuid == _unit.nSuid)
            {
                AllUnits.RemoveAt(i);
                break;
            }
        }

        for (int i = 0; i < TargetLeaders.Count; i++)
        {
            if (TargetLeaders[i] == null)
            {
                TargetLeaders.RemoveAt(i--);
            }
            else if (TargetLeaders[i].nSuid == _unit.nSuid)
            {
                TargetLeaders.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Returns candidate targets sorted nearest first. In SINGLE mode with a boss serial set, the
    /// main unit or an elite enemy gets at most one target, with its magnitude left at the default.
    /// A nonzero team gets the leader; team 0 gets the first elite enemy, if that enemy is usable.
    /// </summary>
    public List<SkillAbility.SelectUnitData> GetLiveTarget(Unit Owner, Vector3 pos = default(Vector3), bool pvpTargetting = false)
    {
        var result = new List<SkillAbility.SelectUnitData>();
        if (G_GameInfo.GameMode == GAME_MODE.SINGLE && EnemySpawner.SingleBossGsn != 0)
        {
            if (Owner.IsMain || Owner.UnitType == eUnitType.EliteEnemy)
            {
                if (Owner.TeamID != 0)
                {
                    var data = new SkillAbility.SelectUnitData();
                    data.Owner = Leader;
                    result.Add(data);
                }
                else if (TypeUnitDic.ContainsKey(eUnitType.EliteEnemy) && TypeUnitDic[eUnitType.EliteEnemy].Count > 0 && TypeUnitDic[eUnitType.EliteEnemy][0].Usable)
                {
                    var data = new SkillAbility.SelectUnitData();
                    data.Owner = TypeUnitDic[eUnitType.EliteEnemy][0];
                    result.Add(data);
                }
                return result;
            }
        }

        for (int i = 0; i < AllUnits.Count; i++)
        {
            if (AllUnits[i] == null)
            {
                continue;
            }

            if (AllUnits[i].Usable == false)
            {
                continue;
            }

            // A candidate must be on the owner's layer, on a different team, and not the owner
            // itself.
            if (Owner.gameObject.layer != AllUnits[i].gameObject.layer)
            {
                continue;
            }

            if (AllUnits[i].TeamID == Owner.TeamID)
            {
                continue;
            }

            if (AllUnits[i].nSuid == Owner.nSuid)
            {
                continue;
            }

            if (AllUnits[i].UnitType == eUnitType.EventBox)
            {
                continue;
            }

            // Outside PvP, units of the same type never target each other, so monsters do not
            // fight monsters.
            if (GameInfoBase.PvpMode == false && AllUnits[i].UnitType == Owner.UnitType)
            {
                continue;
            }

            if (!Owner.TargetHeightCheck(AllUnits[i]))
            {
                continue;
            }

            // Players in an OPENSTAGE PvP match are targets only when both pvpTargetting and
            // PvpTargeting are true. Guild mates and party mates are excluded, and so are players
            // past the level gap. Example: with pvpLevelLimit 10, levels 35 and 50 differ by 15,
            // so that player is skipped.
            if (GameInfoBase.PvpMode == true && AllUnits[i].UnitType == eUnitType.Pc && G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
            {
                if (pvpTargetting)
                {
                    if (GameInfoBase.PvpTargeting)
                    {
                        if (Immortal<NetData>.instance.MainUnit != null)
                        {
                            if (Immortal<NetData>.instance.MainUnit.nGuildId > 0 && AllUnits[i].MainUnitData.nGuildId == Immortal<NetData>.instance.MainUnit.nGuildId)
                            {
                                continue;
                            }

                            if (Mathf.Abs(AllUnits[i].MainUnitData.nLv - Immortal<NetData>.instance.MainUnit.nLv) > Immortal<LowDataMgr>.instance.GetConfigValue("pvpLevelLimit"))
                            {
                                continue;
                            }

                            if (Immortal<NetData>.instance.MainUnit.nPartyId > 0 && AllUnits[i].MainUnitData.nPartyId == Immortal<NetData>.instance.MainUnit.nPartyId)
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }

            float magnitude = 0f;
            // The default pos is the zero vector, which means distance is measured from the owner.
            // A real target point at the world origin is therefore also measured from the owner.
            if (pos == Vector3.zero)
            {
                magnitude = (AllUnits[i].cachedTransform.position - Owner.cachedTransform.position).magnitude;
            }
            else
            {
                magnitude = (AllUnits[i].cachedTransform.position - pos).magnitude;
            }

            var data = new SkillAbility.SelectUnitData();
            data.magnitude = magnitude;
            data.Owner = AllUnits[i];

            result.Add(data);
        }

        result.Sort(delegate (SkillAbility.SelectUnitData tmp1, SkillAbility.SelectUnitData tmp2)
       {
           return tmp1.magnitude.CompareTo(tmp2.magnitude);
       });

        return result;
    }

    /// <summary>
    /// Collects usable units, other than the owner, that share the owner's party (when the party id
    /// is above 0) or team. In modes other than ABYSS, ARENA and COLOSSEUM it also adds units that
    /// share a guild id above 0. The list is ordered party first, then guild, then team, and the
    /// owner is put at index 0.
    /// </summary>
    public List<Unit> GetLiveMyTeam(Unit Owner)
    {
        var result = new List<Unit>();

        if (Owner == null)
        {
            return result;
        }

        var allUnits = Immortal<CharacterMgr>.instance.AllUnits;

        var nPartyID = Owner.MainUnitData.nPartyId;
        var nGuildID = Owner.MainUnitData.nGuildId;
        var nTeamID = Owner.TeamID;

        for (int i = 0; i < allUnits.Count; i++)
        {
            if (allUnits[i] == null)
            {
                continue;
            }

            if (allUnits[i].Usable == false)
            {
                continue;
            }

            if (allUnits[i].nSuid == Owner.nSuid)
            {
                continue;
            }

            // && binds tighter than ||, so a shared team matches even when the party id is 0.
            if (nPartyID > 0 && nPartyID == allUnits[i].MainUnitData.nPartyId || nTeamID == allUnits[i].TeamID)
            {
                result.Add(allUnits[i]);
            }
            else if (nGuildID > 0 && nGuildID == allUnits[i].MainUnitData.nGuildId && G_GameInfo.GameMode != GAME_MODE.ABYSS && G_GameInfo.GameMode != GAME_MODE.ARENA && G_GameInfo.GameMode != GAME_MODE.COLOSSEUM)
            {
                result.Add(allUnits[i]);
            }
        }

        result.Sort(delegate (Unit data1, Unit data2)
       {
           var sort1 = 0;
           var sort2 = 0;

           // Scores 3 for party, 2 for guild and 1 for team; the descending compare puts higher
           // scores first. The guild test has no check for an id above 0, so two units with no
           // guild (0 and 0) also score 2.
           if (nPartyID > 0 && data1.MainUnitData.nPartyId == nPartyID)
           {
               sort1 = 3;
           }
           else if (nGuildID == data1.MainUnitData.nGuildId)
           {
               sort1 = 2;
           }
           else if (nTeamID == data1.TeamID)
           {
               sort1 = 1;
           }

           if (nPartyID > 0 && data2.MainUnitData.nPartyId == nPartyID)
           {
               sort2 = 3;
           }
           else if (nGuildID == data2.MainUnitData.nGuildId)
           {
               sort2 = 2;
           }
           else if (nTeamID == data2.TeamID)
           {
               sort2 = 1;
           }

           return sort2.CompareTo(sort1);
       });

        result.Insert(0, Owner);

        return result;
    }

    /// <summary>
    /// A linear search that returns the first unit with a matching nSuid. With LiveCheck, unusable
    /// units are passed over. It returns null when nothing matches.
    /// </summary>
    public Unit GetUnit(uint suid, bool LiveCheck = false)
    {
        for (int i = 0; i < AllUnits.Count; i++)
        {
            if (AllUnits[i] == null)
            {
                AllUnits.RemoveAt(i--);
                continue;
            }

            if (LiveCheck == true && AllUnits[i].Usable == false)
            {
                continue;
            }

            if (AllUnits[i].nSuid == suid)
            {
                return AllUnits[i];
            }
        }
        return null;
    }

    public Unit GetUnit_NickName(string NickName)
    {
        // Matches the GameObject name rather than unit data. Example: the nickname "Hero" is
        // looked up as "UNIT_Hero".
        NickName = "UNIT_" + NickName;

        for (int i = 0; i < AllUnits.Count; i++)
        {
            if (AllUnits[i] == null)
            {
                AllUnits.RemoveAt(i--);
                continue;
            }

            if (AllUnits[i].gameObject.name == NickName)
            {
                return AllUnits[i];
            }
        }
        return null;

    }

    /// <summary>
    /// The same search as GetUnit, but matched on MainUnitData.nCuid.
    /// </summary>
    public Unit GetUnit_Cuid(uint Cuid, bool LiveCheck = false)
    {
        for (int i = 0; i < AllUnits.Count; i++)
        {
            if (AllUnits[i] == null)
            {
                AllUnits.RemoveAt(i--);
                continue;
            }

            if (LiveCheck == true && AllUnits[i].Usable == false)
            {
                continue;
            }

            if (AllUnits[i].MainUnitData.nCuid == Cuid)
            {
                return AllUnits[i];
            }
        }
        return null;
    }

    //해당 월드 위치에 서 있으면 리소스 획득 가능
    public bool GetResourcesView(Vector3 TargetPos, float dis = 35)
    {
        // A strict less-than against dis, 35 by default. It returns false when there is no leader.
        if (Leader != null && Vector3.Distance(Leader.cachedTransform.position, TargetPos) < dis)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Copies the guild name, emblem, background and champion grade from MainUnitData onto the
    /// unit. The grade is copied only when real-time battle data exists. setActiveFalse_UnitNameUI
    /// is called even when MainUnitData is null.
    /// </summary>
    public void updateUnitNameUI(Unit _unit)
    {
        if (_unit != null)
        {
            if (_unit.MainUnitData != null)
            {
                _unit.UnitGuildName = _unit.MainUnitData.strGuildName;
                _unit.UnitGuildIcon = _unit.MainUnitData.nEmeblem;
                _unit.UnitGuildBG = _unit.MainUnitData.nBackGround;
                if (_unit.MainUnitData._realTimeBattleData != null)
                {
                    _unit.nRankId = _unit.MainUnitData._realTimeBattleData.ChampionBridgeGrade;
                }
            }
            _unit.setActiveFalse_UnitNameUI();
        }
    }

    /// <summary>
    /// Updates the network-side unit data first. Then it finds the player unit whose nSuid equals
    /// gsn and updates that unit's copy and name UI. A unit that is not found or is not a player
    /// gets only the network-side update.
    /// </summary>
    public void ChangePvpLv(uint gsn, int lv)
    {
        var unitData = Immortal<NetData>.instance.GetGameUnitData((int)gsn);
        unitData.nPvpLv = lv;

        var unit = AllUnits.Find((data) =>
        {
            return data.nSuid == gsn && data.UnitType == eUnitType.Pc;
        });
        if (unit != null && unit.MainUnitData != null)
        {
            unit.MainUnitData.nPvpLv = lv;
            updateUnitNameUI(unit);
        }
    }
}
