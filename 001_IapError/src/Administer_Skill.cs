/*
 * Drives the skill page of the administer screen. Four tabs switch between the main unit's active
 * skills and three passive groups, and each tab shows a paged scroll list of slots and a detail
 * panel with the level-up cost and button. A tab change runs setSelectTabBtn, then refreshTabData
 * to load the tab's table list, then refreshTabInfoObj to show the matching detail group and
 * rebuild the list. The shared ObjectPaging binds slots through callbackPaging. Picking a slot
 * sets detailSkillInfo or detailPassiveInfo, and the detail panel, the level-up handlers and the
 * server reply callbacks all read those fields. Levels come from NetData's SkillLevelDic; when a
 * key is absent they fall back to 1 for active skills and 0 for passive skills.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Grace Skill
/// Training Skill ( Grace Passive Book )
/// Carve Skill ( Carve Active Book )
/// Skill
/// </summary>
public class Administer_Skill : MonoBehaviour
{
    /// <summary>
    /// Values double as indices into TabBtns and TabFocusSpr and as each button's UIParameter
    /// intValue, so the button order in the inspector must follow this enum order.
    /// </summary>
    public enum eSkillTabType
    {
        Skill = 0,
        Carve,
        Training,
        Grace,
        Max
    }

    public AdministerPanel parentPanel;

    /// <summary>
    /// Starts at Skill; setSelectTabBtn turns off the focus sprite of this tab before recording the
    /// new one.
    /// </summary>
    private eSkillTabType m_eSelectTab = eSkillTabType.Skill;           // 선택된 탭

    public GameObject[] TabBtns;
    /// <summary>
    /// Filled in Awake with each tab button's "FocusOn" child, index-matched to TabBtns.
    /// </summary>
    private GameObject[] TabFocusSpr;

    public GameObject[] goInfoGroup;        // 0 : 스킬 상세정보 , 1 : Passive Skill 상세정보

    public GameObject btn_SkillUp;              // 스킬업 버튼
    public GameObject goNextSkillGroup;     // 맥스가 아닐시 나타나는 다음레벨정보 그룹

    public GameObject QuestionBtn;      // 스킬관련 도움말 버튼

    public UISprite sprSkillIcon;

    public UISprite spr_CostIcon;

    public UILabel label_SkillName;     // 스킬명
    public UILabel label_SkillDesc;     // 스킬설명
    public UILabel label_SkillUseCost;  // 스킬사용Mp
    public UILabel label_SkillCoolTime; // 스킬CoolTime
    public UILabel label_SkillMax;      // 스킬최대레벨

    public UILabel label_CurSkillLevel;         // 현재스킬 레벨
    public UILabel label_CurSkillValue;         // 현재스킬 수치
    public UILabel label_CurSkillCoolTime;  // 현재스킬 쿨타임

    public UILabel label_NextSkillLevel;        // 다음스킬 레벨
    public UILabel label_NextSkillValue;        // 다음 스킬 수치
    public UILabel label_NextSkillCoolTime; // 다음스킬 쿨타임

    public UILabel label_CostName;          // 스킬업 소모재화명
    public UILabel label_CostValue;         // 스킬업 소모재화수량

    /// <summary>
    /// Applied after MakePixelPerfect, so each cost icon is shown at 70% of its native sprite size.
    /// </summary>
    private Vector3 vSkillCostIconScale = new Vector3(0.7f, 0.7f, 0.7f);

    /// <summary>
    /// The active skill shown in the detail panel. It is compared by reference in callbackPaging to
    /// mark the selected slot, and it is read by OnClick_SkillUp and SendProtocall.
    /// </summary>
    private SkillTablesLowData.InfoInfo detailSkillInfo = null;

    /// <summary>
    /// Slot whose data matches the detail panel, captured while slots are bound. It plays the
    /// level-up effect after a successful reply and is cleared when a tab button switches tabs.
    /// </summary>
    private SkillSlot SelectSkillSlot = null;

    public GameObject btn_SkillUp_Passive;              // 스킬업 버튼
    public GameObject goNextSkillGroup_Passive;     // 맥스가 아닐시 나타나는 다음레벨정보 그룹

    public UISprite sprSkillIcon_Passive;

    public UISprite spr_CostIcon_Passive;

    public UILabel label_SkillName_Passive;     // 스킬명
    public UILabel label_SkillDesc_Passive;     // 스킬설명
    public UILabel label_SkillMax_Passive;      // 스킬최대레벨

    public UILabel label_CurSkillLevel_Passive;         // 현재스킬 레벨
    public UILabel label_CurSkillValue_Passive;         // 현재스킬 수치

    public UILabel label_NextSkillLevel_Passive;        // 다음스킬 레벨
    public UILabel label_NextSkillValue_Passive;        // 다음 스킬 수치

    public UILabel label_CostName_Passive;          // 스킬업 소모재화명
    public UILabel label_CostValue_Passive;         // 스킬업 소모재화수량

    /// <summary>
    /// Passive counterpart of detailSkillInfo, shared by the Carve, Training and Grace tabs.
    /// </summary>
    private SkillTablesLowData.OptionPassiveInfo detailPassiveInfo = null;

    /// <summary>
    /// The scroll view is enabled only when the list holds more entries than this: 6 entries stay
    /// fixed, while 7 can scroll.
    /// </summary>
    private int nEnableScrollCnt = 6;

    public UIScrollView SkillScrollView;
    public UIGrid SkillGrid;

    /// <summary>
    /// Created on the first refresh and reused afterward by every tab; later refreshes only rebuild
    /// it with the new entry count.
    /// </summary>
    private ObjectPaging Skill_paging = null;

    private List<SkillTablesLowData.InfoInfo> m_ActiveSkillDataList;
    /// <summary>
    /// One list serves all three passive tabs and is replaced with the chosen group's table data on
    /// each tab change.
    /// </summary>
    private List<SkillTablesLowData.OptionPassiveInfo> m_PassiveSkillDataList;

    // 기본 설정 레벨. 받아온 정보 없을 시 레벨
    private uint nDefaultSkillLv_Active = 1;
    /// <summary>
    /// Used when SkillLevelDic has no entry for the index: an active skill then counts as level 1,
    /// a passive one as level 0.
    /// </summary>
    private uint nDefaultSkillLv_Passive = 0;


    void Awake()
    {
        UIParameter param = null;
        SelectSkillSlot = null;

        // Sized to match TabBtns so that indexing by (int)eTab works for every button.
        TabFocusSpr = new GameObject[TabBtns.Length];

        for (int i = 0; i < TabBtns.Length; i++)
        {
            UIEventListener.Get(TabBtns[i]).onClick = callbackSelectTab;

            // Stores the button's position so callbackSelectTab can cast it back to eSkillTabType.
            param = UIParameter.Get(TabBtns[i]);
            param.intValue = i;

            TabFocusSpr[i] = TabBtns[i].transform.FindChild("FocusOn").gameObject;
        }

        UIEventListener.Get(btn_SkillUp).onClick = OnClick_SkillUp;
        UIEventListener.Get(btn_SkillUp_Passive).onClick = OnClick_SkillUp_Passive;
        UIEventListener.Get(QuestionBtn).onClick = (GameObject sender) =>
        {
            SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);  //UI 효과음
            TutorialMgr.instance.QuestionCall(80002001);
        };
    }

    void Start()
    {
        // Indexes 0 to 3 directly, so TabBtns must hold at least four buttons or Start throws.
        TabBtns[0].transform.GetComponentInChildren<UILabel>().text = LowDataMgr.instance.GetLocale(115010).title;
        TabBtns[1].transform.GetComponentInChildren<UILabel>().text = LowDataMgr.instance.GetLocale(115011).title;
        TabBtns[2].transform.GetComponentInChildren<UILabel>().text = LowDataMgr.instance.GetLocale(115012).title;
        TabBtns[3].transform.GetComponentInChildren<UILabel>().text = LowDataMgr.instance.GetLocale(115014).title;   // 신성 - 축복 탭

        btn_SkillUp.transform.GetComponentInChildren<UILabel>().text = LowDataMgr.instance.GetLocale(115009).title;
        btn_SkillUp_Passive.transform.GetComponentInChildren<UILabel>().text = LowDataMgr.instance.GetLocale(115009).title;
    }

    public void LateInit(eSkillTabType eTab = eSkillTabType.Skill)
    {
        // Selects the Skill tab. refreshTabData must run before refreshTabInfoObj because the
        // latter reads the list the former loads.
        setSelectTabBtn(eSkillTabType.Skill);

        refreshTabData();
        refreshTabInfoObj();

        OnTutorialCheck();
    }

    /// <summary>
    /// Shared click handler for all tab buttons; clicking the tab that is already selected returns
    /// after the sound.
    /// </summary>
    void callbackSelectTab(GameObject go)
    {
        SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);      //UI 효과음

        eSkillTabType eTab = (eSkillTabType)UIParameter.Get(go).intValue;

        if (eTab == m_eSelectTab)
            return;

        // The slots are about to be rebound to another list, so the reference to the old selected
        // slot is dropped.
        SelectSkillSlot = null;
        changeTab(eTab);
    }

    /// <summary>
    /// Public entry for switching tabs from other code. It neither skips the current tab nor clears
    /// SelectSkillSlot, so calling it with the same tab reloads the data and resets the detail
    /// panel to the first entry.
    /// </summary>
    public void changeTab(eSkillTabType eTab)
    {
        setSelectTabBtn(eTab);

        refreshTabData();
        refreshTabInfoObj();
    }

    /// <summary>
    /// The old focus is turned off before the new one is turned on, so choosing the same tab leaves
    /// its sprite on.
    /// </summary>
    void setSelectTabBtn(eSkillTabType eTab)
    {
        activeTabBtn(m_eSelectTab, false);
        activeTabBtn(eTab, true);

        m_eSelectTab = eTab;
    }

    void activeTabBtn(eSkillTabType eTab, bool bActive)
    {
        TabFocusSpr[(int)eTab].SetActive(bActive);
    }

    void refreshTabData()
    {
        // The Skill case loads the list keyed by the main unit's nCid; each passive case loads the
        // table list for its own ePassiveGroup into the shared passive list.
        switch (m_eSelectTab)
        {
            case eSkillTabType.Skill:
                {
                    if (m_ActiveSkillDataList == null)
                    {
                        m_ActiveSkillDataList = new List<SkillTablesLowData.InfoInfo>();
                    }

                    m_ActiveSkillDataList.Clear();

                    m_ActiveSkillDataList = LowDataMgr.instance.GetSkillActionInfo(NetData.instance.MainUnit.nCid);
                }
                break;

            case eSkillTabType.Carve:
                {
                    if (m_PassiveSkillDataList == null)
                    {
                        m_PassiveSkillDataList = new List<SkillTablesLowData.OptionPassiveInfo>();
                    }

                    m_PassiveSkillDataList.Clear();

                    m_PassiveSkillDataList = LowDataMgr.instance.GetOptionPassiveInfoList(ePassiveGroup.Carve);
                }
                break;

            case eSkillTabType.Training:
                {
                    if (m_PassiveSkillDataList == null)
                    {
                        m_PassiveSkillDataList = new List<SkillTablesLowData.OptionPassiveInfo>();
                    }

                    m_PassiveSkillDataList.Clear();

                    m_PassiveSkillDataList = LowDataMgr.instance.GetOptionPassiveInfoList(ePassiveGroup.Training);
                }
                break;

            case eSkillTabType.Grace:
                {
                    if (m_PassiveSkillDataList == null)
                    {
                        m_PassiveSkillDataList = new List<SkillTablesLowData.OptionPassiveInfo>();
                    }

                    m_PassiveSkillDataList.Clear();

                    m_PassiveSkillDataList = LowDataMgr.instance.GetOptionPassiveInfoList(ePassiveGroup.Grace);
                }
                break;
        }
    }

    void refreshTabInfoObj()
    {
        // goInfoGroup[0] holds the active detail view and [1] the passive view; only one is shown
        // at a time.
        if (m_eSelectTab == eSkillTabType.Skill)
        {
            goInfoGroup[0].SetActive(true);
            goInfoGroup[1].SetActive(false);
        }
        else
        {
            goInfoGroup[0].SetActive(false);
            goInfoGroup[1].SetActive(true);
        }

        switch (m_eSelectTab)
        {
            case eSkillTabType.Skill:
                refreshSkillTab();
                break;

            case eSkillTabType.Carve:
            case eSkillTabType.Training:
            case eSkillTabType.Grace:
                refreshPassiveTab();
                break;
        }
    }

    #region Skill

    /// <summary>
    /// isReset true (a tab change) reselects the first entry and resets the scroll position. false
    /// (a slot pick or an upgrade reply) keeps the selection and scroll position and only rebuilds
    /// the slots. On an empty list the detail panel keeps its previous contents.
    /// </summary>
    void refreshSkillTab(bool isReset = true)
    {
        if (isReset && m_ActiveSkillDataList.Count > 0)
        {
            setActiveSkillDetailPanel(true, m_ActiveSkillDataList[0]);   // 스킬 정보 보이게 하기
        }

        if (Skill_paging == null)
        {
            // Built once from the SkillSlot prefab with the current entry count; callbackPaging
            // binds each slot it creates.
            Skill_paging = ObjectPaging.CreatePagingPanel(SkillScrollView.gameObject, SkillGrid.gameObject,
                Resources.Load<GameObject>("UI/Administer/SkillSlot/SkillSlot"),
                1, 7, m_ActiveSkillDataList.Count, 0.0f, callbackPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            if (isReset)
            {
                // Clears momentum and springing and moves the panel back to the origin so the new
                // list starts from its first entry.
                SkillScrollView.currentMomentum = Vector3.zero;
                SkillScrollView.DisableSpring();
                SkillScrollView.SetPanelPos(Vector3.zero);
            }

            // Rebuilds the existing paging for the new count, whichever tab's list that is.
            Skill_paging.NowCreate(m_ActiveSkillDataList.Count);
        }

        // Example: 5 active skills leave the scroll view disabled, 8 enable it.
        SkillScrollView.enabled = (nEnableScrollCnt < m_ActiveSkillDataList.Count);
    }

    /// <summary>
    /// Same flow as refreshSkillTab, applied to the shared passive list; both tabs use the same
    /// ObjectPaging and scroll view.
    /// </summary>
    void refreshPassiveTab(bool isReset = true)
    {
        if (isReset && m_PassiveSkillDataList.Count > 0)
        {
            setPassiveDetailPanel(true, m_PassiveSkillDataList[0]);   // 스킬 정보 보이게 하기
        }

        if (Skill_paging == null)
        {
            Skill_paging = ObjectPaging.CreatePagingPanel(SkillScrollView.gameObject, SkillGrid.gameObject,
                Resources.Load<GameObject>("UI/Administer/SkillSlot/SkillSlot"),
                1, 7, m_PassiveSkillDataList.Count, 0.0f, callbackPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            if (isReset)
            {
                SkillScrollView.enabled = true;
                SkillScrollView.DisableSpring();
                SkillScrollView.SetPanelPos(Vector3.zero);
            }

            Skill_paging.NowCreate(m_PassiveSkillDataList.Count);
        }

        SkillScrollView.enabled = (nEnableScrollCnt < m_PassiveSkillDataList.Count);
    }

    /// <summary>
    /// 각 페이지 그룹별 함수 연결될 곳
    /// </summary>
    /// <param name="nIdx"></param>
    /// <param name="go"></param>
    void callbackPaging(int nIdx, GameObject go)
    {
        // Binds one slot. An nIdx past the current list hides the slot's center. Otherwise it
        // looks up the level, falling back to the default, and passes the data, the level, whether
        // the entry is the detailed one, and the matching selection callback.
        NetData Net = NetData.instance;

        SkillSlot SkillObj = go.GetComponent<SkillSlot>();

        uint nSkillLv = 0;

        switch (m_eSelectTab)
        {
            case eSkillTabType.Skill:               // 스킬
                {
                    if (m_ActiveSkillDataList.Count <= nIdx)
                    {
                        SkillObj.SetActiveCenter(false);
                        return;
                    }

                    nSkillLv = nDefaultSkillLv_Active;

                    // Example: a skillIdx absent from SkillLevelDic shows level 1, and one stored
                    // with 4 shows 4.
                    if (Net.MainUnit.SkillLevelDic.ContainsKey(m_ActiveSkillDataList[nIdx].skillIdx))
                    {
                        nSkillLv = Net.MainUnit.SkillLevelDic[m_ActiveSkillDataList[nIdx].skillIdx];
                    }

                    SkillObj.SetData(m_ActiveSkillDataList[nIdx], nSkillLv, (detailSkillInfo == m_ActiveSkillDataList[nIdx]), callbackSelectActiveSkillSlot);

                    // Reference comparison; the slot is remembered so a later level-up reply can
                    // play its effect.
                    if (detailSkillInfo == m_ActiveSkillDataList[nIdx])
                    {
                        SelectSkillSlot = SkillObj;
                    }
                }
                break;

            case eSkillTabType.Carve:               // 조각술 (노란)
            case eSkillTabType.Training:            // 수련방법 (파란)
            case eSkillTabType.Grace:               // 신성 - 축복 (주황)
                {
                    if (m_PassiveSkillDataList.Count <= nIdx)
                    {
                        SkillObj.SetActiveCenter(false);
                        return;
                    }

                    nSkillLv = nDefaultSkillLv_Passive;

                    // Passive levels live in the same SkillLevelDic, keyed by passiveIndex instead
                    // of skillIdx.
                    if (Net.MainUnit.SkillLevelDic.ContainsKey(m_PassiveSkillDataList[nIdx].passiveIndex))
                    {
                        nSkillLv = Net.MainUnit.SkillLevelDic[m_PassiveSkillDataList[nIdx].passiveIndex];
                    }

                    SkillObj.SetData(m_PassiveSkillDataList[nIdx], nSkillLv, (detailPassiveInfo == m_PassiveSkillDataList[nIdx]), callbackSelectPassiveSkillSlot);

                    if (detailPassiveInfo == m_PassiveSkillDataList[nIdx])
                    {
                        SelectSkillSlot = SkillObj;
                    }
                }
                break;
        }
        
    }

    /// <summary>
    /// Active스킬 슬롯 선택 시 - 슬롯 SkillSlot.cs 에서 호출
    /// </summary>
    /// <param name="skillSlot"></param>
    private void callbackSelectActiveSkillSlot(SkillSlot skillSlot)
    {
        // Slots carrying no active data are ignored.
        if (skillSlot.inSkillInfoData == null)
            return;

        // The detail panel is set first so that the rebind in refreshSkillTab(false) marks the
        // newly picked slot as selected.
        setActiveSkillDetailPanel(true, skillSlot.inSkillInfoData);
        refreshSkillTab(false);
    }

    /// <summary>
    /// Passive스킬 슬롯 선택 시 - 슬롯 SkillSlot.cs 에서 호출
    /// </summary>
    /// <param name="skillSlot"></param>
    private void callbackSelectPassiveSkillSlot(SkillSlot skillSlot)
    {
        if (skillSlot.inPassiveSkillData == null)
            return;

        // Same ordering as the active case: detailPassiveInfo is updated before the slots are
        // rebound.
        setPassiveDetailPanel(true, skillSlot.inPassiveSkillData);
        refreshPassiveTab(false);
    }

    /// <summary>
    /// Active 스킬 선택시 오른쪽에 보여지는 상세정보
    /// </summary>
    /// <param name="bActive"></param>
    /// <param name="skillData"></param>
    private void setActiveSkillDetailPanel(bool bActive, SkillTablesLowData.InfoInfo skillData = null)
    {
        // 닫힘
        if (!bActive)
        {
            // Closing only clears the selection; the widgets keep their last text.
            detailSkillInfo = null;
            return;
        }

        detailSkillInfo = skillData;


        // 현재 스킬 레벨
        uint curLv = nDefaultSkillLv_Active;

        if (NetData.instance.MainUnit.SkillLevelDic.ContainsKey(detailSkillInfo.skillIdx))
        {
            curLv = NetData.instance.MainUnit.SkillLevelDic[detailSkillInfo.skillIdx];
        }

        sprSkillIcon.spriteName = detailSkillInfo.icon;
        label_SkillName.text = LowDataMgr.instance.GetLocale(detailSkillInfo.skillName).title;
        label_SkillDesc.text = LowDataMgr.instance.GetLocale(detailSkillInfo.skillName).desc;
        // The cooldown in seconds shrinks with level. For cooltime 10000, removeSkillCoolTime 500
        // and level 3: (10000 - 1500) * 0.001 = 8.5, shown as "8.5".
        label_SkillCoolTime.text = string.Format(LowDataMgr.instance.GetLocale(115003).title, ((float)(detailSkillInfo.cooltime - detailSkillInfo.removeSkillCoolTime * curLv) * 0.001f).ToString("##.##"));

        label_SkillUseCost.text = string.Format(LowDataMgr.instance.GetLocale(115001).title, detailSkillInfo.needMp);

        label_CurSkillLevel.text = string.Format(LowDataMgr.instance.GetLocale(115002).title, curLv);
        label_CurSkillValue.text = UIMgr.instance.strGetSkillValue(detailSkillInfo, curLv);
        label_CurSkillCoolTime.text = string.Format(LowDataMgr.instance.GetLocale(115003).title, ((float)(detailSkillInfo.cooltime - detailSkillInfo.removeSkillCoolTime * curLv) * 0.001f).ToString("##.##"));

        // The owned amount sums two items, skillupCostLink and TradeTypeCostLink, and each counts
        // as 0 when the player holds none.
        NetData.ItemData SkillUpCostItem = NetData.instance.GetItem(detailSkillInfo.skillupCostLink);
        NetData.ItemData TradeTypeCostItem = NetData.instance.GetItem(detailSkillInfo.TradeTypeCostLink);

        uint nCostNeed = 0, nCostNow = 0;

        if (SkillUpCostItem != null)
        {
            nCostNow = (uint)SkillUpCostItem.nCount;
        }

        if (TradeTypeCostItem != null)
        {
            nCostNow += (uint)TradeTypeCostItem.nCount;
        }

        // At or above maxLevel the next-level group is hidden and the max label is shown.
        // nCostNeed stays 0, so the cost line reads "owned / 0".
        if (curLv >= detailSkillInfo.maxLevel)
        {
            goNextSkillGroup.SetActive(false);
            label_SkillMax.gameObject.SetActive(true);
        }
        else
        {
            goNextSkillGroup.SetActive(true);
            label_SkillMax.gameObject.SetActive(false);

            uint nextLv = (curLv + 1);

            // The active skill-up cost equals the target level: going from level 3 to 4 needs 4
            // items in total.
            nCostNeed = nextLv;

            label_NextSkillLevel.text = string.Format(LowDataMgr.instance.GetLocale(115013).title, nextLv);
            label_NextSkillValue.text = UIMgr.instance.strGetSkillValue(detailSkillInfo, nextLv);

            label_NextSkillCoolTime.gameObject.SetActive(true);
            label_NextSkillCoolTime.text = string.Format(LowDataMgr.instance.GetLocale(115003).title, ((float)(detailSkillInfo.cooltime - detailSkillInfo.removeSkillCoolTime * nextLv) * 0.001f).ToString("##.##"));
        }

        string itemName = string.Empty;

        // When nothing is owned, the name comes from the item table by link; otherwise it comes
        // from the owned item's table row.
        if (SkillUpCostItem == null)
        {
            itemName = LowDataMgr.instance.GetLocale(LowDataMgr.instance.GetItemData(detailSkillInfo.skillupCostLink).itemName).title;
        }
        else
        {
            itemName = LowDataMgr.instance.GetLocale(SkillUpCostItem.ItemTable.itemName).title;
        }

        // The icon is always taken from the item table by link, whether or not the item is owned.
        spr_CostIcon.spriteName = LowDataMgr.instance.GetItemData(detailSkillInfo.skillupCostLink).icon;
        spr_CostIcon.MakePixelPerfect();
        spr_CostIcon.transform.localScale = vSkillCostIconScale;
        label_CostName.text = itemName;

        // Example: owning 2 + 1 = 3 against a need of 4 wraps the 3 in NGUI color markup; owning 4
        // or more prints it plainly.
        if (nCostNeed > nCostNow)
        {
            label_CostValue.text = string.Format("[ff0000]{0}[-] / {1}", nCostNow, nCostNeed);
        }
        else
        {
            label_CostValue.text = string.Format("{0} / {1}", nCostNow, nCostNeed);
        }
    }

    /// <summary>
    /// Passive 스킬 선택시 오른쪽에 보여지는 상세정보
    /// </summary>
    /// <param name="bActive"></param>
    /// <param name="PassiveSkillData"></param>
    private void setPassiveDetailPanel(bool bActive, SkillTablesLowData.OptionPassiveInfo PassiveSkillData = null)
    {
        // 닫힘
        if (!bActive)
        {
            // Closing only clears the passive selection; the widgets keep their last text.
            detailPassiveInfo = null;
            return;
        }

        detailPassiveInfo = PassiveSkillData;

        // 현재 스킬 레벨
        uint curLv = nDefaultSkillLv_Passive;

        if (NetData.instance.MainUnit.SkillLevelDic.ContainsKey(detailPassiveInfo.passiveIndex))
        {
            curLv = NetData.instance.MainUnit.SkillLevelDic[detailPassiveInfo.passiveIndex];
        }

        sprSkillIcon_Passive.spriteName = detailPassiveInfo.icon;

        // Cost rows are looked up by passive group and by level cast to byte. The current row
        // supplies the current effect value, which is 0 when no row is returned.
        SkillTablesLowData.PassiveCostTableInfo curPassiveCostInfo = LowDataMgr.instance.GetPassiveCostInfo((ePassiveGroup)detailPassiveInfo.passiveGroup, (byte)curLv);
        // The effect value is levelupFactorVal * factorRate cast to uint; for example 20 * 3 = 60
        // fills the placeholder in the localized description.
        uint curFactoreOption = (uint)(curPassiveCostInfo == null ? 0 : (curPassiveCostInfo.levelupFactorVal * detailPassiveInfo.factorRate));

        label_SkillName_Passive.text = LowDataMgr.instance.GetLocale(detailPassiveInfo.passiveName).title;
        label_SkillDesc_Passive.text = string.Format(LowDataMgr.instance.GetLocale(detailPassiveInfo.passiveName).desc, curFactoreOption);

        label_CurSkillLevel_Passive.text = string.Format(LowDataMgr.instance.GetLocale(115002).title, curLv);

        label_CurSkillValue_Passive.text = string.Format(LowDataMgr.instance.GetLocale(detailPassiveInfo.passiveName).desc, curFactoreOption);

        // At max level nextLv stays at maxLevel, so the cost row shown is the max level's: with
        // maxLevel 10 and curLv 10, nextLv is 10.
        uint nextLv = (curLv >= detailPassiveInfo.maxLevel) ? detailPassiveInfo.maxLevel : curLv + 1;

        SkillTablesLowData.PassiveCostTableInfo nextPassiveCostInfo = LowDataMgr.instance.GetPassiveCostInfo((ePassiveGroup)detailPassiveInfo.passiveGroup, (byte)nextLv);

        // The need comes from the next level's cost row, not from the level number as with active
        // skills.
        uint nCostNeed = nextPassiveCostInfo.levelupCostValue;
        long nCostNow = 0;

        // Picks the matching currency from _AssetData; any other cost type leaves the owned amount
        // at 0, so any positive cost shows as lacking.
        switch ((eCostType)nextPassiveCostInfo.levelupCostType)
        {
            case eCostType.HONOR: nCostNow = NetData.instance._AssetData.nHonor; break;
            case eCostType.ACHIEVEMENT: nCostNow = NetData.instance._AssetData.nAchievement; break;
            case eCostType.HOLYWATER: nCostNow = NetData.instance._AssetData.nHolyWater; break;
            case eCostType.KINGDOMSCOIN: nCostNow = NetData.instance._AssetData.nKingdomsCoin; break;
            case eCostType.GUILDCOIN: nCostNow = NetData.instance._AssetData.nGuildCoin; break;
        }

        if (curLv >= detailPassiveInfo.maxLevel)
        {
            goNextSkillGroup_Passive.SetActive(false);
            label_SkillMax_Passive.gameObject.SetActive(true);
        }
        else
        {
            goNextSkillGroup_Passive.SetActive(true);
            label_SkillMax_Passive.gameObject.SetActive(false);

            label_NextSkillLevel_Passive.text = string.Format(LowDataMgr.instance.GetLocale(115013).title, nextLv);
            // Uses the same product as the current value, taken from the next row and without the
            // uint cast.
            label_NextSkillValue_Passive.text = string.Format(LowDataMgr.instance.GetLocale(detailPassiveInfo.passiveName).desc, nextPassiveCostInfo.levelupFactorVal * detailPassiveInfo.factorRate);
        }

        // Icon and name come from the cost type through UIHelper rather than from an item.
        spr_CostIcon_Passive.spriteName = UIHelper.GetCostTypeIcon((eCostType)nextPassiveCostInfo.levelupCostType);
        spr_CostIcon_Passive.MakePixelPerfect();
        spr_CostIcon_Passive.transform.localScale = vSkillCostIconScale;
        label_CostName_Passive.text = UIHelper.GetCostTypeName((eCostType)nextPassiveCostInfo.levelupCostType);

        if (nCostNeed > nCostNow)
        {
            label_CostValue_Passive.text = string.Format("[ff0000]{0}[-] / {1}", nCostNow, nCostNeed);
        }
        else
        {
            label_CostValue_Passive.text = string.Format("{0} / {1}", nCostNow, nCostNeed);
        }
    }

    /// <summary>
    /// 좌측상단 스킬 업 버튼 클릭 시
    /// </summary>
    /// <param name="go"></param>
    private void OnClick_SkillUp(GameObject go)
    {
        SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);      //UI 효과음

        // The null check applies only while the Skill tab is selected.
        if (m_eSelectTab == eSkillTabType.Skill && detailSkillInfo == null)
            return;

        Debug.Log("스킬업눌렀슴.. 현재스킬은 " + LowDataMgr.instance.GetLocale(detailSkillInfo.skillName).title);

        // 스킬 레벨체크
        uint curLv = nDefaultSkillLv_Active;

        if (NetData.instance.MainUnit.SkillLevelDic.ContainsKey(detailSkillInfo.skillIdx))
        {
            curLv = NetData.instance.MainUnit.SkillLevelDic[detailSkillInfo.skillIdx];
        }

        // Repeats the detail panel's level and cost math, so the request is sent only when the
        // panel would show the upgrade as available.
        if (curLv >= detailSkillInfo.maxLevel)
        {
            // 이미 만렙이라능!! OTL 
            UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(115006).title);
            return;
        }

        NetData.ItemData SkillUpCostItem = NetData.instance.GetItem(detailSkillInfo.skillupCostLink);
        NetData.ItemData TradeTypeCostItem = NetData.instance.GetItem(detailSkillInfo.TradeTypeCostLink);

        uint nextLv = (curLv + 1);

        // Same rule as the detail panel: the need equals the next level, and the owned amount is
        // the sum of both items.
        uint nCostNeed = nextLv;
        uint nCostNow = 0;

        if (SkillUpCostItem != null)
        {
            nCostNow = (uint)SkillUpCostItem.nCount;
        }

        if (TradeTypeCostItem != null)
        {
            nCostNow += (uint)TradeTypeCostItem.nCount;
        }

        if (nCostNeed > nCostNow)
        {
            // 개수 부족하다능 @_@
            UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(115007).title);
            return;
        }

        SendProtocall();
    }

    /// <summary>
    /// Acts only on the three passive tabs; while the Skill tab is selected this handler only plays
    /// the sound.
    /// </summary>
    private void OnClick_SkillUp_Passive(GameObject go)
    {
        SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);      //UI 효과음

        if (m_eSelectTab == eSkillTabType.Carve ||
                m_eSelectTab == eSkillTabType.Training ||
                m_eSelectTab == eSkillTabType.Grace)
        {
            if (detailPassiveInfo == null)
                return;

            Debug.Log("스킬업눌렀슴.. 현재스킬은 " + LowDataMgr.instance.GetLocale(detailPassiveInfo.passiveName).title);

            // 스킬 레벨체크
            uint curLv = nDefaultSkillLv_Passive;

            if (NetData.instance.MainUnit.SkillLevelDic.ContainsKey(detailPassiveInfo.passiveIndex))
            {
                curLv = NetData.instance.MainUnit.SkillLevelDic[detailPassiveInfo.passiveIndex];
            }

            if (curLv >= detailPassiveInfo.maxLevel)
            {
                // 이미 만렙이라능!! OTL 
                UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(115006).title);
                return;
            }

            // curLv is below maxLevel at this point, so nextLv works out to curLv + 1.
            uint nextLv = (curLv >= detailPassiveInfo.maxLevel) ? detailPassiveInfo.maxLevel : curLv + 1;

            SkillTablesLowData.PassiveCostTableInfo nextPassiveCostInfo = LowDataMgr.instance.GetPassiveCostInfo((ePassiveGroup)detailPassiveInfo.passiveGroup, (byte)nextLv);

            uint nCostNeed = nextPassiveCostInfo.levelupCostValue;
            long nCostNow = 0;

            switch ((eCostType)nextPassiveCostInfo.levelupCostType)
            {
                case eCostType.HONOR: nCostNow = NetData.instance._AssetData.nHonor; break;
                case eCostType.ACHIEVEMENT: nCostNow = NetData.instance._AssetData.nAchievement; break;
                case eCostType.HOLYWATER: nCostNow = NetData.instance._AssetData.nHolyWater; break;
                case eCostType.KINGDOMSCOIN: nCostNow = NetData.instance._AssetData.nKingdomsCoin; break;
                case eCostType.GUILDCOIN: nCostNow = NetData.instance._AssetData.nGuildCoin; break;
            }


            // Unlike the active path, a shortfall opens the currency-lack popup for that cost
            // type, and the popup's callback hides the parent panel.
            if (nCostNeed > nCostNow)
            {
                // 개수 부족하다능 @_@
                UIMgr.OpenGoodsLackPopup((eCostType)nextPassiveCostInfo.levelupCostType, () =>
                {
                    parentPanel.Hide();
                });

                return;
            }

            SendProtocall_Passive();
        }
    }

    private void SendProtocall()
    {
        // The indicator is shown before the request and hidden first thing in the reply, whatever
        // the outcome.
        UIMgr.instance.ShowIndicatorPanel(true);

        MClient.instance.UpgradeSkillLv(detailSkillInfo.skillIdx, (object message) =>
        {
            UIMgr.instance.ShowIndicatorPanel(false);

            // An error reply shows a popup with the error enum's name and leaves the panel as it
            // was.
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "스킬 레벨업 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { });
                return;
            }
            else
            {
                // Redraws the detail panel and list from the same detailSkillInfo so they read
                // whatever level SkillLevelDic now holds. It then plays the effect on the slot
                // remembered during rebinding.
                setActiveSkillDetailPanel(true, detailSkillInfo);   // 스킬 정보 보이게 하기
                refreshSkillTab(false);

                UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(115008).title);

                if (SelectSkillSlot != null &&
                    SelectSkillSlot.inSkillInfoData != null)
                {
                    SelectSkillSlot.SkillUpEffect();
                }
            }
        });
    }

    private void SendProtocall_Passive()
    {

        // Passive counterpart of SendProtocall, keyed by passiveIndex and redrawn with the passive
        // detail panel.
        UIMgr.instance.ShowIndicatorPanel(true);

        MClient.instance.UpgradeSkillPassiveLv(detailPassiveInfo.passiveIndex, (object message) =>
        {
            UIMgr.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "스킬 레벨업 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { });
                return;
            }
            else
            {
                setPassiveDetailPanel(true, detailPassiveInfo);   // 스킬 정보 보이게 하기
                refreshPassiveTab(false);

                UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(115008).title);

                // The inPassiveSkillData check keeps the effect from playing on a slot bound to
                // active data.
                if (SelectSkillSlot != null &&
                    SelectSkillSlot.inPassiveSkillData != null)
                {
                    SelectSkillSlot.SkillUpEffect();
                }
            }
        });
    }

    private void OnTutorialCheck()
    {
        // Skipped in prologue mode and while another tutorial is active; tutorial 80002001 is
        // started only when TutorialCheck returns false for it.
        if (GAME_MODE.PROLOGUE == G_GameInfo.GameMode) return;
        if (TutorialMgr.TutorialActive == true) return;

        if (TutorialMgr.TutorialCheck(80002001) == false)
        {
            TutorialMgr.Setup();
            TutorialMgr.instance.StartTutorial(80002001);
        }
    }

    #endregion
}
