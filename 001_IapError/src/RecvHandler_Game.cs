/*
 * Handles incoming game-server messages: each handler receives the message as a plain object,
 * casts it with `as` to the expected type, logs it through FunDebug, and then writes selected
 * fields into shared singleton state such as NetData.instance, ChatMgr and GameDefine. After the
 * state changes, most handlers raise named events through EventListner.instance so that UI
 * listeners can re-read the data. Some handlers only log their message and keep nothing. Ranking
 * and exchange lists, and the party info, are cleared before they are refilled, so each holds only
 * the latest response. Every handler expects the dispatcher to pass the matching message type,
 * because the code uses the cast result without a null check.
 */
using Fun;
using quarotor;
using landario;

using UnityEngine;


public partial class RecvHandler
{
    /// <summary>
    /// 서버에서 발생할 스테이지 보스 몬스터 알림
    /// </summary>
    private void OnNotiBroadcastingRegionBoss_Game(object obj)
    {
        FunDebug.Log("OnNotiBroadcastingRegionBoss_Game");

        // The `as` cast gives null if a different message type is passed, so this handler depends
        // on being registered only for NotiBroadcastingRegionBoss.
        var info = obj as NotiBroadcastingRegionBoss;
        FunDebug.Log("OnNotiBroadcastingRegionBoss_Game - nStageId: {0}, nMonsterId: {1}", info.nStageId, info.nMonsterId);
        // The raw stage id is cast to the eSTAGEIDX enum before it is sent with the monster id, so
        // listeners receive a typed stage value rather than an int.
        EventListner.instance.TriggerEvent("AreaBossSpawnAlert", (eSTAGEIDX)info.nStageId, info.nMonsterId);
        // This flag is set only after the spawn alert has been triggered.
        NetData.instance.isOpenStageBossVisible = true;
    }

    /// <summary>
    /// 서버에서 중복접속으로 강제 로그아웃 요청
    /// </summary>
    private void OnNotiDuplicateLogin_Game(object obj)
    {
        FunDebug.Log("OnNotiDuplicateLogin_Game");
        // Teardown order: the network client is cleared first, then NetData's GameObject is
        // destroyed immediately rather than at the end of the frame, and then the tutorial state,
        // cleared-tutorial list and attendance list are emptied.
        MClient.instance.ClearClient();
        MonoBehaviour.DestroyImmediate(NetData.instance.gameObject);
        TutorialMgr.instance.AllClear();
        NetData.instance.ListClearTutorialIdx.Clear();
        // The attendance list can be null if it was never filled, so it is cleared only when it
        // exists.
        if (NetData.instance._listAttendanceData.ListAttendanceData != null)
        {
            NetData.instance._listAttendanceData.ListAttendanceData.Clear();
        }

        // The popup's confirm action quits the application, which makes it the only way forward
        // from this message; no cancel callback is given.
        UIMgr.OpenPopup("중복 접속", "다른 기기에서 연결되었습니다.\n게임을 종료합니다.",
            () => {
                Application.Quit();
            }
            , null, "게임종료", string.Empty, false, true);
    }

    /// <summary>
    /// 콜로세움 종료 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotiColosseumEnd_Game(object obj)
    {
        FunDebug.Log("OnNotiColosseumEnd_Game");
        var info = obj as NotiColosseumEnd;
        FunDebug.Log("OnNotiColosseumEnd_Game - nScore: {0}, nKillCount: {1}, nDeadCount: {2}",
            info.nScore, info.nKillCount, info.nDeadCount);

        // 콜로세움 종료에 따른 유저 데이터 갱신
        NetData.instance.MainUnit._realTimeBattleData.ColoseumScore = info.nScore;
        // These three lines copy the final score, kill count and death count from the end message
        // into the main unit's real-time battle data, replacing any earlier values.
        NetData.instance.MainUnit._realTimeBattleData.ColoseumKillCount = info.nKillCount;
        NetData.instance.MainUnit._realTimeBattleData.ColoseumDeathCount = info.nDeadCount;
    }

    /// <summary>
    /// 콜로세움 사망 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotiColosseumDead_Game(object obj)
    {
        FunDebug.Log("OnNotiColosseumDead_Game");
        var info  = obj as NotiColosseumDead;
		// Only logs the killer's name; no state changes on death.
		FunDebug.Log("OnNotiColosseumDead_Game - strKillerName: {0}", info.strKillerName);
    }

