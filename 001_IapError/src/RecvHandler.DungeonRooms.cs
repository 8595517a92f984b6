/*
 * Applies server messages for dungeon and room play to the client's shared state, then raises
 * named events so other systems can react. Every handler takes an untyped object and casts it with
 * `as` to its message type. Unit data, player controllers, start buffs and the enemy spawn table
 * live in Immortal<NetData>, and spawned units live in Immortal<CharacterMgr>. Entering a room
 * rebuilds those tables from scratch, and later respawn, join, leave, revival and state notices
 * change them one entry at a time. Character state notices act only on units already spawned; for
 * units not yet spawned they only adjust the stored start position.
 */
using System;
using landario;
using quarotor;
using Fun;
using UnityEngine;
using System.Linq;

#region Notice

public partial class RecvHandler
{
    /// <summary>
    /// Handles a dungeon result in three steps: it records the finish time, applies any entry cost,
    /// and then branches on eType. Currency rewards are collected in one goodsData change record,
    /// which only the Gold, Guild and Illusion branches send to the asset data. Story and Guild
    /// return from inside their branches. Infinity and Illusion reach the end of the method.
    /// </summary>
    private void OnNotifyResultDungeon_Game(object obj)
    {
        FunDebug.Log("OnNotifyResultDungeon_Game");

        // The finish time is set before any branch, so losing runs and unknown dungeon types also
        // record it.
        GameInfoBase.FinishTime = DateTime.Now;

        var tep = obj as NotiResultDungeon;

        // The entry cost is applied whatever the dungeon type or win state.
        if (tep.infoUseEnterPay != null)
            Immortal<NetData>.instance._AssetData.SetChange(tep.infoUseEnterPay);
        // Starts empty; a branch adds to it only if it sends currency.
        var goodsData = new NetData.ChangeMonyInfo_Client();

        // The Specified flag tells a value that was sent apart from a default, so when the field
        // is absent the stored weight stays as it is.
        if (tep.nCurrentWeightSpecified == true)
        {
            Immortal<NetData>.instance._nCurrentWeight = tep.nCurrentWeight;
        }
        if (tep.eType == DungeonType.DT_GoldDungeon)
        {
            // The applied gold is result plus bonus. For example, a result of 1000 and a bonus of
            // 200 apply 1200. RewardGoldUpdate receives only the 200 bonus, and GoldDungeonEnd
            // receives the 1200 total.
            goodsData.nGold = (int)(tep.nResultGold + tep.nBonusGold);
            Singleton<EventListner>.instance.TriggerEvent("RewardGoldUpdate", (int)tep.nBonusGold);

            Immortal<NetData>.instance._AssetData.SetChange(goodsData);
            Immortal<NetData>.instance.nLastClearGoldDungeonId = tep.nLastClearDungeonId;

            Singleton<EventListner>.instance.TriggerEvent("GoldDungeonEnd", goodsData.nGold);
        }
        else if (tep.eType == DungeonType.DT_Infinity)
        {
            // On a loss the end event still carries the item list, but the clear progress is not
            // touched.
            if (!tep.isWin)
            {
                InfiniteDungeonGameinfo.IsWin = false;
                Singleton<EventListner>.instance.TriggerEvent("InfiniteDungeonEnd", tep.listItem);
                return;
            }

            // Progress only moves forward. With 7 stored, a reported clear of 5 leaves 7, and a
            // reported clear of 9 stores 9.
            if (tep.nLastClearDungeonId > Immortal<NetData>.instance.nLastClearInfinityId)
                Immortal<NetData>.instance.nLastClearInfinityId = tep.nLastClearDungeonId;

            Singleton<EventListner>.instance.TriggerEvent("InfiniteDungeonEnd", tep.listItem);
        }
        else if (tep.eType == DungeonType.DT_Story)
        {
            // On a loss the event receives false and no level or experience is applied.
            if (!tep.isWin)
            {
                Singleton<EventListner>.instance.TriggerEvent("StoryDungeonEnd", tep.isWin);
                return;
            }

            // A level gain is applied only when it was sent and is positive. Both stat sets and
            // HP/MP are replaced from the message before the effect, the sound and the UI level-up
            // call.
            if (tep.nAddLevelSpecified == true && tep.nAddLevel > 0)
            {
                Immortal<NetData>.instance.MainUnit.nLv += tep.nAddLevel;
                Immortal<NetData>.instance.MainUnit.SetStat(tep.infoStatPVP, eStatusType.PVP);
                Immortal<NetData>.instance.MainUnit.SetStat(tep.infoStatPVE, eStatusType.PVE);

                Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(tep.infoHpMp);

                Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01");
                Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame", 1);
                UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);
            }
            // Experience is added to the current value. The refresh events depend on nAddLevel: 0
            // raises only refreshEXP, and any other value raises the full status and user-info
            // refresh.
            if (tep.nAddExpSpecified == true && tep.nAddExp > 0)
            {
                Immortal<NetData>.instance.MainUnit.nExp += tep.nAddExp;
                if (tep.nAddLevel == 0)
                    Singleton<EventListner>.instance.TriggerEvent("refreshEXP");
                else
                {
                    Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus");
                    Singleton<EventListner>.instance.TriggerEvent("UserinfoUpdate");
                }

                // N0 formats with group separators and no decimals; for example 12345 becomes
                // "12,345" in a culture that uses commas. That text is followed by the title of
                // locale entry 70099.
                ChatMgr.SendNormalSystemMsg(string.Format("{0} {1}", tep.nAddExp.ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale(70099).title));
            }

            // Returns before the shared goodsData step, so a story win sends no currency change.
            return;
        }
        else if (tep.eType == DungeonType.DT_Guild)
        {
            if (!tep.isWin)
            {
                Singleton<EventListner>.instance.TriggerEvent("GuildDungeonEnd", false);
                return;
            }

            // Only Cost-type items become currency changes, each under the CostType given by its
            // item group. The other item types reach listeners only through the event's item list.
            for (int i = 0; i < tep.listItem.Count; i++)
            {
                FunDebug.Log($"Infinity Dungeon Result item Info - Item Id : {tep.listItem[i].nItemId}, Item Type : {tep.listItem[i].eItemType}, Item Group : {tep.listItem[i].nItemGroup}, Count : {tep.listItem[i].nCount}");

                if (tep.listItem[i].eItemType == ItemType.Cost)
                {
                    // The double cast turns the item group number into the CostType with the same
                    // numeric value.
                    goodsData.Add((CostType)(int)tep.listItem[i].nItemGroup, tep.listItem[i].nCount);
                }
            }

            // Applied once, after every item in the list has been added.
            Immortal<NetData>.instance._AssetData.SetChange(goodsData);

            Singleton<EventListner>.instance.TriggerEvent("GuildDungeonEnd", true, tep.listItem);
            return;
        }
        else if (tep.eType == DungeonType.DT_Illusion)
        {
            // This branch has no early exit on a loss: currency is applied either way, and the win
            // state is passed on only in the event.
            for (int i = 0; i < tep.listItem.Count; i++)
            {
                FunDebug.Log($"Infinity Dungeon Result item Info - Item Id : {tep.listItem[i].nItemId}, Item Type : {tep.listItem[i].eItemType}, Item Group : {tep.listItem[i].nItemGroup}, Count : {tep.listItem[i].nCount}");

                if (tep.listItem[i].eItemType == ItemType.Cost)
                {
                    goodsData.Add((CostType)(int)tep.listItem[i].nItemGroup, tep.listItem[i].nCount);
                }
            }

            Immortal<NetData>.instance._AssetData.SetChange(goodsData);

            // The bonus and result amounts are appended to the message's own item list as extra
            // entries with item id 1601004u, bonus first, so listeners of MirrorDungeonEnd see
            // them alongside the items. A zero amount adds no entry.
            if (tep.nBonusGold > 0)
            {
                var item = new IntergrationItemInfo();
                item.nItemId = 1601004u;
                item.nCount = (int)tep.nBonusGold;
                tep.listItem.Add(item);
            }
            if (tep.nResultGold > 0)
            {
                var item = new IntergrationItemInfo();
                item.nItemId = 1601004u;
                item.nCount = (int)tep.nResultGold;
                tep.listItem.Add(item);
            }

            Singleton<EventListner>.instance.TriggerEvent("MirrorDungeonEnd", tep.isWin, tep.listItem);
        }
    }
}

