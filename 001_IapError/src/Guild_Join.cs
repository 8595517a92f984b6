/*
 * Runs the guild join page: three tabs (rank, recommend, apply) and a name search, all feeding one
 * shared list_GuildList that ObjectPaging draws. Each request shows the indicator, calls the
 * server through Single.talk, then reads the result from a Single.net list. It skips guilds with
 * no members or no master name, updates the first and last seed ids and redraws. Rank and
 * recommend replies append while skipping duplicate seeds and page further when the list is
 * dragged past its ends. Apply and search replies rebuild the list. eCurrentTab is set in LateInit
 * and otherwise only by reply handlers, so a tab change takes effect when its data arrives. Init
 * must run once before LateInit.
 */
using UnityEngine;
using System.Collections.Generic;

public class Guild_Join : MonoBehaviour
{
    /// <summary>
    /// These three arrays are indexed by the eGUILDJOIN_TAB value. Init stores each index on its
    /// button, OnClick_JoinTab casts it back, and refreshTabInfo compares it with eCurrentTab.
    /// </summary>
    public GameObject[] go_guildJoin_TabBtn;
    public UISprite[] spr_guildJoin_TabBtn;
    public UILabel[] label_guildJoin_TabBtn;

    public UILabel label_JoinCondition;

    public UILabel label_GuildEmblem;
    public UILabel label_GuildName;
    public UILabel label_MasterName;
    public UILabel label_MemberCnt;
    public UILabel label_WeekPoint;
    public UILabel label_LvLimit;

    public GameObject go_SearchGroup;
    public GameObject go_Btn_Search;
    public GameObject go_Btn_Refresh;
    public UIInput input_Search;
    public UILabel inputBaseLabel;

    public GameObject scrollBase;
    public UIScrollView scroll_GuildList;
    public UIGrid grid_GuildList;
    ObjectPaging paging_GuildList;

    public GameObject go_GuildListPref;

    /// <summary>
    /// Hold the seed ids of the first and last list entries after each reply. nLastSeedId is
    /// incremented on a bottom drag and sent as the next seed.
    /// </summary>
    int nFirstSeedIdx = 0;
    int nLastSeedId = 0;

    eGUILDJOIN_TAB eCurrentTab = eGUILDJOIN_TAB.RECOMMEND;
    /// <summary>
    /// Set true by a search reply and false by rank and recommend replies. While it is true, edge
    /// drags on those tabs send no request, so the search results stay in place.
    /// </summary>
    bool isSearching = false;
    List<NetData.GuildData> list_GuildList = new List<NetData.GuildData>(); 
    int nListMaxCnt = 20;

    public void Init()
    {
        LowDataMgr low = Single.low;

        this.label_guildJoin_TabBtn[0].text = low.GetLocale(100031).title;
        this.label_guildJoin_TabBtn[1].text = low.GetLocale(100032).title;
        this.label_guildJoin_TabBtn[2].text = low.GetLocale(100033).title;

        this.inputBaseLabel.text = low.GetLocale(100034).title;

        this.label_GuildEmblem.text = low.GetLocale(100297).title;
        this.label_GuildName.text = low.GetLocale(100295).title;
        this.label_MasterName.text = low.GetLocale(100053).title;
        this.label_MemberCnt.text = low.GetLocale(100298).title;
        this.label_WeekPoint.text = low.GetLocale(100038).title;
        this.label_LvLimit.text = low.GetLocale(100010).title;

        for(int i = 0; i < go_guildJoin_TabBtn.Length; i++)
        {
            UIParameter.Get(go_guildJoin_TabBtn[i]).intValue = i;
            UIEventListener.Get(go_guildJoin_TabBtn[i]).onClick = OnClick_JoinTab;
        }

        // EventDelegate.Set replaces any delegates already on the input, so calling Init again
        // does not double the handlers.
        EventDelegate.Set(this.input_Search.onSubmit, OnSubmit);
        EventDelegate.Set(this.input_Search.onChange, OnChange);
        UIEventListener.Get(go_Btn_Refresh).onClick = OnClick_Refresh;
        UIEventListener.Get(go_Btn_Search).onClick = OnClick_Search;
    }