    /// <summary>
    /// 콜로세움 kill 이벤트 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotiColosseumKill_Game(object obj)
    {
        FunDebug.Log("OnNotiColosseumKill_Game");
        var info = obj as NotiColosseumKill;
        // Only logs the killer and victim ids, the streak count and the score split; no client
        // state is updated here.
        FunDebug.Log("OnNotiColosseumKill_Game - nKillerSuid: {0}, nDeadSuid : {1}, nContinuityKillCount : {2}, nBasicsScore : {3}, nBonusScore : {4}",
            info.nKillerSuid, info.nDeadSuid, info.nContinuityKillCount, info.nBasicsScore, info.nBonusScore);
    }

    /// <summary>
    /// 콜로세움 몬스터 생성 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotiMonsterSpawnColosseum_Game(object obj)
    {
        FunDebug.Log("OnNotiMonsterSpawnColosseum_Game");

        var info = obj as NotiMonsterSpawnColosseum;

        // Each monster in the message is handled in order, and an empty list does nothing.
        for(int i=0; i < info.listMonster.Count; i++)
        {
            FunDebug.Log("OnNotiMonsterSpawnColosseum_Game - Moster nSuid: {0}, Moster Visible: {1}",
                info.listMonster[i].nSuid, info.listMonster[i].isVisible);

            // Only monsters that already have a spawn entry get their position and visibility
            // updated; unknown ids are skipped here but still go to the event below.
            if ( NetData.instance.EnemySpawnInfoDic.ContainsKey(info.listMonster[i].nSuid) )
            {
                // The server position sits in a nested infoPosition struct, and its x, y and z are
                // copied into a new Vector3 that replaces the stored spawn position.
                NetData.instance.EnemySpawnInfoDic[info.listMonster[i].nSuid].SpawnPos =
                    new Vector3(info.listMonster[i].infoPosition.infoPosition.x, info.listMonster[i].infoPosition.infoPosition.y, info.listMonster[i].infoPosition.infoPosition.z);

                NetData.instance.EnemySpawnInfoDic[info.listMonster[i].nSuid].visible = info.listMonster[i].isVisible;
            }

            // The EnemySpawn event fires for every monster in the list, whether or not its
            // dictionary entry was updated above.
            EventListner.instance.TriggerEvent("EnemySpawn", info.listMonster[i].nSuid);
        }        
    }

    /// <summary>
    /// 콜로세움 몬스터 리젠 타임 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotiMonsterColosseumNextSpawnTime_Game(object obj)
    {
        FunDebug.Log("OnNotiMonsterColosseumNextSpawnTime_Game");

        var info = obj as NotiMonsterColosseumNextSpawnTime;
        // Only logs the remaining respawn time; nothing is stored.
        FunDebug.Log("OnNotiMonsterColosseumNextSpawnTime_Game - nRemainRespawnTime: {0}", info.nRemainRespawnTime);
    }

    /// <summary>
    /// 콜로세움 1등 유저 요청 보상
    /// </summary>
    /// <param name="obj"></param>
    private void OnResRewardColosseum_Game(object obj)
    {
        FunDebug.Log("OnResRewardColosseum_Game");
        var info = obj as ResRewardColosseum;
        FunDebug.Log("OnResRewardColosseum_Game - eRankRewardType: {0}, nRankRewardValue: {1}, eTotalRewardType: {2}, nTotalRewardValue: {3}, nRewardRemainCount: {4}",
            info.eRankRewardType, info.nRankRewardValue, info.eTotalRewardType, info.nTotalRewardValue, info.nRewardRemainCount);

        // Only the remaining reward count is kept; the rank and total reward types and values are
        // logged and then dropped.
        NetData.instance.IsColoseumRewardCount = info.nRewardRemainCount;
    }

