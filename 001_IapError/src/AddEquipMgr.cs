using System.Collections.Generic;

/// <summary>
/// Newly gained equipment that is not mounted. checkDirectEquipPanel offers the next one whose
/// slot is empty on the direct-equip panel (slot, item).
/// </summary>
public class AddEquipMgr : Immortal<AddEquipMgr>
{
    readonly List<NetData.EquipItemData> newEquips = new List<NetData.EquipItemData>();

    public void AddEquipItem(ulong iuid, NetData.EquipItemData data)
    {
        newEquips.RemoveAll(e => e.nIuid == iuid);
        newEquips.Add(data);
    }

    public void clearEquipList()
    {
        newEquips.Clear();
    }

    public void checkDirectEquipPanel()
    {
        while (newEquips.Count > 0)
        {
            NetData.EquipItemData data = newEquips[0];
            newEquips.RemoveAt(0);

            eEquipMountSlot slot = MountSlot(data);
            if (slot != eEquipMountSlot.Empty && data.eSlot == 0 && Immortal<NetData>.instance.EquipItemDatas.Contains(data)
                && Immortal<NetData>.instance.GetMountItem(slot) == null)
            {
                UIMgr.Open("DirectEquip/DirectEquip_ApplyPanel", slot, data);
                return;
            }
        }
    }

    /// <summary>
    /// Slots with one place (weapon to necklace, belt); rings and earrings are not offered.
    /// </summary>
    static eEquipMountSlot MountSlot(NetData.EquipItemData data)
    {
        if (data.EquipmenTable == null)
        {
            return eEquipMountSlot.Empty;
        }

        eEquipSlotType type = (eEquipSlotType)data.EquipmenTable.itemGroup;
        if (type >= eEquipSlotType.Weapon_Main && type <= eEquipSlotType.Necklace)
        {
            return (eEquipMountSlot)(int)type;
        }
        return type == eEquipSlotType.Belt ? eEquipMountSlot.Belt : eEquipMountSlot.Empty;
    }
}
