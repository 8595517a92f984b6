/*
 * Drives the rune screen: two loadout pages (PvE and PvP) of lockable slots, a paged grid of
 * unequipped runes, and two material panels that combine or convert runes of one tier through
 * server requests. Data comes from the NetData and LowDataMgr singletons; setListData splits the
 * owned runes into the three dicRuneList buckets, and the draw methods paint the loadout slots,
 * the grid cells and the stat totals from those buckets. eCurrentRuneMode decides what a click
 * means, and setMode switches it while opening or closing the panels and clearing their material
 * lists. Each server call shows the busy indicator, then either reports the error or rebuilds the
 * view. Compose and convert results are revealed by a coroutine that keeps isEffecting true, so
 * the guarded click handlers ignore input until it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using landario;
using UnityEngine;
using quarotor;
using darkload_common_info;

public class RunePage : UIBasePanel
{
    const int moreLine = 2;
    /// <summary>
    /// Columns per grid row; setInvenListDraw pads the cell count with the literals 6 and 12, which
    /// match this value.
    /// </summary>
    const int itemColumCnt = 6;
    /// <summary>
    /// Minimum number of grid cells (ten rows of six), so a small inventory still shows a full grid
    /// of empty frames.
    /// </summary>
    const int defaultItemCount = 6 * 10;

    /// <summary>
    /// Tab values index label_Tab, spr_TabBtn and go_TabInfo and are the keys of dicRuneList; PVE
    /// and PVP choose a loadout page, while Inven keys the bucket of unequipped runes shown in the
    /// paged grid.
    /// </summary>
    public enum eRuneTab
    {
        PVE = 0,
        PVP,
        Inven,
        MAX,
    }

    /// <summary>
    /// What a click means: NONE browses and selects, EQUIP waits for a loadout slot to receive the
    /// right preview, and COMPOSE and CHANGE collect same-tier materials in their panels and narrow
    /// the grid to that tier.
    /// </summary>
    enum eRuneMode
    {
        NONE = 0,
        EQUIP,
        COMPOSE,
        CHANGE
    }

    public GameObject go_RuneInfoPopup;
    public GameObject go_RuneComposePopup;
    public GameObject go_RuneChangePopup;

    public GameObject go_BtnPrev;
    public GameObject go_BtnEquip;
    public GameObject go_BtnCompose;
    public GameObject go_BtnChange;
    public GameObject QuestionBtn;
    public UILabel label_MainTitle;
    public UILabel label_Btn_Equip;
    public UILabel label_Btn_Compose;
    public UILabel label_Btn_Change;

    public GameObject go_Btn_Info_UnEquip;
    public GameObject go_Btn_Info_Close;

    public GameObject go_Btn_Compose_Compose;
    public GameObject go_Btn_Compose_Close;
    public GameObject go_Btn_Compose_Cancel;
    public UILabel label_ComposePanelTitle;
    public UILabel label_Btn_Compose_Compose;
    public UILabel label_Btn_Compose_Cancel;

    public GameObject go_Btn_Change_Change;
    public GameObject go_Btn_Change_Close;
    public GameObject go_Btn_Change_Cancel;
    public UILabel label_ChangePanelTitle;
    public UILabel label_Btn_Change_Change;
    public UILabel label_Btn_Change_Cancel;

    public UILabel[] label_Tab;
    public GameObject[] btn_TabBtn;
    public UISprite[] spr_TabBtn;
    public GameObject[] go_TabInfo;

    /// <summary>
    /// One parent per PvE loadout slot; LateInit instantiates a RuneSlot under each, in the order
    /// the grouping in GroupCnt expects.
    /// </summary>
    public GameObject[] go_RuneSlotParent_PVE;
    public GameObject[] go_RuneSlotParent_PVP;
    /// <summary>
    /// Created once in LateInit; each slot's UIParameter carries its position and group value, from
    /// which the server slot number is rebuilt.
    /// </summary>
    RuneSlot[] arrRuneSlot_PVE;
    RuneSlot[] arrRuneSlot_PVP;

    public GameObject[] go_RuneSlotParent_ComposeMaterial;
    RuneSlot[] arrRuneSlot_ComposeMaterial;
    public GameObject go_RuneSlotParent_ComposeReuslt;
    RuneSlot runeSlot_ComposeResult;
    public UILabel label_ComposeInputCnt;
    public GameObject goPriceInfo_Compose;
    public UILabel label_ComposePriceValue;
    public UILabel label_ComposePercent;
    public UISprite spr_ComposePriceType;
    public UISprite spr_Compose_ComposeBtn;


    public GameObject[] go_RuneSlotParent_ChangeMaterial;
    RuneSlot[] arrRuneSlot_ChangeMaterial;
    public GameObject go_RuneSlotParent_ChangeReuslt;
    RuneSlot runeSlot_ChangeResult;
    public UILabel label_ChangeInputCnt;
    public GameObject goPriceInfo_Change;
    public UILabel label_ChangePriceValue;
    public UILabel label_ChangePercent;
    public UISprite spr_ChangePriceType;
    public UISprite spr_Change_ChangeBtn;

	/// <summary>
	/// Tier buttons that auto-fill the open material panel; shown only while a compose or convert
	/// panel is open and not yet full.
	/// </summary>
	public GameObject go_AutoInsertGroup;
	public GameObject[] go_arrAutoInsert;
	public UILabel[] label_arrAutoInsert;

    /// <summary>
    /// Prefab instantiated for every slot on this page: loadout, preview, material, result and
    /// pooled grid cells.
    /// </summary>
    public GameObject go_RuneSlot_Pref;

    public UILabel label_Right_Name;
    public UILabel label_Right_Desc;
    public UILabel label_Right_Tier;
    public UILabel label_Right_Option;
    public GameObject go_RightSlotParent;

    public UILabel label_Left_Name;
    public UILabel label_Left_Desc;
    public UILabel label_Left_Tier;
    public UILabel label_Left_Option;
    public GameObject go_LeftSlotParent;

    /// <summary>
    /// Rows of the stat total list; InitStatusLabel caches their label_name and label_Value
    /// children, and setRuneStatusInfo fills one row per stat type.
    /// </summary>
    public GameObject[] go_Status;
    UILabel[] label_Status_Name;
    UILabel[] label_Status_Value;

    /// <summary>
    /// Per-page slot-opening info from NetData, refreshed by setListData; read for the free-open
    /// group and for the bought-slot flags.
    /// </summary>
    List<NetData.RunePageInfo> listRunePageInfo;
    /// <summary>
    /// Owned runes split into PVE, PVP and Inven buckets; rebuilt from scratch on every setListData
    /// call, so no rune stays in a bucket between refreshes.
    /// </summary>
    Dictionary<eRuneTab, List<NetData.RuneItemData>> dicRuneList;
    /// <summary>
    /// Per stat type, index 0 holds the summed percent of the current page and index 1, when
    /// present, the extra bonus granted by bought slots.
    /// </summary>
    Dictionary<eRuneStatusType, List<float>> dicStatusList;

    public UIScrollView ScrollView_RuneInven;
    public UIGrid Grid_RuneInven;
    /// <summary>
    /// Created on the first grid draw and reused; later draws only change its cell count.
    /// </summary>
    private ObjectPaging Paging_RuneInven;

    /// <summary>
    /// Current tab; set only through SetMainTab, and read by the slot, status and pulse code to
    /// pick the PvE or PvP page.
    /// </summary>
    eRuneTab m_eTab;
    /// <summary>
    /// Info popup slot, showing a rune clicked on the loadout or in a result slot; its RuneData
    /// being null hides the popup.
    /// </summary>
    RuneSlot left_RuneSlotData;
    /// <summary>
    /// Right preview slot, showing a grid rune; its RuneData is what EQUIP mode mounts and what the
    /// compose and convert panels take as first material.
    /// </summary>
    RuneSlot right_RuneSlotData;
    /// <summary>
    /// Changed only through setMode, which also opens and closes the panels to match.
    /// </summary>
    eRuneMode eCurrentRuneMode = eRuneMode.NONE;

    /// <summary>
    /// Rune built from the last compose reply; cleared when a material is added or the panel is
    /// toggled, so the result slot empties once a new combination starts.
    /// </summary>
    NetData.RuneItemData ComposeResultData;
    /// <summary>
    /// Table row for the tier of the current compose materials; SetComposeMaterialData derives it
    /// from the first material, and it drives needNum, the price, the rate and the grid tier
    /// filter.
    /// </summary>
    RuneLowData.ComposeInfo ComposeTable;
    NetData.RuneItemData ChangeResultData;
    RuneLowData.ChangeInfo ChangeTable;

    /// <summary>
    /// Cell count last handed to the paging panel; callbackPaging hides the content of cells at or
    /// past it.
    /// </summary>
    int nSlotCount;
    /// <summary>
    /// Values of the landario.RuneSlot enum in declaration order; an index into it turns a group
    /// number into the group value stored on each loadout slot.
    /// </summary>
    Array arrEnum;

    /// <summary>
    /// Slots per loadout group: one, then three groups of four, 13 slots in all, assigned in array
    /// order.
    /// </summary>
    readonly int[] GroupCnt = { 1, 4, 4, 4 };
    /// <summary>
    /// Group values below 100 mark groups opened by progress through nFreeOpenGroup; values at or
    /// above it mark bought slots whose state comes from isOpen.
    /// </summary>
    private readonly int nPayGroupIdx = 100;
    /// <summary>
    /// Materials picked for compose and convert, in insertion order; the panels fill material slots
    /// in this order and the send methods pass the unique ids to the server in this order.
    /// </summary>
    List<NetData.RuneItemData> list_ComposeMaterialData = new List<NetData.RuneItemData>();
    List<NetData.RuneItemData> list_ChangeMaterialData = new List<NetData.RuneItemData>();

    /// <summary>
    /// Asset bar attached in Init; its close callback hides this page.
    /// </summary>
    SimpleAssetInPanel simpleAsset;

    /// <summary>
    /// True while a compose or convert reveal runs; every guarded click handler returns early while
    /// it is set, and StopEffect clears it.
    /// </summary>
    bool isEffecting = false;
    /// <summary>
    /// Last clicked loadout slot; the equip and slot-buy replies play their effect on it.
    /// </summary>
    GameObject go_EffectSlot = null;
    /// <summary>
    /// Running reveal coroutine; stopped before a new one starts, so two reveals never overlap.
    /// </summary>
    Coroutine effectCoroutine = null;
    /// <summary>
    /// Effect object handed over by GetEffect's callback, destroyed in StopEffect.
    /// </summary>
    GameObject go_RuneEff = null;
    /// <summary>
    /// Server reply kept so setComposeResult can read it when the reveal starts; the next field
    /// plays the same role for setChangeResult.
    /// </summary>
    quarotor.ResRuneCompose _composeResultinfo;
    quarotor.ResRuneChange _changeResultinfo;

    /// <summary>
    /// Tiers offered by the auto-fill buttons, paired by index with go_arrAutoInsert, so that array
    /// can hold at most five buttons.
    /// </summary>
    readonly int[] nRuneTier = { 1, 2, 3, 4, 5 };

    /// <summary>
    /// The RunePageUpdate event (the handler's name is its key) rebuilds the tab through SetTabInfo,
    /// which also resets the mode and the selection.
    /// </summary>
    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner(RunePageUpdate);
    }

    void OnDisable()
    {
        // Removes the same handler, so a disabled page no longer rebuilds on RunePageUpdate.
        Singleton<EventListner>.instance.RemoveEvent(RunePageUpdate);
    }

    void RunePageUpdate()
    {
        SetTabInfo();
    }

	public override void Init()
	{
		base.Init();
		// Written with its namespace so it names the slot enum rather than the slot component type
		// used for the slot fields; LateInit reads group values from this array.
		arrEnum = Enum.GetValues(typeof(landario.RuneSlot));

        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
		// Locale entries are looked up by numeric key; the panel action buttons reuse the titles
		// of the main compose and convert buttons, and both cancel buttons share one entry.
		label_MainTitle.text = _lowData.GetLocale(70139).title;
		label_Btn_Equip.text = _lowData.GetLocale(70140).title;
		label_Btn_Compose.text = _lowData.GetLocale(70141).title;
		label_Btn_Change.text = _lowData.GetLocale(70142).title;
		label_ComposePanelTitle.text = _lowData.GetLocale(70143).title;
		label_Btn_Compose_Compose.text = _lowData.GetLocale(70141).title;
		label_Btn_Compose_Cancel.text = _lowData.GetLocale(70005).title;
		label_ChangePanelTitle.text = _lowData.GetLocale(70144).title;
		label_Btn_Change_Change.text = _lowData.GetLocale(70142).title;
		label_Btn_Change_Cancel.text = _lowData.GetLocale(70005).title;
		label_Tab[0].text = Immortal<LowDataMgr>.instance.GetLocale(70110).title;
		label_Tab[1].text = Immortal<LowDataMgr>.instance.GetLocale(70111).title;

		// Each tab button stores its own index, which onclick_SelectTab casts back to eRuneTab, so
		// button order has to follow the enum.
		for (int i = 0; i < btn_TabBtn.Length; i++)
		{
			UIParameter.Get(btn_TabBtn[i]).intValue = i;
			UIEventListener.Get(btn_TabBtn[i]).onClick = onclick_SelectTab;
		}

		// The help button first returns to NONE, closing any open panel, then calls QuestionCall
		// with the same id that OnTutorialCheck uses.
		UIEventListener.Get(QuestionBtn).onClick = ((GameObject sender) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			setMode(eRuneMode.NONE);
			Immortal<TutorialMgr>.instance.QuestionCall(80002004);
		});

		// The buckets have to exist before LateInit reaches SetMainTab, since setListData only
		// clears them and never creates them.
		dicRuneList = new Dictionary<eRuneTab, List<NetData.RuneItemData>>();
		dicRuneList.Add(eRuneTab.PVE, new List<NetData.RuneItemData>());
		dicRuneList.Add(eRuneTab.PVP, new List<NetData.RuneItemData>());
		dicRuneList.Add(eRuneTab.Inven, new List<NetData.RuneItemData>());

		initBtnCallback();
		InitStatusLabel();
		// LateInit calls SetShowAssetType on this object, so Init has to run before it.
		simpleAsset = UIMgr.AtachSimpleAssetInPanel(this.gameObject, () =>
		{
			Hide();
		});
		simpleAsset.SetCenterPosition(new Vector3(270f, 330, 0f));

		// Each auto-fill button keeps its tier in intValue for OnClick_AutoInsert, and its label
		// shows that tier through the tier format entry.
		for (int i = 0; i < go_arrAutoInsert.Length; ++i)
		{
			UIEventListener.Get(go_arrAutoInsert[i]).onClick = this.OnClick_AutoInsert;
			UIParameter.Get(go_arrAutoInsert[i]).intValue = nRuneTier[i];
			label_arrAutoInsert[i].text = string.Format(_lowData.GetLocale(70112).title, nRuneTier[i]);
		}
	}

	public override void LateInit()
    {
        base.LateInit();
        // Cleared on every open: Unity stops coroutines when the object is deactivated, so a
        // reveal cut short that way never reaches StopEffect.
        isEffecting = false;
        // Preview and loadout slots are instantiated only on the first LateInit and reused on
        // later opens.
        if (left_RuneSlotData == null)
        {
            left_RuneSlotData = UIHelper.CreateChildObject<RuneSlot>(go_LeftSlotParent, go_RuneSlot_Pref);
        }
        if (right_RuneSlotData == null)
        {
            right_RuneSlotData = UIHelper.CreateChildObject<RuneSlot>(go_RightSlotParent, go_RuneSlot_Pref);
        }

        if (arrRuneSlot_PVE == null)
        {
            arrRuneSlot_PVE = new RuneSlot[go_RuneSlotParent_PVE.Length];
            for (int i = 0; i < arrRuneSlot_PVE.Length; i++)
            {
                arrRuneSlot_PVE[i] = UIHelper.CreateChildObject<RuneSlot>(go_RuneSlotParent_PVE[i], go_RuneSlot_Pref);
            }
        }
        if (arrRuneSlot_PVP == null)
        {
            arrRuneSlot_PVP = new RuneSlot[go_RuneSlotParent_PVP.Length];
            for (int i = 0; i < arrRuneSlot_PVP.Length; i++)
            {
                arrRuneSlot_PVP[i] = UIHelper.CreateChildObject<RuneSlot>(go_RuneSlotParent_PVP[i], go_RuneSlot_Pref);
            }
        }

        // Splits the loadout slots into groups of 1, 4, 4 and 4 (GroupCnt). intValue holds the
        // position inside the group, and subintValue holds the landario.RuneSlot value
        // at groupIdx + 1. Slot 0 gets group 0 position 0, and slots 1 to 4 get group 1 positions
        // 0 to 3. setSlotListDraw and OnClick_RuneSlot both rebuild the server slot number from
        // these two values.
        int groupIdx = 0;
        int cnt = 0;
        for (int i = 0; i < arrRuneSlot_PVE.Length; i++)
        {
            // Moves to the next group once the current one holds GroupCnt[groupIdx] slots; at i =
            // 5 group 1 already holds 4, so slot 5 becomes group 2 position 0.
            if (GroupCnt[groupIdx] <= cnt)
            {
                groupIdx++;
                cnt = 0;
            }
            UIParameter.Get(arrRuneSlot_PVE[i].gameObject).intValue = cnt;
            // Index groupIdx + 1 skips the enum's first value; the value found decides whether the
            // group counts as free or bought (see nPayGroupIdx).
            UIParameter.Get(arrRuneSlot_PVE[i].gameObject).subintValue = (int)arrEnum.GetValue(groupIdx + 1);
            cnt++;
        }

        // The PvP page is numbered the same way, so equal positions on both pages map to equal
        // server slot numbers.
        groupIdx = 0;
        cnt = 0;
        for (int i = 0; i < arrRuneSlot_PVP.Length; i++)
        {
            if (GroupCnt[groupIdx] <= cnt)
            {
                groupIdx++;
                cnt = 0;
            }
            UIParameter.Get(arrRuneSlot_PVP[i].gameObject).intValue = cnt;
            UIParameter.Get(arrRuneSlot_PVP[i].gameObject).subintValue = (int)arrEnum.GetValue(groupIdx + 1);
            cnt++;
        }

        // Asks the asset bar to show rune costs, then fires SimpleAssetUpdate so it refreshes its
        // values.
        simpleAsset.SetShowAssetType((int)eShowCostType.RUNE);
        Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate", null);


        // Every open starts on the PvE tab, which also resets the mode and redraws everything
        // through SetTabInfo.
        SetMainTab(eRuneTab.PVE);

        OnTutorialCheck();
    }

    /// <summary>
    /// Caches the two labels of each stat row once, found by the exact child names label_name and
    /// label_Value.
    /// </summary>
    void InitStatusLabel()
    {
        if (label_Status_Name == null)
        {
            label_Status_Name = new UILabel[go_Status.Length];
            for (int i = 0; i < go_Status.Length; i++)
            {
                label_Status_Name[i] = go_Status[i].transform.FindChild("label_name").GetComponent<UILabel>();
            }
        }
        if (label_Status_Value == null)
        {
            label_Status_Value = new UILabel[go_Status.Length];
            for (int i = 0; i < go_Status.Length; i++)
            {
                label_Status_Value[i] = go_Status[i].transform.FindChild("label_Value").GetComponent<UILabel>();
            }
        }
    }

    void initBtnCallback()
    {
        // The back button steps back once through UIMgr.Prev instead of calling Hide.
        UIEventListener.Get(go_BtnPrev).onClick = (go) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            Immortal<UIMgr>.instance.Prev(1);
        };
        UIEventListener.Get(go_BtnEquip).onClick = OnClick_Equip;
        UIEventListener.Get(go_BtnCompose).onClick = this.OnClick_Compose;
        UIEventListener.Get(go_BtnChange).onClick = this.OnClick_Change;

        UIEventListener.Get(go_Btn_Info_UnEquip).onClick = OnClick_UnEquip;
        UIEventListener.Get(go_Btn_Info_Close).onClick = OnClick_InfoClose;

        UIEventListener.Get(go_Btn_Compose_Close).onClick = OnClick_Compose_Close;
        UIEventListener.Get(go_Btn_Compose_Compose).onClick = OnClick_Compose_Compose;
        UIEventListener.Get(go_Btn_Compose_Cancel).onClick = OnClick_Compose_Close;

        UIEventListener.Get(go_Btn_Change_Close).onClick = OnClick_Change_Close;
        UIEventListener.Get(go_Btn_Change_Change).onClick = OnClick_Change_Change;
        UIEventListener.Get(go_Btn_Change_Cancel).onClick = OnClick_Change_Close;
    }

    /// <summary>
    /// Ignored during a reveal so the tab cannot change under a coroutine that is about to redraw
    /// the loadout slots.
    /// </summary>
    void onclick_SelectTab(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        eRuneTab _tab = (eRuneTab)UIParameter.Get(go).intValue;
        SetMainTab(_tab);
    }

    /// <summary>
    /// The tab is stored before SetTabInfo, because every redraw step reads m_eTab.
    /// </summary>
    void SetMainTab(eRuneTab eTab)
    {
        m_eTab = eTab;
        SetTabBtnImg();
        SetTabInfo();
    }

    /// <summary>
    /// Lights only the highlight sprite whose index equals the current tab.
    /// </summary>
    void SetTabBtnImg()
    {
        for (int i = 0; i < spr_TabBtn.Length; i++)
        {
            if (i == (int)m_eTab)
            {
                spr_TabBtn[i].gameObject.SetActive(true);
            }
            else
            {
                spr_TabBtn[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Full rebuild of the tab: mode back to NONE first so the panels close and the grid filter is
    /// off, then data, loadout slots, stat totals, cleared previews, and a grid redraw scrolled to
    /// the top.
    /// </summary>
    void SetTabInfo()
    {
        setMode(eRuneMode.NONE);
        setListData();
        setSlotListDraw();
        setRuneStatusInfo();
        setSelectRuneSlotInfo_Left(null);
        setSelectRuneSlotInfo_Right(null);

        setInvenListDraw(true);
    }

    /// <summary>
    /// Sums fStatusPer per stat type over the runes mounted on the current page; runes in bought
    /// slots add fStatusPer times their socket statBonus into a second total. Example: two runes of
    /// one type at 0.05 and 0.04, the second in slot 101 with a statBonus of 0.5, give [0.09,
    /// 0.02], shown as 9%(+2%).
    /// </summary>
    void setRuneStatusInfo()
    {
        if (dicStatusList == null)
        {
            dicStatusList = new Dictionary<eRuneStatusType, List<float>>();
        }

        dicStatusList.Clear();

        float _Status = 0f;
        for (int i = 0; i < dicRuneList[m_eTab].Count; i++)
        {
            _Status = dicRuneList[m_eTab][i].fStatusPer;
            // Runes without a positive percent add no row.
            if (_Status > 0f)
            {
                eRuneStatusType eType = (eRuneStatusType)dicRuneList[m_eTab][i].byStatusType;
                if (dicStatusList.ContainsKey(eType))
                {
                    dicStatusList[eType][0] += _Status;
                }
                else
                {
                    dicStatusList.Add(eType, new List<float>());
                    dicStatusList[eType].Add(_Status);
                }
                //캐쉬슬롯열기라면 추가로 보너스 퍼센트를 더해준다.
                if (dicRuneList[m_eTab][i].nSlot > 100)
                {
                    // Bought slots are numbered from 101, so nSlot - 100 picks the socket row:
                    // slot 102 reads row 2.
                    RuneLowData.CashSocketInfo expandInfo = Immortal<LowDataMgr>.instance.GetRuneCashSocketInfo((byte)(dicRuneList[m_eTab][i].nSlot - 100));
                    // Index 1 may not exist yet, so the first bonus for a type is appended and
                    // later ones are added to it.
                    if (dicStatusList[eType].Count > 1)
                    {
                        dicStatusList[eType][1] += _Status * expandInfo.statBonus;
                    }
                    else
                    {
                        dicStatusList[eType].Add(_Status * expandInfo.statBonus);
                    }
                }
            }
        }

        // All rows are hidden first, so a page with fewer stat types leaves no stale rows.
        for (int i = 0; i < go_Status.Length; i++)
        {
            go_Status[i].SetActive(false);
        }

        // Rows fill in order from row 0, one per stat type.
        int cnt = 0;
        foreach (var item in dicStatusList)
        {
            go_Status[cnt].SetActive(true);
            label_Status_Name[cnt].text = UIHelper.GetRuneStatusTypeName(item.Key);
            if (item.Value.Count > 1)
            {
                // Fractions are shown as whole percents: 0.09 prints as 9.
                label_Status_Value[cnt].text = string.Format("{0}%(+{1}%)", (item.Value[0] * 100).ToString("N0"), (item.Value[1] * 100).ToString("N0"));
            }
            else
            {
                label_Status_Value[cnt].text = string.Format("{0}%", (item.Value[0] * 100).ToString("N0"));
            }
            cnt++;
        }
    }

    /// <summary>
    /// Fills the info popup from a rune; null hides the popup. The description entry is a format
    /// that takes the stat percent, and a rune in a bought slot gets its extra bonus appended in
    /// parentheses.
    /// </summary>
    void setSelectRuneSlotInfo_Left(NetData.RuneItemData RuneData)
    {
        left_RuneSlotData.setData(RuneData, true, false, true, null);
        if (left_RuneSlotData.RuneData == null)
        {
            go_RuneInfoPopup.SetActive(false);
            return;
        }
        go_RuneInfoPopup.SetActive(true);

        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        label_Left_Name.text = _lowData.GetLocale(left_RuneSlotData.RuneData.RuneTable.itemName).title;
        // Uses the same tier format entry as the auto-fill buttons.
        label_Left_Tier.text = string.Format(_lowData.GetLocale(70112).title, left_RuneSlotData.RuneData.RuneTable.itemTier);
        string sStatPer = string.Format("{0}%", (left_RuneSlotData.RuneData.fStatusPer * 100).ToString("N0"));
        string sDesc = string.Format(_lowData.GetLocale(left_RuneSlotData.RuneData.RuneTable.itemName).desc, sStatPer);

        // Example: fStatusPer 0.04 in slot 101 with a statBonus of 0.5 appends (+2%).
        if (left_RuneSlotData.RuneData.nSlot > 100)
        {
            RuneLowData.CashSocketInfo _CashSoketTableInfo = Immortal<LowDataMgr>.instance.GetRuneCashSocketInfo((byte)(left_RuneSlotData.RuneData.nSlot - 100));
            sDesc = string.Format("{0}(+{1}%)", sDesc, (left_RuneSlotData.RuneData.fStatusPer * 100 * _CashSoketTableInfo.statBonus).ToString("N0"));
        }
        label_Left_Desc.text = sDesc;

        string sOption = string.Format("");
        label_Left_Option.text = Immortal<UIMgr>.instance.strGetRuneOptionValue(left_RuneSlotData.RuneData.nOptionID);
    }

    /// <summary>
    /// Same fill for the right preview, but null blanks its labels and shows an empty frame instead
    /// of hiding a popup, and no bought-slot bonus is appended.
    /// </summary>
    void setSelectRuneSlotInfo_Right(NetData.RuneItemData RuneData)
    {
        right_RuneSlotData.setData(RuneData, true, false, true, null);
        if (right_RuneSlotData.RuneData == null)
        {
            label_Right_Name.text = string.Empty;
            label_Right_Tier.text = string.Empty;
            label_Right_Desc.text = string.Empty;
            label_Right_Option.text = string.Empty;
            right_RuneSlotData.setFrameIcon(true);
            return;
        }

        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        label_Right_Name.text = _lowData.GetLocale(right_RuneSlotData.RuneData.RuneTable.itemName).title;
        label_Right_Tier.text = string.Format(_lowData.GetLocale(70112).title, right_RuneSlotData.RuneData.RuneTable.itemTier);
        string sStatPer = string.Format("{0}%", (right_RuneSlotData.RuneData.fStatusPer * 100).ToString("N0"));
        label_Right_Desc.text = string.Format(_lowData.GetLocale(right_RuneSlotData.RuneData.RuneTable.itemName).desc, sStatPer);

        string sOption = string.Format("");
        label_Right_Option.text = Immortal<UIMgr>.instance.strGetRuneOptionValue(right_RuneSlotData.RuneData.nOptionID);
    }

    /// <summary>
    /// Rebuilds the three buckets from NetData.RuneItemDatas by each rune's page. In COMPOSE or
    /// CHANGE with a table set, unequipped runes of other tiers are left out, so once a first
    /// material fixes the tier the grid offers only matching runes.
    /// </summary>
    void setListData()
    {
        listRunePageInfo = Immortal<NetData>.instance.listRunePageInfo;
        List<NetData.RuneItemData> listRuneItemDatas = Immortal<NetData>.instance.RuneItemDatas;

        dicRuneList[eRuneTab.PVP].Clear();
        dicRuneList[eRuneTab.PVE].Clear();
        dicRuneList[eRuneTab.Inven].Clear();

        for (int i = 0; i < listRuneItemDatas.Count; i++)
        {
            if (listRuneItemDatas[i].eRunePage == RuneSlotType.RuneSlotType_PvE)
            {
                dicRuneList[eRuneTab.PVE].Add(listRuneItemDatas[i]);
            }
            else if (listRuneItemDatas[i].eRunePage == RuneSlotType.RuneSlotType_PvP)
            {
                dicRuneList[eRuneTab.PVP].Add(listRuneItemDatas[i]);
            }
            else if (listRuneItemDatas[i].eRunePage == RuneSlotType.RuneSlotType_None)
            {
                if (eCurrentRuneMode == eRuneMode.COMPOSE && ComposeTable != null && ComposeTable.tier != listRuneItemDatas[i].RuneTable.itemTier)
                {
                    continue;
                }
                if (eCurrentRuneMode == eRuneMode.CHANGE && ChangeTable != null && ChangeTable.tier != listRuneItemDatas[i].RuneTable.itemTier)
                {
                    continue;
                }
                dicRuneList[eRuneTab.Inven].Add(listRuneItemDatas[i]);
            }
        }

        // Only the grid bucket is sorted; loadout slots find their rune through getRuneData, not
        // by list order.
        dicRuneList[eRuneTab.Inven].Sort(RuneInvenSort);
    }

    /// <summary>
    /// Orders by tier, highest first, then by item id, highest first: tier 3 id 20, tier 3 id 15,
    /// tier 2 id 30 sort in that order. Equal tier and id return 0, and List.Sort leaves such pairs
    /// in no fixed order.
    /// </summary>
    int RuneInvenSort(NetData.RuneItemData data1, NetData.RuneItemData data2)
    {
        if (data1.RuneTable.itemTier > data2.RuneTable.itemTier)
        {
            return -1;
        }
        else if (data1.RuneTable.itemTier < data2.RuneTable.itemTier)
        {
            return 1;
        }

        if (data1.RuneTable.itemId > data2.RuneTable.itemId)
        {
            return -1;
        }
        else if (data1.RuneTable.itemId < data2.RuneTable.itemId)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Sizes the grid and redraws it; isReset also stops any scroll momentum and moves the panel
    /// back to the top.
    /// </summary>
    void setInvenListDraw(bool isReset = false)
    {
        //필요개수만큼 표시
        if (defaultItemCount > dicRuneList[eRuneTab.Inven].Count)
        {
            nSlotCount = defaultItemCount;
        }
        else
        {
            nSlotCount = dicRuneList[eRuneTab.Inven].Count;
        }

        // Rounds up to a whole row of six and adds one more row: 60, 61 and 65 all become 72, so
        // with 60 or more runes between 7 and 12 empty cells follow the last rune.
        nSlotCount += 12 - (nSlotCount % 6);

        if (Paging_RuneInven == null)
        {
            // The first draw builds the paging panel over the scroll view and grid, with
            // callbackPaging filling each cell it shows.
            Paging_RuneInven = ObjectPaging.CreatePagingPanel(ScrollView_RuneInven.gameObject, Grid_RuneInven.gameObject, go_RuneSlot_Pref, itemColumCnt, 8 * itemColumCnt, nSlotCount, 0, callbackPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            // Later draws only reset the cell count through NowCreate, keeping the scroll position
            // unless isReset is set.
            ScrollView_RuneInven.DisableSpring();
            if (isReset)
            {
                ScrollView_RuneInven.currentMomentum = Vector3.zero;
                ScrollView_RuneInven.DisableSpring();
                ScrollView_RuneInven.SetPanelPos(Vector3.zero);
            }
            Paging_RuneInven.NowCreate(nSlotCount);
        }

        ScrollView_RuneInven.enabled = true;
    }

    /// <summary>
    /// Fills one pooled cell by index: indexes past the bucket but below nSlotCount show an empty
    /// frame, later ones hide the slot content, and real runes get OnClick_RuneInven. The select
    /// mark means in the material list during COMPOSE and CHANGE (matched by nIuid) and is the
    /// right preview otherwise (matched by reference).
    /// </summary>
    void callbackPaging(int nIdx, GameObject go)
    {
        RuneSlot runeSlot = go.GetComponent<RuneSlot>();

        if (dicRuneList[eRuneTab.Inven].Count <= nIdx)
        {
            if (nIdx < nSlotCount)
            {
                runeSlot.setActiveCenter(true);
                runeSlot.setData(null, true, false, true);
            }
            else
            {
                runeSlot.setActiveCenter(false);
            }
            return;
        }

        runeSlot.setActiveCenter(true);
        runeSlot.setData(dicRuneList[eRuneTab.Inven][nIdx], true, false, true, OnClick_RuneInven);
        if (eCurrentRuneMode == eRuneMode.COMPOSE)
        {
            if (list_ComposeMaterialData.Count > 0 && list_ComposeMaterialData.Find(data => data.nIuid == dicRuneList[eRuneTab.Inven][nIdx].nIuid) != null)
            {
                runeSlot.setActiveSelectMark(true);
            }
        }
        else if (eCurrentRuneMode == eRuneMode.CHANGE)
        {
            if (list_ChangeMaterialData.Count > 0 && list_ChangeMaterialData.Find(data => data.nIuid == dicRuneList[eRuneTab.Inven][nIdx].nIuid) != null)
            {
                runeSlot.setActiveSelectMark(true);
            }
        }
        else if (dicRuneList[eRuneTab.Inven][nIdx] == right_RuneSlotData.RuneData)
        {
            runeSlot.setActiveSelectMark(true);
        }
    }

    /// <summary>
    /// Draws the current page's loadout slots, each holding the rune mounted at slot number group
    /// value + position + 1. Free groups open when the enum value at index nFreeOpenGroup is at
    /// least the slot's group value; bought groups read isOpen at the slot's position. Expects
    /// m_eTab to be PVE or PVP, the only tabs that select a slot array.
    /// </summary>
    void setSlotListDraw()
    {
        RuneSlot[] arrTargetSlot = null;
        RuneSlotType ePage = default(RuneSlotType);

        if (m_eTab == eRuneTab.PVE)
        {
            arrTargetSlot = arrRuneSlot_PVE;
            ePage = RuneSlotType.RuneSlotType_PvE;
        }
        else if (m_eTab == eRuneTab.PVP)
        {
            arrTargetSlot = arrRuneSlot_PVP;
            ePage = RuneSlotType.RuneSlotType_PvP;

        }

        int groupCnt = 0;
        int groupIdx = 0;
        uint slotIdx = 0;
        for (int i = 0; i < arrTargetSlot.Length; i++)
        {
            groupCnt = UIParameter.Get(arrTargetSlot[i].gameObject).intValue;
            groupIdx = UIParameter.Get(arrTargetSlot[i].gameObject).subintValue;
            slotIdx = (uint)(groupIdx + groupCnt + 1);

            // True for groups below nPayGroupIdx, and passed to setData as is.
            bool isPayGroup = groupIdx < nPayGroupIdx;

            // A missing page info leaves free groups locked and bought slots closed.
            NetData.RunePageInfo info = listRunePageInfo.Find(info1 => info1.eRunePage == ePage);
            arrTargetSlot[i].setData(getRuneData(m_eTab, slotIdx), false, true, isPayGroup, OnClick_RuneSlot);
            if (groupIdx < nPayGroupIdx)
            {
                if (info != null && (int)arrEnum.GetValue(info.nFreeOpenGroup) >= groupIdx)
                {
                    arrTargetSlot[i].setLock(false, true);
                }
                else
                {
                    arrTargetSlot[i].setLock(true, true);
                }
            }
            else
            {
                bool isOpen = false;
                if (info != null)
                {
                    isOpen = info.isOpen[groupCnt];
                }
                arrTargetSlot[i].setLock(isOpen == false, false);
            }
        }
    }

    /// <summary>
    /// Maps the tab to a page and asks NetData for the rune mounted at that slot number; any tab
    /// other than PVP, Inven included, reads the PvE page.
    /// </summary>
    NetData.RuneItemData getRuneData(eRuneTab tab, uint nSlot)
    {
        NetData _NetData = Immortal<NetData>.instance;
        RuneSlotType ePage = RuneSlotType.RuneSlotType_PvE;
        if (tab == eRuneTab.PVP)
        {
            ePage = RuneSlotType.RuneSlotType_PvP;
        }
        else if (tab == eRuneTab.PVE)
        {
            ePage = RuneSlotType.RuneSlotType_PvE;
        }

        return _NetData.GetMountRune(ePage, nSlot);
    }

    /// <summary>
    /// Fills the open panel with unequipped runes of the clicked tier up to needNum. Materials of
    /// other tiers go first, and the table is set before adding, because the Add methods accept a
    /// second material only when it matches the table tier. Compose refuses tiers with no row or a
    /// non-positive success rate; the convert path has no such check here.
    /// </summary>
    void OnClick_AutoInsert(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }

        // Does nothing outside the two material modes.
        if (eCurrentRuneMode != eRuneMode.CHANGE && eCurrentRuneMode != eRuneMode.COMPOSE)
        {
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        int iRuneTier = UIParameter.Get(go).intValue;

        if (eCurrentRuneMode == eRuneMode.COMPOSE)
        {
            RuneLowData.ComposeInfo composeInfo = Immortal<LowDataMgr>.instance.GetRuneComposeInfo((byte)iRuneTier);
            if (composeInfo == null || composeInfo.successRate <= 0)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70273).title, iRuneTier));
                return;
            }
        }

        List<NetData.RuneItemData> listMyRuneData = Immortal<NetData>.instance.RuneItemDatas;
        if (eCurrentRuneMode == eRuneMode.COMPOSE)
        {
            //먼저 다른 티어를 다 내쫓자.
            for (int i = list_ComposeMaterialData.Count - 1; i >= 0; --i)
            {
                if (list_ComposeMaterialData[i].RuneTable.itemTier != iRuneTier)
                {
                    list_ComposeMaterialData.RemoveAt(i);
                }
            }
            ComposeTable = Immortal<LowDataMgr>.instance.GetRuneComposeInfo((byte)iRuneTier);
            for (int i = 0; i < listMyRuneData.Count; i++)
            {
                if (listMyRuneData[i].eRunePage != RuneSlotType.RuneSlotType_None)
                {
                    continue;
                }

                if (listMyRuneData[i].RuneTable.itemTier == iRuneTier)
                {
                    // Contains is checked first because AddComposeMaterialData removes a rune that
                    // is already listed instead of adding it.
                    if (!list_ComposeMaterialData.Contains(listMyRuneData[i]))
                    {
                        AddComposeMaterialData(listMyRuneData[i]);
                    }
                }

                // Stops once the list holds needNum runes, counting those already chosen: with
                // needNum 4 and one tier-2 rune chosen, three more are added.
                if (list_ComposeMaterialData.Count == ComposeTable.needNum)
                {
                    break;
                }
            }
            if (list_ComposeMaterialData.Count > 0)
            {
                // The right preview shows the last added material.
                setSelectRuneSlotInfo_Right(list_ComposeMaterialData[list_ComposeMaterialData.Count - 1]);
            }
            // SetComposeMaterialData rederives the table from the first material and redraws the
            // grid, then SetComposePanelData fills the material slots.
            SetComposeMaterialData();
            SetComposePanelData();
        }
        else if (eCurrentRuneMode == eRuneMode.CHANGE)
        {
            //먼저 다른 티어를 다 내쫓자.
            for (int i = list_ChangeMaterialData.Count - 1; i >= 0; --i)
            {
                if (list_ChangeMaterialData[i].RuneTable.itemTier != iRuneTier)
                {
                    list_ChangeMaterialData.RemoveAt(i);
                }
            }
            ChangeTable = Immortal<LowDataMgr>.instance.GetRuneChangeInfo((byte)iRuneTier);
            for (int i = 0; i < listMyRuneData.Count; i++)
            {
                if (listMyRuneData[i].eRunePage != RuneSlotType.RuneSlotType_None)
                {
                    continue;
                }

                if (listMyRuneData[i].RuneTable.itemTier == iRuneTier)
                {
                    if (!list_ChangeMaterialData.Contains(listMyRuneData[i]))
                    {
                        AddChangeMaterialData(listMyRuneData[i]);
                    }
                }

                if (list_ChangeMaterialData.Count == ChangeTable.needNum)
                {
                    break;
                }
            }
            if (list_ChangeMaterialData.Count > 0)
            {
                setSelectRuneSlotInfo_Right(list_ChangeMaterialData[list_ChangeMaterialData.Count - 1]);
            }
            SetChangeMaterialData();
            SetChangePanelData();
        }






        // Closes the info popup and redraws the grid from the top with the tier filter now in
        // force.
        setSelectRuneSlotInfo_Left(null);
        setListData();
        setInvenListDraw(true);
    }

    /// <summary>
    /// 슬롯을 눌텄을때.
    /// </summary>
    void OnClick_RuneSlot(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        // Stored even for locked slots, so a later equip or slot-buy effect plays on the slot
        // clicked last.
        go_EffectSlot = go;
        RuneSlot runeSlot = go.GetComponent<RuneSlot>();

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        string titleName = string.Empty;
        RuneSlotType ePage = RuneSlotType.RuneSlotType_PvE;
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        if (m_eTab == eRuneTab.PVE)
        {
            titleName = _lowData.GetLocale(70110).title;
            ePage = RuneSlotType.RuneSlotType_PvE;
        }
        else if (m_eTab == eRuneTab.PVP)
        {
            titleName = _lowData.GetLocale(70111).title;
            ePage = RuneSlotType.RuneSlotType_PvP;
        }
        else
        {
            Debug.Log("선택된 탭이 올바르지 않습니다.");
            return;
        }

        // Rebuilds the server slot number from the values LateInit stored: group value + position
        // + 1.
        int slotParent = UIParameter.Get(go).subintValue;
        int idx = UIParameter.Get(go).intValue;
        int nSlotIdx = slotParent + idx + 1;

        // Locked slot: a free group only shows a message, whose variant depends on nFreeOpenGroup;
        // a bought group offers to buy the next paid slot.
        if (runeSlot.isLock)
        {
            NetData.RunePageInfo info = listRunePageInfo.Find(info1 => info1.eRunePage == ePage);

            string sMessage = string.Empty;
            if (nPayGroupIdx > slotParent)
            {
                if (info != null && info.nFreeOpenGroup == 1)
                {
                    sMessage = _lowData.GetLocale(70047).title;
                }
                else
                {
                    sMessage = _lowData.GetLocale(70047).desc;
                }
                UIMgr.OpenPopup(string.Empty, sMessage, () =>
                {

                });
            }
            else
            {
                setMode(eRuneMode.NONE);

                // The price is that of the next purchase, not of the clicked slot: isOpen {true,
                // true, false, false} gives _PaySlotCount 2 and reads socket row 3.
                int _PaySlotCount = 0;
                if (info != null)
                {
                    for (int i = 0; i < info.isOpen.Length; i++)
                    {
                        if (info.isOpen[i])
                        {
                            _PaySlotCount++;
                        }
                    }
                }
                RuneLowData.CashSocketInfo _CashSoketTableInfo = _lowData.GetRuneCashSocketInfo((byte)(_PaySlotCount + 1));
                if (_CashSoketTableInfo == null)
                {
                    Debug.Log("확장 테이블이 올바르지 않아 회수할 수 없습니다.");
                    return;
                }
                string sCostTypeName = UIHelper.GetCostTypeName((eCostType)_CashSoketTableInfo.itemGroup);
                sMessage = string.Format(_lowData.GetLocale(70113).title, titleName, _CashSoketTableInfo.priceVal.ToString("N0"), sCostTypeName);

                UIMgr.OpenPopup(string.Empty, sMessage,
                () =>
                {
                    // Funds are checked when the confirm is pressed; a shortfall opens the lack
                    // popup, whose callback hides this page.
                    if (!UIHelper.IsEnoughAsset(_CashSoketTableInfo.priceVal, (eCostType)_CashSoketTableInfo.itemGroup))
                    {
                        UIMgr.OpenGoodsLackPopup((eCostType)_CashSoketTableInfo.itemGroup, () =>
                        {
                            Hide();
                        });
                    }
                    else
                    {
                        // Sends the position inside the group; SendProtocall_PaySlotOpen adds 1 to
                        // it.
                        SendProtocall_PaySlotOpen((uint)(idx), ePage);
                    }

                },
                () =>
                {

                });
            }

            return;
        }

        // EQUIP mode: the clicked slot receives the right preview, with a different confirm text
        // when a mounted rune is replaced.
        if (eCurrentRuneMode == eRuneMode.EQUIP)
        {
            if (right_RuneSlotData.RuneData == null)
            {
                Debug.Log("뭐지? 선택한것도 없는데 착용모드??");
                setMode(eRuneMode.NONE);
            }
            else
            {
                string sMessage = string.Empty;
                string sRune = _lowData.GetLocale(right_RuneSlotData.RuneData.RuneTable.itemName).title;
                if (runeSlot.RuneData == null)
                {
                    sMessage = string.Format(_lowData.GetLocale(70114).title, titleName, sRune);
                }
                else
                {
                    string sBeforeRune = _lowData.GetLocale(runeSlot.RuneData.RuneTable.itemName).title;
                    sMessage = string.Format(_lowData.GetLocale(70115).title, titleName, sRune, sBeforeRune);
                }

                UIMgr.OpenPopup(string.Empty, sMessage,
                () =>
                {
                    // The mode returns to NONE before the request, so the slot pulse stops while
                    // waiting for the reply.
                    setMode(eRuneMode.NONE);
                    SendProtocall_EquipRune(right_RuneSlotData.RuneData.nIuid, ePage, (uint)nSlotIdx);
                },
                () =>
                {

                });
            }



            return;
        }

        // Outside EQUIP a filled slot only opens its info popup; an empty slot does nothing.
        if (runeSlot.RuneData == null)
        {
            return;
        }
        setSelectRuneSlotInfo_Left(runeSlot.RuneData);
    }

    /// <summary>
    /// Clicking a filled material slot takes that rune out of the list and redraws the panel and
    /// the grid; nothing is redrawn when Remove finds no match.
    /// </summary>
    void OnClick_RuneComposeMaterialSlot(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        RuneSlot runeSlot = go.GetComponent<RuneSlot>();
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        if (runeSlot.RuneData == null)
        {
            return;
        }

        if (list_ComposeMaterialData.Remove(runeSlot.RuneData))
        {
            SetComposeMaterialData();
            SetComposePanelData();
            setInvenListDraw(false);
        }
    }

    void OnClick_RuneChangeMaterialSlot(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        RuneSlot runeSlot = go.GetComponent<RuneSlot>();
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        if (runeSlot.RuneData == null)
        {
            return;
        }

        if (list_ChangeMaterialData.Remove(runeSlot.RuneData))
        {
            SetChangeMaterialData();
            SetChangePanelData();
            setInvenListDraw(false);
        }
    }

    /// <summary>
    /// A result slot click opens the info popup for the new rune.
    /// </summary>
    void OnClick_RuneComposeResultSlot(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        RuneSlot runeSlot = go.GetComponent<RuneSlot>();
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        if (runeSlot.RuneData == null)
        {
            return;
        }

        setSelectRuneSlotInfo_Left(runeSlot.RuneData);
    }

    void OnClick_RuneChangeResultSlot(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        RuneSlot runeSlot = go.GetComponent<RuneSlot>();
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        if (runeSlot.RuneData == null)
        {
            return;
        }

        setSelectRuneSlotInfo_Left(runeSlot.RuneData);
    }

    /// <summary>
    /// Only unequipped runes react. Clicking the rune already in the right preview clears the
    /// preview and takes it out of the materials, or returns NONE and EQUIP to NONE. Any other rune
    /// goes through the open panel's Add method, which toggles it in or out, and the preview
    /// follows only when it was added.
    /// </summary>
    void OnClick_RuneInven(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        RuneSlot runeSlot = go.GetComponent<RuneSlot>();
        if (runeSlot.RuneData == null)
        {
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (runeSlot.RuneData.eRunePage == RuneSlotType.RuneSlotType_None)
        {
            setSelectRuneSlotInfo_Left(null);
            // Matched by unique id, so a rebuilt data object for the same rune still counts as the
            // selected one.
            if (right_RuneSlotData.RuneData != null && right_RuneSlotData.RuneData.nIuid == runeSlot.RuneData.nIuid)
            {
                setSelectRuneSlotInfo_Right(null);
                if (eCurrentRuneMode == eRuneMode.COMPOSE)
                {
                    if (list_ComposeMaterialData.Contains(runeSlot.RuneData))
                    {
                        list_ComposeMaterialData.Remove(runeSlot.RuneData);
                    }
                    SetComposeMaterialData();
                    SetComposePanelData();
                }
                else if (eCurrentRuneMode == eRuneMode.CHANGE)
                {

                    if (list_ChangeMaterialData.Contains(runeSlot.RuneData))
                    {
                        list_ChangeMaterialData.Remove(runeSlot.RuneData);
                    }

                    SetChangeMaterialData();
                    SetChangePanelData();
                }
                else
                {
                    // Deselecting in EQUIP mode also ends the wait for a slot.
                    setMode(eRuneMode.NONE);
                }
                return;
            }

            if (eCurrentRuneMode == eRuneMode.COMPOSE)
            {
                // Compose refuses tiers without a usable row before touching the list, showing a
                // toast with the tier.
                RuneLowData.ComposeInfo composeInfo = Immortal<LowDataMgr>.instance.GetRuneComposeInfo(runeSlot.RuneData.RuneTable.itemTier);
                if (composeInfo == null || composeInfo.successRate <= 0)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70273).title, runeSlot.RuneData.RuneTable.itemTier));
                    return;
                }

                if (AddComposeMaterialData(runeSlot.RuneData))
                {
                    setSelectRuneSlotInfo_Right(runeSlot.RuneData);
                }
                SetComposeMaterialData();
                SetComposePanelData();
            }
            else if (eCurrentRuneMode == eRuneMode.CHANGE)
            {
                if (AddChangeMaterialData(runeSlot.RuneData))
                {
                    setSelectRuneSlotInfo_Right(runeSlot.RuneData);
                }
                SetChangeMaterialData();
                SetChangePanelData();
            }
            else
            {
                // In NONE or EQUIP the clicked rune only becomes the right preview.
                setSelectRuneSlotInfo_Right(runeSlot.RuneData);
            }
            // Redraws without resetting the scroll so the grid keeps its place.
            setInvenListDraw(false);
        }
    }

    /// <summary>
    /// Needs a right preview; EQUIP mode pulses the unlocked slots of the current page until one is
    /// clicked.
    /// </summary>
    void OnClick_Equip(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (right_RuneSlotData.RuneData == null)
        {
            return;
        }
        setSelectRuneSlotInfo_Left(null);
        setMode(eRuneMode.EQUIP);
        setListData();
        setInvenListDraw(true);
    }

    void OnClick_Compose(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // Opens the compose panel, seeded with the right preview when its tier has a row with a
        // positive success rate (see ActiveComposePanel).
        setMode(eRuneMode.COMPOSE);
    }

    void OnClick_Change(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // Opens the convert panel seeded with the right preview.
        setMode(eRuneMode.CHANGE);
    }

    /// <summary>
    /// Unequipping costs the price in the callback table row of the rune's tier; the confirm checks
    /// funds before sending. A rune on neither page gets a plain message.
    /// </summary>
    void OnClick_UnEquip(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (left_RuneSlotData.RuneData == null)
        {
            go_RuneInfoPopup.SetActive(false);
            return;
        }

        if (left_RuneSlotData.RuneData.eRunePage != RuneSlotType.RuneSlotType_PvE && left_RuneSlotData.RuneData.eRunePage != RuneSlotType.RuneSlotType_PvP)
        {
            UIMgr.OpenPopup(string.Empty, "아직 장착되지 않은 룬 입니다.", () =>
            {

            });
            return;
        }

        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        RuneLowData.CallbackInfo _CallbackTableInfo = _lowData.GetRuneCallbackInfo(left_RuneSlotData.RuneData.RuneTable.itemTier);
        if (_CallbackTableInfo == null)
        {
            Debug.Log("회수 테이블이 올바르지 않아 회수할 수 없습니다.");
            return;
        }

        string sCostTypeName = UIHelper.GetCostTypeName((eCostType)_CallbackTableInfo.itmeType);

        string sMessage = string.Format(_lowData.GetLocale(70116).title, _CallbackTableInfo.priceVal.ToString("N0"), sCostTypeName);

        UIMgr.OpenPopup(string.Empty, sMessage,
        () =>
        {
            if (!UIHelper.IsEnoughAsset(_CallbackTableInfo.priceVal, (eCostType)_CallbackTableInfo.itmeType))
            {
                UIMgr.OpenGoodsLackPopup((eCostType)_CallbackTableInfo.itmeType, () =>
                {
                    Hide();
                });
            }
            else
            {
                // Passes the rune's unique id, its current page and its item id.
                SendProtocall_UnEquipRune(left_RuneSlotData.RuneData.nIuid,left_RuneSlotData.RuneData.eRunePage,left_RuneSlotData.RuneData.nItemId);
            }
        },
        () =>
        {

        });
    }

    void OnClick_InfoClose(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        go_RuneInfoPopup.SetActive(false);
    }

    /// <summary>
    /// Three outcomes: a full list (count equals needNum) asks to pay and sends; a table with too
    /// few materials shows needNum; no table shows a third message.
    /// </summary>
    void OnClick_Compose_Compose(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        string sMessage = string.Empty;
        if (ComposeTable != null && ComposeTable.tier > 0)
        {
            if (ComposeTable.needNum == list_ComposeMaterialData.Count && list_ComposeMaterialData.Count > 0)
            {
                sMessage = string.Format(_lowData.GetLocale(70117).title, ComposeTable.priceVal.ToString("N0"), UIHelper.GetCostTypeName((eCostType)ComposeTable.itmeType));
                UIMgr.OpenPopup(string.Empty, sMessage,
                () =>
                {
                    // Funds are read when the confirm is pressed, so the check uses the balance at
                    // that moment.
                    if (!UIHelper.IsEnoughAsset(ComposeTable.priceVal, (eCostType)ComposeTable.itmeType))
                    {
                        UIMgr.OpenGoodsLackPopup((eCostType)ComposeTable.itmeType, () =>
                        {
                            Hide();
                        });
                    }
                    else
                    {
                        SendProtocall_ComposeRune();
                    }
                },
                () =>
                {
                });

                return;
            }

            // The need-count entry is shared with the convert panel.
            sMessage = string.Format(_lowData.GetLocale(70118).title, ComposeTable.needNum);
            UIMgr.OpenPopup(string.Empty, sMessage,
                    () =>
                    {

                    },
                    () =>
                    {
                    });
            return;
        }


        sMessage = _lowData.GetLocale(70119).title;
        UIMgr.OpenPopup(string.Empty, sMessage,
        () =>
        {

        });
    }

    /// <summary>
    /// Closing also drops the right preview, then leaves the mode and redraws the unfiltered grid
    /// from the top.
    /// </summary>
    void OnClick_Compose_Close(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        setSelectRuneSlotInfo_Right(null);
        setMode(eRuneMode.NONE);
        // setListData runs after setMode so the tier filter is already off.
        setListData();
        setInvenListDraw(true);
    }

    /// <summary>
    /// Convert counterpart of OnClick_Compose_Compose, with its own locale entries and
    /// SendProtocall_ChangeRune.
    /// </summary>
    void OnClick_Change_Change(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        string sMessage = string.Empty;
        if (ChangeTable != null && ChangeTable.tier > 0)
        {
            if (ChangeTable.needNum == list_ChangeMaterialData.Count && list_ChangeMaterialData.Count > 0)
            {
                sMessage = string.Format(_lowData.GetLocale(70135).title, ChangeTable.priceVal.ToString("N0"), UIHelper.GetCostTypeName((eCostType)ChangeTable.itmeType));
                UIMgr.OpenPopup(string.Empty, sMessage,
                () =>
                {
                    if (!UIHelper.IsEnoughAsset(ChangeTable.priceVal, (eCostType)ChangeTable.itmeType))
                    {
                        UIMgr.OpenGoodsLackPopup((eCostType)ChangeTable.itmeType, () =>
                        {
                            Hide();
                        });
                    }
                    else
                    {
                        SendProtocall_ChangeRune();
                    }
                },
                () =>
                {
                });

                return;
            }

            sMessage = string.Format(_lowData.GetLocale(70118).title, ChangeTable.needNum);
            UIMgr.OpenPopup(string.Empty, sMessage,
                    () =>
                    {

                    },
                    () =>
                    {
                    });
            return;
        }


        sMessage = _lowData.GetLocale(70136).title;
        UIMgr.OpenPopup(string.Empty, sMessage,
        () =>
        {

        });
    }

    /// <summary>
    /// Same reset as closing the compose panel.
    /// </summary>
    void OnClick_Change_Close(GameObject go)
    {
        if (isEffecting)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        setSelectRuneSlotInfo_Right(null);
        setMode(eRuneMode.NONE);
        setListData();
        setInvenListDraw(true);
    }

    /// <summary>
    /// 상태모드 초기화.
    /// </summary>
    void setMode(eRuneMode eMode)
    {
        // The mode is stored first: the panel toggles below redraw the grid, and setListData
        // filters by the new mode.
        eCurrentRuneMode = eMode;
        // Slots pulse only in EQUIP, and only on the current page.
        setActiveTweenEffect(m_eTab, eMode == eRuneMode.EQUIP);

        if (eMode != eRuneMode.COMPOSE && eMode != eRuneMode.CHANGE)
        {
            go_AutoInsertGroup.SetActive(false);
        }
        // Both panel toggles run on every call; each closing toggle clears its material list and
        // result, so leaving COMPOSE or CHANGE drops the picks.
        ActiveComposePanel(eMode == eRuneMode.COMPOSE);
        ActiveChangePanel(eMode == eRuneMode.CHANGE);

        // Tab info is hidden, then only the current tab's is shown, and only outside COMPOSE and
        // CHANGE, where a panel takes its place.
        for (int i = 0; i < go_TabInfo.Length; i++)
        {
            go_TabInfo[i].SetActive(false);
        }

        for (int i = 0; i < go_TabInfo.Length; i++)
        {
            if (i == (int)m_eTab && eCurrentRuneMode != eRuneMode.CHANGE && eCurrentRuneMode != eRuneMode.COMPOSE)
            {
                go_TabInfo[i].SetActive(true);
            }
            else
            {
                go_TabInfo[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Reopening an open panel returns at once and keeps its materials. Otherwise the panel is
    /// toggled and materials and result are cleared; when opening, slots are created once and the
    /// right preview becomes the first material if its tier has a row with a positive success rate,
    /// else the preview is cleared.
    /// </summary>
    void ActiveComposePanel(bool isActive)
    {
        if (go_RuneComposePopup.activeSelf && isActive)
        {
            return;
        }

        go_RuneComposePopup.SetActive(isActive);
        setSelectRuneSlotInfo_Left(null);
        list_ComposeMaterialData.Clear();
        ComposeResultData = null;

        if (!isActive)
        {
            return;
        }

        if (arrRuneSlot_ComposeMaterial == null)
        {
            arrRuneSlot_ComposeMaterial = new RuneSlot[go_RuneSlotParent_ComposeMaterial.Length];
            for (int i = 0; i < arrRuneSlot_ComposeMaterial.Length; i++)
            {
                arrRuneSlot_ComposeMaterial[i] = UIHelper.CreateChildObject<RuneSlot>(go_RuneSlotParent_ComposeMaterial[i], go_RuneSlot_Pref);
            }
        }
        if (runeSlot_ComposeResult == null)
        {
            runeSlot_ComposeResult = UIHelper.CreateChildObject<RuneSlot>(go_RuneSlotParent_ComposeReuslt, go_RuneSlot_Pref);
        }


        if (isActive && right_RuneSlotData.RuneData != null)
        {
            RuneLowData.ComposeInfo composeInfo = Immortal<LowDataMgr>.instance.GetRuneComposeInfo(right_RuneSlotData.RuneData.RuneTable.itemTier);
            if (composeInfo != null && composeInfo.successRate > 0)
            {
                AddComposeMaterialData(right_RuneSlotData.RuneData);
                setSelectRuneSlotInfo_Right(right_RuneSlotData.RuneData);
            }
        }
        else
        {
            setSelectRuneSlotInfo_Right(null);
        }
        SetComposeMaterialData();
        SetComposePanelData();
    }
    /// <summary>
    /// Works like ActiveComposePanel, but slots are created even when closing, so
    /// SetChangeMaterialData and SetChangePanelData run on every call, and the right preview is
    /// added without a table check, AddChangeMaterialData returning false for null.
    /// </summary>
    void ActiveChangePanel(bool isActive)
    {
        if (go_RuneChangePopup.activeSelf && isActive)
        {
            return;
        }

        go_RuneChangePopup.SetActive(isActive);
        setSelectRuneSlotInfo_Left(null);
        list_ChangeMaterialData.Clear();
        ChangeResultData = null;

        if (arrRuneSlot_ChangeMaterial == null)
        {
            arrRuneSlot_ChangeMaterial = new RuneSlot[go_RuneSlotParent_ChangeMaterial.Length];
            for (int i = 0; i < arrRuneSlot_ChangeMaterial.Length; i++)
            {
                arrRuneSlot_ChangeMaterial[i] = UIHelper.CreateChildObject<RuneSlot>(go_RuneSlotParent_ChangeMaterial[i], go_RuneSlot_Pref);
            }
        }
        if (runeSlot_ChangeResult == null)
        {
            runeSlot_ChangeResult = UIHelper.CreateChildObject<RuneSlot>(go_RuneSlotParent_ChangeReuslt, go_RuneSlot_Pref);
        }

        if (isActive)
        {
            AddChangeMaterialData(right_RuneSlotData.RuneData);
            setSelectRuneSlotInfo_Right(right_RuneSlotData.RuneData);
        }
        SetChangeMaterialData();
        SetChangePanelData();
    }

    /// <summary>
    /// Material slots show the list in order and empty frames after it; updateResultSlot false
    /// leaves the result slot for the timed reveal.
    /// </summary>
    void SetComposePanelData(bool updateResultSlot = true)
    {
        for (int i = 0; i < arrRuneSlot_ComposeMaterial.Length; i++)
        {
            if (i < list_ComposeMaterialData.Count)
            {
                arrRuneSlot_ComposeMaterial[i].setData(list_ComposeMaterialData[i], false, true, true, OnClick_RuneComposeMaterialSlot);
            }
            else
            {
                arrRuneSlot_ComposeMaterial[i].setData(null, false, true, true);
            }
        }

        if (updateResultSlot)
        {
            runeSlot_ComposeResult.setData(ComposeResultData, false, true, false, OnClick_RuneComposeResultSlot);
        }
    }

    /// <summary>
    /// Convert counterpart of SetComposePanelData.
    /// </summary>
    void SetChangePanelData(bool updateResultSlot = true)
    {
        for (int i = 0; i < arrRuneSlot_ChangeMaterial.Length; i++)
        {
            if (i < list_ChangeMaterialData.Count)
            {
                arrRuneSlot_ChangeMaterial[i].setData(list_ChangeMaterialData[i], false, true, true, OnClick_RuneChangeMaterialSlot);
            }
            else
            {
                arrRuneSlot_ChangeMaterial[i].setData(null, false, true, true);
            }
        }

        if (updateResultSlot)
        {
            runeSlot_ChangeResult.setData(ChangeResultData, false, true, false, OnClick_RuneChangeResultSlot);
        }
    }

    /// <summary>
    /// Returns true only when the rune was added. Clears the last result, rejects null and mounted
    /// runes, removes a rune already listed (a toggle), accepts any first rune, and accepts later
    /// ones only when they match the table tier and the list is below needNum: with tier 2, needNum
    /// 4 and three listed, a fourth tier-2 rune is added and a fifth refused.
    /// </summary>
    bool AddComposeMaterialData(NetData.RuneItemData data)
    {
        if (data == null)
        {
            return false;
        }
        ComposeResultData = null;

        if (data.eRunePage != RuneSlotType.RuneSlotType_None)
        {
            Debug.Log("장착중인건 안됨");
            return false;
        }

        if (list_ComposeMaterialData.Contains(data))
        {
            list_ComposeMaterialData.Remove(data);
            return false;
        }

        // The first rune is accepted without a table; SetComposeMaterialData then derives the
        // table from its tier.
        if (list_ComposeMaterialData.Count <= 0)
        {
            list_ComposeMaterialData.Add(data);
            return true;
        }
        else
        {
            if (ComposeTable != null && ComposeTable.tier == data.RuneTable.itemTier && ComposeTable.needNum > list_ComposeMaterialData.Count)
            {
                list_ComposeMaterialData.Add(data);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Convert counterpart of AddComposeMaterialData, with the same rules checked against
    /// ChangeTable.
    /// </summary>
    bool AddChangeMaterialData(NetData.RuneItemData data)
    {
        if (data == null)
        {
            return false;
        }
        ChangeResultData = null;

        if (data.eRunePage != RuneSlotType.RuneSlotType_None)
        {
            Debug.Log("장착중인건 안됨");
            return false;
        }

        if (list_ChangeMaterialData.Contains(data))
        {
            list_ChangeMaterialData.Remove(data);
            return false;
        }

        if (list_ChangeMaterialData.Count <= 0)
        {
            list_ChangeMaterialData.Add(data);
            return true;
        }
        else
        {
            if (ChangeTable != null && ChangeTable.tier == data.RuneTable.itemTier && ChangeTable.needNum > list_ChangeMaterialData.Count)
            {
                list_ChangeMaterialData.Add(data);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Checks that all materials share the first one's tier and loads that tier's row; a mix or a
    /// missing row empties the list. Then shows price and rate only when the list is full, shows
    /// the auto-fill buttons otherwise, updates the count label, and redraws the grid under the new
    /// filter.
    /// </summary>
    void SetComposeMaterialData()
    {
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        if (list_ComposeMaterialData.Count > 0)
        {
            int tier = list_ComposeMaterialData[0].RuneTable.itemTier;

            for (int i = 0; i < list_ComposeMaterialData.Count; i++)
            {
                if (list_ComposeMaterialData[i].RuneTable.itemTier != tier)
                {
                    Debug.Log("등급이 다른 아이가 섞여있다.");
                    list_ComposeMaterialData.Clear();
                    tier = -1;
                    ComposeTable = null;
                    break;
                }
            }
            ComposeTable = _lowData.GetRuneComposeInfo((byte)tier);
            if (ComposeTable == null)
            {
                Debug.Log("SetComposeMaterialData::테이블이 없나보다?");
                list_ComposeMaterialData.Clear();
                tier = -1;
            }
        }
        else
        {
            list_ComposeMaterialData.Clear();
            ComposeTable = null;
        }

        if (list_ComposeMaterialData.Count > 0 && ComposeTable != null && list_ComposeMaterialData.Count == ComposeTable.needNum)
        {
            goPriceInfo_Compose.gameObject.SetActive(true);
            spr_ComposePriceType.spriteName = UIHelper.GetCostTypeIcon((eCostType)ComposeTable.itmeType);
            label_ComposePriceValue.text = string.Format("x {0}", ComposeTable.priceVal.ToString("N0"));
            // A successRate of 125000 gives 12.5, printed with one decimal; a whole result is
            // printed without decimals.
            float _percent = (float)(ComposeTable.successRate * 0.0001f);

            if ((int)(_percent) < (_percent))
            {
                label_ComposePercent.text = string.Format(_lowData.GetLocale(70120).title, ((float)ComposeTable.successRate * 0.0001f).ToString("F1"));
            }
            else
            {
                label_ComposePercent.text = string.Format(_lowData.GetLocale(70120).title, ((float)ComposeTable.successRate * 0.0001f).ToString("N0"));
            }

			go_AutoInsertGroup.SetActive(false);
        }
        else
        {
            goPriceInfo_Compose.gameObject.SetActive(false);
			if (eCurrentRuneMode == eRuneMode.COMPOSE)
			{
				go_AutoInsertGroup.SetActive(true);
			}
		}

        if (ComposeTable == null)
        {
            // In the paths shown a null table comes with an empty list, so the label reads 0 / 0.
            label_ComposeInputCnt.text = string.Format("{0} / {1}", list_ComposeMaterialData.Count, 0.ToString());
        }
        else
        {
            label_ComposeInputCnt.text = string.Format("{0} / {1}", list_ComposeMaterialData.Count, ComposeTable.needNum);
        }

        // Ends with a full grid redraw from the top, so every caller also gets the tier filter
        // applied.
        setListData();
        setInvenListDraw(true);
    }

    /// <summary>
    /// Convert counterpart of SetComposeMaterialData, using ChangeTable and the convert labels,
    /// with the same rate formatting and rate entry.
    /// </summary>
    void SetChangeMaterialData()
    {
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        if (list_ChangeMaterialData.Count > 0)
        {
            int tier = list_ChangeMaterialData[0].RuneTable.itemTier;
            for (int i = 0; i < list_ChangeMaterialData.Count; i++)
            {
                if (list_ChangeMaterialData[i].RuneTable.itemTier != tier)
                {
                    Debug.Log("등급이 다른 아이가 섞여있다.");
                    list_ChangeMaterialData.Clear();
                    tier = -1;
                    ChangeTable = null;
                    break;
                }
            }
            ChangeTable = _lowData.GetRuneChangeInfo((byte)tier);
            if (ChangeTable == null)
            {
                Debug.Log("SetChangeMaterialData::테이블이 없나보다?");
                list_ChangeMaterialData.Clear();
                tier = -1;
            }
        }
        else
        {
            list_ChangeMaterialData.Clear();
            ChangeTable = null;
        }

        if (list_ChangeMaterialData.Count > 0 && ChangeTable != null && list_ChangeMaterialData.Count == ChangeTable.needNum)
        {
            goPriceInfo_Change.gameObject.SetActive(true);
            spr_ChangePriceType.spriteName = UIHelper.GetCostTypeIcon((eCostType)ChangeTable.itmeType);
            label_ChangePriceValue.text = string.Format("x {0}", ChangeTable.priceVal.ToString("N0"));
            float _percent = (float)(ChangeTable.successRate * 0.0001f);

            if ((int)(_percent) < (_percent))
            {
                label_ChangePercent.text = string.Format(_lowData.GetLocale(70120).title, ((float)ChangeTable.successRate * 0.0001f).ToString("F1"));
            }
            else
            {
                label_ChangePercent.text = string.Format(_lowData.GetLocale(70120).title, ((float)ChangeTable.successRate * 0.0001f).ToString("N0"));
            }

			go_AutoInsertGroup.SetActive(false);
        }
        else
        {
            goPriceInfo_Change.gameObject.SetActive(false);
			if (eCurrentRuneMode == eRuneMode.CHANGE)
			{
				go_AutoInsertGroup.SetActive(true);
			}
		}

        if (ChangeTable == null)
        {
            label_ChangeInputCnt.text = string.Format("{0} / {1}", list_ChangeMaterialData.Count, 0.ToString());
        }
        else
        {
            label_ChangeInputCnt.text = string.Format("{0} / {1}", list_ChangeMaterialData.Count, ChangeTable.needNum);
        }

        setListData();
        setInvenListDraw(true);
    }

    /// <summary>
    /// Pulses only unlocked slots, and turns the pulse off on all of them when isActive is false;
    /// only the page of the given tab is touched.
    /// </summary>
    void setActiveTweenEffect(eRuneTab eTab, bool isActive)
    {
        RuneSlot[] arrTargetSlot = null;
        if (eTab == eRuneTab.PVE)
        {
            arrTargetSlot = arrRuneSlot_PVE;
        }
        else if (eTab == eRuneTab.PVP)
        {
            arrTargetSlot = arrRuneSlot_PVP;
        }

        for (int i = 0; i < arrTargetSlot.Length; i++)
        {
            arrTargetSlot[i].setActiveTweenAlpha(!arrTargetSlot[i].isLock && isActive);
        }
    }

    /// <summary>
    /// Shows the busy indicator until the reply. RuneOpenCheckFail shows a toast naming the story
    /// chapter to clear, but only when the stored last cleared chapter is below the configured id;
    /// other errors show the error name. Success plays an effect on the clicked slot and rebuilds
    /// the tab.
    /// </summary>
    void SendProtocall_EquipRune(ulong RuneIuid, RuneSlotType ePageType, uint slotIdx)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.EquipRune(RuneIuid, ePageType, slotIdx, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                darkload_common_info.NetError error_num = (message as darkload_common_info.ResError).eError;
                switch (error_num)
                {
                    case darkload_common_info.NetError.RuneOpenCheckFail:
                        {
                            uint _StoryId = Immortal<LowDataMgr>.instance.GetConfigValue("RuneOpenStoryClearId");
                            if (Immortal<NetData>.instance.nLastClearStoryChapterId < _StoryId)
                            {
                                string toast = string.Empty;
                                StoryLowData.StoryInfoInfo info = Immortal<LowDataMgr>.instance.GetStoryInfo(_StoryId);
                                toast = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70317).title, Immortal<LowDataMgr>.instance.GetStoryLocal(info.chapterNum).title);
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(toast);
                            }
                        }
                        break;
                    default:
                        UIMgr.OpenPopup(string.Empty, "룬 장착 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                        {

                        });
                        break;
                }

            }
            else
            {
                // go_EffectSlot is the slot clicked before the confirm, stored in
                // OnClick_RuneSlot.
                Immortal<UIMgr>.instance.GetEffect("fx_rune_enchant_ui", go_EffectSlot.transform, (go) =>
                {

                }, 0.5f);
                SetTabInfo();
            }
        });
    }

    /// <summary>
    /// Error handling matches SendProtocall_EquipRune; success rebuilds the tab without an effect.
    /// </summary>
    void SendProtocall_UnEquipRune(ulong RuneIuid, RuneSlotType ePageType, uint itemid)
    {
        Debug.Log("Send itemid : " + itemid);
        Debug.Log("Send RuneIuid : " + RuneIuid);
        Debug.Log("Send ePageType : " + ePageType);
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.UnEquipRune(RuneIuid, ePageType, itemid, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                darkload_common_info.NetError error_num = (message as darkload_common_info.ResError).eError;
                switch (error_num)
                {
                    case darkload_common_info.NetError.RuneOpenCheckFail:
                        {
                            uint _StoryId = Immortal<LowDataMgr>.instance.GetConfigValue("RuneOpenStoryClearId");
                            if (Immortal<NetData>.instance.nLastClearStoryChapterId < _StoryId)
                            {
                                string toast = string.Empty;
                                StoryLowData.StoryInfoInfo info = Immortal<LowDataMgr>.instance.GetStoryInfo(_StoryId);
                                toast = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70317).title, Immortal<LowDataMgr>.instance.GetStoryLocal(info.chapterNum).title);
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(toast);
                            }
                        }
                        break;
                    default:
                        UIMgr.OpenPopup(string.Empty, "룬 해제 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                        {

                        });
                        break;
                }
            }
            else
            {
                SetTabInfo();
            }
        });
    }

    /// <summary>
    /// Sends the materials' unique ids in list order. On success the materials and preview are
    /// cleared, the reply is stored and the reveal coroutine restarted; the reveal, not this
    /// callback, refreshes lists and slots.
    /// </summary>
    void SendProtocall_ComposeRune()
    {
        List<ulong> listMaterial = new List<ulong>();
        for (int i = 0; i < list_ComposeMaterialData.Count; i++)
        {
            listMaterial.Add(list_ComposeMaterialData[i].nIuid);
        }

        for (int i = 0; i < listMaterial.Count; i++)
        {
            Debug.Log("Send listMaterial[" + i + "] :" + listMaterial[i]);
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.ComposeRune(listMaterial, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                darkload_common_info.NetError error_num = (message as darkload_common_info.ResError).eError;
                switch (error_num)
                {
                    case darkload_common_info.NetError.RuneOpenCheckFail:
                        {
                            uint _StoryId = Immortal<LowDataMgr>.instance.GetConfigValue("RuneOpenStoryClearId");
                            if (Immortal<NetData>.instance.nLastClearStoryChapterId < _StoryId)
                            {
                                string toast = string.Empty;
                                StoryLowData.StoryInfoInfo info = Immortal<LowDataMgr>.instance.GetStoryInfo(_StoryId);
                                toast = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70317).title, Immortal<LowDataMgr>.instance.GetStoryLocal(info.chapterNum).title);
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(toast);
                            }
                        }
                        break;
                    default:
                        UIMgr.OpenPopup(string.Empty, "룬 합성 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                        {

                        });
                        break;
                }
            }
            else
            {
                list_ComposeMaterialData.Clear();
                setSelectRuneSlotInfo_Right(null);
                ResRuneCompose _resoult = message as ResRuneCompose;
                _composeResultinfo = _resoult;
                if (effectCoroutine != null)
                {
                    StopCoroutine(effectCoroutine);
                }
                effectCoroutine = StartCoroutine(StartComposeEffect());
            }
        });
    }

    /// <summary>
    /// Convert counterpart of SendProtocall_ComposeRune; the reply goes to _changeResultinfo and
    /// StartChangeEffect.
    /// </summary>
    void SendProtocall_ChangeRune()
    {
        List<ulong> listMaterial = new List<ulong>();
        for (int i = 0; i < list_ChangeMaterialData.Count; i++)
        {
            listMaterial.Add(list_ChangeMaterialData[i].nIuid);
        }

        for (int i = 0; i < listMaterial.Count; i++)
        {
            Debug.Log("Send listMaterial[" + i + "] :" + listMaterial[i]);
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.RuneChange(listMaterial, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                darkload_common_info.NetError error_num = (message as darkload_common_info.ResError).eError;
                switch (error_num)
                {
                    case darkload_common_info.NetError.RuneOpenCheckFail:
                        {
                            uint _StoryId = Immortal<LowDataMgr>.instance.GetConfigValue("RuneOpenStoryClearId");
                            if (Immortal<NetData>.instance.nLastClearStoryChapterId < _StoryId)
                            {
                                string toast = string.Empty;
                                StoryLowData.StoryInfoInfo info = Immortal<LowDataMgr>.instance.GetStoryInfo(_StoryId);
                                toast = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70317).title, Immortal<LowDataMgr>.instance.GetStoryLocal(info.chapterNum).title);
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(toast);
                            }
                        }
                        break;
                    default:
                        UIMgr.OpenPopup(string.Empty, "룬 변환 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                        {

                        });
                        break;
                }
            }
            else
            {
                list_ChangeMaterialData.Clear();
                setSelectRuneSlotInfo_Right(null);
                ResRuneChange _resoult = message as ResRuneChange;
                _changeResultinfo = _resoult;
                if (effectCoroutine != null)
                {
                    StopCoroutine(effectCoroutine);
                }
                effectCoroutine = StartCoroutine(StartChangeEffect());
            }
        });
    }


    /// <summary>
    /// Reveal sequence: sets isEffecting, builds the result and message from the stored reply,
    /// starts sound and effect, empties the material slots but not the result slot, waits 1.25 s,
    /// shows the result, waits 0.6 s, resets the panel and redraws grid and loadout, then opens the
    /// message and ends through StopEffect.
    /// </summary>
    IEnumerator StartComposeEffect()
    {
        isEffecting = true;
        NetData _netdata = Immortal<NetData>.instance;
        // Built before the waits, so ComposeResultData already holds the new rune, or null on
        // failure, while the result slot still shows its earlier content.
        string strResult = setComposeResult();

        Immortal<SoundHelper>.instance.PlaySound("ui_runecom_01", "UI");

        Immortal<UIMgr>.instance.GetEffect("fx_rune_compose_ui", go_RuneSlotParent_ComposeReuslt.transform, (go) =>
        {
            go_RuneEff = go;
        }, 5f);
        list_ComposeMaterialData.Clear();
        // false leaves the result slot for the timed reveal below.
        SetComposePanelData(false);
        yield return new WaitForSeconds(1.25f);

        runeSlot_ComposeResult.setData(ComposeResultData, false, true, false, OnClick_RuneComposeResultSlot);
        yield return new WaitForSeconds(0.6f);
        // With an empty list this clears ComposeTable, shows the auto-fill buttons and redraws the
        // grid without the tier filter.
        SetComposeMaterialData();
        setListData();
        setSlotListDraw();

        UIMgr.OpenPopup(string.Empty, strResult,
        () =>
        {
        },
        null);
        // StopEffect clears isEffecting and destroys the effect object; the handle it stops is
        // this coroutine's own.
        StopEffect();
        yield break;
    }

    /// <summary>
    /// Ends a reveal: releases the click guard, stops the stored coroutine and destroys the effect
    /// object, resetting all three so a later reveal starts from a clean state.
    /// </summary>
    void StopEffect()
    {
        isEffecting = false;
        if (effectCoroutine != null)
        {
            StopCoroutine(effectCoroutine);
        }
        effectCoroutine = null;
        if (go_RuneEff != null)
        {
            Destroy(go_RuneEff);
        }
        go_RuneEff = null;
    }

    /// <summary>
    /// On success builds a client-side RuneItemData from the reply, unequipped, with its table row
    /// and SetData applied, and formats the success message with the locale title looked up by the
    /// new item id. On failure the result is null and the failure message is used, so the result
    /// slot shows empty.
    /// </summary>
    string setComposeResult()
    {
        string resultString = string.Empty;
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        if (_composeResultinfo.isSuccess)
        {
            ComposeResultData = new NetData.RuneItemData();
            ComposeResultData.nIuid = _composeResultinfo.nRuneIuid;
            ComposeResultData.nItemId = _composeResultinfo.nItemId;
            ComposeResultData.nOptionID = _composeResultinfo.nOptionId;
            ComposeResultData.nSlot = _composeResultinfo.nSlotNum;
            ComposeResultData.eRunePage = RuneSlotType.RuneSlotType_None;

            ComposeResultData.RuneTable = _lowData.GetRuneInfo(_composeResultinfo.nItemId);
            ComposeResultData.SetData(ComposeResultData);

            resultString = string.Format(_lowData.GetLocale(70121).title, _lowData.GetLocale(ComposeResultData.nItemId).title);
        }
        else
        {
            ComposeResultData = null;
            resultString = _lowData.GetLocale(70161).title;
        }

        return resultString;
    }

    /// <summary>
    /// Same sequence as StartComposeEffect, with a shorter first wait of 0.7 s and its own sound
    /// and effect.
    /// </summary>
    IEnumerator StartChangeEffect()
    {
        isEffecting = true;
        NetData _netdata = Immortal<NetData>.instance;
        string strResult = setChangeResult();

        Immortal<SoundHelper>.instance.PlaySound("ui_runechange_01", "UI");


        Immortal<UIMgr>.instance.GetEffect("fx_rune_change", go_RuneSlotParent_ChangeReuslt.transform, (go) =>
        {
            go_RuneEff = go;
        }, 5f);
        list_ChangeMaterialData.Clear();
        SetChangePanelData(false);
        yield return new WaitForSeconds(0.7f);

        runeSlot_ChangeResult.setData(ChangeResultData, false, true, false, OnClick_RuneChangeResultSlot);
        yield return new WaitForSeconds(0.6f);
        SetChangeMaterialData();
        setListData();
        setSlotListDraw();

        UIMgr.OpenPopup(string.Empty, strResult,
        () =>
        {
        },
        null);
        StopEffect();
        yield break;
    }

    /// <summary>
    /// The reply is read without a success flag, so this always builds a result rune; nSlot is 0
    /// because the rune is unequipped.
    /// </summary>
    string setChangeResult()
    {
        string resultString = string.Empty;
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
        ChangeResultData = new NetData.RuneItemData();
        ChangeResultData.nIuid = _changeResultinfo.nRuneIuid;
        ChangeResultData.nItemId = _changeResultinfo.nItemId;
        ChangeResultData.nOptionID = _changeResultinfo.nOptionId;
        ChangeResultData.nSlot = 0;
        ChangeResultData.eRunePage = RuneSlotType.RuneSlotType_None;

        ChangeResultData.RuneTable = _lowData.GetRuneInfo(_changeResultinfo.nItemId);
        ChangeResultData.SetData(ChangeResultData);

        resultString = string.Format(_lowData.GetLocale(70137).title, _lowData.GetLocale(ChangeResultData.nItemId).title);


        return resultString;
    }

    /// <summary>
    /// Bought slot numbers sent to the server start at 1: position 0 in the group sends 1, position
    /// 2 sends 3. Success plays the opening effect on the clicked slot, with the sound started when
    /// the effect arrives, then redraws data and slots; the stat totals are not rebuilt here.
    /// </summary>
    void SendProtocall_PaySlotOpen(uint slotIdx, RuneSlotType ePageType)
    {
        uint realIdx = slotIdx + 1;
        Debug.Log("Send SlotIdx : " + realIdx);
        Debug.Log("Send ePageType : " + ePageType);
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.RunePremiumSlotOpen(realIdx, ePageType, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                darkload_common_info.NetError error_num = (message as darkload_common_info.ResError).eError;
                switch (error_num)
                {
                    case darkload_common_info.NetError.RuneOpenCheckFail:
                        {
                            uint _StoryId = Immortal<LowDataMgr>.instance.GetConfigValue("RuneOpenStoryClearId");
                            if (Immortal<NetData>.instance.nLastClearStoryChapterId < _StoryId)
                            {
                                string toast = string.Empty;
                                StoryLowData.StoryInfoInfo info = Immortal<LowDataMgr>.instance.GetStoryInfo(_StoryId);
                                toast = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70317).title, Immortal<LowDataMgr>.instance.GetStoryLocal(info.chapterNum).title);
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(toast);
                            }
                        }
                        break;
                    default:
                        UIMgr.OpenPopup(string.Empty, "룬 추가슬롯 구매 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                        {

                        });
                        break;
                }
            }
            else
            {
                Immortal<UIMgr>.instance.GetEffect("fx_rune_open_ui", go_EffectSlot.transform, (go) =>
                {
                    Immortal<SoundHelper>.instance.PlaySound("ui_runeslotopen_01", "UI");
                }, 5f);
                setListData();
                setSlotListDraw();
            }
        });
    }

    /// <summary>
    /// Starts the rune tutorial only outside the prologue, when no tutorial is running and
    /// TutorialCheck returns false for its id; Setup runs before StartTutorial.
    /// </summary>
    void OnTutorialCheck()
    {
        if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE)
        {
            return;
        }

        if (TutorialMgr.TutorialActive)
        {
            return;
        }

        if (!TutorialMgr.TutorialCheck(80002004))
        {
            TutorialMgr.Setup();
            Immortal<TutorialMgr>.instance.StartTutorial(80002004);
        }
    }
}
