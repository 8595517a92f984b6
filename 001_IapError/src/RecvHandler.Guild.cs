/*
 * Applies server responses for daily missions and the guild features to the client's cached state.
 * Each handler receives the message as an untyped object and casts it with as to its response
 * type. It logs the result through FunDebug and then writes it into the shared Immortal<NetData>
 * instance, which holds the main unit, inventory, asset totals, guild data, member lists and board
 * posts. After updating that state, many handlers raise named events on Singleton<EventListner> so
 * listeners can refresh, and some set or clear the guild bit in ChattingPanel.m_nSelectChat. The
 * handlers keep no state of their own; everything they change lives in NetData, ChattingPanel and
 * the event listener.
 */
using System.Collections.Generic;
using Fun;
using UnityEngine;
using landario;
using quarotor;

public partial class RecvHandler : Singleton<RecvHandler>
{
    #region Protocol for DailyMission System

    /// <summary>
    /// Applies a daily mission reward in a fixed order: the level gain, then experience, then each
    /// dropped item by type, then the batched currency change and the carry weight. Only after all
    /// of that is the finished mission removed from the quest info and RefreshQuestList raised, so
    /// listeners see the rewards already applied.
    /// </summary>
    private void OnResponseMissionDailyReward_Game(object obj)
    {
        ResMissionDailyReward recvInfo = obj as ResMissionDailyReward;

        FunDebug.Log("OnResponseMissionDailyReward_Game");
        // Level fields are used only when the server marked nAddLevel as specified. An unspecified
        // or zero gain skips the stat update, the effect, the sound and the level-up UI.
        if(recvInfo.nAddLevelSpecified == true)
        {
            if (recvInfo.nAddLevel > 0)
            {
                // The gain is added to the cached level, so level 10 with nAddLevel 2 becomes 12.
                // The PVP and PVE stats and current HP/MP sent by the server then replace the
                // cached ones for the new level.
                Immortal<NetData>.instance.MainUnit.nLv += recvInfo.nAddLevel;

                Immortal<NetData>.instance.MainUnit.SetStat(recvInfo.infoStatPVP, eStatusType.PVP);
                Immortal<NetData>.instance.MainUnit.SetStat(recvInfo.infoStatPVE, eStatusType.PVE);
                Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(recvInfo.infoHpMp);

                // The effect plays on the leader character. The level passed to UIMgr is read
                // after the addition, so it is the new level.
                Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01", null);

                Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame", 1f);
                UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);
            }
        }

        if (recvInfo.nAddExpSpecified == true)
        {
            // A nonzero experience gain is added to nExp. Which refresh events follow depends on
            // whether this same response also carried a level gain.
            if (recvInfo.nAddExp != 0)
            {
                Immortal<NetData>.instance.MainUnit.nExp += recvInfo.nAddExp;
                // With no level gain only the experience display needs refreshing. With a gain,
                // user status and user info are refreshed, because level and stats also changed
                // above.
                if (recvInfo.nAddLevel == 0)
                {
                    Singleton<EventListner>.instance.TriggerEvent("refreshEXP", null);
                }
                else
                {
                    Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus", null);
                    Singleton<EventListner>.instance.TriggerEvent("UserinfoUpdate", null);
                }
                // Posts a system chat line with the gain formatted as N0 (group separators, no
                // decimals), so 12345 shows as 12,345 under a culture that uses commas. The number
                // is followed by the title of the locale entry fetched by that id.
                ChatMgr.SendNormalSystemMsg(string.Format("{0} {1}", recvInfo.nAddExp.ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale(70099).title));
            }
        }

        // Currency drops are collected into one ChangeMonyInfo_Client and applied together after
        // the loop, not one item at a time.
        NetData.ChangeMonyInfo_Client costinfo = new NetData.ChangeMonyInfo_Client();

