/*
 * Shows the guild dungeon ready panel: it picks one difficulty of a chosen dungeon direction, lets
 * the player add up to four guild members to a party beside their own character, and sends the
 * entry request. Init builds the sort list and the party slots once. LateInit reads the dungeon
 * type from the panel parameters and redraws the level and slot state. It then fetches guild info,
 * and only when that reply arrives are the member list, the drop-down and the selected tab filled
 * in and the start button shown. Selection state lives in list_SelectedMemberList (character ids),
 * which the member list rows, the party slots and the entry request all read.
 */
using System.Collections.Generic;
using UnityEngine;
using static ContentsLowData;

/// <summary>
/// 길드 던전 레디 패널
/// </summary>
public class GuildDungeon_ReadyPanel : UIBasePanel
{
    /// <summary>
    /// Cap on selectable guild members besides the player's own character. callbackOnClickMember
    /// refuses additions past it, and SendProtocall_StartGame pads the selection with zero ids up
    /// to this count before sending.
    /// </summary>
    private const int MAX_SELECT_MEMBER = 4;

    public GameObject go_Prev;
    public UILabel label_MainTitle;             // 제목
    public UILabel label_TicketCnt;             // 남은 개방 회수
    public UILabel label_RewardTitle;           // 1등 보상 타이틀
    public UILabel label_RewardValue;           // 1등 보상 이름
    public UILabel label_LvLimit_Title;         // 추천 레벨 타이틀
    public UILabel label_LvLimit_Value;         // 추천 레벨
    public UISprite spr_RewardIcon;             // 화폐 아이콘
    public UITexture texture_Img;               // 레벨별 보여줄 이미지

    public GameObject[] go_btnLv;               // 레벨별 버튼
    public UILabel label_LvTitle;               // 레벨 타이틀 (방향)
    public UILabel[] label_btnLv;               // 레벨별 이름
    public UISprite[] spr_Focus;                // 레벨별 초점
    public GameObject[] go_LvLock;

    public GameObject go_btn_Start;             // 신청 버튼
    public UILabel label_btn_Start;             // 신청 버튼 이름

    public UILabel label_MemberTitle;               // 출전 멤버
    public UILabel label_MemberCnt;                 // 출전 멤버 명 수
    public UILabel label_MyLv;                      // 캐릭터 레벨
    public UILabel label_MyClass;                   // 캐릭터 클래스
    public UILabel label_MyNickName;                // 이름
    public UISprite spr_MyClassIcon;                // 아이콘
    public UIGrid grid_SelectMember;

    /// <summary>
    /// These six lists are filled in parallel by initComponent, one entry per child of
    /// grid_SelectMember, so the same index addresses the same party slot in each.
    /// </summary>
    private List<GameObject> go_InputMember;        // 멤버 선택 시 켜지는 것
    private List<GameObject> go_NoneMember;         // 멤버 선택 시 꺼지는 것
    private List<UILabel> label_MemberLv;
    private List<UILabel> label_MemberClass;
    private List<UILabel> label_MemberNickName;
    private List<UISprite> spr_MemberClassIcon;

    public UIDropDownList DrowDownList_Align;       // 정렬 기준
    public UILabel label_AlignTitle;                // 정렬 제목
    public GameObject go_aligenArrow;               // 정렬 화살표

    /// <summary>
    /// True means ascending order, and the sort arrow is then at 0 degrees; false means descending,
    /// with the arrow turned 180 degrees.
    /// </summary>
    private bool isUpperCase = false;
    /// <summary>
    /// Parallel to list_GuildMemeberAlign_Str, so a drop-down index maps to the sort key at the
    /// same position. With values 4 and 5 skipped, drop-down index 4 maps to enum value 6.
    /// </summary>
    private List<eGUILD_ALIGN> list_GuildMemeberAlign = new List<eGUILD_ALIGN>();           // 정렬 KEY 값
    private List<string> list_GuildMemeberAlign_Str = new List<string>();                   // 정렬 Value 값

    public UIScrollView scrollview_MemberList;
    public UIGrid Grid_MemberList;                  // 길드원 리스트       
    /// <summary>
    /// Created lazily on the first drawMemberListScroll call and reused afterwards through
    /// NowCreate.
    /// </summary>
    private ObjectPaging paging_MemberList = null;  // 길드원 리스트 페이징
    public GameObject GuildMemeberListPref;         // 길드원 리스트 프리팹

    /// <summary>
    /// Indexed by the selected level tab in setLvInfo, one image per tab.
    /// </summary>
    public Texture2D[] loadTextures = new Texture2D[3];

    /// <summary>
    /// MAX until Init sets POSITION. Picking the key that is already current flips the direction
    /// instead of changing the key.
    /// </summary>
    private eGUILD_ALIGN eNowMemberAlign = eGUILD_ALIGN.MAX;                    // 현재 정렬상태

