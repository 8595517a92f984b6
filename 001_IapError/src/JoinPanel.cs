/*
 * Panel with ID, password and nickname inputs whose Init wires its two buttons through
 * UIEventListener.
 */
using UnityEngine;

public class JoinPanel : UIBasePanel
{
    public GameObject JoinBtn, CancelBtn;

    public UIInput InputId;
    public UIInput InputPw;

    public UIInput InputNickName;

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(JoinBtn).onClick = (GameObject sender) =>
        {
            if (InputId.value.Length > 0)
            {
            }
        };
        UIEventListener.Get(CancelBtn).onClick = (GameObject sender) =>
        {
            // Closing this panel before opening LoginPanel by name swaps the two screens through
            // UIMgr.
            Close();
            UIMgr.Open("LoginPanel");
        };
    }

    public override void LateInit()
    {
        base.LateInit();
    }
}
