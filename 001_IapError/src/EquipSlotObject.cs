/*
 * Shows an equipment icon and its tier sprite, either for an equipped item, where it also records
 * the item's unique id and slot, or for an equipment id from awakening info.
 */
using UnityEngine;

public class EquipSlotObject : MonoBehaviour
{
    public UISprite EquipItemSprite;
    public UISprite GradeSprite;
    public uint EquipId;
    public uint EquipIuid;
    public ItemLowData.EquipmentInfo _EquipmentInfo;
    public uint Slot;
    public void Init(NetData.EquipItemData _EquipItemData, uint slot)
    {
        EquipId = _EquipItemData.nItemId;
        // The item's unique id is narrowed to uint.
        EquipIuid = (uint)_EquipItemData.nIuid;
        Slot = slot;
        _EquipmentInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(EquipId);

        // The ids and slot are stored before this check, so they are kept even when no equipment
        // data exists and the sprites are left unchanged.
        if (_EquipmentInfo == null)
            return;
        
        EquipItemSprite.spriteName = _EquipmentInfo.icon;
        EquipItemSprite.MakePixelPerfect();
        EquipItemSprite.transform.localScale = Vector3.one * 0.9f;
        GradeSprite.spriteName = UIMgr.GetTierIcon(_EquipmentInfo.itemTier, false);
    }

    public void Init(NetData.CharacterAwakeInfo _CharacterAwakeInfo)
    {
        // This overload does not touch EquipIuid or Slot; they keep any earlier values.
        EquipId = _CharacterAwakeInfo.equipid;
        _EquipmentInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(EquipId);

        if (_EquipmentInfo == null)
        {
            Debug.Log("없듬 " + EquipId);
            return;
        }

        EquipItemSprite.spriteName = _EquipmentInfo.icon;
        EquipItemSprite.MakePixelPerfect();
        EquipItemSprite.transform.localScale = Vector3.one * 0.9f;
        GradeSprite.spriteName = UIMgr.GetTierIcon(_EquipmentInfo.itemTier, false);
    }

    
}