        for (int i = 0; i < recvInfo.listDropItem.Count; i++)
        {
            FunDebug.Log("Drop Item Info - Item Id : {0}, Item Type : {1}, Item Group : {2}, Count : {3}"
                , recvInfo.listDropItem[i].nItemId, recvInfo.listDropItem[i].eItemType, recvInfo.listDropItem[i].nItemGroup, recvInfo.listDropItem[i].nCount);

            // For Cost items nItemGroup holds the currency kind; it is cast to CostType and added
            // to the batch with the drop count.
            if (recvInfo.listDropItem[i].eItemType == landario.ItemType.Cost)
            {
                costinfo.Add((CostType)recvInfo.listDropItem[i].nItemGroup, recvInfo.listDropItem[i].nCount);
            }
            else if (recvInfo.listDropItem[i].eItemType == landario.ItemType.Equip)
            {
                // Equipment whose group is the costume slot goes to the costume list by item id
                // instead of into the equipment inventory.
                if(recvInfo.listDropItem[i].nItemGroup != (uint)eEquipSlotType.Costume)
                {
                    // A new equipment entry starts unmounted (eSlot Empty) and takes its unique
                    // id, item id and enchant level from the drop.
                    NetData.EquipItemData itemData = new NetData.EquipItemData();
                    itemData.eSlot = eEquipMountSlot.Empty;
                    itemData.nIuid = recvInfo.listDropItem[i].nIuid;
                    itemData.nItemId = recvInfo.listDropItem[i].nItemId;
                    itemData.nEnchant = recvInfo.listDropItem[i].nEnchant;

                    Immortal<NetData>.instance.AddEquipItem(itemData,true);
                    // ListGetEquipId records each equipment item id once. A second drop with the
                    // same id leaves the list unchanged.
                    if (!Immortal<NetData>.instance.ListGetEquipId.Contains(itemData.nItemId))
                        Immortal<NetData>.instance.ListGetEquipId.Add(itemData.nItemId);
                    // AddItemToInven carries the new EquipItemData, so listeners receive the
                    // specific item that was added.
                    Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", itemData);
                }
                else
                    Immortal<NetData>.instance.AddCostumeList(recvInfo.listDropItem[i].nItemId);

            }
            else if (recvInfo.listDropItem[i].eItemType == landario.ItemType.Ticket)
            {
                NetData.TicketData itemData = new NetData.TicketData();
                // For tickets nItemGroup is the ticket kind. The NormalItemBox kind stores nCount
                // as RemainTime; every other kind stores it as FreeRemainCount.
                itemData.TicketType = (eTicket)(int)recvInfo.listDropItem[i].nItemGroup;
                if(recvInfo.listDropItem[i].nItemGroup == (uint)eTicket.NormalItemBox)
                {
                    // nCount goes through uint before becoming a float, so a count of 300 becomes
                    // 300f.
                    itemData.RemainTime = (float)(uint)recvInfo.listDropItem[i].nCount;
                }
                else
                {
                    itemData.FreeRemainCount = (uint)recvInfo.listDropItem[i].nCount;
                }
                
                Immortal<NetData>.instance.AddTicketData(itemData);
            }
            else if (recvInfo.listDropItem[i].eItemType == landario.ItemType.Rune)
            {
                Debug.Log("Add Rune : " + recvInfo.listDropItem[i].nItemId);
                // A received rune is added unequipped, with no rune page and slot 0, and its
                // nAddOption is copied as the option id.
                NetData.RuneItemData itemData = new NetData.RuneItemData();
                itemData.nItemId = recvInfo.listDropItem[i].nItemId;
                itemData.nIuid = recvInfo.listDropItem[i].nIuid;
                itemData.nOptionID = recvInfo.listDropItem[i].nAddOption; //옵션 추가
                itemData.eRunePage = RuneSlotType.RuneSlotType_None;
                itemData.nSlot = 0;
                Immortal<NetData>.instance.AddRuneItem(itemData);
                // RunePageUpdate is raised once per rune drop, so two runes in one response raise
                // it twice.
                Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
            }
            else
            {
                // Any other type is treated as a stackable item. An existing stack with the same
                // item id has the count added, so 5 held plus 3 dropped gives 8; otherwise a new
                // entry with the dropped count is added.
                NetData.ItemData itemData = Immortal<NetData>.instance.GetItem(recvInfo.listDropItem[i].nItemId);
                if (itemData != null)
                {
                    itemData.nCount += recvInfo.listDropItem[i].nCount;
                }
                else
                {
                    itemData = new NetData.ItemData();
                    itemData.nItemId = recvInfo.listDropItem[i].nItemId;
                    itemData.nCount = recvInfo.listDropItem[i].nCount;
                    Immortal<NetData>.instance.AddItem(itemData);
                }
                // Raised in both branches, carrying either the updated stack or the new entry.
                Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", itemData);
            }
        }

        // The batched currency changes are applied here once, after every drop is processed. If no
        // Cost drop came, nothing was added to the batch before it is applied.
        Immortal<NetData>.instance._AssetData.SetChange(costinfo);

        // Carry weight is replaced with the server's value, not computed from the items added
        // above.
        Immortal<NetData>.instance._nCurrentWeight = recvInfo.nCurrentWeight;

