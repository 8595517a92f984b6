/*
 * Shows enchant success percentages for six tiers in a popup. LateInit reads the config key
 * "Enchant_{n}_Percent" for each tier, divides by 10000 and places the six results, in tier order,
 * into a localized format string; both buttons close the panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnchantPercentagePanel : UIBasePanel
{
    public UILabel label_Title;
    public UILabel label_BtnOk;

    public GameObject go_Btn_Close;
    public GameObject go_Btn_Ok;

    public UILabel label_GradeValue;

    /// <summary>
    /// Each number fills the {0} in "Enchant_{0}_Percent"; the format call in LateInit reads
    /// exactly six list entries, so this array needs at least six.
    /// </summary>
    int[] nTierList = { 1, 2, 3, 4, 5, 6 };
    List<float> list_TierPercent = new List<float>();

    //--------------------------------------------------------------------------
    // Overrde
    //--------------------------------------------------------------------------
    #region Override
    public override void Init()
    {
        base.Init();

        UIEventListener.Get(go_Btn_Close).onClick = OnClick_Close;
        UIEventListener.Get(go_Btn_Ok).onClick = OnClick_Close;
    }

    public override void LateInit()
    {
        base.LateInit();

        LowDataMgr lowMgr = Immortal<LowDataMgr>.instance;

        label_Title.text = lowMgr.GetLocale(20027).title;
        label_BtnOk.text = lowMgr.GetLocale(70009).title;

        // Cleared so that running LateInit again does not add a second set of six values.
        list_TierPercent.Clear();

        string tier = "Enchant_{0}_Percent";
        string key = "";

        for (int i = 0; i < nTierList.Length; ++i)
        {
            key = string.Format(tier, nTierList[i]);
            int percentage = (int)lowMgr.GetConfigValue(key);
            // The integer config value is divided by 10000, so 2500 becomes 0.25 and 10000 becomes
            // 1.
            list_TierPercent.Add((float)percentage / 10000);
        }

        label_GradeValue.text = string.Format(lowMgr.GetLocale(20028).title, list_TierPercent[0], list_TierPercent[1], list_TierPercent[2], list_TierPercent[3], list_TierPercent[4], list_TierPercent[5]);
    }
    #endregion

    void OnClick_Close(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1);

        Close();
    }
}
