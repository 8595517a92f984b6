/*
 * Guide popup with four buttons that lead to the enchant, skill, rune and premium store pages,
 * each labelled from locale entries in Init. Every way out goes through CloseFunc, which closes
 * the panel and fires the optional close callback passed as parameters[0] in LateInit. The rune
 * button is gated: it opens the rune page only once the last cleared story chapter id reaches the
 * configured RuneOpenStoryClearId. Otherwise it shows a toast and leaves the panel open.
 */
using UnityEngine;

public class GrowStrongPanel : UIBasePanel
{
    public GameObject CloseBtn = null;
    public GameObject GoEnchantBtn = null;
    public GameObject GoSkillBtn = null;
    public GameObject GoRuneBtn = null;
    public GameObject GoShopBtn = null;
    public UILabel GuideLbl = null;

    System.Action CloseCallBack = null;

    public override void Init()
    {
        base.Init();

        // Each button needs a child named name carrying a UILabel.
        GoEnchantBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38003).title;
        GoSkillBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38002).title;
        GoRuneBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70139).title;
        GoShopBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38010).title;

        GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70162).title;

        UIEventListener.Get(CloseBtn).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            CloseFunc();
        };

        UIEventListener.Get(GoEnchantBtn).onClick = OnClickGoEnchant;
        UIEventListener.Get(GoSkillBtn).onClick = OnClickGoSkill;
        UIEventListener.Get(GoRuneBtn).onClick = OnClickGoRune;
        UIEventListener.Get(GoShopBtn).onClick = OnClickGoShop;
    }

    /// <summary>
    /// Back navigation closes through CloseFunc, so the close callback runs just as it does for the
    /// close button.
    /// </summary>
    public override PrevReturnType Prev()
    {
        CloseFunc();
        return PrevReturnType.Not;
    }

    /// <summary>
    /// The callback is cleared after it runs, so a second CloseFunc call does not fire it again.
    /// </summary>
    void CloseFunc()
    {
        Close();

        if (CloseCallBack != null)
            CloseCallBack();

        CloseCallBack = null;
    }

    public override void LateInit()
    {
        base.LateInit();

        if (parameters.Length > 0)
            CloseCallBack = parameters[0] as System.Action;
    }

    void OnClickGoEnchant(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        // CloseFunc runs before the destination opens, so the close callback runs first.
        CloseFunc();

        UIMgr.OpenInventory(AdministerPanel.AdministerMainTab.Enchant);
    }

    void OnClickGoSkill(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        CloseFunc();

        UIMgr.OpenInventory(AdministerPanel.AdministerMainTab.Skill);
    }

    void OnClickGoRune(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        uint ClearStoryID = Immortal<LowDataMgr>.instance.GetConfigValue("RuneOpenStoryClearId");

        // For example, with the config at 5 and a last cleared id of 4, the toast names the
        // chapter number of story 5 and neither the panel nor the callback is touched.
        if(Immortal<NetData>.instance.nLastClearStoryChapterId < ClearStoryID)
        {
            string STR = string.Empty;

            StoryLowData.StoryInfoInfo Temp = Immortal<LowDataMgr>.instance.GetStoryInfo(ClearStoryID);
            STR = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70317).title, Immortal<LowDataMgr>.instance.GetStoryLocal(Temp.chapterNum).title);

            Immortal<UIMgr>.instance.ShowToastMessagePanel(STR);
            return;
        }

        CloseFunc();

        UIMgr.OpenRunePage(RunePage.eRuneTab.Inven);
    }

     void OnClickGoShop(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        CloseFunc();

        UIMgr.OpenStorePremium(ePreStoreType.PACKAGE);
    }
}
