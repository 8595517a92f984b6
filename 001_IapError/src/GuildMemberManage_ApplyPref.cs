/*
 * Fills one row of a guild join-application list with the applicant's class icon, online state or
 * time since last connection, level, name and application date. The date is formatted as
 * year/month/day with 12-hour time and left unchanged when strJoinDate is empty. Approve and
 * reject clicks are forwarded to callbacks supplied in SetData. Each callback receives this row's
 * GameObject, so the owner can read inData from it.
 */
using landario;
using System;
using UnityEngine;

/// <summary>
/// 길드 멤버 관리 - 가입 신청 Pref
/// </summary>
public class GuildMemberManage_ApplyPref : MonoBehaviour
{
    public GameObject go_Center;

    public GameObject go_btn_Ok;
    public GameObject go_btn_Cancel;
    public UILabel label_Connecting;
    public UILabel label_Lv;
    public UILabel label_NickName;
    public UILabel label_ApplyData_Title;
    public UILabel label_ApplyData_Value;
    
    public UILabel label_Btn_Ok;
    public UILabel label_Btn_Cancel;

    public UISprite spr_CharIcon;

    System.Action<GameObject> callback_Ok;
    System.Action<GameObject> callback_Cancel;

    NetData.GuildMemberData _memberData;

    public NetData.GuildMemberData inData { get { return _memberData; } }

    void Awake()
    {
        // Fixed Korean texts, not looked up from the locale table.
        label_ApplyData_Title.text = "가입 신청 날짜";
        label_Btn_Ok.text = "승인";
        label_Btn_Cancel.text = "거절";

        UIEventListener.Get(go_btn_Ok).onClick = OnClickOk;
        UIEventListener.Get(go_btn_Cancel).onClick = OnClickCancel;
    }

    void OnClickOk(GameObject go)
    {
        // A missing callback makes the button do nothing.
        if (callback_Ok != null)
            callback_Ok(gameObject);
    }

    void OnClickCancel(GameObject go)
    {
        if (callback_Cancel != null)
            callback_Cancel(gameObject);
    }

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    public void SetData(NetData.GuildMemberData memberData, System.Action<GameObject> _callback_Ok, System.Action<GameObject> _callback_Cancel)
    {
        var _data = Immortal<NetData>.instance;

        callback_Ok = _callback_Ok;
        callback_Cancel = _callback_Cancel;

        _memberData = memberData;

        // 캐릭터 아이콘
        spr_CharIcon.spriteName = UIHelper.GetClassSymbolName((int)memberData.nCid);
        // Resizes the sprite to the native size of the class symbol that was just set.
        spr_CharIcon.MakePixelPerfect();

        // 접속 컨넥션
        if (memberData.isConnecting)
        {
            label_Connecting.text = Immortal<LowDataMgr>.instance.GetLocale(100051).title;
        }
        else
        {
            string lastTime = string.Empty;
            // Elapsed time is local now minus the parsed connection date; an empty date leaves the
            // label blank.
            if (!string.IsNullOrEmpty(memberData.strConnectedDate))
                lastTime = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100064).title, UIHelper.GetTotalSecToString((System.DateTime.Now - DateTime.Parse(memberData.strConnectedDate)).TotalSeconds, true));

            label_Connecting.text = lastTime;
        }

        // Lv
        label_Lv.text = string.Format("Lv.{0}", memberData.nLv);

        // 닉네임
        label_NickName.text = memberData.strMemberName;


        // 신청가입날짜
        if(!string.IsNullOrEmpty(memberData.strJoinDate))
            label_ApplyData_Value.text = DateTime.Parse(memberData.strJoinDate).ToString("yyyy/MM/dd h:mm tt");     
    }
}
