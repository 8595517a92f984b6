/*
 * Drives an inventory list panel inside AdministerPanel: it rebuilds a filtered, sorted slot list
 * from NetData, draws it through a paged grid, and keeps the tab row and bottom bar in step with
 * the parent's selected main tab. Tab changes, "AddItemToInven" and "ItemUpdate" events and
 * selection calls all edit m_inventorySlotDataList and then call setListDraw, so the list is the
 * state that the data side and the draw side share. SetInvenTabType must run before the tab
 * buttons can be used, because it fills NowTabTypeArr and picks the active tab. The auto-equip
 * button works out the best gear for each mount slot and sends one equip request at a time until
 * its pending dictionary is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Administer_Inventory : MonoBehaviour
{
	/// <summary>
	/// Equips that auto-equip plans, keyed by mount slot. onClick_AutoApply fills it, and each
	/// successful request in sendProtocall_Equip removes one entry, so a non-empty dictionary means
	/// requests are still pending.
	/// </summary>
	private Dictionary<eEquipMountSlot, NetData.EquipItemData> dicEquipList = new Dictionary<eEquipMountSlot, NetData.EquipItemData>();

	private const int moreLine = 2;

	/// <summary>
	/// Same value as the literal 6 that setListDraw and the paging panel use as the number of slots
	/// in a row.
	/// </summary>
	private const int itemColumCnt = 6;

	/// <summary>
	/// Same value as the literal 60 that setListDraw uses as the smallest slot count before
	/// rounding.
	/// </summary>
	private const int defaultItemCount = 60;

	/// <summary>
	/// Tabs that are shown, in display order. Each value is also used as an index into TabBtns, so
	/// TabBtns must be ordered by eInvenTabType value.
	/// </summary>
	private eInvenTabType[] NowTabTypeArr;

	public AdministerPanel parentPanel;

	public GameObject[] TabBtns;

	private GameObject[] TabFocusSpr;

	private UILabel[] labelTabBtns;

	public UIGrid tabGrid;

	public UIScrollView invenScrollView;

	public UIGrid invenGrid;

	private ObjectPaging inven_paging;

	public GameObject ItemDetailPanelParent;

	private Administer_ItemDetailPanel ItemDetailPanel;

	public GameObject goBottom_NormalMode;

	public GameObject goBottom_BatchSelect_TierMode;

	public GameObject goBtn_AutoApply;

	public UILabel label_weightTitle;

	public UILabel label_weightValue;

	public UISlider slider_Weight;

	public UILabel label_BatchSelect;

	public GameObject[] btnTierSelect;

	public UISprite[] sprTierIcon;

	public UILabel[] label_Tite;

	/// <summary>
	/// Number of slots that the paging panel draws, including the empty padding slots after the
	/// real items. setListDraw sets it.
	/// </summary>
	private int nSlotCount;

	/// <summary>
	/// Filter bits set by the caller through setFilter, addFilter and deleteFilter.
	/// SetCurrentFilter copies it as the base of nCurrentFilter, so the bits added for a tab never
	/// build up here.
	/// </summary>
	private int nDefaultFilter;

	/// <summary>
	/// Filter that CheckInventoryFilterItem actually uses: the default bits plus the bits for the
	/// main tab and the inventory tab.
	/// </summary>
	private int nCurrentFilter;

	/// <summary>
	/// Slot data for the current tab after filtering and sorting. Index i in this list is drawn in
	/// paging slot i.
	/// </summary>
	private List<InventorySlotInData> m_inventorySlotDataList;

	public eInvenTabType m_eSelectInvenTab;

	/// <summary>
	/// Slot count from the last draw. setListDraw reads it when deciding whether to reset the
	/// scroll position.
	/// </summary>
	private int nPrevSlotCnt;

	/// <summary>
	/// Start runs after Awake, so labelTabBtns has already been built by initTabFocusSpr. The fixed
	/// indexes 0 to 6 need at least seven tab buttons.
	/// </summary>
	private void Start()
	{
		labelTabBtns[0].text = Immortal<LowDataMgr>.instance.GetLocale(15001u).title;
		labelTabBtns[1].text = Immortal<LowDataMgr>.instance.GetLocale(15002u).title;
		labelTabBtns[2].text = Immortal<LowDataMgr>.instance.GetLocale(15003u).title;
		labelTabBtns[3].text = Immortal<LowDataMgr>.instance.GetLocale(15004u).title;
		labelTabBtns[4].text = Immortal<LowDataMgr>.instance.GetLocale(15005u).title;
		labelTabBtns[5].text = Immortal<LowDataMgr>.instance.GetLocale(15006u).title;
		labelTabBtns[6].text = Immortal<LowDataMgr>.instance.GetLocale(15007u).title;
		label_weightTitle.text = Immortal<LowDataMgr>.instance.GetLocale(15035u).title;
		// Every tier button gets the same locale title; the tier itself is shown by its icon,
		// which updateRitghtBottom sets.
		for (int i = 0; i < btnTierSelect.Length; i++)
		{
			btnTierSelect[i].transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70019u).title;
		}
	}

	/// <summary>
	/// The listeners are registered only while the panel is enabled and removed in OnDisable, so a
	/// hidden panel does not rebuild in response to inventory events.
	/// </summary>
	private void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("AddItemToInven", addItemToInven);
		Singleton<EventListner>.instance.RegisterListner("ItemUpdate", ItemUpdate);
	}

	private void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("AddItemToInven", addItemToInven);
		Singleton<EventListner>.instance.RemoveEvent("ItemUpdate", ItemUpdate);
	}

	/// <summary>
	/// Rebuilds the whole list from NetData. The data is rebuilt before an open detail panel is
	/// refreshed, and that panel is refreshed instead of closed as initInventoryList would do, so
	/// the player keeps the detail view across updates.
	/// </summary>
	private void ItemUpdate(object obj)
	{
		setListData();
		if (ItemDetailPanel != null && ItemDetailPanel.gameObject.activeSelf)
		{
			ItemDetailPanel.RefreshPanel();
		}
		setListDraw();
		updateRitghtBottom();
	}

	/// <summary>
	/// Adds one incoming item to the list without a full rebuild, so the new entry is appended at
	/// the end and is not sorted until the next setListData. If the current tab does not take that
	/// kind of item, only the bottom bar is updated.
	/// </summary>
	private void addItemToInven(object obj)
	{
		if (m_inventorySlotDataList == null)
		{
			m_inventorySlotDataList = new List<InventorySlotInData>();
		}
		NetData.EquipItemData data = obj as NetData.EquipItemData;
		NetData.ItemData item = obj as NetData.ItemData;
		InventorySlotInData parameter = null;
		// Equipment is taken only on the All, NonEquip, Weapon, Armor and Accessories tabs, and
		// only if it passes the current filter bits.
		if (data != null && (m_eSelectInvenTab == eInvenTabType.All || m_eSelectInvenTab == eInvenTabType.NonEquip || m_eSelectInvenTab == eInvenTabType.Weapon || m_eSelectInvenTab == eInvenTabType.Armor || m_eSelectInvenTab == eInvenTabType.Accessories))
		{
			if (!UIHelper.CheckInventoryFilterItem(nCurrentFilter, data, 0u))
			{
				updateRitghtBottom();
				return;
			}
			parameter = new InventorySlotInData();
			parameter.setEquipData(data);
			m_inventorySlotDataList.Add(parameter);
			setListDraw();
		}
		else if (item != null && (m_eSelectInvenTab == eInvenTabType.All || m_eSelectInvenTab == eInvenTabType.Etc))
		{
			if (!UIHelper.CheckInventoryFilterItem(nCurrentFilter, item))
			{
				updateRitghtBottom();
				return;
			}
			// Stackable items are matched by item id. An existing entry only has its count
			// overwritten, so the same item never gets two slots.
			int itemIdxInDrawList = getItemIdxInDrawList(item.nItemId);
			if (itemIdxInDrawList > -1)
			{
				m_inventorySlotDataList[itemIdxInDrawList].ItemData.nCount = item.nCount;
			}
			else
			{
				parameter = new InventorySlotInData();
				parameter.setItemData(item);
				m_inventorySlotDataList.Add(parameter);
			}
			setListDraw();
		}
		updateRitghtBottom();
	}

	/// <summary>
	/// Replaces all default filter bits. This takes effect only at the next SetCurrentFilter.
	/// </summary>
	public void setFilter(int nFilterList)
	{
		nDefaultFilter = nFilterList;
	}

	public void addFilter(int nFilter)
	{
		nDefaultFilter |= nFilter;
	}

	/// <summary>
	/// Clears the given bits by subtracting the shared bits. For example 11 (1011b) with filter 2
	/// (0010b): 11 &amp; 2 = 2, and 11 - 2 = 9 (1001b). Bits in nFilter that are not set in
	/// nDefaultFilter have no effect.
	/// </summary>
	public void deleteFilter(int nFilter)
	{
		nDefaultFilter -= nDefaultFilter & nFilter;
	}

	/// <summary>
	/// Wires the tier buttons and the auto-apply button. The tier values 1, 2, 3… set here are
	/// overwritten by updateRitghtBottom for the Enchant, Extraction and Sell main tabs.
	/// </summary>
	private void Awake()
	{
		initTabFocusSpr();
		LowDataMgr instance = Immortal<LowDataMgr>.instance;
		for (int i = 0; i < btnTierSelect.Length; i++)
		{
			UIEventListener.Get(btnTierSelect[i]).onClick = onclickBatchTierSelect;
			UIParameter uIParameter = UIParameter.Get(btnTierSelect[i]);
			uIParameter.intValue = i + 1;
			// label_Tite is indexed with btnTierSelect's length, so it must have at least as many
			// entries as there are tier buttons.
			label_Tite[i].text = instance.GetLocale(70019u).title;
		}
		UIEventListener.Get(goBtn_AutoApply).onClick = onClick_AutoApply;
	}

	/// <summary>
	/// Builds the focus sprites and labels from TabBtns only when TabFocusSpr is still null, so
	/// calling it from both Awake and SetInvenTabType sets up the click handlers just once. Each
	/// button stores its index as its tab value, which callbackSelectTab later casts back to
	/// eInvenTabType.
	/// </summary>
	private void initTabFocusSpr()
	{
		if (TabFocusSpr == null)
		{
			TabFocusSpr = new GameObject[TabBtns.Length];
			for (int i = 0; i < TabBtns.Length; i++)
			{
				UIEventListener.Get(TabBtns[i]).onClick = callbackSelectTab;
				UIParameter uIParameter = UIParameter.Get(TabBtns[i]);
				uIParameter.intValue = i;
				TabFocusSpr[i] = TabBtns[i].transform.FindChild("FocusOn").gameObject;
			}
			labelTabBtns = new UILabel[TabBtns.Length];
			for (int j = 0; j < labelTabBtns.Length; j++)
			{
				labelTabBtns[j] = TabBtns[j].transform.GetComponentInChildren<UILabel>();
			}
		}
	}

	/// <summary>
	/// Sets the visible tab list and returns the tab that ends up selected. refreshTabObj may move
	/// the selection to the first listed tab, so the filter and list are rebuilt after that choice.
	/// </summary>
	public eInvenTabType SetInvenTabType(eInvenTabType[] TabArr)
	{
		initTabFocusSpr();
		NowTabTypeArr = TabArr;
		refreshTabObj();
		SetCurrentFilter();
		updateRitghtBottom();
		initInventoryList();
		return m_eSelectInvenTab;
	}

	private void callbackSelectTab(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		// The button's stored index is its tab value, set in initTabFocusSpr.
		eInvenTabType nTabIdx = (eInvenTabType)UIParameter.Get(go).intValue;
		if (nTabIdx != m_eSelectInvenTab)
		{
			changeInvenTab(nTabIdx);
		}
	}

	/// <summary>
	/// Order matters here. The old focus is cleared before m_eSelectInvenTab changes,
	/// SetCurrentFilter reads the new tab, and the list is rebuilt before the parent is told about
	/// the change. Selecting the current tab again does nothing.
	/// </summary>
	public void changeInvenTab(eInvenTabType eTab)
	{
		if (eTab != m_eSelectInvenTab)
		{
			setSelectTabBtn(m_eSelectInvenTab, false);
			setSelectTabBtn(eTab);
			m_eSelectInvenTab = eTab;
			SetCurrentFilter();
			initInventoryList();
			parentPanel.InvenSlotOnclick(m_eSelectInvenTab);
		}
	}

	/// <summary>
	/// Rebuilds the filter from nDefaultFilter every time, then ORs in one bit for the main tab
	/// (Inventory or Sell) and one for the inventory tab. For example, on the Sell main tab with
	/// the Weapon tab and default 0, the result is 524288 | 8 = 524296. The All, Equip and Etc tabs
	/// add no tab bit.
	/// </summary>
	public void SetCurrentFilter()
	{
		nCurrentFilter = nDefaultFilter;
		if (parentPanel.selectMainTabIdx == AdministerPanel.AdministerMainTab.Inventory)
		{
			nCurrentFilter |= 1;
		}
		else if (parentPanel.selectMainTabIdx == AdministerPanel.AdministerMainTab.Sell)
		{
			nCurrentFilter |= 524288;
		}
		switch (m_eSelectInvenTab)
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

	/// <summary>
	/// Entry point for a full reset. Entries whose id is in listIuid start out selected, an open
	/// detail panel is closed, and isReset decides whether the scroll view goes back to the top.
	/// </summary>
	public void initInventoryList(List<ulong> listIuid = null, bool isReset = true)
	{
		setListData(listIuid);
		if (ItemDetailPanel != null && ItemDetailPanel.gameObject.activeSelf)
		{
			ItemDetailPanel.Close();
		}
		setListDraw(isReset);
		updateRitghtBottom();
	}

	/// <summary>
	/// Hides every tab, then shows the listed ones side by side. For example, with cellWidth 100
	/// and the list [All, Etc], All is placed at x 0 and Etc at x 100, whatever their positions in
	/// TabBtns.
	/// </summary>
	private void refreshTabObj()
	{
		for (int i = 0; i < TabBtns.Length; i++)
		{
			TabBtns[i].SetActive(false);
			setSelectTabBtn((eInvenTabType)i, false);
		}
		Vector3 localPosition = Vector3.zero;
		int num = 0;
		for (int j = 0; j < NowTabTypeArr.Length; j++)
		{
			TabBtns[(int)NowTabTypeArr[j]].SetActive(true);
			localPosition = TabBtns[(int)NowTabTypeArr[j]].transform.localPosition;
			localPosition.x = (float)num * tabGrid.cellWidth;
			TabBtns[(int)NowTabTypeArr[j]].transform.localPosition = localPosition;
			num++;
		}
		bool flag = false;
		for (int k = 0; k < NowTabTypeArr.Length; k++)
		{
			if (NowTabTypeArr[k] == m_eSelectInvenTab)
			{
				flag = true;
				break;
			}
		}
		// If the selected tab is not in the new list, the first listed tab is used. This needs a
		// non-empty NowTabTypeArr.
		if (!flag)
		{
			m_eSelectInvenTab = NowTabTypeArr[0];
		}
		setSelectTabBtn(m_eSelectInvenTab);
	}

	private void setSelectTabBtn(eInvenTabType eTab, bool bActive = true)
	{
		// Only tab values up to Etc have focus sprites and labels here.
		if (eTab <= eInvenTabType.Etc)
		{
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
	}

	/// <summary>
	/// Clears and rebuilds the list for the current tab, then sorts it. Every equipment-type tab
	/// runs the same loop over EquipItemDatas, so the filter bits from SetCurrentFilter are what
	/// tell those tabs apart.
	/// </summary>
	private void setListData(List<ulong> listIuid = null)
	{
		if (m_inventorySlotDataList == null)
		{
			m_inventorySlotDataList = new List<InventorySlotInData>();
		}
		m_inventorySlotDataList.Clear();
		InventorySlotInData inventorySlotInData = null;
		List<NetData.EquipItemData> equipItemDatas = Immortal<NetData>.instance.EquipItemDatas;
		List<NetData.ItemData> itemDatas = Immortal<NetData>.instance.ItemDatas;
		switch (m_eSelectInvenTab)
		{
		case eInvenTabType.All:
			for (int j = 0; j < equipItemDatas.Count; j++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, equipItemDatas[j]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setEquipData(equipItemDatas[j]);
					m_inventorySlotDataList.Add(inventorySlotInData);
					// Equipment is preselected by its unique id, Iuid.
					if (listIuid != null && listIuid.Contains(inventorySlotInData.Iuid))
					{
						inventorySlotInData.isSelected = true;
					}
				}
			}
			// On the All tab, equipment is added before stackable items. Stackable items here are
			// never preselected from listIuid.
			for (int k = 0; k < itemDatas.Count; k++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, itemDatas[k]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setItemData(Immortal<NetData>.instance.ItemDatas[k]);
					m_inventorySlotDataList.Add(inventorySlotInData);
				}
			}
			break;
		case eInvenTabType.Equip:
			for (int l = 0; l < Immortal<NetData>.instance.EquipItemDatas.Count; l++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, equipItemDatas[l]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setEquipData(Immortal<NetData>.instance.EquipItemDatas[l]);
					m_inventorySlotDataList.Add(inventorySlotInData);
					if (listIuid != null && listIuid.Contains(inventorySlotInData.Iuid))
					{
						inventorySlotInData.isSelected = true;
					}
				}
			}
			break;
		case eInvenTabType.NonEquip:
			for (int m = 0; m < Immortal<NetData>.instance.EquipItemDatas.Count; m++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, equipItemDatas[m]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setEquipData(Immortal<NetData>.instance.EquipItemDatas[m]);
					m_inventorySlotDataList.Add(inventorySlotInData);
					if (listIuid != null && listIuid.Contains(inventorySlotInData.Iuid))
					{
						inventorySlotInData.isSelected = true;
					}
				}
			}
			break;
		case eInvenTabType.Weapon:
			for (int n = 0; n < Immortal<NetData>.instance.EquipItemDatas.Count; n++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, equipItemDatas[n]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setEquipData(Immortal<NetData>.instance.EquipItemDatas[n]);
					m_inventorySlotDataList.Add(inventorySlotInData);
					if (listIuid != null && listIuid.Contains(inventorySlotInData.Iuid))
					{
						inventorySlotInData.isSelected = true;
					}
				}
			}
			break;
		case eInvenTabType.Armor:
			for (int num = 0; num < Immortal<NetData>.instance.EquipItemDatas.Count; num++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, equipItemDatas[num]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setEquipData(Immortal<NetData>.instance.EquipItemDatas[num]);
					m_inventorySlotDataList.Add(inventorySlotInData);
					if (listIuid != null && listIuid.Contains(inventorySlotInData.Iuid))
					{
						inventorySlotInData.isSelected = true;
					}
				}
			}
			break;
		case eInvenTabType.Accessories:
			for (int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; i++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, equipItemDatas[i]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setEquipData(Immortal<NetData>.instance.EquipItemDatas[i]);
					m_inventorySlotDataList.Add(inventorySlotInData);
					if (listIuid != null && listIuid.Contains(inventorySlotInData.Iuid))
					{
						inventorySlotInData.isSelected = true;
					}
				}
			}
			break;
		case eInvenTabType.Etc:
			for (int num2 = 0; num2 < itemDatas.Count; num2++)
			{
				if (UIHelper.CheckInventoryFilterItem(nCurrentFilter, itemDatas[num2]))
				{
					inventorySlotInData = new InventorySlotInData();
					inventorySlotInData.setItemData(Immortal<NetData>.instance.ItemDatas[num2]);
					m_inventorySlotDataList.Add(inventorySlotInData);
					// On the Etc tab, stackable items are preselected by item index rather than by
					// a unique id.
					if (listIuid != null && listIuid.Contains(inventorySlotInData.itemIdx))
					{
						inventorySlotInData.isSelected = true;
					}
				}
			}
			break;
		}
		sortInventory();
	}

	/// <summary>
	/// Sorts by type rank first: Equip 0, ETC_Usable 1, ETC_UnUsable 2, Event 3, and any other type
	/// 99. Pairs with the same rank then use the tie-breakers for their kind. The comparer returns
	/// 0 only when every key is equal.
	/// </summary>
	private void sortInventory(eEquipSlotType PriorityType = eEquipSlotType.Max)
	{
		m_inventorySlotDataList.Sort(delegate(InventorySlotInData slot1, InventorySlotInData slot2)
		{
			byte typeRank1 = slot1.getItemType;
			byte typeRank2 = slot2.getItemType;
			switch ((eItemType)slot1.getItemType)
			{
			case eItemType.Equip:
				typeRank1 = 0;
				break;
			case eItemType.ETC_Usable:
				typeRank1 = 1;
				break;
			case eItemType.ETC_UnUsable:
				typeRank1 = 2;
				break;
			case eItemType.Event:
				typeRank1 = 3;
				break;
			default:
				typeRank1 = 99;
				break;
			}
			switch ((eItemType)slot2.getItemType)
			{
			case eItemType.Equip:
				typeRank2 = 0;
				break;
			case eItemType.ETC_Usable:
				typeRank2 = 1;
				break;
			case eItemType.ETC_UnUsable:
				typeRank2 = 2;
				break;
			case eItemType.Event:
				typeRank2 = 3;
				break;
			default:
				typeRank2 = 99;
				break;
			}
			if (typeRank1 < typeRank2)
			{
				return -1;
			}
			if (typeRank1 > typeRank2)
			{
				return 1;
			}
			// For two pieces of equipment: if either one is in the Start slot, the larger eSlot
			// comes first. Otherwise eSlot ascending, then higher Tier, then higher enchant, then
			// lower table itemId. PriorityType only takes part when it is passed as something
			// other than Max.
			if (slot1.EquipData != null && slot2.EquipData != null)
			{
				if (slot1.EquipData.eSlot == eEquipMountSlot.Start || slot2.EquipData.eSlot == eEquipMountSlot.Start)
				{
					if (slot1.EquipData.eSlot > slot2.EquipData.eSlot)
					{
						return -1;
					}
					if (slot1.EquipData.eSlot < slot2.EquipData.eSlot)
					{
						return 1;
					}
					if (PriorityType != eEquipSlotType.Max && slot1.eEquipAbleSlot != slot2.eEquipAbleSlot)
					{
						if (slot1.eEquipAbleSlot == PriorityType)
						{
							return -1;
						}
						if (slot2.eEquipAbleSlot == PriorityType)
						{
							return 1;
						}
					}
				}
				if (slot1.EquipData.eSlot < slot2.EquipData.eSlot)
				{
					return -1;
				}
				if (slot1.EquipData.eSlot > slot2.EquipData.eSlot)
				{
					return 1;
				}
				if (slot1.Tier > slot2.Tier)
				{
					return -1;
				}
				if (slot1.Tier < slot2.Tier)
				{
					return 1;
				}
				if (slot1.EquipData.nEnchant > slot2.EquipData.nEnchant)
				{
					return -1;
				}
				if (slot1.EquipData.nEnchant < slot2.EquipData.nEnchant)
				{
					return 1;
				}
				if (slot1.EquipData.EquipmenTable.itemId < slot2.EquipData.EquipmenTable.itemId)
				{
					return -1;
				}
				if (slot1.EquipData.EquipmenTable.itemId > slot2.EquipData.EquipmenTable.itemId)
				{
					return 1;
				}
			}
			else if ((eItemType)slot1.getItemType == eItemType.ETC_Usable && (eItemType)slot2.getItemType == eItemType.ETC_Usable)
			{
				// Usable items are ranked by group in this order: GachaTicket, EllaBless,
				// HealPotion, SpeedPotion, TransPotion, MakingDesign, then every other group. Ties
				// go to the higher Tier, then to the lower itemIdx.
				byte usableRank1 = slot1.getItemGroup;
				byte usableRank2 = slot2.getItemGroup;
				switch ((eETC_Usable)usableRank1)
				{
				case eETC_Usable.GachaTicket:
					usableRank1 = 0;
					break;
				case eETC_Usable.EllaBless:
					usableRank1 = 1;
					break;
				case eETC_Usable.HealPotion:
					usableRank1 = 2;
					break;
				case eETC_Usable.SpeedPotion:
					usableRank1 = 3;
					break;
				case eETC_Usable.TransPotion:
					usableRank1 = 4;
					break;
				case eETC_Usable.MakingDesign:
					usableRank1 = 5;
					break;
				default:
					usableRank1 = 99;
					break;
				}
				switch ((eETC_Usable)usableRank2)
				{
				case eETC_Usable.GachaTicket:
					usableRank2 = 0;
					break;
				case eETC_Usable.EllaBless:
					usableRank2 = 1;
					break;
				case eETC_Usable.HealPotion:
					usableRank2 = 2;
					break;
				case eETC_Usable.SpeedPotion:
					usableRank2 = 3;
					break;
				case eETC_Usable.TransPotion:
					usableRank2 = 4;
					break;
				case eETC_Usable.MakingDesign:
					usableRank2 = 5;
					break;
				default:
					usableRank2 = 99;
					break;
				}
				if (usableRank1 < usableRank2)
				{
					return -1;
				}
				if (usableRank1 > usableRank2)
				{
					return 1;
				}
				if (slot1.Tier > slot2.Tier)
				{
					return -1;
				}
				if (slot1.Tier < slot2.Tier)
				{
					return 1;
				}
				if (slot1.itemIdx < slot2.itemIdx)
				{
					return -1;
				}
				if (slot1.itemIdx > slot2.itemIdx)
				{
					return 1;
				}
			}
			else if ((eItemType)slot1.getItemType == eItemType.ETC_UnUsable && (eItemType)slot2.getItemType == eItemType.ETC_UnUsable)
			{
				// Unusable items are ranked by group in this order: EquipEnchantScroll,
				// SkillEnchantScroll, Alchemy_Material, ETC, then every other group. Ties go to
				// the higher Tier, then to the lower itemIdx.
				byte unusableRank1 = slot1.getItemGroup;
				byte unusableRank2 = slot2.getItemGroup;
				switch ((eETC_UnUsable)unusableRank1)
				{
				case eETC_UnUsable.EquipEnchantScroll:
					unusableRank1 = 0;
					break;
				case eETC_UnUsable.SkillEnchantScroll:
					unusableRank1 = 1;
					break;
				case eETC_UnUsable.Alchemy_Material:
					unusableRank1 = 2;
					break;
				case eETC_UnUsable.ETC:
					unusableRank1 = 3;
					break;
				default:
					unusableRank1 = 99;
					break;
				}
				switch ((eETC_UnUsable)unusableRank2)
				{
				case eETC_UnUsable.EquipEnchantScroll:
					unusableRank2 = 0;
					break;
				case eETC_UnUsable.SkillEnchantScroll:
					unusableRank2 = 1;
					break;
				case eETC_UnUsable.Alchemy_Material:
					unusableRank2 = 2;
					break;
				case eETC_UnUsable.ETC:
					unusableRank2 = 3;
					break;
				default:
					unusableRank2 = 99;
					break;
				}
				if (unusableRank1 < unusableRank2)
				{
					return -1;
				}
				if (unusableRank1 > unusableRank2)
				{
					return 1;
				}
				if (slot1.Tier > slot2.Tier)
				{
					return -1;
				}
				if (slot1.Tier < slot2.Tier)
				{
					return 1;
				}
				if (slot1.itemIdx < slot2.itemIdx)
				{
					return -1;
				}
				if (slot1.itemIdx > slot2.itemIdx)
				{
					return 1;
				}
			}
			else
			{
				// Every other pair with the same type rank sorts by raw item group in descending
				// order, then by higher Tier, then by lower itemIdx.
				if (slot1.getItemGroup < slot2.getItemGroup)
				{
					return 1;
				}
				if (slot1.getItemGroup > slot2.getItemGroup)
				{
					return -1;
				}
				if (slot1.Tier > slot2.Tier)
				{
					return -1;
				}
				if (slot1.Tier < slot2.Tier)
				{
					return 1;
				}
				if (slot1.itemIdx < slot2.itemIdx)
				{
					return -1;
				}
				if (slot1.itemIdx > slot2.itemIdx)
				{
					return 1;
				}
			}
			return 0;
		});
	}

	/// <summary>
	/// Linear search that returns the index of the first entry with this item index. It returns -1
	/// if there is no match or the list was never created.
	/// </summary>
	private int getItemIdxInDrawList(uint nItemIdx)
	{
		int result = -1;
		if (m_inventorySlotDataList == null)
		{
			return result;
		}
		for (int i = 0; i < m_inventorySlotDataList.Count; i++)
		{
			if (nItemIdx == m_inventorySlotDataList[i].itemIdx)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Works out the slot count and then creates or refreshes the paging grid. Take the count as at
	/// least 60, round it up to a full row of 6, then add padding rows. For example 65 becomes 65 +
	/// (12 - 5) = 72, and 60 becomes 60 + 12 = 72, so each draw has at least seven empty slots at
	/// the end.
	/// </summary>
	private void setListDraw(bool isReset = false)
	{
		if (60 > m_inventorySlotDataList.Count)
		{
			nSlotCount = 60;
		}
		else
		{
			nSlotCount = m_inventorySlotDataList.Count;
		}
		nSlotCount += 12 - nSlotCount % 6;
		// Tutorial reordering runs after sorting and just before drawing, so during the prologue
		// the item it picks stays in the first slot.
		TutorialSortting();
		// The first draw loads the slot prefab and builds the paging panel. Later draws only
		// resize it through NowCreate.
		if (inven_paging == null)
		{
			GameObject original = Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject;
			inven_paging = ObjectPaging.CreatePagingPanel(invenScrollView.gameObject, invenGrid.gameObject, original, 6, 48, nSlotCount, 0f, callbackPaging);
		}
		else
		{
			// A reset stops the scroll momentum and spring before moving the panel back to the
			// origin, so the scroll view does not drift after it is repositioned.
			if (isReset || 60 > nPrevSlotCnt)
			{
				invenScrollView.currentMomentum = Vector3.zero;
				invenScrollView.DisableSpring();
				invenScrollView.SetPanelPos(Vector3.zero);
			}
			inven_paging.NowCreate(nSlotCount);
		}
		invenScrollView.enabled = true;
		nPrevSlotCnt = nSlotCount;
	}

	/// <summary>
	/// Paging callback for one slot. Indexes past the data but below nSlotCount are shown as empty
	/// slots, and indexes from nSlotCount on have their centre hidden. Slots can only be selected
	/// on the Enchant, Extraction and Sell main tabs.
	/// </summary>
	private void callbackPaging(int nIdx, GameObject go)
	{
		// Marks the slot object named "InventorySlot_1" as the tutorial target while a tutorial is
		// active.
		if (TutorialMgr.TutorialActive && go.name == "InventorySlot_1")
		{
			go.tag = "TUTORIAL_TARGET_PANEL";
		}
		InventorySlot component = go.GetComponent<InventorySlot>();
		if (m_inventorySlotDataList.Count <= nIdx)
		{
			if (nIdx < nSlotCount)
			{
				component.SetActiveCenter(true);
				component.SetData(null, 0.9f, false, true, null, null, null);
			}
			else
			{
				component.SetActiveCenter(false);
			}
		}
		else
		{
			component.SetActiveCenter(true);
			bool withSelect = (parentPanel.selectMainTabIdx == AdministerPanel.AdministerMainTab.Enchant || parentPanel.selectMainTabIdx == AdministerPanel.AdministerMainTab.Extraction || parentPanel.selectMainTabIdx == AdministerPanel.AdministerMainTab.Sell) ? true : false;
			component.SetUseEquipMark(true);
			component.SetData(m_inventorySlotDataList[nIdx], 0.9f, withSelect, true, InvenSlotOnclick, InvenSlotLongtouchStart, InvenSlotLongtouchEnd);
		}
	}

	/// <summary>
	/// Switches the bottom bar by main tab: the weight bar for Inventory, tier batch buttons for
	/// Enchant, Extraction and Sell, and nothing otherwise. The tier buttons start at tier 2 on
	/// Enchant (num = 2) and at tier 1 on Extraction and Sell, so with three buttons they are 2, 3,
	/// 4 on Enchant and 1, 2, 3 on Sell.
	/// </summary>
	public void updateRitghtBottom()
	{
		int num = 1;
		UIParameter uIParameter = null;
		switch (parentPanel.selectMainTabIdx)
		{
		case AdministerPanel.AdministerMainTab.Inventory:
			goBottom_NormalMode.SetActive(true);
			goBottom_BatchSelect_TierMode.SetActive(false);
			UpdateNormalBottom();
			break;
		case AdministerPanel.AdministerMainTab.Enchant:
			goBottom_NormalMode.SetActive(false);
			goBottom_BatchSelect_TierMode.SetActive(true);
			num = 2;
			for (int j = 0; j < btnTierSelect.Length; j++)
			{
				UIEventListener.Get(btnTierSelect[j]).onClick = onclickBatchTierSelect;
				uIParameter = UIParameter.Get(btnTierSelect[j]);
				uIParameter.intValue = j + num;
				sprTierIcon[j].spriteName = UIMgr.GetTierIcon((uint)uIParameter.intValue);
			}
			break;
		case AdministerPanel.AdministerMainTab.Extraction:
		case AdministerPanel.AdministerMainTab.Sell:
			goBottom_NormalMode.SetActive(false);
			goBottom_BatchSelect_TierMode.SetActive(true);
			for (int i = 0; i < btnTierSelect.Length; i++)
			{
				UIEventListener.Get(btnTierSelect[i]).onClick = onclickBatchTierSelect;
				uIParameter = UIParameter.Get(btnTierSelect[i]);
				uIParameter.intValue = i + num;
				sprTierIcon[i].spriteName = UIMgr.GetTierIcon((uint)uIParameter.intValue);
			}
			break;
		default:
			goBottom_NormalMode.SetActive(false);
			goBottom_BatchSelect_TierMode.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Shows current weight against the PVE weight stat, which is cut to a whole number by the uint
	/// cast. For example 150 of 200 gives 0.75, shown as "75.0% (150/200)", and the slider is set
	/// to 0.75.
	/// </summary>
	public void UpdateNormalBottom()
	{
		uint num = (uint)Immortal<NetData>.instance.MainUnit._CharStatInfo[eStatusType.PVE].fWeight;
		int num2 = Immortal<NetData>.instance._nCurrentWeight;
		float value = (float)num2 / (float)num;
		label_weightValue.text = string.Format("{0}% ({1}/{2})", (value * 100f).ToString("F1"), num2.ToString("N0"), num.ToString("N0"));
		slider_Weight.value = value;
	}

	/// <summary>
	/// Picks the best item for each mount slot from 1 to 17. Only items of that slot's equip type
	/// are considered, and they must be out of storage, fit the main unit's class, be at or under
	/// its level and not be picked already. The currently mounted item is the starting candidate.
	/// </summary>
	public void onClick_AutoApply(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		Immortal<TutorialMgr>.instance.TutorialComplete(0u, 100404);
		Immortal<TutorialMgr>.instance.TutorialComplete(0u, 101106);
		List<NetData.EquipItemData> equipItemDatas = Immortal<NetData>.instance.EquipItemDatas;
		dicEquipList.Clear();
		for (int i = 1; i < 18; i++)
		{
			eEquipSlotType equipAbleSlotType = UIMgr.getEquipAbleSlotType((eEquipMountSlot)i);
			NetData.EquipItemData mountItem = Immortal<NetData>.instance.GetMountItem((eEquipMountSlot)i);
			if (mountItem != null && !dicEquipList.ContainsValue(mountItem))
			{
				dicEquipList[(eEquipMountSlot)i] = mountItem;
			}
			for (int j = 0; j < equipItemDatas.Count; j++)
			{
				if (equipAbleSlotType != (eEquipSlotType)equipItemDatas[j].EquipmenTable.itemGroup || equipItemDatas[j].isStorage || !UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)equipItemDatas[j].EquipmenTable.classType) || Immortal<NetData>.instance.MainUnit.nLv < equipItemDatas[j].EquipmenTable.reqLevel || dicEquipList.ContainsValue(equipItemDatas[j]))
				{
					continue;
				}
				// A candidate replaces the current pick only if it is strictly better on the first
				// key that differs: tier, then item category, then enchant, then blessing. If
				// every key is equal, the earlier pick is kept.
				if (dicEquipList.ContainsKey((eEquipMountSlot)i))
				{
					if (dicEquipList[(eEquipMountSlot)i].EquipmenTable.itemTier > equipItemDatas[j].EquipmenTable.itemTier)
					{
						continue;
					}
					if (dicEquipList[(eEquipMountSlot)i].EquipmenTable.itemTier < equipItemDatas[j].EquipmenTable.itemTier)
					{
						dicEquipList[(eEquipMountSlot)i] = equipItemDatas[j];
						continue;
					}
					if (dicEquipList[(eEquipMountSlot)i].EquipmenTable.itemCategory > equipItemDatas[j].EquipmenTable.itemCategory)
					{
						continue;
					}
					if (dicEquipList[(eEquipMountSlot)i].EquipmenTable.itemCategory < equipItemDatas[j].EquipmenTable.itemCategory)
					{
						dicEquipList[(eEquipMountSlot)i] = equipItemDatas[j];
						continue;
					}
					if (dicEquipList[(eEquipMountSlot)i].nEnchant > equipItemDatas[j].nEnchant)
					{
						continue;
					}
					if (dicEquipList[(eEquipMountSlot)i].nEnchant < equipItemDatas[j].nEnchant)
					{
						dicEquipList[(eEquipMountSlot)i] = equipItemDatas[j];
						continue;
					}
					int num = (dicEquipList[(eEquipMountSlot)i].isBlessing ? 1 : 0);
					int num2 = (equipItemDatas[j].isBlessing ? 1 : 0);
					if (num > num2)
					{
						continue;
					}
					if (num < num2)
					{
						dicEquipList[(eEquipMountSlot)i] = equipItemDatas[j];
						continue;
					}
				}
				else
				{
					dicEquipList[(eEquipMountSlot)i] = equipItemDatas[j];
				}
			}
		}
		// Drops picks for items that are already mounted (nonzero eSlot). If the slot where that
		// item sits also has a pick, that pick moves to this key. Each pass removes exactly one
		// entry, so the loop ends. The break is needed because the dictionary changes while it is
		// being enumerated, and the enumeration is restarted.
		bool loop = true;
		while (loop)
		{
			loop = false;
			Dictionary<eEquipMountSlot, NetData.EquipItemData>.Enumerator enumerator2 = dicEquipList.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				eEquipMountSlot key = enumerator2.Current.Key;
				eEquipMountSlot eSlot = enumerator2.Current.Value.eSlot;
				if (eSlot != 0)
				{
					dicEquipList.Remove(enumerator2.Current.Key);
					if (dicEquipList.ContainsKey(eSlot))
					{
						dicEquipList[key] = dicEquipList[eSlot];
						dicEquipList.Remove(eSlot);
					}
					loop = true;
					break;
				}
			}
		}
		// Only unmounted items are left, so slots whose mounted item is still the best send no
		// request.
		if (dicEquipList.Count > 0)
		{
			ProtocallLoop();
		}
	}

	/// <summary>
	/// After a delay of 0.2f from TempCoroutine.FrameDelay, sends the equip request for the first
	/// pending entry only. The next one is sent from the success callback, so only one request is
	/// in flight at a time.
	/// </summary>
	private void ProtocallLoop()
	{
		TempCoroutine.instance.FrameDelay(0.2f, delegate
		{
			Dictionary<eEquipMountSlot, NetData.EquipItemData>.Enumerator enumerator = dicEquipList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				sendProtocall_Equip(enumerator.Current.Key, enumerator.Current.Value.nIuid);
				break;
			}
		});
	}

	/// <summary>
	/// Shows the indicator while the request runs. On success the slot leaves dicEquipList and the
	/// chain goes on until the dictionary is empty. On a ResError reply a popup shows the error
	/// code and the chain stops, leaving the remaining entries in dicEquipList until the next
	/// auto-apply clears it.
	/// </summary>
	private void sendProtocall_Equip(eEquipMountSlot eMountSlot, ulong uGsn)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.EquipItem(eMountSlot, uGsn, delegate(object message)
		{
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup(string.Empty, "아이템 장착 실패 : " + (message as darkload_common_info.ResError).eError, delegate
				{
				}, null, string.Empty, string.Empty);
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			}
			else
			{
				Immortal<SoundHelper>.instance.PlaySound("ui_itemmounting", "UI");
				dicEquipList.Remove(eMountSlot);
				if (dicEquipList.Count > 0)
				{
					ProtocallLoop();
				}
				else
				{
					Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				}
			}
		});
	}

	/// <summary>
	/// Marks every unselected slot of the clicked tier, then passes them to the parent. Each entry
	/// the parent returns is unmarked again before the redraw.
	/// </summary>
	public void onclickBatchTierSelect(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		int nSelectTier = UIParameter.Get(go).intValue;
		List<InventorySlotInData> batchTierSelectList = GetBatchTierSelectList(nSelectTier);
		batchTierSelectList = parentPanel.selectDataList(batchTierSelectList);
		if (batchTierSelectList == null || batchTierSelectList.Count <= 0)
		{
			setListDraw();
			return;
		}
		for (int i = 0; i < batchTierSelectList.Count; i++)
		{
			batchTierSelectList[i].isSelected = false;
		}
		setListDraw();
	}

	/// <summary>
	/// Collects entries of the given tier that are not selected yet, optionally marking them as
	/// selected. Equipment is included only when its table itemCategory is 1, while non-equipment
	/// entries are checked by tier alone.
	/// </summary>
	public List<InventorySlotInData> GetBatchTierSelectList(int nSelectTier, bool withSelect = true, bool withRedraw = false)
	{
		List<InventorySlotInData> list = new List<InventorySlotInData>();
		for (int i = 0; i < m_inventorySlotDataList.Count; i++)
		{
			if (m_inventorySlotDataList[i].EquipData != null && m_inventorySlotDataList[i].EquipData.EquipmenTable.itemCategory != 1)
			{
				continue;
			}
			if (m_inventorySlotDataList[i].Tier == nSelectTier && !m_inventorySlotDataList[i].isSelected)
			{
				list.Add(m_inventorySlotDataList[i]);
				if (withSelect)
				{
					m_inventorySlotDataList[i].isSelected = true;
				}
			}
		}
		if (withRedraw)
		{
			setListDraw();
		}
		return list;
	}

	/// <summary>
	/// Sends the selection change to the equipment path (matched by Iuid) or to the stackable item
	/// path (matched by itemIdx). A null slot or a slot with no data is ignored.
	/// </summary>
	public void SetInvenSlotSelect(InventorySlot slot, bool isSelect)
	{
		if (!(slot != null) || slot.InData == null)
		{
			return;
		}
		if (slot.InData.EquipData != null)
		{
			SetInvenSlotSelect_Equip(slot.InData.Iuid, isSelect);
		}
		else if (slot.InData.ItemData != null)
		{
			SetInvenSlotSelect_Item(slot.InData.itemIdx, isSelect);
		}
	}

	/// <summary>
	/// Updates only the first entry with this Iuid and redraws once. If nothing matches, nothing is
	/// redrawn.
	/// </summary>
	public void SetInvenSlotSelect_Equip(ulong Iuid, bool isSelect)
	{
		for (int i = 0; i < m_inventorySlotDataList.Count; i++)
		{
			if (m_inventorySlotDataList[i].Iuid == Iuid)
			{
				m_inventorySlotDataList[i].isSelected = isSelect;
				setListDraw();
				break;
			}
		}
	}

	/// <summary>
	/// Updates only the first entry with this item index and redraws once. If nothing matches,
	/// nothing is redrawn.
	/// </summary>
	public void SetInvenSlotSelect_Item(uint itemIdx, bool isSelect)
	{
		for (int i = 0; i < m_inventorySlotDataList.Count; i++)
		{
			if (m_inventorySlotDataList[i].itemIdx == itemIdx)
			{
				m_inventorySlotDataList[i].isSelected = isSelect;
				setListDraw();
				break;
			}
		}
	}

	public void SetInvenDetailPanel(InventorySlot slot)
	{
		if (slot != null && slot.InData != null)
		{
			SetInvenDetailPanel(slot.InData);
		}
	}

	/// <summary>
	/// Creates the detail panel from the parent's prefab the first time it is needed and reuses it
	/// afterwards.
	/// </summary>
	public void SetInvenDetailPanel(InventorySlotInData inData)
	{
		if (inData == null)
		{
			return;
		}
		if (ItemDetailPanel == null)
		{
			ItemDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(ItemDetailPanelParent, parentPanel.DetailPanelPref);
		}
		ItemDetailPanel.SetDetailInfo(inData, parentPanel);
	}

	private void InvenSlotOnclick(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		parentPanel.InvenSlotOnclick(go);
	}

	private void InvenSlotLongtouchStart(GameObject go)
	{
		parentPanel.InvenSlotLongTouchStart(go);
	}

	private void InvenSlotLongtouchEnd(GameObject go)
	{
		parentPanel.InvenSlotLongTouchEnd(go);
	}

	/// <summary>
	/// During the prologue, moves one entry to the front for chapters 4, 9, 11 and 19. Each chapter
	/// looks for the first entry matching its own test: an unmounted tier-1 group-1 item, the
	/// tutorial's enchant weapon by unique id, the same tier-1 item at enchant 9 or above, or an
	/// unmounted tier-2 group-1 item with makingFlag 1. If nothing matches, the order is left as it
	/// is.
	/// </summary>
	private void TutorialSortting()
	{
		if (PrologueMgr.PrologueActive())
		{
			if (Immortal<PrologueMgr>.instance.NowChapter() == 4)
			{
				InventorySlotInData inventorySlotInData = null;
				for (int i = 0; i < m_inventorySlotDataList.Count; i++)
				{
					if (m_inventorySlotDataList[i].EquipData != null && m_inventorySlotDataList[i].EquipData.eSlot == eEquipMountSlot.Start && m_inventorySlotDataList[i].EquipData.EquipmenTable.itemGroup == 1 && m_inventorySlotDataList[i].EquipData.EquipmenTable.itemTier == 1)
					{
						inventorySlotInData = m_inventorySlotDataList[i];
						m_inventorySlotDataList.RemoveAt(i);
						break;
					}
				}
				if (inventorySlotInData != null)
				{
					m_inventorySlotDataList.Insert(0, inventorySlotInData);
				}
				return;
			}
			if (Immortal<PrologueMgr>.instance.NowChapter() == 9)
			{
				ulong enchantWeaponGsn = Immortal<TutorialMgr>.instance.EnchantWeapon(1);
				if (Immortal<PrologueMgr>.instance.NowChapter() == 9)
				{
					InventorySlotInData inventorySlotInData2 = null;
					for (int j = 0; j < m_inventorySlotDataList.Count; j++)
					{
						if (m_inventorySlotDataList[j].EquipData != null && m_inventorySlotDataList[j].EquipData.nIuid == enchantWeaponGsn)
						{
							inventorySlotInData2 = m_inventorySlotDataList[j];
							m_inventorySlotDataList.RemoveAt(j);
							break;
						}
					}
					if (inventorySlotInData2 != null)
					{
						m_inventorySlotDataList.Insert(0, inventorySlotInData2);
					}
				}
				return;
			}
			if (Immortal<PrologueMgr>.instance.NowChapter() == 11)
			{
				InventorySlotInData inventorySlotInData3 = null;
				for (int k = 0; k < m_inventorySlotDataList.Count; k++)
				{
					if (m_inventorySlotDataList[k].EquipData != null && m_inventorySlotDataList[k].EquipData.eSlot == eEquipMountSlot.Start && m_inventorySlotDataList[k].EquipData.EquipmenTable.itemGroup == 1 && m_inventorySlotDataList[k].EquipData.EquipmenTable.itemTier == 1 && m_inventorySlotDataList[k].EquipData.nEnchant >= 9)
					{
						inventorySlotInData3 = m_inventorySlotDataList[k];
						m_inventorySlotDataList.RemoveAt(k);
						break;
					}
				}
				if (inventorySlotInData3 != null)
				{
					m_inventorySlotDataList.Insert(0, inventorySlotInData3);
				}
				return;
			}
			if (Immortal<PrologueMgr>.instance.NowChapter() == 19)
			{
				InventorySlotInData inventorySlotInData4 = null;
				for (int l = 0; l < m_inventorySlotDataList.Count; l++)
				{
					if (m_inventorySlotDataList[l].EquipData != null && m_inventorySlotDataList[l].EquipData.eSlot == eEquipMountSlot.Start && m_inventorySlotDataList[l].EquipData.EquipmenTable.itemGroup == 1 && m_inventorySlotDataList[l].EquipData.EquipmenTable.itemTier == 2 && m_inventorySlotDataList[l].EquipData.EquipmenTable.makingFlag == 1)
					{
						inventorySlotInData4 = m_inventorySlotDataList[l];
						m_inventorySlotDataList.RemoveAt(l);
						break;
					}
				}
				if (inventorySlotInData4 != null)
				{
					m_inventorySlotDataList.Insert(0, inventorySlotInData4);
				}
			}
		}
	}
}
