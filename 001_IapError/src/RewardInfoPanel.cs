/*
 * Shows one reward's icon, localized name and description in a panel that can be moved and hidden.
 * Each Show overload first hides both icon sprites, then either hides the whole panel on null
 * input or activates it and fills one icon plus both labels. Equipment data uses the equipment
 * sprite; plain item data uses the item sprite.
 */
using UnityEngine;
using static NetData;
using static ItemLowData;

public class RewardInfoPanel : MonoBehaviour
{
    public UISprite ItemIcon;
    public UISprite EquipIcon;
    public UILabel NameLbl;
    public UILabel GuideLbl;

    public RewardInfoPanel()
    {
    }

    public void Init()
    {
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

	/// <summary>
	/// localPosition places the panel relative to its parent transform.
	/// </summary>
	public void SetPosition(Vector3 pos)
	{
		transform.localPosition = pos;
	}

    /// <summary>
    /// If both EquipInfo and ItemInfo are set, equipment wins; if neither is, the panel stays
    /// visible with no icon and the labels keep their previous text.
    /// </summary>
    public void Show(DropItemInfo info)
    {
        // Hiding both icons first keeps an icon from an earlier Show call from staying on beside
        // the new one.
        ItemIcon.gameObject.SetActive(false);
        EquipIcon.gameObject.SetActive(false);
        if (info == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            if (info.EquipInfo != null)
            {
                EquipIcon.gameObject.SetActive(true);
                EquipIcon.spriteName = info.EquipInfo.icon;
                // MakePixelPerfect resizes the widget to the new sprite's native size.
                EquipIcon.MakePixelPerfect();
                // The item name is the locale key; title goes to the name label and desc to the
                // guide label.
                NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.EquipInfo.itemName).title;
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.EquipInfo.itemName).desc;
            }
            else if (info.ItemInfo != null)
            {
                ItemIcon.gameObject.SetActive(true);
                ItemIcon.spriteName = info.ItemInfo.icon;
                ItemIcon.MakePixelPerfect();
                NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.ItemInfo.itemName).title;
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.ItemInfo.itemName).desc;
            }
        }
    }

    public void Show(EquipmentInfo info)
    {
        ItemIcon.gameObject.SetActive(false);
        EquipIcon.gameObject.SetActive(false);
        if (info == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            if (info != null)
            {
                EquipIcon.gameObject.SetActive(true);
                EquipIcon.spriteName = info.icon;
                EquipIcon.MakePixelPerfect();
                NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.itemName).title;
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.itemName).desc;
            }
        }
    }

    /// <summary>
    /// Same flow as the equipment overload, but fills the item icon instead.
    /// </summary>
    public void Show(DataInfo info)
    {
        ItemIcon.gameObject.SetActive(false);
        EquipIcon.gameObject.SetActive(false);
        if (info == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            if (info != null)
            {
                ItemIcon.gameObject.SetActive(true);
                ItemIcon.spriteName = info.icon;
                ItemIcon.MakePixelPerfect();
                NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.itemName).title;
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.itemName).desc;
            }
        }
    }
}
