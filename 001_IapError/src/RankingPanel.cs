/*
 * Drives a ranking screen with a left tab choosing the ranking kind, a class filter used only by
 * the level ranking, a scrolling list of ranked users and a right pane about the player's own
 * standing. Init sets fixed texts and wires the buttons, and LateInit resets the selection and
 * issues the first request. Each tab or filter change calls RankingDataCall, which shows a busy
 * indicator and asks the server for that ranking. On success it rebuilds the list and the right
 * pane from NetData's ranking data. List rows are filled lazily through the paging callback, and
 * the first filled row becomes the selection that lets the right pane draw.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RankingPanel : UIBasePanel
{
    /// <summary>
    /// Member order must match LeftTabGroup order, and each tab object's name must equal a member
    /// name, since clicks are parsed from the name and highlighting compares the array index to the
    /// enum value.
    /// </summary>
    public enum LeftTabType
    {
        Level,
        ChampionBridge,
        Coloseum,
    }

    /// <summary>
    /// The same rules as for LeftTabType apply here against SortGroup.
    /// </summary>
    public enum SortType
    {
        All,
        Sword,
        Archer,
        Magician,
    }

    LeftTabType eLeftTabType = LeftTabType.Level;
    SortType eSortType = SortType.All;

    public UIGrid SortGrid = null;
    public GameObject[] LeftTabGroup = null;
    public GameObject[] SortGroup = null;
    public GameObject Center = null;
    public GameObject BackBtn = null;
    public GameObject RightRankBase = null;

    //랭킹유저정보관련
    public GameObject LevelInfoBase = null;
    public GameObject ChampionBridgeInfoBase = null;
    public GameObject ColoseumInfoBase = null;
    public UISprite ClassIcon = null;
    public UISprite RightRankIcon = null;
    public UILabel TitleLbl = null;
    public UILabel RightLevelLbl = null;
    public UILabel RightNickNameLbl = null;
    public UILabel RightGuildNameLbl = null;
    public UILabel RightCurRankTitleLbl = null;
    public UILabel RightCurRankNumLbl = null;

    public UIScrollView LeftScrollView = null;
    public UIGrid LeftGrid = null;
    public GameObject RankingContentPref = null;
    /// <summary>
    /// Created on the first list build and reused afterwards, only resized for new counts.
    /// </summary>
    ObjectPaging LeftPaging = null;
    // 선택한 content
    RankingContent SelectRankingContent = null;

    // 상세정보 레벨
    public UILabel ExpPercentLbl = null;
    public UIProgressBar ExpProgressBar = null;

    // 상세정보 챔피언 브릿지
    public UILabel ChampionBridgeRankingTitle = null;
    public UILabel ChampionBridgeVictoryLbl = null;
    public UILabel ChampionBridgeFailLbl = null;
    public UILabel ChampionBridgeRankingLbl = null;

    // 상세정보 콜로세움
    public UILabel ColoseumRankingTitle = null;
    public UILabel ColoseumKillLbl = null;
    public UILabel ColoseumDeathLbl = null;
    public UILabel ColoseumPointLbl = null;
    public UILabel ColoseumRankingLbl = null;


    public override void Init()
    {
        base.Init();

        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(64003).title;
        RightCurRankTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70249).title;
        // SortGroup is indexed by enum value, so it needs one entry per SortType, and each entry
        // needs a child named name holding a UILabel.
        SortGroup[(int)SortType.All].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(15001).title;
        SortGroup[(int)SortType.Sword].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(1000).title;
        SortGroup[(int)SortType.Archer].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(2000).title;
        SortGroup[(int)SortType.Magician].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(3000).title;

        // 상세정보 챔피언 브릿지
        ChampionBridgeRankingTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70322).title;

        // 상세정보 콜로세움
        ColoseumRankingTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70249).title;

        UIEventListener.Get(BackBtn).onClick =
            delegate (GameObject sender)
            {
                Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
                Immortal<UIMgr>.instance.Prev(1);
            };

        for (int i = 0; i < LeftTabGroup.Length; ++i)
            UIEventListener.Get(LeftTabGroup[i]).onClick = OnClickLeftTab;

        for (int i = 0; i < SortGroup.Length; ++i)
            UIEventListener.Get(SortGroup[i]).onClick = OnClickSortGroup;
    }

    public override void LateInit()
    {
        base.LateInit();

        // Center stays hidden until a request succeeds, so a failed first request leaves the pane
        // empty.
        Center.SetActive(false);

        // Clearing the selection lets the first row filled by the paging callback become selected
        // and draw the right pane.
        SelectRankingContent = null;

        SetLeftTab();
        SetSortGoup();

        RankingDataCall();
    }

    void OnClickLeftTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        // Enum.Parse throws if the object's name is not a LeftTabType member; clicking the tab
        // that is already active does nothing.
        LeftTabType eTmp = (LeftTabType)(System.Enum.Parse(typeof(LeftTabType), sender.name));
        if (eLeftTabType != eTmp)
        {
            eLeftTabType = eTmp;
            // Only a tab change clears the selection; a filter change keeps it.
            SelectRankingContent = null;
            SetLeftTab();
            RankingDataCall();
        }
    }

    void SetLeftTab()
    {
        // Shows the BackGround child only on the entry whose index equals the current tab.
        for (int i = 0; i < LeftTabGroup.Length; ++i)
        {
            if ((int)eLeftTabType == i)
                LeftTabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(true);
            else
                LeftTabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(false);
        }
    }

    void OnClickSortGroup(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        SortType eTmp = (SortType)(System.Enum.Parse(typeof(SortType), sender.name));
        if (eSortType != eTmp)
        {
            eSortType = eTmp;
            SetSortGoup();
            RankingDataCall();
        }
    }

    void SetSortGoup()
    {
        for (int i = 0; i < SortGroup.Length; ++i)
        {
            if ((int)eSortType == i)
                SortGroup[i].transform.FindChild("BackGround").gameObject.SetActive(true);
            else
                SortGroup[i].transform.FindChild("BackGround").gameObject.SetActive(false);
        }
    }

    void RankingDataCall()
    {
        // All detail panes and the filter grid are hidden first. The filter grid comes back only
        // for Level, and the right pane turns one pane back on after the reply.
        LevelInfoBase.SetActive(false);
        ChampionBridgeInfoBase.SetActive(false);
        ColoseumInfoBase.SetActive(false);
        SortGrid.gameObject.SetActive(false);
        landario.RankingType eType = landario.RankingType.Rank_Exp;
        switch (eLeftTabType)
        {
            case LeftTabType.Level:
                SortGrid.gameObject.SetActive(true);
                eType = landario.RankingType.Rank_Exp;
                break;
            case LeftTabType.ChampionBridge:
                eType = landario.RankingType.Rank_Champion_Bridge;
                break;
            case LeftTabType.Coloseum:
                eType = landario.RankingType.Rank_Colosseum;
                break;
        }

        // The class filter is sent only for Level. Other tabs and All send 0, and each class
        // filter sends its own fixed number.
        uint nClass = 0;
        if (LeftTabType.Level == eLeftTabType)
        {
            switch (eSortType)
            {
                case SortType.All: nClass = 0; break;
                case SortType.Sword: nClass = 1000; break;
                case SortType.Archer: nClass = 2000; break;
                case SortType.Magician: nClass = 3000; break;
            }
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // The indicator is hidden on every reply; an error reply ends here without touching the
        // list or Center.
        Immortal<MClient>.instance.Ranking(eType, nClass, delegate (object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
                return;

            Center.SetActive(true);

            LeftCreateList();
            SetRightInfo();
        });
    }

    /// <summary>
    /// Sorted copy of the ranking list that the paging callback indexes into, so sorting does not
    /// reorder NetData's list.
    /// </summary>
    List<NetData.UserRankingData> ListRankingData = new List<NetData.UserRankingData>();
    void LeftCreateList(bool _repos = true)
    {
        ListRankingData.Clear();
        for (int i = 0; i < Immortal<NetData>.instance._RankingData.ListUserRanking.Count; ++i)
            ListRankingData.Add(Immortal<NetData>.instance._RankingData.ListUserRanking[i]);

        // Sorts ascending by rank number, so rank 1 comes first; equal ranks get no defined order
        // because List.Sort is unstable.
        ListRankingData.Sort(delegate (NetData.UserRankingData tmp1, NetData.UserRankingData tmp2)
        {
            return tmp1.Ranking.CompareTo(tmp2.Ranking);
        });

        if (LeftScrollView.transform.localPosition != Vector3.zero)
            LeftScrollView.SetPanelPos(Vector3.zero);
        if (null == LeftPaging)
        {
            // The same paging object and prefab rows are reused across tabs and filters, which is
            // why RankingContent clears its tab-specific widgets on each fill.
            LeftPaging = ObjectPaging.CreatePagingPanel(LeftScrollView.gameObject, LeftGrid.gameObject, RankingContentPref, 1, 8, ListRankingData.Count, 1.0f, LeftPagingCallBack);
        }
        else
        {
            LeftPaging.NowCreate3(ListRankingData.Count);
        }
        if (_repos)
        {
            // The scroll view is enabled before ResetPosition, then left enabled only when there
            // are more than five rows, e.g. 5 rows stay fixed and 6 can scroll; Press(false) then
            // ends any press state.
            LeftScrollView.enabled = true;
            LeftScrollView.ResetPosition();
            LeftScrollView.enabled = ListRankingData.Count > 5;
            LeftScrollView.Press(false);
        }
    }

    /// <summary>
    /// Called by the paging object to fill the row for list index idx; indices past the end of the
    /// list get an empty row, hidden through Init(null).
    /// </summary>
    void LeftPagingCallBack(int idx, GameObject sender)
    {
        RankingContent tmp = sender.GetComponent<RankingContent>();

        if (ListRankingData.Count > idx)
        {
            tmp.Init(ListRankingData[idx], eLeftTabType);

            UIEventListener.Get(sender).onClick = OnClickRankingSlot;

            // The first filled row becomes the selection and triggers SetRightInfo, which needs a
            // selection with data to draw anything.
            if (null == SelectRankingContent)
            {
                SelectRankingContent = tmp;
                SetRightInfo();
            }

            // Every filled row, including a newly selected one, is drawn unhighlighted; only a
            // click turns the highlight on.
            tmp.SetSelect(false);
        }
        else
            tmp.Init(null);
    }

    /// <summary>
    /// Moves the highlight to the clicked row and makes it the selection. Rows without data are
    /// ignored, and the right pane is not redrawn here.
    /// </summary>
    void OnClickRankingSlot(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        RankingContent tmp = sender.GetComponent<RankingContent>();
        if (null == tmp || null == tmp.GetRankingData)
            return;

        if (null != SelectRankingContent)
            SelectRankingContent.SetSelect(false);

        tmp.SetSelect(true);

        SelectRankingContent = tmp;
    }

    void SetRightInfo()
    {
        // Nothing is drawn until a row with data is selected. The pane then shows the player's own
        // unit, name and guild rather than the selected row's record.
        if (null != SelectRankingContent)
        {
            if (null != SelectRankingContent.GetRankingData)
            {
                //내 정보를 보여줘야할 때
                ClassIcon.spriteName = UIHelper.GetClassIconName(Immortal<NetData>.instance.MainUnit.nCid);
                ClassIcon.MakePixelPerfect();
                
                RightLevelLbl.text = string.Format("Lv.{0}", Immortal<NetData>.instance.MainUnit.nLv.ToString());
                RightNickNameLbl.text = Immortal<NetData>.instance.MainNickName;
                // With no guild name a locale text is shown alone; otherwise a locale label and
                // the guild name are joined by a colon.
                if (string.IsNullOrEmpty(Immortal<NetData>.instance.MainUnit.strGuildName))
                    RightGuildNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(100001).title;
                else
                    RightGuildNameLbl.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(100004).title, Immortal<NetData>.instance.MainUnit.strGuildName);

                // These are hidden here so each tab's setter turns back on only what it uses; the
                // ChampionBridge and Coloseum panes were already hidden by RankingDataCall.
                LevelInfoBase.SetActive(false);
                RightRankBase.SetActive(false);
                RightRankIcon.gameObject.SetActive(false);
                switch (eLeftTabType)
                {
                    case LeftTabType.Level: SetLevelInfo(); break;
                    case LeftTabType.ChampionBridge: SetChampionBridgeInfo(); break;
                    case LeftTabType.Coloseum: SetColoseumInfo(); break;
                }
            }
        }
    }

    void SetLevelInfo()
    {
        LevelInfoBase.SetActive(true);
        // The rank line shows only when the player has a rank above 0.
        if (Immortal<NetData>.instance._RankingData.MyRanking > 0)
        {
            RightRankBase.SetActive(true);
            RightCurRankNumLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100043).title, Immortal<NetData>.instance._RankingData.MyRanking.ToString("N0"));
        }

        // Reset first, so a missing exp entry for the level leaves the bar at 0%.
        ExpProgressBar.value = 0.0f;
        ExpPercentLbl.text = "0%";
        CharacterLowData.ExpInfo tmpData = Immortal<LowDataMgr>.instance.GetExpData((short)Immortal<NetData>.instance.MainUnit.nLv);
        if (null != tmpData)
        {
            // Progress is the exp earned past the level's total threshold over the exp needed for
            // the next level, e.g. nExp 1500, totalExp 1000 and nextExp 2000 give 500 / 2000 =
            // 0.25, a quarter-full bar and "25.00%".
            ulong curExp = Immortal<NetData>.instance.MainUnit.nExp - tmpData.totalExp;
            ulong nexExp = tmpData.nextExp;
            float tmpValue = (float)curExp / (float)nexExp;
            ExpProgressBar.value = (float)curExp / (float)nexExp;
            ExpPercentLbl.text = (tmpValue * 100).ToString("N2") + "%";
        }
    }

    void SetChampionBridgeInfo()
    {
        ChampionBridgeInfoBase.SetActive(true);
        // Unlike Level, the rank line always shows here, with a fixed fallback text when the
        // player has no rank.
        RightRankBase.SetActive(true);
        string tmpRankStr = "없음";
        if (Immortal<NetData>.instance._RankingData.MyRanking > 0)
        {
            tmpRankStr = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100043).title, Immortal<NetData>.instance._RankingData.MyRanking.ToString("N0"));
        }
        RightCurRankNumLbl.text = tmpRankStr;

        string tmpRankID = UIHelper.GetChampionBridgeIconName(Immortal<NetData>.instance.nChampionBridgeRankId);
        // The rank badge appears only when the player's Champion Bridge rank id maps to a
        // non-empty sprite name; otherwise it stays hidden from SetRightInfo.
        if (!string.IsNullOrEmpty(tmpRankID))
        {
            RightRankIcon.gameObject.SetActive(true);
            RightRankIcon.spriteName = tmpRankID;
            RightRankIcon.MakePixelPerfect();
            RightRankIcon.transform.localScale = Vector3.one * 0.7f;
        }

        ChampionBridgeVictoryLbl.text = string.Format("{0} {1}", Immortal<NetData>.instance._RankingData.VictoryOrKillCnt.ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale(70036).title);
        ChampionBridgeFailLbl.text = string.Format("{0} {1}", Immortal<NetData>.instance._RankingData.FailOrDeath.ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale(70037).title);
        ChampionBridgeRankingLbl.text = string.Empty;
        if (Immortal<NetData>.instance._RankingData.MyRanking > 0)
        {
            string tmpRankingStr = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70223).title, Immortal<NetData>.instance._RankingData.MyRanking);
            // The percentile is added only when the total is above 0, which keeps the division
            // defined, e.g. rank 30 of 200 gives 15 and the suffix "(15%)".
            if (0 < Immortal<NetData>.instance._RankingData.TotalRanking)
            {
                tmpRankingStr += string.Format("({0:N0}%)", (double)Immortal<NetData>.instance._RankingData.MyRanking / (double)Immortal<NetData>.instance._RankingData.TotalRanking * 100.0d);
            }

            ChampionBridgeRankingLbl.text = tmpRankingStr;
        }
    }
    void SetColoseumInfo()
    {
        ColoseumInfoBase.SetActive(true);
        ColoseumKillLbl.text = Immortal<NetData>.instance._RankingData.VictoryOrKillCnt.ToString("N0");
        ColoseumDeathLbl.text = Immortal<NetData>.instance._RankingData.FailOrDeath.ToString("N0");
        ColoseumPointLbl.text = string.Format("{0} : {1}pt", Immortal<LowDataMgr>.instance.GetLocale(70224).title, Immortal<NetData>.instance._RankingData.PointValue.ToString("N0"));
        // Unlike Champion Bridge, the ranking line is built even when MyRanking is 0, and
        // RightRankBase stays hidden.
        string tmpRankingStr = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70223).title, Immortal<NetData>.instance._RankingData.MyRanking);
        if (0 < Immortal<NetData>.instance._RankingData.TotalRanking)
        {
            tmpRankingStr += string.Format("({0:N0}%)", (double)Immortal<NetData>.instance._RankingData.MyRanking / (double)Immortal<NetData>.instance._RankingData.TotalRanking * 100.0d);
        }
        ColoseumRankingLbl.text = tmpRankingStr;
    }
}