    private List<NetData.GuildMemberData> drawMemberList;                // 그릴 대상 길드원
    /// <summary>
    /// Character ids of the chosen members in slot order. Outside SendProtocall_StartGame it never
    /// holds zeros, because List.Find returns 0 for "not found" and the click handlers read 0 as
    /// "not selected".
    /// </summary>
    private List<ulong> list_SelectedMemberList = new List<ulong>();      // 선택된 길드원
    private eGUILDDUNGEON_TYPE eSelectDungeonType;                        // 돌입할 길드던전 종류
    /// <summary>
    /// Filled with the main unit's character id, so each character on the device keeps its own last
    /// entered level in PlayerPrefs.
    /// </summary>
    private string strKeyFormat_LastClearGuildDungeonLv = "GuildDungeonLv_{0}";
    private List<GuildDungeonDataInfo> list_Dungeon;
    /// <summary>
    /// Index into list_Dungeon, and also into the tab focus sprites and loadTextures.
    /// </summary>
    private int nSelectLv;

    /// <summary>
    /// Runs before LateInit and wires every button. Each level button carries its index in a
    /// UIParameter, so one handler serves them all.
    /// </summary>
    public override void Init()
    {
        base.Init();

        LowDataMgr ldm = Immortal<LowDataMgr>.instance;

        label_MainTitle.text = ldm.GetLocale(39004).title;
        label_RewardTitle.text = ldm.GetLocale(102011).title;
        label_LvLimit_Title.text = ldm.GetLocale(102014).title;

        // The back button plays the cancel sound and returns one panel.
        UIEventListener.Get(go_Prev).onClick = (GameObject go) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
            Immortal<UIMgr>.instance.Prev(1);
        };

        UIEventListener.Get(go_btn_Start).onClick = OnClick_StartGame;

        // go_btnLv index i becomes the list_Dungeon index later passed to onclick_SelectLv.
        for (int i = 0; i < go_btnLv.Length; ++i)
        {
            UIParameter.Get(go_btnLv[i]).intValue = i;
            UIEventListener.Get(go_btnLv[i]).onClick = onclick_SelectLv;
        }

        UIEventListener.Get(go_aligenArrow).onClick = OnClick_MemberAligen;

        nSelectLv = 0;
        // Restores the last entered level for this character, defaulting to 0. initDungeonLvInfo
        // reads it again and may lower it.
        string strKey = string.Format(strKeyFormat_LastClearGuildDungeonLv, Immortal<NetData>.instance.MainUnit.nCuid);
        nSelectLv = PlayerPrefs.GetInt(strKey, 0);

        /// 정렬 리스트 나열
        list_GuildMemeberAlign.Clear();
        list_GuildMemeberAlign_Str.Clear();

        string strTemp = string.Empty;

        // Walks enum values 0 to 6 and skips 4 and 5, so the drop-down gets five entries, each
        // with its display name.
        for (int i = 0; i < 7; ++i)
        {
            /// 사용하지 않는 정렬 기준
            if (i == 4 || i == 5) continue;

            strTemp = UIHelper.GetGuildAlignName((eGUILD_ALIGN)i);

            list_GuildMemeberAlign.Add((eGUILD_ALIGN)i);
            list_GuildMemeberAlign_Str.Add(strTemp);
        }
        // Position is the starting sort key. LateInit sets isUpperCase to true, so a later pick of
        // this same key flips it to false.
        eNowMemberAlign = eGUILD_ALIGN.POSITION;
        label_AlignTitle.text = UIHelper.GetGuildAlignName(eNowMemberAlign);