    public void LateInit()
    {
        isSearching = false;
        eCurrentTab = eGUILDJOIN_TAB.RECOMMEND;
        // The callback path makes the apply reply only refresh the net data. It then opens the
        // recommend tab from seed 0 with a refresh, so the page first loads the apply list and
        // then shows recommendations.
        SendProtocall_ApplyList(callbackLateInit);
    }

    void OnEnable()
    {
        // The listener is registered only while the page is enabled. It rebuilds the list from the
        // apply data only when the apply tab is current.
        Singleton<EventListner>.instance.RegisterListner("GuildMyInfo", GuildMyInfo);        
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("GuildMyInfo", GuildMyInfo);   
    }

    void GuildMyInfo(object obj)
    {
        if(eCurrentTab == eGUILDJOIN_TAB.APPLY)
        {
            List<NetData.GuildData> net_List = Single.net._userGuildApplyList;
            list_GuildList.Clear();

            for (int i = 0; i < net_List.Count; i++)
            {
                if (net_List[i].nMemberCount <= 0)
                {
                    continue;
                }

                if (string.IsNullOrEmpty(net_List[i].strMasterName))
                {
                    continue;
                }

                list_GuildList.Add(net_List[i]);
            }

            refreshTabInfo(true);
        }        
    }

    void callbackLateInit()
    {
        SetJoinTab(eCurrentTab);
    }

