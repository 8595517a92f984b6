/*
 * Shows a tabbed, filtered and sorted grid of reward items that can be previewed, with a detail
 * panel for the selected item. A caller passes the tab set and the full reward list through
 * SetRewardPanel; LateInit then builds the grid and can open the detail panel for an item id given
 * in the panel parameters. Every rebuild runs in the same order: SetCurrentFilter merges the
 * default filter with the active tab's bit, setListData copies the matching entries of
 * _allDataList into m_inventorySlotDataList and sorts them, and setListDraw sizes the paged grid.
 * The paging component then calls callbackPaging for each visible slot, which reads
 * m_inventorySlotDataList and nSelectItemId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RewardPreviewPanel : UIBasePanel
{
	private const int itemColumCnt = 6;
	private const int defaultItemCount = 30;
	/// <summary>
	/// Tabs that are currently visible, in display order; each value is also used as an index into
	/// TabBtns.
	/// </summary>
	private eInvenTabType[] NowTabTypeArr;
	public UILabel label_Title;
	public GameObject goCloseBtn;
	public GameObject[] TabBtns;
	private GameObject[] TabFocusSpr;
	private UILabel[] labelTabBtns;
	public GameObject goDetailParent;
	private Administer_ItemDetailPanel itemDetailPanel;
	public UIGrid tabGrid;
	public UIScrollView invenScrollView;
	public UIGrid invenGrid;
	private ObjectPaging inven_paging;
	/// <summary>
	/// Number of grid slots drawn, including empty filler slots; computed in setListDraw.
	/// </summary>
	private int nSlotCount;
	/// <summary>
	/// Complete reward list from SetRewardPanel; it is only read and is never changed here.
	/// </summary>
	private List<InventorySlotInData> _allDataList;
	/// <summary>
	/// Filtered and sorted view of _allDataList for the active tab; it is reused and cleared on
	/// each rebuild.
	/// </summary>
	private List<InventorySlotInData> m_inventorySlotDataList;
	public eInvenTabType m_eSelectInvenTab;
	/// <summary>
	/// Filter bits that persist across tab changes; nCurrentFilter is rebuilt from this value plus
	/// the tab's own bit.
	/// </summary>
	private int nDefaultFilter;
	private int nCurrentFilter;
	/// <summary>
	/// Item id shown as selected in the grid; 0 means no selection.
	/// </summary>
	private uint nSelectItemId;
	public override void Init()
	{
		base.Init();
		this.label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70325u).title;
		// Must run before setBaseLabel, because this call creates the labelTabBtns array that
		// setBaseLabel writes into.
		this.initTabFocusSpr();
		this.setBaseLabel();
		if (this.itemDetailPanel == null)
		{
			// The detail panel is instantiated only once; later Init calls reuse the existing
			// instance.
			this.itemDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(this.goDetailParent, (Resources.Load("UI/Administer/Administer_ItemDetailPanel") as GameObject), null);
		}
		// Closing the detail panel closes this whole preview panel, not just the detail view.
		this.itemDetailPanel.SetCloseCallback(new Action<GameObject>(this.OnClick_Close));
		this.itemDetailPanel.gameObject.SetActive(false);
		UIEventListener.Get(this.goCloseBtn).onClick = new UIEventListener.VoidDelegate(this.OnClick_Close);
	}
	private void OnClick_Close(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
		this.Close();
	}
	public override void LateInit()
	{
		base.LateInit();
		this.nDefaultFilter = 0;
		this.nSelectItemId = 0u;
		if (this.parameters.Length > 0)
		{
			// The first panel parameter is read as the item id to preselect and show in the detail
			// panel.
			this.nSelectItemId = (uint)this.parameters[0];
		}
		this.initInventoryList();
		if (this.nSelectItemId != 0u)
		{
			int itemIdxInDrawList = this.getItemIdxInDrawList(this.nSelectItemId);
			// The detail panel opens only if the item survived the current tab's filter; an id
			// that is not in the drawn list leaves it hidden.
			if (this.itemDetailPanel != null && this.m_inventorySlotDataList != null && itemIdxInDrawList > -1 && this.m_inventorySlotDataList.Count > itemIdxInDrawList)
			{
				this.itemDetailPanel.gameObject.SetActive(true);
				this.itemDetailPanel.SetDetailInfo(this.m_inventorySlotDataList[itemIdxInDrawList], null, true);
			}
		}
		Vector3 localPosition = base.transform.localPosition;
		// Moves the panel 200 units toward the camera on z, relative to its current position.
		localPosition.z -= 200f;
		base.transform.localPosition = localPosition;
	}
	public override PrevReturnType Prev()
	{
		this.Close();
		// Back navigation closes this panel itself and reports that nothing else should handle it.
		return PrevReturnType.Not;
	}
	public void addFilter(int nFilter)
	{
		this.nDefaultFilter |= nFilter;
	}
	public void deleteFilter(int nFilter)
	{
		// Clears exactly the bits of nFilter that are set. For example, with a default of 11
		// (1011) and nFilter 3 (0011), it computes 11 - 3 = 8 (1000). Bits that are not already
		// set are left alone, unlike a plain subtraction.
		this.nDefaultFilter -= (this.nDefaultFilter & nFilter);
	}
	private void setBaseLabel()
	{
		// Relies on at least seven tab buttons existing, at indices 0 to 6.
		this.labelTabBtns[0].text = Immortal<LowDataMgr>.instance.GetLocale(15001u).title;
		this.labelTabBtns[1].text = Immortal<LowDataMgr>.instance.GetLocale(15002u).title;
		this.labelTabBtns[2].text = Immortal<LowDataMgr>.instance.GetLocale(15003u).title;
		this.labelTabBtns[3].text = Immortal<LowDataMgr>.instance.GetLocale(15004u).title;
		this.labelTabBtns[4].text = Immortal<LowDataMgr>.instance.GetLocale(15005u).title;
		this.labelTabBtns[5].text = Immortal<LowDataMgr>.instance.GetLocale(15006u).title;
		this.labelTabBtns[6].text = Immortal<LowDataMgr>.instance.GetLocale(15007u).title;
	}
	private void initTabFocusSpr()
	{
		// Runs only once; SetRewardPanel calls it as well, in case it runs before Init.
		if (this.TabFocusSpr != null)
		{
			return;
		}
		UIParameter uIParameter = null;
		this.TabFocusSpr = new GameObject[this.TabBtns.Length];
		for (int i = 0; i < this.TabBtns.Length; i++)
		{
			UIEventListener.Get(this.TabBtns[i]).onClick = new UIEventListener.VoidDelegate(this.callbackSelectTab);
			uIParameter = UIParameter.Get(this.TabBtns[i]);
			// Stores the button's array index, which callbackSelectTab later casts back to
			// eInvenTabType. Button order must therefore match the enum values.
			uIParameter.intValue = i;
			this.TabFocusSpr[i] = this.TabBtns[i].transform.FindChild("FocusOn").gameObject;
		}
		this.labelTabBtns = new UILabel[this.TabBtns.Length];
		for (int j = 0; j < this.labelTabBtns.Length; j++)
		{
			this.labelTabBtns[j] = this.TabBtns[j].transform.GetComponentInChildren<UILabel>();
		}
	}
	/// <summary>
	/// Stores the reward list and tab set and lays out the tabs. It returns the tab that ends up
	/// selected, which falls back to the first given tab if the previous one is not offered.
	/// </summary>
	public eInvenTabType SetRewardPanel(eInvenTabType[] TabArr, List<InventorySlotInData> RewardDataList)
	{
		this._allDataList = RewardDataList;
		this.initTabFocusSpr();
		this.NowTabTypeArr = TabArr;
		this.refreshTabObj();
		return this.m_eSelectInvenTab;
	}
	private void callbackSelectTab(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		eInvenTabType eInvenTabType = (eInvenTabType)UIParameter.Get(go).intValue;
		if (eInvenTabType == this.m_eSelectInvenTab)
		{
			return;
		}
		this.changeInvenTab(eInvenTabType);
	}
	private void refreshTabObj()
	{
		// Hides every tab and clears its focus state first, so tabs from an earlier call cannot
		// stay visible.
		for (int i = 0; i < this.TabBtns.Length; i++)
		{
			this.TabBtns[i].SetActive(false);
			this.setSelectTabBtn((eInvenTabType)i, false);
		}
		Vector3 localPosition = Vector3.zero;
		int num = 0;
		for (int j = 0; j < this.NowTabTypeArr.Length; j++)
		{
			this.TabBtns[(int)this.NowTabTypeArr[j]].SetActive(true);
			localPosition = this.TabBtns[(int)this.NowTabTypeArr[j]].transform.localPosition;
			// Visible tabs are packed left to right in array order, one grid cell apart, whatever
			// their enum value. For example, tabs {All, Etc} land at x = 0 and x = cellWidth.
			localPosition.x = (float)num * this.tabGrid.cellWidth;
			this.TabBtns[(int)this.NowTabTypeArr[j]].transform.localPosition = localPosition;
			num++;
		}
		bool flag = false;
		for (int k = 0; k < this.NowTabTypeArr.Length; k++)
		{
			if (this.NowTabTypeArr[k] == this.m_eSelectInvenTab)
			{
				flag = true;
				break;
			}
		}
		if (!flag)
		{
			// TabArr must have at least one entry, or this index fails.
			this.m_eSelectInvenTab = this.NowTabTypeArr[0];
		}
		this.setSelectTabBtn(this.m_eSelectInvenTab, true);
	}
	private void setSelectTabBtn(eInvenTabType eTab, bool bActive)
	{
		// Tab values of 7 and above have no button in this panel and are ignored.
		if ((int)eTab >= 7)
		{
			return;
		}
		this.TabFocusSpr[(int)eTab].SetActive(bActive);
		if (bActive)
		{
			this.labelTabBtns[(int)eTab].color = Color.white;
		}
		else
		{
			this.labelTabBtns[(int)eTab].color = UIHelper.BtnDisableColor;
		}
	}
	public void changeInvenTab(eInvenTabType eTab)
	{
		// Reselecting the current tab does nothing, so the list is not rebuilt needlessly.
		if (eTab == this.m_eSelectInvenTab)
		{
			return;
		}
		this.setSelectTabBtn(this.m_eSelectInvenTab, false);
		this.setSelectTabBtn(eTab, true);
		this.m_eSelectInvenTab = eTab;
		this.initInventoryList();
	}
	public void initInventoryList()
	{
		this.SetCurrentFilter();
		this.setListData();
		this.setListDraw(true);
	}
	/// <summary>
	/// Linear search by item id that returns the first match in the drawn list, or -1 if the list
	/// is null or the id is absent.
	/// </summary>
	private int getItemIdxInDrawList(uint nItemIdx)
	{
		int result = -1;
		if (this.m_inventorySlotDataList == null)
		{
			return result;
		}
		for (int i = 0; i < this.m_inventorySlotDataList.Count; i++)
		{
			if (nItemIdx == this.m_inventorySlotDataList[i].itemIdx)
			{
				result = i;
				break;
			}
		}
		return result;
	}
	private void setListDraw(bool isReset = true)
	{
		// Up to 30 entries fill a fixed 30-slot grid. Above that, the count is rounded up to a row
		// of 6. For example, 31 entries give 31 + (6 - 1) = 36 slots. When the count is already a
		// multiple of 6, a full extra row is added: 36 entries give 42 slots.
		if (30 >= this.m_inventorySlotDataList.Count)
		{
			this.nSlotCount = 30;
		}
		else
		{
			this.nSlotCount = this.m_inventorySlotDataList.Count;
			this.nSlotCount += 6 - this.nSlotCount % 6;
		}
		if (this.inven_paging == null)
		{
			this.inven_paging = ObjectPaging.CreatePagingPanel(this.invenScrollView.gameObject, this.invenGrid.gameObject, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject, 6, 36, this.nSlotCount, 0f, new Action<int, GameObject>(this.callbackPaging), ObjectPaging.eScrollType.Vertical, false);
		}
		else
		{
			// On a tab change the scroll is stopped and returned to the top. A redraw with isReset
			// false, as done after a slot click, keeps the current scroll position.
			if (isReset)
			{
				this.invenScrollView.currentMomentum = Vector3.zero;
				this.invenScrollView.DisableSpring();
				this.invenScrollView.SetPanelPos(Vector3.zero);
			}
			this.inven_paging.NowCreate(this.nSlotCount);
		}
		// Scrolling is turned on only when the slots exceed the fixed 30-slot grid.
		this.invenScrollView.enabled = (30 < this.nSlotCount);
	}
	public void SetCurrentFilter()
	{
		// Starts from the default filter on each call, so a previous tab's bit never carries over.
		// The All, Equip and Etc tabs add no bit of their own.
		this.nCurrentFilter = this.nDefaultFilter;
		switch (this.m_eSelectInvenTab)
		{
		case eInvenTabType.NonEquip:
			this.nCurrentFilter |= 1;
			break;
		case eInvenTabType.Weapon:
			this.nCurrentFilter |= 8;
			break;
		case eInvenTabType.Armor:
			this.nCurrentFilter |= 32;
			break;
		case eInvenTabType.Accessories:
			this.nCurrentFilter |= 128;
			break;
		}
	}
	private void setListData()
	{
		if (this.m_inventorySlotDataList == null)
		{
			this.m_inventorySlotDataList = new List<InventorySlotInData>();
		}
		this.m_inventorySlotDataList.Clear();
		switch (this.m_eSelectInvenTab)
		{
		// All takes equipment and plain items, each checked by the matching filter overload. An
		// entry that has both is tested only as equipment.
		case eInvenTabType.All:
			for (int i = 0; i < this._allDataList.Count; i++)
			{
				if (this._allDataList[i].EquipData != null)
				{
					if (!UIHelper.CheckInventoryFilterItem(this.nCurrentFilter, this._allDataList[i].EquipData, 0u, eEquipSlotType.Max))
					{
						continue;
					}
					this.m_inventorySlotDataList.Add(this._allDataList[i]);
				}
				else if (this._allDataList[i].ItemData != null)
				{
					if (!UIHelper.CheckInventoryFilterItem(this.nCurrentFilter, this._allDataList[i].ItemData, 0u))
					{
						continue;
					}
					this.m_inventorySlotDataList.Add(this._allDataList[i]);
				}
			}
			break;
		case eInvenTabType.Equip:
		case eInvenTabType.NonEquip:
		case eInvenTabType.Weapon:
		case eInvenTabType.Armor:
		case eInvenTabType.Accessories:
			// The equipment tabs differ only in the filter bit set in SetCurrentFilter. Here,
			// entries without EquipData are skipped.
			for (int j = 0; j < this._allDataList.Count; j++)
			{
				if (this._allDataList[j].EquipData != null)
				{
					if (!UIHelper.CheckInventoryFilterItem(this.nCurrentFilter, this._allDataList[j].EquipData, 0u, eEquipSlotType.Max))
					{
						continue;
					}
					this.m_inventorySlotDataList.Add(this._allDataList[j]);
				}
			}
			break;
		case eInvenTabType.Etc:
			for (int k = 0; k < this._allDataList.Count; k++)
			{
				if (this._allDataList[k].ItemData != null)
				{
					if (!UIHelper.CheckInventoryFilterItem(this.nCurrentFilter, this._allDataList[k].ItemData, 0u))
					{
						continue;
					}
					this.m_inventorySlotDataList.Add(this._allDataList[k]);
				}
			}
			break;
		}
		this.sortInventory(eEquipSlotType.Max);
	}
	private void sortInventory(eEquipSlotType PriorityType = eEquipSlotType.Max)
	{
		// Entries are ordered first by item-type rank: Equip, ETC_Usable, ETC_UnUsable, Event,
		// then any other type. Ties are then broken by rules specific to each category, falling
		// back to 0 when all keys are equal.
		this.m_inventorySlotDataList.Sort(delegate(InventorySlotInData slot1, InventorySlotInData slot2)
		{
			byte itemType = slot1.getItemType;
			byte itemType2 = slot2.getItemType;
			switch ((eItemType)slot1.getItemType)
			{
			case eItemType.Equip:
				itemType = 0;
				break;
			case eItemType.ETC_Usable:
				itemType = 1;
				break;
			case eItemType.ETC_UnUsable:
				itemType = 2;
				break;
			case eItemType.Event:
				itemType = 3;
				break;
			default:
				itemType = 99;
				break;
			}
			switch ((eItemType)slot2.getItemType)
			{
			case eItemType.Equip:
				itemType2 = 0;
				break;
			case eItemType.ETC_Usable:
				itemType2 = 1;
				break;
			case eItemType.ETC_UnUsable:
				itemType2 = 2;
				break;
			case eItemType.Event:
				itemType2 = 3;
				break;
			default:
				itemType2 = 99;
				break;
			}
			if (itemType < itemType2)
			{
				return -1;
			}
			if (itemType > itemType2)
			{
				return 1;
			}
			// For two equipment entries, the order is higher tier first, then lower slot, then
			// higher enchant, then lower table item id.
			if (slot1.EquipData != null && slot2.EquipData != null)
			{
				if (slot1.Tier > slot2.Tier)
				{
					return -1;
				}
				if (slot1.Tier < slot2.Tier)
				{
					return 1;
				}
				if (slot1.EquipData.eSlot < slot2.EquipData.eSlot)
				{
					return -1;
				}
				if (slot1.EquipData.eSlot > slot2.EquipData.eSlot)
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
				// For two usable items, the order is a fixed group rank (GachaTicket first,
				// MakingDesign last, unlisted groups after), then higher tier, then lower itemIdx.
				byte itemGroup = slot1.getItemGroup;
				byte itemGroup2 = slot2.getItemGroup;
				switch ((eETC_Usable)slot1.getItemGroup)
				{
				case eETC_Usable.GachaTicket:
					itemGroup = 0;
					break;
				case eETC_Usable.EllaBless:
					itemGroup = 1;
					break;
				case eETC_Usable.HealPotion:
					itemGroup = 2;
					break;
				case eETC_Usable.SpeedPotion:
					itemGroup = 3;
					break;
				case eETC_Usable.TransPotion:
					itemGroup = 4;
					break;
				case eETC_Usable.MakingDesign:
					itemGroup = 5;
					break;
				default:
					itemGroup = 99;
					break;
				}
				switch ((eETC_Usable)slot2.getItemGroup)
				{
				case eETC_Usable.GachaTicket:
					itemGroup2 = 0;
					break;
				case eETC_Usable.EllaBless:
					itemGroup2 = 1;
					break;
				case eETC_Usable.HealPotion:
					itemGroup2 = 2;
					break;
				case eETC_Usable.SpeedPotion:
					itemGroup2 = 3;
					break;
				case eETC_Usable.TransPotion:
					itemGroup2 = 4;
					break;
				case eETC_Usable.MakingDesign:
					itemGroup2 = 5;
					break;
				default:
					itemGroup2 = 99;
					break;
				}
				if (itemGroup < itemGroup2)
				{
					return -1;
				}
				if (itemGroup > itemGroup2)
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
				// For two unusable items, the order is a fixed group rank from EquipEnchantScroll
				// to ETC, then higher tier, then lower itemIdx.
				byte itemGroup3 = slot1.getItemGroup;
				byte itemGroup4 = slot2.getItemGroup;
				switch ((eETC_UnUsable)slot1.getItemGroup)
				{
				case eETC_UnUsable.EquipEnchantScroll:
					itemGroup3 = 0;
					break;
				case eETC_UnUsable.SkillEnchantScroll:
					itemGroup3 = 1;
					break;
				case eETC_UnUsable.Alchemy_Material:
					itemGroup3 = 2;
					break;
				case eETC_UnUsable.ETC:
					itemGroup3 = 3;
					break;
				default:
					itemGroup3 = 99;
					break;
				}
				switch ((eETC_UnUsable)slot2.getItemGroup)
				{
				case eETC_UnUsable.EquipEnchantScroll:
					itemGroup4 = 0;
					break;
				case eETC_UnUsable.SkillEnchantScroll:
					itemGroup4 = 1;
					break;
				case eETC_UnUsable.Alchemy_Material:
					itemGroup4 = 2;
					break;
				case eETC_UnUsable.ETC:
					itemGroup4 = 3;
					break;
				default:
					itemGroup4 = 99;
					break;
				}
				if (itemGroup3 < itemGroup4)
				{
					return -1;
				}
				if (itemGroup3 > itemGroup4)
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
				// Any other pair of equal rank is ordered by raw item group in descending order,
				// then higher tier, then lower itemIdx.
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
	private void callbackPaging(int nIdx, GameObject go)
	{
		// During a tutorial, the slot object named InventorySlot_1 is tagged so that tutorial
		// logic can find it.
		if (TutorialMgr.TutorialActive && go.name == "InventorySlot_1")
		{
			go.tag = "TUTORIAL_TARGET_PANEL";
		}
		InventorySlot component = go.GetComponent<InventorySlot>();
		// Indexes past the data but inside nSlotCount are drawn as empty filler slots. Indexes
		// beyond nSlotCount are hidden.
		if (this.m_inventorySlotDataList.Count <= nIdx)
		{
			if (nIdx < this.nSlotCount)
			{
				component.SetActiveCenter(true);
				component.SetData(null, 0.9f, false, true, null, null, null);
			}
			else
			{
				component.SetActiveCenter(false);
			}
			return;
		}
		// The selection flag is recomputed each time a slot is drawn, so it always follows the
		// current nSelectItemId.
		if (this.nSelectItemId == this.m_inventorySlotDataList[nIdx].itemIdx)
		{
			this.m_inventorySlotDataList[nIdx].isSelected = true;
		}
		else
		{
			this.m_inventorySlotDataList[nIdx].isSelected = false;
		}
		component.SetActiveCenter(true);
		component.SetData(this.m_inventorySlotDataList[nIdx], 0.9f, true, true, new Action<GameObject>(this.onclickSlotItem), null, null);
	}
	private void onclickSlotItem(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		InventorySlot component = go.GetComponent<InventorySlot>();
		if (this.itemDetailPanel != null)
		{
			this.itemDetailPanel.gameObject.SetActive(true);
			this.nSelectItemId = component.InData.itemIdx;
			this.itemDetailPanel.SetDetailInfo(component.InData, null, true);
			// Redraws without resetting the scroll so that callbackPaging moves the selection
			// highlight to the clicked item.
			this.setListDraw(false);
		}
	}
}
