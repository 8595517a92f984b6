/*
 * Wraps either an equipment record or a plain item record so an inventory slot can show
 * table-driven values such as tier, name, icon, type, weight and counts. Most getters check the
 * equipment record first, then the item record, and otherwise return a default. Every constructor
 * and both setters call Clear first, so the instance holds only what that call assigns. The effect
 * and tween methods forward to the attached InventorySlot, and do nothing while none is attached.
 */
using System;
using UnityEngine;

public class InventorySlotInData
{
	/// <summary>
	/// When both records are set, which only the copy constructor can cause, the getters report the
	/// equipment record and ignore the item record.
	/// </summary>
	NetData.EquipItemData	equipData		= null;
	NetData.ItemData		itemData		= null;
	/// <summary>
	/// Set from outside; no constructor, Clear call or copy sets it, so a copied instance starts
	/// with no slot attached.
	/// </summary>
	public InventorySlot	slot			= null;
	#region "abstract Property" 
	public bool				isSelected			{ get; set; }
	public byte Tier
	{
		get
		{
			if (equipData != null && equipData.EquipmenTable != null)
				return equipData.EquipmenTable.itemTier;
			if (itemData != null && itemData.ItemTable != null)
				return itemData.ItemTable.itemTier;

			return 0;
		}
	}
	public string strName
	{
		get
		{
			if (equipData != null && equipData.EquipmenTable != null)
				return Immortal<LowDataMgr>.instance.GetLocale(equipData.EquipmenTable.itemName).title;
			if (itemData != null && itemData.ItemTable != null)
				return Immortal<LowDataMgr>.instance.GetLocale(itemData.ItemTable.itemName).title;
			return string.Empty;
		}
	}
	public string strDesc
	{
		get
		{
			if (equipData != null && equipData.EquipmenTable != null)
				return Immortal<LowDataMgr>.instance.GetLocale(equipData.EquipmenTable.itemName).desc;
			if (itemData != null && itemData.ItemTable != null)
				return Immortal<LowDataMgr>.instance.GetLocale(itemData.ItemTable.itemName).desc;
			return string.Empty;
		}
	}
	/// <summary>
	/// Unlike the table-backed getters, this needs only the record, not its table.
	/// </summary>
	public uint itemIdx
	{
		get
		{
			if (equipData != null)
				return equipData.nItemId;
			if (itemData != null)
				return itemData.nItemId;
			return 0;
		}
	}
	
	public string strIconName
	{
		get
		{
			if (equipData != null && equipData.EquipmenTable != null)
				return equipData.EquipmenTable.icon;
			if (itemData != null && itemData.ItemTable != null)
				return itemData.ItemTable.icon;
			return string.Empty;
		}
	}
	public byte getItemType
	{
		get
		{
			if (equipData != null && equipData.EquipmenTable != null)
				return equipData.EquipmenTable.itemType;
			if (itemData != null && itemData.ItemTable != null)
				return itemData.ItemTable.itemType;
			return 0;
		}
	}
	public byte getItemGroup
	{
		get
		{
			if (equipData != null && equipData.EquipmenTable != null)
				return equipData.EquipmenTable.itemGroup;
			if (itemData != null && itemData.ItemTable != null)
				return itemData.ItemTable.itemGroup;
			return	0;
		}
	}

	/// <summary>
	/// Reads the tables without checking them for null. The equipment weight is cast to uint.
	/// </summary>
	public uint getWeight
	{
		get
		{
			if (equipData != null)
				return (uint)equipData.EquipmenTable.weight;
			if (itemData != null)
				return itemData.ItemTable.weight;
			return 0;
		}
	}
	#endregion

	public InventorySlotInData()
	{
		Clear();
	}

	/// <summary>
	/// Builds new records from the source's records and keeps its selection flag, but not its slot
	/// reference.
	/// </summary>
	public InventorySlotInData(InventorySlotInData inData)
	{
		Clear();
		if (inData == null)
			return;

		if (inData.equipData != null)
			this.equipData = new NetData.EquipItemData(inData.equipData);

		if (inData.itemData != null)
			this.itemData = new NetData.ItemData(inData.itemData);

		this.isSelected = inData.isSelected;
	}

	/// <summary>
	/// Stores the given reference itself rather than building a new record, unlike setEquipData.
	/// </summary>
	public InventorySlotInData(NetData.EquipItemData _equipData)
	{
		Clear();
		equipData = _equipData;
	}

	public InventorySlotInData(NetData.ItemData _itemData)
	{
		Clear();
		itemData = _itemData;
	}

