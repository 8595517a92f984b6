/*
 * Shows a popup inventory picker that builds a filtered, sorted list of slot entries from
 * NetData's equipment and item lists for the chosen tab. It draws that list through an
 * ObjectPaging grid and reports the picked entry and count to the callback given to setCallback.
 * Init wires the tabs, labels and close button, and LateInit reads the filter from the panel
 * parameters. SetInvenTabType or a tab click then runs initInventoryList, which calls
 * SetCurrentFilter, setListData (which sorts) and setListDraw in that order. While enabled, the
 * AddItemToInven and ItemUpdate events keep the shown list in step with inventory changes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MiniInventoryPanel : UIBasePanel
{
    /// <summary>
    /// Two extra blank rows, six columns and a floor of 90 slots size the grid in setListDraw.
    /// </summary>
    const int moreLine = 2;
    const int itemColumCnt = 6;
    const int defaultItemCount = 90;

    /// <summary>
    /// Tabs currently shown, in display order; set by SetInvenTabType.
    /// </summary>
    eInvenTabType[] NowTabTypeArr = null;
    public GameObject goCloseBtn;

    public GameObject[] TabBtns;
    GameObject[] TabFocusSpr;
    UILabel[] labelTabBtns;

    public UIGrid tabGrid;

    public UIScrollView invenScrollView;
    public UIGrid invenGrid;
    ObjectPaging inven_paging;
    

    int nSlotCount = 0;

    /// <summary>
    /// Entries for the current tab after filtering and sorting; entry i feeds slot i in
    /// callbackPaging.
    /// </summary>
    List<InventorySlotInData> m_inventorySlotDataList;

    public eInvenTabType m_eSelectInvenTab = eInvenTabType.All;

    Action<InventorySlotInData, int> callbackSelected = null;

    /// <summary>
    /// nDefaultFilter is the base bitmask from the parameters or setFilter; nCurrentFilter is that
    /// plus the tab's bit, and is what every item check uses.
    /// </summary>
    int nDefaultFilter = 0;
    int nCurrentFilter = 0;
    uint nFilterItemId = 0;

	/// <summary>
	/// Equipment, Weapon, Armor and Accessories tabs keep only items with itemTier &gt;= MinTier
	/// and itemCategory &lt; MaxGrade; PriorityType goes to the filter check and the sort.
	/// </summary>
	public uint MinTier = 0;
	public eEquipSlotType PriorityType = eEquipSlotType.Max;
	public uint MaxGrade = 10;

    /// <summary>
    /// Iuids to mark selected, kept so ItemUpdate can rebuild with the same selection.
    /// </summary>
    List<ulong> inputIuidList = null;

    public override void Init() 
    {
        base.Init();
        // Must run before setBaseLabel, which writes into the label array created here.
        initTabFocusSpr();

        setBaseLabel();
        
        UIEventListener.Get(goCloseBtn).onClick = delegate(GameObject go){
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel","UI",1);
            Close();
        };
    }

    public override void LateInit ()
    {
        base.LateInit ();
        nDefaultFilter = 0;
        // parameters[0] is the base filter mask and parameters[1] the filter item id; a fixed mask
        // is then OR-ed in and the panel moved 200 back on z.
        if(parameters.Length > 0)
            nDefaultFilter = (int)parameters[0];
        if(parameters.Length > 1)
            nFilterItemId = (uint)parameters[1];

        addFilter(1392640);

        Vector3 lp = transform.localPosition;
        lp.z -= 200;
        transform.localPosition = lp;
    }

    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("AddItemToInven", new Action<object>(addItemToInven));
        Singleton<EventListner>.instance.RegisterListner("ItemUpdate",new Action<object>(ItemUpdate));
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("AddItemToInven", new Action<object>(addItemToInven));
        Singleton<EventListner>.instance.RemoveEvent("ItemUpdate",new Action<object>(ItemUpdate));
    }

    public override PrevReturnType Prev()
    {
        Close();
        // Back input closes this panel itself and reports PrevReturnType.Not.
        return PrevReturnType.Not;
    }

    void ItemUpdate(object obj)
    {
        // Rebuilds with the stored iuid list and the current filter, then redraws.
        setListData(inputIuidList);
        setListDraw();
    }

    void addItemToInven(object obj)
    {
        // An event can arrive before the first build, so the list is created here if needed.
        if(m_inventorySlotDataList == null)
        {
            m_inventorySlotDataList = new List<InventorySlotInData>();
        }

        // The event object is either equipment or a plain item; equipment is only added on tabs
        // that list equipment, plain items only on All and Etc, each after the filter check. A
        // plain item already listed by id just takes the new count; new entries are appended after
        // the sorted ones without re-sorting.
        NetData.EquipItemData equipData = obj as NetData.EquipItemData;
        NetData.ItemData itemData = obj as NetData.ItemData;
        InventorySlotInData data = null;

        if(equipData != null
           && (m_eSelectInvenTab == eInvenTabType.All || m_eSelectInvenTab == eInvenTabType.Equip
               || m_eSelectInvenTab == eInvenTabType.NonEquip
               || m_eSelectInvenTab == eInvenTabType.Weapon
               || m_eSelectInvenTab == eInvenTabType.Armor
               || m_eSelectInvenTab == eInvenTabType.Accessories))
        {
            if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, equipData, nFilterItemId, PriorityType))
                return;

            data = new InventorySlotInData();
            data.setEquipData(equipData);
            m_inventorySlotDataList.Add(data);
            setListDraw();
        }
        else if(itemData != null)
        {
            if(m_eSelectInvenTab == eInvenTabType.All || m_eSelectInvenTab == eInvenTabType.Etc)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, itemData, nFilterItemId))
                    return;

                int idx = getItemIdxInDrawList(itemData.nItemId);
                if(idx > -1)
                {
                    m_inventorySlotDataList[idx].ItemData.nCount = itemData.nCount;
                }
                else
                {
                    data = new InventorySlotInData();
                    data.setItemData(itemData);
                    m_inventorySlotDataList.Add(data);
                }

                setListDraw();
            }
        }
    }

    public void setCallback(Action<InventorySlotInData, int> callback)
    {
        callbackSelected = callback;
    }

    public void setFilter(int nFilterList, uint nFilterItemIdx = 0)
    {
        // Replaces the base mask and item id; addFilter below sets bits on top of the current
        // mask.
        nDefaultFilter = nFilterList;
        nFilterItemId = nFilterItemIdx;
    }
    public void addFilter(int nFilter)
    {
        nDefaultFilter |= nFilter;
    }
    public void deleteFilter(int nFilter)
    {
        // Clears exactly the given bits: 0b1011 with 0b0010 gives 0b1001, and bits not already set
        // leave the mask unchanged.
        nDefaultFilter -= nDefaultFilter & nFilter;
    }

    void setBaseLabel()
    {
        // Seven tab labels are filled from locale entries 15001 to 15007 in tab order, so at least
        // seven tab buttons must exist.
        labelTabBtns[0].text = Immortal<LowDataMgr>.instance.GetLocale(15001).title;
        labelTabBtns[1].text = Immortal<LowDataMgr>.instance.GetLocale(15002).title;
        labelTabBtns[2].text = Immortal<LowDataMgr>.instance.GetLocale(15003).title;
        labelTabBtns[3].text = Immortal<LowDataMgr>.instance.GetLocale(15004).title;
        labelTabBtns[4].text = Immortal<LowDataMgr>.instance.GetLocale(15005).title;
        labelTabBtns[5].text = Immortal<LowDataMgr>.instance.GetLocale(15006).title;
        labelTabBtns[6].text = Immortal<LowDataMgr>.instance.GetLocale(15007).title;
    }

    void initTabFocusSpr()
    {
        // Runs once; later calls return because the array exists. Each tab stores its array index
        // in UIParameter.intValue, which callbackSelectTab casts to eInvenTabType, so button order
        // must match the enum's values.
        if(TabFocusSpr != null) return;

        UIParameter uiPara = null;
        TabFocusSpr = new GameObject[(int)TabBtns.Length];
        for(int i= 0; i < TabBtns.Length; i++)
        {
            UIEventListener.Get(TabBtns[i]).onClick = callbackSelectTab;

            uiPara = UIParameter.Get(TabBtns[i]);
            uiPara.intValue = i;

            // Each tab button needs a child named FocusOn.
            TabFocusSpr[i] = TabBtns[i].transform.FindChild("FocusOn").gameObject;
        }
        labelTabBtns = new UILabel[(int)TabBtns.Length];
        for(int i=0; i< labelTabBtns.Length; i++)
        {
            labelTabBtns[i] = TabBtns[i].transform.GetComponentInChildren<UILabel>();
        }
    }

    public eInvenTabType SetInvenTabType(params eInvenTabType[] TabArr)
    {
        initTabFocusSpr();
        NowTabTypeArr = TabArr;
        refreshTabObj();
        // Rebuilds with default arguments, so an earlier iuid selection and PriorityType are
        // dropped; returns the tab left selected.
        initInventoryList();
        return this.m_eSelectInvenTab;
    }
    void callbackSelectTab(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main","UI",1);
        eInvenTabType eTab = (eInvenTabType)UIParameter.Get(go).intValue;
        if(eTab == m_eSelectInvenTab)
        {
            return;
        }
        changeInvenTab(eTab);
    }

    void refreshTabObj()
    {
        // All buttons are hidden and unfocused first; then only the listed ones are shown, one
        // cellWidth apart in the given order, e.g. Etc then All with cellWidth 100 puts Etc at x 0
        // and All at x 100.
        for(int i = 0; i < TabBtns.Length; i++)
        {
            TabBtns[i].SetActive(false);
            setSelectTabBtn((eInvenTabType)i, false);
        }

        Vector3 v3Pos = Vector3.zero;
        int nNew = 0;

        for(int i = 0; i < NowTabTypeArr.Length; i++)
        {
            TabBtns[(int)NowTabTypeArr[i]].SetActive(true);
            v3Pos = TabBtns[(int)NowTabTypeArr[i]].transform.localPosition;
            v3Pos.x = nNew * tabGrid.cellWidth;
            TabBtns[(int)NowTabTypeArr[i]].transform.localPosition = v3Pos;
            nNew++;
        }

        bool isChange = false;
        for(int i = 0; i < NowTabTypeArr.Length; i++)
        {
            if(NowTabTypeArr[i] == m_eSelectInvenTab)
            {
                isChange = true;
                break;
            }
        }

        // If the current tab is not among those shown, the first listed tab becomes current.
        if(!isChange)
            m_eSelectInvenTab = NowTabTypeArr[0];

        setSelectTabBtn(m_eSelectInvenTab, true);
    }

    void setSelectTabBtn(eInvenTabType eTab, bool bActive)
    {
        // Values of 7 or more have no button and are skipped.
        if((int)eTab >= 7)
            return;

        TabFocusSpr[(int)eTab].SetActive(bActive);
        if(bActive)
        {
            labelTabBtns[(int)eTab].color = Color.white;
        }
        else
        {
            labelTabBtns[(int)eTab].color = UIHelper.BtnDisableColor;
        }
    }

    public void changeInvenTab(eInvenTabType eTab)
    {
        if(eTab == m_eSelectInvenTab)
            return;

        setSelectTabBtn(m_eSelectInvenTab, false);
        setSelectTabBtn(eTab, true);
        m_eSelectInvenTab = eTab;
        // Called with default arguments, so the stored iuid list and PriorityType are cleared.
        initInventoryList();
    }

    public int initInventoryList(List<ulong> listIuid = null, eEquipSlotType inputPriorityType = eEquipSlotType.Max)
    {
        int newCnt = 0;
        // Stored so later ItemUpdate rebuilds keep the same selection. The return value counts
        // only equipment entries that were added; plain items are never counted.
        inputIuidList = listIuid;
        PriorityType = inputPriorityType;
        SetCurrentFilter();
        newCnt = setListData(inputIuidList);
        setListDraw();
        return newCnt;
    }

    int getItemIdxInDrawList(uint nItemIdx)
    {
        int nIdx = -1;

        if(m_inventorySlotDataList == null)
            return nIdx;

        // Linear search for the first entry with the given item id; -1 when there is none or
        // nothing has been built yet.
        for(int i = 0; i < m_inventorySlotDataList.Count; i++)
        {
            if(nItemIdx == m_inventorySlotDataList[i].itemIdx)
            {
                nIdx = i;
                break;
            }
        }
        return nIdx;
    }

    void setListDraw()
    {
        // Slot count is the larger of 90 and the entry count, padded as in the comment below: 90
        // gives 90 + 12 = 102, and 95 gives 95 + 12 - 5 = 102, one blank cell plus a blank row.
        if(defaultItemCount > m_inventorySlotDataList.Count)
            nSlotCount = defaultItemCount;
        else
            nSlotCount = m_inventorySlotDataList.Count;
        //빈칸 최대 N줄 표시
        nSlotCount += itemColumCnt * moreLine - (nSlotCount % itemColumCnt);

        if(inven_paging == null)
        {
            // The first draw creates the pager with six columns and the InventorySlot prefab;
            // later draws stop momentum and springing, return to the top and recreate the pages
            // for the new count.
            inven_paging = ObjectPaging.CreatePagingPanel(invenScrollView.gameObject, invenGrid.gameObject, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject, itemColumCnt, 48, nSlotCount, 0f, callbackPaging, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            invenScrollView.currentMomentum = Vector3.zero;
            invenScrollView.DisableSpring();
            invenScrollView.SetPanelPos(Vector3.zero);
            inven_paging.NowCreate(nSlotCount);
        }

        // Scrolling is locked while a tutorial runs.
        if(TutorialMgr.TutorialActive)
            invenScrollView.enabled = false;
        else
            invenScrollView.enabled = true;
    }

    public void SetCurrentFilter()
    {
        // Starts from the base mask each time so the previous tab's bit does not linger: NonEquip
        // adds 1, Weapon 8, Armor 32, Accessories 128; All, Equip and Etc add nothing.
        nCurrentFilter = nDefaultFilter;

        switch(m_eSelectInvenTab)
        {
        case eInvenTabType.NonEquip:
            nCurrentFilter |= 1;
            break;
        case eInvenTabType.Weapon:
            nCurrentFilter |= 8;
            break;
        case eInvenTabType.Armor:
            nCurrentFilter |= 32;
            break;
        case eInvenTabType.Accessories:
            nCurrentFilter |= 128;
            break;
        }
    }

    int setListData(List<ulong> listIuid = null)
    {
        if(m_inventorySlotDataList == null)
        {
            m_inventorySlotDataList = new List<InventorySlotInData>();
        }
        else
        {
            m_inventorySlotDataList.Clear();
        }      

        InventorySlotInData data = null;
        List<NetData.EquipItemData> listEquipData = Immortal<NetData>.instance.EquipItemDatas;
        List<NetData.ItemData> listItemData = Immortal<NetData>.instance.ItemDatas;

        int rtCnt = 0;

        switch(m_eSelectInvenTab)
        {
        // All lists equipment first, then plain items; only the equipment here can be marked
        // selected and counted.
        case eInvenTabType.All:
            for(int i = 0; i < listEquipData.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter
						, listEquipData[i], nFilterItemId,PriorityType))
                {
                    continue;
                }
				
                data = new InventorySlotInData();
                data.setEquipData(listEquipData[i]);
                m_inventorySlotDataList.Add(data);
                if((listIuid != null) && listIuid.Contains(data.Iuid))
                {
                    data.isSelected = true;
                }
                rtCnt++;
            }
            for(int i = 0; i < listItemData.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, listItemData[i], nFilterItemId))
                {
                    continue;
                }

                data = new InventorySlotInData();
                data.setItemData(listItemData[i]);
                m_inventorySlotDataList.Add(data);
            }
            break;
        case eInvenTabType.Equip:
            for(int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, listEquipData[i], nFilterItemId,PriorityType))
                {        
                    continue;
                }
                // The tier and grade limits apply here on top of the filter check.
                if(Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemTier >= MinTier && Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemCategory < MaxGrade )
                {
                    data = new InventorySlotInData();
                    data.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);
                    m_inventorySlotDataList.Add(data);
				
                    if((listIuid != null) && listIuid.Contains(data.Iuid))
                    {
                        data.isSelected = true;
                    }
                    rtCnt++; 
                }
            }
            break;
        case eInvenTabType.NonEquip:
            // NonEquip applies the filter check but not the tier and grade limits.
            for(int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, listEquipData[i], nFilterItemId,PriorityType))
                {          
                    continue;
                }
                
                data = new InventorySlotInData();
                data.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);
                m_inventorySlotDataList.Add(data);
            
                if((listIuid != null) && listIuid.Contains(data.Iuid))
                {
                    data.isSelected = true;
                }
                rtCnt++; 
            }
            break;
        case eInvenTabType.Weapon:
            for(int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, listEquipData[i], nFilterItemId,PriorityType))
                {                
                    continue;
                }
				if(Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemTier >= MinTier && Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemCategory < MaxGrade )
				{
	                data = new InventorySlotInData();
	                data.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);
	                m_inventorySlotDataList.Add(data);
	            
	                if((listIuid != null) && listIuid.Contains(data.Iuid))
	                {
	                    data.isSelected = true;
	                }
	                rtCnt++; 
				}
            }
            break;
        case eInvenTabType.Armor:
            for(int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, listEquipData[i], nFilterItemId, PriorityType))
                {                
                    continue;
                }

				if(Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemTier >= MinTier && Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemCategory < MaxGrade )
				{
	                data = new InventorySlotInData();
	                data.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);
	                m_inventorySlotDataList.Add(data);
	            
	                if((listIuid != null) && listIuid.Contains(data.Iuid))
	                {
	                    data.isSelected = true;
	                }
	                rtCnt++; 
				}
            }
            break;
        case eInvenTabType.Accessories:
            for(int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter, listEquipData[i], nFilterItemId,PriorityType))
                {                
                    continue;
                }
				if(Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemTier >= MinTier && Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemCategory < MaxGrade )
				{
	                data = new InventorySlotInData();
	                data.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);
	                m_inventorySlotDataList.Add(data);
	
	                if((listIuid != null) && listIuid.Contains(data.Iuid))
	                {
	                    data.isSelected = true;
	                }
	                rtCnt++; 
				}
            }
            break;
        case eInvenTabType.Etc:
            for(int i = 0; i < Immortal<NetData>.instance.ItemDatas.Count; i++)
            {
                if(!UIHelper.CheckInventoryFilterItem(nCurrentFilter,listItemData[i], nFilterItemId))
                {
                    continue;
                }

                data = new InventorySlotInData();
                data.setItemData(Immortal<NetData>.instance.ItemDatas[i]);
                m_inventorySlotDataList.Add(data);

                // Plain items are matched against the selection list by item id cast to ulong
                // rather than by iuid, and are not counted.
                if((listIuid != null) && listIuid.Contains((ulong)data.itemIdx))
                {
                    data.isSelected = true;
                }
            }
            break;
        default:

            break;
        }

        sortInventory(PriorityType);

        return rtCnt;
    }

    void sortInventory(eEquipSlotType PriorityType = eEquipSlotType.Max)
    {
        // Order: item type ascending; for two equipment entries, slot ascending, then tier
        // descending, enchant descending and item id ascending; otherwise tier descending, then
        // item group descending. List.Sort is not stable, so fully equal entries may swap.
        m_inventorySlotDataList.Sort(delegate(InventorySlotInData slot1, InventorySlotInData slot2){
            //등급순
            if(slot1.getItemType < slot2.getItemType)
                return -1;
            else if(slot1.getItemType > slot2.getItemType)
                return 1;

            //종류순
            if((slot1.EquipData != null) && (slot2.EquipData != null))
            {
                // When either entry is a necklace, the higher slot value comes first instead; with
                // equal slots and a PriorityType given, the entry whose equip-able slot matches it
                // comes first.
                if(slot1.EquipData.eSlot == eEquipMountSlot.Necklace || slot2.EquipData.eSlot == eEquipMountSlot.Necklace)
                {				
					if(slot1.EquipData.eSlot > slot2.EquipData.eSlot)
                        return -1;
                    else if(slot1.EquipData.eSlot < slot2.EquipData.eSlot)
                        return 1;
					else if(PriorityType != eEquipSlotType.Max && slot1.eEquipAbleSlot != slot2.eEquipAbleSlot)
					{
						if(slot1.eEquipAbleSlot == PriorityType)
							return -1;
						else if(slot2.eEquipAbleSlot == PriorityType)
							return 1;
					}	
				}

				if(slot1.EquipData.eSlot < slot2.EquipData.eSlot)
                    return -1;
                else if(slot1.EquipData.eSlot > slot2.EquipData.eSlot)
                    return 1;

            }

            //티어순
            if(slot1.Tier > slot2.Tier)
                return -1;
            else if(slot1.Tier < slot2.Tier)
                return 1;

            //강화도순
            if(slot1.EquipData != null && slot2.EquipData != null)
            {
                if(slot1.EquipData.nEnchant > slot2.EquipData.nEnchant)
                    return -1;
                else if(slot1.EquipData.nEnchant < slot2.EquipData.nEnchant)
                    return 1;

                //ID순
                if(slot1.EquipData.EquipmenTable.itemId < slot2.EquipData.EquipmenTable.itemId)
                {
                    return -1;
                }
                else if(slot1.EquipData.EquipmenTable.itemId > slot2.EquipData.EquipmenTable.itemId)
                {
                    return 1;
                }
                return 0;
            }

            //Country Group 순
            if(slot1.getItemGroup < slot2.getItemGroup)
                return 1;
            else if(slot1.getItemGroup > slot2.getItemGroup)
                return -1;

            return 0;
        });
    }
    
    void callbackPaging(int nIdx, GameObject go)
    {
       // During a tutorial the slot object named InventorySlot_1 is tagged so tutorial code can
       // find it.
       if (TutorialMgr.TutorialActive)
       if (go.name == "InventorySlot_1")
           go.tag = "TUTORIAL_TARGET_PANEL";

        InventorySlot slot = go.GetComponent<InventorySlot>();
        // Indexes past the data but below nSlotCount show an empty slot; indexes at or past
        // nSlotCount are hidden.
        if(m_inventorySlotDataList.Count <= nIdx)
        {
            if(nIdx < nSlotCount)
            {
                slot.SetActiveCenter(true);
                slot.SetData(null, 0.9f, false, true);
            }
            else
            {
                slot.SetActiveCenter(false);
            }
            return;
        }
        

        slot.SetActiveCenter(true);
        slot.SetUseEquipMark(true);
        slot.SetData(m_inventorySlotDataList[nIdx], 0.9f, false, true, onclickSlotItem);
    }

    void onclickSlotItem(GameObject go)
    {
       
        Immortal<SoundHelper>.instance.PlaySound("ui_main","UI",1);
        
		
        InventorySlot slot = go.GetComponent<InventorySlot>();
        // A plain item opens a popup to pick a count, whose result goes to callbackSelectedItem;
        // equipment is passed on at once with its inventory count.
        if(slot.InData.ItemData != null)
        {
            GameObject gp = UIMgr.OpenItemDevidePopup(callbackSelectedItem, null, slot.InData, true, "수량 선택","확인","리셋");
            if(gp != null)
                gp.GetComponent<ItemDevidePanel>().SetPanelType(ItemDevidePanel.PanelType.Common);
        }
        else
        {
            callbackSelectedItem(slot.InData, slot.InData.inInvenCount);
        }
		
    }

    void callbackSelectedItem(InventorySlotInData InData, int nCnt)
    {
        // Nothing is reported until setCallback has supplied a callback.
        if(callbackSelected != null)
        {
            callbackSelected(InData, nCnt);
        }
    }
    
    
}
