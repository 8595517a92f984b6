/*
 * Handles decoded server messages for the party, store payments, packages, guild, PvP, revival,
 * chat and quest-scroll features. Each handler receives the message as object, casts it with `as`
 * to its own message type, and mostly reads its fields without a null check, so the dispatcher
 * must pass the matching type. Results are written into shared state held by Immortal<NetData>,
 * Immortal<CharacterMgr> and Immortal<LowDataMgr>. Named events raised through
 * Singleton<EventListner> come after those writes, so listeners that read the state on the event
 * see the new values.
 */
using Fun;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using quarotor;
using landario;

public partial class RecvHandler
{
    #region Party

    /// <summary>
    /// Party member updates apply only when the message's party id equals the party held in
    /// NetData; notices for any other party are logged and then dropped.
    /// </summary>
    void OnNotifyPartyMemberInfoChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyMemberInfoChange_Game");
        NotiPartyMemberInfoChange info = obj as NotiPartyMemberInfoChange;
        FunDebug.Log("Change Party Member Level : {0}", info.infoMember.nLevel);        

        if( Immortal<NetData>.instance._partyInfo.nPartyIdx == info.nPartyId )
        {
            Immortal<NetData>.instance._partyInfo.SetMember(info.infoMember);
            // Raised after SetMember so the party UI rebuilds from the updated member data; the
            // payload is null.
            Singleton<EventListner>.instance.TriggerEvent<object>("SetPartyInfo", null);
        }                     
    }

    #endregion

    #region OneStore
    /// <summary>
    /// Takes the product id from the transaction id: strTID is split on '_' and the third part is
    /// parsed as a uint, so "x_y_123_z" gives 123. strTID must have at least three parts. If the
    /// third part is not a valid uint, the method returns before the payment id is stored or a
    /// payment is requested.
    /// </summary>
    void OnResponseOneStoreCashPaymentTID_Game(object obj)
    {
        FunDebug.Log("OnResponseOneStoreCashPaymentTID_Game");

        ResOneStoreCashPaymentTID info = obj as ResOneStoreCashPaymentTID;

        FunDebug.Log("strTID : {0}", info.strTID);

        string[] strTIDAry = info.strTID.Split(new char[] { '_' });

        uint nProductId = 0;

        if( uint.TryParse( strTIDAry[2], out nProductId ) == false )
        {
            return;
        }

        // The payment id is stored on MinNativeMgr before RequestPaymenet starts, so it is already
        // in place when the native payment flow runs.
        Immortal<MinNativeMgr>.instance.nPaymentId = info.nPaymentId;
        Immortal<MinNativeMgr>.instance.RequestPaymenet( nProductId, info.strTID, (NativeData naviteData) =>
        {
            if( naviteData.Success == false )
            {
                return;
            }            
        } );
    }

    /// <summary>
    /// The verify response only logs its status; no client state changes here.
    /// </summary>
    void OnResponseOneStoreCashPaymentVerify_Game(object obj)
    {
        FunDebug.Log("OnResponseOneStoreCashPaymentVerify_Game");

        ResOneStoreCashPaymentVerify info = obj as ResOneStoreCashPaymentVerify;

        FunDebug.Log("nStatus : {0}", info.nStatus);
     
    }
    /// <summary>
    /// The whole monthly goods record is passed to AddMyPackageInfo, unlike the growth update
    /// below, which passes the package id and step separately.
    /// </summary>
    void OnNotifyMonthlyGoodsUpdate_Game(object obj)
    {
        FunDebug.Log("OnNotifyMonthlyGoodsUpdate_Game");

        NotiMonthlyGoodsUpdate info = obj as NotiMonthlyGoodsUpdate;
        FunDebug.Log("info.infoMonthlyGoods.nPackageId : {0}, Step : {1}", info.infoMonthlyGoods.nPackageId, info.infoMonthlyGoods.nStep);
        Immortal<NetData>.instance.AddMyPackageInfo(info.infoMonthlyGoods);
    }
    #endregion

    #region Coupon
    /// <summary>
    /// Shows a toast whose text is the title of a fixed locale entry; no field of the response is
    /// read.
    /// </summary>
    void OnResponseUseCoupon_Game(object obj)
    {
        FunDebug.Log("OnResponseUseCoupon_Game");

        ResUseCoupon info = obj as ResUseCoupon;

        Immortal<UIMgr>.instance.ShowToastMessagePanel( Immortal<LowDataMgr>.instance.GetLocale( 70405u ).title );
    }

    #endregion

    /// <summary>
    /// Disconnects first through ClearClient, then chooses the popup text: GAMESERVER_ERROR uses
    /// locale entry 12 and every other exit type uses entry 11. Confirming the popup calls
    /// Application.Quit, which Unity ignores when running in the editor.
    /// </summary>
    void OnNotifyExitServer_Game(object obj)
    {
        FunDebug.Log("OnResponseUseCoupon_Game");

        NotiExitServer info = obj as NotiExitServer;

        Immortal<MClient>.instance.ClearClient();

        // These start empty but are overwritten by whichever branch runs, so the popup always gets
        // locale text.
        string strTitle = string.Empty;
        string strDesc = string.Empty;
        
        if (info.eType == ServerExitType.GAMESERVER_ERROR)
        {
            strTitle = Immortal<LowDataMgr>.instance.GetLocale(12).title;
            strDesc = Immortal<LowDataMgr>.instance.GetLocale(12).desc;
        } else
        {
            strTitle = Immortal<LowDataMgr>.instance.GetLocale(11).title;
            strDesc = Immortal<LowDataMgr>.instance.GetLocale(11).desc;
        }
        
        UIMgr.OpenPopup(strTitle, strDesc, () =>
        {
            Application.Quit();
        }, null, "확인");
    }

    void OnNotifyWaitingCountRefresh_Game(object obj)
    {
        FunDebug.Log("OnNotifyWaitingCountRefresh_Game");

        NotiWaitingCountRefresh info = obj as NotiWaitingCountRefresh;

        Debug.Log("Waiting Coun : " + info.nWaitingCount);
        // The count is stored in NetData before the event fires, so a listener can read it from
        // either place.
        Immortal<NetData>.instance.ConnectWaitCount = info.nWaitingCount;
        Singleton<EventListner>.instance.TriggerEvent("UpdateWaitCount",(object)info.nWaitingCount);
    }

    /// <summary>
    /// Puts an already-dead unit into the Dying state. The check skips units already Dying, so a
    /// repeated notice does not restart that state. GetUnit must return a unit, because its result
    /// is used without a null check.
    /// </summary>
    void OnNotifyAlreadyDie_Game(object obj)
    {
        FunDebug.Log("OnNotifyAlreadyDie_Game");

        NotiAlreadyDie info = obj as NotiAlreadyDie;

        Unit targetUnit = Immortal<CharacterMgr>.instance.GetUnit(info.nSuid, true);

        if( targetUnit.CurrentState != UnitState.Dying)
            targetUnit.ChangeState(UnitState.Dying, true);
    }
    #region PvpReward
    /// <summary>
    /// Only PRT_Reward changes currencies, through SetChange, and reports the honor amount
    /// formatted with "N0" (12345 shows as "12,345" under an English culture). The three streak
    /// types only post a fixed chat message. Any other reward type is ignored.
    /// </summary>
    void OnNotifyPvpReward_Game(object obj)
    {
        FunDebug.Log("OnNotifyPvpReward_Game");

        NotiPvpReward info = obj as NotiPvpReward;

        if( info.ePvpRewardType == PvpRewardType.PRT_Reward )
        {
            Immortal<NetData>.instance._AssetData.SetChange( info.infoChangeMoney );

            ChatMgr.SendNormalSystemMsg( string.Format( Immortal<LowDataMgr>.instance.GetLocale( 70488 ).title, info.infoChangeMoney.nHonor.ToString( "N0" ) ) );
        }
        else if( info.ePvpRewardType == PvpRewardType.WIN_STREAK_REWARD )
        {
            ChatMgr.SendNormalSystemMsg( Immortal<LowDataMgr>.instance.GetLocale( 70489 ).title );
        }
        else if( info.ePvpRewardType == PvpRewardType.WIN_STREAK_LAST_REWARD )
        {
            ChatMgr.SendNormalSystemMsg( Immortal<LowDataMgr>.instance.GetLocale( 70490 ).title );
        }
        else if( info.ePvpRewardType == PvpRewardType.LOSE_STREAK_LAST_REWARD )
        {
            ChatMgr.SendNormalSystemMsg( Immortal<LowDataMgr>.instance.GetLocale( 70494 ).title );
        }
    }
    #endregion

    #region ChangeMoney
    /// <summary>
    /// Applies a server-side currency change directly to the asset data; no event or log is raised
    /// here.
    /// </summary>
    void OnNotifyChangeMoney(object obj)
    {        
        NotiChangeMoney info = obj as NotiChangeMoney;

        Immortal<NetData>.instance._AssetData.SetChange(info.infoChangeMoney);
    }

    #endregion

    void OnResponsePong_Game(object obj)
    {        
    }

    #region Growth

    /// <summary>
    /// Growth steps are recorded through the same package store as monthly goods, keyed by package
    /// id with the new step.
    /// </summary>
    void OnNotifyGrowthInfoUpdate_Game(object obj)
    {
        FunDebug.Log("OnNotifyGrowthInfoUpdate_Game");
        NotiGrowthInfoUpdate info = obj as NotiGrowthInfoUpdate;
        Immortal<NetData>.instance.AddMyPackageInfo(info.nPackageId, info.nStep);
    }

    void OnNotifyMonthlyGoodsEnd_Game(object obj)
    {
        FunDebug.Log("OnNotifyMonthlyGoodsEnd_Game");
        NotiMonthlyGoodsEnd info = obj as NotiMonthlyGoodsEnd;
        FunDebug.Log("nPackageId - {0}", info.nPackageId);
        // The monthly end notice's package id is cast to uint before removal; the growth end
        // handler below passes its id as it is.
        Immortal<NetData>.instance.RemoveMyPackage((uint)info.nPackageId);
    }

    void OnNotifyGrowthEnd_Game(object obj)
    {
        FunDebug.Log("OnNotifyGrowthEnd_Game");
        NotiGrowthEnd info = obj as NotiGrowthEnd;
        FunDebug.Log("nPackageId - {0}", info.nPackageId);
        Immortal<NetData>.instance.RemoveMyPackage(info.nPackageId);
    }
    #endregion

    /// <summary>
    /// Updates the emblem and background in the player's own guild record when one exists. It then
    /// pushes the same values to every listed guild member that has a spawned unit and refreshes
    /// that unit's name plate. Members with no unit are skipped. The GuildEmblemChange event fires
    /// even when there is no guild record or member list.
    /// </summary>
    void OnNotifyGuildIconChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyGuildIconChange_Game");
        NotiGuildIconChange info = obj as NotiGuildIconChange;

        FunDebug.Log("nEmblem - {0}, BackGround : {1}", info.nEmblem, info.nBackGround);


        if ( Immortal<NetData>.instance._userGuildData != null)
        {
            Immortal<NetData>.instance._userGuildData.nBackGround = info.nBackGround;
            Immortal<NetData>.instance._userGuildData.nIcon = info.nEmblem;
        }
        CharacterMgr charMgr = Immortal<CharacterMgr>.instance;
        List<NetData.GuildMemberData> memInfo = Immortal<NetData>.instance._userGuildMemberList;
        if ( memInfo != null )
        {
            for ( int i = 0; i < memInfo.Count; i ++ )
            {
                // Units are looked up by character id, cast down to uint. A member whose unit is
                // not currently in the scene returns null and is skipped.
                Unit ownerUnit = charMgr.GetUnit_Cuid((uint)memInfo[i].nCuid);
                if (ownerUnit != null)
                {
                    ownerUnit.MainUnitData.nEmeblem = (int)info.nEmblem;
                    ownerUnit.MainUnitData.nBackGround = (int)info.nBackGround;
                    charMgr.updateUnitNameUI(ownerUnit);
                }
            }
        }


        Singleton<EventListner>.instance.TriggerEvent("GuildEmblemChange", null);
    }


    #region Colosseum
    void OnNotifyColosseumInfoClear_Game(object obj)
    {
        FunDebug.Log("OnNotifyColosseumInfoClear_Game");

        NotiColosseumInfoClear info = obj as NotiColosseumInfoClear;

        FunDebug.Log("nKill - {0}, nDeath : {1}, score : {2}, ranking : {3}", info.nKill, info.nDeath, info.nScore, info.nLastRanking);

        // All four colosseum values are copied onto the main unit before DailyDungeonRefresh
        // fires, so the refreshed view reads the cleared values.
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumScore = info.nScore;
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumKillCount = info.nKill;
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumDeathCount = info.nDeath;
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumLastRanking = info.nLastRanking;

        Singleton<EventListner>.instance.TriggerEvent("DailyDungeonRefresh", null);
    }
    #endregion

    void OnResponseSetPushKey_Game(object obj)
    {
    }
    /// <summary>
    /// Resets the buy counts of every store entry whose low data has buyTime 7. The entries stay in
    /// the dictionary with their counts set to 0 rather than being removed. For example, {101:3,
    /// 202:1}, where only 101 has buyTime 7, becomes {101:0, 202:1}. Keys without store low data
    /// are left unchanged.
    /// </summary>
    void OnNotifyInitWeeklyPackage_Game(object obj)
    {
        List<uint> listInfo = new List<uint>();

        Dictionary<uint, uint> tempDic = Immortal<NetData>.instance.dic_userStoreBuyCnt;

        // Matching keys are collected in this first pass and written in the second. This leaves
        // the dictionary unchanged while its enumerator is in use, because writing through the
        // indexer during enumeration can invalidate the enumerator.
        Dictionary<uint, uint>.Enumerator iter = tempDic.GetEnumerator();

        while( iter.MoveNext() )
        {
            uint storeId = iter.Current.Key;

            StoreLowData.DataInfo storeData = Immortal<LowDataMgr>.instance.GetStoreData(storeId);
            if (storeData != null && storeData.buyTime == 7) // 주간 패키지
            {
                if (tempDic.ContainsKey(storeData.storeId))
                {
                    listInfo.Add(storeData.storeId);
                }
            }
        }
        
        // Second pass: the ContainsKey check ensures only keys already present are written, so no
        // new entries are created.
        for( int i = 0; i < listInfo.Count; i ++ )
        {
            if( tempDic.ContainsKey( listInfo[i] ) )
            {
                tempDic[listInfo[i]] = 0;
            }
        }      

        Singleton<EventListner>.instance.TriggerEvent("StoreItemCountUpdate", null);
    }

    /// <summary>
    /// Uses the same two-pass reset as the weekly handler, but matches buyTime 28 or more, so
    /// entries with 28, 30 or 31 are all reset to 0.
    /// </summary>
    void OnNotifyInitMonthlyPackage_Game(object obj)
    {
        List<uint> listInfo = new List<uint>();

        Dictionary<uint, uint> tempDic = Immortal<NetData>.instance.dic_userStoreBuyCnt;

        Dictionary<uint, uint>.Enumerator iter = tempDic.GetEnumerator();

        while (iter.MoveNext())
        {
            uint storeId = iter.Current.Key;

            StoreLowData.DataInfo storeData = Immortal<LowDataMgr>.instance.GetStoreData(storeId);
            if (storeData != null && storeData.buyTime >= 28) // 월간 패키지
            {
                if (tempDic.ContainsKey(storeData.storeId))
                {
                    listInfo.Add(storeData.storeId);
                }
            }
        }

        for (int i = 0; i < listInfo.Count; i++)
        {
            if (tempDic.ContainsKey(listInfo[i]))
            {
                tempDic[listInfo[i]] = 0;
            }
        }              

        Singleton<EventListner>.instance.TriggerEvent("StoreItemCountUpdate", null);
    }

    /// <summary>
    /// The new nickname is only logged; nothing is stored here.
    /// </summary>
    void OnResponseNickNameChangeUseItem_Game(object obj)
    {
        FunDebug.Log("OnResponseNickNameChangeUseItem_Game");
        ResNickNameChangeUseItem info = obj as ResNickNameChangeUseItem;
        Debug.Log("Change NickName : " + info.strChangeNick);
    }

    /// <summary>
    /// The deleted item's nCount is added to the held count, so it works as a signed change. If the
    /// count stays above 0, AddItemToInven fires with the item; at 0 or below, ItemUpdate fires
    /// instead. Nothing changes when infoDeleteItem is null or the item is not in the inventory.
    /// </summary>
    void OnResponseGuildNameChangeUseItem_Game(object obj)
    {
        FunDebug.Log("OnResponseGuildNameChangeUseItem_Game");
        ResGuildNameChangeUseItem info = obj as ResGuildNameChangeUseItem;

        if (info.infoDeleteItem != null)
        {
            Debug.Log("Use Item Id : " + info.infoDeleteItem.nItemId);
            NetData.ItemData item = Immortal<NetData>.instance.GetItem(info.infoDeleteItem.nItemId);
            if (item != null)
            {
                item.nCount += info.infoDeleteItem.nCount;
                // 사용가능한값 남은게있는경우에는 이벤트
                if (item.nCount > 0)
                    Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", item);
                else
                    Singleton<EventListner>.instance.TriggerEvent("ItemUpdate", null);
            }

        }
    }

    /// <summary>
    /// The player's own guild name, and the GuildNameChange event, change only when the guild id
    /// matches the player's guild. Every usable unit in the scene whose guild id matches is
    /// renamed, whether or not it is in the player's guild.
    /// </summary>
    void OnNotifyGuildNameChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyGuildNameChange_Game");
        NotiGuildNameChange info = obj as NotiGuildNameChange;

        Debug.Log("Guild Name Change - Guild Id : " + info.nGuildIdx + ", New Name : " + info.strGuildName);

        if (Immortal<NetData>.instance._userGuildData != null && Immortal<NetData>.instance._userGuildData.nGuildId == info.nGuildIdx)
        {
            Immortal<NetData>.instance._userGuildData.strName = info.strGuildName;
            Singleton<EventListner>.instance.TriggerEvent("GuildNameChange", null);
        }

        CharacterMgr charMgr = Immortal<CharacterMgr>.instance;
        // Null slots in AllUnits are skipped first, so the Usable and guild id checks never touch
        // a missing unit.
        for( int i = 0; i < charMgr.AllUnits.Count; i ++ )
        {
            if ( charMgr.AllUnits[i] == null)
                continue;

            if (!charMgr.AllUnits[i].Usable || charMgr.AllUnits[i].MainUnitData.nGuildId != info.nGuildIdx)
                continue;

            charMgr.AllUnits[i].MainUnitData.strGuildName = info.strGuildName;
            charMgr.updateUnitNameUI(charMgr.AllUnits[i]);
        }
    }

    /// <summary>
    /// Same two-pass reset as the weekly and monthly handlers, matching store entries whose buyTime
    /// is exactly 1.
    /// </summary>
    void OnNotifyInitDailyPackage_Game(object obj)
    {
        List<uint> listInfo = new List<uint>();

        Dictionary<uint, uint> tempDic = Immortal<NetData>.instance.dic_userStoreBuyCnt;

        Dictionary<uint, uint>.Enumerator iter = tempDic.GetEnumerator();

        while (iter.MoveNext())
        {
            uint storeId = iter.Current.Key;

            StoreLowData.DataInfo storeData = Immortal<LowDataMgr>.instance.GetStoreData(storeId);

            if (storeData != null && storeData.buyTime == 1) // 일간 패키지
            {
                if (tempDic.ContainsKey(storeData.storeId))
                {
                    listInfo.Add(storeData.storeId);
                }
            }
        }

        for (int i = 0; i < listInfo.Count; i++)
        {
            if( tempDic.ContainsKey(listInfo[i]))
            {
                tempDic[listInfo[i]] = 0;
            }
        }

        Singleton<EventListner>.instance.TriggerEvent("StoreItemCountUpdate", null);
    }

    /// <summary>
    /// Rebuilds a revived unit's data and buffs, then places it according to the game mode and
    /// plays the resurrection effect. If the revived character is the main unit, the death panel
    /// closes and a chat line and toast are shown. Modes other than those listed still get their
    /// data and effect updated, but no repositioning.
    /// </summary>
    void OnNotifyAutoRevival_Game(object obj)
    {
        NotiAutoRevival info = obj as NotiAutoRevival;

        // In ABYSS, a Player or USER_LEADER on the player's own team has its team id set to 0
        // before data.Set copies the revival info. The change therefore lands in the stored unit
        // data.
        if(G_GameInfo.GameMode == GAME_MODE.ABYSS)
        {
            if (Immortal<NetData>.instance.nMyTeamid == info.infoRevivalChar.nTeamId)
            {
                if (info.infoRevivalChar.eCharType == CharacterType.Player || info.infoRevivalChar.eCharType == CharacterType.USER_LEADER)
                    info.infoRevivalChar.nTeamId = 0;
            }
        }

        // The suid is cast to int for this lookup, and the result is used without a null check, so
        // the unit data must already exist.
        NetData.UnitData data = Immortal<NetData>.instance.GetGameUnitData((int)info.infoRevivalChar.nSuid);
        data.Set( info.infoRevivalChar );
        data.StartState = UnitState.Idle;

        // Each buff in the message is queued as a start buff for this suid. The old buffs on a
        // live unit are cleared just below, so only these queued buffs remain.
        for( int i = 0; i < info.infoRevivalChar.listBuff.Count; i ++ )
        {
            Immortal<NetData>.instance.AddStartBuffData( info.infoRevivalChar.nSuid, info.infoRevivalChar.listBuff[i] );
        }

        Unit lookTargetUnit = Immortal<CharacterMgr>.instance.GetUnit(info.infoRevivalChar.nSuid, false);

        if (lookTargetUnit != null)
        {
            if(lookTargetUnit._BuffController != null)
            {
                lookTargetUnit._BuffController.Buffs.Clear();
            }

            // COLOSSEUM and OPENSTAGE revive at the position sent by the server.
            if( G_GameInfo.GameMode == GAME_MODE.COLOSSEUM || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
             {
                lookTargetUnit.gameObject.SetActive(true);
                lookTargetUnit.Revival(new Vector3(info.infoRevivalChar.infoPosition.infoPosition.x,
                                                   info.infoRevivalChar.infoPosition.infoPosition.y,
                                                   info.infoRevivalChar.infoPosition.infoPosition.z));
             }
            else if( G_GameInfo.GameMode == GAME_MODE.SINGLE)
            {
                // SINGLE revives where the unit fell. The position is read from the transform
                // before the object is reactivated.
                Vector3 diePos = lookTargetUnit.cachedTransform.position;

                lookTargetUnit.gameObject.SetActive(true);
                lookTargetUnit.Revival(diePos);
            }
            else if( G_GameInfo.GameMode == GAME_MODE.ABYSS)
            {
                // ABYSS and BLIZZARD_FIELD hand the unit to event listeners, which choose the
                // placement.
                Singleton<EventListner>.instance.TriggerEvent("AbyssRevival", lookTargetUnit);
            }
            else if( G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
            {
                Singleton<EventListner>.instance.TriggerEvent("BlizzardFieldRevival", lookTargetUnit);
            }

            // The effect option is forced on so the resurrection effect always spawns. The saved
            // value is restored right after, so the user's setting is unchanged.
            bool bArtEffect = GameDefine._GameOptionData.UseEffect;
            GameDefine._GameOptionData.UseEffect = true;
            lookTargetUnit.SpawnEffect("Fx_fairy_resurrection_01", lookTargetUnit.cachedTransform);
            GameDefine._GameOptionData.UseEffect = bArtEffect;
        }
       
        // The character id is compared as ulong against the main unit's id, so only the local
        // player's own revival closes the death panel and shows the messages.
        if (info.infoRevivalChar.nCuid == (ulong)Immortal<NetData>.instance.MainUnit.nCuid)
        {
            Singleton<EventListner>.instance.TriggerEvent("closeDeathPanel", null);

            string strMsg = Immortal<LowDataMgr>.instance.GetLocale(70451).title;// "자동 부활하였습니다.";

            ChatMgr.SendNormalSystemMsg(strMsg);

            Immortal<UIMgr>.instance.ShowToastMessagePanel( strMsg );
        }
    }

    /// <summary>
    /// Updates only buffs already known to NetData; an unknown buff id is ignored. The chat line
    /// formats the buff's locale name, the remaining use count and the remaining time, converted
    /// from seconds to a display string.
    /// </summary>
    void OnNotifyUpdateStoreBuffUseCount_Game(object obj)
    {
        FunDebug.Log("OnNotifyUpdateStoreBuffUseCount_Game");

        NotiUpdateStoreBuffUseCount info = obj as NotiUpdateStoreBuffUseCount;

        NetData.StoreBuffData buffInfo = Immortal<NetData>.instance.GetStoreBuff(info.infoStoreBuffUse.nStoreBuffId);
        if ( buffInfo != null)
        {
            buffInfo.nUseRemainCount = info.infoStoreBuffUse.nUseRemainCount;
            buffInfo.nUseRemainSec = info.infoStoreBuffUse.nUseRemainSec;

            // The modified buff record is passed back through AddStoreBuff after its counts are
            // changed.
            Immortal<NetData>.instance.AddStoreBuff(buffInfo);

            ChatMgr.SendNormalSystemMsg( string.Format( Immortal<LowDataMgr>.instance.GetLocale( 70450 ).title, Immortal<LowDataMgr>.instance.GetLocale(buffInfo._BuffInfo.storeBuffName).title, buffInfo.nUseRemainCount, UIHelper.GetTotalSecToString( info.infoStoreBuffUse.nUseRemainSec, false ) ) );
        }
    }

    void OnResponseChating_Game(object obj)
    {
        FunDebug.Log("OnResponseChating_Game");
        ResChating info = obj as ResChating;

        // The Specified flag from the protobuf message shows that the field was sent. A popup
        // appears only when a block time is present and greater than 0; an ordinary chat response
        // does nothing here.
        if( info.nBlockRemainSecSpecified == true && info.nBlockRemainSec > 0 )
        {
            string strMsg = string.Format( Immortal<LowDataMgr>.instance.GetLocale( 90015 ).title, info.strBlockReason, UIHelper.GetTotalSecToString( info.nBlockRemainSec, false ) );

            UIMgr.OpenPopup(string.Empty, strMsg, () =>
            {
                return;
            }, null, string.Empty, string.Empty, false, true );
        }
    }

    #region UpgradeClass
    /// <summary>
    /// Applies a class upgrade to the local player. The class id, stats and HP/MP on MainUnit are
    /// always updated. The leader unit's class, skill levels and cooldowns are updated only when a
    /// leader exists. Each returned equip item is rewritten in place, and its item id is added to
    /// ListGetEquipId.
    /// </summary>
    void OnResponseUpgradeClass_Game(object obj)
    {
        FunDebug.Log("OnResponseUpgradeClass_Game");

        ResUpgradeClass info = obj as ResUpgradeClass;

        Immortal<NetData>.instance.MainUnit.nCid = (int)info.nUpgradeClassId;
        if (Immortal<CharacterMgr>.instance.Leader != null)
        {
            Immortal<CharacterMgr>.instance.Leader.MainUnitData.nCid = (int)info.nUpgradeClassId;
            Immortal<CharacterMgr>.instance.Leader.UnitLowID = (int)info.nUpgradeClassId;

            // Skill levels and cooldowns are written before ReInitData, so the reinitialised
            // leader sees the new class id and skills together. These dictionary writes are inside
            // the leader check, so they are skipped when there is no leader.
            for( int i = 0; i < info.listSkill.Count; i ++ )
            {
                Immortal<NetData>.instance.MainUnit.SkillLevelDic[info.listSkill[i].nSkillId] = info.listSkill[i].nLv;
                Immortal<NetData>.instance.MainUnit.dic_SkillCool[info.listSkill[i].nSkillId] = (ulong)info.listSkill[i].nRemainCoolTimeMSec;
            }

            Immortal<CharacterMgr>.instance.Leader.ReInitData();
        }

        // 스탯 갱신
        Immortal<NetData>.instance.MainUnit.SetStat(info.infoStatPVP, eStatusType.PVP);
        Immortal<NetData>.instance.MainUnit.SetStat(info.infoStatPVE, eStatusType.PVE);
        Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(info.infoHpMp);

        for (int i = 0; i < info.listEquipItem.Count; i ++ )
        {
            FunDebug.Log("Upgrade Class Change Item - Iuid : {0}, Item Id : {1}, Enchant : {2}", info.listEquipItem[i].nIuid, info.listEquipItem[i].nItemId, info.listEquipItem[i].nEnchant);
            // GetEquipitem's result is used without a null check, so every returned iuid must
            // already be in the inventory.
            NetData.EquipItemData equipItem = Immortal<NetData>.instance.GetEquipitem(info.listEquipItem[i].nIuid);
            equipItem.nItemId = info.listEquipItem[i].nItemId;
            equipItem.nEnchant = info.listEquipItem[i].nEnchant;
            equipItem.isBlessing = info.listEquipItem[i].isHoly;
            equipItem.eSlot = NetData.convertEquipMountSlot( info.listEquipItem[i].eSlot );
            // SetTables is called after the id and enchant are assigned, so the looked-up tables
            // match the new values.
            equipItem.SetTables(equipItem.nItemId, equipItem.nEnchant);

            // The Contains check keeps ListGetEquipId free of duplicate item ids; the acquired-id
            // loop below keeps the same rule.
            if (!Immortal<NetData>.instance.ListGetEquipId.Contains(equipItem.nItemId))
                Immortal<NetData>.instance.ListGetEquipId.Add(equipItem.nItemId);
        }

        for (int i = 0; i < info.listAcquireItemId.Count; ++i)
        {
            if (!Immortal<NetData>.instance.ListGetEquipId.Contains(info.listAcquireItemId[i]))
                Immortal<NetData>.instance.ListGetEquipId.Add(info.listAcquireItemId[i]);
        }

        Singleton<EventListner>.instance.TriggerEvent("RefreshEuipSlot");
        Singleton<EventListner>.instance.TriggerEvent("refreshUserinfo", null);
    }

    /// <summary>
    /// Applies another unit's class upgrade to the first unit in the scene whose suid matches, then
    /// stops. If no unit matches, nothing changes.
    /// </summary>
    void OnNotifyUpgradeClass_Game(object obj)
    {
        FunDebug.Log("OnNotifyUpgradeClass_Game");

        NotiUpgradeClass info = obj as NotiUpgradeClass;

        List<Unit> localUnits = Immortal<CharacterMgr>.instance.AllUnits;

        for (int i = 0; i < localUnits.Count; i ++ )
        {
            if( localUnits[i] != null && localUnits[i].nSuid == (long)info.nSuid )
            {
                localUnits[i].UnitLowID = (int)info.nUpgradeClassId;
                localUnits[i].MainUnitData.nCid = (int)info.nUpgradeClassId;
                localUnits[i].ReInitData();
                break;
            }
        }
    }
    #endregion

    #region QuestScroll
    /// <summary>
    /// Registers the scroll quest with 0 as its second argument and the goal count from the
    /// response. The free and paid daily issue counts are refreshed when present. The held item
    /// count is reduced by nUseCount, and the event chosen depends on whether any of the item
    /// remains.
    /// </summary>
    void OnResponseUseQuestScroll_Game(object obj)
    {
        FunDebug.Log("OnResponseUseQuestScroll_Game");
        ResUseQuestScroll info = obj as ResUseQuestScroll;

        // 퀘스트 추가
        Immortal<NetData>.instance.AddQuestScrollInfo(info.nQuestId, 0, info.nGoalCount);

        if( info.infoToDayIssuedQuest != null)
        {
            Immortal<NetData>.instance._scrollQuestManager.FreeCnt = info.infoToDayIssuedQuest.nQuestScrollFreeIssuedCnt;
            Immortal<NetData>.instance._scrollQuestManager.PayCnt = info.infoToDayIssuedQuest.nQuestScrollChargedIssuedCnt;
        }

        NetData.ItemData usingItem = Immortal<NetData>.instance.GetItem(info.nItemId);
        if (usingItem != null)
        {
            // Unlike the guild-name handler above, the use count is subtracted here. Holding 3 and
            // using 1 leaves 2 and raises AddItemToInven.
            usingItem.nCount -= (int)info.nUseCount;

            // 사용가능한값 남은게있는경우에는 이벤트
            if (usingItem.nCount > 0)
                Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", usingItem);
            else
                Singleton<EventListner>.instance.TriggerEvent("ItemUpdate", null);

        }
    }

    /// <summary>
    /// Removes the quest locally and asks the quest list to refresh, passing true.
    /// </summary>
    void OnResponseCancelQuestScroll_Game(object obj)
    {
        FunDebug.Log("OnResponseCancelQuestScroll_Game");

        ResCancelQuestScroll info = obj as ResCancelQuestScroll;

        Immortal<NetData>.instance.RemoveQuestInfo(info.nQuestId);
        Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", true);
    }

    /// <summary>
    /// Applies a scroll quest reward: an optional level gain, an optional EXP change, then each
    /// dropped item by type. It then sets the carried weight and removes the finished quest. The
    /// quick slot and quest list are refreshed last, after the quest is gone.
    /// </summary>
    void OnResponseScrollQuestReward_Game(object obj)
    {
        FunDebug.Log("OnResponseScrollQuestReward_Game");

        ResScrollQuestReward info = obj as ResScrollQuestReward;

        // 레벨 변화
        if (info.nAddLevelSpecified && info.nAddLevel > 0)
        {
            Immortal<NetData>.instance.MainUnit.nLv += info.nAddLevel;
            Immortal<NetData>.instance.MainUnit.SetStat(info.infoStatPVP, eStatusType.PVP);
            Immortal<NetData>.instance.MainUnit.SetStat(info.infoStatPVE, eStatusType.PVE);
            Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(info.infoHpMp);

            Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01");
            Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame");

            UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);
        }

        // 경험치 보정
        if (info.nAddExpSpecified && info.nAddExp != 0)
        {
            Immortal<NetData>.instance.MainUnit.nExp += info.nAddExp;

            // The event depends on whether a level was gained. With nAddLevel 0 only refreshEXP
            // fires; with 1 or more, the broader status and user info refreshes fire instead.
            if (info.nAddLevel == 0)
            {
                Singleton<EventListner>.instance.TriggerEvent("refreshEXP", null);
            }
            else
            {
                Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus", null);
                Singleton<EventListner>.instance.TriggerEvent("UserinfoUpdate", null);
            }

            // The chat line places the EXP amount formatted with "N0" before a locale title, so
            // 1500 shows as "1,500" followed by that text.
            ChatMgr.SendNormalSystemMsg(string.Format("{0} {1}", info.nAddExp.ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale(70099).title));
        }

        // 보상        
        NetData.ChangeMonyInfo_Client changeMoney = new NetData.ChangeMonyInfo_Client();
        // Cost drops are added up in changeMoney and applied in one SetChange after the loop. The
        // other item types are added to their stores one at a time.
        for (int i = 0; i < info.listDropItem.Count; i++)
        {
            FunDebug.Log("Drop Item Info - Item Id : {0}, Item Type : {1}, Item Group : {2}, Count : {3}"
                , info.listDropItem[i].nItemId, info.listDropItem[i].eItemType, info.listDropItem[i].nItemGroup, info.listDropItem[i].nCount);

            // 재화류 및 칭호는 따로 세팅해줌.
            if (info.listDropItem[i].eItemType == ItemType.Cost)
            {
                changeMoney.Add((CostType)info.listDropItem[i].nItemGroup, info.listDropItem[i].nCount);
            }
            else if (info.listDropItem[i].eItemType == ItemType.Equip)
            {                
                // Equip drops with item group 14 go to the costume list by item id. All other
                // equip drops become unmounted equip items (slot Empty) that keep their iuid and
                // enchant.
                if (info.listDropItem[i].nItemGroup != 14)
                {
                    // 인벤쪽에 보낼 ItemData 세팅
                    NetData.EquipItemData equipItem = new NetData.EquipItemData();
                    equipItem.eSlot = eEquipMountSlot.Empty;

                    // IUID 활용
                    equipItem.nIuid = info.listDropItem[i].nIuid;
                    equipItem.nItemId = info.listDropItem[i].nItemId;
                    equipItem.nEnchant = info.listDropItem[i].nEnchant;

                    Immortal<NetData>.instance.AddEquipItem(equipItem);

                    if (!Immortal<NetData>.instance.ListGetEquipId.Contains(equipItem.nItemId))
                        Immortal<NetData>.instance.ListGetEquipId.Add(equipItem.nItemId);

                    Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", equipItem);
                }
                else
                {
                    Immortal<NetData>.instance.AddCostumeList(info.listDropItem[i].nItemId);
                }
            }
            else if (info.listDropItem[i].eItemType == ItemType.Ticket)
            {
                NetData.TicketData ticket = new NetData.TicketData();
                ticket.TicketType = (eTicket)info.listDropItem[i].nItemGroup;

                // 시간제 무제한 이용권
                if (info.listDropItem[i].nItemGroup == 2)
                    ticket.RemainTime = (float)info.listDropItem[i].nCount;
                else
                    ticket.FreeRemainCount = (uint)info.listDropItem[i].nCount;

                Immortal<NetData>.instance.AddTicketData(ticket);
            }
            else if (info.listDropItem[i].eItemType == ItemType.Rune)
            {
                // New runes are added unslotted, with page None and slot 0. RunePageUpdate fires
                // once for each rune drop.
                NetData.RuneItemData runeItem = new NetData.RuneItemData();
                runeItem.nItemId = info.listDropItem[i].nItemId;
                runeItem.nIuid = info.listDropItem[i].nIuid;
                runeItem.nOptionID = info.listDropItem[i].nAddOption;
                runeItem.eRunePage = RuneSlotType.RuneSlotType_None;
                runeItem.nSlot = 0;
                Immortal<NetData>.instance.AddRuneItem(runeItem);

                Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
            }
            else
            {
                // Other drops stack onto an existing item with the same id, or else are added as a
                // new item with the dropped count. Either way, AddItemToInven receives the
                // resulting item.
                NetData.ItemData item = Immortal<NetData>.instance.GetItem(info.listDropItem[i].nItemId);
                if (item != null)
                {
                    item.nCount += info.listDropItem[i].nCount;
                }
                else
                {
                    item = new NetData.ItemData();
                    item.nItemId = info.listDropItem[i].nItemId;
                    item.nCount = info.listDropItem[i].nCount;
                    Immortal<NetData>.instance.AddItem(item);
                }

                Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", item);
            }
        }

        // Applied even when there were no Cost drops, in which case changeMoney holds only the
        // state given by its constructor.
        Immortal<NetData>.instance._AssetData.SetChange(changeMoney);

        Immortal<NetData>.instance._nCurrentWeight = info.nCurrentWeight;

        Immortal<NetData>.instance.RemoveQuestInfo(info.nQuestId);

        Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", true);
        Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", true);
    }
    #endregion
}
