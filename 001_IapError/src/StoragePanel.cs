/*
 * Runs a screen where the player moves items between the inventory and a storage with a slot cap.
 * Init sets the titles and tab labels, wires the back button and creates the asset bar. LateInit
 * depends on that bar: it picks the visible tabs and builds both lists. Each list is rebuilt from
 * the NetData item collections through a bit filter, sorted, then drawn by an ObjectPaging grid
 * whose callback binds slot data to each cell index. Tapping a slot sends a move request, and a
 * success reply rebuilds both lists and the weight bar; event listeners registered while enabled
 * patch the lists between rebuilds.
 */
using UnityEngine;
using System.Collections.Generic;
using darkload_common_info;
using landario;

public class StoragePanel : UIBasePanel
{
	private const int moreLine = 2;
	/// <summary>
	/// Inventory grid width. setListDraw pads slot counts to a multiple of it, and it is also the
	/// pager's column count.
	/// </summary>
	private const int itemColumCnt = 6;
	/// <summary>
	/// Minimum inventory slot count, so the grid shows at least this many cells even when few items
	/// are held.
	/// </summary>
	private const int defaultItemCount = 60;
    /// <summary>
    /// Column count for the storage grid, passed to its pager the same way itemColumCnt is for the
    /// inventory.
    /// </summary>
    private const int itemColumCnt_Storage = 6;

    public UILabel label_MainTitle;
	public GameObject go_BtnPrev;

	public GameObject[] TabBtns;
	/// <summary>
	/// Tab types currently shown. Each value is also used directly as an index into TabBtns,
	/// TabFocusSpr and labelTabBtns.
	/// </summary>
	eInvenTabType[] NowTabTypeArr;
	/// <summary>
	/// The only tab set in use; LateInit assigns it, so All, Equip and Etc are the visible tabs.
	/// </summary>
	eInvenTabType[] eInvenTypeArr_Inventory = { eInvenTabType.All, eInvenTabType.Equip, eInvenTabType.Etc};

	/// <summary>
	/// Selected tab. It decides which items setInvenDataList loads and which incoming items
	/// addItemToInven accepts.
	/// </summary>
	public eInvenTabType m_eSelectInvenTab = eInvenTabType.All;

	/// <summary>
	/// Sorted slot data for the inventory grid; callbackPaging draws element n into cell n.
	/// </summary>
	List<InventorySlotInData> m_inventorySlotDataList;
	/// <summary>
	/// Extra filter bits ORed into every inventory and storage filter before the fixed bits are
	/// added.
	/// </summary>
	int nDefaultFilter;
	/// <summary>
	/// Sorted slot data for the storage grid, drawn by callbackStoragePaging the same way as the
	/// inventory list.
	/// </summary>
	List<InventorySlotInData> m_storageSlotDataList;

    public UIGrid tabGrid;
	/// <summary>
	/// The FocusOn child of each tab button. initTabFocusSpr builds it once and setSelectTabBtn
	/// toggles it.
	/// </summary>
	GameObject[] TabFocusSpr;
    UILabel[] labelTabBtns;

	public GameObject DetailPanelPref;

	public GameObject InvenDetailPanelParent;
	public GameObject StorageDetailPanelParent;
	/// <summary>
	/// Detail panels are created on the first long touch and reused afterwards; every list rebuild
	/// closes them so they never show stale data.
	/// </summary>
	Administer_ItemDetailPanel InvenDetailPanel;
	Administer_ItemDetailPanel StorageDetailPanel;

	public UIScrollView invenScrollView;
	public UIGrid invenGrid;
	/// <summary>
	/// Created on the first inventory draw; after that it is only resized through NowCreate.
	/// </summary>
	ObjectPaging inven_paging;

    public UIScrollView storageScrollView;
    public UIGrid storageGrid;
    ObjectPaging storage_paging;
    /// <summary>
    /// Storage capacity. Init overwrites it with a config value. It blocks moves once storage is
    /// full and sets the storage grid size.
    /// </summary>
    int storage_MaxSlotCnt = 10;
    public UILabel label_storageCnt;
    public UILabel label_StorageCnt_Title;

    /// <summary>
    /// Padded inventory cell count computed by setListDraw. callbackPaging hides cells at or past
    /// it.
    /// </summary>
    int nSlotCount;

	public GameObject goBottomInfo;

	public UILabel label_weightTitle;
	public UILabel label_weightValue;
	public UISlider slider_Weight;	//bottom.

