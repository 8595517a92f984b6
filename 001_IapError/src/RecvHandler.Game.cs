/*
 * Applies server packets about parties, PvP tendency, skill casting positions, PvP history, event
 * combination rewards, event boxes and the party invitation option to local game state. Each
 * handler receives an untyped object, casts it with as to its message type, logs it, and copies
 * its fields into the shared NetData instance: the current party, the pending join list, the
 * invite list or the search results. Where party membership changes, it restamps party ids on
 * visible units through CharacterMgr, shows a localized alert as both a toast and a system chat
 * line, and then fires named EventListner events so listeners reread the updated data. Join and
 * leave handlers also set or clear the bit with value 4 in the static ChattingPanel.m_nSelectChat.
 */
using quarotor;
using Fun;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class RecvHandler
{
    //NotifyPartyAutoJoinOption_Game
    void OnNotifyPartyAutoJoinOption_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyAutoJoinOption_Game");

        NotiPartyAutoJoinOption data = obj as NotiPartyAutoJoinOption;
        FunDebug.Log("Option : {0}", data.isAutoJoin);

        Immortal<NetData>.instance._partyInfo.isAutoApply = data.isAutoJoin;

        var lowdata_mgr = Immortal<LowDataMgr>.instance;

        // One of two locale titles is chosen by the new option and fills placeholder {0} of entry
        // 78042; with isAutoJoin true, entry 78008's title is substituted, otherwise entry
        // 78043's.
        string szOption = string.Empty;
        if (Immortal<NetData>.instance._partyInfo.isAutoApply)
        {
            szOption = lowdata_mgr.GetLocale(78008).title;
        }
        else
        {
            szOption = lowdata_mgr.GetLocale(78043).title;
        }

        string szAlert = string.Format(lowdata_mgr.GetLocale(78042).title, szOption);

        // The same text goes to the toast panel and to the chat log, a pattern repeated by every
        // alerting handler here.
        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        // Listeners receive null and must read the new option from NetData._partyInfo.
        Singleton<EventListner>.instance.TriggerEvent("OnNoti_PartyMemberAutoApply", null);
    }

    //ResPartySearch_Game
    void OnResPartySearch_Game(object obj)
    {
        FunDebug.Log("OnResPartySearch_Game");

        ResPartySearch data = obj as ResPartySearch;
        FunDebug.Log("nStageId : {0} Cur Page {1} Max Page {2}", data.nStageId, data.nCurPageNum, data.nMaxPageNum);

        // The search list is rebuilt for each page rather than appended to, so an empty listParty
        // leaves an empty result.
        Immortal<NetData>.instance._partySearchOrInviteInfo.listPartyInfo.Clear();

        for (int i = 0; i < data.listParty.Count; ++i)
        {
            NetData.PartyInfo info = new NetData.PartyInfo();

            info.nPartyIdx = (uint)data.listParty[i].nPartyId;
            // The stage comes from the response's top level, so every party on one page gets the
            // same stage index.
            info.eStageIdx = (eSTAGEIDX)data.nStageId;
            info.isAutoApply = data.listParty[i].isAutoJoin;

            // Only nick, level and cid are copied for each listed member; no cuid is set on these
            // entries.
            for (int j = 0; j < data.listParty[i].listMember.Count; ++j)
            {
                FunDebug.Log("nPartyId : {0} isAutoJoin {1} strMemberNick {2}, level {3}", data.listParty[i].nPartyId, data.listParty[i].isAutoJoin, data.listParty[i].listMember[j].strNick, data.listParty[i].listMember[j].nLevel);

                NetData.PartyMemberInfo member = new NetData.PartyMemberInfo();

                member.strNickName = data.listParty[i].listMember[j].strNick;
                member.nLv = data.listParty[i].listMember[j].nLevel;
                member.nCid = (int)data.listParty[i].listMember[j].nCid;

                info.AddMember(member);
            }

            Immortal<NetData>.instance._partySearchOrInviteInfo.AddPartyInfo(info);
        }

        // Page numbers are cast from the network types to int after the list is filled.
        Immortal<NetData>.instance._partySearchOrInviteInfo.PageNum = (int)data.nCurPageNum;
        Immortal<NetData>.instance._partySearchOrInviteInfo.MaxPageNum = (int)data.nMaxPageNum;
    }

    //ResPartyJoin_Game
    void OnResPartyJoin_Game(object obj)
    {
        // Only logs the party id; this handler changes no local state.
        FunDebug.Log("OnResPartyJoin_Game");

        ResPartyJoin data = obj as ResPartyJoin;
        FunDebug.Log("nPartyId : {0}", data.nPartyId);
    }

    //NotifyPartyJoinAck_Game
    void OnNotifyPartyJoinAck_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyJoinAck_Game");

        NotiPartyJoinAck data = obj as NotiPartyJoinAck;

        // The pending join list is replaced with the server's full standby list, not merged, so
        // entries absent from this packet disappear.
        Immortal<NetData>.instance._partyJoinList.Clear();

        for (int i = 0; i < data.listStandByUsers.Count; ++i)
        {
            FunDebug.Log("nCuid : {0} strNick {1} nLevel {2} MSec {3} Cid {4}", data.listStandByUsers[i].nCuid, data.listStandByUsers[i].strNick, data.listStandByUsers[i].nLevel, data.listStandByUsers[i].nStandByMSec, data.listStandByUsers[i].nCid);

            NetData.PartyMemberInfo info = new NetData.PartyMemberInfo();
            // SetData fills the member from the network standby-user entry.
            info.SetData(data.listStandByUsers[i]);

            Immortal<NetData>.instance._partyJoinList.Add(info);
        }

        // Both events fire after the list is complete, so listeners see the whole rebuilt list.
        Singleton<EventListner>.instance.TriggerEvent("RefreshPartyDot", null);
        Singleton<EventListner>.instance.TriggerEvent("SetPartyNotiPopup", null);
    }

    //NotifyPartyJoinMember_Game
    void OnNotifyPartyJoinMember_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyJoinMember_Game");

        NotiPartyJoinMember data = obj as NotiPartyJoinMember;
        FunDebug.Log("nPartyId : {0} strNick {1} Cuid {2} Level {3}", data.nPartyId, data.infoNewMember.strNick, data.infoNewMember.nCuid, data.infoNewMember.nLevel);

        NetData.PartyMemberInfo info = new NetData.PartyMemberInfo();
        info.SetData(data.infoNewMember);

        // Adds the newcomer to the local player's own party record.
        Immortal<NetData>.instance._partyInfo.AddMember(info);

        var character_mgr = Immortal<CharacterMgr>.instance;

        // A null unit means CharacterMgr has no unit with that cuid; the party record is still
        // updated, only the unit's name plate and minimap marker are skipped.
        Unit unit = character_mgr.GetUnit_Cuid((uint)data.infoNewMember.nCuid);
        if (unit != null)
        {
            // The party id is stamped before updateUnitNameUI so the refreshed name plate reflects
            // the new membership.
            unit.MainUnitData.nPartyId = (uint)data.nPartyId;

            character_mgr.updateUnitNameUI(unit);
            unit.UpdateMinimapRenderer();
        }

        var lowdata_mgr = Immortal<LowDataMgr>.instance;

        // The newcomer's nick fills {0} of locale entry 78044.
        string szAlert = string.Format(lowdata_mgr.GetLocale(78044).title, data.infoNewMember.strNick);

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        Singleton<EventListner>.instance.TriggerEvent("SetPartyInfo", null);
        Singleton<EventListner>.instance.TriggerEvent("UpdateMinimapRenderer", null);
    }

    //NotiPartyJoin_Game
    void OnNotifyPartyJoin_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyJoin_Game");

        NotiPartyJoin data = obj as NotiPartyJoin;

        // Clearing first drops members of any previous party before the new id, option and stage
        // are written.
        Immortal<NetData>.instance._partyInfo.Clear();

        Immortal<NetData>.instance._partyInfo.nPartyIdx = (uint)data.nPartyId;
        Immortal<NetData>.instance._partyInfo.isAutoApply = data.isAutoJoinOption;
        Immortal<NetData>.instance._partyInfo.eStageIdx = (eSTAGEIDX)data.nStageId;
        // The main unit's data and the visible leader are both restamped, so the local player's
        // own name plate and minimap marker update as well.
        Immortal<NetData>.instance.MainUnit.nPartyId = (uint)data.nPartyId;

        var character_mgr = Immortal<CharacterMgr>.instance;
        if (character_mgr.Leader != null)
        {
            character_mgr.updateUnitNameUI(character_mgr.Leader);
            character_mgr.Leader.UpdateMinimapRenderer();
        }

        for (int i = 0; i < data.listMember.Count; ++i)
        {
            FunDebug.Log("nPartyId : {0} strNick {1} Cuid {2} Level {3}", data.nPartyId, data.listMember[i].strNick, data.listMember[i].nCuid, data.listMember[i].nLevel);

            // The network member entry is passed to AddMember directly, unlike other handlers that
            // first build a PartyMemberInfo.
            Immortal<NetData>.instance._partyInfo.AddMember(data.listMember[i]);

            Unit unit = character_mgr.GetUnit_Cuid((uint)data.listMember[i].nCuid);
            if (unit != null)
            {
                unit.MainUnitData.nPartyId = (uint)data.nPartyId;

                character_mgr.updateUnitNameUI(unit);
                unit.UpdateMinimapRenderer();
            }
        }

        var lowdata_mgr = Immortal<LowDataMgr>.instance;

        // This alert has no placeholder to fill.
        string szAlert = lowdata_mgr.GetLocale(78000).title;

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        // Sets the bit with value 4; the two leave handlers below clear the same bit.
        ChattingPanel.m_nSelectChat |= 4;

        // This trigger passes true, where every other SetPartyInfo trigger in this class passes
        // null.
        Singleton<EventListner>.instance.TriggerEvent("SetPartyInfo", true);
        Singleton<EventListner>.instance.TriggerEvent("UpdateMinimapRenderer", null);
    }

    //ResPartyJoinAckUserReject_Game
    void OnResPartyJoinAckUserReject_Game(object obj)
    {
        FunDebug.Log("OnResPartyJoinAckUserReject_Game");

        ResPartyJoinAckUserReject data = obj as ResPartyJoinAckUserReject;
        FunDebug.Log("nCuid : {0}", data.nCuid);

        // Find returns null when no pending entry has this cuid; Remove then finds no null element
        // to remove, so the list stays unchanged.
        var info = Immortal<NetData>.instance._partyJoinList.Find((NetData.PartyMemberInfo inData) =>
        {
            return inData.nCuid == data.nCuid;
        });

        // Rejecting only drops the local pending entry; nothing else is updated.
        Immortal<NetData>.instance._partyJoinList.Remove(info);
    }

    //NotiPartyJoinReject_Game
    void OnNotifyPartyJoinReject_Game(object obj)
    {
        // Informs the applicant through a toast and chat line; no party state changes here.
        FunDebug.Log("OnNotifyPartyJoinReject_Game");

        NotiPartyJoinReject data = obj as NotiPartyJoinReject;
        FunDebug.Log("nPartyId : {0}", data.nPartyId);

        var lowdata_mgr = Immortal<LowDataMgr>.instance;

        string szAlert = lowdata_mgr.GetLocale(78022).title;

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);
    }

    //ResPartyJoinAckUserAccept_Game
    void OnResPartyJoinAckUserAccept_Game(object obj)
    {
        FunDebug.Log("OnResPartyJoinAckUserAccept_Game");

        ResPartyJoinAckUserAccept data = obj as ResPartyJoinAckUserAccept;
        FunDebug.Log("nCuid : {0}", data.nCuid);

        // Accepting removes the pending entry exactly as the reject handler does; this handler
        // adds nobody to _partyInfo itself.
        var info = Immortal<NetData>.instance._partyJoinList.Find((NetData.PartyMemberInfo inData) =>
        {
            return inData.nCuid == data.nCuid;
        });

        Immortal<NetData>.instance._partyJoinList.Remove(info);
    }

    //ResPartyOut_Game
    void OnResPartyOut_Game(object obj)
    {
        FunDebug.Log("OnResPartyOut_Game");

        ResPartyOut data = obj as ResPartyOut;
        FunDebug.Log("nPartyId : {0}", data.nPartyId);

        // Zero is written as the party id on leaving; the join handlers write the real id.
        Immortal<NetData>.instance.MainUnit.nPartyId = 0;

        var character_mgr = Immortal<CharacterMgr>.instance;
        if (character_mgr.Leader != null)
        {
            character_mgr.updateUnitNameUI(character_mgr.Leader);
            character_mgr.Leader.UpdateMinimapRenderer();
        }

        for (int i = 0; i < Immortal<NetData>.instance._partyInfo.listPartyMemberInfo.Count; ++i)
        {
            Unit unit = character_mgr.GetUnit_Cuid(Immortal<NetData>.instance._partyInfo.listPartyMemberInfo[i].nCuid);
            if (unit != null)
            {
                unit.MainUnitData.nPartyId = 0;

                character_mgr.updateUnitNameUI(unit);
                unit.UpdateMinimapRenderer();
            }
        }

        var lowdata_mgr = Immortal<LowDataMgr>.instance;

        string szAlert = lowdata_mgr.GetLocale(78045).title;

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        Immortal<NetData>.instance._partyInfo.Clear();

        // Testing before XOR makes this a clear-only step; XOR alone would set the bit if it were
        // clear. With 5: 5 & 4 is 4, and 5 ^ 4 gives 1. With 1: 1 & 4 is 0, so it stays 1.
        if ((ChattingPanel.m_nSelectChat & 4) != 0)
        {
            ChattingPanel.m_nSelectChat ^= 4;
        }

        Singleton<EventListner>.instance.TriggerEvent("SetPartyInfo", null);
        Singleton<EventListner>.instance.TriggerEvent("UpdateMinimapRenderer", null);
    }

    //ResPartyMemberOrderOut_Game
    void OnResPartyMemberOrderOut_Game(object obj)
    {
        // Only logs the kicked member's cuid; the kicked player's own state is reset by
        // OnNotifyPartyOrderOut_Game.
        FunDebug.Log("OnResPartyMemberOrderOut_Game");

        ResPartyMemberOrderOut data = obj as ResPartyMemberOrderOut;
        FunDebug.Log("nMemberCuid : {0}", data.nMemberCuid);
    }

    //NotifyPartyOrderOut_Game
    void OnNotifyPartyOrderOut_Game(object obj)
    {
        // Same teardown as leaving voluntarily, but the party record is cleared before the alert
        // and a different locale entry is shown.
        FunDebug.Log("OnNotifyPartyOrderOut_Game");

        NotiPartyOrderOut data = obj as NotiPartyOrderOut;
        FunDebug.Log("nPartyId : {0}", data.nPartyId);

        Immortal<NetData>.instance.MainUnit.nPartyId = 0;

        var character_mgr = Immortal<CharacterMgr>.instance;
        if (character_mgr.Leader != null)
        {
            character_mgr.updateUnitNameUI(character_mgr.Leader);
            character_mgr.Leader.UpdateMinimapRenderer();
        }

        // As in the leave handler, members are walked before Clear so their units still get their
        // party id reset to 0.
        for (int i = 0; i < Immortal<NetData>.instance._partyInfo.listPartyMemberInfo.Count; ++i)
        {
            Unit unit = character_mgr.GetUnit_Cuid(Immortal<NetData>.instance._partyInfo.listPartyMemberInfo[i].nCuid);
            if (unit != null)
            {
                unit.MainUnitData.nPartyId = 0;

                character_mgr.updateUnitNameUI(unit);
                unit.UpdateMinimapRenderer();
            }
        }

        Immortal<NetData>.instance._partyInfo.Clear();

        var lowdata_mgr = Immortal<LowDataMgr>.instance;

        string szAlert = lowdata_mgr.GetLocale(78023).title;

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        if ((ChattingPanel.m_nSelectChat & 4) != 0)
        {
            ChattingPanel.m_nSelectChat ^= 4;
        }

        Singleton<EventListner>.instance.TriggerEvent("SetPartyInfo", null);
        Singleton<EventListner>.instance.TriggerEvent("UpdateMinimapRenderer", null);
    }

    //NotifyPartyMemberOut_Game
    void OnNotifyPartyMemberOut_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyMemberOut_Game");

        NotiPartyMemberOut data = obj as NotiPartyMemberOut;
        FunDebug.Log("nPartyId : {0} strNick {1} Cuid {2} Level {3}", data.nPartyId, data.infoOutMember.strNick, data.infoOutMember.nCuid, data.infoOutMember.nLevel);

        // Only the departed member is removed; the cuid is cast to int here and to uint for the
        // unit lookup below.
        Immortal<NetData>.instance._partyInfo.DeleteMember((int)data.infoOutMember.nCuid);

        var character_mgr = Immortal<CharacterMgr>.instance;

        // Only the departed member's unit is reset, and only if CharacterMgr currently has it.
        Unit unit = character_mgr.GetUnit_Cuid((uint)data.infoOutMember.nCuid);
        if (unit != null)
        {
            unit.MainUnitData.nPartyId = 0;

            character_mgr.updateUnitNameUI(unit);
            unit.UpdateMinimapRenderer();
        }

        var lowdata_mgr = Immortal<LowDataMgr>.instance;
        string szAlert = string.Format(lowdata_mgr.GetLocale(78046).title, data.infoOutMember.strNick);

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        Singleton<EventListner>.instance.TriggerEvent("SetPartyInfo", null);
        Singleton<EventListner>.instance.TriggerEvent("UpdateMinimapRenderer", null);
    }

    //ResPartyManagerChange_Game
    void OnResPartyManagerChange_Game(object obj)
    {
        // Only logs the requested cuid; roles are updated by OnNotifyPartyManagerChange_Game.
        FunDebug.Log("OnResPartyManagerChange_Game");

        ResPartyManagerChange data = obj as ResPartyManagerChange;
        FunDebug.Log("nCuid : {0}", data.nCuid);
    }

    //NotifyPartyManagerChange_Game
    void OnNotifyPartyManagerChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyManagerChange_Game");

        NotiPartyManagerChange data = obj as NotiPartyManagerChange;

        // Stays empty if no known member is flagged master, and the alert is then formatted with
        // an empty name.
        string szLeaderNickName = string.Empty;

        for (int i = 0; i < data.listMember.Count; ++i)
        {
            FunDebug.Log("nPartyId : {0} strNick {1} Cuid {2} Level {3} Class {4}", data.nPartyId, data.listMember[i].strNick, data.listMember[i].nCuid, data.listMember[i].nLevel, data.listMember[i].eClassType);

            // Members not already in the local record are skipped rather than added.
            NetData.PartyMemberInfo info = Immortal<NetData>.instance._partyInfo.GetMemberInfo((int)data.listMember[i].nCuid);
            if (info != null)
            {
                info.SetData(data.listMember[i]);

                // The refreshed entry is written back through SetMember after SetData copies the
                // new role fields.
                Immortal<NetData>.instance._partyInfo.SetMember(info);

                // If several entries are flagged master, the last one in the list supplies the
                // name.
                if (info.isMaster == true)
                {
                    szLeaderNickName = info.strNickName;
                }
            }
        }

        var lowdata_mgr = Immortal<LowDataMgr>.instance;

        string szAlert = string.Format(lowdata_mgr.GetLocale(78047).title, szLeaderNickName);

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        Singleton<EventListner>.instance.TriggerEvent("SetPartyInfo", null);
    }

    //ResPartyMemberTeleport_Game
    void OnResPartyMemberTeleport_Game(object obj)
    {
        FunDebug.Log("OnResPartyMemberTeleport_Game");

        ResPartyMemberTeleport data = obj as ResPartyMemberTeleport;
        FunDebug.Log("nStageId : {0} eStageType {1} nChannelNo {2}", data.nStageId, data.eStageType, data.nChannelNo);

        // Hands the teleport response's stage, character, skill and monster data to
        // SetEnterStageData, with a fixed 0f and null in the eighth and eleventh argument
        // positions.
        SetEnterStageData(data.nStageId, data.eStageType, data.nChannelNo, data.infoMyChar, data.listSkillInfo, data.listMonster, data.listStageChar, 0f, data.nRegionBossRemainTime, data.nBoxRemainTime, null, data.nUpperEllaRemainTimeMSec);
    }

    //NotifyPartyMemberChangeArea_Game
    void OnNotifyPartyMemberChangeArea_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyMemberChangeArea_Game");

        NotiPartyMemberChangeArea data = obj as NotiPartyMemberChangeArea;
        FunDebug.Log("nStageId : {0} nModeState {1} nChannelNo {2} nCuid {3}", data.nStageId, data.nModeState, data.nChannelNo, data.nCuid);

        // Updates arrive for any party member, but only members already in the local record are
        // changed.
        NetData.PartyMemberInfo info = Immortal<NetData>.instance._partyInfo.GetMemberInfo((int)data.nCuid);
        if (info != null)
        {
            info.nCurrentStageIdx = data.nStageId;
            info.nChannelNum = data.nChannelNo;

            // Maps the server's numeric mode to GAME_MODE; nModeState 4 gives GOLD_DUNGEON. A
            // value outside 0 to 11 matches no case and leaves eCurrentMode unchanged, while stage
            // and channel are still updated.
            switch (data.nModeState)
            {
                case 0:
                    {
                        info.eCurrentMode = GAME_MODE.NONE;
                    }
                    break;
                case 1:
                    {
                        info.eCurrentMode = GAME_MODE.TOWN;
                    }
                    break;
                case 2:
                    {
                        info.eCurrentMode = GAME_MODE.OPENSTAGE;
                    }
                    break;
                case 3:
                    {
                        info.eCurrentMode = GAME_MODE.SINGLE;
                    }
                    break;
                case 4:
                    {
                        info.eCurrentMode = GAME_MODE.GOLD_DUNGEON;
                    }
                    break;
                case 5:
                    {
                        info.eCurrentMode = GAME_MODE.INFINITE_DUNGEON;
                    }
                    break;
                case 6:
                    {
                        info.eCurrentMode = GAME_MODE.ARENA;
                    }
                    break;
                case 7:
                    {
                        info.eCurrentMode = GAME_MODE.STORY;
                    }
                    break;
                case 8:
                    {
                        info.eCurrentMode = GAME_MODE.GUILD_DUNGEON;
                    }
                    break;
                case 9:
                    {
                        info.eCurrentMode = GAME_MODE.MIRROR_DUNGEON;
                    }
                    break;
				case 10:
					{
						info.eCurrentMode = GAME_MODE.ABYSS;
					}
					break;
				case 11:
					{
						info.eCurrentMode = GAME_MODE.COLOSSEUM;
					}
					break;
			}

			// The write-back and the UI event both happen only when the member was found.
			Immortal<NetData>.instance._partyInfo.SetMember(info);

            Singleton<EventListner>.instance.TriggerEvent("SetPartyInfo", null);
        }
    }

    //ResPartyInvitation_Game
    void OnResPartyInvitation_Game(object obj)
    {
        // Only logs the invited cuid; the invitation list is filled by
        // OnNotifyPartyInvitation_Game.
        FunDebug.Log("OnResPartyInvitation_Game");

        ResPartyInvitation data = obj as ResPartyInvitation;
        FunDebug.Log("nInvitationCuid : {0}", data.nInvitationCuid);
    }

    //NotiPartyInvitation_Game
    void OnNotifyPartyInvitation_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyInvitation_Game");

        NotiPartyInvitation data = obj as NotiPartyInvitation;

        // Unlike the search list, the invite list is never cleared here, so invitations from
        // successive notifications accumulate.
        var info_List = Immortal<NetData>.instance._partyInviteList;

        for (int i = 0; i < data.listParty.Count; ++i)
        {
            FunDebug.Log("nPartyId : {0} nStageId : {1}, nStandByMSec : {2}", data.listParty[i].nPartyId, data.listParty[i].nStageId, data.listParty[i].nStandByMSec);

            NetData.PartyInfo info = new NetData.PartyInfo();

            info.nPartyIdx = (uint)data.listParty[i].nPartyId;
            info.isAutoApply = data.listParty[i].isAutoJoin;
            info.eStageIdx = (eSTAGEIDX)data.listParty[i].nStageId;
            // The deadline uses the local clock: an nStandByMSec of 30000 gives the current time
            // plus 30 seconds.
            info.dtInviteLimitTime = DateTime.Now.AddMilliseconds(data.listParty[i].nStandByMSec);

            for (int j = 0; j < data.listParty[i].listMember.Count; ++j)
            {
                FunDebug.Log("nPartyId : {0} isAutoJoin {1} strMemberNick {2}", data.listParty[i].nPartyId, data.listParty[i].isAutoJoin, data.listParty[i].listMember[j].strNick);

                // Members get the same three fields as in search results: nick, level and cid.
                NetData.PartyMemberInfo member = new NetData.PartyMemberInfo();

                member.strNickName = data.listParty[i].listMember[j].strNick;
                member.nLv = data.listParty[i].listMember[j].nLevel;
                member.nCid = (int)data.listParty[i].listMember[j].nCid;

                info.AddMember(member);
            }

            info_List.Add(info);
        }

        // Both events fire once after all parties in the packet are appended.
        Singleton<EventListner>.instance.TriggerEvent("SetPartyNotiPopup", null);
        Singleton<EventListner>.instance.TriggerEvent("OnPartyInviteCreateList", null);
    }

    //ResPartyInvitationApply_Game
    void OnResPartyInvitationApply_Game(object obj)
    {
        FunDebug.Log("OnResPartyInvitationApply_Game");

        var data = obj as ResPartyInvitationApply;

        // With isApply true the member list is only logged; the invitation is removed either way.
        if (data.isApply == true)
        {
            for (int i = 0; i < data.listMember.Count; ++i)
            {
                FunDebug.Log("nPartyId : {0} strNick {1} Cuid {2} Level {3} Class {4}", data.nPartyId, data.listMember[i].strNick, data.listMember[i].nCuid, data.listMember[i].nLevel, data.listMember[i].eClassType);
            }
        }
        
        // Removes only the first invitation whose party index matches; the break stops the loop
        // right after RemoveAt, so the shifted indices are never visited.
        for (int i = 0; i < Immortal<NetData>.instance._partyInviteList.Count; ++i)
        {
            if (Immortal<NetData>.instance._partyInviteList[i].nPartyIdx == data.nPartyId)
            {
                Immortal<NetData>.instance._partyInviteList.RemoveAt(i);
                break;
            }
        }
    }

    //ResChatingGetPartyId_Game
    void OnResChatingGetPartyId_Game(object obj)
    {
        // Only logs the returned party id.
        FunDebug.Log("OnResChatingGetPartyId_Game");

        ResChatingGetPartyId data = obj as ResChatingGetPartyId;
        FunDebug.Log("nPartyId : {0}", data.nPartyId);
    }

    //OnNotifyPvPTendencyChange_Game
    void OnNotifyPvPTendencyChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyPvPTendencyChange_Game");

        NotiPvPTendencyChange data = obj as NotiPvPTendencyChange;

        // Level and tendency are always overwritten, while each stat and HP/MP block below is
        // applied only if the packet carries it, so an absent block keeps the old values.
        Immortal<NetData>.instance.MainUnit.nPvpLv = data.nPvPTendencyLv;
        Immortal<NetData>.instance.MainUnit.nPvpTendency = data.nPvPTendency;

        if (data != null && data.infoStatPVP != null)
        {
            Immortal<NetData>.instance.MainUnit.SetStat(data.infoStatPVP, eStatusType.PVP);
        }

        if (data != null && data.infoStatPVE != null)
        {
            Immortal<NetData>.instance.MainUnit.SetStat(data.infoStatPVE, eStatusType.PVE);
        }

        if (data != null && data.infoHpMp != null)
        {
            Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(data.infoHpMp);
        }

        // Fired with no argument once all fields are applied.
        Singleton<EventListner>.instance.TriggerEvent("OnPvpInfo");
    }

    //OnNotifyPvPTendencyLevelChange_Game
    void OnNotifyPvPTendencyLevelChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyPvPTendencyLevelChange_Game");

        NotiPvPTendencyLevelChange data = obj as NotiPvPTendencyLevelChange;

        // The level change may concern any unit, so it is passed to CharacterMgr by suid instead
        // of being written to MainUnit.
        Immortal<CharacterMgr>.instance.ChangePvpLv(data.nSuid, data.nPvPTendencyLv);
    }

    //OnNotifySkillCastingPosition_Game
    void OnNotifySkillCastingPosition_Game(object obj)
    {
        FunDebug.Log("OnNotifySkillCastingPosition_Game");

        NotiSkillCastingPosition data = obj as NotiSkillCastingPosition;
        FunDebug.Log("=*!*!*!*!*!*!*Caster Suid {0} Skill Casting Position : ({1}, {2}, {3}) ", data.nSuid, data.infoPosition.x, data.infoPosition.y, data.infoPosition.z);
        // Scans every unit without stopping at the first match, so each unit with this suid and a
        // skill controller gets the area.
        for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; ++i)
        {
            if (Immortal<CharacterMgr>.instance.AllUnits[i].nSuid == data.nSuid && Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController != null)
            {
                // The network position is rebuilt as a Vector3, and null is passed as the first
                // argument.
                Immortal<CharacterMgr>.instance.AllUnits[i]._SkillController.NotiCreateSkillArea(null, new Vector3(data.infoPosition.x, data.infoPosition.y, data.infoPosition.z));
            }
        }

    }

    //ResponsePvPHistory_Game
    void OnResponsePvPHistory_Game(object obj)
    {
        FunDebug.Log("OnResponsePvPHistory_Game");

        ResPvPHistory data = obj as ResPvPHistory;

        // The history is replaced wholesale; an empty response leaves an empty list.
        Immortal<NetData>.instance.ListPvpHistoryInfo.Clear();

        for (int i = 0; i < data.listPvPHistory.Count; ++i)
        {
            NetData.PvpHistoryInfo info = new NetData.PvpHistoryInfo();
            info.SetData(data.listPvPHistory[i]);

            Immortal<NetData>.instance.ListPvpHistoryInfo.Add(info);
        }
    }

    /// <summary>
    /// Applies an event combination result: consumed ingredients are subtracted from local items,
    /// reward counts go to NetData.AddCombinationInfo, and the carry weight is overwritten.
    /// </summary>
    void OnResponseEventCombinationReward_Game(object obj)
    {
        FunDebug.Log("OnResponseEventCombinationReward_Game");

        ResEventCombinationReward data = obj as ResEventCombinationReward;

        for (int i = 0; i < data.listDeleteItem.Count; ++i)
        {
            FunDebug.Log("Delete Event Recipe Item - Id : {0}, Count : {1}, Type : {2}", data.listDeleteItem[i].nItemId, data.listDeleteItem[i].nCount, data.listDeleteItem[i].eItemType);

            // A held item loses the listed count; with 5 held and 2 deleted, 3 remain.
            NetData.ItemData item = Immortal<NetData>.instance.GetItem(data.listDeleteItem[i].nItemId);
            if (item != null)
            {
                item.nCount -= data.listDeleteItem[i].nCount;
            }
            else
            {
                // When the item is not held locally, a new ItemData carrying the listed count is
                // added.
                item = new NetData.ItemData();
                item.nItemId = data.listDeleteItem[i].nItemId;
                item.nCount = data.listDeleteItem[i].nCount;

                Immortal<NetData>.instance.AddItem(item);
            }

            // A positive remaining count sends the item with AddItemToInven; zero or less sends
            // ItemUpdate. With 2 held and 2 deleted, the count is 0 and ItemUpdate fires.
            if (item != null && item.nCount > 0)
            {
                Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", item);
            }
            else
            {
                Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
            }
        }

        for (int i = 0; i < data.listRewardCount.Count; ++i)
        {
            FunDebug.Log("Reward Event Recipe Item - nRecipeId : {0}, nCount : {1}", data.listRewardCount[i].nRecipeId, data.listRewardCount[i].nCount);

            Immortal<NetData>.instance.AddCombinationInfo(data.listRewardCount[i]);
        }

        FunDebug.Log("CurrentWeight : {0}", data.nCurrentWeight);
        // The server's weight replaces the local value instead of being adjusted by the item
        // changes above.
        Immortal<NetData>.instance._nCurrentWeight = data.nCurrentWeight;
    }

    //OnNotifyBroadcastingBox_Game
    void OnNotifyBroadcastingBox_Game(object obj)
    {
        FunDebug.Log("OnNotifyBroadcastingBox_Game");

        var data = obj as NotiBroadcastingBox;
        FunDebug.Log("nStageId : {0}, Monster Id : {1}", data.nStageId, data.nMonsterId);

        // The event fires before the NetData fields are set, so listeners get stage and monster as
        // arguments; reading NetData during the event would give the previous box.
        Singleton<EventListner>.instance.TriggerEvent("AreaEventBoxAlert", (eSTAGEIDX)data.nStageId, data.nMonsterId);

        Immortal<NetData>.instance.eEventBox_StageIdx = (eSTAGEIDX)data.nStageId;
        Immortal<NetData>.instance.nEventBox_MonsterId = data.nMonsterId;
        // Marks the box visible; OnNotifyBoxRemainTime_Game resets this to false.
        Immortal<NetData>.instance.isOpenStageEventBoxVisible = true;
    }

    //OnNotifyBoxRemainTime_Game
    void OnNotifyBoxRemainTime_Game(object obj)
    {
        FunDebug.Log("OnNotifyBoxRemainTime_Game");

        var data = obj as NotiBoxRemainTime;
        FunDebug.Log("nRemainTime : {0}", data.nRemainTime);

        // The remaining time is in seconds here, unlike the millisecond invite deadline: 90 gives
        // the current time plus 90 seconds.
        Immortal<NetData>.instance.dtOpenStageEventBoxSpawnTime = DateTime.Now.AddSeconds(data.nRemainTime);
        Immortal<NetData>.instance.isOpenStageEventBoxVisible = false;
    }

    //OnNotifyPartyInvitationApply_Game
    void OnNotifyPartyInvitationApply_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyInvitationApply_Game");

        NotiPartyInvitationApply data = obj as NotiPartyInvitationApply;

        var lowdata_mgr = Immortal<LowDataMgr>.instance;
        // The invitee's nick fills {0} of locale entry 78048; only alerts, no invite state
        // changes.
        string szAlert = string.Format(lowdata_mgr.GetLocale(78048).title, data.strNick);

        Immortal<UIMgr>.instance.ShowToastMessagePanel(szAlert);
        ChatMgr.SendNormalSystemMsg(szAlert);

        FunDebug.Log("Invitation Not Apply Nick : {0}", data.strNick);
    }

    //OnResponsePartyInvitationOption_Game
    void OnResponsePartyInvitationOption_Game(object obj)
    {
        FunDebug.Log("OnResponsePartyInvitationOption_Game");

        ResPartyInvitationOption data = obj as ResPartyInvitationOption;

        // The server's answer is written straight into the global game option data.
        GameDefine._GameOptionData.PartyInvitePermit = data.isApply;

        FunDebug.Log("Invitation Option : {0}", data.isApply);
    }
}