#endregion

public partial class RecvHandler
{
    /// <summary>
    /// For each monster, builds spawn data, inserts it into EnemySpawnInfoDic or replaces the entry
    /// under its nSuid, and raises EnemySpawn with that nSuid.
    /// </summary>
    private void OnRespawnRoom(object obj)
    {
        var tep = obj as NotiRespawnRoom;

        for (int i = 0; i < tep.listMonster.Count; i++)
        {
            NetData.EnemySpawnData _data = new NetData.EnemySpawnData();
            _data.nCid = tep.listMonster[i].nCid;
            _data.MonsterGroup = tep.listMonster[i].nMonsterGroup;
            // The default type compares grades by enum order: MGT_Normal_Boss and any higher grade
            // give the numeric unit type 3, and lower grades give 1.
            _data.enemyType = (eUnitType)(tep.listMonster[i].eGrade >= landario.MonsterGradeType.MGT_Normal_Boss ? 3 : 1);

            // In the Blizzard field mode each listed grade maps to its own unit type. A grade not
            // listed keeps the default set above.
            if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
            {
                if (tep.listMonster[i].eGrade == MonsterGradeType.MGT_Normal)
                {
                    _data.enemyType = eUnitType.Enemy;
                }
                else if (tep.listMonster[i].eGrade == MonsterGradeType.MGT_Elite)
                {
                    _data.enemyType = eUnitType.EliteEnemy;
                }
                else if (tep.listMonster[i].eGrade == MonsterGradeType.MGT_Normal_Boss)
                {
                    _data.enemyType = eUnitType.Boss;
                }
                else if (tep.listMonster[i].eGrade == MonsterGradeType.MGT_Region_Boss)
                {
                    _data.enemyType = eUnitType.Region_Boss;
                }
            }

            _data.SpawnPos = new Vector3(tep.listMonster[i].infoPosition.infoPosition.x, tep.listMonster[i].infoPosition.infoPosition.y, tep.listMonster[i].infoPosition.infoPosition.z);
            _data.visible = tep.listMonster[i].isVisible;
            _data.TeamId = tep.listMonster[i].nTeamId;

            // An existing key is overwritten, so a monster that respawns under the same nSuid
            // replaces its old spawn data instead of making Add throw.
            if (Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey(tep.listMonster[i].nSuid))
            {
                Immortal<NetData>.instance.EnemySpawnInfoDic[tep.listMonster[i].nSuid] = _data;
            }
            else
            {
                Immortal<NetData>.instance.EnemySpawnInfoDic.Add(tep.listMonster[i].nSuid, _data);
            }

            // Raised after the dictionary is updated, so listeners can look up the new data by
            // nSuid.
            Singleton<EventListner>.instance.TriggerEvent("EnemySpawn", tep.listMonster[i].nSuid);

            // In these two modes each monster's HP is written into the single shared CurrentHp and
            // a progress event is raised.
            if (G_GameInfo.GameMode == GAME_MODE.GUILD_RAID ||
                G_GameInfo.GameMode == GAME_MODE.WORLD_BOSS)
            {
                Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp = (int)tep.listMonster[i].nCurrentHp;
                // Negative HP is clamped, so -50 is stored as 0.
                if (Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp < 0)
                    Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp = 0;

                Singleton<EventListner>.instance.TriggerEvent("OnBossHpProgress");
            }
        }
    }

