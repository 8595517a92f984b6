/*
 * Shows one drop entry: SetRewardInfo picks equipment or plain item, shows the matching icon, and
 * fills name and description from the locale table; SetPanelActive toggles the whole panel.
 */
using UnityEngine;

public class DropInfoPanel : MonoBehaviour
{
    public UISprite spr_ItemIcon;
    public UISprite spr_EquipIcon;

    public UILabel label_Name;
    public UILabel label_Desc;


    public void SetPanelActive(bool isActive)
    {
        this.gameObject.SetActive(isActive);
    }



    public void SetRewardInfo(NetData.DropItemInfo DropInfo)
    {
        // A null entry only logs and returns, leaving icons and labels untouched.
        if (DropInfo == null)
        {
            Debug.Log("RewardInfoPanel :: 아이템 정보 없음");
            return;
        }

        // Both icons are hidden first so only the branch below re-enables one; if EquipInfo and
        // ItemInfo are both null, no icon shows and the labels keep their old text.
        spr_ItemIcon.gameObject.SetActive(false);
        spr_EquipIcon.gameObject.SetActive(false);

        // Equipment wins: ItemInfo is read only when EquipInfo is null.
        if (DropInfo.EquipInfo != null)
        {
            spr_EquipIcon.gameObject.SetActive(true);
            spr_EquipIcon.spriteName = DropInfo.EquipInfo.icon;
            spr_EquipIcon.MakePixelPerfect();
            label_Name.text = Immortal<LowDataMgr>.instance.GetLocale(DropInfo.EquipInfo.itemName).title;
            label_Desc.text = Immortal<LowDataMgr>.instance.GetLocale(DropInfo.EquipInfo.itemName).desc;
        }
        else
        {
            if (DropInfo.ItemInfo != null)
            {
                spr_ItemIcon.gameObject.SetActive(true);
                spr_ItemIcon.spriteName = DropInfo.ItemInfo.icon;
                spr_ItemIcon.MakePixelPerfect();
                label_Name.text = Immortal<LowDataMgr>.instance.GetLocale(DropInfo.ItemInfo.itemName).title;
                label_Desc.text = Immortal<LowDataMgr>.instance.GetLocale(DropInfo.ItemInfo.itemName).desc;
            }
        }
    }
}