    SimpleAssetInPanel simpleAsset;
    /// <summary>
    /// Listeners exist only while the panel is enabled, so events raised while it is hidden leave
    /// the lists untouched. OnDisable removes the same three delegates.
    /// </summary>
    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("AddItemToInven", addItemToInven);
        Singleton<EventListner>.instance.RegisterListner("ItemUpdate", ItemUpdate);
        Singleton<EventListner>.instance.RegisterListner("AddItemToStorage", AddItemToStorage);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("AddItemToInven", addItemToInven);
        Singleton<EventListner>.instance.RemoveEvent("ItemUpdate", ItemUpdate);
        Singleton<EventListner>.instance.RemoveEvent("AddItemToStorage", AddItemToStorage);
    }

    /// <summary>
    /// The screen needs at least seven tab buttons, because labels 0 to 6 are written once
    /// initTabFocusSpr has built labelTabBtns.
    /// </summary>
    public override void Init()
	{
		base.Init();

        LowDataMgr lowData = Immortal<LowDataMgr>.instance;
        // The config value is cast to int and replaces the default of 10 before any storage
        // drawing happens.
        storage_MaxSlotCnt = (int)lowData.GetConfigValue("Storage_Baisc_Value");

        label_MainTitle.text = lowData.GetLocale(70127u).title;
        label_StorageCnt_Title.text = lowData.GetLocale(70158u).title;

        // This call must come before the label writes below. Its null guard makes the second call
        // in LateInit do nothing.
        initTabFocusSpr();
        labelTabBtns[0].text = lowData.GetLocale(15001u).title;
        labelTabBtns[1].text = lowData.GetLocale(15002u).title;
        labelTabBtns[2].text = lowData.GetLocale(15003u).title;
        labelTabBtns[3].text = lowData.GetLocale(15004u).title;
        labelTabBtns[4].text = lowData.GetLocale(15005u).title;
        labelTabBtns[5].text = lowData.GetLocale(15006u).title;
        labelTabBtns[6].text = lowData.GetLocale(15007u).title;

        UIEventListener.Get(go_BtnPrev).onClick = (GameObject go) =>
		{
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            Immortal<UIMgr>.instance.Prev();
        };

        // The asset bar's close callback hides this panel. LateInit later sets which currencies
        // the bar shows, so Init must have run first.
        simpleAsset = UIMgr.AtachSimpleAssetInPanel(gameObject, () =>
        {
            Hide();
        });
        simpleAsset.SetCenterPosition(new Vector3(270, 330, 0));
    }

	/// <summary>
	/// Runs after Init. It selects the tab set, fixes the focus, and draws the weight bar and both
	/// grids.
	/// </summary>
	public override void LateInit()
	{
		base.LateInit();

        initTabFocusSpr();

        NowTabTypeArr = eInvenTypeArr_Inventory;
        // This may replace m_eSelectInvenTab with the first visible tab, so it runs before
        // initInventoryList reads the selection.
        refreshTabObj();

        UpdateNormalBottom();

        initInventoryList();
        initStorageList();
        // The gold, ruby and dia flags are ORed into one mask. The update event then makes the bar
        // redraw with that mask.
        simpleAsset.SetShowAssetType((int)(SimpleAssetInPanel.eAsset.GOLD | SimpleAssetInPanel.eAsset.RUBY | SimpleAssetInPanel.eAsset.DIA));
        Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate");
	}

	/// <summary>
	/// Rebuilds the inventory from NetData instead of patching it. It closes any open detail panel
	/// whose data may now be stale and refreshes the weight bar. Storage is not rebuilt here.
	/// </summary>
	void ItemUpdate(object obj)
	{
		setInvenDataList();
		if(InvenDetailPanel != null)
		{
			InvenDetailPanel.Close();
		}
        if(StorageDetailPanel != null)
        {
            StorageDetailPanel.Close();
        }
		setListDraw();

		UpdateNormalBottom();

	}

	void addItemToInven(object obj)
	{
		if(m_inventorySlotDataList == null)
		{
			m_inventorySlotDataList = new List<InventorySlotInData>();
		}

		InventorySlotInData dataTmp = null;
		// The payload is either equipment or stackable item data. Anything else matches neither
		// branch, and only the weight bar is updated.
		NetData.EquipItemData EquipData = obj as NetData.EquipItemData;
		NetData.ItemData ItemData = obj as NetData.ItemData;

		if(EquipData != null)
		{
			// Equipment is added only when the current tab can show equipment. It is appended at
			// the end without a re-sort, so the list stays in that order until the next full
			// rebuild.
			if(m_eSelectInvenTab == eInvenTabType.All
			   || m_eSelectInvenTab == eInvenTabType.Equip
				|| m_eSelectInvenTab == eInvenTabType.NonEquip
			   || m_eSelectInvenTab == eInvenTabType.Weapon
			   || m_eSelectInvenTab == eInvenTabType.Armor
			   || m_eSelectInvenTab == eInvenTabType.Accessories)
			{
				dataTmp = new InventorySlotInData();

				dataTmp.setEquipData(EquipData);

				m_inventorySlotDataList.Add(dataTmp);

				setListDraw();
			}

		}
		else if(ItemData != null)
		{
			if( m_eSelectInvenTab == eInvenTabType.All
			   || m_eSelectInvenTab == eInvenTabType.Etc)
			{
				// A stackable item already in the list has its count overwritten in place instead
				// of getting a second slot. For example, a slot showing 3 receives count 5 and now
				// shows 5.
				int idx = getItemIdxInDrawList(ItemData.nItemId);

				if(idx > (-1))
				{
					m_inventorySlotDataList[idx].ItemData.nCount = ItemData.nCount;
				}
				else
				{
					dataTmp = new InventorySlotInData();

					dataTmp.setItemData(ItemData);

					m_inventorySlotDataList.Add(dataTmp);
				}

				setListDraw();
			}
		}

		UpdateNormalBottom();
	}

	/// <summary>
	/// Storage counterpart of addItemToInven, but with no tab check, because the storage grid has
	/// no tabs.
	/// </summary>
	void AddItemToStorage(object obj)
    {
        if (m_storageSlotDataList == null)
        {
            m_storageSlotDataList = new List<InventorySlotInData>();
        }

        InventorySlotInData dataTmp = null;
        NetData.EquipItemData EquipData = obj as NetData.EquipItemData;
        NetData.ItemData ItemData = obj as NetData.ItemData;

        if (EquipData != null)
        {
            dataTmp = new InventorySlotInData();
            dataTmp.setEquipData(EquipData);
            m_storageSlotDataList.Add(dataTmp);

            setStorageListDraw();
        }
        else if (ItemData != null)
        {
            int idx = getItemIdxInStorageList(ItemData.nItemId);
            if (idx > (-1))
            {
                // Storage keeps its quantity in nStorageCnt, separate from the inventory quantity
                // nCount.
                m_storageSlotDataList[idx].ItemData.nStorageCnt = ItemData.nStorageCnt;
            }
            else
            {
                dataTmp = new InventorySlotInData();
                dataTmp.setItemData(ItemData);
                m_storageSlotDataList.Add(dataTmp);
            }

            setStorageListDraw();
        }
    }

    /// <summary>
    /// Builds the per-button lookups once; the early return makes later calls do nothing. Each
    /// button's UIParameter intValue is set to its index, and callbackSelectTab casts that back to
    /// eInvenTabType, so TabBtns must be in enum order. Every button needs a child named FocusOn
    /// and a UILabel under it.
    /// </summary>
    void initTabFocusSpr()
    {
        if (TabFocusSpr != null)
        {
            return;
        }

        UIParameter uipTmp = null;
        TabFocusSpr = new GameObject[TabBtns.Length];
        for (int i = 0; i < TabBtns.Length; i++)
        {
            UIEventListener.Get(TabBtns[i]).onClick = callbackSelectTab;
            uipTmp = UIParameter.Get(TabBtns[i]);
            uipTmp.intValue = i;

            TabFocusSpr[i] = TabBtns[i].transform.FindChild("FocusOn").gameObject;
        }

        labelTabBtns = new UILabel[TabBtns.Length];

        for (int i = 0; i < labelTabBtns.Length; i++)
        {
            labelTabBtns[i] = TabBtns[i].transform.GetComponentInChildren<UILabel>();
        }
    }

	/// <summary>
	/// The click sound plays even when the tapped tab is already selected; only the rebuild is
	/// skipped.
	/// </summary>
	void callbackSelectTab(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        eInvenTabType eTab = (eInvenTabType)UIParameter.Get(go).intValue;
		if(eTab == m_eSelectInvenTab)
		{
			return;
		}

		changeInvenTab(eTab);
	}

	/// <summary>
	/// Public way to switch tabs. The old tab loses focus before the new one gains it and is
	/// stored, then the inventory list is rebuilt with the new filter.
	/// </summary>
	public void changeInvenTab(eInvenTabType eTab)
	{
		if(eTab == m_eSelectInvenTab)
		{
			return;
		}

		setSelectTabBtn(m_eSelectInvenTab, false);
		setSelectTabBtn(eTab, true);

		m_eSelectInvenTab = eTab;

		initInventoryList();
	}

	/// <summary>
	/// Calls setListDraw with isReset false, so the inventory scroll position is kept across tab
	/// changes and moves.
	/// </summary>
	public void initInventoryList()
	{
		setInvenDataList();
		if(InvenDetailPanel != null)
		{
			InvenDetailPanel.Close();
		}
        if (StorageDetailPanel != null)
        {
            StorageDetailPanel.Close();
        }
        setListDraw(false);
    }

    /// <summary>
    /// Rebuilds storage and closes both detail panels, because a storage change can make either
    /// panel's data stale.
    /// </summary>
    public void initStorageList()
    {
        setStorageDataList();

        if (InvenDetailPanel != null)
        {
            InvenDetailPanel.Close();
        }
        if (StorageDetailPanel != null)
        {
            StorageDetailPanel.Close();
        }
        setStorageListDraw();
    }

	/// <summary>
	/// First hides every button and clears its focus, then shows only the tabs in NowTabTypeArr,
	/// laying them out left to right by cell width. For All, Equip and Etc with cellWidth w, their
	/// x positions are 0, w and 2w.
	/// </summary>
	private void refreshTabObj()
    {
		for (int i = 0; i < TabBtns.Length; i++)
		{
			TabBtns[i].SetActive(false);
			setSelectTabBtn((eInvenTabType)i, false);
		}

		Vector3 positionTmp = Vector3.zero;

		int addCnt = 0;
		for (int i = 0; i < NowTabTypeArr.Length; i++)
		{
			TabBtns[(int)NowTabTypeArr[i]].SetActive(true);
			positionTmp = TabBtns[(int)NowTabTypeArr[i]].transform.localPosition;
			positionTmp.x = addCnt * tabGrid.cellWidth;
			TabBtns[(int)NowTabTypeArr[i]].transform.localPosition = positionTmp;
			++addCnt;
		}

        bool bCheck = false;
		for (int i = 0; i < NowTabTypeArr.Length; i++)
		{
            if (NowTabTypeArr[i] == m_eSelectInvenTab)
            {
                bCheck = true;
                break;
            }
		}

        // If the stored selection is not a visible tab, it falls back to the first visible one so
        // that some tab always shows focus.
        if (!bCheck)
        {
            m_eSelectInvenTab = NowTabTypeArr[0];
        }

        setSelectTabBtn(m_eSelectInvenTab, true);
    }

    /// <summary>
    /// Values at or past MAX are ignored; every other value indexes the arrays directly.
    /// </summary>
    void setSelectTabBtn(eInvenTabType eTab, bool bActive)
    {
        if (eTab >= eInvenTabType.MAX)
        {
            return;
        }

        TabFocusSpr[(int)eTab].SetActive(bActive);
        if (bActive)
        {
            labelTabBtns[(int)eTab].color = Color.white;
        }
        else
        {
            labelTabBtns[(int)eTab].color = UIHelper.BtnDisableColor;
        }
    }

	/// <summary>
	/// Clears the list and refills it from NetData according to the selected tab, then sorts it.
	/// Rebuilding always creates new slot data objects.
	/// </summary>
	void setInvenDataList()
	{
		if(m_inventorySlotDataList == null)
		{
			m_inventorySlotDataList = new List<InventorySlotInData>();
		}

		m_inventorySlotDataList.Clear();

		InventorySlotInData dataTmp = null;

		List<NetData.EquipItemData> tmpEquipList = Immortal<NetData>.instance.EquipItemDatas;
		List<NetData.ItemData> tmpItemList = Immortal<NetData>.instance.ItemDatas;

		int nCount = 0;

		int filter = nDefaultFilter;

		// The base filter adds fixed bits to nDefaultFilter; UIHelper.CheckInventoryFilterItem
		// decides which items each bit admits.
		filter = filter | 1 | 16384 | 1048576 | 16777216 | 262144;


		switch(m_eSelectInvenTab)
		{
		// All lists equipment first, then stackables. The order of insertion does not matter
		// because the list is sorted at the end.
		case eInvenTabType.All:
			for(int i=0; i<tmpEquipList.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpEquipList[i]))
				{
					dataTmp = new InventorySlotInData();

					dataTmp.setEquipData(tmpEquipList[i]);

					m_inventorySlotDataList.Add(dataTmp);
					++nCount;
				}
			}

			// The Etc bit is added only for the stackable pass, after all equipment has already
			// been tested with the base filter.
			filter = filter | (int)eInvenFilterType.Etc;
			for(int i=0; i< tmpItemList.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpItemList[i]))
				{
					dataTmp = new InventorySlotInData();
					dataTmp.setItemData(Immortal<NetData>.instance.ItemDatas[i]);

					m_inventorySlotDataList.Add(dataTmp);

				}
			}
			break;
		// Equip and NonEquip both test equipment against the base filter alone, adding no category
		// bit.
		case eInvenTabType.Equip:
			for(int i=0; i<Immortal<NetData>.instance.EquipItemDatas.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpEquipList[i]))
				{
					dataTmp = new InventorySlotInData();
					dataTmp.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);

					m_inventorySlotDataList.Add(dataTmp);
					++nCount;
				}
			}
			break;
		case eInvenTabType.NonEquip:
			for(int i=0; i<Immortal<NetData>.instance.EquipItemDatas.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpEquipList[i]))
				{
					dataTmp = new InventorySlotInData();
					dataTmp.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);

					m_inventorySlotDataList.Add(dataTmp);
					++nCount;
				}
			}
			break;
		// Weapon, Armor and Accessories each add one category bit to the base filter before the
		// equipment pass.
		case eInvenTabType.Weapon:
			filter = filter | (int)eInvenFilterType.Weapon;
			for(int i=0; i<Immortal<NetData>.instance.EquipItemDatas.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpEquipList[i]))
				{
					dataTmp = new InventorySlotInData();
					dataTmp.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);

					m_inventorySlotDataList.Add(dataTmp);
					++nCount;
				}
			}
			break;
		case eInvenTabType.Armor:
			filter = filter | (int)eInvenFilterType.Armor;
			for(int i=0; i<Immortal<NetData>.instance.EquipItemDatas.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpEquipList[i]))
				{
					dataTmp = new InventorySlotInData();
					dataTmp.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);

					m_inventorySlotDataList.Add(dataTmp);
					++nCount;
				}
			}
			break;
		case eInvenTabType.Accessories:
			filter = filter | (int)eInvenFilterType.Acessories;
			for(int i=0; i<Immortal<NetData>.instance.EquipItemDatas.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpEquipList[i]))
				{
					dataTmp = new InventorySlotInData();
					dataTmp.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);

					m_inventorySlotDataList.Add(dataTmp);
					++nCount;
				}
			}
			break;
		// Etc tests only stackable items, with the Etc bit added.
		case eInvenTabType.Etc:
			filter = filter | (int)eInvenFilterType.Etc;
			for(int i=0; i< tmpItemList.Count; ++i)
			{
				if(UIHelper.CheckInventoryFilterItem(filter, tmpItemList[i]))
				{
					dataTmp = new InventorySlotInData();
					dataTmp.setItemData(Immortal<NetData>.instance.ItemDatas[i]);

					m_inventorySlotDataList.Add(dataTmp);

				}
			}
			break;
		}

		// Sorting after every rebuild makes the grid order independent of the order NetData stores
		// items in.
		sortInventory();
	}
	/// <summary>
	/// Orders slots by item type, ascending. When both slots are equipment it then orders by equip
	/// slot, tier, enchant and table id. Otherwise it orders by tier and then item group, both
	/// descending.
	/// </summary>
	void sortInventory(eEquipSlotType PriorityType = eEquipSlotType.Max)
	{
		m_inventorySlotDataList.Sort(
			delegate(InventorySlotInData slot1, InventorySlotInData slot2)
			{
				if (slot1.getItemType < slot2.getItemType)
					return -1;
				else if (slot1.getItemType > slot2.getItemType)
					return 1;
				else if (slot1.EquipData != null && slot2.EquipData != null)
				{
					// When either item has SLOT_NONE and the slots differ, the higher slot value
					// comes first, which reverses the ascending slot order used below.
					if (slot1.EquipData.eSlot == Value.ItemEquipType.SLOT_NONE || slot2.EquipData.eSlot == Value.ItemEquipType.SLOT_NONE)
					{
						if (slot1.EquipData.eSlot > slot2.EquipData.eSlot)
							return -1;
						else if (slot1.EquipData.eSlot < slot2.EquipData.eSlot)
							return 1;
						else if (PriorityType != eEquipSlotType.Max)
						{
							if (slot1.eEquipAbleSlot != slot2.eEquipAbleSlot)
							{
								if (slot1.eEquipAbleSlot == PriorityType)
									return -1;
								else if (slot2.eEquipAbleSlot == PriorityType)
									return 1;
							}//if eEquipAbleSlot
						}//else if
					}//if equipspot check
					// Equipment order: slot ascending, then higher tier first, then higher enchant
					// first, then lower table item id first.
					if (slot1.EquipData.eSlot < slot2.EquipData.eSlot)
						return -1;
					else if (slot1.EquipData.eSlot > slot2.EquipData.eSlot)
						return 1;
					else if (slot1.Tier > slot2.Tier)
						return -1;
					else if (slot1.Tier < slot2.Tier)
						return 1;
					else if (slot1.EquipData.nEnchant > slot2.EquipData.nEnchant)
						return -1;
					else if (slot1.EquipData.nEnchant < slot2.EquipData.nEnchant)
						return 1;
					else if (slot1.EquipData.EquipmenTable.itemId < slot2.EquipData.EquipmenTable.itemId)
						return -1;
					else if (slot1.EquipData.EquipmenTable.itemId > slot2.EquipData.EquipmenTable.itemId)
						return 1;
					else return 0;
				}
				else
				{
					// Applies when at least one slot is not equipment and the item types tie:
					// higher tier first, then higher item group first.
					if (slot1.Tier > slot2.Tier)
						return -1;
					else if (slot1.Tier < slot2.Tier)
						return 1;
					else if (slot1.getItemGroup < slot2.getItemGroup)
						return 1;
					else if (slot1.getItemGroup > slot2.getItemGroup)
						return -1;
					else
						return 0;
				}

			});
	}

	/// <summary>
	/// Linear search that returns the first slot whose itemIdx matches, or -1 when the list is null
	/// or has no match.
	/// </summary>
	int getItemIdxInDrawList(uint nItemIdx)
	{
		int invenIdx = -1;

		if(m_inventorySlotDataList == null)
		{
			return invenIdx;
		}

		for(int i=0; i<m_inventorySlotDataList.Count; ++i)
		{
			if(nItemIdx == m_inventorySlotDataList[i].itemIdx)
			{
				invenIdx = i;
				break;
			}
		}

		return invenIdx;
	}

	/// <summary>
	/// Sizes the inventory grid and creates or resizes the pager. With isReset true it also stops
	/// any scroll motion and returns the panel to the top.
	/// </summary>
	void setListDraw(bool isReset = false)
	{
		if(defaultItemCount > m_inventorySlotDataList.Count)
		{
			nSlotCount = defaultItemCount;
		}
		else
		{
			nSlotCount = m_inventorySlotDataList.Count;
		}

		// Rounds the count to a multiple of six and adds one to two empty rows. For 60 items: 60 +
		// (12 − 0) = 72. For 61 items: 61 + (12 − 1) = 72. For 65 items: 65 + (12 − 5) = 72.
		nSlotCount = nSlotCount + (itemColumCnt * 2 - (nSlotCount % itemColumCnt));

		if(inven_paging == null)
		{
			// The first call creates the pager from the InventorySlot prefab loaded from
			// Resources, with callbackPaging binding each cell. Later calls only resize it.
			inven_paging = ObjectPaging.CreatePagingPanel(invenScrollView.gameObject, invenGrid.gameObject, (UnityEngine.Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject),
			                                              itemColumCnt, itemColumCnt * 8, nSlotCount, 0.0f, callbackPaging);
		}
		else
		{
			if(isReset)
			{
				invenScrollView.currentMomentum = Vector3.zero;
				invenScrollView.DisableSpring();
				invenScrollView.SetPanelPos(Vector3.zero);
			}

			inven_paging.NowCreate(nSlotCount);
		}

		invenScrollView.enabled = true;
	}

	/// <summary>
	/// Cells past the data but below nSlotCount are shown as empty slots. Cells at or past
	/// nSlotCount have their centre hidden.
	/// </summary>
	void callbackPaging(int nIdx, GameObject go)
	{
		InventorySlot invenItem = go.GetComponent<InventorySlot>();

		if(m_inventorySlotDataList.Count <= nIdx)
		{
			if(nIdx < nSlotCount)
			{
				invenItem.SetActiveCenter(true);
				invenItem.SetData(null, 0.9f, false);
			}
			else
			{
				invenItem.SetActiveCenter(false);
			}
		}
		else
		{
			invenItem.SetActiveCenter(true);
			bool bInBuild = false;

			invenItem.SetUseEquipMark(true);
			// The three callbacks tie tap and long touch on an inventory cell to the move and
			// detail handlers below.
			invenItem.SetData(m_inventorySlotDataList[nIdx], 0.9f, bInBuild, true, InvenSlotOnclick, InvenSlotLongtouchStart, InvenSlotLongtouchEnd);
		}
	}

    /// <summary>
    /// Same rebuild as the inventory's All tab, but using the storage filter bits; the storage list
    /// is not split by tab.
    /// </summary>
    void setStorageDataList()
    {
        if(m_storageSlotDataList == null)
        {
            m_storageSlotDataList = new List<InventorySlotInData>();
        }
        m_storageSlotDataList.Clear();

        InventorySlotInData dataTmp = null;
        List<NetData.EquipItemData> tmpEquipList = Immortal<NetData>.instance.EquipItemDatas;
        List<NetData.ItemData> tmpItemList = Immortal<NetData>.instance.ItemDatas;

        int nCount = 0;

        int filter = nDefaultFilter;

        // Storage base filter. Its fixed bits differ from the inventory's, and
        // CheckInventoryFilterItem interprets them.
        filter = filter | 1 | 32768 | 1048576 | 262144;

        for (int i = 0; i < tmpEquipList.Count; ++i)
        {
            if (UIHelper.CheckInventoryFilterItem(filter, tmpEquipList[i]))
            {
                dataTmp = new InventorySlotInData();

                dataTmp.setEquipData(tmpEquipList[i]);

                m_storageSlotDataList.Add(dataTmp);
                ++nCount;
            }
        }

        // The Storage bit is added only for the stackable pass.
        filter = filter | (int)eInvenFilterType.Storage;
        for (int i = 0; i < tmpItemList.Count; ++i)
        {
            if (UIHelper.CheckInventoryFilterItem(filter, tmpItemList[i]))
            {
                dataTmp = new InventorySlotInData();
                dataTmp.setItemData(Immortal<NetData>.instance.ItemDatas[i]);

                m_storageSlotDataList.Add(dataTmp);
            }
        }

        sortStorage();
    }

    /// <summary>
    /// Same comparator as sortInventory, applied to the storage list so both grids share one
    /// ordering.
    /// </summary>
    void sortStorage(eEquipSlotType PriorityType = eEquipSlotType.Max)
    {
        m_storageSlotDataList.Sort(
            delegate(InventorySlotInData slot1, InventorySlotInData slot2)
            {
                if (slot1.getItemType < slot2.getItemType)
                    return -1;
                else if (slot1.getItemType > slot2.getItemType)
                    return 1;
                else if (slot1.EquipData != null && slot2.EquipData != null)
                {
                    if (slot1.EquipData.eSlot == Value.ItemEquipType.SLOT_NONE || slot2.EquipData.eSlot == Value.ItemEquipType.SLOT_NONE)
                    {
                        if (slot1.EquipData.eSlot > slot2.EquipData.eSlot)
                            return -1;
                        else if (slot1.EquipData.eSlot < slot2.EquipData.eSlot)
                            return 1;
                        else if (PriorityType != eEquipSlotType.Max)
                        {
                            if (slot1.eEquipAbleSlot != slot2.eEquipAbleSlot)
                            {
                                if (slot1.eEquipAbleSlot == PriorityType)
                                    return -1;
                                else if (slot2.eEquipAbleSlot == PriorityType)
                                    return 1;
                            }//if eEquipAbleSlot
                        }//else if
                    }//if equipspot check
                    if (slot1.EquipData.eSlot < slot2.EquipData.eSlot)
                        return -1;
                    else if (slot1.EquipData.eSlot > slot2.EquipData.eSlot)
                        return 1;
                    else if (slot1.Tier > slot2.Tier)
                        return -1;
                    else if (slot1.Tier < slot2.Tier)
                        return 1;
                    else if (slot1.EquipData.nEnchant > slot2.EquipData.nEnchant)
                        return -1;
                    else if (slot1.EquipData.nEnchant < slot2.EquipData.nEnchant)
                        return 1;
                    else if (slot1.EquipData.EquipmenTable.itemId < slot2.EquipData.EquipmenTable.itemId)
                        return -1;
                    else if (slot1.EquipData.EquipmenTable.itemId > slot2.EquipData.EquipmenTable.itemId)
                        return 1;
                    else return 0;
                }
                else
                {
                    if (slot1.Tier > slot2.Tier)
                        return -1;
                    else if (slot1.Tier < slot2.Tier)
                        return 1;
                    else if (slot1.getItemGroup < slot2.getItemGroup)
                        return 1;
                    else if (slot1.getItemGroup > slot2.getItemGroup)
                        return -1;
                    else
                        return 0;
                }

            });
    }

    /// <summary>
    /// Linear search of the storage list that returns the first match or -1, as
    /// getItemIdxInDrawList does for the inventory.
    /// </summary>
    int getItemIdxInStorageList(uint nItemIdx)
    {
        int invenIdx = -1;

        if (m_storageSlotDataList == null)
        {
            return invenIdx;
        }

        for (int i = 0; i < m_storageSlotDataList.Count; ++i)
        {
            if (nItemIdx == m_storageSlotDataList[i].itemIdx)
            {
                invenIdx = i;
                break;
            }
        }

        return invenIdx;
    }

    /// <summary>
    /// The storage grid is always sized to the capacity rather than the item count, so empty cells
    /// show the free space. Unlike setListDraw, every redraw returns the scroll to the top.
    /// </summary>
    void setStorageListDraw()
    {
        int defaultValue = 30;

        if (storage_paging == null)
        {
            storage_paging = ObjectPaging.CreatePagingPanel(storageScrollView.gameObject, storageGrid.gameObject, (UnityEngine.Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject),
                                                          itemColumCnt_Storage, itemColumCnt_Storage * 8, storage_MaxSlotCnt, 0.0f, callbackStoragePaging);
        }
        else
        {
            storageScrollView.currentMomentum = Vector3.zero;
            storageScrollView.DisableSpring();
            storageScrollView.SetPanelPos(Vector3.zero);

            storage_paging.NowCreate(storage_MaxSlotCnt);
        }

        // Scrolling is enabled only when the capacity exceeds 30 cells. With the default capacity
        // of 10 the grid stays fixed.
        storageScrollView.enabled = storage_MaxSlotCnt > defaultValue;

        // Shows used slots over capacity, for example "7 / 10". A stack of any size counts as one
        // slot.
        label_storageCnt.text = string.Format("{0} / {1}", m_storageSlotDataList.Count, storage_MaxSlotCnt);
    }

    void callbackStoragePaging(int nIdx, GameObject go)
    {
        InventorySlot storageSlot = go.GetComponent<InventorySlot>();

        // Cells past the data but inside the capacity show as empty slots; anything beyond the
        // capacity is hidden.
        if (m_storageSlotDataList.Count <= nIdx)
        {
            if (nIdx < storage_MaxSlotCnt)
            {
                storageSlot.SetActiveCenter(true);
                storageSlot.SetData(null, 0.9f, false);
            }
            else
            {
                storageSlot.SetActiveCenter(false);
            }
        }
        else
        {
            storageSlot.SetActiveCenter(true);
            bool bInBuild = false;

            storageSlot.SetUseEquipMark(true);
            // Storage cells switch UseInvenItemCnt off, while inventory cells leave it untouched.
            storageSlot.UseInvenItemCnt = false;
            storageSlot.SetData(m_storageSlotDataList[nIdx], 0.9f, bInBuild, true, StorageSlotOnclick, StorageSlotLongtouchStart, StorageSlotLongtouchEnd);
        }
    }

    /// <summary>
    /// Weight bar shows current weight as a fraction of the PVE weight stat. For example, 450 /
    /// 1000 = 0.45, so the label reads "45.0%" and the slider is set to 0.45.
    /// </summary>
    public void UpdateNormalBottom()
    {
        uint nUseStat = (uint)(Immortal<NetData>.instance.MainUnit._CharStatInfo[eStatusType.PVE].fWeight);
        int nCurWeight = Immortal<NetData>.instance._nCurrentWeight;
        float value = (float)nCurWeight / nUseStat;
        label_weightValue.text = (value * 100).ToString("F1") + "%";
        slider_Weight.value = value;
    }

    /// <summary>
    /// Null data is ignored. Otherwise the panel is created under its parent from the shared prefab
    /// on first use and then refilled.
    /// </summary>
    public void SetInvenDetailPanel(InventorySlotInData inData)
    {
        if (inData == null)
        {
            return;
        }

        if (InvenDetailPanel == null)
        {
            InvenDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(InvenDetailPanelParent, DetailPanelPref);
        }

        InvenDetailPanel.SetDetailInfo(inData, null);
    }

    public void SetStorageDetailPanel(InventorySlotInData inData)
    {
        if (inData == null)
        {
            return;
        }

        if (StorageDetailPanel == null)
        {
            StorageDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(StorageDetailPanelParent, DetailPanelPref);
        }

        StorageDetailPanel.SetDetailInfo(inData, null);
    }

    /// <summary>
    /// Tapping an inventory cell starts a move to storage. The capacity check here uses the local
    /// storage list count.
    /// </summary>
    void InvenSlotOnclick(GameObject go)
    {
        InventorySlot InItemSlot = go.GetComponent<InventorySlot>();

        if (InItemSlot == null)
        {
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (InItemSlot.InData.EquipData != null)
        {
            // Equipment always needs a free storage slot, and a piece of equipment moves as a
            // single unit directly, without a quantity popup.
            if (m_storageSlotDataList.Count >= storage_MaxSlotCnt)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70149u).title);
                return;
            }
            SendProtocall_MoveToStorage(ItemType.Equip, InItemSlot.InData.itemIdx, (uint)InItemSlot.InData.Iuid, 1);
        }
        else if (InItemSlot.InData.ItemData != null)
        {
            if (m_storageSlotDataList.Count >= storage_MaxSlotCnt)
            {
                // When storage is full, a stackable item may still move if the same itemIdx is
                // already stored, since it joins the existing slot.
                var checkSamedData = m_storageSlotDataList.Find(indata =>
                {
                    return indata.itemIdx == InItemSlot.InData.itemIdx;
                });

                if (checkSamedData == null)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70149u).title);
                    return;
                }
            }

            // Stackable items go through a quantity popup, and its callback sends the move with
            // the chosen count.
            GameObject popup = UIMgr.OpenItemDevidePopup(callbackDevide_MoveToStorage, null, InItemSlot.InData, true,
                "보관",
                Immortal<LowDataMgr>.instance.GetLocale(70004u).title,
                Immortal<LowDataMgr>.instance.GetLocale(70012u).title);

            if (popup != null)
            {
                popup.GetComponent<ItemDevidePanel>().SetPanelType(ItemDevidePanel.PanelType.Storage);
            }
        }
    }

    /// <summary>
    /// A long touch only opens the detail panel and starts no move; the matching end handler does
    /// nothing.
    /// </summary>
    void InvenSlotLongtouchStart(GameObject go)
    {
        InventorySlot InItemSlot = go.GetComponent<InventorySlot>();

        if (InItemSlot == null)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        SetInvenDetailPanel(InItemSlot.InData);
    }

    void InvenSlotLongtouchEnd(GameObject go)
    {
    }

    /// <summary>
    /// Tapping a storage cell starts a move back to the inventory. There is no capacity check in
    /// this direction.
    /// </summary>
    void StorageSlotOnclick(GameObject go)
    {
        InventorySlot OutItemSlot = go.GetComponent<InventorySlot>();

        if (OutItemSlot == null)
        {
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (OutItemSlot.InData.EquipData != null)
        {
            SendProtocall_MoveToInventory(ItemType.Equip, OutItemSlot.InData.itemIdx, (uint)OutItemSlot.InData.Iuid, 1);
        }
        else if (OutItemSlot.InData.ItemData != null)
        {
            GameObject popup = UIMgr.OpenItemDevidePopup(callbackDevide_MoveToInventory, null, OutItemSlot.InData, false,
                "꺼내기",
                Immortal<LowDataMgr>.instance.GetLocale(70004u).title,
                Immortal<LowDataMgr>.instance.GetLocale(70012u).title);

            if (popup != null)
            {
                popup.GetComponent<ItemDevidePanel>().SetPanelType(ItemDevidePanel.PanelType.Storage);
            }
        }
    }

    /// <summary>
    /// Opens the storage detail panel for the held cell, as InvenSlotLongtouchStart does for the
    /// inventory.
    /// </summary>
    void StorageSlotLongtouchStart(GameObject go)
    {
        InventorySlot InItemSlot = go.GetComponent<InventorySlot>();

        if (InItemSlot == null)
        {
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        SetStorageDetailPanel(InItemSlot.InData);
    }

    void StorageSlotLongtouchEnd(GameObject go)
    {

    }

    /// <summary>
    /// Sends the move to the server with a loading indicator shown. The indicator is hidden in the
    /// reply callback whatever the outcome.
    /// </summary>
    void SendProtocall_MoveToStorage(ItemType itemType, uint itemId, uint itemCuid, uint nCount)
    {
        Debug.Log("SendTo -- \n type : " + itemType + " \n itemId : " + itemId + " \n itemCuid : " + itemCuid + " \n Count : " + nCount + "\n");

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.InStroageItem(itemType, itemId, itemCuid, nCount, delegate (object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is ResError)
            {
                // On a ResError reply a popup shows the error code, and the lists are left as they
                // were.
                UIMgr.OpenPopup(string.Empty, "아이템 보관 실패 : " + (message as ResError).eError.ToString(), () => { }, null);
            }
            else
            {
                // On success both lists and the weight bar are rebuilt from NetData rather than
                // patched, which keeps both sides consistent after the move.
                initInventoryList();
                initStorageList();
                UpdateNormalBottom();
            }
        });
    }

    /// <summary>
    /// Mirror of SendProtocall_MoveToStorage: it calls OutStroageItem and handles the reply the
    /// same way.
    /// </summary>
    void SendProtocall_MoveToInventory(ItemType itemType, uint itemId, uint itemCuid, uint nCount)
    {
        Debug.Log("SendTo -- \n type : " + itemType + " \n itemId : " + itemId + " \n itemCuid : " + itemCuid + " \n Count : " + nCount + "\n");

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.OutStroageItem(itemType, itemId, itemCuid, nCount, delegate (object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is ResError)
            {
                UIMgr.OpenPopup(string.Empty, "아이템 회수 실패 : " + (message as ResError).eError.ToString(), () => { }, null);
            }
            else
            {
                initInventoryList();
                initStorageList();
                UpdateNormalBottom();
            }
        });
    }

    /// <summary>
    /// Popup callback. Null data or a count of zero or less sends nothing.
    /// </summary>
    void callbackDevide_MoveToStorage(InventorySlotInData inData, int nCount)
    {
        if (inData == null)
        {
            return;
        }

        if (nCount <= 0)
        {
        }
        else
        {
            // The item type comes from the item table, whereas the equipment tap path always
            // passes ItemType.Equip.
            SendProtocall_MoveToStorage((ItemType)inData.ItemData.ItemTable.itemType, inData.itemIdx, (uint)inData.Iuid, (uint)nCount);
        }
    }

    /// <summary>
    /// Popup callback for taking items out of storage. It follows the same null and count rules as
    /// the move into storage.
    /// </summary>
    void callbackDevide_MoveToInventory(InventorySlotInData inData, int nCount)
    {
        if (inData == null)
        {
            return;
        }

        if (nCount <= 0)
        {
        }
        else
        {
            SendProtocall_MoveToInventory((ItemType)inData.ItemData.ItemTable.itemType, inData.itemIdx, (uint)inData.Iuid, (uint)nCount);
        }
    }
}
