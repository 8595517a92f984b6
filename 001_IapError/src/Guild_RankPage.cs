/*
 * Shows a paged ranking of guilds and a name search over them. Ranking pages are requested by seed
 * id and merged into list_GuildList, skipping guilds already present. Dragging past the bottom
 * requests the next seed, and dragging past the top reloads from seed 0. A search replaces the
 * list with its results and sets isSearching, which stops drag paging until a ranking reload
 * succeeds. Both server responses are read from NetData.instance._GuildRankList, filtered, stored
 * with updated first and last seed ids, and redrawn.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 길드 랭킹 페이지
/// </summary>
public class Guild_RankPage : MonoBehaviour
{
    // 상단바
    public UILabel label_GuildRankTitle;
    public UILabel label_GuildIconTitle;
    public UILabel label_GuildNameTitle;
    public UILabel label_GuildMasterTitle;
    public UILabel label_MemberCntTitle;
    public UILabel label_WeekPointTitle;

    public UILabel label_LvLimit;

    public UILabel label_GuildRankDesc;

    public GameObject go_Btn_Search;
    public GameObject go_Btn_Refresh;

    public UIInput input_Search;
    public UILabel inputBaseLabel;

    // Scroll Panel
    public UIScrollView scroll_GuildList;
    public UIGrid grid_GuildList;
    ObjectPaging paging_GuildList;

    public GameObject go_GuildListPref;

    private List<NetData.GuildData> list_GuildList = new List<NetData.GuildData>();
    private int nListMaxCnt = 20;                                   // 20개 기준 List

    // 첫 유저 정보, 마지막 유저 정보,
    private int nFirstSeedIdx;
    /// <summary>
    /// Both fields are set from the seeds of the first and last entries after each response, and
    /// the last seed plus one is the next page requested.
    /// </summary>
    private int nLastSeedId;                                        // 마지막 유저 정보

    /// <summary>
    /// Set only by a successful search response and cleared only by a successful ranking response.
    /// </summary>
    private bool isSearching = false;                               // 검색 중이면 true


    public void Init()
    {
        var dLocale = LowDataMgr.instance.GetLocale(100031);
        label_GuildRankTitle.text = dLocale.title;

        dLocale = LowDataMgr.instance.GetLocale(100297);
        label_GuildIconTitle.text = dLocale.title;

        dLocale = LowDataMgr.instance.GetLocale(100295);
        label_GuildNameTitle.text = dLocale.title;

        dLocale = LowDataMgr.instance.GetLocale(14003);
        label_GuildMasterTitle.text = dLocale.title;

        dLocale = LowDataMgr.instance.GetLocale(100298);
        label_MemberCntTitle.text = dLocale.title;

        dLocale = LowDataMgr.instance.GetLocale(100038);
        label_WeekPointTitle.text = dLocale.title;

        // 길드 순위(랭킹) 페이지 설명
        dLocale = LowDataMgr.instance.GetLocale(100299);
        label_GuildRankDesc.text = dLocale.title;

        dLocale = LowDataMgr.instance.GetLocale(100010);
        label_LvLimit.text = dLocale.title;

        // Listen
        inputBaseLabel.text = LowDataMgr.instance.GetLocale(100034).title;
        // Submit and change both lead to a search, so either Enter or a typed newline triggers it.
        EventDelegate.Set(input_Search.onSubmit, OnSubmit);
        EventDelegate.Set(input_Search.onChange, OnChange);

        UIEventListener.Get(this.go_Btn_Refresh).onClick = (go) =>
        {
            OnClick_Refresh(go);
        };

        UIEventListener.Get(this.go_Btn_Search).onClick = (go) =>
        {
            OnClick_Search(go);
        };
    }

    public void LateInit()
    {
        // Each opening leaves search mode, drops old entries and reloads the ranking from seed 0
        // with the scroll reset.
        isSearching = false;
        list_GuildList.Clear();
        SendProtocall_RankList(0, true);
    }

    /// <summary>
    /// 길드 랭킹 갱신
    /// </summary>
    void OnClick_Refresh(GameObject go)
    {
        SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);

        // isSearching stays as it was until the ranking response arrives and clears it.
        input_Search.value = string.Empty;

        list_GuildList.Clear();
        SendProtocall_RankList(0, true);
    }

    /// <summary>
    /// 길드 이름 찾기
    /// </summary>
    void OnClick_Search(GameObject go)
    {
        SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);

        // An empty search box sends no request; only the click sound plays.
        if (string.IsNullOrEmpty(input_Search.value) == true)
        {
            return;
        }

        SendMessage_GuildSearch();
    }



    /// <summary>
    /// 길드 랭킹 리스트 페잉 작업
    /// </summary>
    private void DrawGuildList(bool isRefresh = false)
    {
        // 5개로 고정 초기화
        int nMaxCnt = 5;

        // The drag handler is assigned again on every draw, which has the same effect as assigning
        // it once.
        scroll_GuildList.onDragFinished = OnDragFinished_GuildList;

        if (paging_GuildList == null)
        {
            scroll_GuildList.transform.localPosition = Vector3.zero;
            // The scroll panel is zeroed before the pager is first built so that pooled rows start
            // at the top.
            paging_GuildList = ObjectPaging.CreatePagingPanel(scroll_GuildList.gameObject, grid_GuildList.gameObject, go_GuildListPref, 1, 8, list_GuildList.Count, 30, callRankListPaging, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            scroll_GuildList.currentMomentum = Vector3.zero;

            // A refresh snaps back to the top, while an appended page keeps the current scroll
            // position.
            if (isRefresh == true)
            {
                scroll_GuildList.SetPanelPos(Vector3.zero);
            }
            paging_GuildList.NowCreate(list_GuildList.Count);
        }

        // Scrolling is disabled only on the first page when the list fits, for example three
        // guilds with a first seed of 0; search results with a nonzero first seed keep it enabled.
        if (nFirstSeedIdx == 0 && nMaxCnt >= list_GuildList.Count)
        {
            scroll_GuildList.enabled = false;
        }
        else
        {
            scroll_GuildList.enabled = true;
        }
    }

    private void callRankListPaging(int nIdx, GameObject go)
    {
        GuildListScrollInPref listInpref = go.GetComponent<GuildListScrollInPref>();
        // Pooled rows past the data are hidden.
        if (nIdx >= list_GuildList.Count)
        {
            listInpref.SetActiveCenter(false);
            return;
        }
        listInpref.SetActiveCenter(true);

        listInpref.SetData(list_GuildList[nIdx], GuildListScrollInPref.eDrawType.Rank);
    }

    /// <summary>
    /// 스크롤 드래그 끝
    /// </summary>
    void OnDragFinished_GuildList()
    {
        int offset = 30;
        // The constraint offset tells how far the content is pulled past the panel's edges; within
        // 30 units either way nothing happens.
        Vector3 pos = scroll_GuildList.panel.CalculateConstrainOffset(scroll_GuildList.bounds.min, scroll_GuildList.bounds.max);
        if (-offset < pos.y && pos.y < offset)
        {
            return;
        }

        int nCalSeed = 0;
        if (pos.y > offset)
        {
            Debug.Log("상단끝");
            // Pulling past the top with a positive first seed falls through with a seed of 0,
            // reloading from the start; entries already held are skipped on merge.
            if (nFirstSeedIdx <= 0)
            {
                return;
            }
        }
        if (pos.y < -offset)
        {
            Debug.Log("하단끝");
            // The last seed is advanced before the response arrives, for example from 19 to 20; an
            // empty response restores it from the list.
            nLastSeedId += 1;
            nCalSeed = nLastSeedId;
        }

        // While search results are shown, drags request nothing.
        if(isSearching == false)
        {
            SendProtocall_RankList(nCalSeed);
        }
    }


    #region 길드 검색 관련

    /// <summary>
    /// Enter or Return 키 찾기
    /// </summary>
    void OnSubmit()
    {
        if (string.IsNullOrEmpty(input_Search.value) == true)
        {
            return;
        }

        SendMessage_GuildSearch();
    }

    void OnChange()
    {
        if (string.IsNullOrEmpty(input_Search.value) == true)
        {
            return;
        }

        // When the newest character is a newline, all newlines are stripped and the search is
        // submitted, so Enter in a multi-line input also searches.
        string value = input_Search.value.Substring(input_Search.value.Length - 1, 1);
        if (value == "\n" || value == string.Empty)
        {
            input_Search.value = input_Search.value.Replace("\n", string.Empty);
            OnSubmit();
        }
    }
    #endregion



    #region 프로토콜 보내기

    /// <summary>
    /// 길드 랭킹 리스트 요청
    /// </summary>
    void SendProtocall_RankList(int nSeedNum, bool isRefresh = false)
    {
        Debug.Log("nSeedNum : " + nSeedNum.ToString());
        // The indicator stays up until the response callback hides it, on both the error path and
        // the success path.
        UIMgr.instance.ShowIndicatorPanel(true);
        MClient.instance.GuildRanking((uint)nSeedNum,
            (message) =>
            {
                UIMgr.instance.ShowIndicatorPanel(false);

                // On error only a popup appears; the list, the seeds and isSearching are left
                // untouched.
                if ((message is darkload_common_info.ResError) == true)
                {
                    UIMgr.OpenPopup(string.Empty, "랭킹 리스트 에러 : " + (message as darkload_common_info.ResError).eError.ToString(),

                               () =>
                               {
                                   // sound
                               },
                               null,
                               // popup sound
                               string.Empty,
                               string.Empty,
                               false,
                               true);
                    return;
                }

                // Any successful ranking response leaves search mode, so drag paging works again.
                isSearching = false;

                // List update
                List<NetData.GuildData> list_Guild = NetData.instance._GuildRankList;
                // An empty page recomputes both seeds from the current list, which undoes the
                // bottom-drag increment, for example 20 back to 19, and skips the redraw.
                if(list_Guild.Count <= 0 )
                {
                    if(list_GuildList.Count > 0)
                    {
                        nFirstSeedIdx = (int)(list_GuildList[0].nSeedId);
                        nLastSeedId = (int)(list_GuildList[list_GuildList.Count - 1].nSeedId);
                    }
                    return;
                }

                for (int nLoop = 0; nLoop < list_Guild.Count; nLoop++)
                {
                    // Guilds with no members or without a master name are never listed.
                    if (list_Guild[nLoop].nMemberCount <= 0 || string.IsNullOrEmpty(list_Guild[nLoop].strMasterName) == true)
                    {
                        continue;
                    }

                    // Seeds를 비교해서 기존 데이터는 넘어가기
                    if (list_GuildList.Find(inData => inData.nSeedId == list_Guild[nLoop].nSeedId) != null)
                    {
                        continue;
                    }
                    // The seed match above keeps a guild from being added twice when pages overlap
                    // or seed 0 is reloaded.
                    list_GuildList.Add(list_Guild[nLoop]);
                }

                if (list_GuildList.Count > 0)
                {
                    // The seeds are taken from the list's ends, which reflect insertion order
                    // rather than any sorting.
                    nFirstSeedIdx = (int)(list_GuildList[0].nSeedId);
                    nLastSeedId = (int)(list_GuildList[list_GuildList.Count - 1].nSeedId);
                }

                // The scroll is reset only for the initial load and for a refresh; appended pages
                // keep the current position.
                DrawGuildList(isRefresh);
            });
    }


    /// <summary>
    /// 길드 이름 검색
    /// </summary>
    void SendMessage_GuildSearch()
    {
        // The raw input text is sent unchanged as the search name.
        Debug.Log("Input : " + input_Search.value);

        UIMgr.instance.ShowIndicatorPanel(true);
        MClient.instance.GuildSearchByName(input_Search.value,
                (message) =>
                {
                    UIMgr.instance.ShowIndicatorPanel(false);

                    if ((message is darkload_common_info.ResError) == true)
                    {
                        UIMgr.OpenPopup(string.Empty, "길드 검색 에러 : " + (message as darkload_common_info.ResError).eError.ToString(),

                                   () =>
                                   {
                                       // sound
                                   },
                                   null,
                                   // popup sound
                                   string.Empty,
                                   string.Empty,
                                   false,
                                   true);
                        return;
                    }

                    // Search mode suppresses the drag-triggered ranking requests until a ranking
                    // reload succeeds.
                    isSearching = true;

                    List<NetData.GuildData> list_Guild = NetData.instance._GuildRankList;

                    // Search results replace the list instead of merging, so the seeds and the
                    // list are cleared and no duplicate check is needed.
                    nFirstSeedIdx = 0;
                    nLastSeedId = 0;

                    // 기존 리스트 삭제
                    list_GuildList.Clear();

                    for (int nLoop = 0; nLoop < list_Guild.Count; nLoop++)
                    {
                        if (list_Guild[nLoop].nMemberCount <= 0 || string.IsNullOrEmpty(list_Guild[nLoop].strMasterName) == true)
                        {
                            continue;
                        }
                        list_GuildList.Add(list_Guild[nLoop]);
                    }

                    if (list_GuildList.Count > 0)
                    {
                        nFirstSeedIdx = (int)(list_GuildList[0].nSeedId);
                        nLastSeedId = (int)(list_GuildList[list_GuildList.Count - 1].nSeedId);
                    }

                    // The list is always redrawn from the top, even when every result was filtered
                    // out.
                    DrawGuildList(true);
                });
    }
    #endregion

}
