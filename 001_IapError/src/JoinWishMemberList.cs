/*
 * Shows one join-request row with a class icon, name, level and a countdown in seconds to the
 * request's limit time, plus apply and reject buttons that hand the row's member info to
 * callbacks. Awake wires the buttons and the title label once. SetData stores the member and the
 * callbacks and restarts a coroutine that ticks once a second. When the limit passes, the
 * coroutine fires the DrawJoinWishListScroll event and ends.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class JoinWishMemberList : MonoBehaviour
{
    public GameObject go_Center;
    public UISprite spr_ClassTypeIcon;
    public UILabel label_LimitTimeTitle;
    public UILabel label_Name;
    public UILabel label_Lv;
    public UILabel label_LimitTime;

    public UILabel label_btn_Apply;
    public UILabel label_btn_Reject;
    public GameObject go_btn_Apply;
    public GameObject go_btn_Reject;

    private NetData.PartyMemberInfo _MemberInfo;
    private Action<NetData.PartyMemberInfo> _callbackApply;
    private Action<NetData.PartyMemberInfo> _callbackReject;

    private Coroutine timeCor = null;

    void Awake()
    {
        // The click handlers read the fields when clicked, so a later SetData sends clicks to the
        // new member and callbacks without rewiring the buttons.
        UIEventListener.Get(go_btn_Apply).onClick = delegate (GameObject go)
        {
            if (_callbackApply != null)
            {
                _callbackApply(_MemberInfo);
            }
        };

        UIEventListener.Get(go_btn_Reject).onClick = delegate (GameObject go)
        {
            if (_callbackReject != null)
            {
                _callbackReject(_MemberInfo);
            }
        };

        label_LimitTimeTitle.text = Immortal<LowDataMgr>.instance.GetLocale(78003).title; //win_party_37'남은 가입신청시간’남은 가입신청시간
    }

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    public void SetData(NetData.PartyMemberInfo memberInfo, Action<NetData.PartyMemberInfo> callbackApply, Action<NetData.PartyMemberInfo> callbackReject)
    {
        _MemberInfo = memberInfo;
        // When the member is null, the method returns before the callbacks and labels change, and
        // the running countdown ends on its next tick because it checks this field.
        if (_MemberInfo == null)  return;

        _callbackApply = callbackApply;
        _callbackReject = callbackReject;

        spr_ClassTypeIcon.spriteName = UIHelper.GetClassSymbolName(_MemberInfo.nCid);
        spr_ClassTypeIcon.MakePixelPerfect();

        label_Name.text = _MemberInfo.strNickName;
        label_Lv.text = string.Format("Lv.{0}", _MemberInfo.nLv);

        // Stopping the previous countdown keeps a single coroutine per row when SetData is called
        // again.
        if (timeCor != null)
        {
            StopCoroutine(timeCor);
        }
        timeCor = StartCoroutine(timeUpdate());
    }

    IEnumerator timeUpdate()
    {
        while (true)
        {
            if( _MemberInfo == null)
            {
                yield break;
            }

            TimeSpan ts = _MemberInfo.dtInviteLimitTime - DateTime.Now;

            // N0 rounds to whole seconds and adds group separators, so 90.6 seconds shows as 91.
            label_LimitTime.text = ts.TotalSeconds.ToString("N0");

            // Once the limit has passed, the list is asked to redraw and the loop stops, so an
            // expired row is not ticked again.
            if(ts.TotalMilliseconds <= 0)
            {
                Singleton<EventListner>.instance.TriggerEvent("DrawJoinWishListScroll", null);
                yield break;
            }

            yield return new WaitForSeconds(1f);
        }
    }
}