    void DrawGuildList(bool isRefresh = false)
    {
        int nScrollExtentY = 5;

        scroll_GuildList.onDragFinished = OnDragFinished_GuildList;

        // The first draw creates the paging panel from the row prefab. Later draws reuse it: they
        // stop momentum, reset the position only on a refresh, and re-create rows for the new
        // count.
        if (null == paging_GuildList)
        {
            scroll_GuildList.transform.localPosition = UnityEngine.Vector3.zero;
            paging_GuildList = ObjectPaging.CreatePagingPanel(scroll_GuildList.gameObject, grid_GuildList.gameObject, go_GuildListPref, 1, 8, list_GuildList.Count, 30, callRankListPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            scroll_GuildList.currentMomentum = UnityEngine.Vector3.zero;            
            if (isRefresh)
                scroll_GuildList.SetPanelPos(UnityEngine.Vector3.zero);

            paging_GuildList.NowCreate(list_GuildList.Count);
        }

        // Scrolling is turned off only when the first seed is 0 and the list has at most 5
        // entries. For example, 4 entries from seed 0 disable it, and 6 enable it.
        if (0 == nFirstSeedIdx && nScrollExtentY >= list_GuildList.Count)
        {
            scroll_GuildList.enabled = false;
        }
        else
        {
            scroll_GuildList.enabled = true;
        }
    }
    
    void callRankListPaging(int nIdx, GameObject go)
    {
        GuildListScrollInPref info = go.GetComponent<GuildListScrollInPref>();

        // Pooled rows past the list length are hidden rather than filled.
        if (nIdx >= list_GuildList.Count)
        {
            info.SetActiveCenter(false);
            return;
        }

        info.SetActiveCenter(true);
        GuildListScrollInPref.eDrawType eType = GuildListScrollInPref.eDrawType.Max;

        // The row layout follows the current tab. A search reply does not change the tab, so
        // search results use the current tab's layout.
        switch(eCurrentTab)
        {
            case eGUILDJOIN_TAB.RANK:
                eType = GuildListScrollInPref.eDrawType.Rank;
                break;
            case eGUILDJOIN_TAB.RECOMMEND:
                eType = GuildListScrollInPref.eDrawType.JoinCondition;
                break;
            case eGUILDJOIN_TAB.APPLY:
                eType = GuildListScrollInPref.eDrawType.ApplyCondition;
                break;
            default:
                eType = GuildListScrollInPref.eDrawType.Rank;
                break;
        }

        info.SetData(list_GuildList[nIdx], eType);
    }

    void OnDragFinished_GuildList()
    {
        int nDragExtentY = 30;

        // calculate the vertical offset
        UnityEngine.Vector3 offset = scroll_GuildList.panel.CalculateConstrainOffset(scroll_GuildList.bounds.min, scroll_GuildList.bounds.max);

        if (-nDragExtentY < offset.y && offset.y < nDragExtentY)
        {
            return;
        }

        int nMsgNum = 0;
        // At the top edge the seed stays 0, so the request reloads from the start and skips
        // duplicates. On rank or recommend with first seed 0 nothing is sent, while the apply tab
        // always reloads.
        if (offset.y > 30)
        {
            Debug.Log("상단끝");
            if (0 == nFirstSeedIdx && eGUILDJOIN_TAB.APPLY != eCurrentTab)
                return;
        }
        else if(offset.y < -30)
        {
            Debug.Log("하단끝");
            // With a last seed of 20, this requests seed 21. The reply handler then resets
            // nLastSeedId from the list, so repeated drags with empty replies do not keep
            // increasing it.
            nLastSeedId++;
            nMsgNum = nLastSeedId;
        }

        switch (eCurrentTab)
        {
            case eGUILDJOIN_TAB.RANK:
                {
                    if (false == isSearching)
                        SendProtocall_RankList(nMsgNum);
                }
                
                break;
            case eGUILDJOIN_TAB.RECOMMEND:
                {
                    if (false == isSearching)
                        SendProtocall_RecommendList(nMsgNum);
                }
                
                break;
            case eGUILDJOIN_TAB.APPLY:
                {
                    // The apply tab reloads on every edge drag, whatever isSearching holds.
                    SendProtocall_ApplyList();
                }
                
                break;
        }
    }

    void OnClick_JoinTab(GameObject go)
    {        
        Single.sound.PlaySound("ui_main");
        int nNum = UIParameter.Get(go).intValue;
        SetJoinTab((eGUILDJOIN_TAB)nNum);
    }

    /// <summary>
    /// The list is cleared when a non-empty reply arrives, because the rank and recommend handlers append and skip
    /// duplicates; stale entries would otherwise mix in.
    /// </summary>
    void SetJoinTab(eGUILDJOIN_TAB eTab)
    {
        // eCurrentTab is not set here; each reply handler sets it once data arrives.
        switch (eTab)
        {
            case eGUILDJOIN_TAB.RANK:
                SendProtocall_RankList(0, true);
                break;
            case eGUILDJOIN_TAB.RECOMMEND:
                SendProtocall_RecommendList(0, true);
                break;
            case eGUILDJOIN_TAB.APPLY:
                SendProtocall_ApplyList();
                break;
        }
    }

    void refreshTabInfo(bool isRefresh = false)
    {
        // The search group is shown on the rank and recommend tabs and hidden on the apply tab.
        if (eGUILDJOIN_TAB.APPLY == eCurrentTab)
        {
            go_SearchGroup.SetActive(false);            
        }
        else
        {
            go_SearchGroup.SetActive(true);
        }

        for (int i = 0; i < spr_guildJoin_TabBtn.Length; i++)
        {
            // Only the highlight sprite of the current tab stays active.
            spr_guildJoin_TabBtn[i].gameObject.SetActive(i == (int)eCurrentTab);
        }

        DrawGuildList(isRefresh);
    }

    void refreshTopLabel()
    {
        switch (eCurrentTab)
        {
            case eGUILDJOIN_TAB.RANK:
                label_JoinCondition.text = Single.low.GetLocale(100031).title;
                break;
            case eGUILDJOIN_TAB.RECOMMEND:
                label_JoinCondition.text = Single.low.GetLocale(100285).title;
                break;
            case eGUILDJOIN_TAB.APPLY:
                label_JoinCondition.text = Single.low.GetLocale(100060).title;
                break;
        }
    }

    /// <summary>
    /// Clearing the input restarts the current tab from seed 0; a non-empty reply replaces the list. The apply tab has no
    /// search group, so it has no case here.
    /// </summary>
    void OnClick_Refresh(GameObject go)
    {
        Single.sound.PlaySound("ui_main");

        input_Search.value = string.Empty;

        switch (eCurrentTab)
        {
            case eGUILDJOIN_TAB.RANK:
                SendProtocall_RankList(0, true);
                break;
            case eGUILDJOIN_TAB.RECOMMEND:
                SendProtocall_RecommendList(0, true);
                break;
        }
    }

    void OnClick_Search(GameObject go)
    {
        Single.sound.PlaySound("ui_main");

        // An empty input sends no search.
        if (string.IsNullOrEmpty(input_Search.value))
        {
            return;
        }

        SendMessage_GuildSearch();
    }

    void OnSubmit()
    {
        if (string.IsNullOrEmpty(input_Search.value))
        {
            return;
        }

        SendMessage_GuildSearch();
    }

    void OnChange()
    {
        if (string.IsNullOrEmpty(input_Search.value))
        {
            return;
        }

        // Typing Enter into the input adds a newline as the last character. All newlines are then
        // stripped and the search is submitted.
        string val = input_Search.value.Substring(input_Search.value.Length - 1, 1);
        if (val == "\n" || val == string.Empty)
        {
            input_Search.value = input_Search.value.Replace("\n", string.Empty);
            OnSubmit();
        }
    }

    void SendMessage_GuildSearch()
    {
        Debug.Log("Input : " + input_Search.value);

        Single.ui.ShowIndicatorPanel(true);
        // The search reply is read from the same net list that rank replies fill.
        Single.talk.GuildSearchByName(input_Search.value, (object message) =>
        {
            Single.ui.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "길드 검색 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { }, null);
                return;
            }

            isSearching = true;

            List<NetData.GuildData> netList = Single.net._GuildRankList;
            // Search results replace the list without a duplicate check, and the seeds are reset
            // and then recomputed from the new ends.
            nFirstSeedIdx = 0;
            nLastSeedId = 0;
            list_GuildList.Clear();

            for (int i = 0; i < netList.Count; i++)
            {
                if (0 >= netList[i].nMemberCount)
                    continue;

                if (string.IsNullOrEmpty(netList[i].strMasterName))
                {
                    continue;
                }

                list_GuildList.Add(netList[i]);
            }

            if (list_GuildList.Count > 0)
            {
                nFirstSeedIdx = (int)list_GuildList[0].nSeedId;
                nLastSeedId = (int)list_GuildList[list_GuildList.Count - 1].nSeedId;
            }

            DrawGuildList(true);
        });
    }