    /// <summary>
    /// 소원 불꽃놀이 아이템 사용 요청 결과
    /// </summary>
    /// <param name="obj"></param>
    private void OnResUseEllaBlessItem_Game(object obj)
    {
        FunDebug.Log("OnResUseEllaBlessItem_Game");
        var info = obj as ResUseEllaBlessItem;
        FunDebug.Log("OnResUseEllaBlessItem_Game - nGroup: {0}, " + "Value : {1}"  , info.infoEllaBless.nGroup, info.infoEllaBless.nBlessTotalValue);

        // nGroup selects which bless total to overwrite: group 1 sets EllaBless, group 2 sets
        // GetHighEllaBless, and any other group changes neither.
        if (info.infoEllaBless.nGroup == 1)
            NetData.instance.ellaBlessData.EllaBless = info.infoEllaBless.nBlessTotalValue;

        if (info.infoEllaBless.nGroup == 2)
        {
            NetData.instance.ellaBlessData.GetHighEllaBless = info.infoEllaBless.nBlessTotalValue;
            // This event is also raised unconditionally at the end of the method, so group 2
            // raises it twice.
            EventListner.instance.TriggerEvent("OnHighEllaBless");
        }

        // The server weight is cast to int before it is stored.
        NetData.instance._nCurrentWeight = (int)info.nCurrentWeight;
        var item = NetData.instance.GetItem(info.nItemId);
        // If the item is not held locally, the count step is skipped, but the bless events below
        // still fire.
        if (item != null)
        {
            // The used amount is subtracted from the local stack. For example, 5 minus 1 leaves 4
            // and raises AddItemToInven with the item, while 1 minus 1 leaves 0 and raises
            // ItemUpdate instead.
            item.nCount -= (int)info.nCount;
            if (item.nCount <= 0)
            {
                EventListner.instance.TriggerEvent("ItemUpdate");
            }
            else
            {
                EventListner.instance.TriggerEvent("AddItemToInven", item);
            }
        }
        // These events fire after the bless values and item count are updated, so listeners read
        // the new values.
        EventListner.instance.TriggerEvent("OnEllaBless");
        EventListner.instance.TriggerEvent("OnHighEllaBless");
    }

    /// <summary>
    /// 유저 랭킹 알림 작동 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResponseRanking_Game(object obj)
    {
        FunDebug.Log("OnResponseRanking_Game");
        var info = obj as ResRanking;
        FunDebug.Log("OnResponseRanking_Game - nRanking: {0}, nTotalRanking : {1}, nValue1 : {2}, nValue2 : {3}, nValue3 : {4}",
            info.infoMyReanking.nRanking, info.infoMyReanking.nTotalRanking, info.infoMyReanking.nValue1, info.infoMyReanking.nValue2, info.infoMyReanking.nValue3);
        // The player's own entry is copied field by field: nValue1 goes to VictoryOrKillCnt,
        // nValue2 to FailOrDeath, and nValue3 to PointValue.
        NetData.instance._RankingData.MyRanking = info.infoMyReanking.nRanking;
        NetData.instance._RankingData.TotalRanking = info.infoMyReanking.nTotalRanking;
        NetData.instance._RankingData.VictoryOrKillCnt = info.infoMyReanking.nValue1;
        NetData.instance._RankingData.FailOrDeath = info.infoMyReanking.nValue2;
        NetData.instance._RankingData.PointValue = info.infoMyReanking.nValue3;
        // The list is cleared and rebuilt, so it mirrors only this response; an empty
        // listRankingInfo leaves it empty.
        NetData.instance._RankingData.ListUserRanking.Clear();
        for(int i=0; i<info.listRankingInfo.Count; i++ )
        {
            NetData.UserRankingData data = new NetData.UserRankingData();
            data.Ranking = info.listRankingInfo[i].nRanking;
            data.Cid = info.listRankingInfo[i].nCid;
            data.Exp = info.listRankingInfo[i].nExp;
            data.NickName = info.listRankingInfo[i].strNickName;
            data.GuildName = info.listRankingInfo[i].strGuildName;
            // The entry's nValue is stored as RankingIdx.
            data.RankingIdx = info.listRankingInfo[i].nValue;
            NetData.instance._RankingData.ListUserRanking.Add(data);
        }
    }

    /// <summary>
    /// 아이템 사용 쿨타임 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotiUseItemGroupDate_Game(object obj)
    {
        FunDebug.Log("OnNotiUseItemGroupDate_Game");
        var info = obj as NotiUseItemGroupDate;

        // Only logs the group cooldown end time and the server's current time; no cooldown is
        // stored on the client here.
        FunDebug.Log("Use Item Group CoolTime Info - Group : {0}, End Time : {1}, Now Time : {2}",
            info.infoUseItemGroupDate.nGroup, info.infoUseItemGroupDate.nEndTimeSec, info.infoUseItemGroupDate.nNowTimeSec);

    }


    /// <summary>
    /// 서버 중계 공지 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifyNotice_Game(object obj)
    {
        FunDebug.Log("OnNotifyNotice_Game");
        var info = obj as NotiNotice;

        // Shows the server notice as a system toast for the number of seconds the server sent.
        Immortal<UIMgr>.instance.ShowSystemToastMessagePanel(info.strNoticeMessage, info.nKeepSecond);



    }

    /// <summary>
    /// 월드챗팅 카운트 정리 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifyChatingCount_Game(object obj)
    {
        FunDebug.Log("OnNotifyChatingCount_Game");
        var info = obj as NotiChatingCount;

        FunDebug.Log("World Chatint Count : {0}", info.nChatingCount);

        // The world chat count is a static on ChatMgr, so the refresh event is raised after it is
        // set for listeners to pick up.
        ChatMgr.WorldChattingCount = info.nChatingCount;
        EventListner.instance.TriggerEvent("RefreshWorldChatInfo");
    }

