/*
 * Applies server responses and notifications to the client's shared game state. Each handler
 * receives the message as object and casts it with as to one quarotor message type. It then writes
 * the contents into the Immortal<NetData> and Immortal<CharacterMgr> singletons that the rest of
 * the client reads. Most handlers finish by raising EventListner events so that listeners redraw
 * after the data has changed. Ticket counts, storage moves, costume changes, tutorial rewards,
 * rune changes and relay event progress all follow this route.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using landario;
using quarotor;

public partial class RecvHandler
{
    /// <summary>
    /// Applies a ticket notification. Each count is guarded by its ...Specified flag, so a field
    /// the server left out keeps its current client value. For each field that is present, the
    /// record for that eTicket is fetched with GetTicket and patched in place, or created and
    /// registered with SetTicketData. Free and pay counts of one ticket type are handled
    /// independently, so a message that carries both touches the same record twice.
    /// </summary>
    void OnNotifyTicketUpdate_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyTicketUpdate_Game");
        quarotor.NotiTicketUpdate data = obj as quarotor.NotiTicketUpdate;


        // The paid-entry info, when sent, goes through the asset data's SetChange. That is the
        // same path the other handlers here use for money changes.
        if (data.infoUseEnterPay != null)
        {
            Immortal<NetData>.instance._AssetData.SetChange(data.infoUseEnterPay);
        }

        //불멸의 사원
        if (data.nAbyssFreeEnterRemainCountSpecified)
        {
            Debug.Log("Abyss Free Enter Remain Count : " + data.nAbyssFreeEnterRemainCount);

            eTicket type = eTicket.Abyss_Ticket;
            // GetTicket gives null when no record of this type exists yet. The else branch then
            // builds one, so even the first notification for a ticket type leaves a stored record
            // behind.
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.FreeRemainCount = data.nAbyssFreeEnterRemainCount;
            }
            else
            {
                // A new record carries only the count from this one field. If the pay count for
                // the same type follows below, GetTicket now finds this record and fills in the
                // pay count instead of creating a second record.
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.FreeRemainCount = data.nAbyssFreeEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        if (data.nAbyssPayEnterRemainCountSpecified)
        {
            Debug.Log("Abyss Pay Enter Remain Count : " + data.nAbyssPayEnterRemainCount);
            // Same lookup-or-create pattern as the free count above, writing PayRemainCount
            // instead. When both flags are set, the record ends up holding both values.
            eTicket type = eTicket.Abyss_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.PayRemainCount = data.nAbyssPayEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.PayRemainCount = data.nAbyssPayEnterRemainCount;
                

                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        //설원
        if (data.nBlizzardFieldFreeEnterRemainCountSpecified)
        {
            Debug.Log("BlizzardField Pay Enter Remain Count : " + data.nBlizzardFieldFreeEnterRemainCount);
            // Each dungeon type repeats the same pair of blocks with its own eTicket value. A new
            // ticket type needs both its free and its pay block to get both counts.
            eTicket type = eTicket.BlizzardField_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.FreeRemainCount = data.nBlizzardFieldFreeEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.FreeRemainCount = data.nBlizzardFieldFreeEnterRemainCount;

                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        if (data.nBlizzardFieldPayEnterRemainCountSpecified)
        {
            Debug.Log("BlizzardField Pay Enter Remain Count : " + data.nBlizzardFieldPayEnterRemainCount);
            eTicket type = eTicket.BlizzardField_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.PayRemainCount = data.nBlizzardFieldPayEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.PayRemainCount = data.nBlizzardFieldPayEnterRemainCount;


                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        //챔피언즈 릿지
        if (data.nChampionBridgeFreeEnterRemainCountSpecified)
        {
            Debug.Log("Champion Bridge Free Enter Remain Count : " + data.nChampionBridgeFreeEnterRemainCount);
            eTicket type = eTicket.ChampionBridge_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.FreeRemainCount = data.nChampionBridgeFreeEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.FreeRemainCount = data.nChampionBridgeFreeEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        if (data.nChampionBridgePayEnterRemainCountSpecified)
        {
            Debug.Log("Champion Bridge Pay Enter Remain Count : " + data.nChampionBridgePayEnterRemainCount);
            eTicket type = eTicket.ChampionBridge_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.PayRemainCount = data.nChampionBridgePayEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.PayRemainCount = data.nChampionBridgePayEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        //콜로세움
        if (data.nColosseumRemainTimeMSecSpecified)
        {
            Debug.Log("Colosseum Remain Time MSec : " + data.nColosseumRemainTimeMSec);
            // This ticket is tracked by a remaining time instead of a free count. The millisecond
            // value is cast to float unchanged, so RemainTime holds milliseconds: 90000 stands for
            // a minute and a half.
            eTicket type = eTicket.Colosseum_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.RemainTime = (float)data.nColosseumRemainTimeMSec;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.RemainTime = (float)data.nColosseumRemainTimeMSec;
                ticket.PayRemainCount = data.nColosseumPayEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        //가이스트 던전
        if (data.nGoldDungeonFreeEnterRemainCountSpecified)
        {
            Debug.Log("Gold Dungeon Free Enter Remain Count : " + data.nGoldDungeonFreeEnterRemainCount);
            eTicket type = eTicket.GoldDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.FreeRemainCount = data.nGoldDungeonFreeEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.FreeRemainCount = data.nGoldDungeonFreeEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        if (data.nGoldDungeonPayEnterRemainCountSpecified)
        {
            Debug.Log("Gold Dungeon Enter Remain Count : " + data.nGoldDungeonPayEnterRemainCount);
            eTicket type = eTicket.GoldDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.PayRemainCount = data.nGoldDungeonPayEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.PayRemainCount = data.nGoldDungeonPayEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        //길드던전
        if (data.nGuildDungeonFreeEnterRemainCountSpecified)
        {
            Debug.Log("Guild Dungeon Free Enter Remain Count : " + data.nGuildDungeonFreeEnterRemainCount);
            eTicket type = eTicket.GuildDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.FreeRemainCount = data.nGuildDungeonFreeEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.FreeRemainCount = data.nGuildDungeonFreeEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        if (data.nGuildDungeonPayEnterRemainCountSpecified)
        {
            Debug.Log("Guild Dungeon Enter Remain Count : " + data.nGuildDungeonPayEnterRemainCount);
            eTicket type = eTicket.GuildDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.PayRemainCount = data.nGuildDungeonPayEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.PayRemainCount = data.nGuildDungeonPayEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        //환영의던전
        if (data.nIllusionDungeonFreeEnterRemainCountSpecified)
        {
            Debug.Log("Illusion Dungeon Free Enter Remain Count : " + data.nIllusionDungeonFreeEnterRemainCount);
            // The illusion dungeon fields map to the FantasyDungeon_Ticket type. Lookups elsewhere
            // must use that enum value to see these counts.
            eTicket type = eTicket.FantasyDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.FreeRemainCount = data.nIllusionDungeonFreeEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.FreeRemainCount = data.nIllusionDungeonFreeEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        if (data.nIllusionDungeonPayEnterRemainCountSpecified)
        {
            Debug.Log("Illusion Dungeon Pay Enter Remain Count : " + data.nIllusionDungeonPayEnterRemainCount);
            eTicket type = eTicket.FantasyDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.PayRemainCount = data.nIllusionDungeonPayEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.PayRemainCount = data.nIllusionDungeonPayEnterRemainCount;
                Immortal<NetData>.instance.SetTicketData(ticket);
            }
        }
        //스토리 던전
        if (data.nStoryDungeonFreeEnterRemainCountSpecified)
        {
            Debug.Log("Story Dungeon Free Enter Remain Count : " + data.nStoryDungeonFreeEnterRemainCount);
            eTicket type = eTicket.StoryDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.FreeRemainCount = data.nStoryDungeonFreeEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.FreeRemainCount = data.nStoryDungeonFreeEnterRemainCount;
            }
            Immortal<NetData>.instance.SetTicketData(ticket);
        }
        if (data.nStoryDungeonPayEnterRemainCountSpecified)
        {
            Debug.Log("Story Dungeon Enter Remain Count : " + data.nStoryDungeonPayEnterRemainCount);
            eTicket type = eTicket.StoryDungeon_Ticket;
            NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket(type);
            if (ticket != null)
            {
                ticket.PayRemainCount = data.nStoryDungeonPayEnterRemainCount;
            }
            else
            {
                ticket = new NetData.TicketData();
                ticket.TicketType = type;
                ticket.PayRemainCount = data.nStoryDungeonPayEnterRemainCount;
            }
            Immortal<NetData>.instance.SetTicketData(ticket);
        }
        // Both asset events fire once, after every present field has been applied, so listeners
        // read the updated tickets. They also fire when the notification carried no field at all.
        Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.AssetUpdate, null);
        Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.SimpleAssetUpdate, null);
    }

    /// <summary>
    /// Acts only on the run-out-of-time kick type. Another kickout type, a missing type flag, or a
    /// message of a different type (which makes as yield null) does nothing.
    /// </summary>
    void OnNotifyKickoutRoom_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotifyKickoutRoom_Game");
        var data = obj as quarotor.NotiKickoutRoom;
        if (data != null && data.eKickoutTypeSpecified)
        {
            switch (data.eKickoutType)
            {
                //콜로세움 전투 종료 남은 시간에 의한 추방 안내
                case KickoutType.Kick_RunOutofTime:
                    // The event is raised with a null argument. It only signals that the timed
                    // fight has ended; listeners get no details from it.
                    Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.ColosseumEnd, null);
                    break;
            }
        }

    }

    /// <summary>
    /// Only logs the emblem and background values from the icon change response. No client state is
    /// changed here.
    /// </summary>
    void OnResGuildIconChange_Game(object obj)
    {
        Fun.FunDebug.Log("OnResGuildIconChange_Game");
        var data = obj as quarotor.ResGuildIconChange;
        Fun.FunDebug.Log("Guild Icon Change Info - Emblem: {0}, BackGround: {1}"
                         , data.nEmblem
                         , data.nBackGround);
    }

    /// <summary>
    /// Removes the guild whose pending join the player cancelled from the player's own application
    /// list. Find returns the first entry with a matching guild id, so at most one entry is
    /// removed. If none matches, the list stays as it was.
    /// </summary>
    void OnResGuildStandByJoinCancle_Game(object obj)
    {
        Fun.FunDebug.Log("OnResGuildStandByJoinCancle_Game");
        var data = obj as quarotor.ResGuildStandByJoinCancle;
        Fun.FunDebug.Log("Guild StandByJoinCancle - Guildid: {0}", data.nGuildId);

        NetData.GuildData guildData = Immortal<NetData>.instance._userGuildApplyList.Find(
            delegate (NetData.GuildData indata)
            {
                // Entries are matched by guild id alone. Any other field of the stored entry plays
                // no part in the match.
                return indata.nGuildId == data.nGuildId;
            }
            );

        if (guildData != null)
        {
            Immortal<NetData>.instance._userGuildApplyList.Remove(guildData);
        }
    }

    /// <summary>
    /// Drops an applicant who cancelled from the guild member list. The entry is matched by cuid,
    /// but it is removed only while its position is still StandByJoin.
    /// </summary>
    void OnNotiGuildStandByJoinCancle_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiGuildStandByJoinCancle_Game");
        var info = obj as quarotor.NotiGuildStandByJoinCancle;
        Fun.FunDebug.Log("Noti Guild StandByJoinCancle - Cuid: {0}", info.nCancleCuid);

        //길마쪽에서 대기가입중 리스트에서 지움
        // AddCharMemberToList에서 가입신청중인 길드원이 리스트에 추가됨.
        //멤버에서 지워주고
        NetData.GuildMemberData memberData = Immortal<NetData>.instance._userGuildMemberList.Find(
            delegate (NetData.GuildMemberData indata)
            {
                return indata.nCuid == info.nCancleCuid;
            }
            );
        // The position check keeps a full member from being removed by this notice, even when the
        // cuid matches.
        if (memberData != null && memberData.ePosition == GuildPositionType.StandByJoin)
        {
            //UI에도 반영
            Immortal<NetData>.instance._userGuildMemberList.Remove(memberData);
            // The string-named event lets the guild UI redraw its list. CheckMainTabDot then
            // rechecks the member-management tab marker against the list that is already
            // shortened.
            Singleton<EventListner>.instance.TriggerEvent("GuildStandByJoinCancle", null);

            //대기인원 있는지 체크해서 알려줌
            Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.CheckMainTabDot, eGUILDPAGESTATE.Main_MemberManagement);
        }
        
       
    }

    /// <summary>
    /// Only logs that the server reloaded its tables. No client state is touched.
    /// </summary>
    void OnResponseReloadTable_Game(object obj)
    {
        Debug.Log("★★경★★ Server Table Reload Complete!!! ★★축★★");
    }

    /// <summary>
    /// The VIP level and amount are overwritten with the server's values, not added to. A repeated
    /// response therefore leaves the same state.
    /// </summary>
    void OnResCashPayment_Game(object obj)
    {
        Fun.FunDebug.Log("OnResCashPayment_Game");
        var data = obj as quarotor.ResCashPayment;

        Fun.FunDebug.Log("Noti CashPayment - nVipLevel: {0} , Amount : {1}", data.nVipLevel, data.nAmount);
        Immortal<NetData>.instance.vipData.VipLevel = data.nVipLevel;
        Immortal<NetData>.instance.vipData.Amount = data.nAmount;
    }

    /// <summary>
    /// Stores the bless total in one of two fields chosen by nGroup. Group 1 sets EllaBless; group
    /// 2 sets GetHighEllaBless and raises OnHighEllaBless. Any other group stores no bless. The
    /// money change is applied in every case.
    /// </summary>
    void OnResEllaBlessBuy_Game(object obj)
    {
        Fun.FunDebug.Log("OnResEllaBlessBuy_Game");
        var data = obj as quarotor.ResEllaBlessBuy;

        Fun.FunDebug.Log("EllaBlessBuy - Exp Bless Val: {0} , Gold : {1}", data.infoEllaBless.nBlessTotalValue, data.infoChangeMoney.nGold);

        // Example: nGroup 1 with nBlessTotalValue 500 sets EllaBless to 500 and leaves
        // GetHighEllaBless unchanged.
        if (data.infoEllaBless.nGroup == 1)
        {
            Immortal<NetData>.instance.ellaBlessData.EllaBless = data.infoEllaBless.nBlessTotalValue;
        }
        //최고 엘라신 구매한경우에만 그룹2축복이 옴
        else if (data.infoEllaBless.nGroup == 2)
        {
            Immortal<NetData>.instance.ellaBlessData.GetHighEllaBless = data.infoEllaBless.nBlessTotalValue;
            Singleton<EventListner>.instance.TriggerEvent("OnHighEllaBless", null); //UI 및 동영상관련
            
        }

        // Runs after the bless fields are set, so the gold spent is reflected through the same
        // asset update whichever group was chosen.
        Immortal<NetData>.instance._AssetData.SetChange(data.infoChangeMoney);
    }

    /// <summary>
    /// Passes the whole money-change block to SetChange. Only the mileage is logged, but every
    /// field of the block reaches the asset data.
    /// </summary>
    void OnNotiAddMileage_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiAddMileage_Game");

        var data = obj as quarotor.NotiAddMileage;

        Fun.FunDebug.Log("NotiAddMileage -Mileage: {0}", data.infoChangeMoney.nMileage);

        Immortal<NetData>.instance._AssetData.SetChange(data.infoChangeMoney);
    }


    //창고에 아이템 넣음.
    void OnResInStroageItem_Game(object obj)
    {
        // Moves an item from inventory into storage on the client. Equipment is found by its
        // unique id (nIuid) and only flagged. Stackable items are found by item id, and nCount is
        // shifted into nStorageCnt. Cost items are neither flagged nor counted. The weight is
        // overwritten in every case, even when the item was not found.
        Fun.FunDebug.Log("OnResInStroageItem_Game");
        var data = obj as quarotor.ResInStroageItem;
        Fun.FunDebug.Log("In StroageItem - type: {0}, Item Index : {1}, Iuid : {2}. count : {3}"
                         , data.infoStroageItem.eItemType
                         , data.infoStroageItem.nItemId
                         , data.infoStroageItem.nIuid
                         , data.infoStroageItem.nCount);

        //장비아이템을 보관했을경우
        if (data.infoStroageItem.eItemType == ItemType.Equip)
        {
            // Equipment is looked up by nIuid because each piece is a separate record. The item
            // stays in the equipment data and only gains the storage flag.
            NetData.EquipItemData target = Immortal<NetData>.instance.GetEquipitem(data.infoStroageItem.nIuid);
            if (target != null)
            {
                target.isStorage = true;
            }
            else
            {
                Debug.Log("보유중이지 않은 아이템을 창고에 보관하려함. Error!");
            }
        }
        //다른 종류의 아이템을 보관시킴.
        else if (data.infoStroageItem.eItemType != ItemType.Cost)
        {
            NetData.ItemData target = Immortal<NetData>.instance.GetItem(data.infoStroageItem.nItemId);
            if (target != null)
            {
                // Example: with 10 held and 0 stored, storing 3 gives nCount 7 and nStorageCnt 3,
                // so the total stays 10. The server count is cast to int before the subtraction.
                target.nCount -= (int)data.infoStroageItem.nCount;
                target.nStorageCnt += (int)data.infoStroageItem.nCount;
            }
            else
            {
                Debug.Log("보유중이지 않은 아이템을 창고에 보관하려함. Error!");
            }
        }

        // The server's current weight replaces the client value. The client does not derive weight
        // from the counts it just moved.
        Immortal<NetData>.instance._nCurrentWeight = data.infoStroageItem.nCurrentWeight;
    }
    //창고에 있던 아이템을 인벤으로 가져옴.
    void OnResOutStroageItem_Game(object obj)
    {

        // Reverse of the storage-in handler. Equipment loses its storage flag, stackable counts
        // move from nStorageCnt back to nCount, and the weight again comes from the server.
        Fun.FunDebug.Log("OnResOutStroageItem_Game");

        var data = obj as quarotor.ResOutStroageItem;
        Fun.FunDebug.Log("Out StroageItem - type: {0}, Item Index : {1}, Iuid : {2}. count : {3}"
                         , data.infoStroageItem.eItemType
                         , data.infoStroageItem.nItemId
                         , data.infoStroageItem.nIuid
                         , data.infoStroageItem.nCount);

        //장비아이템을 보관했을경우
        if (data.infoStroageItem.eItemType == ItemType.Equip)
        {
            NetData.EquipItemData target = Immortal<NetData>.instance.GetEquipitem(data.infoStroageItem.nIuid);
            if (target != null)
            {
                target.isStorage = false;
            }
            else
            {
                Debug.Log("보유중이지 않은 아이템을 창고에서 꺼내려함. Error!");
            }
        }
        //다른 종류의 아이템을 보관시킴.
        else if (data.infoStroageItem.eItemType != ItemType.Cost)
        {
            NetData.ItemData target = Immortal<NetData>.instance.GetItem(data.infoStroageItem.nItemId);
            if (target != null)
            {
                // Example: with 7 held and 3 stored, taking out 3 gives 10 held and 0 stored.
                target.nCount += (int)data.infoStroageItem.nCount;
                target.nStorageCnt -= (int)data.infoStroageItem.nCount;
            }
            else
            {
                Debug.Log("보유중이지 않은 아이템을 창고에서 꺼내려함. Error!");
            }
        }

        // Set whether or not the item was found, so the weight display follows the server even
        // when the lookup fails.
        Immortal<NetData>.instance._nCurrentWeight = data.infoStroageItem.nCurrentWeight;
    }

    void OnNotiNormalAttendance_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiNormalAttendance_Game");
        // Only logs the type, id and count. The whole message is handed to the attendance list,
        // which decides how to record it.
        var data = obj as quarotor.NotiNormalAttendance;

        Fun.FunDebug.Log("Normal Attendance - type: {0}, Index : {1}, Count : {2}"
                        , data.nType
                        , data.nAttendanceId
                        , data.nCount);

        Immortal<NetData>.instance._listAttendanceData.AddNormalAttendanceData(data);
    }

    void OnNotiChainAttendance_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiChainAttendance_Game");
        // Mirrors the normal attendance handler but goes through AddChainAttendanceData, so chain
        // attendance stays separate from normal attendance.
        var data = obj as quarotor.NotiChainAttendance;

        Fun.FunDebug.Log("Chain Attendance - type: {0}, Index : {1}, Count : {2}"
                        , data.nType
                        , data.nAttendanceId
                        , data.nCount);

        Immortal<NetData>.instance._listAttendanceData.AddChainAttendanceData(data);
    }

    /// <summary>
    /// Consumes the listed material runes, adds the resulting rune as a new record, and then
    /// applies the cost through SetChange.
    /// </summary>
    void OnResRuneChange_Game(object obj)
    {
        Fun.FunDebug.Log("OnResRuneChange_Game");
        var data = obj as quarotor.ResRuneChange;

        Fun.FunDebug.Log("Change Rune - nRuneIuid: {0}, nItemId : {1}, infoChangeMoney : {2}, nOptionId : {3}"
                        , data.nRuneIuid
                        , data.nItemId
                        , data.infoChangeMoney
                        , data.nOptionId);

        // Each material is removed by its unique id, one call per entry. An empty list removes
        // nothing.
        for (int i = 0; i < data.listMaterialIuid.Count; i++)
        {
            Immortal<NetData>.instance.RemoveRuneItem(data.listMaterialIuid[i]);
        }

        // The result rune gets the id, unique id and option id from the response. Its page and
        // slot start unset until it is placed.
        NetData.RuneItemData newRuneItemData = new NetData.RuneItemData();
        newRuneItemData.nItemId = data.nItemId;
        newRuneItemData.nIuid = data.nRuneIuid;
        newRuneItemData.nOptionID = data.nOptionId;
        newRuneItemData.eRunePage = RuneSlotType.RuneSlotType_None;    //바뀔때는 개별삽입이기에 일단 0으로세팅
        newRuneItemData.nSlot = 0;  //바뀔때는 개별삽입이기에 일단 0으로세팅

        Immortal<NetData>.instance.AddRuneItem(newRuneItemData);

        Immortal<NetData>.instance._AssetData.SetChange(data.infoChangeMoney);
    }

    /// <summary>
    /// Applies a costume change to the unit found by suid, picks the model resource to show, and
    /// for the player's own unit also takes the server's stats and HP/MP. A unit not present in
    /// CharacterMgr is skipped, including those stat updates.
    /// </summary>
    void OnNotiCostume_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiCostume_Game");
        var data = obj as quarotor.NotiCostume;

        Fun.FunDebug.Log("OnNotiCostume_Game - suid: {0}, itemid : {1}"
                       , data.nSuid
                       , data.nItemId);

        Unit unit = Immortal<CharacterMgr>.instance.GetUnit((uint)data.nSuid);

        if (unit != null)
        {
            // The costume item id is stored before the model is chosen, so a value of 0 also
            // clears the stored costume.
            unit.MainUnitData.nEquipCostume = data.nItemId;

            uint resourceID = 0;
            //인벤으로 돌아가는 경우
            if (data.nItemId == 0)
            {
                // Find returns the first buff whose table type is TransformPotion. Its
                // BuffSudIndex selects the transform info, so a transformed unit keeps its
                // transformed look when its costume comes off.
                Buff buffHistory = unit._BuffController.Buffs.Find(delegate (Buff inBuff) { return inBuff.BuffTable.buffType == (int)landario.BuffType.TransformPotion; });
                if (buffHistory != null)
                {
                    resourceID = Immortal<LowDataMgr>.instance.GetTransformInfo(buffHistory.BuffData.BuffSudIndex).resourceId;
                }
                else
                {
                    // With no costume and no transform buff active, the unit falls back to its
                    // default resource.
                    resourceID = unit._ResourceInfo_Default.resourceId;
                }
            }
            else
            {
                // A non-zero item id picks the resource from the costume's own unit data.
                resourceID = Immortal<LowDataMgr>.instance.GetResourceUnitData(data.nItemId).resourceId;
            }
            // Runs for every unit found, before the main-unit check, so other players' units also
            // show the new look.
            unit.ChangeModel(resourceID);

            // Only the player's own unit raises the UI event with the chosen resource id. Only it
            // takes the PVP and PVE stats and HP/MP from the message.
            if (unit.nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
            {
                Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.setMainUnitChar, resourceID);

                Immortal<NetData>.instance.MainUnit.SetStat(data.infoStatPVP, eStatusType.PVP);
                Immortal<NetData>.instance.MainUnit.SetStat(data.infoStatPVE, eStatusType.PVE);
                Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(data.infoHpMp);
            }
        }
    }

    void OnNotiWeightPenalty_Game(object obj)
    {
        Fun.FunDebug.Log("OnNotiWeightPenalty_Game");
        var data = obj as quarotor.NotiWeightPenalty;

        Fun.FunDebug.Log("OnNotiWeightPenalty_Game - isApplyPenalty: {0}"
                        , data.isApplyPenalty);

        // The server's isApplyPenalty flag goes straight into the setWeightDebuff event. No copy
        // of it is kept here.
        Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.setWeightDebuff, data.isApplyPenalty);
    }

    /// <summary>
    /// Applies a tutorial completion: level and exp gains first, then each reward item by its type,
    /// then the gathered currency, and last the tutorial id marked as cleared. Currency rewards are
    /// collected in tempCost and applied with one SetChange after the loop, not one call per item.
    /// </summary>
    void OnResTutorialComplete_Game(object obj)
    {
        Fun.FunDebug.Log("OnResTutorialComplete_Game");
        var data = obj as quarotor.ResTutorialComplete;

        // The level gain is applied only when present and positive. The effect, sound and UI call
        // run once however many levels were gained. Example: nLv 9 with nAddLevel 2 becomes 11,
        // and UIMgr gets 11.
        if (data.nAddLevelSpecified && data.nAddLevel > 0)
        {
            Immortal<NetData>.instance.MainUnit.nLv += data.nAddLevel;

            // The stats and HP/MP in the message replace the client's values, so they already
            // reflect the new level.
            Immortal<NetData>.instance.MainUnit.SetStat(data.infoStatPVP, eStatusType.PVP);
            Immortal<NetData>.instance.MainUnit.SetStat(data.infoStatPVE, eStatusType.PVE);
            Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(data.infoHpMp);

            Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01", null, null);
            Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame");
            UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);

        }
        if (data.nAddExpSpecified && data.nAddExp != 0)
        {
            Immortal<NetData>.instance.MainUnit.nExp += data.nAddExp;
            // The event depends on whether levels were gained. With nAddLevel 0 only the exp
            // display is refreshed; otherwise the full status and user info are refreshed.
            if (data.nAddLevel == 0)
            {
                Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.refreshEXP, null);
            }
            else
            {
                Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.refreshUserStatus, null);
                Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.UserinfoUpdate, null);
            }
        }

        NetData.ChangeMonyInfo_Client tempCost = new NetData.ChangeMonyInfo_Client();
        for (int i = 0; i < data.listRewardItem.Count; i++)
        {
            Fun.FunDebug.Log("OnResTutorialComplete_Game - nTutorialId: {0}, Reward ItemId : {1}, nCurrentWeight : {2}"
                        , data.nTutorialId
                        , data.listRewardItem[i]
                        , data.nCurrentWeight
                        );

            // For currency rewards, nItemGroup carries the cost type. It is cast through int to
            // CostType and added to tempCost.
            if (data.listRewardItem[i].eItemType == ItemType.Cost)   //아이템 타입이 재화인경우 처리
            {
                tempCost.Add((CostType)(int)data.listRewardItem[i].nItemGroup, data.listRewardItem[i].nCount);
            }
            else if (data.listRewardItem[i].eItemType == ItemType.Equip)
            {
                // For equipment, nItemGroup is the slot type. Costumes go to the costume list by
                // item id; all other equipment becomes an unequipped item record in the Empty
                // slot.
                if (data.listRewardItem[i].nItemGroup != (uint)eEquipSlotType.Costume) //코스튬이 아닌것만 장비에 추가.
                {
                    NetData.EquipItemData addEquipItemData = new NetData.EquipItemData();
                    addEquipItemData.eSlot = eEquipMountSlot.Empty;
                    addEquipItemData.nIuid = data.listRewardItem[i].nIuid;
                    addEquipItemData.nItemId = data.listRewardItem[i].nItemId;
                    addEquipItemData.nEnchant = data.listRewardItem[i].nEnchant;
                    Immortal<NetData>.instance.AddEquipItem(addEquipItemData);

                    // ListGetEquipId keeps each equipment item id once. The Contains check
                    // prevents a duplicate when the same id is rewarded again.
                    if (!Immortal<NetData>.instance.ListGetEquipId.Contains(addEquipItemData.nItemId))
                    {
                        Immortal<NetData>.instance.ListGetEquipId.Add(addEquipItemData.nItemId);
                    }
                    Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.AddItemToInven, addEquipItemData);
                }
                else
                {
                    Immortal<NetData>.instance.AddCostumeList(data.listRewardItem[i].nItemId);
                }
            }
            //아이템 타입이 티켓인 경우
            else if (data.listRewardItem[i].eItemType == ItemType.Ticket)
            {
                // For tickets, nItemGroup is the ticket type. The reward count is added to the
                // free count of an existing record, or it starts a new record. Example: a free
                // count of 2 plus a reward of 3 gives 5.
                NetData.TicketData ticket = Immortal<NetData>.instance.GetTicket((eTicket)(int)data.listRewardItem[i].nItemGroup);

                if (ticket != null)
                {
                    ticket.FreeRemainCount += (uint)data.listRewardItem[i].nCount;
                }
                else
                {

                    ticket = new NetData.TicketData();
                    ticket.TicketType = (eTicket)(int)data.listRewardItem[i].nItemGroup;
                    ticket.FreeRemainCount = (uint)data.listRewardItem[i].nCount;
                    Immortal<NetData>.instance.SetTicketData(ticket);
                }
            }
            else if (data.listRewardItem[i].eItemType == ItemType.Rune)
            {
                // Rune rewards are added as new unplaced records keyed by their iuid, with
                // nAddOption as the option id. The rune page UI is told to update once per rune.
                Debug.Log("Add Rune : " + data.listRewardItem[i].nItemId);
                NetData.RuneItemData newRuneItemData = new NetData.RuneItemData();
                newRuneItemData.nItemId = data.listRewardItem[i].nItemId;
                newRuneItemData.nIuid = data.listRewardItem[i].nIuid;
                newRuneItemData.nOptionID = data.listRewardItem[i].nAddOption;
                newRuneItemData.eRunePage = RuneSlotType.RuneSlotType_None;    //바뀔때는 개별삽입이기에 일단 0으로세팅
                newRuneItemData.nSlot = 0;  //바뀔때는 개별삽입이기에 일단 0으로세팅

                Immortal<NetData>.instance.AddRuneItem(newRuneItemData);
                Singleton<EventListner>.instance.TriggerEvent(EventListner.EventName.RunePageUpdate);
            }
            else
            {
                // Any other item type stacks by item id. An existing record's count grows;
                // otherwise a new record is created with the reward count.
                NetData.ItemData tutorialRewardItemData = Immortal<NetData>.instance.GetItem(data.listRewardItem[i].nItemId);

                if (tutorialRewardItemData != null)
                {
                    tutorialRewardItemData.nCount += data.listRewardItem[i].nCount;
                }
                else
                {

                    tutorialRewardItemData = new NetData.ItemData();
                    tutorialRewardItemData.nItemId = data.listRewardItem[i].nItemId;
                    tutorialRewardItemData.nCount = data.listRewardItem[i].nCount;
                    Immortal<NetData>.instance.AddItem(tutorialRewardItemData);
                }
            }
        }

        // Applied once after the loop. This happens even when tempCost stayed empty because no
        // currency was rewarded.
        Immortal<NetData>.instance._AssetData.SetChange(tempCost);
        Immortal<NetData>.instance.ListClearTutorialIdx.Add(data.nTutorialId);
    }

    /// <summary>
    /// Copies the current relay event's id, step and remaining time into the shared relay info. The
    /// step is cast to ushort to fit the relay info field.
    /// </summary>
    void OnResEventRelayInfo_Game(object obj)
    {
        Fun.FunDebug.Log("OnResEventRelayInfo_Game");
        var data = obj as quarotor.ResEventRelayInfo;

        Fun.FunDebug.Log("OnResEventRelayInfo_Game - nEventId: {0}, nStep : {1}, nRemainTime : {2}"
                        , data.infoEventRelay.nEventId
                        , data.infoEventRelay.nStep
                        , data.infoEventRelay.nRemainTime);

        Immortal<NetData>.instance._relayEventInfo.EventId = data.infoEventRelay.nEventId;
        Immortal<NetData>.instance._relayEventInfo.Step = (ushort)data.infoEventRelay.nStep;
        Immortal<NetData>.instance._relayEventInfo.RemainTime = data.infoEventRelay.nRemainTime;
    }

    /// <summary>
    /// After a step reward is claimed, the server sends the next step's info. It replaces the relay
    /// info the same way the info response does, and no reward items are applied here.
    /// </summary>
    void OnResEventRelayReward_Game(object obj)
    {
        Fun.FunDebug.Log("OnResEventRelayReward_Game");
        var data = obj as quarotor.ResEventRelayReward;

        Fun.FunDebug.Log("OnResEventRelayReward_Game - nEventId: {0}, nStep : {1}, nRemainTime : {2}"
                        , data.infoNextEventRelay.nEventId
                        , data.infoNextEventRelay.nStep
                        , data.infoNextEventRelay.nRemainTime);

        Immortal<NetData>.instance._relayEventInfo.EventId = data.infoNextEventRelay.nEventId;
        Immortal<NetData>.instance._relayEventInfo.Step = (ushort)data.infoNextEventRelay.nStep;
        Immortal<NetData>.instance._relayEventInfo.RemainTime = data.infoNextEventRelay.nRemainTime;
    }

    /// <summary>
    /// Replaces the relay info exactly as the single-reward handler does. The money change from
    /// claiming every reward is then applied last through SetChange.
    /// </summary>
    void OnResEventRelayAllReward_Game(object obj)
    {
        Fun.FunDebug.Log("OnResEventRelayAllReward_Game");
        var data = obj as quarotor.ResEventRelayAllReward;

        Fun.FunDebug.Log("OnResEventRelayAllReward_Game - nRuby: {0}, nStep: {1}, nRemainTime: {2}"
                        , data.infoChangeMoney.nRuby
                        , data.infoNextEventRelay.nStep
                        , data.infoNextEventRelay.nRemainTime);

        Immortal<NetData>.instance._relayEventInfo.EventId = data.infoNextEventRelay.nEventId;
        Immortal<NetData>.instance._relayEventInfo.Step = (ushort)data.infoNextEventRelay.nStep;
        Immortal<NetData>.instance._relayEventInfo.RemainTime = data.infoNextEventRelay.nRemainTime;

        Immortal<NetData>.instance._AssetData.SetChange(data.infoChangeMoney);
    }
}
