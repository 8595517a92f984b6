/*
 * Shows the player's sell or buy exchange history one server page at a time. Init must run first
 * to set titles and wire the tab and page buttons; LateInit then syncs the tab highlight and
 * requests the current page. Each CreateList call asks the server for page PageIdx of the chosen
 * type. When the reply arrives it copies the shared NetData exchange list into a local list and
 * drives an ObjectPaging grid. PagingCallBack fills each pooled ExChangeHistoryContent by index.
 * Tab clicks change eHistoryType, page buttons change PageIdx, and both rebuild the list.
 */
using UnityEngine;
using UnityEngine_UI = UnityEngine.UI;
using System;
using System.Collections.Generic;

public class ExChangeHistoryPanel : MonoBehaviour
{
    /// <summary>
    /// Values double as LeftTabGroup indexes and as the tab object names parsed in OnClickLeftTab.
    /// </summary>
    enum HistoryType
    {
        Sell = 0, Buy
    }

    HistoryType eHistoryType = 0;

    ExChangePanel _Parent;

    public GameObject[] LeftTabGroup;

    public GameObject Center;

    public GameObject PrevPageBtn;
    public GameObject NextPageBtn;

    public UILabel EmptyListLbl;
    public UILabel NameTitleLbl;
    public UILabel AllCountTitleLbl;
    public UILabel LimitLevelTitleLbl;
    public UILabel GetCostLbl;
    public UILabel TradeTimeLbl;

    public UILabel PageLbl;

    public UIScrollView ScrollView;
    public UIGrid Grid;

    ObjectPaging Paging;
    public GameObject ExChangeHistoryContentPref;

    /// <summary>
    /// Zero-based page sent to the server; it is displayed as PageIdx + 1.
    /// </summary>
    int PageIdx = 0;
    List<NetData.ExChangeData> ListExChangeHistoryData = new List<NetData.ExChangeData>();