    void SendProtocall_RankList(int nSeedNum, bool isRefresh = false)
    {
        Debug.Log("nSeedNum : " + nSeedNum.ToString());
        Single.ui.ShowIndicatorPanel(true);
        // The seed is cast to uint, so seed 0 asks for the first page.
        Single.talk.GuildRanking((uint)nSeedNum, (object message) =>
        {
            Single.ui.ShowIndicatorPanel(false);

            if(message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "랭킹 리스트 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { }, null);
                return;
            }

            isSearching = false;

            List<NetData.GuildData> netList = Single.net._GuildRankList;
            // An empty reply leaves the list and tab unchanged and only restores the seeds from
            // the list ends. For example, a last seed bumped from 20 to 21 by a drag returns to
            // 20.
            if (0 >= netList.Count)
            {
                if (list_GuildList.Count > 0)
                {
                    nFirstSeedIdx = (int)list_GuildList[0].nSeedId;
                    nLastSeedId = (int)list_GuildList[list_GuildList.Count - 1].nSeedId;
                }
                return;
            }
            // The tab switches only after a non-empty reply, so an empty ranking keeps the
            // previous tab on screen.
            eCurrentTab = eGUILDJOIN_TAB.RANK;
            if (isRefresh)
                list_GuildList.Clear();

            refreshTopLabel();

            for (int i = 0; i < netList.Count; i++)
            {
                if (0 >= netList[i].nMemberCount)
                    continue;

                if (string.IsNullOrEmpty(netList[i].strMasterName))
                {
                    continue;
                }

                // Entries whose seed id is already listed are skipped. Find runs within this
                // iteration, so the captured loop index is still current.
                if (null != list_GuildList.Find((NetData.GuildData inData) => { return inData.nSeedId == netList[i].nSeedId; }))
                    continue;

                list_GuildList.Add(netList[i]);                
            }

            if (list_GuildList.Count > 0)
            {
                nFirstSeedIdx = (int)list_GuildList[0].nSeedId;
                nLastSeedId = (int)list_GuildList[list_GuildList.Count - 1].nSeedId;
            }

            // isRefresh is passed through so that only refreshes reset the scroll position.
            refreshTabInfo(isRefresh);
        });
    }

