/*
 * Turns server messages for several battle modes (Blizzard Field, Abyss, Champion Bridge) and the
 * mail list into client state. Each handler casts the incoming object to its message type, writes
 * the result into the shared NetData, UIMgr and CharacterMgr instances, and then fires a named
 * EventListner event so the UI and game states can react. The two match-complete handlers clear
 * the old units, controllers, start buffs and enemy spawn table, rebuild them from the message,
 * and only then raise the matching-success event. Abyss timing is shared through UIMgr: the
 * match-complete handler zeroes AbyssBossLimitTime, and the start and boss notices later set it to
 * a server time, which is what lets mid-match monster spawns through.
 */
using UnityEngine;
using System.Collections.Generic;

using landario;
using quarotor;
using System.Text.RegularExpressions;
using System;

using Fun;

public partial class RecvHandler
{
    /// <summary>
    /// Each handler here expects a payload of the matching message type; with any other type, as
    /// yields null and the first member access throws NullReferenceException.
    /// </summary>
    void OnNotifyMatchBlizzardFieldComplete_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyMatchAbyssComplete_Game");

        NotiMatchBlizzardFieldComplete _data = obj as NotiMatchBlizzardFieldComplete;

        // The stage id is stored before the monster loop because that loop looks up the spawn
        // dictionary by this static value.
        BlizzardFieldGameState.SelectStageIdx = _data.nStageId;

        // Buffs, unit data and controllers from the previous match are cleared first, so the
        // rebuild below starts from an empty set.
        Immortal<NetData>.instance.StartBuffDic.Clear();
        Immortal<NetData>.instance.AllRemoveGameUnitData();
        Immortal<NetData>.instance.ClearPlayerController();

        Immortal<NetData>.instance.MainUnit.SetSuid(_data.nMySuid);
        // The first pass only finds the player's own team id, because the second pass needs it for
        // MainUnit. If no entry matches nMySuid, nMyTeamid keeps whatever value it held before.
        for (int i = 0; i < _data.listCharInfo.Count; i++)
        {
            if (_data.listCharInfo[i].infoBaseChar.nSuid == _data.nMySuid)
            {
                Immortal<NetData>.instance.nMyTeamid = _data.listCharInfo[i].infoBaseChar.nTeamId;

                break;
            }
        }

        // The second pass makes one unit-data entry and one player controller for every character,
        // including the player, and records each one's start buffs.
        for (int i = 0; i < _data.listCharInfo.Count; i++)
        {
            if (_data.nMySuid == _data.listCharInfo[i].infoBaseChar.nSuid)
            {
                // 자기자신
                Immortal<NetData>.instance.MainUnit.Set(_data.listCharInfo[i]);

                // Set fills MainUnit from the message, and then its team id is replaced with the
                // team found in the first pass.
                Immortal<NetData>.instance.MainUnit.TeamId = Immortal<NetData>.instance.nMyTeamid;

                Immortal<NetData>.instance.AddGameUnitData(Immortal<NetData>.instance.MainUnit);
            }
            else
            {
                // 다른 유닛
                NetData.UnitData _UnitData = new NetData.UnitData();
                _UnitData.Set(_data.listCharInfo[i]);
                Immortal<NetData>.instance.AddGameUnitData(_UnitData);
            }

            // The team id is cast to byte, so only its low 8 bits reach the controller. For
            // example, 257 would arrive as 1.
            Immortal<NetData>.instance.CreatePlayerController(string.Empty,
                                                                (byte)_data.listCharInfo[i].infoBaseChar.nTeamId,
                                                                (int)_data.listCharInfo[i].infoBaseChar.nSuid,
                                                                false);

            // Start buffs are keyed by the character's suid, and StartBuffDic was cleared above,
            // so only this match's buffs remain.
            for (int j = 0; j < _data.listCharInfo[i].infoBaseChar.listBuff.Count; j++)
            {
                Immortal<NetData>.instance.AddStartBuffData(_data.listCharInfo[i].infoBaseChar.nSuid, _data.listCharInfo[i].infoBaseChar.listBuff[j]);
            }
        }

        // The spawn table is rebuilt for each match. Monsters skipped below never get an entry.
        Immortal<NetData>.instance.EnemySpawnInfoDic.Clear();