    /// <summary>
    /// Applies the money change from an automatic-battle reward and stores the remaining reward
    /// count sent by the server.
    /// </summary>
    private void OnResponseRewardInfinityDungeon_Game(object obj) //무한 던전 자동 전투 보상
    {
        FunDebug.Log("OnResponseRewardInfinityDungeon_Game");
        var tep = obj as ResRewardInfinityDungeon;

        Immortal<NetData>.instance._AssetData.SetChange(tep.infoChangeMoney);

        Immortal<NetData>.instance.IsInfiniteRewardCount = tep.nInfinityRewardRemainCount;
    }
}

public partial class RecvHandler
{
    /// <summary>
    /// Applies a server state change to the non-main unit whose nSuid matches. It ignores the
    /// message during the prologue or while the game is inactive. For a unit not yet spawned it
    /// only corrects that unit's stored start position.
    /// </summary>
    private void OnNotifyChangeCharState_Game(object obj)
    {
        // 퀘스트중 몬스터 상태 바뀌는 패킷 들어오는 문제 생기지 않도록 조정
        if (PrologueMgr.PrologueActive())
            return;
        if (!GameInfoBase.GameActive)
            return;

        NotiChangeCharState tep = obj as NotiChangeCharState;

        Unit _unit = null;

        // The false argument is passed to the lookup here and in the revival handler. A null
        // result means the unit is not spawned yet.
        if (Immortal<CharacterMgr>.instance.GetUnit(tep.nSuid, false) == null)
        {
            // 게임 진행중에 몬스터 상태 변경 패킷이 넘어오는데 별도의 처리 없어도 OnRespawnRoom에서 처리 됨.
            // 레이드같은 경우 Start후 OnRespawnRoom 패킷 몬스터 리스트가 넘어 옴.
            var _unitdata = Immortal<NetData>.instance.GetGameUnitData((int)tep.nSuid);

            // GetNearNavMesh returns a nullable position. When no nearby point is found, the
            // unit's StartPos stays as it was.
            if (_unitdata != null)
            {
                var pos = UIHelper.GetNearNavMesh(new Vector3(tep.infoPosition.infoPosition.x, tep.infoPosition.infoPosition.y, tep.infoPosition.infoPosition.z));
                if (pos != null)
                    _unitdata.StartPos = pos.Value;
            }

            return;
        }
        // Records whether the nav agent was turned off, so it is turned back on only in that case.
        bool useNavFlag = false;

        for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++)
        {
            if (Immortal<CharacterMgr>.instance.AllUnits.Count <= i)
                break;
            if (Immortal<CharacterMgr>.instance.AllUnits[i] == null)
                continue;

            useNavFlag = false;
            // Main units are skipped. A matching unit that is dying is skipped too, and the search
            // goes on to later units.
            if (Immortal<CharacterMgr>.instance.AllUnits[i].nSuid == tep.nSuid && Immortal<CharacterMgr>.instance.AllUnits[i].IsMain == false)
            {
                if (Immortal<CharacterMgr>.instance.AllUnits[i].CurrentState == UnitState.Dying)
                    continue;

                // nState is converted through int to UnitState. Values not handled below go to the
                // default case unchanged.
                switch ((UnitState)(int)tep.nState)
                {
                    // SavePosition teleports the unit without changing its state. The collider and
                    // nav mesh are switched off around the move when the unit uses a nav agent. X
                    // and Z come from the message and Y is kept from the unit's own transform.
                    case UnitState.SavePosition:
                        if (Immortal<CharacterMgr>.instance.AllUnits[i].UsableNavAgent == true)
                        {
                            useNavFlag = true;
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(false);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = new Vector3(tep.infoPosition.infoPosition.x, Immortal<CharacterMgr>.instance.AllUnits[i].transform.position.y, tep.infoPosition.infoPosition.z);

                        if (useNavFlag)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(true);
                        }
                        break;
                    // Same teleport as SavePosition, then a switch to Idle.
                    case UnitState.Idle:
                        if (Immortal<CharacterMgr>.instance.AllUnits[i].UsableNavAgent == true)
                        {
                            useNavFlag = true;
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(false);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = new Vector3(tep.infoPosition.infoPosition.x, Immortal<CharacterMgr>.instance.AllUnits[i].transform.position.y, tep.infoPosition.infoPosition.z);

                        if (useNavFlag)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(true);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState(UnitState.Idle);
                        break;
                    // Same teleport as SavePosition, then a switch to AttackReady.
                    case UnitState.AttackReady:
                        if (Immortal<CharacterMgr>.instance.AllUnits[i].UsableNavAgent == true)
                        {
                            useNavFlag = true;
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(false);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = new Vector3(tep.infoPosition.infoPosition.x, Immortal<CharacterMgr>.instance.AllUnits[i].transform.position.y, tep.infoPosition.infoPosition.z);

                        if (useNavFlag)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(true);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState(UnitState.AttackReady);
                        break;
                    // The unit always snaps to the message position. The attack itself starts only
                    // if listData[0] names a unit that can be found by nSuid; otherwise the state
                    // does not change.
                    case UnitState.Attack:
                        if (Immortal<CharacterMgr>.instance.AllUnits[i].UsableNavAgent == true)
                        {
                            useNavFlag = true;
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(false);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = new Vector3(tep.infoPosition.infoPosition.x, Immortal<CharacterMgr>.instance.AllUnits[i].transform.position.y, tep.infoPosition.infoPosition.z);

                        if (useNavFlag)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(true);
                        }

                        if (tep.listData.Count > 0)
                        {
                            _unit = Immortal<CharacterMgr>.instance.GetUnit((uint)tep.listData[0]);
                        }
                        if (_unit != null)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].TargetUnit = _unit;
                            Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState(UnitState.Attack);

                            if (Immortal<CharacterMgr>.instance.AllUnits[i].UnitType != eUnitType.MainChar)
                            {
                                // listData[1] is a 1-based combo number stored 0-based, so 3
                                // becomes 2. With exactly two values only the combo is set. With
                                // four or more, the unit also faces the point (listData[2],
                                // listData[3]) at its own height. Three values set nothing extra.
                                if (tep.listData.Count == 2)
                                {
                                    Immortal<CharacterMgr>.instance.AllUnits[i].__curComboNo = (int)(tep.listData[1] - 1);
                                }
                                if (tep.listData.Count > 3)
                                {
                                    Immortal<CharacterMgr>.instance.AllUnits[i].__curComboNo = (int)(tep.listData[1] - 1);
                                    Immortal<CharacterMgr>.instance.AllUnits[i].LookAt(new Vector3((float)tep.listData[2], Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position.y, (float)tep.listData[3]));
                                }
                            }
                        }
                        break;
                    case UnitState.Move:
                    case UnitState.Return:
                        // The main character type moves to the full position from the message.
                        // Other units keep their current height and take only X and Z.
                        if (Immortal<CharacterMgr>.instance.AllUnits[i].UnitType == eUnitType.MainChar)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].MovePosition(new Vector3(tep.infoPosition.infoPosition.x,
                                                             tep.infoPosition.infoPosition.y,
                                                             tep.infoPosition.infoPosition.z));
                        }
                        else
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].MovePosition(new Vector3(tep.infoPosition.infoPosition.x,
                                                             Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position.y,
                                                             tep.infoPosition.infoPosition.z));
                        }
                        break;
                    // Wander moves the target to the nearest nav mesh point when one is found,
                    // computes a path to it, and then changes state. The second argument false is
                    // passed both times.
                    case UnitState.Wander:
                        var _pos = new Vector3(tep.infoPosition.infoPosition.x,
                                                             tep.infoPosition.infoPosition.y,
                                                             tep.infoPosition.infoPosition.z);


                        // nav에서 최단 위치값 구함
                        var p = UIHelper.GetNearNavMesh(_pos);

                        if (p != null)
                            _pos = p.Value;

                        Immortal<CharacterMgr>.instance.AllUnits[i].CalculatePath(_pos, false);

                        Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState(UnitState.Wander, false);
                        break;
                    // Nothing happens without listData. The target is looked up from listData[0]
                    // and replaces the previous target even when the lookup gives null.
                    case UnitState.MoveToAttack:
                        if (tep.listData.Count == 0)
                            break;

                        Immortal<CharacterMgr>.instance.AllUnits[i].TargetUnit = Immortal<CharacterMgr>.instance.GetUnit((uint)tep.listData[0]);

                        // With no target found and at least three values, the unit walks to
                        // (listData[1], listData[2]) at its own height. With fewer values only the
                        // target is cleared.
                        if (Immortal<CharacterMgr>.instance.AllUnits[i].TargetUnit == null)
                        {
                            if (tep.listData.Count > 2)
                            {
                                Immortal<CharacterMgr>.instance.AllUnits[i].MovePosition(new Vector3(tep.listData[1], Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position.y, tep.listData[2]));
                            }
                        }
                        else
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState(UnitState.MoveToAttack);
                        }
                        break;
                    // Teleports like SavePosition and also sets the rotation to a yaw of fAngle
                    // with zero pitch and roll.
                    case UnitState.Skill:
                        if (Immortal<CharacterMgr>.instance.AllUnits[i].UsableNavAgent == true)
                        {
                            useNavFlag = true;
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(false);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = new Vector3(tep.infoPosition.infoPosition.x, Immortal<CharacterMgr>.instance.AllUnits[i].transform.position.y, tep.infoPosition.infoPosition.z);

                        // 비교 졸개 네이베이전트 스킬 패킷들어올때 y 각도를 리셋을 한다.
                        Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.eulerAngles = new Vector3(0, tep.infoPosition.fAngle, 0);

                        if (useNavFlag)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(true);
                        }

                        // listData[0] is the target nSuid and listData[1] is the skill index, so
                        // at least two values are needed.
                        if (tep.listData.Count < 2) // listData가 없다면 null 체크가 실패함. 방어 예외처리 추가
                            break;

                        var _skillIdx = (int)tep.listData[1];

                        // An index past the end of the skill list only logs a warning. The unit
                        // keeps its state and has already been moved.
                        if (Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController.Skills.Count <= _skillIdx)
                        {
                            Debug.LogWarning("Skill 인덱스 에러 " + _skillIdx);
                        }
                        else
                        {
                            _unit = Immortal<CharacterMgr>.instance.GetUnit((uint)tep.listData[0]);
                            // The target is replaced only by a unit that is found and has a
                            // nonzero nSuid. Otherwise the unit keeps its previous target.
                            if (_unit != null && tep.listData[0] != 0)
                            {
                                Immortal<CharacterMgr>.instance.AllUnits[i].TargetUnit = _unit;
                            }
                            Immortal<CharacterMgr>.instance.AllUnits[i].UseSkillIdx = _skillIdx;
                            // The selected skill is read through UseSkillIdx, so UseSkillIdx must
                            // be set on the line before this one.
                            Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController.SelectSkill = Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController.Skills[Immortal<CharacterMgr>.instance.AllUnits[i].UseSkillIdx];
                            Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState(UnitState.Skill);
                        }
                        break;

                    // Same steps as Skill except for the rotation reset, and it ends in the
                    // MoveToSkill state.
                    case UnitState.MoveToSkill:

                        if (Immortal<CharacterMgr>.instance.AllUnits[i].UsableNavAgent == true)
                        {
                            useNavFlag = true;
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(false);
                        }

                        Immortal<CharacterMgr>.instance.AllUnits[i].cachedTransform.position = new Vector3(tep.infoPosition.infoPosition.x, Immortal<CharacterMgr>.instance.AllUnits[i].transform.position.y, tep.infoPosition.infoPosition.z);

                        if (useNavFlag)
                        {
                            Immortal<CharacterMgr>.instance.AllUnits[i].OnColliderAndNavMesh(true);
                        }

                        if (tep.listData.Count < 2) // listData가 없다면 null 체크가 실패함. 방어 예외처리 추가
                            break;

                        _skillIdx = (int)tep.listData[1];

                        if (Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController.Skills.Count <= _skillIdx)
                        {
                            Debug.LogWarning("Skill 인덱스 에러 " + _skillIdx);
                        }
                        else
                        {
                            _unit = Immortal<CharacterMgr>.instance.GetUnit((uint)tep.listData[0]);
                            if (_unit != null && tep.listData[0] != 0)
                            {
                                Immortal<CharacterMgr>.instance.AllUnits[i].TargetUnit = _unit;
                            }

                            Immortal<CharacterMgr>.instance.AllUnits[i].UseSkillIdx = _skillIdx;
                            Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController.SelectSkill = Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController.Skills[Immortal<CharacterMgr>.instance.AllUnits[i].UseSkillIdx];
                            Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState(UnitState.MoveToSkill);
                        }
                        break;
                    // No teleport here: the unit is sent toward the NPC position at its current
                    // height.
                    case UnitState.MoveToNPC:
                        Immortal<CharacterMgr>.instance.AllUnits[i].MoveToNPC(new Vector3(tep.infoPosition.infoPosition.x,
                                                         Immortal<CharacterMgr>.instance.AllUnits[i].transform.position.y,
                                                         tep.infoPosition.infoPosition.z));
                        break;
                    // Any other state is passed straight to ChangeState.
                    default:
                        Immortal<CharacterMgr>.instance.AllUnits[i].ChangeState((UnitState)(int)tep.nState);
                        break;
                }
                // Ends the search after the first matching unit is handled, so only one unit is
                // changed per message.
                break;
            }
        }
    }
}


