using UnityEngine;

/// <summary>
/// Side-menu growth package (contents type 1001): shows the entry of parameters[0]; buying goes
/// through the premium store at its linked store id.
/// </summary>
public class GrowPackagePanel : UIBasePanel
{
    public UILabel TitleLbl;
    public UISprite Icon;
    public GameObject BuyBtn;
    public GameObject CloseBtn;

    SideMenuLowData.SideMenuManagerInfo info;

    public override void Init()
    {
        base.Init();
        UIEventListener.Get(BuyBtn).onClick = OnClickBuy;
        UIEventListener.Get(CloseBtn).onClick = (GameObject go) => Close();
    }

    public override void LateInit()
    {
        base.LateInit();
        info = parameters.Length > 0 ? parameters[0] as SideMenuLowData.SideMenuManagerInfo : null;
        if (info != null)
        {
            TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.contentsName).title;
            Icon.spriteName = info.icon;
        }
    }

    void OnClickBuy(GameObject go)
    {
        Close();
        if (info != null)
        {
            UIMgr.OpenStorePremium(ePreStoreType.PACKAGE, info.contentsLink);
        }
    }
}
