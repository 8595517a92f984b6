/*
 * Shows one row of the enchant-book list. Init takes a book entry and reads the player's enchant
 * level for that entry's group, grade and tier. It then shows the first equipment entry that
 * matches the group, tier and category and passes the class filters. At enchant level 7 or more,
 * it loads the book data for that exact level and shows up to two stat lines built by GetStatus.
 * The option button opens EnchantBookOptionPanel with the base entry, the level entry and the
 * matched equipment, in that order. GetStatus is static and is also used by that panel.
 */
using UnityEngine;
using System.Collections.Generic;
public class EnchantBookObj : MonoBehaviour
{
    public UISprite ItemSprite;
    public UISprite ItemGradeSprite;
    public UILabel ItemNameLabel;
    public UILabel EnchantCountLabel;
    public UILabel ValueLabel_1;
    public UILabel ValueLabel_2;
    public UILabel NotValueLabel;
    public  GameObject OptionButton;
    public  GameObject NotOptionSprite;
    /// <summary>
    /// The entry given to Init; passed as the first parameter to the option panel.
    /// </summary>
    EnchantBookLowData.DataInfo EnchantBookData;
    /// <summary>
    /// Assigned only when the enchant level is 7 or more; otherwise it keeps its earlier value,
    /// which is null on a new object.
    /// </summary>
    EnchantBookLowData.DataInfo RealEnchantBookData;
    /// <summary>
    /// The equipment matched by Init; it stays unset if nothing matched.
    /// </summary>
    ItemLowData.EquipmentInfo _EquipmentInfo;
    void Awake()
    {
        // The handler reads the fields when clicked, so it passes whatever the most recent Init
        // stored.
        UIEventListener.Get(OptionButton).onClick = (go) =>
        {
            UIMgr.Open("EnchantBookOptionPanel", EnchantBookData, RealEnchantBookData, _EquipmentInfo);
        };
    }