public partial class RecvHandler
{
    /// <summary>
    /// Rebuilds the room from the enter response in three passes. It clears all unit data,
    /// registers the main unit with team 0 and the main flag set, then registers every other
    /// character with its own team. Last, it refills the enemy spawn table from the monster list.
    /// </summary>
    private void OnResponseEnterRoom_Game(object obj)
    {
        FunDebug.Log("OnResponseEnterRoom_Game");

        var tep = obj as ResEnterRoom;

        //Remove old unit
        Immortal<NetData>.instance.AllRemoveGameUnitData();

        //Main Update
        Immortal<NetData>.instance.MainUnit.SetSuid(tep.infoMyRoomCharInfo.infoBaseChar.nSuid);
        Immortal<NetData>.instance.MainUnit.Set(tep.infoMyRoomCharInfo);
        // The main unit is added to the game unit data only after Set has filled it from the
        // response.
        Immortal<NetData>.instance.AddGameUnitData(Immortal<NetData>.instance.MainUnit);
        Immortal<NetData>.instance.CreatePlayerController("메인", 0 /*main*/, Immortal<NetData>.instance.MainUnit.nSuid, true);
        // Cleared after the main controller exists and before any buff is added, so the start
        // buffs come only from this response.
        Immortal<NetData>.instance.StartBuffDic.Clear();
        for (int i = 0; i < tep.infoMyRoomCharInfo.infoBaseChar.listBuff.Count; i++)
        {
            Immortal<NetData>.instance.AddStartBuffData(tep.infoMyRoomCharInfo.infoBaseChar.nSuid, tep.infoMyRoomCharInfo.infoBaseChar.listBuff[i]);
        }

        //Update Unit Suid
        for (int i = 0; i < tep.listRoomCharInfo.Count; i++)
        {
            NetData.UnitData _newData = new NetData.UnitData();
            _newData.Set(tep.listRoomCharInfo[i]);

            Immortal<NetData>.instance.AddGameUnitData(_newData);
            // The team id is cast to byte for the controller.
            Immortal<NetData>.instance.CreatePlayerController("타겟", (byte)_newData.TeamId, _newData.nSuid, false);

            for (int j = 0; j < tep.listRoomCharInfo[i].infoBaseChar.listBuff.Count; j++)
            {
                Immortal<NetData>.instance.AddStartBuffData(tep.listRoomCharInfo[i].infoBaseChar.nSuid, tep.listRoomCharInfo[i].infoBaseChar.listBuff[j]);
            }
        }


        // The table is cleared before it is filled, and entries are inserted with Add. A duplicate
        // nSuid in listMonster would make Add throw.
        Immortal<NetData>.instance.EnemySpawnInfoDic.Clear();
        for (int i = 0; i < tep.listMonster.Count; i++)
        {
            NetData.EnemySpawnData _data = new NetData.EnemySpawnData();
            _data.nCid = tep.listMonster[i].nCid;
            _data.MonsterGroup = tep.listMonster[i].nMonsterGroup;
            _data.enemyType = (eUnitType)(tep.listMonster[i].eGrade >= landario.MonsterGradeType.MGT_Normal_Boss ? 3 : 1);
            _data.nCurrentHp = tep.listMonster[i].nCurrentHp;
            _data.SpawnPos = new Vector3(tep.listMonster[i].infoPosition.infoPosition.x, tep.listMonster[i].infoPosition.infoPosition.y, tep.listMonster[i].infoPosition.infoPosition.z);
            // A monster with zero HP is hidden even if the message marks it visible.
            if (_data.nCurrentHp == 0)
            {
                _data.visible = false;
            }
            else
            {
                _data.visible = tep.listMonster[i].isVisible;
            }
            Immortal<NetData>.instance.EnemySpawnInfoDic.Add(tep.listMonster[i].nSuid, _data);

            // Unlike the respawn handler, this writes the shared boss HP for every monster in
            // every game mode, clamps it at zero, and raises the progress event each time.
            Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp = (int)tep.listMonster[i].nCurrentHp;
            if (Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp < 0)
                Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp = 0;

            Singleton<EventListner>.instance.TriggerEvent("OnBossHpProgress");
        }
    }