	/// <summary>
	/// With Equip and gsn 0, builds a record with group as the mount slot and tables from tableIdx
	/// and nEnchant; a nonzero gsn looks up an owned item by gsn. Rune leaves both records null.
	/// Goods reads group as a cost type for the asset table. Any other type with gsn 0 builds a
	/// record from the item table; a nonzero gsn looks it up by tableIdx, not gsn.
	/// </summary>
	public InventorySlotInData(eItemType	type, UInt32 group, UInt32 tableIdx, UInt64 gsn = 0, int nCount = 1, UInt32 nEnchant = 0, bool isBless = false)
	{
		Clear();
		if (type == eItemType.Equip)
		{
			if (gsn == 0)
			{
				equipData = new NetData.EquipItemData();
				equipData.eSlot = (eEquipMountSlot)group;
				equipData.nEnchant = nEnchant;
				equipData.isBlessing = isBless;
				equipData.nItemId = tableIdx;
				equipData.SetTables(tableIdx, nEnchant);
			}
			else
			{
				equipData = Immortal<NetData>.instance.GetEquipitem(gsn);
			}
		}
		else if (type == eItemType.Rune)
		{
		}
		else if (type == eItemType.Goods)
		{
			itemData = new NetData.ItemData();
			itemData.nItemId = tableIdx;
			itemData.nCount = nCount;
			itemData.ItemTable = Immortal<LowDataMgr>.instance.GetAssetData((eCostType)group);
		}
		else
		{
			if (gsn == 0)
			{
				itemData = new NetData.ItemData();
				itemData.nItemId = tableIdx;
				itemData.nCount = nCount;
				itemData.ItemTable = Immortal<LowDataMgr>.instance.GetItemData(tableIdx);
			}
			else
				itemData = Immortal<NetData>.instance.GetItem(tableIdx);
		}
	}

	public void StartEffect(string strMessage, int nPlusNum)
	{
		if (slot != null)
		{
			slot.StartEffect(strMessage, nPlusNum);
		}
	}

	public void StartTweenPos()
	{
		if (slot != null)
		{
			slot.StartTweenPosition();
		}
	}

	public void EndTween()
	{
		if (slot != null)
		{
			slot.EndTween();
		}
	}

	public void Clear()
	{
		equipData		= null;
		itemData		= null;
		isSelected = false;
	}

	/// <summary>
	/// Each equipment record counts as exactly 1; stacked items report their own count.
	/// </summary>
	public int inInvenCount
	{
		get
		{
			if (equipData != null)
				return 1;
			if (itemData != null)
				return itemData.nCount;
			return 0;
		}
	}
	public int inStorageCount		//창고수량
	{
		get
		{
			if (equipData != null)
				return 1;
			if (itemData != null)
				return itemData.nStorageCnt;
			return 0;
		}
	}

	/// <summary>
	/// Only a tradeFlag of exactly 1 counts as tradable; with neither record set, the result is
	/// false.
	/// </summary>
	public bool isTradAble
	{
		get
		{
			if (equipData != null)
				return equipData.EquipmenTable.tradeFlag == 1;
			if (itemData != null)
				return itemData.ItemTable.tradeFlag == 1;
			return false;
		}
	}

	#region 장비용 
	public void setEquipData(NetData.EquipItemData _equipData)
	{
		Clear();
		if(_equipData != null)
			this.equipData = new NetData.EquipItemData(_equipData);
	}

	public NetData.EquipItemData EquipData
	{
		get { return equipData; }
	}

	public UInt64 Iuid
	{
		get
		{
			if (equipData != null)
				return equipData.nIuid;
			return 0;
		}
	}

	public eEquipMountSlot nowMountSlot
	{
		get
		{
			if (equipData != null)
				return equipData.eSlot;
			return eEquipMountSlot.Empty;
		}
	}
	/// <summary>
	/// Reinterprets the table's item group as a slot type; Max stands for no equipment.
	/// </summary>
	public eEquipSlotType eEquipAbleSlot
	{
		get
		{
			if (equipData != null)
				return (eEquipSlotType)equipData.EquipmenTable.itemGroup;
			return eEquipSlotType.Max;
		}
	}

	public eUnitClassType eEquipAbleClassType
	{
		get
		{
			if (equipData != null)
				return (eUnitClassType)equipData.EquipmenTable.classType;
			return eUnitClassType.NONE;
		}
	}
	/// <summary>
	/// Defaults to level 1 when there is no equipment or table.
	/// </summary>
	public uint LimitLevel
	{
		get
		{
			if (equipData != null && equipData.EquipmenTable != null)
				return equipData.EquipmenTable.reqLevel;
			return 1;
		}
	}
	/// <summary>
	/// Above the safe enchant level, the dissolve value is multiplied by one plus the excess. For
	/// example, a dissolve value of 10 at 3 levels over the safe level gives 10 × 4 = 40. At or
	/// below the safe level, the value is returned unchanged.
	/// </summary>
	public uint ExtractionMithrilCnt
	{
		get
		{
			uint nCnt = 0;
			if(equipData != null)
			{
				nCnt = equipData.EquipmenTable.dissolveValue;
				if (equipData.nEnchant > GameDefine.SAFE_ENCHANT)
					nCnt = (uint)(nCnt * (1 + (equipData.nEnchant - GameDefine.SAFE_ENCHANT)));
			}
				
			return nCnt;
		}
	}

	#endregion

	#region 아이템용
	/// <summary>
	/// Clear also drops any equipment record, so afterwards only this item record, or nothing if
	/// null was passed, remains.
	/// </summary>
	public void setItemData(NetData.ItemData _itemData)
	{
		Clear();
		if(_itemData != null)
			this.itemData = new NetData.ItemData(_itemData);
	}

	public NetData.ItemData ItemData
	{
		get { return itemData; }
	}
	#endregion
}