        for (int i = 0; i < _data.listMonster.Count; i++)
        {
            NetData.EnemySpawnData _unit = new NetData.EnemySpawnData();
            _unit.nCid = _data.listMonster[i].nCid;
            _unit.MonsterGroup = _data.listMonster[i].nMonsterGroup;

            // The spawn dictionary for the stage is fetched again on every iteration, even though
            // the stage id does not change inside the loop.
            var _dic = Immortal<LowDataMgr>.instance.GetMonsterSpawnDic(BlizzardFieldGameState.SelectStageIdx);

            // A monster whose group has no spawn data for this stage, or any monster when the
            // stage has no dictionary at all, is logged and left out of the spawn table.
            if (_dic == null || _dic.ContainsKey(_unit.MonsterGroup) == false)
            {
                Debug.LogWarning(string.Format("해당 몬스터정보를 찾을수 없습니다. 탑아이디 {0}, 몬스터 아이디 {1}", BlizzardFieldGameState.SelectStageIdx, _unit.nCid));
                continue;
            }

            // Grades map as Normal to Enemy and Elite to EliteEnemy. Every other grade value
            // becomes Boss.
            switch (_data.listMonster[i].eGrade)
            {
            case MonsterGradeType.MGT_Normal:
                _unit.enemyType = eUnitType.Enemy;
                break;
            case MonsterGradeType.MGT_Elite:
                _unit.enemyType = eUnitType.EliteEnemy;
                break;
            default:
                _unit.enemyType = eUnitType.Boss;
                break;
            }
            // The group index comes from the static spawn data for the monster group, not from the
            // message.
            _unit.GroupIdx = _dic[_unit.MonsterGroup].spawnGroup;
            _unit.SpawnPos = new Vector3(_data.listMonster[i].infoPosition.infoPosition.x,
                                        _data.listMonster[i].infoPosition.infoPosition.y,
                                        _data.listMonster[i].infoPosition.infoPosition.z);

            // Dictionary.Add throws ArgumentException if the same monster suid appears twice in
            // one message.
            Immortal<NetData>.instance.EnemySpawnInfoDic.Add(_data.listMonster[i].nSuid, _unit);
        }