    /// <summary>
    /// Only logs; the response fields are not used.
    /// </summary>
    private void OnResponseLoadingComplete_Game(object obj)
    {
        FunDebug.Log("OnResponseLoadingComplete_Game");
        var tep = obj as ResLoadingComplete;
    }
    /// <summary>
    /// Handles a character joining the room. It registers the character's start buffs and unit
    /// data, then creates a target controller and spawns it.
    /// </summary>
    private void OnNotifyEnterRoomChar_Game(object obj)
    {
        FunDebug.Log("OnNotifyEnterRoomChar_Game");
        //리소스 매니저에 가서 없으면 생성해주고 스폰시켜준다 
        var tep = obj as NotiEnterRoomChar;

        for (int i = 0; i < tep.infoRoomCharInfo.infoBaseChar.listBuff.Count; i++)
        {
            Immortal<NetData>.instance.AddStartBuffData(tep.infoRoomCharInfo.infoBaseChar.nSuid, tep.infoRoomCharInfo.infoBaseChar.listBuff[i]);
        }

        var _newData = new NetData.UnitData();
        _newData.Set(tep.infoRoomCharInfo);
        Immortal<NetData>.instance.AddGameUnitData(_newData);
        var _PlayerController = Immortal<NetData>.instance.CreatePlayerController("타겟", (byte)_newData.TeamId, _newData.nSuid, false);

        // The callback is assigned before SpawnUnit, so it is in place when the leader loads. A
        // zero start position is treated as unset and replaced with DefaultStartPos. The leader is
        // then placed, put in its static state, and announced to the minimap.
        _PlayerController.LeaderLoadCall = () =>
        {
            if (_newData.StartPos == Vector3.zero)
            {
                _newData.StartPos = GameInfoBase.DefaultStartPos;
            }

            _PlayerController.Leader.SetUpdatePos(_newData.StartPos);
            _PlayerController.Leader.StaticState();

            Singleton<EventListner>.instance.TriggerEvent("Minimap_UserEnter", tep.infoRoomCharInfo.infoBaseChar.nSuid);
        };
        _PlayerController.SpawnUnit();
    }
    /// <summary>
    /// Only logs; the response fields are not used.
    /// </summary>
    private void OnResponseLeaveRoom_Game(object obj)
    {
        FunDebug.Log("OnResponseLeaveRoom_Game");

        var tep = obj as ResLeaveRoom;
    }
    /// <summary>
    /// Removes the leaving character's unit data and tells the minimap. In the ABYSS and COLOSSEUM
    /// modes it also asks for the unit list to be refreshed.
    /// </summary>
    private void OnNotifyLeaveRoom_Game(object obj)
    {
        var tep = obj as NotiLeaveRoomChar;

        FunDebug.Log("OnNotifyLeaveRoom_Game " + tep.nSuid);
        Immortal<NetData>.instance.RemoveGameUnitData(tep.nSuid);

        Singleton<EventListner>.instance.TriggerEvent("Minimap_UserLeave", tep.nSuid);

        if (G_GameInfo.GameMode == GAME_MODE.ABYSS ||
            G_GameInfo.GameMode == GAME_MODE.COLOSSEUM)
        {
            Singleton<EventListner>.instance.TriggerEvent("OnRefreshUnitList");
        }
    }

