/*
 * Runs a hub screen for four ticketed modes: suppression, champion bridge, colosseum and the
 * blizzard field. It shows remaining tickets, level locks, ranking data and reward state, and
 * sends clicks on to their panels or to server calls. Init sets fixed texts and wires the click
 * handlers, while LateInit and the "DailyDungeonRefresh" event run DailyDungeonRefresh, which
 * redraws each section, then the lock overlays, then the tutorial check. No player state is held
 * here: the NetData singleton supplies level, tickets, rankings and reward counts, and LowDataMgr
 * supplies contest rows 101 to 104, whose activeLevel gates entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class RealTimePvpPanel : UIBasePanel
{
    /// <summary>
    /// Containers whose named children (Case1 to Case3, GradeLbl, Icon, ScoreLbl and so on) are
    /// looked up with FindChild on every refresh. If a child is renamed in the prefab, FindChild
    /// returns null and the matching Set*MiddleInfo method throws when it calls GetComponent.
    /// </summary>
    public GameObject SuppressionInfoBase;
    public GameObject ChampionBridgeInfoBase;
    public GameObject ColoseumInfoBase;
    public GameObject BackBtn;

    /// <summary>
    /// Clickable areas; Init attaches their handlers through UIEventListener.
    /// </summary>
    public GameObject SuppressionBase;
    public GameObject ColoseumBase;
    public GameObject Btn_ChampionBridge;

    /// <summary>
    /// Each of these buttons gets its caption on a child label named "name" in Init.
    /// ChampionBridgeRewardBtn and ColoseumGetRewardBtn also get their UISprite alpha set to 0.5 or
    /// 1 to show whether a reward can be claimed.
    /// </summary>
    public GameObject ChampionBridgeScoreBtn;
    public GameObject ChampionBridgeRewardBtn;
    public GameObject ColoseumRewardBtn;
    public GameObject ColoseumGetRewardBtn;
    public GameObject ColoseumGetWeekRewardBtn;

    public GameObject QuestionBtn;

    public GameObject ChampionRewardBtn;

    /// <summary>
    /// Badges shown when a claimable reward exists; see SetColoseumRewardBtn and the ranking and
    /// reward-count test in LateInitChampionBridge.
    /// </summary>
    public GameObject NewChampionBridgeRewardIcon;
    public GameObject NewColoseumRewardIcon;

    /// <summary>
    /// Lock overlays for three sections. EnterLockCheck hides all of them, then shows each one
    /// whose contest activeLevel is above the player's level and writes the required level into its
    /// "LockLbl" child.
    /// </summary>
    public GameObject EnterLockSuppression;
    public GameObject EnterLockChampionBridge;
    public GameObject EnterLockColoseum;

    public UILabel SuppressionTitleLbl;
    public UILabel ColoseumTitleLbl;
    public UILabel label_ChampionBridgeTitle;
    public UILabel ColoseumNameLbl;
    public UILabel ColoseumEnterTimeLbl;
    /// <summary>
    /// Ticket count labels written as "x" plus a number; the colosseum label shows seconds of
    /// remaining ticket time instead of a count.
    /// </summary>
    public UILabel SuppressionTicketLbl;
    public UILabel ChampionBridgeTicketLbl;
    public UILabel ColoseumTicketLbl;
    public UILabel SuppressionCntLbl;
    public UILabel ChampionBridgeCntLbl;
    public UILabel ColoseumCntLbl;

    //겨울 들판 UI
    public GameObject blizzardFieldBase;
    /// <summary>
    /// Free ticket count for the blizzard field, filled by BlizzardLateInit.
    /// </summary>
    public UILabel BlizzardFieldSuppressionCntLbl;

    /// <summary>
    /// Sets texts that do not depend on player data and attaches handlers. All player-dependent
    /// drawing is left to LateInit and DailyDungeonRefresh, so the refresh event can redo it
    /// without wiring the handlers again.
    /// </summary>
    public override void Init()
    {
        base.Init();

        //텍스트 설정
        SuppressionTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65001).title;
        ColoseumTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65002).title;
        label_ChampionBridgeTitle.text = Immortal<LowDataMgr>.instance.GetLocale(8002001).title;
        SuppressionTicketLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65003).title;
        // The suppression and champion bridge ticket captions share one locale entry.
        ChampionBridgeTicketLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65003).title;
        ColoseumTicketLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65006).title;

        // ChampionRewardBtn and ColoseumRewardBtn share one locale caption, and
        // ChampionBridgeRewardBtn and ColoseumGetRewardBtn share another.
        ChampionRewardBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70109).title;
        ChampionBridgeScoreBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70222).title;
        ChampionBridgeRewardBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(100211).title;
        ColoseumRewardBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70109).title;
        ColoseumGetRewardBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(100211).title;
        // Unlike the other captions, this one is a literal string, so it does not follow the
        // locale table.
        ColoseumGetWeekRewardBtn.transform.FindChild("name").GetComponent<UILabel>().text = "주간보상 받기";

        //이벤트 연결
        UIEventListener.Get(BackBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            // Goes back to the previous UI through UIMgr.Prev with a step of 1.
            Immortal<UIMgr>.instance.Prev(1);
        };
        UIEventListener.Get(SuppressionBase).onClick = OnClickSuppressionBtn;
        UIEventListener.Get(ColoseumBase).onClick = OnClickColoseumBtn;
        UIEventListener.Get(Btn_ChampionBridge).onClick = OnClickChampionBridge;
        UIEventListener.Get(ChampionBridgeScoreBtn).onClick = OnClickChampionBridgeScore;
        UIEventListener.Get(ChampionBridgeRewardBtn).onClick = OnClickChampionBridgeReward;
        // Opens the champion bridge reward panel after the same level gate used by the other
        // champion bridge buttons. When contest row 102 is missing, the gate is skipped and the
        // panel opens anyway.
        UIEventListener.Get(ChampionRewardBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

            ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(102);
            if (info != null)
            {
                // A player below activeLevel gets a toast whose format string receives that level;
                // for example, an activeLevel of 30 fills the placeholder with 30. The handler
                // then returns without opening anything.
                if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                    return;
                }
            }

            UIMgr.Open("ChampionBridge/ChampionBridgeRewardPanel");
        };
        // Colosseum counterpart of the previous handler, gated on contest row 103 and opening the
        // colosseum reward panel.
        UIEventListener.Get(ColoseumRewardBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

            ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(103);
            if (info != null)
            {
                if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                    return;
                }
            }

            UIMgr.Open("Coloseum/ColoseumRewardPanel");
        };
        UIEventListener.Get(ColoseumGetRewardBtn).onClick = OnClickColoseumReward;
        // The sound plays before the prologue check, so a click during the prologue still plays it
        // but does nothing else. Otherwise the lock overlays are cleared before the help for
        // 80002002 is called.
        UIEventListener.Get(QuestionBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            if (PrologueMgr.PrologueActive())
                return;
            EnterLockCheck(false);
            Immortal<TutorialMgr>.instance.QuestionCall(80002002);
        };

        // The blizzard field click handler is wired separately in BlizzardInit.
        BlizzardInit();
    }

    public override void LateInit()
    {
        base.LateInit();

        // The null argument is ignored; DailyDungeonRefresh takes an object only so the same
        // method can be registered as an event handler in OnEnable.
        DailyDungeonRefresh(null);
    }

    /// <summary>
    /// Rebuilds the panel from current NetData. It runs from LateInit and whenever
    /// "DailyDungeonRefresh" is raised while the panel is enabled.
    /// </summary>
    private void DailyDungeonRefresh(object obj)
    {
        LateInitSuppression();
        LateInitChampionBridge();
        LateInitColoseum();

        BlizzardLateInit();

        // Lock overlays are set after the sections are drawn and before OnTutorialCheck. Starting
        // the tutorial calls EnterLockCheck(false), so reversing the order would leave the locks
        // visible during the tutorial.
        EnterLockCheck(true);

        OnTutorialCheck();
    }

    /// <summary>
    /// Passing false clears all three overlays and stops. Passing true also shows each overlay
    /// whose contest row exists and whose activeLevel exceeds the main unit's level; a missing row
    /// leaves its overlay hidden. The blizzard lock is handled in BlizzardLateInit, not here.
    /// </summary>
    private void EnterLockCheck(bool isOn)
    {
        EnterLockSuppression.SetActive(false);
        EnterLockChampionBridge.SetActive(false);
        EnterLockColoseum.SetActive(false);

        if (isOn)
        {
            ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(101);
            if (info != null)
            {
                if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
                {
                    EnterLockSuppression.SetActive(true);
                    EnterLockSuppression.transform.FindChild("LockLbl").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel);
                }
            }

            info = Immortal<LowDataMgr>.instance.GetContestInfo(102);
            if (info != null)
            {
                if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
                {
                    EnterLockChampionBridge.SetActive(true);
                    EnterLockChampionBridge.transform.FindChild("LockLbl").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel);
                }
            }

            info = Immortal<LowDataMgr>.instance.GetContestInfo(103);
            if (info != null)
            {
                if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
                {
                    EnterLockColoseum.SetActive(true);
                    EnterLockColoseum.transform.FindChild("LockLbl").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel);
                }
            }
        }
    }

    //? 제압전 
    private void LateInitSuppression()
    {
        // Only the free remaining count is shown; paid purchases left are not displayed. A missing
        // ticket record shows x0.
        NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.Abyss_Ticket);
        if (ticketData != null)
        {
            SuppressionCntLbl.text = "x" + ticketData.FreeRemainCount.ToString();
        }
        else
        {
            SuppressionCntLbl.text = "x0";
        }

        SetSuppressionMiddleInfo();
    }

    /// <summary>
    /// Sets fixed chest sprites and locale names for three cases. Nothing here reads player data,
    /// so every refresh redraws the same content.
    /// </summary>
    void SetSuppressionMiddleInfo()
    {
        UISprite case1 = SuppressionInfoBase.transform.FindChild("Case1").GetComponent<UISprite>();
        UISprite case2 = SuppressionInfoBase.transform.FindChild("Case2").GetComponent<UISprite>();
        UISprite case3 = SuppressionInfoBase.transform.FindChild("Case3").GetComponent<UISprite>();
        UILabel case1Lbl = SuppressionInfoBase.transform.FindChild("Case1Lbl").GetComponent<UILabel>();
        UILabel case2Lbl = SuppressionInfoBase.transform.FindChild("Case2Lbl").GetComponent<UILabel>();
        UILabel case3Lbl = SuppressionInfoBase.transform.FindChild("Case3Lbl").GetComponent<UILabel>();

        case1.spriteName = "gold_chest";
        // MakePixelPerfect resizes each sprite to its new image's native size after spriteName
        // changes.
        case1.MakePixelPerfect();
        case2.spriteName = "silver_chest";
        case2.MakePixelPerfect();
        case3.spriteName = "wood_chest";
        case3.MakePixelPerfect();

        //이름 설정
        case1Lbl.text = Immortal<LowDataMgr>.instance.GetLocale(38026).title;
        case2Lbl.text = Immortal<LowDataMgr>.instance.GetLocale(38027).title;
        case3Lbl.text = Immortal<LowDataMgr>.instance.GetLocale(38028).title;
    }

    /// <summary>
    /// A missing contest row or ticket record gives the same toast as having no tickets left, and
    /// being below activeLevel gives the level toast. With free tickets left, the player gets an
    /// entry confirmation. With none left, remaining paid purchases lead to a ruby check and a
    /// purchase confirmation.
    /// </summary>
    private void OnClickSuppressionBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(101);
        NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.Abyss_Ticket);
        if (info != null && ticketData != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv >= info.activeLevel)
            {
                // Free tickets are spent first; paid purchases are considered only when
                // FreeRemainCount is zero or below.
                if (ticketData.FreeRemainCount <= 0)
                {
                    if (ticketData.PayRemainCount <= 0)
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70027).title);
                    }
                    else
                    {
                        // Picks the next price by how many paid purchases are used up. With five
                        // prices, PayRemainCount 5 gives index 0 and PayRemainCount 2 gives index
                        // 3. The clamp covers a PayRemainCount larger than the list.
                        int num = info.ticketPrice.list.Count - (int)ticketData.PayRemainCount;
                        if (num < 0)
                            num = 0;
                        int price = 0;
                        // If the price entry does not parse as an integer, the click ends with no
                        // popup or toast.
                        if (int.TryParse(info.ticketPrice.list[num], out price))
                        {
                            // Rubies are compared on the client before any request. A shortfall
                            // offers the premium store instead of the purchase.
                            if (Immortal<NetData>.instance._AssetData.nRuby < price)
                            {
                                UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName(eCostType.RUBY)),
                                    () =>
                                    {
                                        UIMgr.OpenStorePremium(ePreStoreType.RUBY);
                                    }, () =>
                                    {

                                    }, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title);
                            }
                            else
                            {
                                UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70250).title, price),
                                    () =>
                                    {
                                        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                                        // Buys one ticket. On a ResError the callback returns with
                                        // only the indicator hidden; on success,
                                        // LateInitSuppression redraws the count label from NetData
                                        // before the toast.
                                        Immortal<MClient>.instance.EnterDungeonFreeTicketBuy(landario.TicketType.Abyss_Ticket, 1, delegate (object message)
                                        {
                                            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                                            if (message is darkload_common_info.ResError)
                                                return;

                                            LateInitSuppression();
                                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70251).title);
                                        });
                                    }, () =>
                                    {

                                    }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty);
                            }
                        }
                    }

                }
                else
                {
                    UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70021).title, Immortal<LowDataMgr>.instance.GetLocale(65001).title), () =>
                    {
                        // Hide runs before the suppression panel opens, so this hub is hidden
                        // while that panel is up.
                        Hide();
                        UIMgr.Open("SuppressionPanel", false);
                    }, () =>
                    {

                    }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty);
                }
            }
            else
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
            }
        }
        else
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70027).title);
        }
    }

    //? 챔피언의 다리    
    private void LateInitChampionBridge()
    {
        // Same x-count display as suppression, using the champion bridge ticket.
        NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.ChampionBridge_Ticket);
        if (ticketData != null)
        {
            ChampionBridgeCntLbl.text = "x" + ticketData.FreeRemainCount.ToString();
        }
        else
        {
            ChampionBridgeCntLbl.text = "x0";
        }

        SetChampionBridgeMiddleInfo();
        SetChampionBridgeRewardBtn();

        // The badge needs both a nonzero ranking and a nonzero reward count. The same expression
        // is applied again after a successful claim in OnClickChampionBridgeReward.
        NewChampionBridgeRewardIcon.SetActive(Immortal<NetData>.instance.nChampionBridgeRanking > 0 && Immortal<NetData>.instance.IsChampionBridgeRewardCount != 0);
    }

    /// <summary>
    /// Handler for the "UpdateChampionsBridgeRank" event. It redraws only the grade and rank
    /// labels, leaving the reward button and badge unchanged.
    /// </summary>
    private void UpdateChampionsBridgeRank(object obj)
    {
        SetChampionBridgeMiddleInfo();
    }

    void SetChampionBridgeMiddleInfo()
    {
        UILabel gradeLbl = ChampionBridgeInfoBase.transform.FindChild("GradeLbl").GetComponent<UILabel>();
        UILabel rankLbl = ChampionBridgeInfoBase.transform.FindChild("RankLbl").GetComponent<UILabel>();

        gradeLbl.text = UIHelper.GetChampionBridgeRankName(Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeGrade);

        // Builds "<label> : <rank text>", with the rank formatted as N0 before it goes into the
        // locale format. For example, 12345 becomes 12,345 under a culture that groups digits with
        // commas.
        rankLbl.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(70069).title, (string.Format(Immortal<LowDataMgr>.instance.GetLocale(70223).title, Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeRank.ToString("N0"))));

    }

    /// <summary>
    /// Fetches the history from the server first, so the history panel opens only after a reply
    /// that is not a ResError; an error shows a generic popup instead.
    /// </summary>
    private void OnClickChampionBridgeScore(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(102);
        if (info != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                return;
            }
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GetChampionBridgeHistory(delegate(object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70046).title, "ERROR", () =>
                {
                }, null);
                return;
            }

            UIMgr.Open("ChampionBridge/ChampionBridgeHistoryPanel");
        });
    }

    /// <summary>
    /// Claim flow: after the level gate, a zero ranking and a non-positive reward count each stop
    /// the claim with their own toast before the server is asked.
    /// </summary>
    private void OnClickChampionBridgeReward(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(102);
        if (info != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                return;
            }
        }

        if (Immortal<NetData>.instance.nChampionBridgeRanking == 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70221).title);
            return;
        }
        if (Immortal<NetData>.instance.IsChampionBridgeRewardCount <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70220).title);
            return;
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.RewardChampionBridge(delegate(object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70046).title, "ERROR", () =>
                {
                }, null);
                return;
            }

            // After a successful claim, the button alpha and the badge are recomputed from NetData
            // rather than set directly.
            SetChampionBridgeRewardBtn();
            NewChampionBridgeRewardIcon.SetActive(Immortal<NetData>.instance.nChampionBridgeRanking > 0 && Immortal<NetData>.instance.IsChampionBridgeRewardCount != 0);
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70228).title);
        });
    }

    /// <summary>
    /// Unlike the suppression entry, this has no confirmation popup and no ticket check; it opens
    /// ChampionBridgePanel first and hides the hub afterwards.
    /// </summary>
    private void OnClickChampionBridge(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(102);
        if (info != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                return;
            }
        }

        UIMgr.Open("ChampionBridge/ChampionBridgePanel");
        Hide();
    }

    /// <summary>
    /// Dims the button to half alpha when nothing can be claimed. The button stays clickable, and
    /// OnClickChampionBridgeReward repeats the test and explains the refusal with a toast.
    /// </summary>
    void SetChampionBridgeRewardBtn()
    {
        if (Immortal<NetData>.instance.IsChampionBridgeRewardCount <= 0 || Immortal<NetData>.instance.nChampionBridgeRanking == 0)
        {
            ChampionBridgeRewardBtn.GetComponent<UISprite>().alpha = 0.5f;
        }
        else
        {
            ChampionBridgeRewardBtn.GetComponent<UISprite>().alpha = 1f;
        }
    }

    //? 격투장 
    private void LateInitColoseum()
    {
        SetColoseumSubTitle();

        NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.Colosseum_Ticket);
        if (ticketData != null)
        {
            // The colosseum ticket is time-based, with RemainTime treated as milliseconds. For
            // example, 90500 is divided by 1000 and cast to int, showing x90 followed by the unit
            // text from the locale.
            ColoseumCntLbl.text = string.Format("x{0}{1}", (int)(ticketData.RemainTime / 1000), Immortal<LowDataMgr>.instance.GetLocale(70053).title);
        }
        else
        {
            ColoseumCntLbl.text = string.Format("x{0}{1}", 0, Immortal<LowDataMgr>.instance.GetLocale(70053).title);
        }

        SetColoseumMiddleInfo();
        SetColoseumRewardBtn();
    }

    //격투장 소주제 설정
    private void SetColoseumSubTitle()
    {
        // The contest list is sorted descending by openLevel, so the loop stops at the entry with
        // the largest openLevel that the current colosseum score reaches. If no entry qualifies,
        // the fallback name from 8003001 is shown and the entry-time label is left unchanged.
        List<ContestLowData.BaseInfoInfo> infoList = Immortal<LowDataMgr>.instance.GetContestInfoList(103);
        infoList.Sort(delegate(ContestLowData.BaseInfoInfo tmp1, ContestLowData.BaseInfoInfo tmp2)
        {
            return tmp2.openLevel.CompareTo(tmp1.openLevel);
        });
        ContestLowData.BaseInfoInfo info = null;
        //현재 적절한 sinfo를 찾는다
        int cnt = infoList.Count;
        for (int i = 0; i < cnt; ++i)
        {
            if (Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumScore >= infoList[i].openLevel)
            {
                info = infoList[i];
                break;
            }
        }

        // The matched row's stageName is itself a locale key. The entry-time label gets the title
        // and desc of one fixed locale entry on two lines, whichever row matched.
        if (info != null)
        {
            ColoseumNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.stageName).title;
            List<string> timeList = info.sTime.list;
            string str = string.Format("{0}\n{1}", Immortal<LowDataMgr>.instance.GetLocale(8004401).title, Immortal<LowDataMgr>.instance.GetLocale(8004401).desc);

            ColoseumEnterTimeLbl.text = str;
        }
        else
        {
            ColoseumNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(8003001).title;
        }

    }

    /// <summary>
    /// Fills the colosseum summary from _realTimeBattleData: an icon tier chosen from the score,
    /// then the last ranking, score, kills and deaths, each formatted with N0.
    /// </summary>
    void SetColoseumMiddleInfo()
    {
        UISprite icon = ColoseumInfoBase.transform.FindChild("Icon").GetComponent<UISprite>();
        UILabel scoreLbl = ColoseumInfoBase.transform.FindChild("ScoreLbl").GetComponent<UILabel>();
        UILabel prevScoreLbl = ColoseumInfoBase.transform.FindChild("PrevScoreLbl").GetComponent<UILabel>();
        UILabel killLbl = ColoseumInfoBase.transform.FindChild("KillLbl").GetComponent<UILabel>();
        UILabel deathLbl = ColoseumInfoBase.transform.FindChild("DeathLbl").GetComponent<UILabel>();

        // Tier bands: 6000 and above is challenger, 3000 to 5999 is elite, and anything lower is
        // master. For example, a score of 4500 selects elite_symbol.
        if (Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumScore >= 6000)
        {
            icon.spriteName = "challenger_symbol";
        }
        else if (Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumScore >= 3000 && Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumScore <= 5999)
        {
            icon.spriteName = "elite_symbol";
        }
        else
        {
            icon.spriteName = "master_symbol";

        }
        icon.MakePixelPerfect();
        prevScoreLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70487).title, Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumLastRanking.ToString("N0"));
        scoreLbl.text = string.Format("{0} : {1}pt", Immortal<LowDataMgr>.instance.GetLocale(70224).title, Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumScore.ToString("N0"));
        killLbl.text = Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumKillCount.ToString("N0");
        deathLbl.text = Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumDeathCount.ToString("N0");
    }

    /// <summary>
    /// This test is stricter than the champion bridge badge: the last ranking and the reward count
    /// must both be positive for full alpha and the badge.
    /// </summary>
    void SetColoseumRewardBtn()
    {
        if (Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumLastRanking > 0 && Immortal<NetData>.instance.IsColoseumRewardCount > 0)
        {
            ColoseumGetRewardBtn.GetComponent<UISprite>().alpha = 1f;
            NewColoseumRewardIcon.SetActive(true);
        }
        else
        {
            ColoseumGetRewardBtn.GetComponent<UISprite>().alpha = 0.5f;
            NewColoseumRewardIcon.SetActive(false);
        }
    }

    /// <summary>
    /// Colosseum entry flow: a level gate, then a block while the leader is in battle mode. After
    /// that, the player either enters on remaining ticket time or is offered a paid top-up when the
    /// time has run out.
    /// </summary>
    private void OnClickColoseumBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        //? 도전이 가능한 컨텐츠 인지 검사 한다 
        ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(103);
        if (info != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                return;
            }
        }

        if (Immortal<CharacterMgr>.instance.Leader.BattleMode())
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
            return;
        }

        NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.Colosseum_Ticket);
        if (ticketData != null)
        {
            // Remaining time above zero allows entry; at zero or below, the paid path applies.
            if (ticketData.RemainTime > 0)
            {
                Unit leader = Immortal<CharacterMgr>.instance.Leader;
                if (leader != null)
                {
                    // A stunned leader cannot enter. Other states are reset to Idle before the
                    // confirmation popup, except Dying and End, which are left alone.
                    if (leader.CurrentState == UnitState.Stun)
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                        return;
                    }

                    if (leader.CurrentState != UnitState.Dying && leader.CurrentState != UnitState.End)
                        leader.ChangeState(UnitState.Idle,false);
                }
                
                UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70021).title, Immortal<LowDataMgr>.instance.GetLocale(65002).title), () =>
                {
                    //서버에..진입하려 한다고..보고
                    Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                    // Asks the server to enter the colosseum room. A LevelCheckFail error gets its
                    // own toast, and any other error gets a generic popup.
                    Immortal<MClient>.instance.EnterNetworkRoom(landario.RoomType.RT_Colosseum, delegate(object message)
                    {
                        Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                        if (message is darkload_common_info.ResError)
                        {
                            darkload_common_info.NetError eErrorCode = (message as darkload_common_info.ResError).eError;
                            if (eErrorCode == darkload_common_info.NetError.LevelCheckFail)
                            {
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(8004402).title);
                                return;
                            }

                            UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70046).title, "ERROR", () =>
                            {
                            }, null);
                            return;
                        }

                        Hide();
                        // LimitTime is set from the ticket time captured when the button was
                        // clicked, converted from milliseconds to seconds. This happens before the
                        // scene action switches to the colosseum.
                        GameInfoBase.LimitTime = System.DateTime.Now.AddSeconds(ticketData.RemainTime / 1000);
                        Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_COLOSSEUM);
                    });

                }, () =>
                {

                }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty);
            }
            else
            {
                // With no paid purchases left, the toast differs from the suppression flow's
                // out-of-tickets message.
                if (ticketData.PayRemainCount > 0)
                {
                    //구매 하겠느냐..
                    JsonCustomData ticketPrice = Immortal<LowDataMgr>.instance.GetContestInfo((short)103).ticketPrice;
                    // Same index rule as suppression: the price list count minus paid purchases
                    // remaining, clamped at 0.
                    int index = (int)(ticketPrice.list.Count - ticketData.PayRemainCount);
                    if (index < 0)
                    {
                        index = 0;
                    }
                    // The price is read through the JsonCustomData indexer, parsed as uint, and
                    // shown with N0 in the confirmation text.
                    uint nPrice = uint.Parse(ticketPrice[index]);
                    UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70302).title, nPrice.ToString("N0")), () =>
                    {
                        // Rubies are checked only after the confirmation is accepted. A shortfall
                        // opens the goods-lack popup, whose callback hides this panel.
                        if (!UIHelper.IsEnoughAsset(nPrice, eCostType.RUBY))
                        {
                            UIMgr.OpenGoodsLackPopup(eCostType.RUBY, () =>
                            {
                                Hide();
                            });
                            return;
                        }

                        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                        // After a purchase, only the count label is redrawn from a fresh ticket
                        // lookup; entering still takes another click.
                        Immortal<MClient>.instance.EnterDungeonFreeTicketBuy(landario.TicketType.Colosseum_Ticket, 1, delegate (object message)
                        {
                            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                            if (message is darkload_common_info.ResError)
                                return;

                            ticketData = Immortal<NetData>.instance.GetTicket(eTicket.Colosseum_Ticket);
                            if (ticketData != null)
                            {
                                ColoseumCntLbl.text = string.Format("x{0}{1}", (int)(ticketData.RemainTime / 1000), Immortal<LowDataMgr>.instance.GetLocale(70053).title);
                            }
                            else
                            {
                                ColoseumCntLbl.text = string.Format("x{0}{1}", 0, Immortal<LowDataMgr>.instance.GetLocale(70053).title);
                            }
							
							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70251).title);
                        });
                    }, () =>
                    {
                    }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty);                  
                }
                else
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70261).title);
                }
            }
        }
        else
        {
            // With no colosseum ticket record, the click only writes a debug log, and the player
            // sees no message.
            Debug.Log("콜로세움 티켓이 존재하지 않는다..?!");
        }
    }

    /// <summary>
    /// Colosseum reward claim. Unlike the champion bridge claim, a server error only hides the
    /// indicator and shows no popup.
    /// </summary>
    private void OnClickColoseumReward(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo(103);
        if (info != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                return;
            }
        }

        if (Immortal<NetData>.instance.IsColoseumRewardCount <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70226).title);
            return;
        }

        //겟 띵!
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.RewardColosseum(delegate(object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                return;
            }

            // Button alpha and badge are recomputed from NetData after the claim.
            SetColoseumRewardBtn();
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70228).title);

        });
    }


    /// <summary>
    /// Wires the blizzard field click. The handler follows the same gate, free-ticket,
    /// paid-purchase and confirmation steps as OnClickSuppressionBtn, using contest row 104 and the
    /// blizzard ticket, and redraws through BlizzardLateInit after a purchase.
    /// </summary>
    private void BlizzardInit()
    {
        UIEventListener.Get(blizzardFieldBase).onClick = delegate (GameObject obj)
        {
            ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo((short)104);
            if(Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel));
                return;
            }

            NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.BlizzardField_Ticket);
            if(ticketData.FreeRemainCount <= 0)
            {
                if(ticketData.PayRemainCount <= 0)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70027).title);
                }
                else
                {
                    int num = info.ticketPrice.list.Count - (int)ticketData.PayRemainCount;
                    if (num < 0)
                        num = 0;
                    int price = 0;
                    if (int.TryParse(info.ticketPrice.list[num], out price))
                    {
                        if (Immortal<NetData>.instance._AssetData.nRuby < price)
                        {
                            UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName(eCostType.RUBY)),
                                () =>
                                {
                                    UIMgr.OpenStorePremium(ePreStoreType.RUBY);
                                }, () =>
                                {

                                }, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title);
                        }
                        else
                        {
                            UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70250).title, price),
                                () =>
                                {
                                    Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                                    Immortal<MClient>.instance.EnterDungeonFreeTicketBuy(landario.TicketType.BlizzardField_Ticket, 1, delegate (object message)
                                    {
                                        Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                                        if (message is darkload_common_info.ResError)
                                            return;

                                        BlizzardLateInit();
                                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70251).title);
                                    });
                                }, () =>
                                {

                                }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty);
                        }
                    }
                }
            }
            else
            {
                // The confirmation names the mode with its own locale entry, then hides the hub
                // and opens BlizzardFieldPanel.
                UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70021).title, Immortal<LowDataMgr>.instance.GetLocale(65012).title), () =>
                {
                    Hide();
                    UIMgr.Open("BlizzardFieldPanel", false);
                }, () =>
                {

                }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty);
            }
        };
    }

    /// <summary>
    /// Draws the blizzard section. Its lock overlay is a child named "EnterLockSuppression" under
    /// blizzardFieldBase and is toggled here rather than in EnterLockCheck, so
    /// EnterLockCheck(false) does not hide it.
    /// </summary>
    private void BlizzardLateInit()
    {
        //던전 레벨 체크 
        ContestLowData.BaseInfoInfo info = Immortal<LowDataMgr>.instance.GetContestInfo((short)104);
        blizzardFieldBase.transform.Find("EnterLockSuppression").gameObject.SetActive(Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel);
        if (Immortal<NetData>.instance.MainUnit.nLv < info.activeLevel)
        {
            blizzardFieldBase.transform.Find("EnterLockSuppression").transform.Find("LockLbl").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, info.activeLevel);
        }

        //우선 전당 카운트 보여주기
        NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.BlizzardField_Ticket);
        if (ticketData != null)
        {
            // As with suppression, only free tickets are counted, and a missing record shows x0.
            BlizzardFieldSuppressionCntLbl.text = "x" + ticketData.FreeRemainCount.ToString();
        }
        else
        {
            BlizzardFieldSuppressionCntLbl.text = "x0";
        }
    }

    /// <summary>
    /// Registration is paired with removal in OnDisable, using the same method references and event
    /// names.
    /// </summary>
    private void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("OnQuestLockCheck", OnQuestLockCheck);
        Singleton<EventListner>.instance.RegisterListner("UpdateChampionsBridgeRank", UpdateChampionsBridgeRank);
        Singleton<EventListner>.instance.RegisterListner("DailyDungeonRefresh", DailyDungeonRefresh);
    }


    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("OnQuestLockCheck", OnQuestLockCheck);
        Singleton<EventListner>.instance.RemoveEvent("UpdateChampionsBridgeRank", UpdateChampionsBridgeRank);
        Singleton<EventListner>.instance.RemoveEvent("DailyDungeonRefresh", DailyDungeonRefresh);
    }        

    /// <summary>
    /// Skipped in prologue mode or while a tutorial is already running. Otherwise, if TutorialCheck
    /// for 80002002 reports false, tutorial setup and start follow and the three lock overlays are
    /// cleared.
    /// </summary>
    private void OnTutorialCheck()
    {
        if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE)
        {
            return;
        }
        //튜토리얼 실행 중일 경우 
        if (TutorialMgr.TutorialActive)
        {
            return;
        }

        if (!TutorialMgr.TutorialCheck(80002002, false))
        {
            TutorialMgr.Setup();
            Immortal<TutorialMgr>.instance.StartTutorial(80002002);
            EnterLockCheck(false);
        }
    }

    /// <summary>
    /// Handler for "OnQuestLockCheck"; it recomputes only the three lock overlays, not ticket
    /// counts or the blizzard lock.
    /// </summary>
    private void OnQuestLockCheck(object param)
    {
        EnterLockCheck(true);
    }
}
