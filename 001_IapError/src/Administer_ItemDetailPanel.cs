/*
 * Shows a detail popup for one inventory item, which is either equipment or a general item, and
 * routes its action buttons. SetDetailInfo is the entry point. It stores the owning panel and the
 * view-mode flag, and decides equipment versus general from which data object is non-null. It then
 * creates a single slot widget once and runs a fixed sequence: cache the status rows, set the
 * button texts, bind the clicks, set visibility, then fill the values. Each button handler checks
 * the item's state and shows a toast when it refuses. Otherwise it hands the item to the parent
 * panel, opens another panel, or sends a server request, and usually closes this popup.
 * SetBuyCallback switches to exchange mode, where only the Buy button remains.
 */
using darkload_common_info;
using System;
using UnityEngine;

public class Administer_ItemDetailPanel : MonoBehaviour
{
	/// <summary>
	/// Replaced on every SetDetailInfo call. When null, every action button is hidden and the
	/// handlers skip the hand-off to the parent.
	/// </summary>
	private AdministerPanel parentPanel;

	public UILabel label_Name;

	public UILabel label_EquipDesc;

	public UILabel label_EtcDesc;

	public UILabel label_Weight;

	public UILabel label_Type;

	public UILabel label_extractionValue;

	public UILabel label_sellValue;

	public UILabel label_TradAble;

	public UILabel label_EquipLvLimitValue;

	public UILabel EtcGuideLbl;

	public UILabel label_EquipLvLimitTitle;

	public UISprite spr_EquipBG;

	public UISprite sprEquipLine;

	public GameObject goResizeMoveGroup;

	public UIGrid grid;

	/// <summary>
	/// These three arrays run in parallel and are filled once from the grid children. Index k in
	/// each array refers to the same grid row.
	/// </summary>
	private UILabel[] label_StatusTitle;

	private UILabel[] label_StatusValue;

	private UILabel[] label_EnchantStatusValue;

	public GameObject btn_Enchant;

	public GameObject btn_Upgrade;

	public GameObject btn_Blessing;

	public GameObject btn_Equip;

	public GameObject btn_Extraction;

	public GameObject btn_Sell;

	public GameObject btn_Use;

	public GameObject btn_QuickSlot;

	public GameObject go_btn_Buy;

	public GameObject btn_Lock;

	public GameObject goInEuipGroup;

	public GameObject goInEtcGroup;

	public GameObject btn_close;

	public UILabel label_btn_Enchant;

	public UILabel label_btn_Upgrade;

	public UILabel label_btn_Blessing;

	public UILabel label_btn_Equip;

	public UILabel label_btn_Extraction;

	public UILabel label_btn_Sell;

	public UILabel label_btn_Use;

	public UILabel label_btn_QuickSlot;

	public UILabel label_btn_Buy;

	public UILabel label_btn_Lock;

	public GameObject slotParent;

	public GameObject invenSlotPref;

	private InventorySlot itemSlot;

	/// <summary>
	/// Set to true when the data carries EquipData. It chooses the branch in setObjActive and
	/// setObjValue, and decides which handlers act at all.
	/// </summary>
	private bool m_isEquip;

	/// <summary>
	/// Only SetBuyCallback assigns this, and SetDetailInfo does not reset it. Once on, exchange
	/// mode therefore persists across later SetDetailInfo calls.
	/// </summary>
	private bool m_isExchangeMode;

	private Action<InventorySlotInData> callbackBuy;

	private Action<GameObject> _callbackClose;

	private bool _isViewMode;

	/// <summary>
	/// Call this before SetDetailInfo so the mode takes effect, because setObjActive and
	/// setObjValue read it while laying out buttons. The mode defaults to true here.
	/// </summary>
	public void SetBuyCallback(Action<InventorySlotInData> _callback, bool isExchangeMode = true)
	{
		callbackBuy = _callback;
		m_isExchangeMode = isExchangeMode;
	}

	public void SetCloseCallback(Action<GameObject> _callback)
	{
		_callbackClose = _callback;
	}