    /// <summary>
    /// Applies the money change that comes with a revival response.
    /// </summary>
    private void OnResponseRevival_Game(object obj)
    {
        FunDebug.Log("OnResponseRevival_Game");

        var tep = obj as ResRevival;

        Immortal<NetData>.instance._AssetData.SetChange(tep.infoChangeMoney);
    }

    /// <summary>
    /// Updates the revived character's unit data and buffs. If the unit is spawned, it clears the
    /// unit's current buffs and revives it in the way the game mode requires.
    /// </summary>
    private void OnNotifyRevival_Game(object obj)
    {
        FunDebug.Log("OnNotifyRevival_Game");

        NotiRevival tep = obj as NotiRevival;

        // In ABYSS, a slave or pet on the player's own team has its team id changed to 0 in the
        // message before Set. The stored unit data then carries team 0.
        if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
        {
            if (Immortal<NetData>.instance.nMyTeamid == tep.infoRevivalChar.nTeamId)
            {
                if (tep.infoRevivalChar.eCharType == CharacterType.SLAVE ||
                    tep.infoRevivalChar.eCharType == CharacterType.PET)
                {
                    tep.infoRevivalChar.nTeamId = 0;
                }
            }
        }

        var tempUnitData = Immortal<NetData>.instance.GetGameUnitData((int)tep.infoRevivalChar.nSuid);
        tempUnitData.Set(tep.infoRevivalChar);
        // Set first, then the start state is made Idle, so Idle holds whatever state Set left.
        tempUnitData.StartState = UnitState.Idle;

        for (int i = 0; i < tep.infoRevivalChar.listBuff.Count; i++)
        {
            Immortal<NetData>.instance.AddStartBuffData(tep.infoRevivalChar.nSuid, tep.infoRevivalChar.listBuff[i]);
        }

        var _unit = Immortal<CharacterMgr>.instance.GetUnit(tep.infoRevivalChar.nSuid, false);
        if (_unit != null)
        {
            if (_unit._BuffController != null)
                _unit._BuffController.Buffs.Clear();

            // SINGLE revives the unit where it stands. ABYSS and BLIZZARD_FIELD leave the revival
            // to event listeners. Every other mode revives the unit at the position from the
            // message.
            if (G_GameInfo.GameMode == GAME_MODE.SINGLE)
            {
                Vector3 _pos = _unit.cachedTransform.position;
                _unit.gameObject.SetActive(true);
                _unit.Revival(_pos);
            }
            else if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
            {
                Singleton<EventListner>.instance.TriggerEvent("AbyssRevival", _unit);
            }
            else if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
            {
                Singleton<EventListner>.instance.TriggerEvent("BlizzardFieldRevival", _unit);
            }
            else
            {
                _unit.gameObject.SetActive(true);
                _unit.Revival(new Vector3(tep.infoRevivalChar.infoPosition.infoPosition.x, tep.infoRevivalChar.infoPosition.infoPosition.y, tep.infoRevivalChar.infoPosition.infoPosition.z));
            }
        }
    }

    /// <summary>
    /// Only logs; the response fields are not used.
    /// </summary>
    private void OnResponseMatchBlizzardField_Game(object obj)
    {
        Debug.Log($"OnResponseMatchBlizzardField_Game");
    }

    /// <summary>
    /// Logs the current matching user count and passes the nickname list to the UpdateUserList
    /// listeners.
    /// </summary>
    private void OnNotifyMatchBlizzardFieldUserCnt_Game(object obj)
    {
        var tep = obj as NotiMatchBlizzardFieldUserCnt;
        Debug.Log($"OnNotifyMatchBlizzardFieldUserCnt_Game {tep.nCurrentMatchingUserCnt}");

        Singleton<EventListner>.instance.TriggerEvent("UpdateUserList", tep.listMatchingUserNickName);
    }
}
