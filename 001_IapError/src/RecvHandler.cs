/*
 * Handles server responses and notifications for login, the character list, character selection
 * and stage entry. Each handler takes the decoded message as an object and casts it with `as` to
 * its protobuf-net type, so a message of another type becomes null and the first member access
 * throws NullReferenceException. Results go mostly into the shared NetData instance reached
 * through `Immortal<NetData>.instance`, with some going to ChatMgr, PlayerPrefs, GameDefine option
 * data and popups. Authentication fills the server list and auth key, the character handlers
 * maintain the account's unit list, and the select-character response rebuilds most per-character
 * state. Stage notifications add or remove other players' units and tell the minimap.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;

using quarotor;
using landario;

using ProtoBuf; //  protobuf-net
public partial class RecvHandler
{
    private bool init = false;

    Dictionary<string, MessageHandler> message_handler_ = new Dictionary<string, MessageHandler>();
    Dictionary<string, MessageHandler> message_handler_cb = new Dictionary<string, MessageHandler>();
    List<ulong> ExtractionItems = new List<ulong>();
    List<SellItemInfo> SellItems = new List<SellItemInfo>();
    private Dictionary<string, Transform> CustomSkillEffectDic = new Dictionary<string, Transform>();
    private object LockObject = new object();
    private List<MessageData> MessageDatas = new List<MessageData>();

    public RecvHandler()
    {
    }

    /// <summary>
    /// 인증 응답
    /// </summary>
    /// <param name="nResult">Result</param>
    /// <param name="listServer">서버 리스트</param>
    /// <param name="strAuthKey">인증 키</param>
    /// <param name="strSeed">시드 값</param>
    /// <param name="nLastConnectedServerId">이전에 접속한 서버 아이디</param>
    private void OnResponseAuthentication_Auth(object obj)
    {
        // Logs the running method's name, found through reflection, so the log shows which
        // response arrived.
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        darkload_auth_messages.ResAuthentication resAuthentication = obj as darkload_auth_messages.ResAuthentication;

        // A nonzero block type means the server refused the account. The branch shows a popup and
        // stores none of the auth data, so the client cannot go on to pick a server.
        if(resAuthentication.nBlockType != 0)
        {
            // Splits the remaining block seconds with integer division. For example, 93784 seconds
            // gives 93784/86400 = 1 day, (93784/3600)%24 = 26%24 = 2 hours and (93784/60)%60 =
            // 1563%60 = 3 minutes, and the leftover 4 seconds are dropped.
            string strDay = (resAuthentication.nRemainBlockSec / 60 / 60 / 24).ToString(); // 일
            string strHour = ((resAuthentication.nRemainBlockSec / 60 / 60) % 24).ToString(); // 시간
            string strMin = ((resAuthentication.nRemainBlockSec / 60) % 60).ToString(); // 분
            // The desc text of locale entry 10 is the format string, with the block reason, days,
            // hours and minutes filling placeholders {0} to {3} in that order.
            string format = string.Format(Immortal<LowDataMgr>.instance.GetLocale(10).desc, resAuthentication.strBlockReason, strDay, strHour, strMin);

            // The popup's confirm callback calls Application.Quit, so dismissing it closes the
            // application; the button label is the literal "게임종료".
            UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(10).title, format, () => { Application.Quit(); }, null, "게임종료", string.Empty, false, false);
        }
        else
        {
            // Copies the normal and night push agreement flags from the server into the local
            // option data before the server list is processed.
            GameDefine._GameOptionData.Push = resAuthentication.isNormalPushAgree;
            GameDefine._GameOptionData.NightPush = resAuthentication.isNightPushAgree;

            // Each server entry is logged and then handed to AddServerInfo; an empty list adds
            // nothing.
            for (int i = 0; i < resAuthentication.listServer.Count; ++i)
            {
                Fun.FunDebug.Log("Server List - ID : {0}, Name : {1}, Ip : {2}, Port : {3}, Ccu : {4}, Mcu : {5}", resAuthentication.listServer[i].nId, resAuthentication.listServer[i].strName,
                                                                                                                   resAuthentication.listServer[i].strIp, resAuthentication.listServer[i].nPort,
                                                                                                                   resAuthentication.listServer[i].nCurrentUserCnt, resAuthentication.listServer[i].nMaxUserCnt);

                Immortal<NetData>.instance.AddServerInfo(resAuthentication.listServer[i]);
            }

            Immortal<NetData>.instance.nAuid = resAuthentication.nAuid;
            Immortal<NetData>.instance.strAuthKey = resAuthentication.strAuthKey;
            // This runs after the loop, so the servers in this response have already gone through
            // AddServerInfo when GetServerInfo looks up the last connected server id.
            Immortal<NetData>.instance.SelectServerInfo = Immortal<NetData>.instance.GetServerInfo(resAuthentication.nLastConnectedServerId);
            Immortal<NetData>.instance.strSeed = resAuthentication.strSeed;
        }
    }

    /// <summary>
    /// 서버 리스트 갱신
    /// </summary>
    /// <param name="listServer">서버 리스트</param>
    private void OnResponseServerListRefresh_Auth(object obj)
    {
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        // Nothing is cleared before adding here, so how already-known servers are handled is left
        // to AddServerInfo.
        darkload_auth_messages.ResServerListRefresh resServerListRefresh = obj as darkload_auth_messages.ResServerListRefresh;

        for (int i = 0; i < resServerListRefresh.listServer.Count; ++i)
        {
            Fun.FunDebug.Log("Server List - ID : {0}, Name : {1}, Ip : {2}, Port : {3}, Ccu : {4}, Mcu : {5}", resServerListRefresh.listServer[i].nId, resServerListRefresh.listServer[i].strName,
                                                                                                               resServerListRefresh.listServer[i].strIp, resServerListRefresh.listServer[i].nPort,
                                                                                                               resServerListRefresh.listServer[i].nCurrentUserCnt, resServerListRefresh.listServer[i].nMaxUserCnt);

            Immortal<NetData>.instance.AddServerInfo(resServerListRefresh.listServer[i]);
        }
    }

    /// <summary>
    /// 캐릭터 로그인 응답
    /// </summary>
    /// <param name="result">Result</param>
    private void OnResponseLogin_Game(object obj)
    {
        // The login response is only logged; no state changes here.
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
    }

    /// <summary>
    /// 케릭터 리스트 응답
    /// </summary>
    /// <param name="listChar">캐릭터 리스트</param>
    private void OnResponseCharList_Game(object obj)
    {
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        quarotor.ResCharList resCharList = obj as quarotor.ResCharList;

        // The unit list is cleared before refilling, so it mirrors the response exactly; an empty
        // listChar leaves the account with no units.
        Immortal<NetData>.instance.UnitDatas.Clear();
        for (int i = 0; i < resCharList.listChar.Count; ++i)
        {
            Fun.FunDebug.Log("Char List[{0}] - Cuid : {1}, Cid : {2}, Nick : {3}, Level : {4}, Create Date : {5}",
                                                                                                                i,
                                                                                                                resCharList.listChar[i].nCuid,
                                                                                                                resCharList.listChar[i].nCid,
                                                                                                                resCharList.listChar[i].strNick,
                                                                                                                resCharList.listChar[i].nLv,
                                                                                                                resCharList.listChar[i].strCreateDate);

            NetData.UnitData unitData = new NetData.UnitData();
            // The (int) casts narrow the ids; under C#'s default unchecked arithmetic a value
            // above int.MaxValue wraps to a negative number.
            unitData.nCuid = (int)resCharList.listChar[i].nCuid;
            unitData.nCid = (int)resCharList.listChar[i].nCid;
            unitData.strNick = resCharList.listChar[i].strNick;
            unitData.nLv = resCharList.listChar[i].nLv;
            unitData.strCreateDate = resCharList.listChar[i].strCreateDate;
            // infoGuildSmall is read with no null check, so every character entry must carry a
            // guild summary object even when the character has no guild.
            unitData.nGuildId = resCharList.listChar[i].infoGuildSmall.nGuildId;
            unitData.strGuildName = resCharList.listChar[i].infoGuildSmall.strName;
            unitData.eGuildPos = resCharList.listChar[i].infoGuildSmall.ePositionType;
            unitData.nEmeblem = (int)resCharList.listChar[i].infoGuildSmall.nEmblem;
            unitData.nBackGround = (int)resCharList.listChar[i].infoGuildSmall.nBackground;
            unitData.nEquipCostume = resCharList.listChar[i].nEquipCostumeId;
            unitData.WeaponId = resCharList.listChar[i].nWeaponId;
            unitData.WeaponEnchantCount = resCharList.listChar[i].nWeaponEnchantCount;

            // Each converted entry is added through AddMyUnitData in the server's order.
            Immortal<NetData>.instance.AddMyUnitData(unitData);
        }
    }

    /// <summary>
    /// 캐릭터 생성 응답
    /// </summary>
    /// <param name="result">Result</param>
    /// <param name="infoChar">캐릭터 정보</param>
    private void OnResponseCreateChar_Game(object obj)
    {
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        quarotor.ResCreateChar resCreateChar = obj as quarotor.ResCreateChar;

        Fun.FunDebug.Log("Create Char - Cuid : {0}, Cid : {1}, Nick : {2}, Level : {3}, Create Date : {4}",
                                                                                                        resCreateChar.infoChar.nCuid,
                                                                                                        resCreateChar.infoChar.nCid,
                                                                                                        resCreateChar.infoChar.strNick,
                                                                                                        resCreateChar.infoChar.nLv,
                                                                                                        resCreateChar.infoChar.strCreateDate);

        // Only the identity, nickname, level and creation date are filled for a new character;
        // guild, costume and weapon fields keep their defaults.
        NetData.UnitData unitData = new NetData.UnitData();
        unitData.nCuid = (int)resCreateChar.infoChar.nCuid;
        unitData.nCid = (int)resCreateChar.infoChar.nCid;
        unitData.strNick = resCreateChar.infoChar.strNick;
        unitData.nLv = resCreateChar.infoChar.nLv;
        unitData.strCreateDate = resCreateChar.infoChar.strCreateDate;

        // The new unit is appended to the existing list, which is not cleared here.
        Immortal<NetData>.instance.AddMyUnitData(unitData);

        string strCode = "{0}_LastSelectUnitCuid";
        // The key is built from the account nickname, so an account nicknamed "abc" gets the key
        // "abc_LastSelectUnitCuid". Storing the new cuid under it makes the newly created
        // character the last-selected one for that account.
        string strKey = string.Format(strCode, Immortal<NetData>.instance.accountInfo.nickname);

        PlayerPrefs.SetInt(strKey, unitData.nCuid);
    }

    /// <summary>
    /// 캐릭터 삭제 응답
    /// </summary>
    /// <param name="result">Result</param>
    /// <param name="nCuid">캐릭터 Cuid</param>
    private void OnResponseDeleteChar_Game(object obj)
    {
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        quarotor.ResDeleteChar resDeleteChar = obj as quarotor.ResDeleteChar;

        Fun.FunDebug.Log("Delete Char - Cuid : {0}", resDeleteChar.nCuid);

        // Removal is by the cuid the server echoes back, not by any local selection.
        Immortal<NetData>.instance.RemoveMyUnitData(resDeleteChar.nCuid);
    }

    /// <summary>
    /// 캐릭터 선택 응답
    /// </summary>
    private void OnResponseSelectChar_Game(object obj) // pve
    {
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        NetData nData = Immortal<NetData>.instance;

        quarotor.ResSelectChar resSelectChar = obj as quarotor.ResSelectChar;

        // A blocked character gets the same day/hour/minute breakdown and locale-10 popup as a
        // blocked account. Here the confirm callback does nothing and the button reads "확인", and
        // the return stops every state update below, so previous character data stays in place.
        if(resSelectChar.nBlockType != 0)
        {
            string strDay = (resSelectChar.nRemainBlockSec / 60 / 60 / 24).ToString(); // 일
            string strHour = ((resSelectChar.nRemainBlockSec / 60 / 60) % 24).ToString(); // 시간
            string strMin = ((resSelectChar.nRemainBlockSec / 60) % 60).ToString(); // 분
            string format = string.Format(Immortal<LowDataMgr>.instance.GetLocale(10).desc, resSelectChar.strBlockReason, strDay, strHour, strMin);

            UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(10).title, format, () => { }, null, "확인", string.Empty, false, false);
            return;
        }

        // VIP data is optional. When present, level and amount are overwritten and each buff is
        // passed to AddVipBuffData; no buff clearing happens in this method.
        if (null != resSelectChar.infoVip)
        {
            nData.vipData.VipLevel = resSelectChar.infoVip.nVipLevel;
            nData.vipData.Amount = resSelectChar.infoVip.nAmount;
            for (int i = 0; i < resSelectChar.infoVip.listBuffInfo.Count; i++)
            {
                nData.vipData.AddVipBuffData(resSelectChar.infoVip.listBuffInfo[i]);
            }
        }

        // Group 1 writes only EllaBless and group 2 writes only GetHighEllaBless. Any other group
        // changes neither, and the field not written keeps its earlier value. Only a missing
        // infoEllaBless resets both to 0.
        if (null != resSelectChar.infoEllaBless)
        {
            if (resSelectChar.infoEllaBless.nGroup == 1)
            {
                nData.ellaBlessData.EllaBless = resSelectChar.infoEllaBless.nBlessTotalValue;
            }
            else if (resSelectChar.infoEllaBless.nGroup == 2)
            {
                nData.ellaBlessData.GetHighEllaBless = resSelectChar.infoEllaBless.nBlessTotalValue;
            }
        }
        else
        {
            nData.ellaBlessData.EllaBless = 0;
            nData.ellaBlessData.GetHighEllaBless = 0;
        }
        // Both bless events fire whichever branch ran, so listeners refresh even after a reset to
        // 0.
        Singleton<EventListner>.instance.TriggerEvent("OnEllaBless", null);
        Singleton<EventListner>.instance.TriggerEvent("OnHighEllaBless", null);

        // Item 정보
        nData.EquipItemDatas.Clear();
        // Equipped items, other items, rune pages and rune items are each cleared and rebuilt from
        // the response in this order.
        for (int i = 0; i < resSelectChar.listEquipItem.Count; ++i)
        {
            nData.AddEquipItem(resSelectChar.listEquipItem[i], false);
        }

        nData.ItemDatas.Clear();
        for (int i = 0; i < resSelectChar.listOtherItem.Count; ++i)
        {
            nData.AddItem(resSelectChar.listOtherItem[i]);
        }

        nData.listRunePageInfo.Clear();
        for (int i = 0; i < resSelectChar.listRuneSlotInfo.Count; ++i)
        {
            nData.AddRunePageInfo(resSelectChar.listRuneSlotInfo[i]);
        }

        nData.RuneItemDatas.Clear();
        for (int i = 0; i < resSelectChar.listRuneItem.Count; ++i)
        {
            nData.AddRuneItem(resSelectChar.listRuneItem[i]);
        }

        // Active and passive skills share one dictionary keyed by id. Dictionary.Add throws
        // ArgumentException when an id repeats, including the same id appearing in both lists.
        nData.MainUnit.SkillLevelDic.Clear();

        // Skill 정보 0 : Passive, 1 : Active 구분 - Id가 스킬 그룹 Id
        for (int i = 0; i < resSelectChar.listSkill.Count; ++i)
        {
            nData.MainUnit.SkillLevelDic.Add((uint)resSelectChar.listSkill[i].nSkillId, resSelectChar.listSkill[i].nLv);
        }

        for (int i = 0; i < resSelectChar.listSkillPassive.Count; ++i)
        {
            nData.MainUnit.SkillLevelDic.Add((uint)resSelectChar.listSkillPassive[i].nSkillPassiveId, resSelectChar.listSkillPassive[i].nLv);
        }
        
        // The stage id and type come from the server, while the channel is reset to 0.
        nData.nStageId = resSelectChar.nStageId;
        nData.eStageType = resSelectChar.eStageType;
        nData.nChannelNo = 0;

        #region 스토어 구매 정보 저장
        // MainNickName is taken from MainUnit, so MainUnit must already be the selected character
        // here. It is also saved to PlayerPrefs, and the chat filtering further down compares
        // sender names against it.
        nData.MainNickName = nData.MainUnit.strNick;
        PlayerPrefs.SetString("MainNickName", nData.MainNickName);

        // Purchase counts are upserted by store id. The dictionary is not cleared, so store ids
        // missing from this response keep their old counts.
        var StoreBuyInfo = nData.dic_userStoreBuyCnt;
        for (int i = 0; i < resSelectChar.listStoreBuyInfo.Count; ++i)
        {
            if (StoreBuyInfo.ContainsKey(resSelectChar.listStoreBuyInfo[i].nStoreId))
            {
                StoreBuyInfo[resSelectChar.listStoreBuyInfo[i].nStoreId] = resSelectChar.listStoreBuyInfo[i].nBuyCount;
            }
            else
            {
                StoreBuyInfo.Add(resSelectChar.listStoreBuyInfo[i].nStoreId, resSelectChar.listStoreBuyInfo[i].nBuyCount);
            }
        }
        #endregion

        #region 스토어 버프 적용 체크
        // Active store buffs and, in the next region, buff use/cooldown entries both go through
        // AddStoreBuff, each with its own entry type.
        for (int i = 0; i < resSelectChar.listStoreBuff.Count; ++i)
        {
            Fun.FunDebug.Log("Select Char Store Buff List - Store Buff Id : {0}, Remain Time Second : {1}", resSelectChar.listStoreBuff[i].nStoreBuffId, resSelectChar.listStoreBuff[i].nRemainSec);
            nData.AddStoreBuff(resSelectChar.listStoreBuff[i]);

        }
        #endregion

        #region 스토어 버프 쿨타임 체크
        for (int i = 0; i < resSelectChar.listStoreBuffUseInfo.Count; ++i)
        {
            Debug.Log(string.Format("id : {0}, cnt : {1}, cooltime : {2}", resSelectChar.listStoreBuffUseInfo[i].nStoreBuffId,
                                                                            resSelectChar.listStoreBuffUseInfo[i].nUseRemainCount,
                                                                            resSelectChar.listStoreBuffUseInfo[i].nUseRemainSec));
            nData.AddStoreBuff(resSelectChar.listStoreBuffUseInfo[i]);
        }
        #endregion

        #region Dungeon Info List
        DailyInfo dailyInfo = resSelectChar.infoDaily;
        GoldDungeonInfo goldInfo = resSelectChar.infoGoldDungeon;

        // Each dungeon-type block below becomes a TicketData with its ticket type and free/paid
        // remaining counts, stored through SetTicketData. The info objects are read without null
        // checks, so the response must include all of them.
        nData.nLastClearGoldDungeonId = goldInfo.nLastClearId;
        NetData.TicketData goldData = new NetData.TicketData();
        goldData.TicketType = eTicket.GoldDungeon_Ticket;
        goldData.FreeRemainCount = goldInfo.nFreeRemainCount;
        goldData.PayRemainCount = goldInfo.nPayRemainCount;
        nData.SetTicketData(goldData);

        IllusionDungeonInfo illusionInfo = resSelectChar.infoIllusionDungeon;
        NetData.TicketData illusionData = new NetData.TicketData();
        illusionData.TicketType = eTicket.FantasyDungeon_Ticket;
        illusionData.FreeRemainCount = illusionInfo.nFreeRemainCount;
        illusionData.PayRemainCount = illusionInfo.nPayRemainCount;
        nData.SetTicketData(illusionData);

        InfinityDungeonInfo infinityInfo = resSelectChar.infoInfinityDungeon;
        nData.nLastClearInfinityId = infinityInfo.nLastClearId;
        nData.IsInfiniteRewardCount = infinityInfo.nRewardRemainCount;

        GuildDungeonInfo guildInfo = resSelectChar.infoGuildDungeon;
        NetData.TicketData guildData = new NetData.TicketData();
        guildData.TicketType = eTicket.GuildDungeon_Ticket;
        guildData.FreeRemainCount = guildInfo.nFreeRemainCount;
        guildData.PayRemainCount = guildInfo.nPayRemainCount;
        nData.SetTicketData(guildData);

        StoryDungeonInfo storyInfo = resSelectChar.infoStoryDungeon;
        nData.nLastClearStoryChapterId = storyInfo.nLastClearId;
        
        ColosseumRemainInfo colosseumInfo = resSelectChar.infoColosseumRemain;
        NetData.TicketData colosseumData = new NetData.TicketData();
        colosseumData.TicketType = eTicket.Colosseum_Ticket;
        // The colosseum ticket carries a remaining time in milliseconds instead of a free count.
        colosseumData.RemainTime = colosseumInfo.nRemainTimeMSec;
        colosseumData.PayRemainCount = colosseumInfo.nPayRemainCount;
        nData.SetTicketData(colosseumData);
        nData.IsColoseumRewardCount = resSelectChar.infoColosseumRemain.nRewardRemainCount;
        // Colosseum score, kills and deaths change only when infoColosseum is present; otherwise
        // the earlier values stay.
        if(resSelectChar.infoColosseum != null)
        {
            nData.MainUnit._realTimeBattleData.ColoseumScore = resSelectChar.infoColosseum.nScore;
            nData.MainUnit._realTimeBattleData.ColoseumKillCount = resSelectChar.infoColosseum.nKillCount;
            nData.MainUnit._realTimeBattleData.ColoseumDeathCount = resSelectChar.infoColosseum.nDeadCount;
        }

        AbyssRemainInfo abyssInfo = resSelectChar.infoAbyssRemain;
        NetData.TicketData abyssData = new NetData.TicketData();
        abyssData.TicketType = eTicket.Abyss_Ticket;
        abyssData.FreeRemainCount = abyssInfo.nFreeRemainCount;
        abyssData.PayRemainCount = abyssInfo.nPayRemainCount;
        nData.SetTicketData(abyssData);

        BlizzardFieldRemainInfo blizzardInfo = resSelectChar.infoBlizzardFieldRemain;
        NetData.TicketData blizzardData = new NetData.TicketData();
        blizzardData.TicketType = eTicket.BlizzardField_Ticket;
        blizzardData.FreeRemainCount = blizzardInfo.nFreeRemainCount;
        blizzardData.PayRemainCount = blizzardInfo.nPayRemainCount;
        nData.SetTicketData(blizzardData);
        ChampionBridgeRemainInfo bridgeInfo = resSelectChar.infoChampionBridgeRemain;
        NetData.TicketData bridgeData = new NetData.TicketData();
        bridgeData.TicketType = eTicket.ChampionBridge_Ticket;
        bridgeData.FreeRemainCount = bridgeInfo.nFreeRemainCount;
        bridgeData.PayRemainCount = bridgeInfo.nPayRemainCount;
        nData.SetTicketData(bridgeData);
        nData.IsChampionBridgeRewardCount = resSelectChar.infoChampionBridgeRemain.nRewardRemainCount;
        nData.nChampionBridgeRanking = resSelectChar.nChampionBridgeRanking;
        nData.nChampionBridgeRankId = resSelectChar.nChampionBridgeRankId;

        // Quest, daily quest and daily mission entries are added through NetData's add methods
        // with no clearing in this method.
        for (int i = 0; i < resSelectChar.listQuestInfo.Count; i++)
        {
            nData.AddQuestInfo(resSelectChar.listQuestInfo[i]);
        }

        for (int i = 0; i < resSelectChar.listQuestDailyInfo.Count; i++)
        {
            nData.AddDailyQuestInfo(resSelectChar.listQuestDailyInfo[i]);
        }

        for (int i = 0; i < resSelectChar.listMissionDailyInfo.Count; i++)
        {
            nData.AddDailyMissionInfo(resSelectChar.listMissionDailyInfo[i]);
        }
        #endregion

        // The scroll quest list and the daily scroll issue counts are null-checked, so either may
        // be missing from the response.
        if(null != resSelectChar.listQuestScrollInfo)
        {
            for(int i=0; i<resSelectChar.listQuestScrollInfo.Count; i++)
            {
                nData.AddQuestScrollInfo(resSelectChar.listQuestScrollInfo[i]);
            }
        }

        if(null != resSelectChar.infoQuestScrollDailyInfo)
        {
            nData._scrollQuestManager.FreeCnt = resSelectChar.infoQuestScrollDailyInfo.nQuestScrollFreeIssuedCnt;
            nData._scrollQuestManager.PayCnt  = resSelectChar.infoQuestScrollDailyInfo.nQuestScrollChargedIssuedCnt;
        }

#region 길드 정보 추가
        // Guild data is optional. When present, the guild summary is stored and the player is
        // added as a member with their nickname and today's donation.
        GuildLoginUserInfo _GuildInfo = resSelectChar.infoGuildLoginUser;
        if (null != _GuildInfo)
        {
            NetData.GuildData _GuildData = new NetData.GuildData();
            _GuildData.nGuildId = _GuildInfo.nGuildId;
            _GuildData.nBackGround = _GuildInfo.nBackground;
            _GuildData.nIcon = _GuildInfo.nEmblem;
            _GuildData.strName = _GuildInfo.strName;
            nData.SetUserGuildInfo(_GuildData);

            NetData.GuildMemberData _GuildMemberData = new NetData.GuildMemberData();
            _GuildMemberData.strMemberName = nData.MainUnit.strNick;
            _GuildMemberData.nTodayDonation = _GuildInfo.nTodaydonation; // 오늘의 기여도
            nData.AddGuildMemeberInfo(nData._userGuildMemberList, _GuildMemberData);
        }
#endregion

#region 채팅 내역 list 저장
        // All chat lists and person data are cleared first. Then each message is routed: messages
        // from other senders also go to person chat data, every message goes to its channel list,
        // and GM notices also go to the notice data.
        ChatMgr.ClearAllChatList();
        ChatMgr.ListPersonData.Clear();
        for (int i = 0; i < resSelectChar.listChatInfo.Count; ++i)
        {
            // Messages whose sender nickname equals MainNickName are kept out of the person chat
            // data, so the player's own messages do not create a conversation with themselves.
            if (!nData.MainNickName.Equals(resSelectChar.listChatInfo[i].strSenderNickName))
                ChatMgr.AddPersonChattingData(resSelectChar.listChatInfo[i]);

            ChatMgr.AddChatList(UIHelper.GetChatType((eChatType)resSelectChar.listChatInfo[i].eChatType), resSelectChar.listChatInfo[i]);
            if(resSelectChar.listChatInfo[i].eChatType == ChatType.Chat_GmNotice)
            {
                ChatMgr.AddNoticeData(resSelectChar.listChatInfo[i]);
            }
                
        }
        // Multiplying CompareTo by -1 reverses the order, so whispers sort newest first. For
        // receive times 5 and 9, 5.CompareTo(9) is negative, the product is positive, and 9 is
        // placed first.
        ChatMgr.whisperChatList.Sort((tmp1, tmp2) => { return tmp1.nRecvMsgTime.CompareTo(tmp2.nRecvMsgTime) * -1; });
#endregion

        #region 장비 + 코스튬 무게 (보따리)
        // The Contains check skips ids already in ListGetEquipId, so repeats in the response or
        // ids kept from earlier stay single.
        for (int i = 0; i < resSelectChar.listEquipItemGet.Count; ++i)
        {
            if (!nData.ListGetEquipId.Contains(resSelectChar.listEquipItemGet[i]))
                nData.ListGetEquipId.Add(resSelectChar.listEquipItemGet[i]);
        }

        nData._nCurrentWeight = resSelectChar.nCurrentWeight;
        
        for (int i = 0; i < resSelectChar.listHaveCostume.Count; ++i)
        {
            nData.AddCostumeList(resSelectChar.listHaveCostume[i]);
        }

        nData.MainUnit.nEquipCostume = resSelectChar.nEquipCostume;

        // When there are equipped items, the mounted weapon slot is looked up and its item id and
        // enchant are copied to MainUnit. With no equipped items the body never runs, and the
        // MainUnit weapon fields keep their previous values.
        for (int i = 0; i < nData.EquipItemDatas.Count; ++i)
        {
            NetData.EquipItemData mountWeaponData = Immortal<NetData>.instance.GetMountItem(eEquipMountSlot.Weapon);
            if (mountWeaponData != null)
            {
                nData.MainUnit.WeaponId = mountWeaponData.nItemId;
                nData.MainUnit.WeaponEnchantCount = mountWeaponData.nEnchant;
            }
        }
        #endregion

        // The completed tutorial list is cleared and refilled, so it matches the server exactly.
        nData.ListClearTutorialIdx.Clear();
        // 전직후 퀘스트 완료 리스트
        for (int i = 0; i < resSelectChar.listCompleteTutorial.Count; ++i)
        {
            nData.ListClearTutorialIdx.Add(resSelectChar.listCompleteTutorial[i]);
        }

#region 엘리트 던전 정보 세팅
        // After Clear, kill info is upserted by stage id. An existing entry is updated through Set
        // and a new one is built from the response, so a stage id repeated in the list ends up
        // with the later entry's values.
        nData._EliteDungeonInfo.Clear();
        for (int i = 0; i < resSelectChar.listStageMonsterKillInfo.Count; ++i)
        {
            if (nData._EliteDungeonInfo.dic_MonsterKillInfo.ContainsKey(resSelectChar.listStageMonsterKillInfo[i].nStageId))
            {
                nData._EliteDungeonInfo.dic_MonsterKillInfo[resSelectChar.listStageMonsterKillInfo[i].nStageId].Set(resSelectChar.listStageMonsterKillInfo[i]);
            }
            else
            {
                nData._EliteDungeonInfo.dic_MonsterKillInfo.Add(resSelectChar.listStageMonsterKillInfo[i].nStageId, new NetData.EliteDungeon_MonsterKillInfo(resSelectChar.listStageMonsterKillInfo[i]));
            }
        }

        for (int i = 0; i < resSelectChar.listOpenEliteStageByRuby.Count; ++i)
        {
            // Stages opened with ruby are appended to list_RubyOpenStage as given, with no
            // duplicate check.
            nData._EliteDungeonInfo.list_RubyOpenStage.Add(resSelectChar.listOpenEliteStageByRuby[i]);
        }
#endregion

        // Blocked users are only logged here; the loop further down copies them into ChatMgr's
        // block list.
        for (int i = 0; i < resSelectChar.listBlockInfo.Count; ++i)
        {
            Fun.FunDebug.Log("Block Info");
            Fun.FunDebug.Log("Block Info block cuid : {0} block name : {1}", resSelectChar.listBlockInfo[i].nBlockCuid, resSelectChar.listBlockInfo[i].strBlockNickName);
        }

        Fun.FunDebug.Log("First Pet Id : {0}", resSelectChar.nFirstPetId);
        if (null != resSelectChar)
        {
            // The leader pet id is taken directly from nFirstPetId.
            nData.MainUnit.LeaderPetId = resSelectChar.nFirstPetId;
        }
        else
        {
            nData.MainUnit.LeaderPetId = 0;
        }

        for (int i = 0; i < resSelectChar.listReadChat.Count; ++i)
        {
            Fun.FunDebug.Log("Read Chating Sender Cuid : {0}, ReadDate : {1}", resSelectChar.listReadChat[i].nSenderCuid, resSelectChar.listReadChat[i].strReadDate);
        }

        // Each blocked user becomes a ChatBlockListInfo with the cuid narrowed to int. Entries are
        // appended, and ChatBlockList is not cleared in this method.
        for (int i = 0; i < resSelectChar.listBlockInfo.Count; i++)
        {
            var blockList = new ChatBlockListInfo();
            blockList.nUserCuid = (int)resSelectChar.listBlockInfo[i].nBlockCuid;
            blockList.strUserName = resSelectChar.listBlockInfo[i].strBlockNickName;
            ChatMgr.ChatBlockList.Add(blockList);
        } 

        // The quick slot dictionary is rebuilt from the slot table in LowDataMgr, giving one
        // cleared QuickSlotData per table slot number. Duplicate slot numbers in the table share
        // one entry.
        nData._quickSlotDic.Clear();
        var list = Immortal<LowDataMgr>.instance.GetAddSlotInfoList();
        for (int i = 0; i < list.Count; i++)
        {
            if (false == nData._quickSlotDic.ContainsKey((uint)list[i].slotNumber))
            {
                nData._quickSlotDic.Add((uint)list[i].slotNumber, new NetData.QuickSlotData());
            }
            nData._quickSlotDic[(uint)list[i].slotNumber].Clear();
        }

        for (int i = 0; i < resSelectChar.listQuickSlot.Count; ++i)
        {
            // Slots named by the server are marked open. The indexer throws KeyNotFoundException
            // if a server slot number is not among the table's slot numbers.
            nData._quickSlotDic[resSelectChar.listQuickSlot[i].nSlotNum].isOpen = true;
            NetData.ItemData itemData = Immortal<NetData>.instance.GetItem(resSelectChar.listQuickSlot[i].nItemId);
            // A quick slot item missing from the inventory still gets a placeholder ItemData with
            // zero counts, so the slot keeps a link to the item id. An item id of 0 leaves
            // ItemLink null.
            if (null == itemData && resSelectChar.listQuickSlot[i].nItemId > 0)
            {
                itemData = new NetData.ItemData();
                itemData.nItemId = resSelectChar.listQuickSlot[i].nItemId;
                itemData.nCount = 0;
                itemData.nStorageCnt = 0;
                itemData.nDummyCount = 0;
                Immortal<NetData>.instance.AddItem(itemData);
            }

            nData._quickSlotDic[resSelectChar.listQuickSlot[i].nSlotNum].ItemLink = itemData;
        }

        // The level-up alert flag is reset, and the additional equip list is cleared, on every
        // character selection.
        UIMgr.bNeedLevelUpAlert = false;
        
        Immortal<AddEquipMgr>.instance.clearEquipList();

        // Relay event info is cleared first and filled only when infoRelay is present; the step is
        // narrowed to ushort.
        nData._relayEventInfo.Clear();
        if (null != resSelectChar.infoRelay)
        {
            nData._relayEventInfo.EventId = resSelectChar.infoRelay.nEventId;
            nData._relayEventInfo.Step = (ushort)resSelectChar.infoRelay.nStep;
            nData._relayEventInfo.RemainTime = resSelectChar.infoRelay.nRemainTime;
        }

        // Make design ids are cleared and refilled, with the Contains check dropping duplicates.
        nData.ListMakeDesignId.Clear();
        for (int i = 0; i < resSelectChar.listMakeDesignId.Count; ++i)
        {
            if (!nData.ListMakeDesignId.Contains(resSelectChar.listMakeDesignId[i]))
                nData.ListMakeDesignId.Add(resSelectChar.listMakeDesignId[i]);
        }


        for (int i = 0; i < resSelectChar.listUseItemGroupDate.Count; i++)
        {
            Fun.FunDebug.Log("Use Item Group CoolTime Info - Group : {0}, End Time : {1}, Now Time : {2}", resSelectChar.listUseItemGroupDate[i].nGroup, resSelectChar.listUseItemGroupDate[i].nEndTimeSec, resSelectChar.listUseItemGroupDate[i].nNowTimeSec);
            // The cooldown is end time minus now time, both from the server, so the client clock
            // is not involved. For example, end 1000 and now 940 give a 60 second cooldown for
            // that group.
            nData.SetPotionCooltime(resSelectChar.listUseItemGroupDate[i].nGroup, resSelectChar.listUseItemGroupDate[i].nEndTimeSec - resSelectChar.listUseItemGroupDate[i].nNowTimeSec);
        }

        // The Specified flag is protobuf-net's presence marker, so the world chat count changes
        // only when the server actually sent that field.
        if (true == resSelectChar.nWorldChatingCountSpecified) ChatMgr.WorldChattingCount = (int)resSelectChar.nWorldChatingCount;
        nData._ExChange.RegisterCurCount = resSelectChar.nExchangeCurCount;
        nData._ExChange.RegisterMaxCount = resSelectChar.nExchangeMaxCount;
        GameDefine._GameOptionData.PartyInvitePermit = resSelectChar.isPartyInvitationOption;

        // listGrowth is null-checked but listMonthlyGoods is not; both feed AddMyPackageInfo.
        if (null != resSelectChar.listGrowth)
            for (int i = 0; i < resSelectChar.listGrowth.Count; i++)
                nData.AddMyPackageInfo(resSelectChar.listGrowth[i]);

        for (int i = 0; i < resSelectChar.listMonthlyGoods.Count; i++)
            nData.AddMyPackageInfo(resSelectChar.listMonthlyGoods[i]);
        
        for(int i=0; i<resSelectChar.listCombinationReward.Count; ++i)
        {
            nData.AddCombinationInfo(resSelectChar.listCombinationReward[i]);
        }
        
        // The last colosseum ranking is stored on MainUnit's real-time battle data.
        nData.MainUnit._realTimeBattleData.ColoseumLastRanking = resSelectChar.nLastColosseumRanking;
        
        //전체 인챈트북 정보 담기
        for (int i = 0; i < resSelectChar.infoEnchantBooks.Count; i++)
        {
            // Each enchant book entry is rebuilt as an EnchantBookInfo from its item group, grade,
            // enchant and tier fields.
            nData.AddEnchantBookInfo(new NetData.EnchantBookInfo(resSelectChar.infoEnchantBooks[i].itemgroup, resSelectChar.infoEnchantBooks[i].itemgrade,
                                      resSelectChar.infoEnchantBooks[i].ehchant, resSelectChar.infoEnchantBooks[i].tier));
        }

        //데이터 각성 정보 담기
        for (int i = 0; i < resSelectChar.infoCharacterAwakes.Count; i++)
        {
            // Each awakening entry is wrapped in a CharacterAwakeInfo before being added.
            nData.AddCharacterAwakeInfo(new NetData.CharacterAwakeInfo(resSelectChar.infoCharacterAwakes[i]));
        }

        // FixBilling runs last, after all character state is loaded, and only when the market type
        // is GOOGLE.
        if(GameDefine.MaketType == MARKET_TYPE.GOOGLE)
            Immortal<UIMgr>.instance.FixBilling();
    }

    /// <summary>
    /// 스테이지 입장 응답
    /// </summary>
    /// <param name="result">Result</param>
    /// <param name="infoChar">입장한 캐릭터 정보</param>
    private void OnResponseEnterStage_Game(object obj) // pve
    {
        // Logs a fixed name instead of using reflection like the other handlers.
        Fun.FunDebug.Log("OnResponseStageEnter_Game");
        quarotor.ResEnterStage resEnterStage = obj as quarotor.ResEnterStage;

        Fun.FunDebug.Log("Enter Stage - StageId : {0}", resEnterStage.nStageId);

        // Hands every field of the stage entry response to SetEnterStageData in one call; no other
        // state changes here.
        SetEnterStageData(resEnterStage.nStageId, resEnterStage.eStageType, resEnterStage.nChannelNo,
                          resEnterStage.infoMyChar, resEnterStage.listSkillInfo, resEnterStage.listMonster, resEnterStage.listStageChar, 
                          resEnterStage.fElitePercent, resEnterStage.nRegionBossRemainTime, resEnterStage.nBoxRemainTime, resEnterStage.infoSingleStage, resEnterStage.nUpperEllaRemainTimeMSec);
    }
    #region 캐릭터 입장 퇴장 관련 수신 함수
    /// <summary>
    /// 스테이지 다른 캐릭터 입장 알림
    /// </summary>
    /// <param name="infoChar">입장한 캐릭터 정보</param>
    private void OnNotifyEnterStageChar_Game(object obj)
    {
        // Other players' arrivals are ignored while the prologue is active.
        if (PrologueMgr.PrologueActive()) return;
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        quarotor.NotiEnterStageChar notiEnterStageChar = obj as quarotor.NotiEnterStageChar;


        // The arriving character's buffs are registered by suid before its unit and controller
        // exist.
        for(int i=0; i<notiEnterStageChar.infoStageCharInfo.infoBaseChar.listBuff.Count; ++i)
        {
            Immortal<NetData>.instance.AddStartBuffData(notiEnterStageChar.infoStageCharInfo.infoBaseChar.nSuid, notiEnterStageChar.infoStageCharInfo.infoBaseChar.listBuff[i]);
        }

        // The new unit's data is filled from the stage character info and added to the game units.
        // A player controller is then created for its team id and suid.
        NetData.UnitData newbieData = new NetData.UnitData();
        newbieData.Set(notiEnterStageChar.infoStageCharInfo);
        Immortal<NetData>.instance.AddGameUnitData(newbieData);
        PlayerController playerCtrl = Immortal<NetData>.instance.CreatePlayerController("타겟", (byte)newbieData.TeamId, newbieData.nSuid, false);
        // LeaderLoadCall is assigned before SpawnUnit, so the callback is in place when the leader
        // finishes loading.
        playerCtrl.LeaderLoadCall = () =>
        {
            // Collider and navmesh are turned off while the leader is moved and turned back on
            // once it has its position.
            playerCtrl.Leader.OnColliderAndNavMesh(false);
            if (newbieData.StartPos != Vector3.zero)
            {
                // A nonzero start position is moved to the nearest navmesh point when one is
                // found; otherwise it is kept unchanged.
                var navPos = UIHelper.GetNearNavMesh(newbieData.StartPos);
                if (navPos.HasValue)
                {
                    newbieData.StartPos = navPos.Value;
                }
            }
            // A start position of exactly Vector3.zero counts as unset and is replaced by the
            // default start position.
            playerCtrl.Leader.transform.position = newbieData.StartPos != Vector3.zero ? newbieData.StartPos : GameInfoBase.DefaultStartPos;
            playerCtrl.Leader.OnColliderAndNavMesh(true);
            playerCtrl.Leader.transform.rotation = GameInfoBase.DefaultStartRot;
            playerCtrl.Leader.navAgent.enabled = true;
            playerCtrl.Leader.StaticState(false, 0.1f);
            // The minimap is told about the new user only after placement, with the suid as the
            // event argument.
            Singleton<EventListner>.instance.TriggerEvent("Minimap_UserEnter", notiEnterStageChar.infoStageCharInfo.infoBaseChar.nSuid);
        };
        playerCtrl.SpawnUnit(eStatusType.PVE);
    }

    /// <summary>
    /// 스테이지 다른 캐릭터 퇴장 알림
    /// </summary>
    /// <param name="nSuid">퇴장한 캐릭터의 수트</param>
    private void OnNotifyLeaveStageChar_Game(object obj)
    {
        // Departures are also ignored during the prologue. Otherwise the unit is removed by suid
        // and the minimap is told it left.
        if (PrologueMgr.PrologueActive()) return;
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        quarotor.NotiLeaveStageChar notiLeaveStageChar = obj as quarotor.NotiLeaveStageChar;
        Immortal<NetData>.instance.RemoveGameUnitData(notiLeaveStageChar.nSuid);
        Singleton<EventListner>.instance.TriggerEvent("Minimap_UserLeave", notiLeaveStageChar.nSuid);
    }

    /// <summary>
    /// 채널 리스트 응답
    /// </summary>
    /// <param name="listChannel">채널 리스트</param>
    private void OnResponseChannelInfo_Game(object obj) // pve
    {
        // The channel list response is logged and cast, and no state is changed.
        Fun.FunDebug.Log(System.Reflection.MethodBase.GetCurrentMethod().Name);
        quarotor.ResChannelInfo resChannelInfo = obj as quarotor.ResChannelInfo;
    }
    #endregion
}
