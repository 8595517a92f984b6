/*
 * Lists players asking to join the party, taken from the shared NetData join list, in a vertically
 * paged scroll. Each draw first drops requests whose limit time has passed and sorts the rest by
 * nearest limit. The paging helper then fills one JoinWishMemberList per entry through
 * callbackListPaging. Accept and reject send the member's id to the server and redraw with a
 * scroll reset on success. While enabled, the panel redraws on the DrawJoinWishListScroll and
 * RefreshPartyDot events, and it raises RefreshPartyDot once when disabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class PartyJoinApplyPanel : UIBasePanel
{
    public UILabel label_title;
    public UILabel label_None;

    public GameObject go_Close;

    public UIScrollView scrollView;
    public UIGrid grid;
    ObjectPaging paging = null;

    public GameObject go_JoinWishMemberListPref;

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(go_Close).onClick = OnClick_Close;

        label_None.text = Immortal<LowDataMgr>.instance.GetLocale(78005).title;
    }

    public override void LateInit()
    {
        base.LateInit();

        DrawJoinWishListScroll(true);
    }

    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("DrawJoinWishListScroll", DrawJoinWishListScroll);
        Singleton<EventListner>.instance.RegisterListner("RefreshPartyDot", RefreshPartyDot);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("DrawJoinWishListScroll", DrawJoinWishListScroll);
        Singleton<EventListner>.instance.RemoveEvent("RefreshPartyDot", RefreshPartyDot);
        // The listener is removed first, so this trigger reaches other listeners but does not
        // redraw this panel.
        Singleton<EventListner>.instance.TriggerEvent("RefreshPartyDot", null);
    }

    /// <summary>
    /// Event handlers redraw without asking for a reset, though the bool overload still resets when
    /// few entries remain.
    /// </summary>
    void DrawJoinWishListScroll(object obj)
    {
        DrawJoinWishListScroll(false);
    }

    void RefreshPartyDot(object obj)
    {
        DrawJoinWishListScroll(false);
    }

    void DrawJoinWishListScroll(bool isReset)
    {

        // Up to this many entries, scrolling is turned off and the position is reset.
        int scrollVisibleCnt = 5;

        List<NetData.PartyMemberInfo> list = Immortal<NetData>.instance._partyJoinList;

        // Walking backwards lets RemoveAt drop expired entries without skipping the next one. The
        // shared list itself is edited, so every other reader of it also loses the expired
        // requests.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if ((list[i].dtInviteLimitTime - System.DateTime.Now).TotalMilliseconds <= 0)
            {
                list.RemoveAt(i);
            }
        }

        // Sorting puts the earliest limit first. For example, requests expiring in 30 s and 10 s
        // end up ordered 10 s, then 30 s.
        list.Sort((NetData.PartyMemberInfo data1, NetData.PartyMemberInfo data2) =>
        {
            return data1.dtInviteLimitTime.CompareTo(data2.dtInviteLimitTime);
        });

        // With 5 or fewer entries the scroll is always reset to the top, matching the disabled
        // scrolling below.
        if (scrollVisibleCnt >= list.Count)
        {
            isReset = true;
        }


        // The first draw creates the pager. Later draws clear momentum and position only when a
        // reset is wanted, then recreate items for the new count.
        if (paging == null)
        {
            paging = ObjectPaging.CreatePagingPanel(scrollView.gameObject, grid.gameObject, go_JoinWishMemberListPref, 1, 7, list.Count, 0.0f, callbackListPaging, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            if (isReset == true)
            {
                scrollView.currentMomentum = Vector3.zero;
                scrollView.SetPanelPos(Vector3.zero);
            }

            paging.NowCreate(list.Count);
            scrollView.Press(false);
        }

        scrollView.enabled = (scrollVisibleCnt < list.Count);
        label_None.gameObject.SetActive(list.Count <= 0);
    }

    void callbackListPaging(int nIdx, GameObject go)
    {
        List<NetData.PartyMemberInfo> list = Immortal<NetData>.instance._partyJoinList;
        JoinWishMemberList component = go.GetComponent<JoinWishMemberList>();

        // Pager items past the end of the list have their content hidden.
        if (nIdx >= list.Count)
        {
            component.SetActiveCenter(false);
            return;
        }

        component.SetActiveCenter(true);
        component.SetData(list[nIdx], CallbackApply, CallbackReject);
    }

    void CallbackApply(NetData.PartyMemberInfo memberInfo)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        // Acceptance is refused locally, without contacting the server, once the party already
        // holds the maximum member count.
        if (Immortal<NetData>.instance._partyInfo.listPartyMemberInfo.Count >= GameDefine.nMaxPartyMemberCnt)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(78006).title);
            return;
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.PartyJoinAckUserAccept(memberInfo.nCuid, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                string NetErrorString = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                UIMgr.OpenPopup(string.Empty, NetErrorString, () =>
                {

                });
            }
            else
            {
                DrawJoinWishListScroll(true);
            }
        }
    );
    }

    void CallbackReject(NetData.PartyMemberInfo memberInfo)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.PartyJoinAckUserReject(memberInfo.nCuid, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                string NetErrorString = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                UIMgr.OpenPopup(string.Empty, NetErrorString, () =>
                {

                });
            }
            else
            {
                DrawJoinWishListScroll(true);
            }
        }
    );

        // This redraw runs as soon as the request is sent, before the reply arrives. The success
        // handler redraws again later.
        DrawJoinWishListScroll(true);
    }

    void OnClick_Close(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
        Close();
    }
}
