/*
 * Fills one row of a received-item list with an equipment, item or rune entry. Each row keeps one
 * lazily created inventory slot and one lazily created rune slot, and shows one while hiding the
 * other, so a recycled row can switch between kinds without creating new slots.
 */
using UnityEngine;

public class RecvItemListInPref : MonoBehaviour
{
	public GameObject goCenter;

	public UILabel label_Name;
	public UILabel label_Cnt;

	public GameObject slotParent;	// 슬롯 생성 부모
	public GameObject invenSlotPref;	// 일반 인벤 슬롯 프리팹
	/// <summary>
	/// Created on first use under slotParent and reused for equipment and items.
	/// </summary>
	private InventorySlot itemSlot;

	public GameObject RuneslotPref;	// 룬 전용 슬롯 프리팹
	/// <summary>
	/// Created on first use and shown only for runes.
	/// </summary>
	private RuneSlot runeSlot;

	public void setActiveCenter(bool isActive)
	{
		goCenter.SetActive(isActive);
	}
	/// <summary>
	/// The count label is fixed to one, since each equipment entry is a single piece.
	/// </summary>
	public void setEquipData(NetData.EquipItemData equipData)
	{
		if (itemSlot == null)
			itemSlot = UIHelper.CreateChildObject<InventorySlot>(slotParent, invenSlotPref, null);
		
		if (itemSlot != null)
			itemSlot.gameObject.SetActive(true);
		
		if (runeSlot != null)
			runeSlot.gameObject.gameObject.SetActive(false);


		itemSlot.SetUseEquipMark(false);
		itemSlot.SetData(new InventorySlotInData(equipData), 0.9f, false, true);
		label_Name.text = Immortal<LowDataMgr>.instance.GetLocale(equipData.EquipmenTable.itemName).title;
		label_Cnt.text = "1개";
	}
	/// <summary>
	/// The slot is built with a count of one and its count badge hidden; the real count goes to
	/// label_Cnt with thousands grouping, so 12345 appears as "12,345" inside the locale 79006
	/// format.
	/// </summary>
	public void setItemData(ItemLowData.DataInfo itemLowData, int nCount)
	{
		if (itemSlot == null)
			itemSlot = UIHelper.CreateChildObject<InventorySlot>(slotParent, invenSlotPref, null);

		if (itemSlot != null)
			itemSlot.gameObject.SetActive(true);

		if (runeSlot != null)
			runeSlot.gameObject.gameObject.SetActive(false);

		itemSlot.SetUseEquipMark(false);
		itemSlot.SetData(new InventorySlotInData((eItemType)itemLowData.itemType, (uint)itemLowData.itemGroup, itemLowData.itemId, 0, 1, 0, false), 0.9f, false, true);
		itemSlot.HideCount(true);
		label_Name.text = Immortal<LowDataMgr>.instance.GetLocale(itemLowData.itemName).title;
		label_Cnt.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006).title, nCount.ToString("N0"));
	}
	/// <summary>
	/// The count label is fixed to one, as with equipment.
	/// </summary>
	public void setRuneData(ItemLowData.RuneInfo runeLowData)
	{
		if (runeSlot == null)
			runeSlot = UIHelper.CreateChildObject<RuneSlot>(slotParent, RuneslotPref, null);

		if (runeSlot != null)
			runeSlot.gameObject.gameObject.SetActive(true);

		if (itemSlot != null)
			itemSlot.gameObject.SetActive(false);

		runeSlot.setData(runeLowData.itemId, true, false, true);
		label_Name.text = Immortal<LowDataMgr>.instance.GetLocale(runeLowData.itemName).title;
		label_Cnt.text = "1개";

	}
}