        initComponent();
    }

    /// <summary>
    /// 캐릭터 선택 컴포넌트 추출, 초기화
    /// </summary>
    private void initComponent()
    {
        // Lists are created on first use and cleared each time, so a repeated Init rebuilds the
        // slot cache instead of appending to it. Each grid child must have children named
        // inputMember and nonMember, and inputMember must hold label_Lv, label_Class, label_Nick
        // and spr_Icon. Every slot starts in its empty look, and clicking it passes its index to
        // OnClick_SelectSlotInMember.
        if (go_InputMember == null) go_InputMember = new List<GameObject>();
        if (go_NoneMember == null) go_NoneMember = new List<GameObject>();
        if (label_MemberLv == null) label_MemberLv = new List<UILabel>();
        if (label_MemberClass == null) label_MemberClass = new List<UILabel>();
        if (label_MemberNickName == null) label_MemberNickName = new List<UILabel>();
        if (spr_MemberClassIcon == null) spr_MemberClassIcon = new List<UISprite>();

        go_InputMember.Clear();
        go_NoneMember.Clear();
        label_MemberLv.Clear();
        label_MemberClass.Clear();
        label_MemberNickName.Clear();
        spr_MemberClassIcon.Clear();

        List<Transform> list = grid_SelectMember.GetChildList();

        for (int i = 0; i < list.Count; ++i)
        {
            go_InputMember.Add(list[i].FindChild("inputMember").gameObject);
            go_NoneMember.Add(list[i].FindChild("nonMember").gameObject);
            label_MemberLv.Add(go_InputMember[i].transform.FindChild("label_Lv").GetComponent<UILabel>());
            label_MemberClass.Add(go_InputMember[i].transform.FindChild("label_Class").GetComponent<UILabel>());
            label_MemberNickName.Add(go_InputMember[i].transform.FindChild("label_Nick").GetComponent<UILabel>());
            spr_MemberClassIcon.Add(go_InputMember[i].transform.FindChild("spr_Icon").GetComponent<UISprite>());
            go_NoneMember[i].SetActive(true);
            go_InputMember[i].SetActive(false);
            go_NoneMember[i].GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70088).title;
            UIParameter.Get(list[i].gameObject).intValue = i;
            UIEventListener.Get(list[i].gameObject).onClick = OnClick_SelectSlotInMember;
        }
    }

    public override void LateInit()
    {
        base.LateInit();

        isUpperCase = true;
        go_btn_Start.SetActive(false);

        if (parameters.Length > 0)
        {
            eSelectDungeonType = (eGUILDDUNGEON_TYPE)((int)parameters[0]);
        }

        list_Dungeon = Immortal<LowDataMgr>.instance.GetGuildDungeonDataList(eSelectDungeonType);

        initDungeonLvInfo();

        list_SelectedMemberList.Clear();

        setMySelectInfo();
        setMemberSelectInfo();

        SendProtocall_GuildInfo(lateInit_AfterProtocall);
    }

    /// <summary>
    /// 내 캐릭터 보여주기
    /// </summary>
    private void setMySelectInfo()
    {
        // Fills the fixed first slot, which always shows the player's own character and can't be
        // removed.
        NetData.UnitData unitData = Immortal<NetData>.instance.MainUnit;

        label_MyLv.text = string.Format("Lv.{0}", unitData.nLv);
        label_MyNickName.text = unitData.strNick;
        label_MyClass.text = UIHelper.GetClassName(unitData.nCid);
        spr_MyClassIcon.spriteName = UIHelper.GetClassSymbolName(unitData.nCid);
        spr_MyClassIcon.MakePixelPerfect();
    }

    /// <summary>
    /// 선택된 길드원 보여주기
    /// </summary>
    private void setMemberSelectInfo()
    {
        // Slot i shows the i-th selected id. Slots past the selection count go back to their empty
        // look. When LateInit calls this right after clearing the selection, every slot takes that
        // first branch, so drawMemberList is not read before the guild info reply. An id with no
        // match in drawMemberList leaves its slot as it was.
        for (int i = 0; i < go_NoneMember.Count; ++i)
        {
            // 선택한 리스트 넘어갔으면
            if (list_SelectedMemberList.Count <= i)
            {
                go_NoneMember[i].SetActive(true);
                go_InputMember[i].SetActive(false);
            }
            else
            {
                NetData.GuildMemberData member = drawMemberList.Find(inData => inData.nCuid == list_SelectedMemberList[i]);

                if (member != null)
                {
                    go_NoneMember[i].SetActive(false);
                    go_InputMember[i].SetActive(true);
                    label_MemberLv[i].text = string.Format("Lv.{0}", member.nLv);
                    label_MemberNickName[i].text = member.strMemberName;
                    label_MemberClass[i].text = UIHelper.GetClassName((int)member.nCid);
                    spr_MemberClassIcon[i].spriteName = UIHelper.GetClassSymbolName((int)member.nCid);
                    spr_MemberClassIcon[i].MakePixelPerfect();
                }
            }
        }
    }

    /// <summary>
    /// Sets the direction title and one button label per dungeon level, then picks the starting
    /// level and lock icons from the main unit's level. Example with required levels [10, 30, 50],
    /// unit level 35 and stored index 2: 50 &gt; 35, so the scan from the top stops at index 1 (30
    /// &lt;= 35). If no level is unlocked, the stored index stays. A level locks when the unit
    /// level is below its requirement; with the same data, only the third lock icon shows.
    /// </summary>
    public void initDungeonLvInfo()
    {
        LowDataMgr ldm = Immortal<LowDataMgr>.instance;

        switch (eSelectDungeonType)
        {
            case eGUILDDUNGEON_TYPE.EAST: label_LvTitle.text = Immortal<LowDataMgr>.instance.GetLocale(102002).title; break;
            case eGUILDDUNGEON_TYPE.WEST: label_LvTitle.text = Immortal<LowDataMgr>.instance.GetLocale(102003).title; break;
            case eGUILDDUNGEON_TYPE.SOUTH: label_LvTitle.text = Immortal<LowDataMgr>.instance.GetLocale(102004).title; break;
            case eGUILDDUNGEON_TYPE.NORTH: label_LvTitle.text = Immortal<LowDataMgr>.instance.GetLocale(102005).title; break;
        }

        for (int i = 0; i < list_Dungeon.Count; ++i)
        {
            label_btnLv[i].text = Immortal<LowDataMgr>.instance.GetLocale(list_Dungeon[i].contentsName).title;
        }

        uint unitLevel = Immortal<NetData>.instance.MainUnit.nLv;
        string strKey = string.Format(strKeyFormat_LastClearGuildDungeonLv, Immortal<NetData>.instance.MainUnit.nCuid);
        nSelectLv = PlayerPrefs.GetInt(strKey, 0);

        if (list_Dungeon[nSelectLv].level > unitLevel)
        {
            for (int i = list_Dungeon.Count - 1; 0 <= i; --i)
            {
                if (unitLevel >= list_Dungeon[i].level)
                {
                    nSelectLv = i;
                    break;
                }
            }
        }

        for (int i = 0; i < list_Dungeon.Count; ++i)
        {
            if (unitLevel < list_Dungeon[i].level)
            {
                go_LvLock[i].SetActive(true);
            }
            else
            {
                go_LvLock[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 길드 정보 받아온 이후 처리
    /// </summary>
    private void lateInit_AfterProtocall()
    {
        // Runs only after a successful guild info reply, because the member list and counts come
        // from NetData, which that request refreshes. The start button stays hidden until here, so
        // entry can't be sent before a level tab is set.
        setDrawMemberList();

        DrowDownList_Align.setDropDownList(list_GuildMemeberAlign_Str, OnChanged_MemberAlignList, 0, true, ObjectPaging.eScrollType.Vertical, false);

        setTabInfo(nSelectLv);

        go_btn_Start.SetActive(true);
    }

    /// <summary>
    /// 길드원 리스트 세팅
    /// </summary>
    private void setDrawMemberList()
    {
        // Rebuilds drawMemberList from NetData's guild member list, keeping members whose position
        // value is at least 2.
        if (drawMemberList == null) drawMemberList = new List<NetData.GuildMemberData>();

        drawMemberList.Clear();

        List<NetData.GuildMemberData> list_Member = Immortal<NetData>.instance._userGuildMemberList;

        for (int i = 0; i < list_Member.Count; ++i)
        {
            /// 가입 대기중인 놈은 넣지 않는다.
            if ((int)list_Member[i].ePosition >= 2)
                drawMemberList.Add(list_Member[i]);
        }
        // 길드원 수
        NetData.GuildData guildData = Immortal<NetData>.instance._userGuildData;
        // The count label shows the guild's own member count against the configured maximum, not
        // the number of rows kept above.
        label_MemberCnt.text = string.Format("({0} / {1})", guildData.nMemberCount, Immortal<LowDataMgr>.instance.GetConfigValue("gmaxmember"));
    }

    /// <summary>
    /// 길드원 정렬 이벤트
    /// </summary>
    /// <param name="nIdx"></param>
    private void OnChanged_MemberAlignList(int nIdx)
    {
        // nIdx is a drop-down row, mapped to a sort key through the parallel list built in Init.
        updateMemberList(list_GuildMemeberAlign[nIdx]);
    }

    /// <summary>
    /// 기준에 맞게 길드원 정렬
    /// </summary>
    /// <param name="eAlign"></param>
    private void updateMemberList(eGUILD_ALIGN eAlign)
    {
        /// 같은 정렬기준일 때는 반전 시킨다.
        if (eNowMemberAlign == eAlign)
        {
            // Re-picking the current key toggles the direction. A new key always starts
            // descending.
            isUpperCase = !isUpperCase;
        }
        else
        {
            isUpperCase = false;
        }
        // Ascending leaves the arrow at 0 degrees; descending turns it 180 degrees around the z
        // axis.
        float flip = isUpperCase ? 0 : 180;
        go_aligenArrow.transform.localRotation = Quaternion.Euler(0, 0, flip);

        eNowMemberAlign = eAlign;

        label_AlignTitle.text = UIHelper.GetGuildAlignName(eNowMemberAlign);

        sortMemberList();

        drawMemberListScroll(true);
    }

    /// <summary>
    /// Compares first by the current key, then uses every other key value from 0 to 6 in numeric
    /// order as a tie-breaker. All of them share the same direction, and the first non-zero result
    /// wins. Each case starts from nValue 0, since any non-zero value already returned, so a key
    /// with no case here adds nothing. Booleans compare false before true, so an ascending CONNECT
    /// sort lists offline members first.
    /// </summary>
    private void sortMemberList()
    {
        drawMemberList.Sort((NetData.GuildMemberData data1, NetData.GuildMemberData data2) =>
        {
            int nValue = 0;

            eGUILD_ALIGN eCompareAlgin = eGUILD_ALIGN.MAX;

            for (int i = -1; i < 7; ++i)
            {
                if (i == -1)
                {
                    eCompareAlgin = eNowMemberAlign;
                }
                else
                {
                    eCompareAlgin = (eGUILD_ALIGN)i;
                }

                if (i != -1 && eCompareAlgin == eNowMemberAlign) continue;

                switch (eCompareAlgin)
                {
                    case eGUILD_ALIGN.POSITION:
                        {
                            if (isUpperCase)
                            {
                                nValue = data1.ePosition.CompareTo(data2.ePosition);
                            }
                            else
                            {
                                nValue = data2.ePosition.CompareTo(data1.ePosition);
                            }
                        }
                        break;
                    case eGUILD_ALIGN.LEVEL:
                        {
                            if (isUpperCase)
                            {
                                nValue = data1.nLv.CompareTo(data2.nLv);
                            }
                            else
                            {
                                nValue = data2.nLv.CompareTo(data1.nLv);
                            }
                        }
                        break;
                    case eGUILD_ALIGN.CONNECT:
                        {
                            if (isUpperCase)
                            {
                                nValue = data1.isConnecting.CompareTo(data2.isConnecting);
                            }
                            else
                            {
                                nValue = data2.isConnecting.CompareTo(data1.isConnecting);
                            }
                        }
                        break;
                    case eGUILD_ALIGN.WEEKPOINT:
                        {
                            if (isUpperCase)
                            {
                                nValue = data1.nWeekScore.CompareTo(data2.nWeekScore);
                            }
                            else
                            {
                                nValue = data2.nWeekScore.CompareTo(data1.nWeekScore);
                            }
                        }
                        break;
                    case eGUILD_ALIGN.TOTALPOINT:
                        {
                            if (isUpperCase)
                            {
                                nValue = data1.nTotalScore.CompareTo(data2.nTotalScore);
                            }
                            else
                            {
                                nValue = data2.nTotalScore.CompareTo(data1.nTotalScore);
                            }
                        }
                        break;
                    // Ordering by last access time. Two online members tie. When only one is
                    // online, it sorts first in descending order and last in ascending order. Two
                    // offline members are ordered by parsing their date strings, most recent first
                    // when descending; if either string is empty, the pair ties and the next key
                    // decides.
                    case eGUILD_ALIGN.LASTTIME:
                        {
                            if (data1.isConnecting && data2.isConnecting)
                            {
                                nValue = 0;
                            }
                            else if (data1.isConnecting && data2.isConnecting == false)
                            {
                                if (isUpperCase)
                                {
                                    nValue = 1;
                                }
                                else
                                {
                                    nValue = -1;
                                }
                            }
                            else if (data1.isConnecting == false && data2.isConnecting)
                            {
                                if (isUpperCase)
                                {
                                    nValue = -1;
                                }
                                else
                                {
                                    nValue = 1;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(data1.strConnectedDate) && string.IsNullOrEmpty(data2.strConnectedDate) == false)
                                {
                                    if (isUpperCase)
                                    {
                                        nValue = System.DateTime.Parse(data1.strConnectedDate).CompareTo(System.DateTime.Parse(data2.strConnectedDate));
                                    }
                                    else
                                    {
                                        nValue = System.DateTime.Parse(data2.strConnectedDate).CompareTo(System.DateTime.Parse(data1.strConnectedDate));
                                    }
                                }
                            }
                        }
                        break;
                }

                if (nValue != 0) return nValue;
            }

            return nValue;
        });
    }

    /// <summary>
    /// Returns early when the dungeon list is empty. An index past the end is clamped to the last
    /// one, e.g. 5 with three levels becomes 2. A locked index is then lowered to the highest
    /// unlocked one, with the same top-down scan as initDungeonLvInfo. Only the matching focus
    /// sprite stays active.
    /// </summary>
    private void setTabInfo(int nIdx)
    {
        if (list_Dungeon.Count <= 0) return;

        nSelectLv = nIdx;

        if (list_Dungeon.Count <= nSelectLv)
        {
            nSelectLv = list_Dungeon.Count - 1;
        }

        uint unitLevel = Immortal<NetData>.instance.MainUnit.nLv;

        if (list_Dungeon[nSelectLv].level > unitLevel)
        {
            for (int i = list_Dungeon.Count - 1; 0 <= i; --i)
            {
                if (unitLevel >= list_Dungeon[i].level)
                {
                    nSelectLv = i;
                    break;
                }
            }
        }

        // 초점 잡히기
        for (int i = 0; i < spr_Focus.Length; ++i)
        {
            spr_Focus[i].gameObject.SetActive(nSelectLv == i);
        }

        setLvInfo();
    }

    /// <summary>
    /// Shows the selected level's requirement, reward amount and reward icon, plus the free entries
    /// left. The count reads 0 when no ticket data exists. CostCheckWithProtocall calls this again
    /// after a purchase to refresh that count.
    /// </summary>
    private void setLvInfo()
    {
        LowDataMgr ldm = Immortal<LowDataMgr>.instance;

        label_LvLimit_Value.text = string.Format(ldm.GetLocale(70301).title, list_Dungeon[nSelectLv].level.ToString("N0"));

        NetData.TicketData ticketData = Immortal<NetData>.instance.GetTicket(eTicket.GuildDungeon_Ticket);

        uint nCnt = ticketData == null ? 0 : ticketData.FreeRemainCount;

        label_TicketCnt.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(102001).title, nCnt);

        label_RewardValue.text = list_Dungeon[nSelectLv].itemValue.ToString("N0");
        spr_RewardIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)list_Dungeon[nSelectLv].itemGroup);

        texture_Img.mainTexture = loadTextures[nSelectLv];
    }

    /// <summary>
    /// 클릭 시 레벨 변경 이벤트
    /// </summary>
    /// <param name="go"></param>
    private void onclick_SelectLv(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        int nIdx = UIParameter.Get(go).intValue;

        uint unitLevel = Immortal<NetData>.instance.MainUnit.nLv;

        // Locked levels only show a toast with their required level. They never change the
        // selection.
        if (list_Dungeon[nIdx].level > unitLevel)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, list_Dungeon[nIdx].level));
            return;
        }

        setTabInfo(nIdx);
    }

    /// <summary>
    /// The first call builds the pager over drawMemberList. Later calls reuse it with the current
    /// row count. A reset also stops scroll momentum and returns the panel to the top, which
    /// happens when the sort changes. Selection changes redraw without a reset, so the scroll
    /// position stays. Scrolling is enabled only when there are more than four rows; with exactly
    /// four it is off.
    /// </summary>
    private void drawMemberListScroll(bool isReset)
    {
        int nCreateCount = 4;
        if (paging_MemberList == null)
        {
            paging_MemberList = ObjectPaging.CreatePagingPanel(scrollview_MemberList.gameObject, Grid_MemberList.gameObject, GuildMemeberListPref, 1, 8, drawMemberList.Count, 0, callbackMemberListPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            scrollview_MemberList.DisableSpring();
            if (isReset)
            {
                scrollview_MemberList.currentMomentum = Vector3.zero;
                scrollview_MemberList.DisableSpring();
                scrollview_MemberList.SetPanelPos(Vector3.zero);
            }
            paging_MemberList.NowCreate(drawMemberList.Count);
        }

        scrollview_MemberList.enabled = nCreateCount < drawMemberList.Count;
    }

    /// <summary>
    /// 길드원 리스트 하나씩 그리기
    /// </summary>
    /// <param name="nIdx"></param>
    /// <param name="go"></param>
    private void callbackMemberListPaging(int nIdx, GameObject go)
    {
        GuildMemberListPref pref = go.GetComponent<GuildMemberListPref>();

        // The pager may ask for indexes past the list end, and those rows are hidden instead of
        // filled.
        if (nIdx >= drawMemberList.Count)
        {
            pref.SetActiveCenter(false);
            return;
        }

        pref.SetActiveCenter(true);
        pref.SetActiveDetail(true);

        pref.SetData(drawMemberList[nIdx], eNowMemberAlign, callbackOnClickMember, callbackOnClickMemberDetail);

        bool isAlreadyExist = false;

        // The player's own row is always marked. Any other row is marked when its id is in the
        // selection, read through Find returning a non-zero id.
        if ((int)drawMemberList[nIdx].nCuid == Immortal<NetData>.instance.MainUnit.nCuid)
        {
            isAlreadyExist = true;
        }
        else
        {
            isAlreadyExist = list_SelectedMemberList.Find(listinCuid => listinCuid == drawMemberList[nIdx].nCuid) > 0;
        }

        pref.SetActiveSelectLine(isAlreadyExist);
    }

    /// <summary>
    /// nIdx is the party slot index, which equals the position in list_SelectedMemberList. Empty
    /// slots beyond the selection count are ignored. RemoveAt shifts later members forward, and
    /// setMemberSelectInfo then redraws the slots packed together.
    /// </summary>
    private void OnClick_SelectSlotInMember(GameObject go)
    {
        int nIdx = UIParameter.Get(go).intValue;

        if (nIdx < 0 || nIdx >= list_SelectedMemberList.Count)
        {
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        list_SelectedMemberList.RemoveAt(nIdx);

        drawMemberListScroll(false);
        setMemberSelectInfo();
    }

    /// <summary>
    /// 길드원 눌러서 선출/선출취소
    /// </summary>
    /// <param name="script"></param>
    private void callbackOnClickMember(GuildMemberListPref script)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // 본인 클릭 시 넘어간다.
        if ((int)script.inData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid)
        {
            return;
        }

        ulong resultCuid = 0;

        // Find yields the id itself when present and 0 otherwise. So 0 here means "not selected",
        // and a selected id is removed, making a click a toggle.
        resultCuid = list_SelectedMemberList.Find(listinCuid => listinCuid == script.inData.nCuid);

        if (resultCuid > 0)
        {
            list_SelectedMemberList.Remove(resultCuid);
        }
        else
        {
            // A fifth pick is ignored without any message once four members are chosen.
            if (list_SelectedMemberList.Count >= MAX_SELECT_MEMBER) return;

            list_SelectedMemberList.Add(script.inData.nCuid);
        }

        drawMemberListScroll(false);
        setMemberSelectInfo();
    }

    /// <summary>
    /// 길드원 보기 클릭
    /// </summary>
    /// <param name="script"></param>
    private void callbackOnClickMemberDetail(GuildMemberListPref script)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        Debug.Log("상세보기 클릭");

        // The member detail request opens the other-user info panel when its reply arrives.
        if (script != null && script.inData != null)
            SendProtocall_GuildMemberDetail(script.inData.nCuid);
    }

    /// <summary>
    /// 길드원 오름내림차순 클릭
    /// </summary>
    /// <param name="go"></param>
    private void OnClick_MemberAligen(GameObject go)
    {
        // Passing the current key makes updateMemberList flip only the direction and re-sort.
        updateMemberList(eNowMemberAlign);
    }

    /// <summary>
    /// 입장 버튼 클릭
    /// </summary>
    private void OnClick_StartGame(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // Does nothing if the selected index is out of range for the dungeon list.
        if (list_Dungeon == null || list_Dungeon.Count <= nSelectLv) return;

        // Checks the level requirement again, as on tab clicks, before looking at tickets.
        if (Immortal<NetData>.instance.MainUnit.nLv < list_Dungeon[nSelectLv].level)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(102013).title);
            return;
        }

        // 입장 횟수 체크, 무료 횟수가 남아있으면 진행, 무료 횟수가 없고 유료 횟수가 있으면 구매 안내, 무료/유료 횟수 없으면 안내 메시지
        CostCheckWithProtocall();
    }

    /// <summary>
    /// 무료 남은 횟수를 체크
    /// 0보다 크면 진행
    /// </summary>
    private void CostCheckWithProtocall()
    {
        // With free entries left, entry goes straight to SendProtocall_StartGame. With none free
        // and none paid left, a toast shows and nothing else happens. With paid entries left, this
        // only offers to buy a ticket. A successful purchase refreshes the count but does not
        // enter; the player has to press start again. If no ticket data exists, nothing happens.
        NetData.TicketData guildDungeonTicketData = Immortal<NetData>.instance.GetTicket(eTicket.GuildDungeon_Ticket);

        if (guildDungeonTicketData == null)
        {
            return;
        }

        ContentsLowData.ContentsGroupInfo ticketData = null;
        ticketData = Immortal<LowDataMgr>.instance.GetContentsGroup(5);

        if (0 >= guildDungeonTicketData.FreeRemainCount)
        {
            if (0 >= guildDungeonTicketData.PayRemainCount)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70027).title);
                return;
            }

            /// 구매 재화 타입에 따라서 처리 분기점.
            int nUseIndex = ticketData.enterAddCostValue.list.Count - (int)guildDungeonTicketData.PayRemainCount;

            // The price comes from the contents group's cost list at index count minus paid
            // entries left. With three prices and 3 paid left, the index is 0; with 1 left, it is
            // 2, so each purchase takes the next price. If the entry doesn't parse as an integer,
            // no popup opens.
            int nCost = 0;
            if (int.TryParse(ticketData.enterAddCostValue.list[nUseIndex], out nCost))
            {
                if (Immortal<NetData>.instance._AssetData.nRuby < nCost)
                {
                    UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title,
                        UIHelper.GetCostTypeName((eCostType)ticketData.enterAddCostType)), () => { UIMgr.OpenStorePremium(ePreStoreType.RUBY, 0); },
                        () => { }, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false);
                }
                else
                {
                    // Enough ruby opens a confirm popup. Its accept action sends the ticket
                    // purchase with an indicator shown, and on success it redraws the level info
                    // and shows a confirmation toast. An error reply only hides the indicator.
                    // When ruby is short, the other popup above offers to open the premium store
                    // instead.
                    UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70250).title, nCost), () =>
                    {
                        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                        Immortal<MClient>.instance.EnterDungeonFreeTicketBuy(landario.TicketType.GuildDungeon_Ticket, 1, (object message) =>
                        {
                            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                            if (message is darkload_common_info.ResError)
                            {
                                return;
                            }

                            setLvInfo();
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70251).title);
                        });
                    }, () => { }, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty, false);
                }
            }
        }
        else
        {
            SendProtocall_StartGame(false);
        }
    }

    #region protocall
    /// <summary>
    /// Refreshes guild info with a blocking indicator. On an error reply, it shows the error code
    /// and goes back one panel, so the callback never runs. On success, it runs the optional
    /// callback, which for LateInit finishes building the panel.
    /// </summary>
    private void SendProtocall_GuildInfo(System.Action callback = null)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildMainInfo((object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "길드정보 갱신 실패 : " + ((darkload_common_info.ResError)message).eError.ToString(), () => { return; }, null, string.Empty, string.Empty);
                Immortal<UIMgr>.instance.Prev(1);
                return;
            }
            else
            {
                if (callback != null)
                {
                    callback();
                }
                return;
            }
        });
    }

    /// <summary>
    /// The indicator is hidden after either branch. An error reply also goes back one panel, which
    /// closes this ready panel.
    /// </summary>
    private void SendProtocall_GuildMemberDetail(ulong nMemberCuid)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildDungeonMemberInfo(nMemberCuid, (object message) =>
        {
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "길드원 상세정보 불러오기 실패 : " + ((darkload_common_info.ResError)message).eError.ToString(), () => { return; }, null, string.Empty, string.Empty);
                Immortal<UIMgr>.instance.Prev(1);
            }
            else
            {
                quarotor.ResGuildDungeonMemberInfo resData = message as quarotor.ResGuildDungeonMemberInfo;
                NetData.OtherUserInfo otherUserInfo = new NetData.OtherUserInfo();
                otherUserInfo.Set(resData);

                GameObject go = UIMgr.Open("OtherUserInfo/OtherUserInfoPanel", otherUserInfo);
            }
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
        });
    }

    /// <summary>
    /// Checks the contents group's unlock level first, then the selected dungeon's level. Both
    /// refusals return before the selection is padded, so it stays unchanged. The stage index is
    /// stored in GuildDungeonState before the request is sent.
    /// </summary>
    private void SendProtocall_StartGame(bool useCost)
    {
        ContentsGroupInfo guildDungeonContents = Immortal<LowDataMgr>.instance.GetContentsGroup(5);

        if (guildDungeonContents != null && Immortal<NetData>.instance.MainUnit.nLv < guildDungeonContents.activeLevel)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, guildDungeonContents.activeLevel));
            return;
        }

        if (Immortal<NetData>.instance.MainUnit.nLv < list_Dungeon[nSelectLv].level)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(102013).title);
            return;
        }

        uint nStageIdx = list_Dungeon[nSelectLv].contentsIdx;

        GuildDungeonState.SelectStageIdx = nStageIdx;

        /// 선택된 멤버 비워서 4명 채워주기
        int nRemainCount = MAX_SELECT_MEMBER - list_SelectedMemberList.Count;
        // Fills up the selection with zero ids so the request always carries four entries.
        // Example: two chosen members add two zeros.
        for (int i = 0; i < nRemainCount; ++i)
        {
            list_SelectedMemberList.Add(0);
        }

        Unit leader = Immortal<CharacterMgr>.instance.Leader;
        if (leader != null)
        {
            // Entry is refused while the leader is in combat or stunned. Both checks come after
            // the zero padding above, so an early return takes the padded zeros out of the
            // selection list again.
            if (Immortal<CharacterMgr>.instance.Leader.BattleMode())
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
                list_SelectedMemberList.RemoveAll(nCuid => nCuid == 0);
                return;
            }
            if (leader.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                list_SelectedMemberList.RemoveAll(nCuid => nCuid == 0);
                return;
            }

            if (leader.CurrentState != UnitState.Dying && leader.CurrentState != UnitState.End)
            {
                leader.ChangeState(UnitState.Idle, false);
            }
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // The reply handler saves the selected level to PlayerPrefs before checking for an error,
        // so even a failed entry becomes the default level next time. An error reply shows its
        // mapped message. Success starts the guild dungeon scene action, which closes this panel.
        Immortal<MClient>.instance.EnterDungeon(nStageIdx, list_SelectedMemberList, (object message) =>
        {
            string strKey = string.Format(strKeyFormat_LastClearGuildDungeonLv, Immortal<NetData>.instance.MainUnit.nCuid);
            PlayerPrefs.SetInt(strKey, nSelectLv);
            PlayerPrefs.Save();

            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                string errMsg = UIHelper.GetNetErrorMessage(((darkload_common_info.ResError)message).eError);

                UIMgr.OpenPopup(string.Empty, errMsg, () => { return; }, null, string.Empty, string.Empty);
                return;
            }

            Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GUILD_DUNGEON, () =>
            {
                Close();
            });
        });

        // Once EnterDungeon returns, the selection is cleared and the slots and member rows are
        // redrawn, so the padded zeros don't remain. This happens without waiting for the reply.
        list_SelectedMemberList.Clear();

        setMemberSelectInfo();
        drawMemberListScroll(false);
    }
    #endregion protocall
}