	/// <summary>
	/// Rebuilds the whole popup for itemData; RefreshPanel also calls this with the stored parent
	/// and view mode.
	/// </summary>
	public void SetDetailInfo(InventorySlotInData itemData, AdministerPanel administerPaenl = null, bool isViewMode = false)
	{
		parentPanel = administerPaenl;
		_isViewMode = isViewMode;
		// If both EquipData and ItemData are null, the item stays non-equipment and takes the
		// general-item branch.
		m_isEquip = false;
		if (itemData.EquipData != null)
		{
			m_isEquip = true;
		}
		else if (itemData.ItemData != null)
		{
			m_isEquip = false;
		}
		// The slot widget is created on first use and reused on every later call.
		if (itemSlot == null)
		{
			itemSlot = UIHelper.CreateChildObject<InventorySlot>(slotParent, invenSlotPref);
		}
		InventorySlotInData invenSlotData = new InventorySlotInData(itemData);
		invenSlotData.isSelected = false;
		itemSlot.SetUseEquipMark(true);
		itemSlot.SetData(invenSlotData, 0.9f, false, true);
		// Order matters here. initStatusLabel must fill the row arrays before setObjActive hides
		// every row. setObjValue then re-enables only the rows in use, and it also overrides the
		// Sell visibility that setObjActive set.
		initStatusLabel();
		initBaseLabel();
		setBtnCallback();
		setObjActive();
		setObjValue();
		base.gameObject.SetActive(true);
		// An upgradeIdx of 0 dims the Upgrade button to RGB 60, but it stays clickable.
		// callbackUpgrade rejects that case with a toast.
		if (m_isEquip && itemSlot.InData.EquipData.EquipmenTable.upgradeIdx == 0)
		{
			btn_Upgrade.GetComponent<UISprite>().color = new Color32(60, 60, 60, byte.MaxValue);
			btn_Upgrade.transform.FindChild("label").GetComponent<UILabel>().color = new Color32(60, 60, 60, byte.MaxValue);
		}
		else
		{
			btn_Upgrade.GetComponent<UISprite>().color = Color.white;
			btn_Upgrade.transform.FindChild("label").GetComponent<UILabel>().color = Color.white;
		}
	}

	/// <summary>
	/// Re-reads the current item from NetData, by Iuid for equipment or by itemIdx otherwise, and
	/// redraws through SetDetailInfo using the same parent panel and view mode.
	/// </summary>
	public void RefreshPanel()
	{
		Debug.Log("@@@@@@@@@ Called RefreshPanel @@@@@@@");
		InventorySlotInData newData;
		if (m_isEquip)
		{
			newData = new InventorySlotInData(Immortal<NetData>.instance.GetEquipitem(itemSlot.InData.Iuid));
		}
		else
		{
			newData = new InventorySlotInData(Immortal<NetData>.instance.GetItem(itemSlot.InData.itemIdx));
		}
		if (newData == null)
		{
			Close();
		}
		SetDetailInfo(newData, parentPanel, _isViewMode);
	}

	/// <summary>
	/// Fills the static button captions from locale table entries. The Equip and Lock captions
	/// depend on state, so setObjActive sets them.
	/// </summary>
	private void initBaseLabel()
	{
		label_btn_Enchant.text = Immortal<LowDataMgr>.instance.GetLocale(38003u).title;
		label_btn_Upgrade.text = Immortal<LowDataMgr>.instance.GetLocale(20014u).title;
		label_btn_Blessing.text = Immortal<LowDataMgr>.instance.GetLocale(20015u).title;
		label_btn_Extraction.text = Immortal<LowDataMgr>.instance.GetLocale(38004u).title;
		label_btn_Sell.text = Immortal<LowDataMgr>.instance.GetLocale(38005u).title;
		label_btn_Use.text = Immortal<LowDataMgr>.instance.GetLocale(70096u).title;
		label_btn_Buy.text = Immortal<LowDataMgr>.instance.GetLocale(83011u).title;
	}