    /// <summary>
    /// 알림 설정 수신 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResponseSetPushState_Game(object obj)
    {
        FunDebug.Log("OnResponseSetPushState_Game");
        var info = obj as ResSetPushState;

        // Both push flags are overwritten from the server response, whatever was requested.
        GameDefine._GameOptionData.Push = info.isNormalPushAgree;
        GameDefine._GameOptionData.NightPush = info.isNightPushAgree;
    }

    /// <summary>
    /// 월드 챗팅 구매 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResWorldChatingCountBuy_Game(object obj)
    {
        FunDebug.Log("OnResWorldChatingCountBuy_Game");
        var info = obj as ResWorldChatingCountBuy;

        FunDebug.Log("World Chatint Count : {0}", info.nChatingCount);

        // Same count update and refresh as the count notification above, plus the currency change
        // paid for the purchase.
        ChatMgr.WorldChattingCount = info.nChatingCount;
        EventListner.instance.TriggerEvent("RefreshWorldChatInfo");

        // The money change is passed to SetChange as received; how it is applied is up to that
        // method.
        NetData.instance._AssetData.SetChange(info.infoChangeMoney);
    }

    /// <summary>
    /// 거래소 장비 등록 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResExchangeItemRegister_Game(object obj)
    {
        FunDebug.Log("OnResExchangeItemRegister_Game");
        var info = obj as ResExchangeItemRegister;

        FunDebug.Log("Delete Item Inven - item Type : {0}, Item Id : {1}, IuId : {2}",
            info.infoDeleteItem.eItemType, info.infoDeleteItem.nItemId, info.infoDeleteItem.nIuid);

        // The registered-item count comes straight from the server and replaces the local value.
        NetData.instance._ExChange.RegisterCurCount = info.nExchangeCurCount;

        //아이템 삭제
        if(info.infoDeleteItem.eItemType == ItemType.Equip)
        {
            NetData.instance.RemoveEquipItem(info.infoDeleteItem.nIuid);
        }
        else
        {
            var item = NetData.instance.GetItem(info.infoDeleteItem.nItemId);
            if (item != null)
            {
                item.nCount += info.infoDeleteItem.nCount;
            }
            else
            {
                item = new NetData.ItemData();
                item.nItemId = info.infoDeleteItem.nItemId;
                item.nCount = info.infoDeleteItem.nCount;
                NetData.instance.AddItem(item);
            }
        }

        // The registered list is only logged here; the local exchange list is not rebuilt by this
        // handler.
        for (int i=0; i < info.listRegisterItems.Count; i++)
        {
            FunDebug.Log("Exchange Shop Item Info - Exchange Idx : {0}, Price Type : {1}, Cost Type : {2}, Cost val : {3}, class : {4}, lv : {5}, Item Id : {6}",
                info.listRegisterItems[i].nIdx, info.listRegisterItems[i].eType, info.listRegisterItems[i].eCostType, info.listRegisterItems[i].nCostValue,
                info.listRegisterItems[i].nItemClass, info.listRegisterItems[i].nItemLv, info.listRegisterItems[i].infoExchangeItem.nItemId                
                );
        }
    }

    /// <summary>
    /// 거래소 검색 결과 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResExchangeItemSelect_Game(object obj)
    {
        FunDebug.Log("OnResExchangeItemSelect_Game");
        var info = obj as ResExchangeItemSelect;

        // Search results replace the shared exchange list, and each entry is tagged
        // eExchangeType.Search so SetData and the UI can tell them apart from personal listings.
        NetData.instance._ExChange.ListExChangeData.Clear();
        for (int i = 0; i < info.listRegisterItems.Count; i++)
        {
            FunDebug.Log("Exchange Shop Item Info - Exchange Idx : {0}, Price Type : {1}, Cost Type : {2}, Cost val : {3}, class : {4}, lv : {5}, Item Id : {6}",
                info.listRegisterItems[i].nIdx, info.listRegisterItems[i].eType, info.listRegisterItems[i].eCostType, info.listRegisterItems[i].nCostValue,
                info.listRegisterItems[i].nItemClass, info.listRegisterItems[i].nItemLv, info.listRegisterItems[i].infoExchangeItem.nItemId
                );

            NetData.ExChangeData exChange = new NetData.ExChangeData();
            exChange.SetData(info.listRegisterItems[i], eExchangeType.Search);
            NetData.instance._ExChange.ListExChangeData.Add(exChange);
        }
        
    }

