using System;
using UnityEngine;

/// <summary>
/// Message popup by locale id (UIHelper.OpenPopup): parameters are the locale id, up to two texts
/// put in its {0} and {1}, and the confirm callback, which gets the popup's object.
/// </summary>
public class PopupBase : UIBasePanel
{
    public UILabel MessageLbl;
    public GameObject ConfirmBtn;

    Action<GameObject> confirm;

    public override void Init()
    {
        base.Init();
        UIEventListener.Get(ConfirmBtn).onClick = OnClickConfirm;
    }

    public override void LateInit()
    {
        base.LateInit();

        ushort msg = parameters.Length > 0 ? (ushort)parameters[0] : (ushort)0;
        string text = Immortal<LowDataMgr>.instance.GetLocale(msg).title;
        MessageLbl.text = string.Format(text, parameters.Length > 1 ? parameters[1] : null, parameters.Length > 2 ? parameters[2] : null);
        confirm = parameters.Length > 3 ? parameters[3] as Action<GameObject> : null;
    }

    void OnClickConfirm(GameObject go)
    {
        Close();
        if (confirm != null)
        {
            confirm(gameObject);
        }
    }
}