	/// <summary>
	/// Assigning onClick with = replaces any earlier handler, so repeated SetDetailInfo calls do
	/// not stack handlers.
	/// </summary>
	private void setBtnCallback()
	{
		UIEventListener.Get(btn_close).onClick = callbackClose;
		UIEventListener.Get(btn_Enchant).onClick = callbackEnchant;
		UIEventListener.Get(btn_Upgrade).onClick = callbackUpgrade;
		UIEventListener.Get(btn_Blessing).onClick = callbackBlessing;
		UIEventListener.Get(btn_Equip).onClick = callbackEquip;
		UIEventListener.Get(btn_Extraction).onClick = callbackExtraction;
		UIEventListener.Get(btn_Lock).onClick = callbackLock;
		UIEventListener.Get(btn_Sell).onClick = callbackSell;
		UIEventListener.Get(btn_Use).onClick = callbackUse;
		UIEventListener.Get(btn_QuickSlot).onClick = callbackQuickSlot;
		UIEventListener.Get(go_btn_Buy).onClick = OnClickBuy;
	}

	/// <summary>
	/// Visibility is set in layers. View-mode defaults come first, then per-type adjustments. After
	/// that, a missing parent or exchange mode hides all nine action buttons, and Buy shows only in
	/// exchange mode. For example, a blessed item with a parent and not in view or exchange mode
	/// shows every action except Blessing.
	/// </summary>
	private void setObjActive()
	{
		for (int i = 0; i < label_StatusTitle.Length; i++)
		{
			label_StatusTitle[i].gameObject.SetActive(false);
		}
		btn_Enchant.gameObject.SetActive(!_isViewMode);
		btn_Upgrade.gameObject.SetActive(!_isViewMode);
		btn_Blessing.gameObject.SetActive(!_isViewMode);
		btn_Equip.gameObject.SetActive(!_isViewMode);
		btn_Extraction.gameObject.SetActive(!_isViewMode);
		btn_Sell.gameObject.SetActive(!_isViewMode);
		btn_Use.gameObject.SetActive(!_isViewMode);
		btn_QuickSlot.SetActive(!_isViewMode);
		btn_Lock.SetActive(!_isViewMode);
		if (m_isEquip)
		{
			goInEuipGroup.SetActive(true);
			goInEtcGroup.SetActive(false);
			// A non-zero eSlot means the item is currently mounted. The button then takes the
			// unequip look and caption, and callbackEquip sends an unequip request.
			if (itemSlot.InData.EquipData.eSlot != 0)
			{
				btn_Equip.GetComponent<UISprite>().spriteName = "n_btn_d_13";
				label_btn_Equip.text = Immortal<LowDataMgr>.instance.GetLocale(70010u).title;
			}
			else
			{
				btn_Equip.GetComponent<UISprite>().spriteName = "n_btn_d_16";
				label_btn_Equip.text = Immortal<LowDataMgr>.instance.GetLocale(70011u).title;
			}
			if (itemSlot.InData.EquipData.isLock)
			{
				label_btn_Lock.text = Immortal<LowDataMgr>.instance.GetLocale(70353u).title;
			}
			else
			{
				label_btn_Lock.text = Immortal<LowDataMgr>.instance.GetLocale(70354u).title;
			}
			if (itemSlot.InData.EquipData.isBlessing)
			{
				btn_Blessing.SetActive(false);
			}
			if (parentPanel == null || _isViewMode)
			{
				spr_EquipBG.width = 580;
				sprEquipLine.width = 564;
				goResizeMoveGroup.transform.localPosition = new Vector3(-184f, 0f, 0f);
				label_EquipDesc.width = 550;
			}
			else
			{
				spr_EquipBG.width = 396;
				sprEquipLine.width = 380;
				goResizeMoveGroup.transform.localPosition = Vector3.zero;
				label_EquipDesc.width = 372;
			}
		}
		else
		{
			goInEuipGroup.SetActive(false);
			goInEtcGroup.SetActive(true);
			EtcGuideLbl.gameObject.SetActive(false);
			// Only ETC_Usable items can show Use, and then only outside view mode. The
			// parent/exchange check below can still hide it.
			if ((eItemType)itemSlot.InData.getItemType != eItemType.ETC_Usable)
			{
				btn_Use.SetActive(false);
			}
			else
			{
				btn_Use.SetActive(!_isViewMode);
			}
			// Items whose table quickFlag is 0 cannot be placed on the quick slot.
			if (itemSlot.InData.ItemData.ItemTable.quickFlag == 0)
			{
				btn_QuickSlot.SetActive(false);
			}
			// Usable items in group 9 show a guide line with the free and paid counts from the
			// scroll quest manager. Each count is formatted with thousands separators.
			if ((eItemType)itemSlot.InData.getItemType == eItemType.ETC_Usable && itemSlot.InData.getItemGroup == 9)
			{
				EtcGuideLbl.gameObject.SetActive(true);
				EtcGuideLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(10025u).title, Immortal<NetData>.instance._scrollQuestManager.FreeCnt.ToString("N0"), Immortal<NetData>.instance._scrollQuestManager.PayCnt.ToString("N0"));
			}
		}
		if (parentPanel == null || m_isExchangeMode)
		{
			btn_Enchant.SetActive(false);
			btn_Upgrade.SetActive(false);
			btn_Blessing.SetActive(false);
			btn_Equip.SetActive(false);
			btn_Extraction.SetActive(false);
			btn_Sell.SetActive(false);
			btn_Use.SetActive(false);
			btn_QuickSlot.SetActive(false);
			btn_Lock.SetActive(false);
		}
		go_btn_Buy.SetActive(m_isExchangeMode);
	}

	/// <summary>
	/// Builds the row arrays once, when any of them is null. The row count equals the grid's child
	/// count at that moment. Each child must carry a UILabel with children named BaseValue and
	/// EnchantValue.
	/// </summary>
	private void initStatusLabel()
	{
		if (label_StatusTitle == null || label_StatusValue == null || label_EnchantStatusValue == null)
		{
			int childCount = grid.transform.childCount;
			label_StatusTitle = new UILabel[childCount];
			label_StatusValue = new UILabel[childCount];
			label_EnchantStatusValue = new UILabel[childCount];
			for (int i = 0; i < childCount; i++)
			{
				label_StatusTitle[i] = grid.transform.GetChild(i).GetComponent<UILabel>();
				label_StatusValue[i] = label_StatusTitle[i].transform.FindChild("BaseValue").GetComponent<UILabel>();
				label_EnchantStatusValue[i] = label_StatusTitle[i].transform.FindChild("EnchantValue").GetComponent<UILabel>();
			}
		}
	}

	/// <summary>
	/// Writes the name, type, weight, tradability and the per-type values into the labels.
	/// </summary>
	private void setObjValue()
	{
		LowDataMgr instance = Immortal<LowDataMgr>.instance;
		label_Name.text = itemSlot.InData.strName;
		label_Type.text = string.Format(instance.GetLocale(15015u).title, UIMgr.strGetItemType(itemSlot.InData.getItemType, itemSlot.InData.getItemGroup));
		// Chooses the storage count or the inventory count depending on the slot's
		// UseInvenItemCnt. The total is the unit weight times that count, so weight 5 with count
		// 12 shows 5 and then 60 in brackets. [0095D2]…[-] is NGUI colour markup.
		int num = ((!itemSlot.UseInvenItemCnt) ? itemSlot.InData.inStorageCount : itemSlot.InData.inInvenCount);
		label_Weight.text = $"{instance.GetLocale(70160u).title} : {itemSlot.InData.getWeight.ToString("N0")}[0095D2]({instance.GetLocale(70159u).title} : {(itemSlot.InData.getWeight * num).ToString("N0")})[-]";
		if (itemSlot.InData.isTradAble)
		{
			label_TradAble.color = new Color32(79, 233, byte.MaxValue, byte.MaxValue);
			label_TradAble.text = instance.GetLocale(70376u).title;
		}
		else
		{
			label_TradAble.color = new Color32(242, 58, 16, byte.MaxValue);
			label_TradAble.text = instance.GetLocale(70377u).title;
		}
		// Index of the next free status row; it advances only for abilities that are actually
		// shown.
		int num2 = 0;
		if (m_isEquip)
		{
			// Scans ability indices 0 to 37 and shows a row when the base or enchant value is
			// above 0. The grid needs at least as many rows as shown abilities. For example, base
			// 10 with enchant 0 shows only the base value. Base 0 with enchant 3 hides the base
			// and shows the enchant value in "(+…)" form.
			for (int i = 0; i < 38; i++)
			{
				if (!(itemSlot.InData.EquipData.Status[i] > 0f) && (itemSlot.InData.EquipData.EnchantStatus == null || !(itemSlot.InData.EquipData.EnchantStatus[i] > 0f)))
				{
					continue;
				}
				label_StatusTitle[num2].gameObject.SetActive(true);
				label_StatusTitle[num2].text = UIHelper.GetAbilityName((AbilityType)i);
				if (itemSlot.InData.EquipData.Status[i] > 0f)
				{
					label_StatusValue[num2].gameObject.SetActive(true);
					label_StatusValue[num2].text = UIHelper.GetAbilityValue((AbilityType)i, itemSlot.InData.EquipData.Status[i]);
				}
				else
				{
					label_StatusValue[num2].gameObject.SetActive(false);
				}
				if (itemSlot.InData.EquipData.EnchantStatus != null && itemSlot.InData.EquipData.EnchantStatus[i] > 0f)
				{
					label_EnchantStatusValue[num2].gameObject.SetActive(true);
					string num3 = UIHelper.GetAbilityValue((AbilityType)i, itemSlot.InData.EquipData.EnchantStatus[i]);
					label_EnchantStatusValue[num2].text = $"(+{num3})";
				}
				else
				{
					label_EnchantStatusValue[num2].gameObject.SetActive(false);
				}
				num2++;
			}
			label_extractionValue.text = string.Format(instance.GetLocale(15013u).title, itemSlot.InData.ExtractionMithrilCnt.ToString("N0"));
			label_EquipDesc.text = itemSlot.InData.strDesc;
			label_EquipLvLimitTitle.text = instance.GetLocale(70378u).title;
			label_EquipLvLimitValue.text = $"{itemSlot.InData.LimitLevel.ToString("N0")}";
		}
		else
		{
			label_EtcDesc.text = itemSlot.InData.strDesc;
			label_sellValue.text = string.Format(instance.GetLocale(15014u).title, itemSlot.InData.ItemData.ItemTable.sellValue.ToString("N0"));
			// Recomputes Sell for general items. It shows only with a parent, outside exchange and
			// view mode, and with a non-zero sellValue.
			btn_Sell.SetActive(parentPanel != null && !m_isExchangeMode && !_isViewMode && itemSlot.InData.ItemData.ItemTable.sellValue != 0);
		}
		if (m_isExchangeMode)
		{
			label_btn_Buy.text = instance.GetLocale(83011u).title;
		}
	}

	/// <summary>
	/// During the prologue the object is destroyed and the close callback is skipped. Otherwise it
	/// is only deactivated, so a later SetDetailInfo can reuse it, and the callback receives null.
	/// </summary>
	public void Close()
	{
		if (PrologueMgr.PrologueActive())
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		base.gameObject.SetActive(false);
		if (_callbackClose != null)
		{
			_callbackClose(null);
		}
	}

	private void callbackClose(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		Close();
	}

	private void callbackEnchant(GameObject go)
	{
		if (m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			// A locked item at enchant level 6 or higher is refused. A locked item at level 5
			// still passes to the Enchant tab.
			if (itemSlot.InData.EquipData.isLock && itemSlot.InData.EquipData.nEnchant >= 6)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352u).title);
				return;
			}
			if (parentPanel != null)
			{
				parentPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Enchant, itemSlot.InData);
			}
			Close();
		}
	}

	private void callbackBlessing(GameObject go)
	{
		if (m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			if (itemSlot.InData.EquipData.isBlessing)
			{
				// An already blessed item gets an info popup and the detail panel stays open.
				UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(20023u).title, delegate
				{
				});
				return;
			}
			// Opens UpgradePanel in Blessing mode. One frame later, via TempCoroutine, its local z
			// is set to -700. This popup closes immediately and tutorial step 101903 is marked
			// complete.
			GameObject popup = UIMgr.Open("Administer/Refine/UpgradePanel", itemSlot.InData, UpgradePanel.eUpgradeType.Blessing);
			TempCoroutine.instance.NextFrame(delegate
			{
				Vector3 localPosition = popup.transform.localPosition;
				localPosition.z = -700f;
				popup.transform.localPosition = localPosition;
			});
			Close();
			Immortal<TutorialMgr>.instance.TutorialComplete(0u, 101903);
		}
	}

	private void callbackUpgrade(GameObject go)
	{
		if (m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			// The missing-upgrade check runs before the lock check, so an item with neither gets
			// the upgrade message.
			if (itemSlot.InData.EquipData.EquipmenTable.upgradeIdx == 0)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(20022u).title);
				return;
			}
			if (itemSlot.InData.EquipData.isLock)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352u).title);
				return;
			}
			GameObject popup = UIMgr.Open("Administer/Refine/UpgradePanel", itemSlot.InData, UpgradePanel.eUpgradeType.Upgrade);
			TempCoroutine.instance.NextFrame(delegate
			{
				Vector3 localPosition = popup.transform.localPosition;
				localPosition.z = -700f;
				popup.transform.localPosition = localPosition;
			});
			Close();
			Immortal<TutorialMgr>.instance.TutorialComplete(0u, 101103);
		}
	}

	private void callbackEquip(GameObject go)
	{
		if (!m_isEquip)
		{
			return;
		}
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		// Sends the unequip request and closes without waiting for the reply. The reply handler
		// hides the indicator and shows a popup with eError on failure.
		if (itemSlot.InData.EquipData.eSlot != 0)
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.UnEquipItem(itemSlot.InData.Iuid, delegate(object message)
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is ResError)
				{
					UIMgr.OpenPopup(string.Empty, "아이템 해제 실패 : " + (message as ResError).eError, delegate
					{
					});
				}
			});
			Close();
		}
		else
		{
			// Before equipping, the main unit's class must match and its level must reach
			// LimitLevel. For example, level 9 against a limit of 10 shows a toast and stops.
			if (!UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, itemSlot.InData.eEquipAbleClassType))
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60118u).title);
				return;
			}
			if (Immortal<NetData>.instance.MainUnit.nLv < itemSlot.InData.LimitLevel)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70398u).title);
				return;
			}
			eEquipMountSlot mountSlot = eEquipMountSlot.Empty;
			mountSlot = getMountableSlot((eEquipSlotType)itemSlot.InData.EquipData.EquipmenTable.itemGroup);
			// No free slot was found. This popup closes first, then the parent opens its accessory
			// slot picker, which reports back through callbackSelectAccSlot.
			if (mountSlot == eEquipMountSlot.Empty)
			{
				Close();
				if (parentPanel != null)
				{
					parentPanel.selectAccSlot(callbackSelectAccSlot, (eEquipSlotType)itemSlot.InData.EquipData.EquipmenTable.itemGroup);
				}
			}
			else
			{
				sendProtocall_Equip(mountSlot, itemSlot.InData.Iuid);
				Immortal<TutorialMgr>.instance.TutorialComplete(0u, 100403);
			}
		}
	}

	private void callbackExtraction(GameObject go)
	{
		if (m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			// Mounted or locked equipment cannot go to extraction.
			if (itemSlot.InData.EquipData.eSlot != 0)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(20001u).title);
				return;
			}
			if (itemSlot.InData.EquipData.isLock)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352u).title);
				return;
			}
			if (parentPanel != null)
			{
				parentPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Extraction, itemSlot.InData);
			}
			Close();
		}
	}

	private void callbackLock(GameObject go)
	{
		if (m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			// Requests the opposite of the current lock state. The popup stays open and its Lock
			// caption is not redrawn here.
			sendProtocall_Lock(itemSlot.InData.Iuid, !itemSlot.InData.EquipData.isLock);
		}
	}

	/// <summary>
	/// Shows the busy indicator and sends the equip request. It closes this popup at once, while
	/// the reply only hides the indicator and reports failure.
	/// </summary>
	private void sendProtocall_Equip(eEquipMountSlot eMountSlot, ulong uGsn)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.EquipItem(eMountSlot, uGsn, delegate(object message)
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if (message is ResError)
			{
				UIMgr.OpenPopup(string.Empty, "아이템 장착 실패 : " + (message as ResError).eError, delegate
				{
				});
			}
		});
		Close();
	}

	private void sendProtocall_Lock(ulong uGsn, bool reqLock)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.EquipLock(uGsn, reqLock, delegate(object message)
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if (message is ResError)
			{
				UIMgr.OpenPopup(string.Empty, "장비잠금 설정 실패 : " + (message as ResError).eError, delegate
				{
				});
			}
		});
	}

	/// <summary>
	/// Fixed slot types map straight to their mount slot. Ring scans mount slots 10 to 13, and
	/// Earring scans 15 and 16, returning the first with no mounted item. For example, rings in
	/// slots 10 and 11 give slot 12. When all are occupied, the result is Empty.
	/// </summary>
	private eEquipMountSlot getMountableSlot(eEquipSlotType eEquipType)
	{
		NetData.EquipItemData mountItem = null;
		switch (eEquipType)
		{
		case eEquipSlotType.Weapon_Main:
			return eEquipMountSlot.Weapon;
		case eEquipSlotType.Weapon_Sub:
			return eEquipMountSlot.SubWeapon;
		case eEquipSlotType.Helmet:
			return eEquipMountSlot.Helmet;
		case eEquipSlotType.Armor:
			return eEquipMountSlot.Armor;
		case eEquipSlotType.Pants:
			return eEquipMountSlot.Pants;
		case eEquipSlotType.Glove:
			return eEquipMountSlot.Gloves;
		case eEquipSlotType.Cloak:
			return eEquipMountSlot.Cloak;
		case eEquipSlotType.Shoes:
			return eEquipMountSlot.Shoes;
		case eEquipSlotType.Necklace:
			return eEquipMountSlot.Necklace;
		case eEquipSlotType.Belt:
			return eEquipMountSlot.Belt;
		case eEquipSlotType.Ring:
			for (int j = 10; j <= 13; j++)
			{
				mountItem = Immortal<NetData>.instance.GetMountItem((eEquipMountSlot)j);
				if (mountItem == null)
				{
					return (eEquipMountSlot)j;
				}
			}
			return eEquipMountSlot.Empty;
		case eEquipSlotType.Earring:
			for (int i = 15; i <= 16; i++)
			{
				mountItem = Immortal<NetData>.instance.GetMountItem((eEquipMountSlot)i);
				if (mountItem == null)
				{
					return (eEquipMountSlot)i;
				}
			}
			return eEquipMountSlot.Empty;
		default:
			return eEquipMountSlot.Empty;
		}
	}

	private void callbackSelectAccSlot(eEquipMountSlot eMountSlot)
	{
		// A zero slot value from the picker sends nothing.
		if (eMountSlot != 0)
		{
			sendProtocall_Equip(eMountSlot, itemSlot.InData.Iuid);
		}
	}

	private void callbackSell(GameObject go)
	{
		if (!m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			// A sellValue of 0 or less is refused with a popup, and the panel stays open.
			if (itemSlot.InData.ItemData.ItemTable.sellValue <= 0)
			{
				UIMgr.OpenPopup(string.Empty, "판매할 수 없는 아이템 입니다.", delegate
				{
				});
				return;
			}
			if (parentPanel != null)
			{
				parentPanel.DirectMainTabChange(AdministerPanel.AdministerMainTab.Sell, itemSlot.InData);
			}
			Close();
		}
	}

	private void callbackUse(GameObject go)
	{
		if (!m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			if (parentPanel != null)
			{
				parentPanel.callbackItemUse(itemSlot.InData);
			}
			Close();
		}
	}

	private void callbackQuickSlot(GameObject go)
	{
		if (!m_isEquip)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			// Opens the quick slot panel with 0 and the current item data, then closes this popup.
			UIMgr.Open("Production/production_QuickSlot", 0u, itemSlot.InData);
			Close();
		}
	}

	/// <summary>
	/// Hands the current slot data to the buy callback, if one is set. The popup closes in either
	/// case.
	/// </summary>
	private void OnClickBuy(GameObject go)
	{
		if (callbackBuy != null)
		{
			callbackBuy(itemSlot.InData);
		}
		Close();
	}
}
