using UnityEngine;

/// <summary>
/// 전직하기
/// </summary>
public class UpgradeClassPanel : UIBasePanel
{
    /// <summary>
    /// 닫기버튼
    /// </summary>
    public GameObject CloseBtn = null;
    /// <summary>
    /// 닫기버튼
    /// </summary>
    public GameObject NextBackBtn = null;
    /// <summary>
    /// NPC 이름
    /// </summary>
    public UILabel NpcNameLbl = null;
    /// <summary>
    /// 설명
    /// </summary>
    public UILabel DescLbl = null;
    /// <summary>
    /// 초기화
    /// </summary>
    public override void Init()
    {
        base.Init();

        // NPC name and close-button text are set once, at first setup.
        NpcNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(8002u).title;
        CloseBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70009u).title;
        UIEventListener.Get(CloseBtn).onClick = OnClickClose;
    }

    /// <summary>
    /// 뒤로가기
    /// </summary>
    public override PrevReturnType Prev()
    {
        // Back always closes this panel.
        return PrevReturnType.Close;
    }
    /// <summary>
    /// 후속초기화
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();
        DescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70448u).title;

        // The main camera is switched on for this screen.
        Immortal<CameraManager>.instance.MainCamera.enabled = true;
    }

    /// <summary>
    /// 닫기
    /// </summary>
    /// <param name="sender"></param>
    void OnClickClose(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        Immortal<UIMgr>.instance.Prev();
    }
}