    /// <summary>
    /// Mirrors the rank request, including reading its reply from the rank list in Single.net.
    /// </summary>
    void SendProtocall_RecommendList(int nSeedNum, bool isRefresh = false)
    {
        Single.ui.ShowIndicatorPanel(true);
        Single.talk.GuildRecommendation((uint)nSeedNum, (object message) =>
        {
            Single.ui.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "추천길드리스트 리스트 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { }, null);
                return;
            }

            isSearching = false;
            List<NetData.GuildData> netList = Single.net._GuildRankList;
            if (0 >= netList.Count)
            {
                if (list_GuildList.Count > 0)
                {
                    nFirstSeedIdx = (int)list_GuildList[0].nSeedId;
                    nLastSeedId = (int)list_GuildList[list_GuildList.Count - 1].nSeedId;
                }
                return;
            }


            eCurrentTab = eGUILDJOIN_TAB.RECOMMEND;
            if (isRefresh)
                list_GuildList.Clear();

            refreshTopLabel();

            for (int i = 0; i < netList.Count; i++)
            {
                if (0 >= netList[i].nMemberCount)
                    continue;

                if (string.IsNullOrEmpty(netList[i].strMasterName))
                {
                    continue;
                }

                if (null != list_GuildList.Find((NetData.GuildData inData) => { return inData.nSeedId == netList[i].nSeedId; }))
                {
                    continue;
                }

                list_GuildList.Add(netList[i]);
            }

            if (list_GuildList.Count > 0)
            {
                nFirstSeedIdx = (int)list_GuildList[0].nSeedId;
                nLastSeedId = (int)list_GuildList[list_GuildList.Count - 1].nSeedId;
            }

            refreshTabInfo(isRefresh);
        });
    }

    void SendProtocall_ApplyList(System.Action dataRefreshCallback = null)
    {
        Single.ui.ShowIndicatorPanel(true);
        Single.talk.GuildStandByJoin((object message) =>
        {
            Single.ui.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "신청길드리스트 리스트 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { }, null);
                return;
            }

            // With a callback, the reply returns before the tab or list is touched. LateInit
            // relies on this.
            if (null != dataRefreshCallback)
            {
                dataRefreshCallback();
                return;
            }

            List<NetData.GuildData> net_List = Single.net._userGuildApplyList;
            eCurrentTab = eGUILDJOIN_TAB.APPLY;

            refreshTopLabel();

            // The apply list is always rebuilt from scratch, without a duplicate check, and the
            // seeds are left unchanged.
            list_GuildList.Clear();

            for (int i = 0; i < net_List.Count; i++)
            {
                if (net_List[i].nMemberCount <= 0)
                {
                    continue;
                }

                if (string.IsNullOrEmpty(net_List[i].strMasterName))
                {
                    continue;
                }

                list_GuildList.Add(net_List[i]);
            }

            refreshTabInfo(true);
        });
    }


}
