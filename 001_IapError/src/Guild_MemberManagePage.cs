/*
 * Drives a two-tab guild management page: the info tab shows the player's own guild stats above a
 * sortable member list, and the apply tab lists pending join requests. Init fills labels, builds
 * the sort options and wires the click handlers once. LateInit selects the info tab, applies the
 * player's permissions and asks the server for the member list. Every data refresh goes through
 * callbackLateInit, which rebuilds both filtered lists from the shared NetData member list and
 * redraws the current tab. Server events, popup results and request responses all come back
 * through that same path.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// All list and label state is rebuilt from Immortal&lt;NetData&gt; on each refresh, so the page
/// keeps no authoritative copy of guild data.
/// </summary>
public class Guild_MemberManagePage : MonoBehaviour
{
    // 탭 버튼들
    public GameObject[] go_TabBtns;
    /// <summary>
    /// Indexed by the tab enum value; changeTabBtn loops over spr_TabBtns.Length and reads
    /// spr_TabBtns_Focus with the same index, so the focus array must be at least as long.
    /// </summary>
    public UISprite[] spr_TabBtns;
    public UISprite[] spr_TabBtns_Focus;
    /// <summary>
    /// Init writes indexes 0 and 1, so at least two labels are required.
    /// </summary>
    public UILabel[] label_TabBtns;
    // 탭 정보 오브젝트들
    public GameObject[] go_TabInfoObjects;

    // 정보탭
    public UIDropDownList DrowDownList_Align;   // 정렬 옵션
    public UILabel label_AlignTitle;    // 정렬기준
    public GameObject go_BtnLeave;  // 길드나가기 버튼

    // 정보탭 - 본인 정보
    public UISprite spr_CharIcon;  // 캐릭터 아이콘 (ClassSymbol)
    public UILabel label_Lv;    // Lv.%f
    public UILabel label_NickName;  // 닉네임
    public UILabel label_TotalPointTitle;   // 전체 타이틀
    public UILabel label_TotalPointValue;   // 전체 값
    public UILabel label_WeekPointTitle;   // 주간 타이틀
    public UILabel label_WeekPointValue;   // 주간 값
    public UILabel label_Position;  // 직급명 [%s]
    public UILabel label_Leave;     // 길드 탈퇴

    // 정보탭 - 길드원 정보
    public UIScrollView scrollview_MemberList;
    public UIGrid Grid_MemberList;
    public GameObject GuildMemeberListPref;
    /// <summary>
    /// Created lazily by the first drawMemberListScroll call and reused after that.
    /// </summary>
    private ObjectPaging paging_MemberList;

    // 신청탭
    public UIScrollView scrollview_ApplyList;
    public UIGrid Grid_ApplyList;
    public GameObject GuildApplyListPref;
    private ObjectPaging paging_ApplyList;

    // 멤버
    private eGUILDMEMBER_MANAGE_TAB eCurrentTab;    // 현재 길드관리탭

    /// <summary>
    /// Parallel to list_GuildMemeberAlign_Str: a dropdown index maps to a sort enum through the
    /// same position in this list.
    /// </summary>
    private List<eGUILD_ALIGN> list_GuildMemeberAlign = new List<eGUILD_ALIGN>();
    private List<string> list_GuildMemeberAlign_Str = new List<string>();

    /// <summary>
    /// Null until the first RefreshGuildMemberData, which allocates it and then only clears and
    /// refills it.
    /// </summary>
    private List<NetData.GuildMemberData> list_GuildMember;
    private List<NetData.GuildMemberData> list_ApplyMember;

    /// <summary>
    /// MAX marks no sort chosen yet; Init switches it to POSITION.
    /// </summary>
    private eGUILD_ALIGN eNowMemberAlign = eGUILD_ALIGN.MAX;

    public void Init()
    {
        // Locale entries are looked up by numeric id and their title text is used.
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;

        label_TabBtns[0].text = _lowData.GetLocale(100074).title;   // 정보
        label_TabBtns[1].text = _lowData.GetLocale(100270).title;   // 신청

        // 정렬기준
        list_GuildMemeberAlign.Clear();
        list_GuildMemeberAlign_Str.Clear();

        string _sTitle = string.Empty;
        // Builds entries for enum values 0 to 6; sortMemberList walks the same 0 to 6 range, so
        // both counts must change together if the enum grows.
        int _nAlignCount = 7;

        for (int _int = 0; _int < _nAlignCount; _int++)
        {
            _sTitle = UIHelper.GetGuildAlignName((eGUILD_ALIGN)_int);

            list_GuildMemeberAlign.Add((eGUILD_ALIGN)_int);
            list_GuildMemeberAlign_Str.Add(_sTitle);
        }

        // Only the label reflects the default; the member list is sorted when updateMemberList
        // runs from a dropdown change.
        eNowMemberAlign = eGUILD_ALIGN.POSITION;
        label_AlignTitle.text = UIHelper.GetGuildAlignName(eNowMemberAlign);

        label_TotalPointTitle.text = UIHelper.GetGuildAlignName(eGUILD_ALIGN.TOTALPOINT);
        label_WeekPointTitle.text = UIHelper.GetGuildAlignName(eGUILD_ALIGN.WEEKPOINT);

        label_Leave.text = _lowData.GetLocale(100263).title;    // 길드 탈퇴
        // Handlers are assigned with '=', so calling Init again replaces them instead of stacking
        // duplicates.
        UIEventListener.Get(go_BtnLeave).onClick = OnClickLeave;


        // 탭 초기화
        for (int _int = 0; _int < go_TabBtns.Length; _int++)
        {
            // Stores the array index so OnClick_Tab can cast it back to the tab enum; the order of
            // go_TabBtns must therefore match the enum order.
            UIParameter.Get(go_TabBtns[_int]).intValue = _int;
            UIEventListener.Get(go_TabBtns[_int]).onClick = OnClick_Tab;
        }
    }

    /// <summary>
    /// The eTab argument is not read; the page always opens on the info tab.
    /// </summary>
    public void LateInit(object eTab = null)
    {
        // 탭 셋팅
        eCurrentTab = eGUILDMEMBER_MANAGE_TAB.INFO;

        // 처음에는 권한 처리 후 리스폰스 받아오고 내부 처리
        // 길드원 리스폰스 받아온다고 화면 껏다켯다하지 않음 (내가 갱신 시킬수도 있어서)
        setMemberPowerObj();


        // On success callbackLateInit runs again with the refreshed member data; on error only a
        // popup is shown.
        SendProtocall_GuildMemeberList(callbackLateInit);
    }

    /// <summary>
    /// Listeners exist only while the page is active, so hidden pages ignore guild events.
    /// </summary>
    private void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("GuildPositionUpdate", GuildPositionUpdate);
        Singleton<EventListner>.instance.RegisterListner("GuildMemberUpdate", GuildMemberUpdate);
        Singleton<EventListner>.instance.RegisterListner("GuildMemberWeekScoreUpdate", GuildMemberWeekScoreUpdate);
        Singleton<EventListner>.instance.RegisterListner("GuildMemberConnectUpdate", GuildMemberConnectUpdate);
        Singleton<EventListner>.instance.RegisterListner("GuildStandByJoinCancle", GuildStandByJoinCancle);
    }

    /// <summary>
    /// Removes exactly the delegates added in OnEnable, keeping registrations balanced across
    /// enable cycles.
    /// </summary>
    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("GuildPositionUpdate", GuildPositionUpdate);
        Singleton<EventListner>.instance.RemoveEvent("GuildMemberUpdate", GuildMemberUpdate);
        Singleton<EventListner>.instance.RemoveEvent("GuildMemberWeekScoreUpdate", GuildMemberWeekScoreUpdate);
        Singleton<EventListner>.instance.RemoveEvent("GuildMemberConnectUpdate", GuildMemberConnectUpdate);
        Singleton<EventListner>.instance.RemoveEvent("GuildStandByJoinCancle", GuildStandByJoinCancle);
    }

    //--------------------------------------------------------------------------------------------
    #region Event_Function
    private void GuildPositionUpdate(object obj)
    {
        // Permission changes may hide the apply tab, and setMemberPowerObj also refreshes both
        // lists and the current tab.
        setMemberPowerObj();
    }

    private void GuildMemberUpdate(object obj)
    {
        // A membership change can move people between the member and applicant lists, so both
        // lists are rebuilt and the current tab redrawn.
        callbackLateInit();
    }

    private void GuildMemberWeekScoreUpdate(object obj)
    {
        // 정보탭일 때만 갱신
        if (eCurrentTab == eGUILDMEMBER_MANAGE_TAB.INFO)
        {
            // Only the member list and the player's own stats change here, so the applicant list
            // is not rebuilt.
            RefreshGuildMemberData();
            lateInitInfo();
        }
    }

    // 길드원 리스트 갱신
    private void GuildMemberConnectUpdate(object obj)
    {
        // 정보탭일 때만 갱신
        if (eCurrentTab == eGUILDMEMBER_MANAGE_TAB.INFO)
        {
            RefreshGuildMemberData();
            lateInitInfo();
        }
    }

    // 가입신청 취소 리스폰스
    private void GuildStandByJoinCancle(object obj)
    {
        // Cancelled applications only matter on the apply tab, which is redrawn from a rebuilt
        // applicant list.
        if (eCurrentTab == eGUILDMEMBER_MANAGE_TAB.APPLY)
        {
            RefreshApplyMemberData();
            lateInitApply();
        }
    }
    #endregion

    //--------------------------------------------------------------------------------------------
    # region 탭별 초기화
    // 길드관리 - 내정보
    private void lateInitInfo()
    {
        // 정렬기준
        DrowDownList_Align.setDropDownList(list_GuildMemeberAlign_Str, OnChanged_MemberAlignList);

        // 내 길드원 정보 Set
        NetData.GuildMemberData _myData = Immortal<NetData>.instance._userGuildMemberData;

        // The class id is cast to int to pick the class symbol sprite, and MakePixelPerfect
        // resizes the sprite to its native size.
        spr_CharIcon.spriteName = UIHelper.GetClassSymbolName((int)_myData.nCid);
        spr_CharIcon.MakePixelPerfect();

        label_Position.text = string.Format("[{0}]", UIHelper.GetGuildPositionName(_myData.ePosition));
        label_Lv.text = string.Format("Lv.{0}", _myData.nLv);
        label_NickName.text = _myData.strMemberName;
        // "N0" gives digit grouping and no decimals, so 1234567 shows as 1,234,567 under an
        // English culture.
        label_TotalPointValue.text = _myData.nTotalScore.ToString("N0");
        label_WeekPointValue.text = _myData.nWeekScore.ToString("N0");
    }

    private void setMemberPowerObj()
    {
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        // A value of 0 means the player's position lacks the join-accept right.
        byte _isAccept = _lowData.GetGuildMemeberPower(Immortal<NetData>.instance._userGuildMemberData.ePosition, eGUILD_MEMBERPOWER_CATEGORY.MEMBER_JOINACCEPT);

        // 가입승인 탭
        if (_isAccept <= 0)
        {
            // Hides the apply tab button and, if that tab was open, falls back to INFO so SetTab
            // never shows a page the player cannot use.
            go_TabBtns[1].SetActive(false);

            if (eCurrentTab == eGUILDMEMBER_MANAGE_TAB.APPLY)
            {
                eCurrentTab = eGUILDMEMBER_MANAGE_TAB.INFO;
            }
        }
        else
        {
            go_TabBtns[1].SetActive(true);
        }

        // Rebuilds both lists and redraws, so a permission change takes effect at once.
        callbackLateInit();
    }

    private void callbackLateInit()
    {
        RefreshGuildMemberData();
        RefreshApplyMemberData();

        // Re-applies the tab state, which redraws the visible page.
        SetTab(eCurrentTab);
    }

    private void RefreshGuildMemberData()
    {
        List<NetData.GuildMemberData> _listData = Immortal<NetData>.instance._userGuildMemberList;

        // Allocated once; later calls clear and refill the same instance.
        if (list_GuildMember == null)
        {
            list_GuildMember = new List<NetData.GuildMemberData>();
        }

        list_GuildMember.Clear();

        for (int _int = 0; _int < _listData.Count; _int++)
        {
            // Keeps entries whose position is GeneralMember or higher in enum order, which leaves
            // out pending applicants and anything ranked below.
            if (_listData[_int].ePosition >= landario.GuildPositionType.GeneralMember)
            {
                list_GuildMember.Add(_listData[_int]);
            }
        }
    }

    private void RefreshApplyMemberData()
    {
        List<NetData.GuildMemberData> _listData = Immortal<NetData>.instance._userGuildMemberList;

        if (list_ApplyMember == null)
        {
            list_ApplyMember = new List<NetData.GuildMemberData>();
        }

        list_ApplyMember.Clear();

        for (int _int = 0; _int < _listData.Count; _int++)
        {
            // Only entries waiting for approval are shown on the apply tab.
            if (_listData[_int].ePosition == landario.GuildPositionType.StandByJoin)
            {
                list_ApplyMember.Add(_listData[_int]);
            }
        }
    }

    // 길드관리 - 가입신청
    private void lateInitApply()
    {
        drawApplyListScroll();
    }
    #endregion

    //--------------------------------------------------------------------------------------------
    #region 멤버 기능 콜백
    // 길드원 정렬
    private void OnChanged_MemberAlignList(int nIdx)
    {
        // Translates the dropdown index into its sort enum through the parallel list built in
        // Init.
        updateMemberList(list_GuildMemeberAlign[nIdx]);
    }

    #endregion

    //--------------------------------------------------------------------------------------------
    #region 기능별 함수
    // 길드원 탭 정렬 갱신
    private void updateMemberList(eGUILD_ALIGN eAlign)
    {
        // Stored so the comparator in sortMemberList reads the new criterion.
        eNowMemberAlign = eAlign;
        label_AlignTitle.text = UIHelper.GetGuildAlignName(eNowMemberAlign);

        // 정렬
        sortMemberList();

        // 목록 갱신
        drawMemberListScroll(true);
    }

    // 길드원 목록 정렬
    private void sortMemberList()
    {
        // Descending comparator: data2 is compared against data1, so larger values come first. The
        // chosen criterion is checked first, then every other criterion in enum order 0 to 6, with
        // the chosen one skipped, until one differs. For example, when sorting by level, two
        // level-30 members are then ordered by the next criterion in enum order.
        list_GuildMember.Sort(delegate (NetData.GuildMemberData data1, NetData.GuildMemberData data2)
        {
            int _nCompare = 0;

            eGUILD_ALIGN _eAlign = eGUILD_ALIGN.MAX;

            // Index -1 is the slot for the chosen criterion and 0 to 6 are the tie-breakers.
            for (int _int = -1; _int < 7; _int++)
            {
                // 첫번째 루프 전에는 선택된 정렬 기준으로
                if (_int == -1)
                {
                    _eAlign = eNowMemberAlign;
                }
                // 이후로는 모든 정렬 기준 비교
                else
                {
                    _eAlign = (eGUILD_ALIGN)_int;
                }

                // 선택된 정렬 기준은 첫번째 루프 이후에는 비교 안 함
                if (_int != -1 && _eAlign == eNowMemberAlign) continue;


                switch (_eAlign)
                {
                    // 직급
                    case eGUILD_ALIGN.POSITION:
                        // Higher position enum values sort first.
                        _nCompare = data2.ePosition.CompareTo(data1.ePosition);
                        break;

                    // 레벨
                    case eGUILD_ALIGN.LEVEL:
                        _nCompare = data2.nLv.CompareTo(data1.nLv);
                        break;

                    // 접속상태
                    case eGUILD_ALIGN.CONNECT:
                        // bool.CompareTo ranks true above false, so connected members come first.
                        _nCompare = data2.isConnecting.CompareTo(data1.isConnecting);
                        break;

                    // 주간활동 점수
                    case eGUILD_ALIGN.WEEKPOINT:
                        _nCompare = data2.nWeekScore.CompareTo(data1.nWeekScore);
                        break;

                    // 전체 활동 점수
                    case eGUILD_ALIGN.TOTALPOINT:
                        _nCompare = data2.nTotalScore.CompareTo(data1.nTotalScore);
                        break;

                    // 최근접속
                    case eGUILD_ALIGN.LASTTIME:
                        // 다 접속중일 때
                        if (data1.isConnecting == true && data2.isConnecting == true)
                        {
                            _nCompare = 0;
                        }
                        // 1번째 만 접속중일 때
                        else if (data1.isConnecting == true && data2.isConnecting == false)
                        {
                            _nCompare = -1;
                        }
                        // 2번째 만 접속중일 때
                        else if (data1.isConnecting == false && data2.isConnecting == true)
                        {
                            _nCompare = 1;
                        }
                        // 둘다 미접속 중일 때
                        else
                        {
                            // Both offline: the newer connection date comes first. If either date
                            // is null or empty, _nCompare stays 0 and the next criterion decides.
                            if (string.IsNullOrEmpty(data1.strConnectedDate) == false && string.IsNullOrEmpty(data2.strConnectedDate) == false)
                            {
                                // DateTime.Parse uses the current culture and throws
                                // FormatException if a stored date cannot be parsed.
                                _nCompare = System.DateTime.Parse(data2.strConnectedDate).CompareTo(System.DateTime.Parse(data1.strConnectedDate));
                            }
                        }
                        break;
                }

                // 어느 쪽 데이터가 크던 같지 않을 때
                if (_nCompare != 0)
                {
                    // The first criterion that tells the two members apart decides their order.
                    return _nCompare;
                }
            }

            // Reached only when every criterion ties; List.Sort is not stable, so tied members may
            // swap places between sorts.
            return _nCompare;
        });
    }

    // 길드원 목록 스크롤 그리기
    private void drawMemberListScroll(bool isReset)
    {
        // Scrolling is enabled only when the list holds more than this many rows: 3 members stay
        // fixed, while 4 can scroll.
        int _nMinItem = 3;

        if (paging_MemberList == null)
        {
            // Created once with the current count; later draws reuse the panel through NowCreate.
            paging_MemberList
                = ObjectPaging.CreatePagingPanel(scrollview_MemberList.gameObject, Grid_MemberList.gameObject, GuildMemeberListPref, 1, 8, list_GuildMember.Count, 0, callbackMemberListPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            // 길드원 리스트 정보가 바뀌었을 경우에 스크롤 바 초기화
            if (isReset == true)
            {
                // Clears momentum, moves the panel back to the top and stops spring motion, so a
                // re-sorted list starts from its first row.
                scrollview_MemberList.currentMomentum = Vector3.zero;
                scrollview_MemberList.SetPanelPos(Vector3.zero);
                scrollview_MemberList.DisableSpring();
            }

            // Rebuilds the pooled cells for the new member count.
            paging_MemberList.NowCreate(list_GuildMember.Count);
        }

        scrollview_MemberList.enabled = (_nMinItem < list_GuildMember.Count);
    }

    // 길드원 목록 스크롤에 대한 콜백
    private void callbackMemberListPaging(int nIdx, GameObject go)
    {
        // Called for each pooled cell; nIdx can exceed the data count because the pager may hold
        // more cells than members.
        GuildMemberManage_InfoPref pref_Info = go.GetComponent<GuildMemberManage_InfoPref>();

        // 1. 더미 정보
        if (nIdx >= list_GuildMember.Count)
        {
            // Cells beyond the data are kept but their content is hidden.
            pref_Info.SetActiveCenter(false);
            return;
        }

        // 2.정상 정보
        pref_Info.SetActiveCenter(true);
        // Each row gets the member data and the click handler that opens the management popup.
        pref_Info.SetData(list_GuildMember[nIdx], OnClickUserManagement);
    }

    // 길드원 목록의 길드원 클릭시 콜백
    private void OnClickUserManagement(GameObject go)
    {
        // 사운드
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        GuildMemberManage_InfoPref pref_Info = go.GetComponent<GuildMemberManage_InfoPref>();

        // The clicked row's data is passed into the popup, and the popup reports the chosen
        // position back through the callback.
        GameObject go_Popup = UIMgr.Open("Guild/Guild_MemberManagePopup", pref_Info.inData);
        Guild_MemberManagePopup popup = go_Popup.GetComponent<Guild_MemberManagePopup>();
        popup.SetCallback(callbackPopup_ChangePosition);
    }

    // 길드원 정보창 길드원 직위 변경 기능
    private void callbackPopup_ChangePosition(NetData.GuildMemberData _memberData, landario.GuildPositionType eHopePosition)
    {
        // 추방
        if (eHopePosition < landario.GuildPositionType.GeneralMember)
        {
            // Any requested position below GeneralMember is treated as expelling the member.
            SendProtocall_MemberOut(_memberData, callbackLateInit);
        }
        // 승진 or 강등
        else
        {
            // Both paths re-run callbackLateInit only after the server confirms the change.
            SendProtocall_Membermanagement(_memberData, eHopePosition, callbackLateInit);
        }
    }

    // 길드가입신청 스크롤 그리기
    private void drawApplyListScroll()
    {
        // The apply list scrolls only with more than 4 entries, and unlike the member list it
        // always resets its scroll position.
        int _nMinItem = 4;
        
        if (paging_ApplyList == null)
        {
            paging_ApplyList
                = ObjectPaging.CreatePagingPanel(scrollview_ApplyList.gameObject, Grid_ApplyList.gameObject, GuildApplyListPref, 1, 8, list_ApplyMember.Count, 0, callbackApplyListPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            scrollview_ApplyList.currentMomentum = Vector3.zero;
            scrollview_ApplyList.SetPanelPos(Vector3.zero);
            scrollview_ApplyList.DisableSpring();

            paging_ApplyList.NowCreate(list_ApplyMember.Count);
        }

        scrollview_ApplyList.enabled = (_nMinItem < list_ApplyMember.Count);
    }

    // 길드가입신청 스크롤에 대한 콜백
    private void callbackApplyListPaging(int nIdx, GameObject go)
    {
        GuildMemberManage_ApplyPref pref_Apply = go.GetComponent<GuildMemberManage_ApplyPref>();

        // 1. 더미 정보
        if (nIdx >= list_ApplyMember.Count)
        {
            pref_Apply.SetActiveCenter(false);
            return;
        }

        // 2.정상 정보
        pref_Apply.SetActiveCenter(true);
        pref_Apply.SetData(list_ApplyMember[nIdx], callbackOnClickApply_Ok, callbackOnClickApply_Cancel);
    }

    // 길드가입신청 목록의 확인 버튼 클릭시 콜백
    private void callbackOnClickApply_Ok(GameObject go)
    {
        // 사운드
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        GuildMemberManage_ApplyPref script_applyData = go.GetComponent<GuildMemberManage_ApplyPref>();
        // Ignores rows with no bound applicant.
        if (script_applyData.inData == null) return;

        // 뜨는 문구
        string _sMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100113).title, script_applyData.inData.strMemberName);

        UIMgr.OpenPopup(string.Empty, _sMessage, 
            () => { 
                // 확정 버튼 클릭
                SendProtocall_Membermanagement(script_applyData.inData, landario.GuildPositionType.GeneralMember, callbackLateInit);
            }, () => { });
    }

    // 길드가입신청 목록의 취소 버튼 클릭시 콜백
    private void callbackOnClickApply_Cancel(GameObject go)
    {
        // 사운드
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        GuildMemberManage_ApplyPref script_applyData = go.GetComponent<GuildMemberManage_ApplyPref>();
        if (script_applyData.inData == null) return;

        // 뜨는 문구
        string _sMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100114).title, script_applyData.inData.strMemberName);

        UIMgr.OpenPopup(string.Empty, _sMessage,
            () => {
                // 확정 버튼 클릭
                SendProtocall_Membermanagement(script_applyData.inData, landario.GuildPositionType.NotMember, callbackLateInit);
            }, () => { });
    }

    // 탭 열기
    public void SetTab(eGUILDMEMBER_MANAGE_TAB eTab)
    {
        // The state is set first because changeTabBtn and changeTabPage both read eCurrentTab.
        eCurrentTab = eTab;
        changeTabBtn();
        changeTabPage();
    }

    // 버튼 변경
    private void changeTabBtn()
    {
        for (int _int = 0; _int < spr_TabBtns.Length; _int++)
        {
            // Each tab shows either its normal sprite or its focus sprite, never both; the
            // selected tab shows the focus sprite.
            spr_TabBtns[_int].gameObject.SetActive(!(eCurrentTab == (eGUILDMEMBER_MANAGE_TAB)_int));
            spr_TabBtns_Focus[_int].gameObject.SetActive(eCurrentTab == (eGUILDMEMBER_MANAGE_TAB)_int);
        }
    }

    // 탭 페이지 변경
    private void changeTabPage()
    {
        // 현재 탭만 활성화
        for (int _int = 0; _int < go_TabInfoObjects.Length; _int++)
        {
            // Page objects are indexed by the tab enum in the same way as the buttons.
            go_TabInfoObjects[_int].gameObject.SetActive(eCurrentTab == (eGUILDMEMBER_MANAGE_TAB)_int);
        }

        // 각 탭 활성화 함수
        switch (eCurrentTab)
        {
            // 정보
            case eGUILDMEMBER_MANAGE_TAB.INFO:
                lateInitInfo();
                break;

            // 신청
            case eGUILDMEMBER_MANAGE_TAB.APPLY:
                lateInitApply();
                break;
        }
    }

    // 탭 버튼 클릭
    private void OnClick_Tab(GameObject go)
    {
        // Recovers the tab index stored in Init.
        eGUILDMEMBER_MANAGE_TAB _eTab = (eGUILDMEMBER_MANAGE_TAB)UIParameter.Get(go).intValue;

        // 사운드
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        SetTab(_eTab);
    }

    // 길드 탈퇴 버튼
    private void OnClickLeave(GameObject go)
    {
        // 사운드
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // 뜨는 문구
        string _sMessage = string.Empty;

        // 길드 마스터가 탈퇴하는 것이면
        if (Immortal<NetData>.instance._userGuildMemberData.ePosition == landario.GuildPositionType.Master)
        {
            // 마스터 혼자일 때는 길드 해산
            bool _isDirectDelete = true;

            // 길드원 목록이 2명 이상일 때
            if (Immortal<NetData>.instance._userGuildMemberList.Count > 1)
            {
                _isDirectDelete = false;
            }
            else
            {
                // With one or zero entries, dissolving is blocked only if that entry belongs to
                // someone else; an empty list leaves _isDirectDelete true.
                for (int _nIdx = 0; _nIdx < Immortal<NetData>.instance._userGuildMemberList.Count; _nIdx++)
                {
                    if (Immortal<NetData>.instance._userGuildMemberList[_nIdx].nCuid != Immortal<NetData>.instance._userGuildMemberData.nCuid)
                    {
                        // 본인을 제외한 길드원이 한 명이라도 있으면 해산 안 되게 처리
                        _isDirectDelete = false;
                    }
                }
            }

            // 길드원 목록에 마스터인 자신밖에 없을 때
            if (_isDirectDelete == true)
            {
                // The confirm popup sends the dissolve request only when accepted.
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100282).title,
                    () => {
                        SendProtocall_GuildDelete();
                    }, () => { });
            }
            // 길드원 목록에 마스터 이외에 다른 길드원이 있을 때
            else
            {
                // Only an acknowledgement popup is shown; nothing is sent.
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100294).title,
                    () => { });
            }
        }
        // 일반 길드원이 탈퇴하는 것이면
        else
        {
            // The value is treated as milliseconds and shown as whole hours: 86400000 gives 24,
            // and integer division turns 5400000 into 1.
            uint _unValue = Immortal<LowDataMgr>.instance.GetConfigValue("GuildJoinLimit");

            _sMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100281).title, _unValue / 1000 / 60 / 60);

            UIMgr.OpenPopup(string.Empty, _sMessage,
                () => {
                    SendProtocall_GuildLeave();
                }, () => { });
        }
    }
    #endregion

    //--------------------------------------------------------------------------------------------
    #region 프로토콜

    // 길드원 정보 리스폰스
    private void SendProtocall_GuildMemeberList(System.Action callback = null)
    {
        // 인터벌 시작
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);


        Immortal<MClient>.instance.GuildMemberInfo(Immortal<NetData>.instance._userGuildData.nGuildId,

            // 인터벌 끝
            (object message) => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // 리스폰스 에러
                if (message is darkload_common_info.ResError)
                {
                    // On error the callback is skipped and the page keeps its current data.
                    UIMgr.OpenPopup(string.Empty, "길드원 정보 갱신 에러 : " + ((darkload_common_info.ResError)message).eError.ToString(), () => { });
                }
                else
                {
                    if (callback != null)
                    {
                        callback();
                    }
                }
            });
    }

    // 길드 해산 리스폰스
    private void SendProtocall_GuildDelete()
    {
        // 인터벌 시작
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);


        // The same indicator pattern is used; success leaves the guild pages.
        Immortal<MClient>.instance.GuildDelete(Immortal<NetData>.instance._userGuildData.nGuildId,

            // 인터벌 끝
            (object message) => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // 리스폰스 에러
                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "길드 해산요청 실패 : " + ((darkload_common_info.ResError)message).eError.ToString(), () => { });
                }
                else
                {
                    // After a successful dissolve, the guild UI is told to switch to its intro
                    // state.
                    Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Intro);
                }
            });
    }

    // 길드 탈퇴 리스폰스
    private void SendProtocall_GuildLeave()
    {
        // 인터벌 시작
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);


        Immortal<MClient>.instance.GuildLeave(Immortal<NetData>.instance._userGuildData.nGuildId,

            // 인터벌 끝
            (object message) => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // 리스폰스 에러
                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "길드 탈퇴요청 실패 : " + ((darkload_common_info.ResError)message).eError.ToString(), () => { });
                }
                else
                {
                    // Leaving also sends the guild UI to its intro state.
                    Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Intro);
                }
            });
    }

    // 멤버 직급 변경 (승진, 강등)
    private void SendProtocall_Membermanagement(NetData.GuildMemberData memberData, landario.GuildPositionType epositiontype, System.Action callback)
    {
        // 체크
        if (Immortal<NetData>.instance._userGuildMemberList.Count <= 0 || Immortal<NetData>.instance._userGuildMemberList.Find(inData => inData.nCuid == memberData.nCuid) == null)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(103023).title);
            return;
        }


        // 인터벌 시작
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);


        // The request is keyed by the member's nCuid and the target position, not by the guild id.
        Immortal<MClient>.instance.GuildMemberManagement(memberData.nCuid, epositiontype,

            // 인터벌 끝
            (object message) => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // 리스폰스 에러
                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "길드원 직급변경 실패 : " + ((darkload_common_info.ResError)message).eError.ToString(), () => { });
                }
                else
                {
                    // 뜨는 문구
                    string _sMessage = string.Empty;

                    // 거절(신청 취소)
                    if (epositiontype == landario.GuildPositionType.NotMember)
                    {
                        _sMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100116).title, memberData.strMemberName);
                    }
                    // 승진
                    else if (memberData.ePosition < landario.GuildPositionType.GeneralMember)
                    {
                        _sMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100115).title, memberData.strMemberName);

                        // 메인 탭의 N 표시 상태 갱신
                        Singleton<EventListner>.instance.TriggerEvent("CheckMainTabDot", eGUILDPAGESTATE.Main_Board);
                    }
                    // 정직원 이상 좌천
                    else
                    {
                        // The member name fills {0} and the new position name fills {1}.
                        _sMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100141).title, memberData.strMemberName, UIHelper.GetGuildPositionName(epositiontype));
                    }

                    UIMgr.OpenPopup(string.Empty, _sMessage, () => { });

                    if (callback != null)
                    {
                        // The callback runs after the result popup opens, so the lists refresh
                        // behind it.
                        callback();
                    }
                }
            });
    }

    // 멤버 추방 처리
    private void SendProtocall_MemberOut(NetData.GuildMemberData memberData, System.Action callback = null)
    {
        // 인터벌 시작
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);


        // Expulsion is keyed by both the guild id and the member's nCuid.
        Immortal<MClient>.instance.GuildMemberOrderOut(Immortal<NetData>.instance._userGuildData.nGuildId, memberData.nCuid,

            // 인터벌 끝
            (object message) => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // 리스폰스 에러
                if (message is darkload_common_info.ResError)
                {
                    // Unlike the other requests, errors here are shown as a translated network
                    // error message rather than the raw error name.
                    string sMessage = UIHelper.GetNetErrorMessage(((darkload_common_info.ResError)message).eError);
                    UIMgr.OpenPopup(string.Empty, sMessage, () => { });
                }
                else
                {
                    // 뜨는 문구
                    string _sMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100117).title, memberData.strMemberName);

                    UIMgr.OpenPopup(string.Empty, _sMessage, () => { });

                    if (callback != null)
                    {
                        // The callback runs only on success, rebuilding the lists without the
                        // expelled member.
                        callback();
                    }
                }
            });
    }
    #endregion
}