    /// <summary>
    /// 거래소 아이템 구매 요청 결과 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResExchangeItemBuy_Game(object obj)
    {
        FunDebug.Log("OnResExchangeItemBuy_Game");
        var info = obj as ResExchangeItemBuy;

        FunDebug.Log("Exchange Shop Buy Item Info - Exchange Idx : {0}, Price Type : {1}, Cost Type : {2}, Cost val : {3}, class : {4}, lv : {5}, Item Id : {6}",
            info.infoBuyExchange.nIdx, info.infoBuyExchange.eType, info.infoBuyExchange.eCostType, info.infoBuyExchange.nCostValue, 
            info.infoBuyExchange.nItemClass, info.infoBuyExchange.nItemLv, info.infoBuyExchange.infoExchangeItem.nItemId);

        // Only the money change is applied; the bought item itself is just logged.
        NetData.instance._AssetData.SetChange(info.infoChangeMoney);
    }

    /// <summary>
    ///  등록 아이템 판매 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifyExchangeItemSold_Game(object obj)
    {
        FunDebug.Log("OnNotifyExchangeItemSold_Game");
        var info = obj as NotiExchangeItemSold;

        FunDebug.Log("Exchange Shop Sold Item Info - Exchange Idx : {0}, Price Type : {1}, Cost Type : {2}, Cost val : {3}, class : {4}, lv : {5}, Item Id : {6}",
            info.infoSoldExchange.nIdx, info.infoSoldExchange.eType, info.infoSoldExchange.eCostType, info.infoSoldExchange.nCostValue,
            info.infoSoldExchange.nItemClass, info.infoSoldExchange.nItemLv, info.infoSoldExchange.infoExchangeItem.nItemId);

        // The item name comes from the equipment table for equips and from the item table
        // otherwise, and then goes through the locale lookup for its title.
        if(info.infoSoldExchange.infoExchangeItem.eItemType == ItemType.Equip)
        {
            var data = Immortal<LowDataMgr>.instance.GetEquipmentData(info.infoSoldExchange.infoExchangeItem.nItemId);
            // If the table lookup returns null, no toast is shown, but the registered count below
            // is still updated.
            if (data != null)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format("거래소 등록물품 ({0})이 판매되었습니다.", Immortal<LowDataMgr>.instance.GetLocale(data.itemName).title));
            }
        }
        else
        {
            var data = Immortal<LowDataMgr>.instance.GetItemData(info.infoSoldExchange.infoExchangeItem.nItemId);
            if (data != null)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format("거래소 등록물품 ({0})이 판매되었습니다.", Immortal<LowDataMgr>.instance.GetLocale(data.itemName).title));
            }
        }

        // The registered count is updated and OnCurRegisterCount raised whether or not a toast was
        // shown.
        NetData.instance._ExChange.RegisterCurCount = info.nExchangeCurCount;
        EventListner.instance.TriggerEvent("OnCurRegisterCount");
    }

    /// <summary>
    /// 장착 장비 잠금 여부 설정 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResEquipLock_Game(object obj)
    {
        FunDebug.Log("OnResEquipLock_Game");
        var info = obj as ResEquipLock;

        FunDebug.Log("Equip Item Lock - Item Idx : {0}", info.nIuid);

        // Looks up the equipment by unique id and sets its lock flag to the server's value.
        NetData.EquipItemData equipitem = NetData.instance.GetEquipitem(info.nIuid);
        equipitem.isLock = info.isLock;

        // Both the inventory and the equip slot views are told to refresh, since a locked item can
        // appear in either.
        EventListner.instance.TriggerEvent("ItemUpdate");
        EventListner.instance.TriggerEvent("RefreshEuipSlot");
    }

    /// <summary>
    /// 닉네임 변경 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResNickNameChange_Game(object obj)
    {
        FunDebug.Log("OnResNickNameChange_Game");
        var info = obj as ResNickNameChange;

        Debug.Log("info.strChangeNickSpecified : " + info.strChangeNickSpecified);
        Debug.Log("info.nChangeRemainTimeSpecified : " + info.nChangeRemainTimeSpecified);

        // Each optional field is read only when its Specified flag is set; this handler logs the
        // new nickname and remaining time and stores neither.
        if(info.strChangeNickSpecified)
        {
            Debug.Log("NickName : " + info.strChangeNick);
        }

        if(info.nChangeRemainTimeSpecified)
        {
            Debug.Log("info.nChangeRemainTime : " + info.nChangeRemainTime);
        }
    }

    /// <summary>
    /// 차단리스트 상태에 따른 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifyBlockListChangeState_Game(object obj)
    {
        // Only logs; the decoded message is not used.
        FunDebug.Log("OnNotifyBlockListChangeState_Game");
        var info = obj as NotiBlockListChangeState;

    }

    /// <summary>
    /// 우편함 발송자 닉네임 변경 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifySenderNickChange_Game(object obj)
    {
        FunDebug.Log("OnNotifySenderNickChange_Game");
        var info = obj as NotiSenderNickChange;

    }
    /// <summary>
    /// 우편함 수취인 닉네임 변경 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifyRecverNickChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyRecverNickChange_Game");
        var info = obj as NotiRecverNickChange;
    }

    /// <summary>
    /// 길드 가입 대기자 닉네임 변경 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifyStandByJoinGuildMemberNickChange_Game(object obj)
    {
        FunDebug.Log("OnNotifyStandByJoinGuildMemberNickChange_Game");
        var info = obj as NotiStandByJoinGuildMemberNickChange;
    }

    /// <summary>
    /// 스킵 튜토리얼 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResSkipTutorial_Game(object obj)
    {
        FunDebug.Log("OnResSkipTutorial_Game");
        var info = obj as ResSkipTutorial;

        // Level changes apply only when nAddLevel is present and positive. In that case the level
        // is raised, PVP and PVE stats and HP/MP are replaced, and the level-up effect, sound and
        // UI run once, however many levels were gained.
        if(info.nAddLevelSpecified && info.nAddLevel > 0)
        {
            NetData.instance.MainUnit.nLv += info.nAddLevel;
            NetData.instance.MainUnit.SetStat( info.infoStatPVP, eStatusType.PVP );
            NetData.instance.MainUnit.SetStat( info.infoStatPVE, eStatusType.PVE );

            NetData.instance.MainUnit.SetCurrentHpMp(info.infoHpMp);
            // Leader is used here without a null check, so this branch assumes a spawned leader
            // character.
            CharacterMgr.instance.Leader.SpawnEffect("Fx_levelup_01");

            SoundHelper.instance.PlaySound("levelup", "ingame");
            UIMgr.MainUnitLevelUp(NetData.instance.MainUnit.nLv);
        }

        // Experience is added when present and non-zero, so a negative value also applies.
        if(info.nAddExpSpecified && info.nAddExp != 0)
        {
            NetData.instance.MainUnit.nExp += info.nAddExp;
            // The refresh choice depends on nAddLevel. For example, nAddLevel 0 with nAddExp 150
            // raises only refreshEXP, while nAddLevel 2 with nAddExp 150 raises refreshUserStatus
            // and UserinfoUpdate.
            if(info.nAddLevel == 0)
            {
                EventListner.instance.TriggerEvent("refreshEXP");
            }
            else
            {
                EventListner.instance.TriggerEvent("refreshUserStatus");
                EventListner.instance.TriggerEvent("UserinfoUpdate");
            }
                

        }

        for(int i=0; i < info.listTutorialId.Count; i++)
        {
            FunDebug.Log("OnResSkipTutorial_Game - nTutorialId: {0}", info.listTutorialId[i]);
            // Tutorial ids are added only if not already present, so repeated ids in the message
            // or earlier clears never create duplicates.
            if (NetData.instance.ListClearTutorialIdx.Contains(info.listTutorialId[i]) == false)
            {
                NetData.instance.ListClearTutorialIdx.Add(info.listTutorialId[i]);
            }
        }

        for(int i=0; i < info.listRewardItem.Count; i++)
        {
            FunDebug.Log("OnResSkipTutorial_Game - Reward ItemId : {0}", info.listRewardItem[i].nItemId);

            if(info.listRewardItem[i].eItemType == ItemType.Equip)
            {
                // 코스튬일때
                if (info.listRewardItem[i].nItemGroup == 14)
                {
                    NetData.instance.AddCostumeList(info.listRewardItem[i].nItemId);
                }
                else
                {
                    NetData.EquipItemData equipitem = new NetData.EquipItemData();
                    // New rewards start in the Empty slot, meaning they are unequipped.
                    equipitem.eSlot = eEquipMountSlot.Empty;
                    equipitem.nIuid = info.listRewardItem[i].nIuid;
                    equipitem.nItemId = info.listRewardItem[i].nItemId;
                    equipitem.nEnchant = info.listRewardItem[i].nEnchant;
                    // The second argument is true in every game mode except PROLOGUE.
                    NetData.instance.AddEquipItem(equipitem, G_GameInfo.GameMode != GAME_MODE.PROLOGUE);

                    // ListGetEquipId records each distinct equipment id the player has obtained,
                    // so an id is added only once.
                    if (NetData.instance.ListGetEquipId.Contains(equipitem.nItemId) == false)
                        NetData.instance.ListGetEquipId.Add(equipitem.nItemId);

                    EventListner.instance.TriggerEvent("AddItemToInven", equipitem);
                }
            }
            else
            {
                // Non-equip rewards stack: the count is added to an existing entry, or a new entry
                // is created with the reward count.
                var item = NetData.instance.GetItem(info.listRewardItem[i].nItemId);
                if(item != null)
                {
                    item.nCount += info.listRewardItem[i].nCount;
                }
                else
                {
                    item = new NetData.ItemData();
                    item.nItemId = info.listRewardItem[i].nItemId;
                    item.nCount = info.listRewardItem[i].nCount;
                    NetData.instance.AddItem(item);
                }
            }
        }
        // Weight is set once, after all rewards have been added.
        NetData.instance._nCurrentWeight = (int)info.nCurrentWeight;
    }

    /// <summary>
    /// 거래소 자신 등록 목록 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResExchangeMyItemList_Game(object obj)
    {
        FunDebug.Log("OnResExchangeMyItemList_Game");
        var info = obj as ResExchangeMyItemList;

        // The page number and last page are stored before the list is rebuilt, so the UI can page
        // through the results.
        NetData.instance._ExChange.PageNum = info.nCurPageNum;
        NetData.instance._ExChange.EndPageNum = info.nMaxPageNum;

        // The shared exchange list is replaced with the player's own listings, tagged MyItemList;
        // this is the same list that search results use.
        NetData.instance._ExChange.ListExChangeData.Clear();
        for (int i = 0; i < info.listRegisterItems.Count; i++)
        {
            FunDebug.Log(" Exchange Idx : {0}, Cuid : {1}, Data : {2}",
                info.listRegisterItems[i].nIdx, info.listRegisterItems[i].nSellerCuid, info.listRegisterItems[i].strDate
                );

            NetData.ExChangeData exChange = new NetData.ExChangeData();
            exChange.SetData(info.listRegisterItems[i], eExchangeType.MyItemList);

            NetData.instance._ExChange.ListExChangeData.Add(exChange);
        }
    }

    /// <summary>
    /// 거래소 등록 물품 회수 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResExchangeMyItemRecovery_Game(object obj)
    {
        FunDebug.Log("OnResExchangeMyItemRecovery_Game");
        var info = obj as ResExchangeMyItemRecovery;

        FunDebug.Log("Recovery Idx : {0}, Cuid : {1}, nCount : {2}",
                info.infoRecoveryExchange.nIdx, info.infoRecoveryExchange.nSellerCuid, info.infoRecoveryExchange.infoExchangeItem.nCount
                );

        // The recovered item is only logged; only the registered count and its refresh event
        // change.
        NetData.instance._ExChange.RegisterCurCount = info.nExchangeCurCount;
        EventListner.instance.TriggerEvent("OnCurRegisterCount");
    }

    /// <summary>
    /// 거래소 거래 내역 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResExchangeMyHistory_Game(object obj)
    {
        FunDebug.Log("OnResExchangeMyHistory_Game");
        var info = obj as ResExchangeMyHistory;

        NetData.instance._ExChange.PageNum = info.nCurPageNum;
        NetData.instance._ExChange.EndPageNum = info.nMaxPageNum;

        // History entries replace the shared exchange list too, together with the paging fields
        // above.
        NetData.instance._ExChange.ListExChangeData.Clear();
        for (int i = 0; i < info.listItems.Count; i++)
        {
            FunDebug.Log(" Exchange Idx : {0}, Cuid : {1}, eType : {2}, eCostType : {3}, nCostValue : {4}, Count : {5}" ,
                info.listItems[i].nIdx, info.listItems[i].nCuid, info.listItems[i].eType, info.listItems[i].eCostType, info.listItems[i].nCostValue, info.listItems[i].infoExchangeItem.nCount
                );

            NetData.ExChangeData exChange = new NetData.ExChangeData();
            eExchangeType eType = eExchangeType.None;
            // Maps the server history type to the client type: EH_Buy becomes History_Buy, EH_Sold
            // becomes History_Sell, and any other value becomes None.
            switch (info.listItems[i].eType)
            {
                case ExchangeHistoryType.EH_Buy:
                    eType = eExchangeType.History_Buy;
                    break;
                case ExchangeHistoryType.EH_Sold:
                    eType = eExchangeType.History_Sell;
                    break;
                default:
                    eType = eExchangeType.None;
                    break;
            }

            exChange.SetData(info.listItems[i], eType);
            NetData.instance._ExChange.ListExChangeData.Add(exChange);
        }
    }

    /// <summary>
    /// 거래소 등록 물품 확장 요청 결과 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResExchangeMaxCountUp_Game(object obj)
    {
        FunDebug.Log("OnResExchangeMaxCountUp_Game");

        var info = obj as ResExchangeMaxCountUp;


        FunDebug.Log("Exchange nMaxCount : {0}", info.nMaxCount);

        // The new maximum replaces the old one outright, and the cost is applied through the money
        // change.
        NetData.instance._ExChange.RegisterMaxCount = info.nMaxCount;
        NetData.instance._AssetData.SetChange(info.infoChangeMoney);
    }

    /// <summary>
    /// 파티 생성 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResPartyCreate_Game(object obj)
    {
        FunDebug.Log("OnResPartyCreate_Game");
        var info = obj as ResPartyCreate;

        // Old party data is cleared first so that members from an earlier party do not remain in
        // the list.
        NetData.instance._partyInfo.Clear();
        FunDebug.Log("Party Id : {0}", info.nPartyId);

        NetData.instance._partyInfo.nPartyIdx = info.nPartyId;
        NetData.instance._partyInfo.isAutoApply = info.isAutoJoinOption;
        // The party id is stored both in the party info and on the main unit.
        NetData.instance.MainUnit.nPartyId = info.nPartyId;

        // The name label and minimap renderer are refreshed only when a leader character exists.
        if (CharacterMgr.instance.Leader != null)
        {
            CharacterMgr.instance.updateUnitNameUI(CharacterMgr.instance.Leader);
            CharacterMgr.instance.Leader.UpdateMinimapRenderer();
        }
            

        for (int i=0;i<info.listMember.Count; i++)
        {
            FunDebug.Log("Member Info {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}",
                info.listMember[i].nCuid, info.listMember[i].strNick, info.listMember[i].strGuildName, info.listMember[i].nLevel,
                info.listMember[i].nCid, info.listMember[i].nModeState, info.listMember[i].nStageId, info.listMember[i].nChannelNo
                );
            // Members are added in the order the server sent them.
            NetData.instance._partyInfo.AddMember(info.listMember[i]);
        }

        // Sets bit value 4 in the chat selection mask and leaves the other bits as they were.
        ChattingPanel.m_nSelectChat |= 4;
        EventListner.instance.TriggerEvent("SetPartyInfo", true);

        EventListner.instance.TriggerEvent("UpdateMinimapRenderer");
    }

    /// <summary>
    /// 파티 영역 변경 요청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResPartyStageChoice_Game(object obj)
    {
        FunDebug.Log("OnResPartyStageChoice_Game");
        // Only decodes the response; the stage change is applied by the notification handler
        // below.
        var info = obj as ResPartyStageChoice;
    }

    /// <summary>
    /// 파티 영역 변경 알림 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnNotifyPartyStageChoice_Game(object obj)
    {
        FunDebug.Log("OnNotifyPartyStageChoice_Game");
        var info = obj as NotiPartyStageChoice;

        FunDebug.Log("Stage Id : {0}", info.nStageId);

        // The party's stage is stored as eSTAGEIDX before the message is built.
        NetData.instance._partyInfo.eStageIdx = (eSTAGEIDX)info.nStageId;

        var loc = Immortal<LowDataMgr>.instance;
        // Stage id 0 uses a fixed locale entry for the area name; any other id looks up the
        // stage's stageName in the stage table. The name is then put into the locale template
        // below.
        string szArea = string.Empty; if (info.nStageId == 0) szArea = loc.GetLocale(78007).title; else szArea = loc.GetLocale(loc.GetStageData(info.nStageId).stageName).title;
        string str = string.Format(loc.GetLocale(78041).title, szArea);

        Immortal<UIMgr>.instance.ShowToastMessagePanel(str);

        // The same text is shown as a toast and also posted to chat as a system message.
        ChatMgr.SendNormalSystemMsg(str);

        EventListner.instance.TriggerEvent("OnNoti_PartyAreaChange");
    }

    /// <summary>
    /// 파티 초대 수락 신청 응답 함수
    /// </summary>
    /// <param name="obj"></param>
    private void OnResPartyAutoJoinOption_Game(object obj)
    {
        FunDebug.Log("OnResPartyAutoJoinOption_Game");
        // Only decodes and logs; the auto-join option is not stored here.
        var info = obj as ResPartyAutoJoinOption;
    }
}
