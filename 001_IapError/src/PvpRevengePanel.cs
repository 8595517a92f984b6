using UnityEngine;

/// <summary>
/// Revenge on a player who killed us (from the PvP history): shows who and where, and the
/// confirm button teleports to them for gold (MClient.RevengeTeleport; the reply moves the scene, a refusal shows its error).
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
        Immortal<MClient>.instance.RevengeTeleport(info.nIdx, info.NickName, landario.CostType.Gold, (object message) =>
        {
            Close();
            // a refusal (the killer offline or out of reach, too little gold) is told as the other moves tell theirs
            if (message is darkload_common_info.ResError)
                UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError), () => { }, null, string.Empty, string.Empty, false);
        });
    }
}