        // The mission is removed by id and RefreshQuestList is raised with true.
        Immortal<NetData>.instance.RemoveQuestInfo(recvInfo.nMissionId);
        Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", true);
    }

    /// <summary>
    /// Handles a daily mission refresh. Of the values read from the response, only infoChangeMoney
    /// is written to client state, through _AssetData.SetChange.
    /// </summary>
    private void OnResponseMissionDailyRefresh_Game(object obj)
    {
        ResMissionDailyRefresh recvInfo = obj as ResMissionDailyRefresh;

        FunDebug.Log("OnResponseMissionDailyRefresh_Game");

        MissionDailyInfo missionInfo = recvInfo.infoNewMissionDaily;
        uint remainFreeRefreshCnt = recvInfo.nMissionDailyFreeRefreshRemainCount;
        uint remainPayRefreshCnt = recvInfo.nMissionDailyPayRefreshRemainCount;

        Immortal<NetData>.instance._AssetData.SetChange(recvInfo.infoChangeMoney);
    }

    #endregion

    #region Protocol Process Group for Guild System

    /// <summary>
    /// On successful guild creation, guild chat is switched on, the returned guild info is stored
    /// as the user's guild, and the money change from creating it is applied.
    /// </summary>
    private void OnResGuildCreate_Game(object obj)
    {
        //길드 생성 성공
        FunDebug.Log("OnResGuildCreate_Game");

        ResGuildCreate recvInfo = obj as ResGuildCreate;

        FunDebug.Log("Create Guild Info - Guild Id: {0}, Guild Name : {1}", recvInfo.infoGuild.nGuildId, recvInfo.infoGuild.strName);

        // The XOR runs only when the guild bit is clear, so it can only set that bit. A mask
        // without GUILD gains it, and a mask that already has it is left unchanged.
        if((ChattingPanel.m_nSelectChat & ((int)eCHATTYPE.GUILD)) == 0)
        {
            ChattingPanel.m_nSelectChat = ChattingPanel.m_nSelectChat ^ ((int)eCHATTYPE.GUILD);
        }

        Immortal<NetData>.instance._userGuildData.Set(recvInfo.infoGuild);
        Immortal<NetData>.instance._AssetData.SetChange(recvInfo.infoChangeMoney);        
    }

    /// <summary>
    /// Disbanding clears the user's guild, the user's own member entry and the member list, then
    /// applies the money change from the response.
    /// </summary>
    private void OnResGuildDelete_Game(object obj)
    {
        //길드 해체 성공
        FunDebug.Log("OnResGuildDelete_Game");

        ResGuildDelete recvInfo = obj as ResGuildDelete;
        FunDebug.Log("Delete Guild Info - Guild Id: {0}, Guild ActivityType : {1}", recvInfo.nGuildId, recvInfo.eGuildActivityType);
        Immortal<NetData>.instance._userGuildData.Clear();
        Immortal<NetData>.instance._userGuildMemberData.Clear();
        Immortal<NetData>.instance._userGuildMemberList.Clear();
        Immortal<NetData>.instance._AssetData.SetChange(recvInfo.infoChangeMoney);      
    }

    /// <summary>
    /// Records the user joining or applying to a guild. A position at or above GeneralMember counts
    /// as joined: the guild id is set, the guild page switches to its main info and guild chat is
    /// enabled. Any lower position, or none, records the guild in the apply list as a pending
    /// application.
    /// </summary>
    private void OnResGuildAddMember_Game(object obj)
    {
        //길드원 추가 [ 길드 가입 ]
        FunDebug.Log("OnResGuildAddMember_Game");
        NetData data = Immortal<NetData>.instance;
        ResGuildAddMember recvInfo = obj as ResGuildAddMember;

        if (recvInfo.infoGuildSmall != null)
            FunDebug.Log("Guild Add Member Info - Guild Id: {0}, Add Member Cuid : {1}, Add Member Position : {2}", recvInfo.nGuildId, recvInfo.nMemberCuid, recvInfo.infoGuildSmall.ePositionType);
        else
            FunDebug.Log("Guild Add Member Info - Guild Id: {0}, Add Member Cuid : {1}", recvInfo.nGuildId, recvInfo.nMemberCuid);

        NetData.GuildMemberData recvguildMemberData = new NetData.GuildMemberData();

        recvguildMemberData.nGuildID = recvInfo.nGuildId;
        recvguildMemberData.nCuid = recvInfo.nMemberCuid;
        // Without infoGuildSmall the position defaults to StandByJoin, and the null check below
        // sends that case to the pending-application branch.
        if(recvInfo.infoGuildSmall != null)
            recvguildMemberData.ePosition = recvInfo.infoGuildSmall.ePositionType;
        else //ResList가 아닌 처음 가입할 때는 null이므로 기본 직위를 설정해준다
            recvguildMemberData.ePosition = GuildPositionType.StandByJoin;        

        Immortal<NetData>.instance._userGuildMemberData.Set(recvguildMemberData);

        // The >= test depends on the order of the GuildPositionType values: every position ordered
        // at or above GeneralMember counts as full membership.
        if(recvInfo.infoGuildSmall != null && recvInfo.infoGuildSmall.ePositionType >= GuildPositionType.GeneralMember)
        {
            // Only the guild id is written here; the other fields of _userGuildData are not filled
            // by this handler.
            Immortal<NetData>.instance._userGuildData.nGuildId = recvInfo.nGuildId;
            Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Main_Info);
            Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus", null);
            // Same guild chat bit handling as on creation: the bit is set only if it was clear.
            if ((ChattingPanel.m_nSelectChat & ((int)eCHATTYPE.GUILD)) == 0)
            {
                ChattingPanel.m_nSelectChat = ChattingPanel.m_nSelectChat ^ ((int)eCHATTYPE.GUILD);
            }
        }
        else
        {
            // The apply list holds each guild id once. A guild already present is not added again,
            // and a new entry carries only its id.
            NetData.GuildData find = Immortal<NetData>.instance._userGuildApplyList.Find(indata => indata.nGuildId == recvInfo.nGuildId);
            if(find == null)
            {
                NetData.GuildData guildData = new NetData.GuildData();
                guildData.nGuildId = recvInfo.nGuildId;
                Immortal<NetData>.instance._userGuildApplyList.Add(guildData);               
            }       
        }
    }

    /// <summary>
    /// A member expelled by the guild leader is removed from the user's member list by cuid. The
    /// guild's expel count is replaced with the server's count, not incremented.
    /// </summary>
    private void OnResGuildMemberOrderOut_Game(object obj)
    {
        //추방 ( 길드장의 권한 )
        FunDebug.Log("OnResGuildMemberOrderOut_Game");
        NetData data = Immortal<NetData>.instance;
        ResGuildMemberOrderOut recvInfo = obj as ResGuildMemberOrderOut;
        FunDebug.Log("Guild Member Order Out Info - Guild Id: {0}, Member Cuid : {1}, Member Position : {2}", recvInfo.nGuildId, recvInfo.nMemberCuid, recvInfo.ePosition);

        //[길드 추방] 길드원 리스트에서 추방당한 유저를 삭제
        data.RemoveGuildMemeberInfo(data._userGuildMemberList, recvInfo.nMemberCuid);
        //nKickCnt (길드원 추방 카운트) 처리
        data._userGuildData.nKickCnt = recvInfo.nMemberOrderOutCount;
    }

    /// <summary>
    /// Leaving clears the guild, the user's member entry and the member list. It then turns guild
    /// chat off, refreshes user status and applies the money change.
    /// </summary>
    private void OnResGuildLeave_Game(object obj)
    {
        //길드 탈퇴
        FunDebug.Log("OnResGuildLeave_Game");

        ResGuildLeave recvInfo = obj as ResGuildLeave;
        FunDebug.Log("Guild Leave Member Info - Guild Id: {0}", recvInfo.nGuildId);

        //[길드 탈퇴]변수 초기화
        NetData data = Immortal<NetData>.instance;
        data._userGuildData.Clear();
        data._userGuildMemberData.Clear();
        data._userGuildMemberList.Clear();
        // The bit is flipped only when it is set, so this XOR can only turn guild chat off, never
        // on.
        if ((ChattingPanel.m_nSelectChat & ((int)eCHATTYPE.GUILD)) != 0)
        {
            ChattingPanel.m_nSelectChat = ChattingPanel.m_nSelectChat ^ ((int)eCHATTYPE.GUILD);
        }
        Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus", null);//변경된 서버 정보 갱신

        Immortal<NetData>.instance._AssetData.SetChange(recvInfo.infoChangeMoney);      
    }

    /// <summary>
    /// The ranking fully replaces _GuildRankList: the list is cleared first, then each received
    /// entry is added in the server's order.
    /// </summary>
    private void OnResGuildRanking_Game(object obj)
    {
        FunDebug.Log("OnResGuildRanking_Game");
        //길드 목록
        ResGuildRanking recvInfo = obj as ResGuildRanking;
        Immortal<NetData>.instance._GuildRankList.Clear();
        for (int i = 0; i < recvInfo.listGuildRanking.Count; i++)
        {
            FunDebug.Log("GuildRanking Info - nSeedId Id: {0}, Guild Rank: {1}, Guild Name : {2}", recvInfo.listGuildRanking[i].nSeedId, recvInfo.listGuildRanking[i].nRank, recvInfo.listGuildRanking[i].strName);
            Immortal<NetData>.instance.AddGuildInfo(Immortal<NetData>.instance._GuildRankList, recvInfo.listGuildRanking[i]);
        }
    }

    /// <summary>
    /// Recommendations are written into the same _GuildRankList used for the ranking. Whichever of
    /// the two responses arrives last decides what the list holds.
    /// </summary>
    private void OnResGuildRecommendation_Game(object obj)
    {      
        //추천 길드 목록
        FunDebug.Log("OnResGuildRecommendation_Game");

        ResGuildRecommendation recvInfo = obj as ResGuildRecommendation;
        Immortal<NetData>.instance._GuildRankList.Clear();

        for (int i = 0; i < recvInfo.listGuildRecommendation.Count; i++)
        {
            FunDebug.Log("GuildRanking Info - nSeedId Id: {0}, Guild Rank: {1}, Guild Name : {2}", recvInfo.listGuildRecommendation[i].nSeedId, recvInfo.listGuildRecommendation[i].nRank, recvInfo.listGuildRecommendation[i].strName);
            Immortal<NetData>.instance.AddGuildInfo(Immortal<NetData>.instance._GuildRankList, recvInfo.listGuildRecommendation[i]);
        }
    }

    /// <summary>
    /// Members of a viewed guild go into _targetGuildMemberList. The user's own
    /// _userGuildMemberList is not touched here.
    /// </summary>
    private void OnResGuildMemberInfo_Game(object obj)
    {
        //길드원 목록
        FunDebug.Log("OnResGuildMemberInfo_Game");

        ResGuildMemberInfo recvInfo = obj as ResGuildMemberInfo;

        Immortal<NetData>.instance._targetGuildMemberList.Clear();
        for (int i = 0; i < recvInfo.listGuildMember.Count; i++)
        {
            FunDebug.Log("GuildMember Info - nCuid Id: {0}, nGuildID: {1}, strMemberName : {2}, isConnecting : {3}", recvInfo.listGuildMember[i].nCuid, recvInfo.listGuildMember[i].nGuildID, recvInfo.listGuildMember[i].strMemberName, recvInfo.listGuildMember[i].isConnecting);
            Immortal<NetData>.instance.AddGuildMemeberInfo(Immortal<NetData>.instance._targetGuildMemberList, recvInfo.listGuildMember[i]);
        }
    }

    private void OnResGuildNotice_Game(object obj)
    {
        //길드 공지사항 반영
        FunDebug.Log("OnResGuildNotice_Game");
        ResGuildNotice recvInfo = obj as ResGuildNotice;
        FunDebug.Log("Guild Notice Info - nGuildID: {0}, strNotice : {1}", recvInfo.nGuildId, recvInfo.strNotice);
        // Only the notice text is stored on the user's guild data.
        Immortal<NetData>.instance._userGuildData.strNotice = recvInfo.strNotice;
    }

    /// <summary>
    /// Applies member changes only when isSuccess is true; on failure every entry is just logged.
    /// Entries are added to _userGuildMemberList without clearing it first. The entry whose cuid
    /// matches the main unit also refreshes the user's guild id and own member data.
    /// </summary>
    private void OnResGuildMemberManagement_Game(object obj)
    {
        //길드 회원에 대한 통제
        FunDebug.Log("OnResGuildMemberManagement_Game");

        ResGuildMemberManagement recvInfo = obj as ResGuildMemberManagement;

        FunDebug.Log("GuildMemberManagement isSuccess - Success? {0}", recvInfo.isSuccess);
        NetData data = Immortal<NetData>.instance;
        for (int i = 0; i < recvInfo.listGuildMember.Count; i++)
        {
            FunDebug.Log("GuildMemberManagement member Info - nCuid Id: {0}, nGuildID: {1}, strMemberName : {2}, isConnecting : {3}", recvInfo.listGuildMember[i].nCuid, recvInfo.listGuildMember[i].nGuildID, recvInfo.listGuildMember[i].strMemberName, recvInfo.listGuildMember[i].isConnecting);
            if (recvInfo.isSuccess == true)
            {
                //[게임 시작시 Default Setting] Cuid가 현재 나의 CUID값인 경우 (현재 정보 리프레쉬 하여 저장)
                if ((long)recvInfo.listGuildMember[i].nCuid == data.MainUnit.nCuid)
                {
                    data._userGuildData.nGuildId = recvInfo.listGuildMember[i].nGuildID;
                    data._userGuildMemberData.Set(recvInfo.listGuildMember[i]);
                }
                //[Default Setting + 직위 부여 + 직위파면 ] _userGuildMemberList에 최종 설정
                data.AddGuildMemeberInfo(data._userGuildMemberList, recvInfo.listGuildMember[i]);
            }
        }
    }

    /// <summary>
    /// First logs all entries, then, for every listed member found by cuid in the user's member
    /// list, copies today's donation. For the user's own entry it also copies the attendance flags
    /// and updates the attendance dot.
    /// </summary>
    private void OnResGuildMemberAttendance_Game(object obj)
    {
        //출석 체크  ( == 접속 체크 )
        FunDebug.Log("OnResGuildMemberAttendance_Game");

        ResGuildMemberAttendance recvInfo = obj as ResGuildMemberAttendance;
        FunDebug.Log("GuildMemberAttendance - Today? {0}  Yesterday {1}", recvInfo.nTodayAttendanceCount, recvInfo.nYesterdayAttendanceCount);

        for (int i = 0; i < recvInfo.listGuildMember.Count; i++)
        {
            FunDebug.Log("GuildMemberAttendance member Info - nCuid Id: {0}, nGuildID: {1}, strMemberName : {2}, isAttendance : {3}", recvInfo.listGuildMember[i].nCuid, recvInfo.listGuildMember[i].nGuildID, recvInfo.listGuildMember[i].strMemberName, recvInfo.listGuildMember[i].isAttendance);
        }

        for (int i = 0 ; i < recvInfo.listGuildMember.Count ; i++)
        {
            // Members missing from the cached list are skipped for the donation update.
            NetData.GuildMemberData GM = Immortal<NetData>.instance._userGuildMemberList.Find(indata => indata.nCuid == recvInfo.listGuildMember[i].nCuid);
            if (GM != null)
                GM.nTodayDonation = recvInfo.listGuildMember[i].nTodayDonation;

            if (Immortal<NetData>.instance.MainUnit.nCuid == (long)recvInfo.listGuildMember[i].nCuid)
            {
                NetData.GuildMemberData userData = Immortal<NetData>.instance._userGuildMemberData;
                userData.isAttendance = recvInfo.listGuildMember[i].isAttendance;
                userData.isAlreadyAttendanceReward = recvInfo.listGuildMember[i].isAlreadyAttendanceReward;
                // The dot is true when the user has not attended, or has attended but not claimed
                // the reward while a reward entry exists for yesterday's attendance count (cast to
                // byte for the lookup). Example: attended, unclaimed and an entry found gives
                // true; attended and claimed gives false.
                Singleton<EventListner>.instance.TriggerEvent("SetGuildAttendDot", !userData.isAttendance || (!userData.isAlreadyAttendanceReward && Immortal<LowDataMgr>.instance.GetGuildAttendInfo((byte)Immortal<NetData>.instance._userGuildData.nYesterDayAttendance) != null));
            }
        }

    }

    /// <summary>
    /// Applies an attendance reward. Guild exp is replaced with the server's value and the reward
    /// items are added by type. The reward is then marked claimed, and the attendance dot and guild
    /// level events are raised.
    /// </summary>
    private void OnResGuildAttendanceReward_Game(object obj)
    {
        //중복되지 않은 출석 보상 
        FunDebug.Log("OnResGuildAttendanceReward_Game");

        ResGuildAttendanceReward recvInfo = obj as ResGuildAttendanceReward;
        FunDebug.Log("GuildAttendanceReward - Exp? {0}", recvInfo.nExp);
        //웹서버가 처리한 최신 길드 노력치
        Immortal<NetData>.instance._userGuildData.nExp = recvInfo.nExp;//[길드 노력치 갱신]   


        for (int i = 0; i < recvInfo.listRewardItem.Count; i++)
        {
            FunDebug.Log("GuildMemberAttendance member Info - nItemId: {0}, nCount: {1}", recvInfo.listRewardItem[i].nItemId, recvInfo.listRewardItem[i].nCount);

            // Cost rewards are skipped; this handler applies no currency change.
            if (recvInfo.listRewardItem[i].eItemType == ItemType.Cost)
            {
                continue;
            }
            else if (recvInfo.listRewardItem[i].eItemType == ItemType.Equip)
            {
                // Equipment, tickets and runes are added the same way as daily mission drops.
                if(recvInfo.listRewardItem[i].nItemGroup != (uint)eEquipSlotType.Costume)
                {
                    NetData.EquipItemData itemData = new NetData.EquipItemData();
                    itemData.eSlot = eEquipMountSlot.Empty;
                    itemData.nIuid = recvInfo.listRewardItem[i].nIuid;
                    itemData.nItemId = recvInfo.listRewardItem[i].nItemId;
                    itemData.nEnchant = recvInfo.listRewardItem[i].nEnchant;

                    Immortal<NetData>.instance.AddEquipItem(itemData, true);
                    if (!Immortal<NetData>.instance.ListGetEquipId.Contains(itemData.nItemId))
                        Immortal<NetData>.instance.ListGetEquipId.Add(itemData.nItemId);
                    Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", itemData);
                }
                else
                    Immortal<NetData>.instance.AddCostumeList(recvInfo.listRewardItem[i].nItemId);
            }
            else if (recvInfo.listRewardItem[i].eItemType == ItemType.Ticket)
            {
                NetData.TicketData itemData = new NetData.TicketData();
                itemData.TicketType = (eTicket)(int)recvInfo.listRewardItem[i].nItemGroup;
                if (recvInfo.listRewardItem[i].nItemGroup == (uint)eTicket.NormalItemBox)
                {
                    itemData.RemainTime = (float)(uint)recvInfo.listRewardItem[i].nCount;
                }
                else
                {
                    itemData.FreeRemainCount = (uint)recvInfo.listRewardItem[i].nCount;
                }

                Immortal<NetData>.instance.AddTicketData(itemData);
            }
            else if (recvInfo.listRewardItem[i].eItemType == ItemType.Rune)
            {
                Debug.Log("Add Rune : " + recvInfo.listRewardItem[i].nItemId);
                NetData.RuneItemData itemData = new NetData.RuneItemData();
                itemData.nItemId = recvInfo.listRewardItem[i].nItemId;
                itemData.nIuid = recvInfo.listRewardItem[i].nIuid;
                itemData.nOptionID = recvInfo.listRewardItem[i].nAddOption; //옵션 추가
                itemData.eRunePage = RuneSlotType.RuneSlotType_None;
                itemData.nSlot = 0;
                Immortal<NetData>.instance.AddRuneItem(itemData);
                Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
            }
            else
            {
                // Stackable rewards merge into an existing stack or create one, as mission drops
                // do, but no AddItemToInven event is raised for them here.
                NetData.ItemData itemData = Immortal<NetData>.instance.GetItem(recvInfo.listRewardItem[i].nItemId);
                if (itemData != null)
                {
                    itemData.nCount += recvInfo.listRewardItem[i].nCount;
                }
                else
                {
                    itemData = new NetData.ItemData();
                    itemData.nItemId = recvInfo.listRewardItem[i].nItemId;
                    itemData.nCount = recvInfo.listRewardItem[i].nCount;
                    Immortal<NetData>.instance.AddItem(itemData);
                }
            }
        }

        //[출석체크] Client에서도 반영
        NetData.GuildMemberData GMD = Immortal<NetData>.instance._userGuildMemberData;
        // The claim is marked locally. With isAlreadyAttendanceReward now true, the dot expression
        // below reduces to !isAttendance, so it is true only if the user has not attended.
        GMD.isAlreadyAttendanceReward = true;
        Singleton<EventListner>.instance.TriggerEvent("SetGuildAttendDot", !GMD.isAttendance || (!GMD.isAlreadyAttendanceReward && Immortal<LowDataMgr>.instance.GetGuildAttendInfo((byte)Immortal<NetData>.instance._userGuildData.nYesterDayAttendance) != null));

        //길드 레벨업 체크 + 출석보상으로 인한 성장치 갱신
        Singleton<EventListner>.instance.TriggerEvent("GuildLvUpdate");


    }

    /// <summary>
    /// After a donation, the server's values replace the user's donated gold for today, the
    /// donation refresh flag, the guild's gold and exp, and the user's currency.
    /// </summary>
    private void OnResGuildDonation_Game(object obj)
    {
        //길드원 기여
        FunDebug.Log("OnResGuildDonation_Game");
        
        ResGuildDonation recvInfo = obj as ResGuildDonation;
        FunDebug.Log("GuildAttendanceReward - nTodayDonationGold? {0} isDonationRefresh? {1} nGuildGold? {2} nExp? {3} infoChangeMoney? {4}",
            recvInfo.nTodayDonationGold, recvInfo.isDonationRefresh, recvInfo.nGuildGold, recvInfo.nExp, recvInfo.infoChangeMoney);

        NetData.GuildMemberData userGuildMemberData = Immortal<NetData>.instance._userGuildMemberData;//유저
        NetData.GuildData userGuildData = Immortal<NetData>.instance._userGuildData; //길드
        userGuildMemberData.nTodayDonation = recvInfo.nTodayDonationGold; //[기여금 갱신]
        userGuildMemberData.isDonationRefresh = recvInfo.isDonationRefresh; //[기부 받을 수 있는 황금]여부
        userGuildData.nGold = recvInfo.nGuildGold; //[길드파산 체크] ( 길드에 기부된 황금 )
        userGuildData.nExp = recvInfo.nExp;//[길드 노력치 갱신]        
        Immortal<NetData>.instance._AssetData.SetChange(recvInfo.infoChangeMoney);//[유저 재화확인: 소유 골드 갱신]
    }

    /// <summary>
    /// Sets the donation refresh flag to true locally and applies the cost. Only the money change
    /// is read from the response.
    /// </summary>
    private void OnResGuildMaxDonationRefresh_Game(object obj)
    {
        //황금 기여 새로고침
        FunDebug.Log("OnResGuildMaxDonationRefresh_Game");
        
        ResGuildMaxDonationRefresh recvInfo = obj as ResGuildMaxDonationRefresh;
        FunDebug.Log("GuildAttendanceReward - infoChangeMoney? {0}",
            recvInfo.infoChangeMoney);

        Immortal<NetData>.instance._userGuildMemberData.isDonationRefresh = true; //[기부 받을 수 있는 황금]여부
        Immortal<NetData>.instance._AssetData.SetChange(recvInfo.infoChangeMoney); //[유저 재화확인: 소유 골드 갱신]
    }

    /// <summary>
    /// Rebuilds the user's guild state from a full snapshot. The guild info is set, and the member
    /// list is cleared and refilled. The entry matching the main unit's cuid also updates the
    /// user's own member info.
    /// </summary>
    private void OnResGuildMainInfo_Game(object obj)
    {
        //길드 메인 정보. 임시 : 길드원수 등
        FunDebug.Log("OnResGuildMainInfo_Game");
        ResGuildMainInfo recvInfo = obj as ResGuildMainInfo;       
        NetData data = Immortal<NetData>.instance;
        
        //[길드 정보 확인] (1)길드정보 그 자체
        GuildInfo info = recvInfo.infoGuild;       
        // SetUserGuildInfo receives the whole GuildInfo, unlike the handlers that set single
        // fields of _userGuildData.
        data.SetUserGuildInfo(info);
        //[길드원 정보 확인] Default Setting + 가입 신청원 체크 결과 갱신                                
        data._userGuildMemberList.Clear();//기존 정보 모두 초기화
        // Because the list was cleared first, it ends up matching the snapshot exactly, whereas
        // the member management handler only adds.
        for (int i = 0; i < recvInfo.listGuildMember.Count; i++)
        {
            //[길드원 정보 확인]
            data.AddGuildMemeberInfo(data._userGuildMemberList, recvInfo.listGuildMember[i]);
            //Cuid가 현재 나의 CUID값인 경우
            if ((long)recvInfo.listGuildMember[i].nCuid == data.MainUnit.nCuid)
            {
                data.SetUserGuildMemberInfo(recvInfo.listGuildMember[i]);//myinfo갱신
                Debug.Log("Today Donation : " + recvInfo.listGuildMember[i].nTodayDonation +
                    ", Refresh Donation : " + recvInfo.listGuildMember[i].isDonationRefresh);
            }            
        }   
    }

    /// <summary>
    /// Applies a board change by eBoardType. Add appends the entries, Delete removes posts by
    /// notice id, Select replaces the whole list, and Update overwrites cached posts with matching
    /// ids. Any other type leaves the list unchanged.
    /// </summary>
    private void OnResGuildNoticeBoard_Game(object obj)
    {
        //길드 방명록 전체 정보
        FunDebug.Log("OnResGuildNoticeBoard_Game");        
        ResGuildNoticeBoard recvInfo = obj as ResGuildNoticeBoard;
        for (int i = 0; i < recvInfo.listNoticeBoardInfo.Count; i++)
        {
            FunDebug.Log("GuildMemberAttendance member Info - nNoticeId: {0}, nCount: {1}, nCount: {2}, nCount: {3}, nCount: {4}, nCount: {5}",
                recvInfo.listNoticeBoardInfo[i].nNoticeId, recvInfo.listNoticeBoardInfo[i].nGuildId, recvInfo.listNoticeBoardInfo[i].nCuid,
                recvInfo.listNoticeBoardInfo[i].strNoticeDate, recvInfo.listNoticeBoardInfo[i].strNotice, recvInfo.listNoticeBoardInfo[i].stMemberInfo.strMemberName);
        }

        switch(recvInfo.eBoardType)
        {
            case GuildNoticeBoardType.GuildBoardType_Add :
                for (int i = 0; i < recvInfo.listNoticeBoardInfo.Count ; i++)
                {
                    Immortal<NetData>.instance._guildBoardList.Add(recvInfo.listNoticeBoardInfo[i]);
                }
                break;
            // The inner break leaves the loop after the first post found and removed, so at most
            // one post is removed per response.
            case GuildNoticeBoardType.GuildBoardType_Delete :
                for (int i = 0; i < recvInfo.listNoticeBoardInfo.Count; i++)
                {
                    GuildNoticeBoardInfo info = Immortal<NetData>.instance._guildBoardList.Find(indata => indata.nNoticeId == recvInfo.listNoticeBoardInfo[i].nNoticeId);
                    if(info != null)
                    {
                        Immortal<NetData>.instance._guildBoardList.Remove(info);
                        break;
                    }
                }
                break;
            case GuildNoticeBoardType.GuildBoardType_Select :
                // Select assigns the response's own list object, so later Add, Delete and Update
                // calls modify that same instance.
                Immortal<NetData>.instance._guildBoardList = recvInfo.listNoticeBoardInfo;
                break;
            case GuildNoticeBoardType.GuildBoardType_Update :
                for (int i = 0; i < recvInfo.listNoticeBoardInfo.Count; i++)
                {
                    // Every cached post with a matching id is overwritten. A received post whose
                    // id is not cached is not added.
                    for (int j = 0; j < Immortal<NetData>.instance._guildBoardList.Count; j++)
                    {
                        if (recvInfo.listNoticeBoardInfo[i].nNoticeId == Immortal<NetData>.instance._guildBoardList[j].nNoticeId)
                        {
                            Immortal<NetData>.instance._guildBoardList[j] = recvInfo.listNoticeBoardInfo[i];
                        }
                    }
                }
                break;
        }
        
    }

    /// <summary>
    /// History entries are only logged; nothing is stored in client state.
    /// </summary>
    private void OnResGuildHistory_Game(object obj)
    {
        //길드 History
        FunDebug.Log("OnResGuildHistory_Game");
        ResGuildHistory recvInfo = obj as ResGuildHistory;

        for (int i = 0; i < recvInfo.listHistoryInfo.Count; i++)
        {
            FunDebug.Log("Guild History Info - HistoryId: {0}, Type: {1}, Date: {2}, Temp1: {3}, Temp2: {4}, Temp3: {5}",
                recvInfo.listHistoryInfo[i].nHistoryId, recvInfo.listHistoryInfo[i].nHistoryType, recvInfo.listHistoryInfo[i].strRegDate,
                recvInfo.listHistoryInfo[i].strTemp1, recvInfo.listHistoryInfo[i].strTemp2, recvInfo.listHistoryInfo[i].strTemp3);
        }
    }

    /// <summary>
    /// Replaces the user's guild buffs: the list is cleared, and one GuildBuffData is built with
    /// Set from each received level info.
    /// </summary>
    private void OnResGuildBuffList_Game(object obj)
    {
        //길드 버프 리스트 
        FunDebug.Log("OnResGuildBuffList_Game");
        ResGuildBuffList recvInfo = obj as ResGuildBuffList;
        Immortal<NetData>.instance._userGuildBuff.Clear();

        for (int i = 0; i < recvInfo.listGuildBuffLvInfo.Count; i++)
        {
            NetData.GuildBuffData guildBuff = new NetData.GuildBuffData();
            guildBuff.Set(recvInfo.listGuildBuffLvInfo[i]);
            Immortal<NetData>.instance._userGuildBuff.Add(guildBuff);          
            FunDebug.Log("GuildBuffList Info - nGuildId: {0}, nGBuffId: {1}, nGBuffLV: {2}", recvInfo.listGuildBuffLvInfo[i].nGuildId, recvInfo.listGuildBuffLvInfo[i].nGBuffId, recvInfo.listGuildBuffLvInfo[i].nGBuffLV);
            

        }

    }

    /// <summary>
    /// Only logs the buff id; no client state changes here.
    /// </summary>
    private void OnResGuildBuffLvUp_Game(object obj)
    {
        //길드버프 레벨 올림
        FunDebug.Log("OnResGuildBuffLvUp_Game");
        ResGuildBuffLvUp recvInfo = obj as ResGuildBuffLvUp;
        FunDebug.Log("GuildBuffLvUp Info - nBuffId: {0}", recvInfo.nBuffId);
    }

    /// <summary>
    /// The money change is applied only when the response includes one.
    /// </summary>
    private void OnResGuildBuffBuy_Game(object obj)
    {
        //길드 버프를 구매 
        FunDebug.Log("OnResGuildBuffBuy_Game");
        ResGuildBuffBuy recvInfo = obj as ResGuildBuffBuy;
        //현황 갱신
        if (recvInfo.infoChangeMoney != null)
        {
            Immortal<NetData>.instance._AssetData.SetChange(recvInfo.infoChangeMoney);
        }
        FunDebug.Log("GuildBuffBuy Info - nBuffId: {0}", recvInfo.nBuffId);
    }

    /// <summary>
    /// Stores the purchase count for a store id, replacing any earlier count rather than adding to
    /// it: a cached 2 and a received 3 leaves 3. It then raises StoreItemCountUpdate.
    /// </summary>
    private void OnResStoreBuyCount_Game(object obj)
    {
        //스토어 구매 수
        FunDebug.Log("OnResStoreBuyCount_Game");
        ResStoreBuyCount recvInfo = obj as ResStoreBuyCount;
        FunDebug.Log("StoreBuyCount Info - nStoreId: {0}, Count : {1}", recvInfo.nStoreId, recvInfo.nBuyCount);

        Dictionary<uint, uint> dic = Immortal<NetData>.instance.dic_userStoreBuyCnt;

        if (dic.ContainsKey(recvInfo.nStoreId))
        {
            dic[recvInfo.nStoreId] = recvInfo.nBuyCount;
        }
        else
        {
            dic.Add(recvInfo.nStoreId, recvInfo.nBuyCount);
        }

        Singleton<EventListner>.instance.TriggerEvent("StoreItemCountUpdate", null);      
    }

    /// <summary>
    /// Guild level and exp are both replaced with the server's values; no level-up event is raised
    /// here.
    /// </summary>
    private void OnResGuildLvUp_Game(object obj)
    {
        //길드 레벨 업
        FunDebug.Log("OnResGuildLvUp_Game");
        ResGuildLvUp recvInfo = obj as ResGuildLvUp;
        FunDebug.Log("GuildLvUp Info - nLv: {0}, Exp : {1}", recvInfo.nLv, recvInfo.nExp);

        Immortal<NetData>.instance._userGuildData.nLv = recvInfo.nLv;
        Immortal<NetData>.instance._userGuildData.nExp = recvInfo.nExp;
    }

    /// <summary>
    /// Stores the guild's join level requirement and acceptance case exactly as received.
    /// </summary>
    private void OnResGuildJoinCheckUpdate_Game(object obj)
    {
        //길드 가입 체크 갱신
        FunDebug.Log("OnResGuildJoinCheckUpdate_Game");
        ResGuildJoinCheckUpdate recvInfo = obj as ResGuildJoinCheckUpdate;
        FunDebug.Log("GuildLvUp Info - nLv: {0}, Case : {1}", recvInfo.nCheckLv, recvInfo.eAcceptCase);

        Immortal<NetData>.instance._userGuildData.nCheckLv = recvInfo.nCheckLv;
        Immortal<NetData>.instance._userGuildData.eAcceptCase = recvInfo.eAcceptCase;
    }

    #endregion

}