        // The event fires only after all unit, controller, buff and spawn data is in place, so
        // listeners see the complete match.
        Singleton<EventListner>.instance.TriggerEvent("BlizzardFieldMatching_Success");
    }

    void OnNotifyStartBlizzardField_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyStartBlizzardField_Game");

        NotiStartBlizzardField _data = obj as NotiStartBlizzardField;

        // The remaining time is the gap between the end of the normal phase and the current server
        // time, converted from milliseconds. For example, 125000 − 5000 = 120000, which gives 120.
        BlizzardFieldHudPanel.LimitTime = (_data.nEndNormalTimeMSec - _data.nCurrentServerTimeMSec) / 1000;

        Singleton<EventListner>.instance.TriggerEvent("BlizzardFieldGameStart");
    }

    void OnNotifyChangeScoreBlizzardField(object obj)
    {
        NotiChangeScoreBlizzardField _data = obj as NotiChangeScoreBlizzardField;
        // The whole notice is forwarded unchanged, and score handling is left to the event's
        // listeners.
        Singleton<EventListner>.instance.TriggerEvent("BlizzardFieldUpdateScore", _data);
    }

    void OnNotifyMessageBlizzardField(object obj)
    {
        NotiMessageBlizzardField _data = obj as NotiMessageBlizzardField;

        // Only the win-clan message type produces output. Every other message type is ignored.
        if (_data.MessageType == (uint)BlizzardFieldMessageType.MESSAGE_WIN_CLAN)
        {
            string _msg = Immortal<LowDataMgr>.instance.GetLocale((uint)IndexLocale.NOTICE_WIN_CLAN).title;
            // The locale title is used as a format string. Team 0 fills it with BLUE and any other
            // team id with RED.
            Singleton<EventListner>.instance.TriggerEvent("BlizzardFieldHudShowMessage", string.Format(_msg, _data.TargetTeamId == 0 ? "BLUE" : "RED"));
        }
    }

    void OnNotifyEndBlizzardField_Game(object obj)
    {
        NotiEndBlizzardField _data = obj as NotiEndBlizzardField;
        // The raw payload object is forwarded, not the cast result.
        Singleton<EventListner>.instance.TriggerEvent("BlizzardFieldEnd", obj);
    }
    
    void OnResponseMatchAbyss_Game(object obj)
    {
        // Both Abyss match and cancel responses are only logged. No state changes here.
        Fun.FunDebug.Log("OnResponseMatchAbyss_Game");
    }

    void OnResponseMatchCancelAbyss_Game(object obj)
    {
        Fun.FunDebug.Log("OnResponseMatchCancelAbyss_Game");
    }

    void OnNotifyMatchAbyssUserCnt_Game(object obj)
    {
        NotiMatchAbyssUserCnt _data = obj as NotiMatchAbyssUserCnt;
        // The user count and each nickname are only logged. The nickname list itself goes to the
        // UpdateUserList listeners.
        Fun.FunDebug.Log("OnNotifyMatchAbyssUserCnt_Game " + _data.nCurrentMatchingUserCnt);
        for (int i = 0; i < _data.listMatchingUserNickName.Count; i++)
        {
            Fun.FunDebug.Log("OnNotifyMatchAbyssUserCnt_Game - NickName: {0}", _data.listMatchingUserNickName[i]);
        }

        Singleton<EventListner>.instance.TriggerEvent("UpdateUserList", _data.listMatchingUserNickName);
    }

    /// <summary>
    /// This follows the same rebuild sequence as the Blizzard Field match-complete handler, with
    /// two differences. It resets the Abyss boss timer, and it remaps the player's own team id to 0
    /// for the player, their teammates and the matching controllers.
    /// </summary>
    void OnNotifyMatchAbyssComplete_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyMatchAbyssComplete_Game");


        NotiMatchAbyssComplete _data = obj as NotiMatchAbyssComplete;

        AbyssState.SelectStageIdx = _data.nStageId;


        // Zero keeps the monster-spawn handler from spawning anything until a start notice sets a
        // server time.
        Immortal<UIMgr>.instance.AbyssBossLimitTime = 0;

        Immortal<NetData>.instance.StartBuffDic.Clear();
        Immortal<NetData>.instance.AllRemoveGameUnitData();
        Immortal<NetData>.instance.ClearPlayerController();

        Immortal<NetData>.instance.MainUnit.SetSuid(_data.nMySuid);
        for (int i = 0; i < _data.listCharInfo.Count; i++)
        {
            if (_data.listCharInfo[i].infoBaseChar.nSuid == _data.nMySuid)
            {
                Immortal<NetData>.instance.nMyTeamid = _data.listCharInfo[i].infoBaseChar.nTeamId;

                break;
            }
        }

        for (int i = 0; i < _data.listCharInfo.Count; i++)
        {
            if (_data.nMySuid == _data.listCharInfo[i].infoBaseChar.nSuid)
            {
                // 자기자신
                Immortal<NetData>.instance.MainUnit.Set(_data.listCharInfo[i]);
                // On this client the player's side is always team 0, whatever id the server used.
                Immortal<NetData>.instance.MainUnit.TeamId = 0;

                Immortal<NetData>.instance.AddGameUnitData(Immortal<NetData>.instance.MainUnit);
            }
            else
            {
                // 다른 유닛
                NetData.UnitData _UnitData = new NetData.UnitData();
                _UnitData.Set(_data.listCharInfo[i]);
                
                // This compares the team id that Set stored. For example, if the server puts the
                // player and an ally on team 3 and an opponent on team 5, the ally becomes 0 and
                // the opponent stays 5.
                if (_UnitData.TeamId == Immortal<NetData>.instance.nMyTeamid)
                {
                    _UnitData.TeamId = 0;
                }

                Immortal<NetData>.instance.AddGameUnitData(_UnitData);
            }

            // Controllers get the same remap: a character on the player's team is created with
            // team 0, and any other keeps its server id cast to byte.
            Immortal<NetData>.instance.CreatePlayerController(string.Empty,
                                                                (byte)(_data.listCharInfo[i].infoBaseChar.nTeamId == Immortal<NetData>.instance.nMyTeamid ? 0 : _data.listCharInfo[i].infoBaseChar.nTeamId),
                                                                (int)_data.listCharInfo[i].infoBaseChar.nSuid,
                                                                false);

            for (int j = 0; j < _data.listCharInfo[i].infoBaseChar.listBuff.Count; j++)
            {
                Immortal<NetData>.instance.AddStartBuffData(_data.listCharInfo[i].infoBaseChar.nSuid, _data.listCharInfo[i].infoBaseChar.listBuff[j]);
            }
        }

        Immortal<NetData>.instance.EnemySpawnInfoDic.Clear();

        for (int i = 0; i < _data.listMonster.Count; i++)
        {
            NetData.EnemySpawnData _unit = new NetData.EnemySpawnData();
            _unit.nCid = _data.listMonster[i].nCid;
            _unit.MonsterGroup = _data.listMonster[i].nMonsterGroup;

            var _dic = Immortal<LowDataMgr>.instance.GetMonsterSpawnDic(AbyssState.SelectStageIdx);

            if (_dic == null || _dic.ContainsKey(_unit.MonsterGroup) == false)
            {
                Debug.LogWarning(string.Format("해당 몬스터정보를 찾을수 없습니다. 탑아이디 {0}, 몬스터 아이디 {1}", AbyssState.SelectStageIdx, _unit.nCid));
                continue;
            }

            switch (_data.listMonster[i].eGrade)
            {
            case MonsterGradeType.MGT_Normal:
                _unit.enemyType = eUnitType.Enemy;
                break;
            case MonsterGradeType.MGT_Elite:
                _unit.enemyType = eUnitType.EliteEnemy;
                break;
            default:
                _unit.enemyType = eUnitType.Boss;
                break;
            }
            _unit.GroupIdx = _dic[_unit.MonsterGroup].spawnGroup;
            _unit.SpawnPos = new Vector3(_data.listMonster[i].infoPosition.infoPosition.x,
                                        _data.listMonster[i].infoPosition.infoPosition.y,
                                        _data.listMonster[i].infoPosition.infoPosition.z);

            Immortal<NetData>.instance.EnemySpawnInfoDic.Add(_data.listMonster[i].nSuid, _unit);
        }

        Singleton<EventListner>.instance.TriggerEvent("AbyssMatching_Success");

    }

    void OnNotifyLoadingCompleteAllUser_Game(object obj)
    {
        Debug.Log("OnNotifyLoadingCompleteAllUser_Game");
        NotiLoadingCompleteAllUser _data = obj as NotiLoadingCompleteAllUser;
        // A cut scene that is still running is skipped once the server reports that every user has
        // finished loading.
        if (CutSceneMgr.StartCheck)
            CutSceneMgr.SkipEvent();
    }

    void OnNotifyStartAbyssCount_Game(object obj)
    {
        NotiStartAbyssCount _data = obj as NotiStartAbyssCount;
        Fun.FunDebug.Log("OnNotifyStartAbyssCount_Game " + _data.nCount);

        // The effect name is built directly from the count. A count of 3 gives fx_number_03, while
        // 10 would give fx_number_010.
        Singleton<EventListner>.instance.TriggerEvent("OnCountDown", string.Format("fx_number_0{0}", _data.nCount));
    }

    void OnNotifyDieCharacter_Game(object obj)
    {
        // A character's death is only logged here.
        NotiDieCharacter _data = obj as NotiDieCharacter;
        Fun.FunDebug.Log("OnNotifyDieCharacter_Game");

    }

    void OnNotifyChangeScoreAbyss_Game(object obj)
    {
        NotiChangeScoreAbyss _data = obj as NotiChangeScoreAbyss;
        Fun.FunDebug.Log("OnNotifyChangeScoreAbyss_Game");

        // Listeners get the score notice first. The unit's points are then updated, and the final
        // refresh event lets the UI redraw from the new values.
        Singleton<EventListner>.instance.TriggerEvent("AbyssUpdateScore", _data);

        // The loop does not stop at the first hit, so every unit whose suid equals nLastPangSuid
        // receives the added points.
        for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; ++i)
        {
            if (_data.nLastPangSuid == Immortal<CharacterMgr>.instance.AllUnits[i].nSuid)
            {
                // The added points are cast to uint before being added to PointValue.
                Immortal<CharacterMgr>.instance.AllUnits[i].PointValue += (uint)_data.nAddAbyssPoint;
            }
        }

        Singleton<EventListner>.instance.TriggerEvent("OnRefreshData", null);
    }

    void OnNotifyMonsterSpawnAbyss_Game(object obj)
    {
        NotiMonsterSpawnAbyss _data = obj as NotiMonsterSpawnAbyss;

        // Spawns monsters the server adds during an Abyss match, one at a time, straight into the
        // scene.
        for (int i = 0; i < _data.listMonster.Count; ++i)
        {
            // AbyssBossLimitTime is 0 after match complete and is later set to the current server
            // time in milliseconds. Values of 5 or less therefore mean the match has not started,
            // and the whole notice is ignored.
            if (Immortal<UIMgr>.instance.AbyssBossLimitTime > 5)
            { 
                // A suid already in the spawn table is skipped. This keeps a repeated notice from
                // spawning the monster twice and keeps the Add below from throwing.
                if (Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey(_data.listMonster[i].nSuid) == true) continue;

                NetData.EnemySpawnData _unit = new NetData.EnemySpawnData();
                switch (_data.listMonster[i].eGrade)
                {
                case MonsterGradeType.MGT_Normal:
                    _unit.enemyType = eUnitType.Enemy;
                    break;
                case MonsterGradeType.MGT_Elite:
                    _unit.enemyType = eUnitType.EliteEnemy;
                    break;
                default:
                    _unit.enemyType = eUnitType.Boss;
                    break;
                }
                _unit.nCid = _data.listMonster[i].nCid;
                _unit.MonsterGroup = _data.listMonster[i].nMonsterGroup;
                // The entry is recorded before spawning, so a later notice for the same suid is
                // skipped even while the spawn is still pending.
                Immortal<NetData>.instance.EnemySpawnInfoDic.Add(_data.listMonster[i].nSuid, _unit);

                NetData.EnemyData _EnemyInfo = new NetData.EnemyData();
                _EnemyInfo.nSuid = (int)_data.listMonster[i].nSuid;
                _EnemyInfo.nCid = (int)_data.listMonster[i].nCid;
                Vector3 _SpawnPos = new Vector3(_data.listMonster[i].infoPosition.infoPosition.x,
                                 _data.listMonster[i].infoPosition.infoPosition.y,
                                 _data.listMonster[i].infoPosition.infoPosition.z);

                // Unlike the match-complete setup, no spawn-dictionary lookup or group index is
                // used. The monster spawns at once on the PVE team with identity rotation, and the
                // callback releases its static state.
                GameInfoBase.SpawnEnemy((byte)TeamType.Team_PVE, _unit.enemyType, _EnemyInfo, eStatusType.PVE, _SpawnPos, Quaternion.identity, (Unit unit) =>
                {
                    unit.StaticState(false);
                });
            }
        }
    }

    void OnNotifyStartAbyssBoss_Game(object obj)
    {
        // Spawns the single boss described in the notice as a Boss-type enemy on the PVE team.
        NotiStartAbyssBoss info = obj as NotiStartAbyssBoss;
        Fun.FunDebug.Log("OnNotifyStartAbyssBoss_Game");
        NetData.EnemyData _EnemyInfo = new NetData.EnemyData();
        _EnemyInfo.nSuid = (int)info.infoBossMonster.nSuid;
        _EnemyInfo.nCid = (int)info.infoBossMonster.nCid;

        Vector3 _SpawnPos = new Vector3(info.infoBossMonster.infoPosition.infoPosition.x,
                                         info.infoBossMonster.infoPosition.infoPosition.y,
                                         info.infoBossMonster.infoPosition.infoPosition.z);

        GameInfoBase.SpawnEnemy((int)TeamType.Team_PVE, eUnitType.Boss, _EnemyInfo, eStatusType.PVE, _SpawnPos, Quaternion.identity
                                    , (Unit unit) =>
        {
            unit.StaticState(false);

            // The boss-phase end time and current server time are stored only after the boss has
            // spawned. The event then fires with true, which separates the boss phase from the
            // normal-phase start that sends false.
            Immortal<UIMgr>.instance._LimitEndTime = (uint)info.nEndBossTimeMSec;
            Immortal<UIMgr>.instance.AbyssBossLimitTime = (uint)info.nCurrentServerTimeMSec;

            Singleton<EventListner>.instance.TriggerEvent("AbyssBossSpawnTime", true);
        });
    }

    //무한의 탑 시작

    void OnNotifyStartAbyss_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiStartAbyss_Game");
        NotiStartAbyss _data = obj as NotiStartAbyss;
        // Only the current server time and the end of the normal phase are logged. The log label
        // calls the second value the boss start time.
        Fun.FunDebug.Log("NotiStartAbyss - Current Server Time : {0}, Start Boss Time : {1}",
                        _data.nCurrentServerTimeMSec, _data.nEndNormalTimeMSec);
        // AbyssGameStart fires before the timer fields below are set. AbyssBossSpawnTime fires
        // after them, with false for the normal phase.
        Singleton<EventListner>.instance.TriggerEvent("AbyssGameStart");

        // Both values are server milliseconds narrowed to uint. AbyssBossLimitTime set here is
        // also what opens the spawn gate in the monster-spawn handler.
        Immortal<UIMgr>.instance._LimitEndTime = (uint)_data.nEndNormalTimeMSec;
        Immortal<UIMgr>.instance.AbyssBossLimitTime = (uint)_data.nCurrentServerTimeMSec;

        Singleton<EventListner>.instance.TriggerEvent("AbyssBossSpawnTime", false);

    }

    /// <summary>
    /// 경매시작
    /// </summary>
    void OnNotifyStartAuctionAbyss_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyStartAuctionAbyss_Game");
        NotiStartAuctionAbyss _data = obj as NotiStartAuctionAbyss;

        // Every unit's GameObject is deactivated, but the units stay in AllUnits while the auction
        // panel takes over.
        for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; ++i)
        {
            Immortal<CharacterMgr>.instance.AllUnits[i].gameObject.SetActive(false);
        }
            
        Singleton<EventListner>.instance.TriggerEvent("AbyssAuctionStart", _data);
    }

    void OnResponseAuctionAbyss_Game(object obj)
    {
        Fun.FunDebug.Log("OnResAuctionAbyss_Game");
        ResAuctionAbyss _data = obj as ResAuctionAbyss;
        // Only the bidding price from the response is passed on, for listeners to refresh the cost
        // display.
        Singleton<EventListner>.instance.TriggerEvent("refreshCost", _data.nBiddingPrice);
    }

    void OnNotifyResultAuctionAbyss_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiResultAuctionAbyss_Game");
        NotiResultAuctionAbyss _data = obj as NotiResultAuctionAbyss;

        // Units are hidden again before the result is handed to the AbyssEnd listeners, in the
        // same way as the auction start.
        for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; ++i)
        {
            Immortal<CharacterMgr>.instance.AllUnits[i].gameObject.SetActive(false);
        }
            
        Singleton<EventListner>.instance.TriggerEvent("AbyssEnd", _data);
    }

    //무한의 탑 끝

    //챔피언 스 브릿지
    void OnResponseChampionBridgeTargetList_Game(object obj)
    {
        Fun.FunDebug.Log("OnResponseChampionBridgeTargetList_Game");
        ResChampionBridgeTargetList _data = obj as ResChampionBridgeTargetList;

        // Each target entry is only logged. Nothing from this response is stored.
        for (int i = 0; i < _data.listBridgeChar.Count; i++)
        {
            Fun.FunDebug.Log("Cuid : {0}, Cid : {1}, Nickname : {2}, Level : {3}, Ranking : {4}, Rank Id : {5}, Costume Id : {6}", _data.listBridgeChar[i].nCuid,
                                                                                                                                    _data.listBridgeChar[i].nCid,
                                                                                                                                    _data.listBridgeChar[i].strNick,
                                                                                                                                    _data.listBridgeChar[i].nLv,
                                                                                                                                    _data.listBridgeChar[i].nRanking,
                                                                                                                                    _data.listBridgeChar[i].nRankId,
                                                                                                                                    _data.listBridgeChar[i].nEquipCostume);
        }
    }

    /// <summary>
    /// Sets up both sides of a Champion Bridge duel. The player's MainUnit is overwritten field by
    /// field and given a Team_Ours controller, the opponent is built as fresh unit data with a
    /// Team_PVP controller, and the three potion counts are then recorded as items.
    /// </summary>
    void OnResponseChampionBridge_Game(object obj)
    {

        Fun.FunDebug.Log("OnResponseChampionBridge_Game");
        ResChampionBridge _data = obj as ResChampionBridge;

        Immortal<NetData>.instance.MainUnit.nSuid = (int)_data.infoMyCharInfo.nSuid;
        Immortal<NetData>.instance.MainUnit.nGuildId = _data.infoMyCharInfo.infoGuildSmall.nGuildId;
        Immortal<NetData>.instance.MainUnit.strGuildName = _data.infoMyCharInfo.infoGuildSmall.strName;
        Immortal<NetData>.instance.MainUnit.nEmeblem = (int)_data.infoMyCharInfo.infoGuildSmall.nEmblem;
        Immortal<NetData>.instance.MainUnit.nBackGround = (int)_data.infoMyCharInfo.infoGuildSmall.nBackground;
        Immortal<NetData>.instance.MainUnit.nEquipCostume = _data.infoMyCharInfo.nEquipCostume;
        Immortal<NetData>.instance.MainUnit.WeaponId = _data.infoMyCharInfo.nWeaponId;
        Immortal<NetData>.instance.MainUnit.WeaponEnchantCount = _data.infoMyCharInfo.nWeaponEnchantCount;

        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeGrade = _data.infoMyCharInfo.nChampionBridgeRankId;

        // Current HP/MP and both PVE and PVP stat sets are copied, so either status type can be
        // read later.
        Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(_data.infoMyCharInfo.infoHpMp);
        Immortal<NetData>.instance.MainUnit._CharStatInfo[eStatusType.PVE].SetStat(_data.infoMyCharInfo.infoStatPVE);
        Immortal<NetData>.instance.MainUnit._CharStatInfo[eStatusType.PVP].SetStat(_data.infoMyCharInfo.infoStatPVP);

        Immortal<NetData>.instance.CreatePlayerController("메인", (byte)TeamType.Team_Ours, Immortal<NetData>.instance.MainUnit.nSuid, true);
        // The start buffs are cleared and then refilled from the player's own buff list only. The
        // opponent's buffs are not added.
        Immortal<NetData>.instance.StartBuffDic.Clear();
        for (int i = 0; i < _data.infoMyCharInfo.listBuff.Count; i++)
        {
            Immortal<NetData>.instance.AddStartBuffData(_data.infoMyCharInfo.nSuid, _data.infoMyCharInfo.listBuff[i]);
        }

        NetData.UnitData _UnitData = new NetData.UnitData();
        _UnitData.nSuid = (int)_data.infoEnemyCharInfo.nSuid;
        _UnitData.nCuid = (int)_data.infoEnemyCharInfo.nCuid;
        _UnitData.nCid = (int)_data.infoEnemyCharInfo.nCharId;
        _UnitData.strNick = _data.infoEnemyCharInfo.strNick;
        _UnitData.SetCurrentHpMp(_data.infoEnemyCharInfo.infoHpMp);
        _UnitData._CharStatInfo[eStatusType.PVE].SetStat(_data.infoEnemyCharInfo.infoStatPVE);
        _UnitData._CharStatInfo[eStatusType.PVP].SetStat(_data.infoEnemyCharInfo.infoStatPVP);
        _UnitData.nLv = _data.infoEnemyCharInfo.nLv;
        _UnitData.nGuildId = _data.infoEnemyCharInfo.infoGuildSmall.nGuildId;
        _UnitData.strGuildName = _data.infoEnemyCharInfo.infoGuildSmall.strName;
        _UnitData.nEmeblem = (int)_data.infoEnemyCharInfo.infoGuildSmall.nEmblem;
        _UnitData.nBackGround = (int)_data.infoEnemyCharInfo.infoGuildSmall.nBackground;
        _UnitData.nEquipCostume = _data.infoEnemyCharInfo.nEquipCostume;
        _UnitData.WeaponId = _data.infoEnemyCharInfo.nWeaponId;
        _UnitData.WeaponEnchantCount = _data.infoEnemyCharInfo.nWeaponEnchantCount;

        _UnitData._realTimeBattleData.ChampionBridgeGrade = _data.infoEnemyCharInfo.nChampionBridgeRankId;

        for (int i = 0; i < _data.infoEnemyCharInfo.listSkill.Count; i++)
        {
            // SkillLevelDic.Add throws ArgumentException if the opponent's skill list repeats a
            // skill id.
            _UnitData.SkillLevelDic.Add(_data.infoEnemyCharInfo.listSkill[i].nSkillId, _data.infoEnemyCharInfo.listSkill[i].nLv);
        }

        Immortal<NetData>.instance.AddGameUnitData(_UnitData);

        // The opponent's unit data is registered before its controller is created with the same
        // suid.
        Immortal<NetData>.instance.CreatePlayerController("대상", (byte)TeamType.Team_PVP, _UnitData.nSuid, true);

        //소모품 사용 횟수
        NetData.ItemData _data2 = Immortal<NetData>.instance.GetItem(1501001u);
        // An existing item with this id is reused if there is one. Otherwise a new one is created
        // with only its id set, and in both cases nDummyCount carries the HP potion count from the
        // response.
        if (_data2 == null)
        {
            _data2 = new NetData.ItemData();
            _data2.nItemId = 1501001u;
        }

        _data2.nDummyCount = (int)_data.nHpPotionCount;

        Immortal<NetData>.instance.AddItem(_data2);

        // The same pattern is repeated for the second item id, with the speed potion count.
        _data2 = Immortal<NetData>.instance.GetItem(1501002u);
        if (_data2 == null)
        {
            _data2 = new NetData.ItemData();
            _data2.nItemId = 1501002u;
        }

        _data2.nDummyCount = (int)_data.nSpeedPotionCount;

        Immortal<NetData>.instance.AddItem(_data2);

        // The same pattern is repeated for the third item id, with the transform potion count.
        _data2 = Immortal<NetData>.instance.GetItem(1501003u);
        if (_data2 == null)
        {
            _data2 = new NetData.ItemData();
            _data2.nItemId = 1501003u;
        }

        _data2.nDummyCount = (int)_data.nTransformPotionCount;

        Immortal<NetData>.instance.AddItem(_data2);
    }

    void OnResponseChampionBridgeStart_Game(object obj)
    {
        Fun.FunDebug.Log("OnResponseChampionBridgeStart_Game");
        ResChampionBridgeStart _data = obj as ResChampionBridgeStart;
    }

    void OnNotifyResultChampionBridge_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyResultChampionBridge_Game");
        NotiResultChampionBridge _data = obj as NotiResultChampionBridge;

        // Only the TimeOver reason counts as a time-over result.
        bool isTimeOver = (_data.eReason == DungeonResultReason.Result_TimeOver)? true:false;

        NetData _data2 = Immortal<NetData>.instance;
        // A win is decided by comparing the winner's cuid, cast to int, with the main unit's cuid.
        bool isWin = ((int)_data.nWinCuid == _data2.MainUnit.nCuid)? true : false;
        // The previous ranking and rank id are read before being overwritten, so the result screen
        // can show both the before and after values.
        ulong nPrevRank = _data2.nChampionBridgeRanking;
        _data2.nChampionBridgeRanking = _data.nRanking;
        ulong nCurrentRank = _data2.nChampionBridgeRanking;

        uint nPrevRankId = _data2.nChampionBridgeRankId;
        _data2.nChampionBridgeRankId = _data.nRankId;
        uint nCurrentRankId = _data2.nChampionBridgeRankId;

        // The battle data receives the previous rank id but the new ranking.
        if (Immortal<NetData>.instance.MainUnit._realTimeBattleData!=null)
        {
            Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeGrade = nPrevRankId;
            Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeRank  = nCurrentRank;
        }
       
        // The UI camera stays disabled until the delayed callback shuts the UI down, re-enables
        // the camera and opens the result panel.
        Immortal<UIMgr>.instance.UICamera.enabled = false;
        TempCoroutine.instance.FrameDelay(3.0f, delegate ()
        {
            UIMgr.UIShutDown();
            Immortal<UIMgr>.instance.UICamera.enabled = true;
            // The arguments are boxed in a fixed order: win flag, previous rank, previous rank id,
            // current rank, current rank id, time-over flag. The ulong rankings are narrowed to
            // uint.
            UIMgr.Open("ChampionBridge/ChampionBridgeResult", (object)isWin
                                                                    ,(object)(uint)nPrevRank
                                                                    ,(object)nPrevRankId
                                                                    ,(object)(uint)nCurrentRank
                                                                    ,(object)nCurrentRankId
                                                                    ,(object)isTimeOver);
        });
    }

    void OnResponseChampionBridgeHistory_Game(object obj)
    {
        Fun.FunDebug.Log("OnResponseChampionBridgeHistory_Game");
        ResChampionBridgeHistory _data = obj as ResChampionBridgeHistory;

        // Entries are appended to the existing history list without clearing it first.
        for (int i = 0; i < _data.listHistory.Count; i++)
        {
            NetData.ChampionBridgeHistoryData _data2 = new NetData.ChampionBridgeHistoryData();
            _data2.SetData(_data.listHistory[i]);

            Immortal<NetData>.instance._championBridgeHistory.Add(_data2);
        }

        Comparison<NetData.ChampionBridgeHistoryData> sortFunction = (NetData.ChampionBridgeHistoryData tmp1, NetData.ChampionBridgeHistoryData tmp2) =>
        {
            return tmp1.AfterTimeSec.CompareTo(tmp2.AfterTimeSec);
        };
        // The combined list is sorted in ascending AfterTimeSec order. List.Sort is not stable, so
        // entries with equal times may change order.
        Immortal<NetData>.instance._championBridgeHistory.Sort(sortFunction);
    }

    void OnResponseRewardChampionBridge_Game(object obj)
    {
        Fun.FunDebug.Log("OnResponseRewardChampionBridge_Game");
        ResRewardChampionBridge _data = obj as ResRewardChampionBridge;

        // The money change is applied before the toast text is built.
        Immortal<NetData>.instance._AssetData.SetChange(_data.infoChangeMoney);

        string rewardAchievementString = string.Empty;
        string rewardDiaString = string.Empty;
        if (_data.infoChangeMoney != null)
        {
            // Only positive amounts produce a line, and N0 adds group separators. For example,
            // 1500 achievement and 20 dia produce two messages joined by a newline, the first
            // showing 1,500.
            if (_data.infoChangeMoney.nAchievement > 0)
                rewardAchievementString = string.Format("{0} {1}개의 보상을 받았습니다", UIHelper.GetCostTypeName(eCostType.ACHIEVEMENT), _data.infoChangeMoney.nAchievement.ToString("N0"));

            if (_data.infoChangeMoney.nDia > 0)
                rewardDiaString = string.Format("{0} {1}개의 보상을 받았습니다", UIHelper.GetCostTypeName(eCostType.DIA), _data.infoChangeMoney.nDia.ToString("N0"));
        }

        string result = string.Empty;
        if (!string.IsNullOrEmpty(rewardAchievementString))
            result = rewardAchievementString;

        if (!string.IsNullOrEmpty(rewardDiaString))
        {
            if (string.IsNullOrEmpty(result))
                result = rewardDiaString;
            else
                result = result + "\n" + rewardDiaString;
        }

        // If neither amount was positive, or there was no money change, a generic reward message
        // is shown instead.
        if (!string.IsNullOrEmpty(result))
            Immortal<UIMgr>.instance.ShowToastMessagePanel(result);
        else
            Immortal<UIMgr>.instance.ShowToastMessagePanel("보상을 받았습니다");

        // The remaining reward count from the server replaces the stored value.
        Immortal<NetData>.instance.IsChampionBridgeRewardCount = _data.nRewardRemainCount;
    }

    void OnNotifyChangeChampionBridgeGrade_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyChangeChampionBridgeGrade_Game");
        NotiChangeChampionBridgeGrade _data = obj as NotiChangeChampionBridgeGrade;

        NetData _data2 = Immortal<NetData>.instance;
        // The stored ranking and rank id are replaced with the after values from the notice.
        _data2.nChampionBridgeRanking = _data.nAfterRanking;
        _data2.nChampionBridgeRankId = _data.nAfterRankId;

        if (_data2.MainUnit != null)
        {
            _data2.MainUnit._realTimeBattleData.ChampionBridgeRank = _data.nAfterRanking;
            _data2.MainUnit._realTimeBattleData.ChampionBridgeGrade = _data.nAfterRankId;
            // The leader's name UI is refreshed only when the rank id actually changed. A ranking
            // change alone does not trigger it.
            if (_data.nBeforeRankId != _data.nAfterRankId)
                Immortal<CharacterMgr>.instance.updateUnitNameUI(Immortal<CharacterMgr>.instance.Leader);
        }

        Singleton<EventListner>.instance.TriggerEvent("UpdateChampionsBridgeRank");
    }
    
    void OnGetMailInfo_Game(object obj)
    {
        Fun.FunDebug.Log("OnGetMailInfo_Game");

        ResMailInfo _data = obj as ResMailInfo;

        List<NetData.MailData> _list = Immortal<NetData>.instance._MailList;

        // The mail list is rebuilt from scratch on every response, so mail missing from it
        // disappears from the client.
        _list.Clear();

        for (int i = 0; i < _data.listMailInfo.Count; i++)
        {
            Fun.FunDebug.Log("Get Mail Info - Mailid: {0}, Tab Type : {1}, Content Type : {2}, Sender Type : {3}, Item Type : {4}, Item Group : {5}, Item Id : {6}, Item Count : {7}, RegDate : {8}, ExpireDate : {9}, VariableOption : {10}, nEnchant : {11}", 
                                            _data.listMailInfo[i].nMailid,
                                            _data.listMailInfo[i].eTabType,
                                            _data.listMailInfo[i].nContentType,
                                            _data.listMailInfo[i].eSenderType,
                                            _data.listMailInfo[i].eItemType,
                                            _data.listMailInfo[i].nItemGroup,
                                            _data.listMailInfo[i].nItemId,
                                            _data.listMailInfo[i].nItemCount,
                                            _data.listMailInfo[i].strRegDate,
                                            _data.listMailInfo[i].strExpireDate,
                                            _data.listMailInfo[i].strVariableOption,
                                            _data.listMailInfo[i].nEnchant);

            // 만료된 우편은 패스(수령 불가능.)
            if (_data.listMailInfo[i].eStateType != MailStateType.Exist) continue;

            // 직접입력 (cheat, 클라이언트 체험판)
            if (_data.listMailInfo[i].eTabType == MailTabType.MAIL_TAB_CUSTOM)
            {
                // Custom-tab mail is also dropped once its expiry time is now or earlier.
                // DateTime.Parse uses the current culture and throws FormatException on an expiry
                // string it cannot parse.
                if ((DateTime.Parse(_data.listMailInfo[i].strExpireDate) - DateTime.Now).TotalSeconds <= 0)
                    continue;
            }
                        
            NetData.MailData _unit = new NetData.MailData();
            _unit.Set(_data.listMailInfo[i]);

            _list.Add(_unit);
        }

        // Listeners are notified only after the whole list has been rebuilt.
        Singleton<EventListner>.instance.TriggerEvent("MailUpdate");
    }
}