    public void Init(ExChangePanel parent)
    {
        _Parent = parent;

        // Tab 0 is labelled as sell and tab 1 as buy, matching the HistoryType order.
        LeftTabGroup[0].transform.FindChild("name").GetComponent<UILabel>().text = "판매";
        LeftTabGroup[1].transform.FindChild("name").GetComponent<UILabel>().text = "구매";


        NameTitleLbl.text           = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_HISTORY_ITEM_NAME).title;
        AllCountTitleLbl.text       = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_HISTORY_ALL_ITEM_COUNT).title;
        LimitLevelTitleLbl.text     = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.LIMIT_LEVEL).title;
        GetCostLbl.text             = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_HISTORY_GOODS).title;
        TradeTimeLbl.text           = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_HISTORY_TIME).title;



        EmptyListLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)eTEXTID.EXCHANGE_HISTORY_EMPTY).title;

        UIEventListener.Get(PrevPageBtn).onClick = (sender) => {

            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

            --PageIdx;

            // Clamped at 0, so pressing previous on the first page still refetches page 0.
            if (PageIdx <= 0)
            {
                PageIdx = 0;
            }

            CreateList();
        };

        UIEventListener.Get(NextPageBtn).onClick = (sender) => {

            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

            ++PageIdx;

            // Upper bound comes from EndPageNum of the latest reply; e.g. with EndPageNum 3,
            // pressing next on page 3 stays on 3 and refetches it.
            if (PageIdx > (int)(Immortal<NetData>.instance._ExChange.EndPageNum))
            {
                PageIdx = (int)(Immortal<NetData>.instance._ExChange.EndPageNum);
            }

            CreateList();
        };

        for (int i = 0; i < LeftTabGroup.Length; ++i)
        {
            UIEventListener.Get(LeftTabGroup[i]).onClick = OnClickLeftTab;
        }
    }

    public void LateInit()
    {
        SetLeftTab();
        CreateList();
    }

    void OnClickLeftTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        // Tab objects must be named exactly Sell or Buy; Enum.Parse throws on any other name.
        HistoryType eType = (HistoryType)(Enum.Parse(typeof(HistoryType), sender.name));

        // Clicking the already active tab does nothing, so no repeat request is sent.
        if (eHistoryType != eType)
        {
            eHistoryType = eType;
            SetLeftTab();
            CreateList();
        }
    }

    void SetLeftTab()
    {
        for (int i = 0; i < LeftTabGroup.Length; ++i)
        {
            if (eHistoryType == (HistoryType)i)
            {
                LeftTabGroup[i].transform.FindChild("FocusOn").gameObject.SetActive(true);
            }
            else
            {
                LeftTabGroup[i].transform.FindChild("FocusOn").gameObject.SetActive(false);
            }
        }
    }

    // 판매구매이력 리스트 만들기
    void CreateList(bool _repos = true)
    {
        // Buy is only the initial value; the switch covers both HistoryType values.
        landario.ExchangeHistoryType historyType = landario.ExchangeHistoryType.EH_Buy;   //구매

        switch (eHistoryType)
        {
            case HistoryType.Sell:
                historyType = landario.ExchangeHistoryType.EH_Sold;
                break;
            case HistoryType.Buy:
                historyType = landario.ExchangeHistoryType.EH_Buy;
                break;
        }


        // Cleared before the request, so PagingCallBack sees an empty list until the reply
        // arrives.
        ListExChangeHistoryData.Clear();

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // Center stays hidden and the indicator shows until the reply; on an error reply the
        // indicator is hidden but Center stays off.
        Center.SetActive(false);
        Immortal<MClient>.instance.ExchangeMyHistory((uint)PageIdx, historyType, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                return;
            }

            Center.SetActive(true);

            // Copies the entries into the panel's own list, which PagingCallBack reads instead of
            // the shared NetData list.
            for (int i = 0; i < Immortal<NetData>.instance._ExChange.ListExChangeData.Count; ++i)
            {
                ListExChangeHistoryData.Add(Immortal<NetData>.instance._ExChange.ListExChangeData[i]);
            }

            if (ScrollView.transform.localPosition != Vector3.zero)
            {
                ScrollView.SetPanelPos(Vector3.zero);
            }

            // The paging grid is built on the first reply with the content prefab; later pages
            // only pass it the new count.
            if (Paging == null)
            {
                Paging = ObjectPaging.CreatePagingPanel(ScrollView.gameObject, Grid.gameObject, ExChangeHistoryContentPref, 1, 8, ListExChangeHistoryData.Count, 1.0f, PagingCallBack);
            }
            else
            {
                Paging.NowCreate(ListExChangeHistoryData.Count);
            }


            // 리스트 재배치.
            if (_repos)
            {
                ScrollView.enabled = true;
                ScrollView.ResetPosition();
                ScrollView.Press(false);
                // Scrolling stays enabled only with more than 5 rows; e.g. exactly 5 rows leaves
                // the view fixed after the reset.
                ScrollView.enabled = (ListExChangeHistoryData.Count > 5 ? true : false);


                if (ScrollView.transform.localPosition != Vector3.zero)
                {
                    ScrollView.SetPanelPos(Vector3.zero);
                }
            }

            // Empty-list label shows when the page returned no entries.
            EmptyListLbl.gameObject.SetActive(ListExChangeHistoryData.Count <= 0);
            PageLbl.text = (PageIdx + 1).ToString("N0");
        });
    }

    void PagingCallBack(int idx, GameObject sender)
    {
        ExChangeHistoryContent SlotData = sender.GetComponent<ExChangeHistoryContent>();

        // Indexes past the end of the list get null, which hides that pooled row's Center.
        if (ListExChangeHistoryData.Count > idx)
        {
            SlotData.Init(ListExChangeHistoryData[idx]);
        }
        else
        {
            SlotData.Init(null);
        }
    }
}
