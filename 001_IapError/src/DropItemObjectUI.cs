/*
 * Shows a dropped item's icon and count and passes each press and release of the icon to the
 * callback set by the last Init. Equip drops take their sprite from the equipment table; all other
 * drops take it from the item table.
 */
using System;
using UnityEngine;

/// <summary>
/// One of the HUD's recent-drop icons; holding it shows the drop's details through the callback.
/// Init(null, null) hides it.
/// </summary>
public class DropItemObjectUI : MonoBehaviour
{
    public UISprite Icon;
    public UILabel CountLbl;

    NetData.DropItemObjectData data;
    Action<NetData.DropItemObjectData, bool> onPress;

    void Awake()
    {
        UIEventListener.Get(gameObject).onPress = (GameObject go, bool press) =>
        {
            // Before any Init, or after Init(null, ...), presses are ignored.
            if (data != null && onPress != null)
            {
                onPress(data, press);
            }
        };
    }

    public void Init(NetData.DropItemObjectData _data, Action<NetData.DropItemObjectData, bool> _onPress)
    {
        data = _data;
        onPress = _onPress;
        gameObject.SetActive(data != null);
        if (data == null)
        {
            return;
        }

        if (data.eType == eItemType.Equip)
        {
            ItemLowData.EquipmentInfo equip = Immortal<LowDataMgr>.instance.GetEquipmentData(data.Id);
            // A missing table row clears the sprite rather than keeping the previous drop's icon.
            Icon.spriteName = equip != null ? equip.icon : string.Empty;
        }
        else
        {
            ItemLowData.DataInfo item = Immortal<LowDataMgr>.instance.GetItemData(data.Id);
            Icon.spriteName = item != null ? item.icon : string.Empty;
        }
        // A count of 1 leaves the label empty; a count of 5 shows "5".
        CountLbl.text = data.Count > 1 ? data.Count.ToString() : string.Empty;
    }
}
