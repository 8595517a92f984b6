/*
 * Turns queued server messages into updates of the shared client state. OnMessage only queues raw
 * messages under LockObject. The MessageUpdate coroutine, started once by Init, drains the queue
 * on the game loop. For each message it converts the payload with MakeFunObject, runs the handler
 * registered in message_handler_, and then runs any one-shot callback that AddCBDic stored in
 * message_handler_cb. The handlers write into the Immortal NetData, CharacterMgr and asset data,
 * and raise EventListner events so the UI can refresh. SetEnterStageData rebuilds the whole stage
 * state on entry, and OnResponseError sends server errors to the same one-shot callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using Fun;
using funapi.network.fun_message;
using landario;
using quarotor;
using darkload_common_info;

public partial class RecvHandler
{
    /// <summary>
    /// The expiry is the current time plus the paid-retry milliseconds plus the remaining
    /// milliseconds, so 30000 and 60000 put dtRemainTime 90 seconds from now. The money spent on
    /// the charge is then applied through SetChange.
    /// </summary>
    void OnResponseChargeSingleStageTime_Game(object obj)
    {
        FunDebug.Log("OnResponseChargeSingleStageTime_Game");
        ResChargeSingleStageTime info = obj as quarotor.ResChargeSingleStageTime;
        Immortal<NetData>.instance._EliteDungeonInfo.nPayRemainCount = info.infoSingleStage.nPayRemainCount;
        Immortal<NetData>.instance._EliteDungeonInfo.dtRemainTime = DateTime.Now.AddMilliseconds(info.infoSingleStage.nPayRemainTimeMSec + info.infoSingleStage.nRemainTimeMSec);
        Immortal<NetData>.instance._AssetData.SetChange(info.infoUseChargePay);        
    }

    /// <summary>
    /// Does the same count and expiry update as the charge response, but applies no money change,
    /// because this is a pushed notification and not the reply to a purchase.
    /// </summary>
    void OnNotifyChangeSingleStageTime_Game(object obj)
    {
        FunDebug.Log("OnNotifyChangeSingleStageTime_Game");
        NotiSingleStageInfoChange info = obj as quarotor.NotiSingleStageInfoChange;

        Immortal<NetData>.instance._EliteDungeonInfo.nPayRemainCount = info.infoSingleStage.nPayRemainCount;
        Immortal<NetData>.instance._EliteDungeonInfo.dtRemainTime = DateTime.Now.AddMilliseconds(info.infoSingleStage.nPayRemainTimeMSec + info.infoSingleStage.nRemainTimeMSec);
    }

    /// <summary>
    /// Both daily counters are overwritten with the server values and are not added to the local
    /// ones.
    /// </summary>
    void OnNotiQuestScrollIssuedCntRefresh_Game(object obj)
    {
        FunDebug.Log("OnNotiQuestScrollIssuedCntRefresh_Game");
        NotiQuestScrollIssuedCntRefresh info = obj as quarotor.NotiQuestScrollIssuedCntRefresh;

        Immortal<NetData>.instance._scrollQuestManager.FreeCnt = info.infoQuestScrollDailyInfo.nQuestScrollFreeIssuedCnt;
        Immortal<NetData>.instance._scrollQuestManager.PayCnt = info.infoQuestScrollDailyInfo.nQuestScrollChargedIssuedCnt;
    }

    void OnGuildRaidInfo(object obj)
    {
        FunDebug.Log("OnGuildRaidInfo");
        ResGuildRaidInfo info = obj as quarotor.ResGuildRaidInfo;
        
        // The whole response goes to SetData, which fills in the guild raid dungeon state.
        Immortal<NetData>.instance._guildRaidDungeonInfo.SetData(info);
    }

    void OnGuildRaidRankingInfo(object obj)
    {
        FunDebug.Log("OnGuildRaidInfo");
        ResGuildRaidRankingInfo info = obj as quarotor.ResGuildRaidRankingInfo;

        // Each ranking row is logged in turn before the full response goes to the ranking overload
        // of SetData.
        for (int i = 0; i < info.listRankings.Count; i++)
        {
            Debug.Log(string.Format("guildid {0}, contentsid_i {1}, clear_bi {2}, GuildName {3}, Emblem {4}, BackGround {5}",
            info.listRankings[i].guildid, info.listRankings[i].contentsid_i, info.listRankings[i].clear_bi, info.listRankings[i].strGuildName, 
            info.listRankings[i].Emblem, info.listRankings[i].BackGround));
        }

        Immortal<NetData>.instance._guildRaidDungeonInfo.SetData(info);
    }

    /// <summary>
    /// Branches on nType. Attach spawns a named effect on the caster and tracks it, Position
    /// teleports the listed targets, and Detach removes a tracked effect. Any other type does
    /// nothing.
    /// </summary>
    void OnUseCustomSkill(object obj)
    {
        NotiUseCustomSkill _NotiUseCustomSkill = obj as NotiUseCustomSkill;

        if (_NotiUseCustomSkill.nType == (uint)quarotor.eCustomSkillType.Attach)
        {
            Unit Caster = Immortal<CharacterMgr>.instance.GetUnit(_NotiUseCustomSkill.nCasterSuid);
            if (Caster != null)
            {
                Caster.SpawnSkillEffect(UnitState.End, _NotiUseCustomSkill.strEffectName, null, (Transform effect) =>
                    {
                        // Dictionary.Add throws on a duplicate key, so an older entry with the
                        // same effect name is removed first. A later Detach with that name then
                        // acts on the newest effect.
                        if (CustomSkillEffectDic.ContainsKey(_NotiUseCustomSkill.strEffectName) == true)
                        {
                            CustomSkillEffectDic.Remove(_NotiUseCustomSkill.strEffectName);
                        }

                        CustomSkillEffectDic.Add(_NotiUseCustomSkill.strEffectName, effect);

                        // X and Z come from the message, and Y keeps the caster's current height.
                        effect.position = new Vector3(_NotiUseCustomSkill.CreatePos_X, Caster.cachedTransform.position.y, _NotiUseCustomSkill.CreatePos_Z);
                    });
            }
        }
        else if (_NotiUseCustomSkill.nType == (uint)quarotor.eCustomSkillType.Position)
        {
            for (int i = 0; i < _NotiUseCustomSkill.listTargetSuid.Count; i++)
            {
                Unit Target = Immortal<CharacterMgr>.instance.GetUnit(_NotiUseCustomSkill.listTargetSuid[i]);

                if (Target == null)
                {
                    continue;
                }

                // Collider and nav mesh are turned off only around the direct position write. They
                // are turned back on only if the nav agent was usable before the move.
                bool IsActiveNavi = false;

                if (Target.UsableNavAgent)
                {
                    IsActiveNavi = true;
                    Target.OnColliderAndNavMesh(false);
                }

                G_GameInfo.SpawnEffect("Effect/_Common/Fx_teleport_01_out", 1.0f, Target.cachedTransform, null);

                Target.cachedTransform.position = new Vector3(_NotiUseCustomSkill.CreatePos_X, _NotiUseCustomSkill.CreatePos_Y, _NotiUseCustomSkill.CreatePos_Z);
                
                if (IsActiveNavi)
                {
                    Target.OnColliderAndNavMesh(true);
                }

                // The condition reduces to "not in network mode, or the target is the main unit".
                // In network mode only the local player's unit reports its new position and angle
                // through ChangeState.
                if (!GameInfoBase.NewtorkMode || (GameInfoBase.NewtorkMode && Target.IsMain == true))
                {                    
					Immortal<MClient>.instance.ChangeState(999, new List<float>() { 0f }, Target.cachedTransform.position, Target.Angle);
                }
            }
        }
        else if (_NotiUseCustomSkill.nType == (uint)quarotor.eCustomSkillType.Detach)
        {
            // Pooled effects go back through ManualDespawn and other effects are destroyed. The
            // dictionary entry is removed even when its Transform is already null.
            if (CustomSkillEffectDic.ContainsKey(_NotiUseCustomSkill.strEffectName) == true)
            {
                if (CustomSkillEffectDic[_NotiUseCustomSkill.strEffectName] != null)
                {
					var item = CustomSkillEffectDic[_NotiUseCustomSkill.strEffectName].GetComponent<FxMakerPoolItem>();
					if (item != null) {
						item.ManualDespawn();
					} else {
						GameObject.Destroy(CustomSkillEffectDic[_NotiUseCustomSkill.strEffectName].gameObject);
					}
				}

                CustomSkillEffectDic.Remove(_NotiUseCustomSkill.strEffectName);
            }        
        }
    }

	void OnWorldBossData(object obj)
    {
        // Boss HP only moves downward here.
        NotiWorldBossData info = obj as quarotor.NotiWorldBossData;

        Unit Boss = Immortal<CharacterMgr>.instance.Boss;

        if (Boss != null)
        {
            // With a local HP of 500, a message of 520 is ignored and a message of 480 is applied.
            // The applied value is mirrored into the guild raid CurrentHp as an int and fires
            // OnBossHpProgress.
            if (Boss.CharInfo.Hp > info.nCurrentHp)
            {
                Boss.CharInfo.Hp = info.nCurrentHp;
                Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp = (int)info.nCurrentHp;

                Singleton<EventListner>.instance.TriggerEvent("OnBossHpProgress", null);
            }

            // A reported HP of zero kills the boss, unless it is already in the Dying state, so
            // SetDie runs at most once per death.
            if (info.nCurrentHp == 0 && Immortal<CharacterMgr>.instance.Boss != null)
            {
                if (Immortal<CharacterMgr>.instance.Boss.CurrentState != UnitState.Dying)
                {
                    Immortal<CharacterMgr>.instance.Boss.SetDie();
                }
            }
        }
    }

    void OnWorldBossChannel(object obj)
    {
        ResWorldBossChannel info = obj as quarotor.ResWorldBossChannel;
        // Stores the whole response object so other code can read the channel data later.
        Immortal<NetData>.instance.WorldBossChannel = info;
    }

    void OnWorldBossInfo(object obj)
    {
        ResWorldBossInfo info = obj as quarotor.ResWorldBossInfo;
    }

    void OnAuctionInfo(object obj)
    {
        ResAuctionInfo info = obj as quarotor.ResAuctionInfo;
        // The cached auction list is replaced, not merged, and listeners get AuctionUpdate with
        // argument 0.
        Immortal<NetData>.instance.AuctionList = info.listAuction;
        Singleton<EventListner>.instance.TriggerEvent("AuctionUpdate", 0);
    }

    void OnAuctionTender(object obj)
    {
        ResAuctionTender info = obj as quarotor.ResAuctionTender;
        // The bid's money change is applied before the list refresh, so AuctionUpdate listeners
        // already see the new balance.
        Immortal<NetData>.instance._AssetData.SetChange(info.mChangeMoneyInfo);
        Immortal<NetData>.instance.AuctionList = info.listAuction;
        Singleton<EventListner>.instance.TriggerEvent("AuctionUpdate", 0);
    }

    void OnResponseTakeGuildMaster(object obj)
    {
        FunDebug.Log("OnResponseTakeGuildMaster");
        ResTakeGuildMaster info = obj as quarotor.ResTakeGuildMaster;        
        // Only the money change is applied from this response.
        Immortal<NetData>.instance._AssetData.SetChange(info.infoChangeMoney);
    }

    void OnIAPIssueTID(object obj)
    {
        FunDebug.Log("OnIAPIssueTID");
        ResIAPIssueTID info = obj as quarotor.ResIAPIssueTID;
    }

    void OnIAPVerify(object obj)
    {
        FunDebug.Log("OnIAPVerify");
        ResIAPVerify info = obj as quarotor.ResIAPVerify;
    }

    void OnOtherItemCountRefresh_Game(object obj)
    {
        FunDebug.Log("OnOtherItemCountRefresh_Game");
        ResOtherItemCountRefresh info = obj as ResOtherItemCountRefresh;        
        // The server's inventory count for the item overwrites the local cached count.
        Immortal<NetData>.instance.RefreshItemCount(info.nItemId, info.nInvenCount);
    }

    void OnUsePetItem(object obj)
    {
        FunDebug.Log("OnUsePetItem");
        ResUsePetItem info = obj as quarotor.ResUsePetItem;
        FunDebug.Log("OnUsePetItem Info - info.nStoreBuffId : {0}, info.nRemainSec : {1},  info.nCurrentWeight : {2}, info.nItemId : {3}, info.nUseItemCount : {4}",
            info.nStoreBuffId, info.nRemainSec, info.nCurrentWeight, info.nItemId, info.nUseItemCount);
		// The store buff is registered with its remaining seconds before the item stack is
		// touched.
		Immortal<NetData>.instance.AddStoreBuff(info.nStoreBuffId, info.nRemainSec);

        NetData.ItemData item = Immortal<NetData>.instance.GetItem(info.nItemId);
        if (item != null)
        {
            // nUseItemCount is added to the cached count. A result above zero fires
            // AddItemToInven, and any other result fires ItemUpdate.
            item.nCount += info.nUseItemCount;
            if (item.nCount > 0)
            {
                Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", item);
            }
            else
                Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
        }

        // Carry weight takes the server value, then AddItemToInven fires again with the same item
        // reference.
        Immortal<NetData>.instance._nCurrentWeight = info.nCurrentWeight;        

        Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", item);
    }

    void OnGetSeed(object obj)
    {
        FunDebug.Log("OnGetSeed");
        ResGetSeed info = obj as quarotor.ResGetSeed;
        // Stores the seed string exactly as received.
        Immortal<NetData>.instance.strSeed = info.strSeed;
    }

    void OnFindUserLocation(object obj)
    {
        FunDebug.Log("OnFindUserLocation");
        ResFindUserLocation info = obj as quarotor.ResFindUserLocation;
    }

    void OnRevengeTeleport(object obj)
    {
        FunDebug.Log("OnRevengeTeleport");
        ResRevengeTeleport info = obj as quarotor.ResRevengeTeleport;

        // Reuses the stage-entry routine with an elite percent of 0 and no single-stage info.
        // Stage data and money are written before EnterStage is called.
        SetEnterStageData(info.nStageId, info.eStageType, info.nChannelNo, info.infoMyChar, info.listSkillInfo, info.listMonster, info.listStageChar, 0, info.nRegionBossRemainTime, info.nBoxRemainTime, null, info.nUpperEllaRemainTimeMSec);
        Immortal<NetData>.instance._AssetData.SetChange(info.infoChangeMoney);
        Immortal<SceneManagerCustom>.instance.EnterStage();
    }

    void OnCharacterAwake(object obj)
    {
        ResCharacterAwake info = obj as quarotor.ResCharacterAwake;
        // Records the awakening result, removes the equipment consumed by it (by its iuid) and
        // applies the cost.
        Immortal<NetData>.instance.AddCharacterAwakeInfo(new NetData.CharacterAwakeInfo(info.infoCharacterAwake));
        Immortal<NetData>.instance.RemoveEquipItem(info.DeleteEquipIuid);
        Immortal<NetData>.instance._AssetData.SetChange(info.infoUsePay);
    }

    void OnCharacterAwakeSelectOption(object obj)
    {
        ResCharacterAwakeSelectOption info = obj as quarotor.ResCharacterAwakeSelectOption;
        // Stores the chosen option, then updates the PVP and PVE stats both on MainUnit and in the
        // cached MainUnitInfo fields, so the two copies stay equal.
        Immortal<NetData>.instance.AddCharacterAwakeInfo(new NetData.CharacterAwakeInfo(info.infoCharacterAwake));
        Immortal<NetData>.instance.MainUnit.SetStat(info.infoStatPVP, eStatusType.PVP);
        Immortal<NetData>.instance.MainUnitInfoPVP = info.infoStatPVP;
        Immortal<NetData>.instance.MainUnit.SetStat(info.infoStatPVE, eStatusType.PVE);
        Immortal<NetData>.instance.MainUnitInfoPVE = info.infoStatPVE;
    }


    /// <summary>
    /// Rebuilds client state for a newly entered stage. It sets the main unit first, then resets
    /// the unit list to only the main unit and its controller. Outside the prologue it also
    /// rebuilds monster spawns, other players, start buffs and the boss timers. The upper Ella
    /// bless time and the clearing of drop items happen in every case.
    /// </summary>
    void SetEnterStageData(uint nStageId, StageType eStageType, uint nChannelNo, MyCharInfo infoMyChar, List<SkillInfo> listSkillInfo,
        List<NetMonsterInfo> listMonster, List<StageCharInfo> listStageChar, float fElitePercent, uint nRegionBossRemainTime, uint nBoxRemainTime, SingleStageInfo infoSingleStage,
        uint nUpperEllaRemainTimeMSec)
    {
        Immortal<NetData>.instance.nStageId = nStageId;
        Immortal<NetData>.instance.eStageType = eStageType;
        // The cast to ushort keeps only the low 16 bits of the channel number.
        Immortal<NetData>.instance.nChannelNo = (ushort)nChannelNo;

        Immortal<NetData>.instance.MainUnit.SetSuid(infoMyChar.nMySuid);
        // The nickname comes from the cached MainNickName, not from the message.
        Immortal<NetData>.instance.MainUnit.strNick = Immortal<NetData>.instance.MainNickName;
        Immortal<NetData>.instance.MainUnit.SetLevelInfo(infoMyChar.infoLevel);
        Immortal<NetData>.instance.MainUnit.SetStat(infoMyChar.infoStatPVP, eStatusType.PVP);
        Immortal<NetData>.instance.MainUnitInfoPVP = infoMyChar.infoStatPVP;
        Immortal<NetData>.instance.MainUnit.SetStat(infoMyChar.infoStatPVE, eStatusType.PVE);
        Immortal<NetData>.instance.MainUnitInfoPVE = infoMyChar.infoStatPVE;

        if (listSkillInfo != null)
            Immortal<NetData>.instance.MainUnit.SetSkillCoolTime(listSkillInfo);

        Immortal<NetData>.instance.MainUnit.nPvpLv = infoMyChar.nPvPTendencyLv;
        Immortal<NetData>.instance.MainUnit.nPvpTendency = infoMyChar.nPvPTendency;
        Singleton<EventListner>.instance.TriggerEvent("OnPvpInfo", null);
        

        Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(infoMyChar.infoHpMp);
        Immortal<NetData>.instance.MainUnit.StartPos = new Vector3(infoMyChar.infoPosition.infoPosition.x, infoMyChar.infoPosition.infoPosition.y, infoMyChar.infoPosition.infoPosition.z);
        Immortal<NetData>.instance._AssetData.Set(infoMyChar.infoMoney);
        // The guild position is only written when guild member data already exists. The guild id,
        // emblem, background and name are always written.
        if (Immortal<NetData>.instance._userGuildMemberData != null)
        {
            Immortal<NetData>.instance._userGuildMemberData.ePosition = infoMyChar.infoGuildSmall.ePositionType;
        }
        Immortal<NetData>.instance.MainUnit.nGuildId = infoMyChar.infoGuildSmall.nGuildId;
        Immortal<NetData>.instance.MainUnit.nBackGround = (int)infoMyChar.infoGuildSmall.nBackground;
        Immortal<NetData>.instance.MainUnit.nEmeblem = (int)infoMyChar.infoGuildSmall.nEmblem;
        Immortal<NetData>.instance.MainUnit.strGuildName = infoMyChar.infoGuildSmall.strName;

        // The champion bridge grade and rank are copied from values NetData already holds, not
        // from this message.
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeGrade = Immortal<NetData>.instance.nChampionBridgeRankId;
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeRank = Immortal<NetData>.instance.nChampionBridgeRanking;

        Immortal<NetData>.instance.MainUnit.nPartyId = infoMyChar.nPartyId;

        Immortal<NetData>.instance.MainUnit.nEquipCostume = infoMyChar.nEquipCostume;

        Immortal<NetData>.instance.MainUnit.WeaponEnchantCount = infoMyChar.nWeaponEnchantCount;
        Immortal<NetData>.instance.MainUnit.WeaponId = infoMyChar.nWeaponId;

        // Every earlier unit is dropped, so the main unit is re-added as the first entry before
        // other players are added.
        Immortal<NetData>.instance.AllRemoveGameUnitData();
        Immortal<NetData>.instance.AddGameUnitData(Immortal<NetData>.instance.MainUnit);
        Immortal<NetData>.instance.CreatePlayerController("메인", 0, Immortal<NetData>.instance.MainUnit.nSuid, true);

        // While the prologue is active, the spawn, buff and timer data from before are left as
        // they were.
        if( !PrologueMgr.PrologueActive() )
        {
            Immortal<NetData>.instance.isOpenStageBossVisible = false;
            Immortal<NetData>.instance.isOpenStageEventBoxVisible = false;

            Immortal<NetData>.instance.EnemySpawnInfoDic.Clear();
            for (int i = 0; i < listMonster.Count; i++)
            {
                NetData.EnemySpawnData spawnData = new NetData.EnemySpawnData();

                // Grade mapping is Normal to Enemy and Box to EventBox. Every other grade becomes
                // Boss.
                if (listMonster[i].eGrade == MonsterGradeType.MGT_Normal)
                    spawnData.enemyType = eUnitType.Enemy;
                else if (listMonster[i].eGrade == MonsterGradeType.MGT_Box)
                    spawnData.enemyType = eUnitType.EventBox;

                else
                    spawnData.enemyType = eUnitType.Boss;

                spawnData.MonsterGroup = listMonster[i].nMonsterGroup;
                spawnData.nCid = listMonster[i].nCid;
                spawnData.SpawnPos = new Vector3(listMonster[i].infoPosition.infoPosition.x,
                                                 listMonster[i].infoPosition.infoPosition.y,
                                                 listMonster[i].infoPosition.infoPosition.z);

                // A monster with zero or less HP is hidden whatever its isVisible flag says.
                if (listMonster[i].nCurrentHp <= 0)
					spawnData.visible = false;
                else
					spawnData.visible = listMonster[i].isVisible;

				spawnData.nCurrentHp = listMonster[i].nCurrentHp;

                // Dictionary.Add throws an ArgumentException if two monsters in the list share an
                // nSuid.
                Immortal<NetData>.instance.EnemySpawnInfoDic.Add(listMonster[i].nSuid, spawnData);

                // Each boss or box overwrites the visibility flag, so the last one in the list
                // decides it. A visible boss followed by a hidden boss leaves
                // isOpenStageBossVisible false.
                if (spawnData.enemyType == eUnitType.Boss)
                {
                    if (spawnData.visible)
                    {
                        Immortal<NetData>.instance.isOpenStageBossVisible = true;
                    }
                    else
                        Immortal<NetData>.instance.isOpenStageBossVisible = false;
                }
                else if (spawnData.enemyType == eUnitType.EventBox)
                {
                    Immortal<NetData>.instance.eEventBox_StageIdx = (eSTAGEIDX)nStageId;
                    Immortal<NetData>.instance.nEventBox_MonsterId = listMonster[i].nCid;

                    if (spawnData.visible)
                    {
                        Immortal<NetData>.instance.isOpenStageEventBoxVisible = true;
                    }
                    else
                        Immortal<NetData>.instance.isOpenStageEventBoxVisible = false;
                }
            }

            Immortal<NetData>.instance.StartBuffDic.Clear();

            for (int i = 0; i < listStageChar.Count; i++)
            {
                // The main unit was already added above, so its own entry in the list is skipped
                // to avoid a duplicate unit.
                if (listStageChar[i].infoBaseChar.nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
                    continue;

                NetData.UnitData unitData = new NetData.UnitData();
                unitData.Set(listStageChar[i]);
                Immortal<NetData>.instance.AddGameUnitData(unitData);
                Immortal<NetData>.instance.CreatePlayerController("타겟", (byte)unitData.TeamId, unitData.nSuid, false);

                // Buffs of each other player are queued under that player's suid to be applied
                // when they spawn.
                for (int j = 0; j < listStageChar[i].infoBaseChar.listBuff.Count; j++)
                {
                    Immortal<NetData>.instance.AddStartBuffData(listStageChar[i].infoBaseChar.nSuid, listStageChar[i].infoBaseChar.listBuff[j]);
                }
            }

            for (int i = 0; i < infoMyChar.listMyBuff.Count; i++)
            {
                Immortal<NetData>.instance.AddStartBuffData(infoMyChar.nMySuid, infoMyChar.listMyBuff[i]);
            }

            // Multi stages count down to the boss and box spawns in seconds. Every other stage
            // type uses the elite percent instead.
            if (eStageType == StageType.StageType_Multi)
            {
                Immortal<NetData>.instance.dtOpenStageBossSpawnTime = DateTime.Now.AddSeconds(nRegionBossRemainTime);
                Immortal<NetData>.instance.dtOpenStageEventBoxSpawnTime = DateTime.Now.AddSeconds(nBoxRemainTime);
            }
            else
            {
                // The single boss is active only at 100 or more, so 99.5 is inactive and 100 is
                // active. Revenge teleport passes 0, so it always clears this flag.
                Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnActive = fElitePercent >= 100;
                Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnValue = fElitePercent;
                Singleton<EventListner>.instance.TriggerEvent("OnBossSpawnPercent");

                // Paid-retry data is applied only when single-stage info is given. Revenge
                // teleport passes null, so it keeps the previous values.
                if (infoSingleStage != null)
                {
                    Immortal<NetData>.instance._EliteDungeonInfo.nPayRemainCount = infoSingleStage.nPayRemainCount;
                    Immortal<NetData>.instance._EliteDungeonInfo.dtRemainTime = DateTime.Now.AddMilliseconds(infoSingleStage.nPayRemainTimeMSec + infoSingleStage.nRemainTimeMSec);
                }
            }
        }

        // Set outside the prologue check, so the bless time and the OnHighEllaBless event also
        // happen during the prologue.
        Immortal<NetData>.instance.ellaBlessData.GetHighEllaBless = nUpperEllaRemainTimeMSec;
        Singleton<EventListner>.instance.TriggerEvent("OnHighEllaBless");

        // Drop items from the previous stage are cleared last, on every stage entry.
        Immortal<NetData>.instance._dropItemObjectData.ListDropItemObjectData.Clear();
    }

    void OnResponseError(object obj)
    {
        FunDebug.Log("OnResponseError");
        darkload_common_info.ResError info = obj as darkload_common_info.ResError;
        FunDebug.Log("Error - {0}", info.eError);

        // Errors only get special handling when a non-null one-shot callback is waiting for
        // strPacketType. Otherwise the error is only logged, even a DBError.
        if (message_handler_cb.ContainsKey(info.strPacketType))
        {
            if (message_handler_cb[info.strPacketType] != null)
            {
                // DBError clears UI data and the client, destroys the NetData object, moves to the
                // login screen and shows a popup. It returns before the callback runs, so that
                // callback stays registered.
                if (info.eError == darkload_common_info.NetError.DBError)
                {
                    UIMgr.DeleteData();
                    Immortal<MClient>.instance.ClearClient();
                    GameObject.DestroyImmediate(Immortal<NetData>.instance.gameObject);
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_LOGIN);
                    UIMgr.OpenPopup(string.Empty, "서버 에러 로그인 화면으로 갑니다", () => { }, null, Immortal<LowDataMgr>.instance.GetLocale((uint)TEXTLOCALEDATA_TYPE.DefaultTitle).title);
                    return;
                }
                else if (info.eError == NetError.GUILD_RAID_NOT_FINISH_END_TIME)
                {
                    // A guild raid that ran out of time forces the leader into Dying, unless the
                    // leader is missing or already dying.
                    if (Immortal<CharacterMgr>.instance.Leader != null)
                    {
                        if (Immortal<CharacterMgr>.instance.Leader.CurrentState != UnitState.Dying)
                        {
                            Immortal<CharacterMgr>.instance.Leader.ChangeState(UnitState.Dying);
                        }
                    }
                }
                else if (info.eError == NetError.USE_ITEM_STORE_BUFF_1 && info.nData != 0)
                {
                    Immortal<MClient>.instance.OtherItemCountRefresh((uint)info.nData);
                }

                // The callback receives the ResError itself, not the response it expected, and is
                // then cleared so it fires only once.
                message_handler_cb[info.strPacketType](info);
                message_handler_cb[info.strPacketType] = null;
            }
        }
    }

    /// <summary>
    /// Counts seconds from 1970-01-01 00:00:00. A timestamp of 86400 gives one day after that
    /// epoch. The result has Unspecified kind because no DateTimeKind is passed.
    /// </summary>
    static private System.DateTime UnixTimestampToDateTime(uint timestamp)
    {
        System.DateTime UNIX_EPOCH = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        return UNIX_EPOCH.AddSeconds((double)timestamp);
    }

    object MakeFunObject(MessageType type, object message)
    {
        // The assertion documents that only FunMessage payloads are expected. GetMessage extracts
        // the typed object for the given message type.
        FunDebug.Assert(message is FunMessage);
        FunMessage fun_message = message as FunMessage;
        object message_object = FunapiMessage.GetMessage(fun_message, type);

        // A null result is logged and returned, and MessageUpdate then skips both the handler and
        // the callback for that message.
        if (message_object == null)
        {
            FunDebug.LogWarning("Message object is null '{0}'", type);
            return null;
        }

        return message_object;
    }

	public void OnMessage(string type, object message)
	{
		// Types with no entry in message_handler_ are dropped before queueing, so the drain loop
		// can index message_handler_ without checking.
		if (!message_handler_.ContainsKey(type)) {
			FunDebug.LogWarning("No handler for message '{0}'. Ignoring.", type);
			return;
		}
		// Queueing happens under LockObject, the same lock MessageUpdate holds while draining, so
		// the list is never changed in the middle of a drain.
		lock (LockObject)
		{
			var data = new MessageData();
			data.type = type;
			data.message = message;

			MessageDatas.Add(data);
		}
	}

    public void Init()
    {
        // The init flag ensures that only one drain coroutine ever runs. The coroutine lives on
        // SceneManagerCustom, so it stops if that component stops its coroutines or is destroyed.
        if (init)
        {
            return;
        }
        init = true;
        Immortal<SceneManagerCustom>.instance.StartCoroutine(MessageUpdate());
    }

    public IEnumerator MessageUpdate()
    {
        // A 0.002 second wait is reused on every pass. Unity resumes WaitForSeconds on a frame, so
        // in practice the queue is drained at most once per frame.
        WaitForSeconds _wait = new WaitForSeconds(0.002f);
        while (true)
        {
            // The lock is held for the whole drain, including every handler and callback, so calls
            // to OnMessage wait until the pass ends.
            lock (LockObject)
            {
                for (int i = 0; i < MessageDatas.Count; i++)
                {
                    object messageObject = MakeFunObject(String2MessageType(MessageDatas[i].type), MessageDatas[i].message);

                    if (messageObject == null)
                        continue;

                    // Handlers run in arrival order, and the handler for a type always runs before
                    // that type's one-shot callback.
                    message_handler_[MessageDatas[i].type](messageObject);

                    // res_SetPushKey never triggers a one-shot callback, even when one is
                    // registered for it.
                    if (MessageDatas[i].type != MessageType.res_SetPushKey.ToString())
                    {
                        if (message_handler_cb.ContainsKey(MessageDatas[i].type) == true)
                        {
                            if (message_handler_cb[MessageDatas[i].type] != null)
                            {
                                message_handler_cb[MessageDatas[i].type](messageObject);
                                // The callback is set to null rather than removed, so the key
                                // stays in the dictionary and the next AddCBDic for that type
                                // simply overwrites it.
                                message_handler_cb[MessageDatas[i].type] = null;
                            }
                        }
                    }
                }
                // The queue is cleared only after every entry is processed, and skipped null
                // messages are discarded with the rest.
                MessageDatas.Clear();
            }
            yield return _wait;
        }
    }

    /// <summary>
    /// There is one callback slot per message type. Registering a second callback before the
    /// response arrives replaces the first, and only the last one runs.
    /// </summary>
    public void AddCBDic(string type, RecvHandler.MessageHandler _cb)
    {
        if (message_handler_cb.ContainsKey(type) == false)
        {
            message_handler_cb.Add(type, _cb);
        }
        else
        {
            message_handler_cb[type] = _cb;
        }
    }
}
