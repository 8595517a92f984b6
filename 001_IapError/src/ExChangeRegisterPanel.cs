/*
 * Runs the selling side of the exchange panel. A Register view lets the player pick a tradeable
 * item from a paged inventory grid, set a price and a count, and submit a listing. A Collection
 * view pages through the player's own listings and lets them take one back. Init must run first to
 * localize labels and wire click handlers. LateInit then highlights the inventory tab, fills the
 * grid and resets the sell form. ListInven feeds the inventory pager, SelectItemData holds the
 * chosen item that SetSellInfo clamps and OnClickRegister sends, and OnEnable/OnDisable subscribe
 * to inventory and register-count events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using darkload_common_info;
using landario;
using UnityEngine;

public class ExChangeRegisterPanel : MonoBehaviour
{
	/// <summary>
	/// Tab objects in InvenTabGroup must be named exactly like these members, and the array must be
	/// in the same order, because OnClickLeftTab parses the clicked object's name and SetRightTab
	/// compares array indices with the enum values.
	/// </summary>
	private enum InvenType
	{
		All = 0,
		Normal = 1,
		Equip = 2
	}

	/// <summary>
	/// Same naming and ordering rule as InvenType, applied to LeftTabGroup by OnClickRightTab and
	/// SetLeftTab.
	/// </summary>
	private enum LeftTabType
	{
		Register = 0,
		Collection = 1
	}

	/// <summary>
	/// Starts at Register, the enum default, so the first SetLeftInfo shows the register view.
	/// </summary>
	private ExChangeRegisterPanel.LeftTabType eLeftTabType;

	private const int moreLine = 2;

	private const int itemColumCnt = 6;

	private const int defaultItemCount = 42;

	private const int Default_SellCostValue = 1;

	/// <summary>
	/// Tradeable inventory entries in grid order; PagingCallBack indexes it directly by slot index.
	/// </summary>
	private List<InventorySlotInData> ListInven = new List<InventorySlotInData>();

	private ExChangeRegisterPanel.InvenType eInvenType;

	private ExChangePanel _Parent;

	public GameObject RegisterBase;

	public GameObject CollectionBase;

	public GameObject RightBase;

	public GameObject[] InvenTabGroup;

	public GameObject[] LeftTabGroup;

	public UILabel NameTitleLbl;

	public UILabel AllCountTitleLbl;

	public UILabel LimitLevelTitleLbl;

	public UILabel GetCostLbl;

	public UILabel TradeTimeLbl;

	public GameObject goMinPriceObj;

	public UILabel label_MinPrice_Title;

	public UILabel label_MinPrice_Desc;

	public UILabel label_MinPrice_Value;

	public UILabel label_MinPrice_None;

	public UISprite spr_MinPriceType;

	/// <summary>
	/// The slot showing the item chosen for sale; if the inspector leaves it unset, RightInfoInit
	/// builds it from a resource prefab.
	/// </summary>
	public InventorySlot SelectItemData;

	public UIScrollView ScrollView;

	public UIGrid Grid;

	/// <summary>
	/// Created lazily by the first DrawList and reused afterwards through NowCreate.
	/// </summary>
	private ObjectPaging Paging;

	public GameObject Prefab;

	/// <summary>
	/// Total slot count including empty padding slots, computed in DrawList and read by
	/// PagingCallBack to decide which slots stay visible.
	/// </summary>
	private int nSlotCount;

	/// <summary>
	/// Starts at 0 and is written only when an existing pager is redrawn, so DrawList also snaps
	/// the scroll to the top on the first redraw after the pager is created.
	/// </summary>
	private int nPrevSlotCnt;

	public GameObject SellItemParent;

	public GameObject AllSellBtn;

	public GameObject DevideSellBtn;

	public GameObject SellItemDetailInfoBtn;

	public GameObject RegisterBtn;

	public UILabel SellItemNameLbl;

	public UILabel SellItemMethodTitleLbl;

	public UILabel SellItemAllTitleLbl;

	public UILabel SellItemDescLbl;

	public UILabel SellItemDevideTitleLbl;

	public UILabel SellItemInfoTitleLbl;

	public UILabel SellItemCostValueTitleLbl;

	public UILabel SellItemCountValueTitleLbl;

	public UILabel CurResisterCountLbl;

	public UIInput InputCostValue;

	public UIInput InputCountValue;

	/// <summary>
	/// True for bundle (whole) sale and false for divided sale; OnClickRegister maps it to
	/// Exchange_Bundle or Exchange_Division.
	/// </summary>
	private bool IsAllSellMode = true;

	/// <summary>
	/// Quantity to list; SetSellInfo clamps it to at least 1 while an item is selected, and a
	/// successful registration resets it to 0.
	/// </summary>
	private int SellItemCount;

	/// <summary>
	/// Price per listing, kept between 1 and the TradeMaxPrice config value by SetSellInfo.
	/// </summary>
	private int SellItemCostValue = 1;

	private int SelectCostIdx;

	public GameObject ItemDetailPanelParent;

	public GameObject DetailPanelPref;

	private Administer_ItemDetailPanel ItemDetailPanel;

	public GameObject CollectionCenter;

	public GameObject CollectionPrevPageBtn;

	public GameObject CollectionNextPageBtn;

	public UILabel EmptyCollectionLbl;

	public UILabel PageLbl;

	public UIScrollView CollectionScrollView;

	public UIGrid CollectionGrid;

	private ObjectPaging CollectionPaging;

	public GameObject ExChangeHistoryDataPref;

	/// <summary>
	/// Copy of the current collection page from NetData, refilled by each CreateCollectionList
	/// response.
	/// </summary>
	private List<NetData.ExChangeData> ListExChangeData = new List<NetData.ExChangeData>();

	/// <summary>
	/// Zero-based page of the collection view; the label shows it plus one.
	/// </summary>
	private int PageIdx;

	/// <summary>
	/// Must run before LateInit, because it wires every button and creates SelectItemData, which
	/// LateInit and its callees use without creating it.
	/// </summary>
	public void Init(ExChangePanel parent)
	{
		_Parent = parent;
		((Component)InvenTabGroup[0].transform.FindChild("name")).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(15001u).title;
		((Component)InvenTabGroup[1].transform.FindChild("name")).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(15007u).title;
		((Component)InvenTabGroup[2].transform.FindChild("name")).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(15002u).title;
		((Component)LeftTabGroup[0].transform.FindChild("name")).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83053u).title;
		((Component)LeftTabGroup[1].transform.FindChild("name")).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83054u).title;
		NameTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83007u).title;
		AllCountTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83030u).title;
		LimitLevelTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83008u).title;
		GetCostLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83056u).title;
		TradeTimeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83058u).title;
		EmptyCollectionLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83059u).title;
		// InvenTabGroup buttons switch the inventory filter through OnClickLeftTab, and
		// LeftTabGroup buttons switch between the Register and Collection views through
		// OnClickRightTab.
		for (int i = 0; i < InvenTabGroup.Length; i++)
		{
			UIEventListener.Get(InvenTabGroup[i]).onClick = OnClickLeftTab;
		}
		for (int j = 0; j < LeftTabGroup.Length; j++)
		{
			UIEventListener.Get(LeftTabGroup[j]).onClick = OnClickRightTab;
		}
		RightInfoInit();
		CollectionInit();
	}

	/// <summary>
	/// Resets the panel each time it is shown: tab highlight, a freshly filtered inventory list,
	/// and an empty sell form.
	/// </summary>
	public void LateInit()
	{
		SetRightTab();
		CreateList();
		RightLateInit();
	}

	private void OnClickRightTab(GameObject sender)
	{
		// Enum.Parse throws ArgumentException when the object's name matches no member, so tab
		// objects must be named "Register" or "Collection".
		ExChangeRegisterPanel.LeftTabType leftTabType = (ExChangeRegisterPanel.LeftTabType)(int)Enum.Parse(typeof(ExChangeRegisterPanel.LeftTabType), ((UnityEngine.Object)sender).name);
		// Clicking the tab that is already active does nothing, which avoids reloading the
		// collection page from the server again.
		if (eLeftTabType != leftTabType)
		{
			eLeftTabType = leftTabType;
			SetLeftTab();
			SetLeftInfo();
		}
	}

	private void SetLeftTab()
	{
		// A FocusOn child is shown only on the tab whose array index equals the active enum value.
		for (int i = 0; i < LeftTabGroup.Length; i++)
		{
			if ((int)eLeftTabType == i)
			{
				((Component)LeftTabGroup[i].transform.FindChild("FocusOn")).gameObject.SetActive(true);
			}
			else
			{
				((Component)LeftTabGroup[i].transform.FindChild("FocusOn")).gameObject.SetActive(false);
			}
		}
	}

	private void SetLeftInfo()
	{
		// Every view is hidden first so that only the views for the chosen tab end up active; the
		// Collection view has no RightBase.
		RegisterBase.SetActive(false);
		CollectionBase.SetActive(false);
		RightBase.SetActive(false);
		switch (eLeftTabType)
		{
		case ExChangeRegisterPanel.LeftTabType.Register:
			RegisterBase.SetActive(true);
			RightBase.SetActive(true);
			break;
		case ExChangeRegisterPanel.LeftTabType.Collection:
			CollectionBase.SetActive(true);
			// Each switch to the Collection tab requests the current page from the server again.
			CollectionLateInit();
			break;
		}
	}

	private void OnClickLeftTab(GameObject sender)
	{
		// Enum.Parse throws when the clicked object's name is not "All", "Normal" or "Equip".
		ExChangeRegisterPanel.InvenType invenType = (ExChangeRegisterPanel.InvenType)(int)Enum.Parse(typeof(ExChangeRegisterPanel.InvenType), ((UnityEngine.Object)sender).name);
		if (eInvenType != invenType)
		{
			eInvenType = invenType;
			SetRightTab();
			CreateList();
		}
	}

	private void SetRightTab()
	{
		for (int i = 0; i < InvenTabGroup.Length; i++)
		{
			if ((int)eInvenType == i)
			{
				((Component)InvenTabGroup[i].transform.FindChild("FocusOn")).gameObject.SetActive(true);
			}
			else
			{
				((Component)InvenTabGroup[i].transform.FindChild("FocusOn")).gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Rebuilds ListInven from NetData for the current filter, then redraws; with _repos false the
	/// scroll position is kept.
	/// </summary>
	private void CreateList(bool _repos = true)
	{
		ListInven.Clear();
		if (eInvenType == ExChangeRegisterPanel.InvenType.Normal)
		{
			List<NetData.ItemData> itemDatas = Immortal<NetData>.instance.ItemDatas;
			for (int i = 0; i < itemDatas.Count; i++)
			{
				// Normal items are listed only when their table marks them tradeable and the
				// player holds at least one.
				if (itemDatas[i].ItemTable.tradeFlag != 0 && itemDatas[i].nCount > 0)
				{
					ListInven.Add(new InventorySlotInData(itemDatas[i]));
				}
			}
		}
		else if (eInvenType == ExChangeRegisterPanel.InvenType.Equip)
		{
			List<NetData.EquipItemData> equipItemDatas = Immortal<NetData>.instance.EquipItemDatas;
			for (int j = 0; j < equipItemDatas.Count; j++)
			{
				// Equipment is listed only when tradeable, not in storage and not worn (eSlot is
				// NONE).
				if (equipItemDatas[j].EquipmenTable.tradeFlag != 0 && !equipItemDatas[j].isStorage && equipItemDatas[j].eSlot == eEquipSlot.NONE)
				{
					ListInven.Add(new InventorySlotInData(equipItemDatas[j]));
				}
			}
		}
		else
		{
			// The All filter lists equipment first and then normal items, using the same tests as
			// the two single filters.
			List<NetData.EquipItemData> equipItemDatas2 = Immortal<NetData>.instance.EquipItemDatas;
			for (int k = 0; k < equipItemDatas2.Count; k++)
			{
				if (equipItemDatas2[k].EquipmenTable.tradeFlag != 0 && !equipItemDatas2[k].isStorage && equipItemDatas2[k].eSlot == eEquipSlot.NONE)
				{
					ListInven.Add(new InventorySlotInData(equipItemDatas2[k]));
				}
			}
			List<NetData.ItemData> itemDatas2 = Immortal<NetData>.instance.ItemDatas;
			for (int l = 0; l < itemDatas2.Count; l++)
			{
				if (itemDatas2[l].ItemTable.tradeFlag != 0 && itemDatas2[l].nCount > 0)
				{
					ListInven.Add(new InventorySlotInData(itemDatas2[l]));
				}
			}
		}
		DrawList(_repos);
	}

	/// <summary>
	/// Sizes the grid and refreshes the pager; the slot count is never below 42, so the grid looks
	/// full even with few items.
	/// </summary>
	private void DrawList(bool _repos = true)
	{
		if (42 > ListInven.Count)
		{
			nSlotCount = 42;
		}
		else
		{
			nSlotCount = ListInven.Count;
		}
		// Rounds up to the next row of 6 and adds one more row, or two when already on a row
		// boundary. 42 items give 42 % 6 = 0, so 42 + 12 = 54 slots; 45 items give 45 % 6 = 3, so
		// 45 + 9 = 54.
		nSlotCount += 12 - nSlotCount % 6;
		if (((Component)ScrollView).transform.localPosition != Vector3.zero)
		{
			ScrollView.SetPanelPos(Vector3.zero);
		}
		if (Paging == null)
		{
			Paging = ObjectPaging.CreatePagingPanel(((Component)ScrollView).gameObject, ((Component)Grid).gameObject, Prefab, 6, 42, ListInven.Count, 1f, PagingCallBack, ObjectPaging.eScrollType.Vertical, false);
		}
		else
		{
			// Momentum and spring are stopped before the panel is moved, so an ongoing drag does
			// not carry the view away from the top.
			if (_repos || 42 > nPrevSlotCnt)
			{
				ScrollView.currentMomentum = Vector3.zero;
				ScrollView.DisableSpring();
				ScrollView.SetPanelPos(Vector3.zero);
			}
			Paging.NowCreate(ListInven.Count);
			nPrevSlotCnt = nSlotCount;
		}
		if (_repos)
		{
			ScrollView.ResetPosition();
			ScrollView.Press(false);
		}
	}

	/// <summary>
	/// Fills one pooled slot: real entries get data and a click handler, padding slots up to
	/// nSlotCount show as empty, and slots beyond that are hidden.
	/// </summary>
	private void PagingCallBack(int idx, GameObject sender)
	{
		InventorySlot component = sender.GetComponent<InventorySlot>();
		if (ListInven.Count <= idx)
		{
			if (idx < nSlotCount)
			{
				component.SetActiveCenter(true);
				component.SetData(null, 0.9f, false, true, null, null);
			}
			else
			{
				component.SetActiveCenter(false);
			}
		}
		else if (ListInven.Count <= idx)
		{
			if (idx < ListInven.Count)
			{
				component.SetActiveCenter(true);
				component.SetData(null, 0.9f, false, true, null, null);
			}
			else
			{
				component.SetActiveCenter(false);
			}
		}
		else
		{
			// Indices inside ListInven get the item, the equip mark and OnClickSlot.
			component.SetActiveCenter(true);
			component.SetUseEquipMark(true);
			component.SetData(ListInven[idx], 0.9f, false, true, OnClickSlot, null);
		}
	}

	/// <summary>
	/// Selects an inventory item for sale: equipment is taken directly as one piece, and other
	/// items go through a quantity popup first.
	/// </summary>
	private void OnClickSlot(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		InventorySlot slot = sender.GetComponent<InventorySlot>();
		if (slot == null || slot.InData == null)
		{
			return;
		}
		if (slot.InData.EquipData != null)
		{
			// Locked equipment cannot be selected; a toast explains this and the previous
			// selection stays.
			if (slot.InData.EquipData.isLock)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352u).title);
				return;
			}
			SelectItemData.SetData(slot.InData, 0.9f, false, true, null, null);
			// Equipment always sells as one piece in bundle mode, so the count is fixed to 1 and
			// the mode is forced.
			SellItemCount = 1;
			SetSellInfo();
			IsAllSellMode = true;
			SetSellMode();
			return;
		}
		// For stackable items the selection changes only when the quantity popup confirms, and the
		// chosen amount becomes SellItemCount (SetSellInfo still clamps it); the sale mode is left
		// as it was.
		GameObject val = UIMgr.OpenItemDevidePopup(delegate(InventorySlotInData inData, int cnt)
		{
			SelectItemData.SetData(slot.InData, 0.9f, false, true, null, null);
			SellItemCount = cnt;
			SetSellInfo();
		}, null, slot.InData, true, "분할", Immortal<LowDataMgr>.instance.GetLocale(70004u).title, Immortal<LowDataMgr>.instance.GetLocale(70012u).title);
		// The popup may not open, so the returned object is checked before its panel type is set.
		if (val != null)
		{
			val.GetComponent<ItemDevidePanel>().SetPanelType(ItemDevidePanel.PanelType.Common);
		}
	}

	private void RightInfoInit()
	{
		((Component)SellItemDetailInfoBtn.transform.FindChild("name")).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70008u).title;
		((Component)RegisterBtn.transform.FindChild("name")).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83031u).title;
		SellItemMethodTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83018u).title;
		SellItemAllTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83019u).title;
		SellItemDevideTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83021u).title;
		SellItemInfoTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83023u).title;
		SellItemCountValueTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83030u).title;
		goMinPriceObj.SetActive(false);
		// For item type 3 the mode is always forced back to bundle; for other types each click
		// toggles the mode.
		UIEventListener.Get(AllSellBtn).onClick = delegate
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			if (SelectItemData != null && SelectItemData.InData != null && SelectItemData.InData.getItemType == 3)
			{
				IsAllSellMode = true;
			}
			else
			{
				IsAllSellMode = !IsAllSellMode;
			}
			SetSellMode();
		};
		UIEventListener.Get(DevideSellBtn).onClick = delegate
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			// Item type 3 cannot switch to divided sale; a toast explains this and the mode stays
			// bundle.
			if (SelectItemData != null && SelectItemData.InData != null && SelectItemData.InData.getItemType == 3)
			{
				IsAllSellMode = true;
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(83027u).title);
			}
			else
			{
				IsAllSellMode = !IsAllSellMode;
			}
			SetSellMode();
		};
		UIEventListener.Get(SellItemDetailInfoBtn).onClick = OnClickSellItemDetailInfo;
		UIEventListener.Get(RegisterBtn).onClick = OnClickRegister;
		// Creates the selected-item slot only when none is assigned in the inspector, centred and
		// unscaled under SellItemParent.
		if (SelectItemData == null)
		{
			SelectItemData = UIHelper.CreateChildObject<InventorySlot>(SellItemParent, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject);
			((Component)SelectItemData).transform.localPosition = Vector3.zero;
			((Component)SelectItemData).transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// Clears the selection and refreshes the views, the sell form and the mode display;
	/// SetSellInfo then shows zeros because nothing is selected.
	/// </summary>
	private void RightLateInit()
	{
		SelectItemData.SetData(null, 0.9f, false, true, null, null);
		SetLeftInfo();
		SetSellInfo();
		SetSellMode();
		if (ItemDetailPanel != null)
		{
			ItemDetailPanel.Close();
		}
	}

	/// <summary>
	/// Check marks show which mode is active; the active title is tinted yellow (252, 232, 120) and
	/// the other grey (150, 150, 150).
	/// </summary>
	private void SetSellMode()
	{
		((Component)AllSellBtn.transform.FindChild("Check")).gameObject.SetActive(IsAllSellMode);
		((Component)DevideSellBtn.transform.FindChild("Check")).gameObject.SetActive(!IsAllSellMode);
		if (IsAllSellMode)
		{
			SellItemDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83020u).title;
			SellItemAllTitleLbl.color = new Color32(252, 232, 120, byte.MaxValue);
			SellItemDevideTitleLbl.color = new Color32(150, 150, 150, byte.MaxValue);
			SellItemCostValueTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83029u).title;
		}
		else
		{
			SellItemDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83022u).title;
			SellItemAllTitleLbl.color = new Color32(150, 150, 150, byte.MaxValue);
			SellItemDevideTitleLbl.color = new Color32(252, 232, 120, byte.MaxValue);
			SellItemCostValueTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83071u).title;
		}
	}

	/// <summary>
	/// Validates and displays the sell form; OnCostValueSumit, OnCountSumit, OnClickSlot and the
	/// register callbacks all route through it after changing a value.
	/// </summary>
	private void SetSellInfo()
	{
		SetCurResisterCount();
		SelectItemData.SetActiveCenter(SelectItemData != null && SelectItemData.InData != null);
		// With no selection the fields show "0", but the stored cost and count are left as they
		// are.
		if (SelectItemData == null || SelectItemData.InData == null)
		{
			SellItemNameLbl.text = string.Empty;
			InputCostValue.value = "0";
			InputCountValue.value = "0";
			return;
		}
		SellItemNameLbl.text = SelectItemData.InData.strName;
		// The cost is raised to 1 first and then capped at TradeMaxPrice. For example, with a cap
		// of 1000, an entry of 0 becomes 1 and 5000 becomes 1000.
		if (SellItemCostValue < 1)
		{
			SellItemCostValue = 1;
		}
		if (SellItemCostValue > (int)Immortal<LowDataMgr>.instance.GetConfigValue("TradeMaxPrice"))
		{
			SellItemCostValue = (int)Immortal<LowDataMgr>.instance.GetConfigValue("TradeMaxPrice");
		}
		// "N0" adds group separators in the current culture, for example 12345 shows as "12,345"
		// under an English culture.
		InputCostValue.value = SellItemCostValue.ToString("N0");
		// The count is clamped first to what the player owns, then to TradeMaxCountValue, and is
		// never below 1.
		if (SellItemCount > SelectItemData.InData.inInvenCount)
		{
			SellItemCount = SelectItemData.InData.inInvenCount;
		}
		if (SellItemCount > (int)Immortal<LowDataMgr>.instance.GetConfigValue("TradeMaxCountValue"))
		{
			SellItemCount = (int)Immortal<LowDataMgr>.instance.GetConfigValue("TradeMaxCountValue");
		}
		// Applied last, so an item with 0 in the inventory still shows a count of 1.
		if (SellItemCount < 1)
		{
			SellItemCount = 1;
		}
		InputCountValue.value = SellItemCount.ToString("N0");
		SelectItemData.SetActiveCountLabel(SellItemCount);
	}

	/// <summary>
	/// Input submit hook: an entry that int.TryParse rejects keeps the previous cost. With the
	/// default style this includes text with group separators such as "1,000". SetSellInfo then
	/// re-clamps and reformats either way.
	/// </summary>
	public void OnCostValueSumit()
	{
		int result = 0;
		if (int.TryParse(InputCostValue.value, out result))
		{
			SellItemCostValue = result;
		}
		SetSellInfo();
	}

	/// <summary>
	/// Same flow as OnCostValueSumit, applied to the sale quantity.
	/// </summary>
	public void OnCountSumit()
	{
		int result = 0;
		if (int.TryParse(InputCountValue.value, out result))
		{
			SellItemCount = result;
		}
		SetSellInfo();
	}

	/// <summary>
	/// Shows the current and maximum listing counts from NetData using a localized format string.
	/// </summary>
	private void SetCurResisterCount()
	{
		CurResisterCountLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(83065u).title, Immortal<NetData>.instance._ExChange.RegisterCurCount, Immortal<NetData>.instance._ExChange.RegisterMaxCount);
	}

	/// <summary>
	/// Handler for the "OnCurRegisterCount" event, so the counter refreshes whenever that event is
	/// sent.
	/// </summary>
	private void OnCurRegisterCount(object param)
	{
		SetCurResisterCount();
	}

	private void OnClickSellItemDetailInfo(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		if (SelectItemData == null || SelectItemData.InData == null)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(83016u).title);
		}
		else
		{
			SetLeftDetailPanel(SelectItemData.InData);
		}
	}

	/// <summary>
	/// Either offers to buy more listing slots when the player has reached the limit, or confirms
	/// and sends the listing request.
	/// </summary>
	private void OnClickRegister(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		if (SelectItemData == null || SelectItemData.InData == null)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(83032u).title);
			return;
		}
		if (Immortal<NetData>.instance._ExChange.RegisterCurCount >= Immortal<NetData>.instance._ExChange.RegisterMaxCount)
		{
			// The ruby price is read once here and captured by the confirm callback.
			uint cost = Immortal<LowDataMgr>.instance.GetConfigValue("TradeMaxRowCountAddRubyPrice");
			PopupPanel popupPanel = UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(83066u).title, Immortal<NetData>.instance._ExChange.RegisterCurCount, Immortal<LowDataMgr>.instance.GetConfigValue("TradeMaxRowCountAddRubyAddCount")), delegate
			{
				// Without enough rubies, the shortage popup is opened, and its callback hides the
				// whole parent exchange panel.
				if (!UIHelper.IsEnoughAsset(cost, eCostType.RUBY))
				{
					UIMgr.OpenGoodsLackPopup(eCostType.RUBY, delegate
					{
						if (_Parent != null)
						{
							_Parent.Hide();
						}
					});
				}
				else
				{
					Immortal<MClient>.instance.ExchangeMaxCountUp(delegate(object message)
					{
						// The counter is refreshed only on success; error responses leave the
						// display unchanged.
						if (!(message is ResError))
						{
							SetCurResisterCount();
						}
					});
				}
			}, delegate
			{
			}, Immortal<LowDataMgr>.instance.GetLocale(83011u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false);
			if (popupPanel != null)
			{
				// Moves the popup's two buttons to fixed positions on the same row.
				popupPanel.SetBtnPos(new Vector3(-205f, -133f, 0f), new Vector3(0f, -133f, 0f));
			}
		}
		else
		{
			// Bundle mode lists the whole quantity as one sale; divided mode uses
			// Exchange_Division.
			ExchangeType exChangeType = ExchangeType.Exchange_Bundle;
			if (!IsAllSellMode)
			{
				exChangeType = ExchangeType.Exchange_Division;
			}
			// Listings are always priced in gold here.
			CostType costType = CostType.Gold;
			ItemType itemType = (ItemType)SelectItemData.InData.getItemType;
			// The confirmation text shows the name, the count, the currency name and the price;
			// bundle mode uses a different localized format.
			string strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(83064u).title, SelectItemData.InData.strName, SellItemCount.ToString("N0"), UIHelper.GetCostTypeName((eCostType)costType), SellItemCostValue.ToString("N0"));
			if (IsAllSellMode)
			{
				strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(83063u).title, SelectItemData.InData.strName, SellItemCount.ToString("N0"), UIHelper.GetCostTypeName((eCostType)costType), SellItemCostValue.ToString("N0"));
			}
			UIMgr.OpenPopup(string.Empty, strMessage, delegate
			{
				// Equipment is identified by its unique nIuid and other items send 0; both send
				// itemIdx, type, price and count.
				Immortal<MClient>.instance.ExchangeItemRegister(exChangeType, costType, (uint)SellItemCostValue, SelectItemData.InData.EquipData != null ? SelectItemData.InData.EquipData.nIuid : 0, SelectItemData.InData.itemIdx, itemType, (uint)SellItemCount, delegate(object message)
				{
					if (!(message is ResError))
					{
						// On success the form is reset, the inventory list is rebuilt to reflect
						// the removed stock, and the selection is cleared before SetSellInfo
						// redraws the form.
						SellItemCostValue = 1;
						SellItemCount = 0;
						CreateList();
						SelectItemData.SetData(null, 0.9f, false, true, null, null);
						SetSellInfo();
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(83033u).title);
					}
				});
			}, delegate
			{
			}, Immortal<LowDataMgr>.instance.GetLocale(70283u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false);
		}
	}

	/// <summary>
	/// Creates the detail panel on first use and reuses it afterwards; a null inData is ignored.
	/// </summary>
	public void SetLeftDetailPanel(InventorySlotInData inData)
	{
		if (inData != null)
		{
			if (ItemDetailPanel == null)
			{
				ItemDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(ItemDetailPanelParent, DetailPanelPref);
			}
			ItemDetailPanel.SetDetailInfo(inData);
		}
	}

	/// <summary>
	/// These registrations are paired with the removals in OnDisable, so the panel receives
	/// inventory and counter events only while it is active.
	/// </summary>
	private void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("ItemUpdate", ItemUpdate);
		Singleton<EventListner>.instance.RegisterListner("AddItemToInven", addItemToInven);
		Singleton<EventListner>.instance.RegisterListner("OnCurRegisterCount", OnCurRegisterCount);
	}

	private void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("ItemUpdate", ItemUpdate);
		Singleton<EventListner>.instance.RemoveEvent("AddItemToInven", addItemToInven);
		Singleton<EventListner>.instance.RemoveEvent("OnCurRegisterCount", OnCurRegisterCount);
	}

	/// <summary>
	/// Redraws the existing ListInven entries without refiltering, and refreshes the selected slot
	/// with its own data so changed values show.
	/// </summary>
	private void ItemUpdate(object param)
	{
		if (Paging != null)
		{
			Paging.NowCreate(ListInven.Count);
		}
		if (SelectItemData != null && SelectItemData.InData != null)
		{
			SelectItemData.SetData(SelectItemData.InData, 0.9f, false, true, null, null);
		}
	}

	/// <summary>
	/// The event parameter is either equipment or a normal item; the cast that does not match
	/// yields null.
	/// </summary>
	private void addItemToInven(object param)
	{
		NetData.EquipItemData equipItemData = param as NetData.EquipItemData;
		NetData.ItemData itemData = param as NetData.ItemData;
		InventorySlotInData inventorySlotInData = null;
		if (equipItemData != null)
		{
			// Each tradeable equipment piece is appended as a new entry, and the grid redraws
			// without moving the scroll.
			if (equipItemData.EquipmenTable.tradeFlag != 0)
			{
				inventorySlotInData = new InventorySlotInData();
				inventorySlotInData.setEquipData(equipItemData);
				ListInven.Add(inventorySlotInData);
				DrawList(false);
			}
		}
		else if (itemData != null && itemData.ItemTable.tradeFlag != 0)
		{
			// A normal item already in the list only has its count updated; otherwise a new entry
			// is appended.
			int itemIdxInDrawList = getItemIdxInDrawList(itemData.nItemId);
			if (itemIdxInDrawList > -1)
			{
				ListInven[itemIdxInDrawList].ItemData.nCount = itemData.nCount;
			}
			else
			{
				inventorySlotInData = new InventorySlotInData();
				inventorySlotInData.setItemData(itemData);
				ListInven.Add(inventorySlotInData);
			}
			DrawList(false);
		}
	}

	/// <summary>
	/// Linear search that returns the first entry whose itemIdx matches, or -1 when there is none
	/// or the list is null.
	/// </summary>
	private int getItemIdxInDrawList(uint nItemIdx)
	{
		int result = -1;
		if (ListInven == null)
		{
			return result;
		}
		for (int i = 0; i < ListInven.Count; i++)
		{
			if (nItemIdx == ListInven[i].itemIdx)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Starts in the "none" state and shows the lowest listed gold price for the selected item only
	/// when the server returns at least one listing.
	/// </summary>
	private void SetMinPriceInfo()
	{
		((Component)label_MinPrice_None).gameObject.SetActive(true);
		((Component)spr_MinPriceType).gameObject.SetActive(false);
		((Component)label_MinPrice_Value).gameObject.SetActive(false);
		if (SelectItemData != null && SelectItemData.InData != null)
		{
			// A loading indicator stays up until the response arrives and is hidden again whatever
			// the result.
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.ExchangeItemSelect((ItemType)SelectItemData.InData.getItemType, SelectItemData.InData.getItemGroup, 0u, CostType.Gold, SelectItemData.InData.itemIdx, 0, delegate(object message)
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (!(message is ResError) && Immortal<NetData>.instance._ExChange.ListExChangeData.Count > 0)
				{
					((Component)label_MinPrice_None).gameObject.SetActive(false);
					((Component)spr_MinPriceType).gameObject.SetActive(true);
					((Component)label_MinPrice_Value).gameObject.SetActive(true);
					// Reads the first entry of the returned list as the minimum price; "#.##"
					// prints 1500 as "1500", with no separators and no trailing zeros.
					NetData.ExChangeData exChangeData = Immortal<NetData>.instance._ExChange.ListExChangeData[0];
					label_MinPrice_Value.text = exChangeData.CostValue.ToString("#.##");
				}
			});
		}
	}

	private void CollectionInit()
	{
		// Previous page stops at 0, and every click requests the page again, even when the index
		// does not change.
		UIEventListener.Get(CollectionPrevPageBtn).onClick = delegate
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			PageIdx--;
			if (PageIdx <= 0)
			{
				PageIdx = 0;
			}
			CreateCollectionList();
		};
		UIEventListener.Get(CollectionNextPageBtn).onClick = delegate
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			PageIdx++;
			// Next page stops at EndPageNum from the last server response.
			if (PageIdx > Immortal<NetData>.instance._ExChange.EndPageNum)
			{
				PageIdx = (int)Immortal<NetData>.instance._ExChange.EndPageNum;
			}
			CreateCollectionList();
		};
	}

	private void CollectionLateInit()
	{
		CreateCollectionList();
	}

	/// <summary>
	/// Hides the list until the server returns the page, so on an error the Collection view stays
	/// blank.
	/// </summary>
	private void CreateCollectionList(bool _repos = true)
	{
		ListExChangeData.Clear();
		CollectionCenter.SetActive(false);
		Immortal<MClient>.instance.ExchangeMyItemList((uint)PageIdx, delegate(object message)
		{
			if (!(message is ResError))
			{
				CollectionCenter.SetActive(true);
				// Entries are copied from the shared NetData list into this panel's own list,
				// which the pager callback reads.
				for (int i = 0; i < Immortal<NetData>.instance._ExChange.ListExChangeData.Count; i++)
				{
					ListExChangeData.Add(Immortal<NetData>.instance._ExChange.ListExChangeData[i]);
				}
				if (((Component)CollectionScrollView).transform.localPosition != Vector3.zero)
				{
					CollectionScrollView.SetPanelPos(Vector3.zero);
				}
				if (CollectionPaging == null)
				{
					// One column and 8 rows per page of history content.
					CollectionPaging = ObjectPaging.CreatePagingPanel(((Component)CollectionScrollView).gameObject, ((Component)CollectionGrid).gameObject, ExChangeHistoryDataPref, 1, 8, ListExChangeData.Count, 1f, PagingCollectionCallBack, ObjectPaging.eScrollType.Vertical, false);
				}
				else
				{
					CollectionPaging.NowCreate(ListExChangeData.Count);
				}
				if (_repos)
				{
					((Behaviour)CollectionScrollView).enabled = true;
					CollectionScrollView.ResetPosition();
					CollectionScrollView.Press(false);
					((Behaviour)CollectionScrollView).enabled = (ListExChangeData.Count > 5);
					if (((Component)CollectionScrollView).transform.localPosition != Vector3.zero)
					{
						CollectionScrollView.SetPanelPos(Vector3.zero);
					}
				}
				((Component)EmptyCollectionLbl).gameObject.SetActive(ListExChangeData.Count <= 0);
				// Shows the page as 1-based, so PageIdx 0 displays "1".
				PageLbl.text = (PageIdx + 1).ToString("N0");
			}
		});
	}

	/// <summary>
	/// Content beyond the data count is initialized with null and keeps any earlier click handler;
	/// OnClickCollectionContent returns early for it because its data is null.
	/// </summary>
	private void PagingCollectionCallBack(int idx, GameObject sender)
	{
		ExChangeHistoryContent exChangeHistoryContent = sender.GetComponent<ExChangeHistoryContent>();
		if (ListExChangeData.Count > idx)
		{
			exChangeHistoryContent.Init(ListExChangeData[idx]);
			UIEventListener.Get(sender).onClick = OnClickCollectionContent;
		}
		else
		{
			exChangeHistoryContent.Init(null);
		}
	}

	private void OnClickCollectionContent(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		ExChangeHistoryContent content = sender.GetComponent<ExChangeHistoryContent>();
		if (content == null || content.GetExChangeData == null)
		{
			return;
		}
		string text = string.Empty;
		if (content.GetExChangeData.ItemData != null)
		{
			// The name comes from the item table for normal items or from the equipment table for
			// equipment, and stays empty if the entry has neither.
			text = Immortal<LowDataMgr>.instance.GetLocale(content.GetExChangeData.ItemData.ItemTable.itemName).title;
		}
		else if (content.GetExChangeData.EquipData != null)
		{
			text = Immortal<LowDataMgr>.instance.GetLocale(content.GetExChangeData.EquipData.EquipmenTable.itemName).title;
		}
		UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(83060u).title, text), delegate
		{
			// Asks the server to return the listed item by its listing Idx.
			Immortal<MClient>.instance.ExchangeMyItemRecovery(content.GetExChangeData.Idx, delegate(object message)
			{
				if (message is ResError)
				{
					switch ((message as ResError).eError)
					{
					// For these two errors the inventory grid is rebuilt without moving the
					// scroll, and a notice popup is shown; other errors are ignored.
					case NetError.RewardMaxOver:
						CreateList(false);
						UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(83067u).title, delegate
						{
						}, null, string.Empty, string.Empty, false);
						break;
					case NetError.ExchangeItemAlreadyBuyOrReturn:
						CreateList(false);
						UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(83068u).title, delegate
						{
						}, null, string.Empty, string.Empty, false);
						break;
					}
				}
				else
				{
					// On success only the collection page is reloaded, followed by a toast.
					CreateCollectionList();
					Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(83061u).title);
				}
			});
		}, delegate
		{
		}, Immortal<LowDataMgr>.instance.GetLocale(83054u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false);
	}
}
