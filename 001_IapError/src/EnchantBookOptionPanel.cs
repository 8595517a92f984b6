/*
 * Shows the detail popup that EnchantBookObj opens. Init wires the close button. LateInit reads
 * its three parameters in order: the base book entry, the entry for the player's actual level, and
 * the equipment. It fills the item header, then gives each option row the stats for enchant level
 * 7 + its index, coloured against the player's actual level.
 */
using UnityEngine;
using System.Collections.Generic;
public class EnchantBookOptionPanel : UIBasePanel
{
    public GameObject CloseButton;
    public UISprite ItemSprite;
    public UISprite ItemGradeSprite;
    public UILabel ItemNameLabel;
    public Transform[] OptionObjs;
    public override void Init()
    {
        base.Init();
        UIEventListener.Get(CloseButton).onClick = (go) =>
        {
            Close();
        };
    }

    public override void LateInit()
    {
        base.LateInit();

        EnchantBookLowData.DataInfo Data = (EnchantBookLowData.DataInfo)parameters[0];
        // This entry is null when the player's level is below 7; then every row is shown grey.
        EnchantBookLowData.DataInfo RealData = (EnchantBookLowData.DataInfo)parameters[1];
        ItemLowData.EquipmentInfo _EquipmentInfo = (ItemLowData.EquipmentInfo)parameters[2];
        // A null equipment entry leaves the icon, name and tier widgets as they were.
        if (_EquipmentInfo != null)
        {
            ItemSprite.spriteName = _EquipmentInfo.icon;
            ItemSprite.MakePixelPerfect();
            ItemSprite.transform.localScale = Vector3.one * 0.8f;
            ItemNameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(_EquipmentInfo.itemName).title;
            ItemGradeSprite.spriteName = UIMgr.GetTierIcon(_EquipmentInfo.itemTier, false);
        }

        for (int i = 0; i < OptionObjs.Length; i++)
        {
            // Row i shows level 7 + i; with three rows, these are levels 7, 8 and 9.
            EnchantBookLowData.DataInfo EnchantData = Immortal<LowDataMgr>.instance.GetEnchantBoolData(Data.itemGroup, Data.itemGrade, Data.tier, (byte)(7 + i));

            OptionObjs[i].Find("Label").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100020).title, (7 + i));
            
            List<string> valueList = EnchantBookObj.GetStatus(EnchantData);

            // Only one or two stat lines are written. A row whose level has zero or three or more
            // lines keeps its earlier InfoLabel text.
            if (valueList.Count == 1)
                OptionObjs[i].Find("InfoLabel").GetComponent<UILabel>().text = valueList[0];
            else if(valueList.Count == 2)
                OptionObjs[i].Find("InfoLabel").GetComponent<UILabel>().text = valueList[0]+", "+valueList[1];

            // The player's exact level is yellow, higher levels are grey and lower levels are
            // white. For example, at actual level 8, row 0 (level 7) is white, row 1 is yellow and
            // row 2 is grey.
            if (RealData != null)
            {
                if(RealData.enchant == (7 + i))
                {
                    OptionObjs[i].Find("Label").GetComponent<UILabel>().color = new Color32(255, 255, 100, 255);
                    OptionObjs[i].Find("InfoLabel").GetComponent<UILabel>().color = new Color32(255, 255, 100, 255);

                }
                else if(RealData.enchant < (7 + i))
                {
                    OptionObjs[i].Find("Label").GetComponent<UILabel>().color = new Color32(150, 150, 150, 255);
                    OptionObjs[i].Find("InfoLabel").GetComponent<UILabel>().color = new Color32(150, 150, 150, 255);

                }
                else
                {
                    OptionObjs[i].Find("Label").GetComponent<UILabel>().color = new Color32(255, 255, 255, 255);
                    OptionObjs[i].Find("InfoLabel").GetComponent<UILabel>().color = new Color32(255, 255, 255, 255);

                }
            }
            else
            {
                OptionObjs[i].Find("Label").GetComponent<UILabel>().color = new Color32(150, 150, 150, 255);
                OptionObjs[i].Find("InfoLabel").GetComponent<UILabel>().color = new Color32(150, 150, 150, 255);
            }

        }
    }
}
