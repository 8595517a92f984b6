/*
 * Drives a popup for acting on one guild member: choosing a new position for that member, or
 * proposing a kick vote. Init localizes the labels and wires the buttons once. LateInit reads the
 * member from parameters[0], marks that member's current position with an arrow and shows the kick
 * entry according to the viewing user's own permission. Each action is checked against the
 * viewer's table permissions and confirmed through a popup. On confirmation the chosen position
 * goes to the callback from SetCallback, with a kick reported as NotMember, and the popup then
 * closes.
 */
using UnityEngine;

/// <summary>
/// 길드원 팝업 관리
/// </summary>
public class Guild_MemberManagePopup : UIBasePanel
{
    public UILabel label_MainTitle;
    public UILabel label_SubTitle;
    public UILabel label_Kick;
    public UILabel label_KickValue;
    public GameObject go_Close;
    public GameObject go_Kick;
    public GameObject[] go_CurrentArrow;

    public GameObject[] go_Btn_Position;
    /// <summary>
    /// Filled in Init with one label per position button, holding that button's localized position
    /// name.
    /// </summary>
    private UILabel[] label_Btn_Position;                       // 직급버튼 => Start

    private NetData.GuildMemberData _memberData;
    /// <summary>
    /// Receives the target member and the requested position; it is the only outlet for both
    /// position changes and kicks.
    /// </summary>
    private System.Action<NetData.GuildMemberData, landario.GuildPositionType> callbackChangePosition;

    /// <summary>
    /// Only Max is used, to size the label array.
    /// </summary>
    private enum ePOSITION_BTN
    {
        Master = 0,
        SubMaster,
        Elite,
        Normal,
        Max
    }

    public override void Init()
    {
        // Label
        base.Init();

        var dTemp = LowDataMgr.instance.GetLocale(100261);
        label_MainTitle.text = dTemp.title;

        dTemp = LowDataMgr.instance.GetLocale(100137);
        label_SubTitle.text = dTemp.title;

        dTemp = LowDataMgr.instance.GetLocale(100119);
        label_Kick.text = dTemp.title;

        // Btn
        UIEventListener.Get(this.go_Close).onClick = (go) =>
        {
            SoundHelper.instance.PlaySound("ui_cancel", "UI", 1.0f);

            Close();
        };
        UIEventListener.Get(this.go_Kick).onClick = OnClick_KickMember;

        // 직위설정
        // 단장, 부단장 , 정예, 단원 순
        UIParameter.Get(go_Btn_Position[0]).intValue = (int)landario.GuildPositionType.Master;
        // Each button carries its position value in a UIParameter, which is later read for its
        // label, for the current-position arrow and by the click handler; the buttons run from
        // master down to general member.
        UIParameter.Get(go_Btn_Position[1]).intValue = (int)landario.GuildPositionType.SecondMaster;
        UIParameter.Get(go_Btn_Position[2]).intValue = (int)landario.GuildPositionType.EliteMember;
        UIParameter.Get(go_Btn_Position[3]).intValue = (int)landario.GuildPositionType.GeneralMember;


        // The loop below indexes this four-slot array by button, so go_Btn_Position must hold
        // exactly four entries.
        label_Btn_Position = new UILabel[(int)ePOSITION_BTN.Max];
        for (int nLoop = 0; nLoop < go_Btn_Position.Length; nLoop++)
        {
            label_Btn_Position[nLoop] = go_Btn_Position[nLoop].GetComponentInChildren<UILabel>();
            label_Btn_Position[nLoop].text = UIHelper.GetGuildPositionName((landario.GuildPositionType)(UIParameter.Get(go_Btn_Position[nLoop]).intValue));
            UIEventListener.Get(go_Btn_Position[nLoop]).onClick = OnClick_ChangePosition;
        }

    }

    public override void LateInit()
    {
        base.LateInit();

        if (this.parameters != null && this.parameters.Length > 0)
        {
            // _memberData is only set when parameters are passed, yet the arrow loop below
            // dereferences it.
            _memberData = (NetData.GuildMemberData)this.parameters[0];
        }


        // 직위
        for (int nLoop = 0; nLoop < go_Btn_Position.Length; nLoop++)
        {
            // Arrows share indices with the buttons, so go_CurrentArrow needs at least as many
            // entries as go_Btn_Position.
            if ((int)_memberData.ePosition == UIParameter.Get(go_Btn_Position[nLoop]).intValue)
            {
                go_CurrentArrow[nLoop].SetActive(true);
            }
            else
            {
                go_CurrentArrow[nLoop].SetActive(false);
            }
        }

        // 추방투표
        byte vote = LowDataMgr.instance.GetGuildMemeberPower(NetData.instance._userGuildMemberData.ePosition, eGUILD_MEMBERPOWER_CATEGORY.MEMBER_VOTE);
        // The check uses the viewer's own position, not the target member's.
        if (vote <= 0)
        {
            label_Kick.color = Color.gray;              // 기능 비활성화 시 GRAY / WHITE    
            label_KickValue.gameObject.SetActive(false);
        }
        else
        {
            label_Kick.color = Color.white;
            label_KickValue.gameObject.SetActive(true);

            // 투표 가능 수 갱신
                uint max_count = LowDataMgr.instance.GetConfigValue("GuildDailyKickCount");
                uint get_count = NetData.instance._userGuildData.nKickCnt;
                // The locale format receives the guild's used kick count and the daily limit from
                // config.
                label_KickValue.text = string.Format(LowDataMgr.instance.GetLocale(100142).title, get_count, max_count);
        }
    }

