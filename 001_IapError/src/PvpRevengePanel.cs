using UnityEngine;

/// <summary>
/// Revenge on a player who killed us (from the PvP history): shows who and where, and the
/// confirm button teleports to them for gold (MClient.RevengeTeleport; the reply moves the scene).
/// </summary>
public class PvpRevengePanel : UIBasePanel
{
    public UILabel NickNameLbl;
    public GameObject ConfirmBtn;
    public GameObject CancelBtn;

    NetData.PvpHistoryInfo info;

    public override void Init()
    {
        base.Init();
        UIEventListener.Get(ConfirmBtn).onClick = OnClickConfirm;
        UIEventListener.Get(CancelBtn).onClick = (GameObject go) => Close();
    }

    public override void LateInit()
    {
        base.LateInit();
        info = parameters.Length > 0 ? parameters[0] as NetData.PvpHistoryInfo : null;
        NickNameLbl.text = info != null ? info.NickName : string.Empty;
    }

    void OnClickConfirm(GameObject go)
    {
        if (info == null)
        {
            Close();
            return;
        }
        Immortal<MClient>.instance.RevengeTeleport(info.nIdx, info.NickName, landario.CostType.Gold, (object message) => Close());
    }
}