    public void Init(EnchantBookLowData.DataInfo data)
    {
        EnchantBookData = data;
        
        Dictionary<uint, ItemLowData.EquipmentInfo> eqDataDic = Immortal<LowDataMgr>.instance.GetEquipDataDic();
        // Read once before the scan; it feeds both the count label and the level-7 threshold.
        uint enchant = Immortal<NetData>.instance.GetEnchantBookEnchant(data.itemGroup, data.itemGrade,data.tier);
        foreach (KeyValuePair<uint, ItemLowData.EquipmentInfo> equipData in eqDataDic)
        {
            // The book's itemGrade is matched against the equipment's itemCategory.
            if (equipData.Value.itemGroup == data.itemGroup && equipData.Value.itemTier == data.tier && equipData.Value.itemCategory == data.itemGrade)
            {
                // A classType of 0 skips this check. Otherwise, the first digit of nCid / 1000
                // must equal the first digit of classType / 1000: for example, nCid 12003 gives
                // "12" and classType 13000 gives "13", and both start with '1'.
                if(equipData.Value.classType != 0)
                {
                    if ((Immortal<NetData>.instance.MainUnit.nCid / 1000).ToString()[0] != (equipData.Value.classType / 1000).ToString()[0])
                        continue;

                }
               
                // For tier 5 and above in group 1 or 2, a character whose nCid % 1000 is non-zero
                // needs equipment whose classType ends in the same three digits; for example, nCid
                // 12003 needs a classType ending in 003.
                if (equipData.Value.itemTier >= 5
                    && Immortal<NetData>.instance.MainUnit.nCid % 1000 != 0
                    && ((equipData.Value.itemGroup == 1 || equipData.Value.itemGroup == 2)
                && equipData.Value.classType % 1000 != Immortal<NetData>.instance.MainUnit.nCid % 1000))
                    continue;

                // The first equipment that passes both filters is shown; the return below ends the
                // scan.
                _EquipmentInfo = equipData.Value;

                ItemSprite.spriteName = equipData.Value.icon;
                ItemSprite.MakePixelPerfect();
                ItemSprite.transform.localScale = Vector3.one * 0.8f;
                ItemNameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(equipData.Value.itemName).title;

                EnchantCountLabel.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100001).title, enchant);

                ItemGradeSprite.spriteName = UIMgr.GetTierIcon(equipData.Value.itemTier, false);

                // Both value labels are hidden first. Below level 7, the "no value" label and
                // sprite appear instead.
                ValueLabel_1.gameObject.SetActive(false);
                ValueLabel_2.gameObject.SetActive(false);
                NotValueLabel.gameObject.SetActive(enchant < 7);
                NotOptionSprite.SetActive(enchant < 7);

                if (enchant >= 7)
                {
                    // The equipment's group equals data.itemGroup because of the filter above; the
                    // enchant level is narrowed to a byte for the lookup.
                    RealEnchantBookData = Immortal<LowDataMgr>.instance.GetEnchantBoolData(equipData.Value.itemGroup, data.itemGrade, data.tier, (byte)enchant);
                    if(RealEnchantBookData != null)
                    {
                        List<string> valueLabels = GetStatus(RealEnchantBookData);
                        // One label is centred at y 0. Two or more show the first two labels with
                        // the first raised to y 15, and any further labels are not displayed; none
                        // shows no label.
                        if(valueLabels.Count == 1)
                        {
                            ValueLabel_1.gameObject.SetActive(true);
                            ValueLabel_1.text = valueLabels[0];
                            ValueLabel_1.transform.localPosition = new Vector3(202, 0, 0);
                        }
                        else if (valueLabels.Count >= 2)
                        {
                            ValueLabel_1.gameObject.SetActive(true);
                            ValueLabel_2.gameObject.SetActive(true);
                            ValueLabel_1.text = valueLabels[0];
                            ValueLabel_2.text = valueLabels[1];
                            ValueLabel_1.transform.localPosition = new Vector3(202, 15, 0);
                        }
                       
                    }
                    else
                    {
                        // With no data for this level, both value labels stay hidden and only the
                        // keys are logged.
                        Debug.Log("ValueData NULL " + equipData.Value.itemGroup + " , " + data.itemGrade + " , " + enchant);
                    }
                   
                }
                return;
            }
        }
		// Reached only when no equipment passes the filters; every widget keeps its previous
		// content.
		Debug.Log (string.Format("NOT DATA  GROUP {0}, GRADE {1} TIER {2} ENCHANT {3}",  (eEquipMountSlot)data.itemGroup, data.itemGrade, data.tier, data.enchant));
    }

    /// <summary>
    /// Adds one formatted line for each stat above zero, in a fixed order from attack to
    /// potionRecover. Each stat uses its own locale format, from 8100002 through 8100011. If only
    /// attack and hit are positive, the list is [attack line, hit line]; if no stat is positive, it
    /// is empty.
    /// </summary>
    public static List<string> GetStatus(EnchantBookLowData.DataInfo data)
    {
        List<string> valueLabels = new List<string>();
        
        if (data.attack > 0)
        {
            string attackLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100002).title, (data.attack));
            valueLabels.Add(attackLabel);
        }
        if (data.defense > 0)
        {
            string defenceLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100003).title, (data.defense));
            valueLabels.Add(defenceLabel);
        }
        if (data.attackAdd > 0)
        {
            string atkupLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100004).title, (data.attackAdd));
            valueLabels.Add(atkupLabel);
        }
        if (data.decDamage > 0)
        {
            string decdamageLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100005).title, (data.decDamage));
            valueLabels.Add(decdamageLabel);
        }
        if (data.hit > 0)
        {
            string hitLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100006).title, (data.hit));
            valueLabels.Add(hitLabel);
        }
        if (data.hpRecover > 0)
        {
            string hprecoverLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100007).title, (data.hpRecover));
            valueLabels.Add(hprecoverLabel);
        }
        if (data.maxHpUp > 0)
        {
            string maxhpupLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100008).title, (data.maxHpUp));
            valueLabels.Add(maxhpupLabel);
        }
        if (data.mpRecover > 0)
        {
            string mprecoverLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100009).title, (data.mpRecover));
            valueLabels.Add(mprecoverLabel);
        }
        if (data.maxMpUp > 0)
        {
            string maxmpupLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100010).title, (data.maxMpUp));
            valueLabels.Add(maxmpupLabel);
        }
        if (data.potionRecover > 0)
        {
            string maxpotionrecoverLabel = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100011).title, (data.potionRecover));
            valueLabels.Add(maxpotionrecoverLabel);
        }

        return valueLabels;
    }
    
}