    public void SetCallback(System.Action<NetData.GuildMemberData, landario.GuildPositionType> callback)
    {
        // Replaces any callback set earlier; only one is kept.
        callbackChangePosition = callback;
    }

    private void OnClick_ChangePosition(GameObject go)
    {
        //길드내 직급 순서 : 단장(5) > 부단장(4) > 정예(3) > 단원(2)
        landario.GuildPositionType ePosition = (landario.GuildPositionType)UIParameter.Get(go).intValue;

        // Choosing the member's current position does nothing, with no sound and no popup.
        if (_memberData.ePosition == ePosition)
        {
            return;
        }

        // 서버 테이블에서 체크
        byte powerValue = LowDataMgr.instance.GetGuildMemeberPower(
            NetData.instance._userGuildMemberData.ePosition,
            eGUILD_MEMBERPOWER_CATEGORY.MEMBER_POSITIONCHANGE_VALUE);
        // The table value acts as the highest position value the viewer may assign: with a value
        // of 3, a target of 4 is refused while targets of 3 or 2 pass.
        if (powerValue < (int)ePosition)  //권한이 없으면 리턴
        {
            return;
        }


        landario.GuildPositionType eMyPosition = NetData.instance._userGuildMemberData.ePosition;
        // The click sound plays only after both checks pass.
        SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);

        string sDesc = string.Empty;
        LowDataMgr dTemp = LowDataMgr.instance;

        // A master picking Master for someone means handing over leadership, which uses a
        // three-argument message that also names the member's current position.
        if (eMyPosition == landario.GuildPositionType.Master && ePosition == landario.GuildPositionType.Master)
        {
            //단장위임관련
            string sMaster = UIHelper.GetGuildPositionName(landario.GuildPositionType.Master);
            sDesc = string.Format(dTemp.GetLocale(100138).title, sMaster, _memberData.strMemberName, UIHelper.GetGuildPositionName(_memberData.ePosition));
        }
        else
        {
            sDesc = string.Format(dTemp.GetLocale(100139).title, _memberData.strMemberName, UIHelper.GetGuildPositionName(ePosition));
        }


        // Confirming invokes the callback and closes this popup; cancelling leaves everything
        // unchanged.
        UIMgr.OpenPopup(string.Empty, sDesc,


                        () =>
                         {

                             if (callbackChangePosition != null)
                                 callbackChangePosition(_memberData, ePosition);

                             Close();
                         },

                         () =>
                         {
                             // sound


                         },
                         // popup sound
                         string.Empty,
                         string.Empty,
                         false,
                         true);
    }

    private void OnClick_KickMember(GameObject go)
    {
        // 서버 테이블에서 체크
        byte powerValue = LowDataMgr.instance.GetGuildMemeberPower(
            NetData.instance._userGuildMemberData.ePosition,
            eGUILD_MEMBERPOWER_CATEGORY.MEMBER_VOTE);
        // A kick needs a positive vote value for the viewer's own position.
        if (powerValue <= 0)  //권한이 없으면 리턴
        {
            return;
        }

        SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);

        string getString = string.Empty;

        // When the guild has used its daily kicks, for example 3 used against a limit of 3, only
        // an information popup is shown and no confirmation follows.
        if (NetData.instance._userGuildData.nKickCnt >= LowDataMgr.instance.GetConfigValue("GuildDailyKickCount"))
        {
            getString = LowDataMgr.instance.GetLocale(103026).title;
            UIMgr.OpenPopup(string.Empty, getString,

                        () =>
                         {
                             // sound
                         },
                         null,
                         string.Empty,
                         string.Empty,
                         false,
                         true);
            return;
        }

        getString = string.Format(LowDataMgr.instance.GetLocale(100140).title, _memberData.strMemberName);

        UIMgr.OpenPopup(string.Empty, getString,


                        () =>
                        {
                            if (callbackChangePosition != null)
                                callbackChangePosition(_memberData, landario.GuildPositionType.NotMember);

                            Close();
                        },

                        () =>
                        {
                            // sound
                        },
                        // popup sound
                        string.Empty,
                        string.Empty,
                        false,
                        true);
    }
}
