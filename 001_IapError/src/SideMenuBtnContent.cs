using UnityEngine;

/// <summary>
/// One button of the HUD side menu, for a side-menu table entry.
/// </summary>
public class SideMenuBtnContent : MonoBehaviour
{
    public UISprite Icon;
    public UILabel NameLbl;

    SideMenuLowData.SideMenuManagerInfo info;

    public SideMenuLowData.SideMenuManagerInfo GetSideMenuInfo
    {
        get { return info; }
    }

    public void Init(SideMenuLowData.SideMenuManagerInfo _info)
    {
        info = _info;
        Icon.spriteName = info.icon;
        NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.contentsName).title;
    }
}
