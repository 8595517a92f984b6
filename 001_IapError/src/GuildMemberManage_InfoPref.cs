/*
 * Fills one row of the guild member list with class icon, position, online state or time since
 * last connection, level, name, total score and weekly score. The management button forwards the
 * row's GameObject to the callback given in SetData. The button's visibility depends on the
 * viewer's own permissions, which come from the viewer's position and not the member's.
 */
using System;
using UnityEngine;

/// <summary>
/// 길드 멤버 관리 - 멤버 정보 Pref
/// </summary>
public class GuildMemberManage_InfoPref : MonoBehaviour
{
    public GameObject go_Center;

    public GameObject go_btn_Management;

    public UILabel label_Connecting;
    public UILabel label_Lv;
    public UILabel label_NickName;
    public UILabel label_TotalPointTitle;
    public UILabel label_TotalPointValue;
    public UILabel label_WeekPointTitle;
    public UILabel label_WeekPointValue;
    public UILabel label_Position;
    public UILabel label_manage;
    public UISprite spr_CharIcon;

    NetData.GuildMemberData _memberData;
    System.Action<GameObject> callback;

    GuildLowData.PositionInfo eMemberPower;

    public NetData.GuildMemberData inData { get { return _memberData; } }

    void Awake()
    {
        label_TotalPointTitle.text = UIHelper.GetGuildAlignName(eGUILD_ALIGN.TOTALPOINT);
        label_WeekPointTitle.text = UIHelper.GetGuildAlignName(eGUILD_ALIGN.WEEKPOINT);
        // Button text comes from the locale table, and the two point titles come from the sort
        // names.
        label_manage.text = Immortal<LowDataMgr>.instance.GetLocale(100261).title;
        UIEventListener.Get(go_btn_Management).onClick = OnClickManagerment;
    }

    void OnClickManagerment(GameObject go)
    {
        if (callback != null)
            callback(gameObject);
    }

    public void SetActiveCenter(bool isActive)
    {   
        go_Center.SetActive(isActive);
    }

    public void SetData(NetData.GuildMemberData memberData, System.Action<GameObject> _callback)
    {
        var _data = Immortal<NetData>.instance;
        // Permission row for the viewer's own position; it decides below whether the management
        // button appears.
        eMemberPower = Immortal<LowDataMgr>.instance.GetGuildMemeberPower(_data._userGuildMemberData.ePosition);

        _memberData = memberData;
        callback = _callback;

        // 캐릭터 아이콘
        spr_CharIcon.spriteName = UIHelper.GetClassSymbolName((int)memberData.nCid);
        spr_CharIcon.MakePixelPerfect();

        // 직위
        label_Position.text = string.Format("[{0}]", UIHelper.GetGuildPositionName(memberData.ePosition));

        // 접속 컨넥션
        if (memberData.isConnecting)
        {
            label_Connecting.text = Immortal<LowDataMgr>.instance.GetLocale(100051).title;
        }
        else
        {
            string lastTime = string.Empty;
            if (!string.IsNullOrEmpty(memberData.strConnectedDate))
                lastTime = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100064).title, UIHelper.GetTotalSecToString((System.DateTime.Now - DateTime.Parse(memberData.strConnectedDate)).TotalSeconds, true));
            
            label_Connecting.text = lastTime;
        }

        // Lv
        label_Lv.text = string.Format("Lv.{0}", memberData.nLv);

        // 닉네임
        label_NickName.text = memberData.strMemberName;

        // 업적 점수
        label_TotalPointValue.text = memberData.nTotalScore.ToString("N0");

        // 주간 기여도
        label_WeekPointValue.text = memberData.nWeekScore.ToString("N0");

        // 관리 버튼
        go_btn_Management.SetActive(true);
        // The button is shown first and then hidden in three cases: the viewer has no
        // position-change right, the member is the viewer, or the member's position value is not
        // below the viewer's. For example, a viewer with value 3 gets the button for a member with
        // 2 but not for one with 3.
        if (eMemberPower.gpositionChage == 0)
        {
            // 직위 변경 권한 없음
            go_btn_Management.SetActive(false);
        }
        else if ((int)memberData.nCuid == _data.MainUnit.nCuid) 
        {
            // 본인은 안보임
            go_btn_Management.SetActive(false);
        }
        else if (memberData.ePosition >= _data._userGuildMemberData.ePosition) 
        {
            // 나보다 직위가 낮은 자들만 볼수있다.
            go_btn_Management.SetActive(false);
        }
    }
}
