/*
 * Lists the party invitations held in the shared NetData invite list, one PartyInviteContent per
 * entry, in a horizontally paged scroll. LateInit builds the list. The paging helper then calls
 * PartyInvitePagingCallBack for each item, which hands the entry and the accept and decline
 * callbacks to the content. Accepting or declining sends a request to the server and closes the
 * panel on success; two specific errors show a toast and rebuild the list instead. While enabled,
 * the panel listens for OnPartyInviteCreateList, which an expiring invitation raises.
 */
using UnityEngine;
using System;

public class PartyInvitePanel : UIBasePanel
{
    public GameObject CloseBtn;
    public UILabel TitleLbl;
    public UILabel EmptyListLbl;
    public UIScrollView PartyScrollView;
    public UIGrid PartyGrid;
    private ObjectPaging Paging;
    public GameObject PartyInviteContentPref;
    private int PageNum = 0;

    public override void Init()
    {
        base.Init();

        EmptyListLbl.text = Immortal<LowDataMgr>.instance.GetLocale(78002).title;
        UIEventListener.Get(CloseBtn).onClick = (GameObject sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
            Immortal<UIMgr>.instance.Prev(1);
        };
    }

    /// <summary>
    /// Going back closes this panel directly.
    /// </summary>
    public override PrevReturnType Prev()
    {
        Close();
        return PrevReturnType.Not;
    }

    public override void LateInit()
    {
        base.LateInit();
        CreateList();
    }

    private void CreateList(bool _repos = true)
    {
        if (PartyScrollView.transform.localPosition != Vector3.zero)
        {
            PartyScrollView.SetPanelPos(Vector3.zero);
        }

        // The pager is created once with the current invite count. Later rebuilds only ask it to
        // recreate items for the new count.
        if (Paging == null)
        {
            Paging = ObjectPaging.CreatePagingPanel(PartyScrollView.gameObject, PartyGrid.gameObject, PartyInviteContentPref, 1, 6, Immortal<NetData>.instance._partyInviteList.Count, 1f, PartyInvitePagingCallBack, ObjectPaging.eScrollType.Horizontal);
        }
        else
        {
            Paging.NowCreate(Immortal<NetData>.instance._partyInviteList.Count);
        }

        // The scroll view is enabled so that ResetPosition can act, then left enabled only when
        // there are more than 3 invitations.
        PartyScrollView.enabled = true;
        if (_repos)
        {
            PartyScrollView.ResetPosition();
        }
        PartyScrollView.enabled = (Immortal<NetData>.instance._partyInviteList.Count > 3);
        EmptyListLbl.gameObject.SetActive(Immortal<NetData>.instance._partyInviteList.Count <= 0);
    }

    /// <summary>
    /// idx can run past the invite list for spare pager items. Those items get Init(null), which
    /// hides their content.
    /// </summary>
    private void PartyInvitePagingCallBack(int idx, GameObject sender)
    {
        PartyInviteContent content = sender.GetComponent<PartyInviteContent>();
        if(Immortal<NetData>.instance._partyInviteList.Count > idx)
        {
            Action<PartyInviteContent> _SignupCallBack = PartyInviteSignupCallBack;
            Action<PartyInviteContent> _CancelCallBack = PartyInviteCancelCallBack;
            content.Init(Immortal<NetData>.instance._partyInviteList[idx], _SignupCallBack, _CancelCallBack);
        }
        else
        {
            content.Init(null);
        }
    }

    private void PartyInviteSignupCallBack(PartyInviteContent content)
    {
        if(content == null || content.GetPartyInfo == null)
        {
            return;
        }

        // true sends an acceptance. The cancel callback below sends false for the same party
        // index.
        OnProtocallInvitationApply(content.GetPartyInfo.nPartyIdx, true, () =>
        {
            Close();
        });
    }

    private void PartyInviteCancelCallBack(PartyInviteContent content)
    {
        if (content == null || content.GetPartyInfo == null)
        {
            return;
        }

        OnProtocallInvitationApply(content.GetPartyInfo.nPartyIdx, false, () =>
        {
            Close();
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(78021).title);
        });
    }

    private void OnProtocallInvitationApply(ulong partyId, bool isApply, System.Action callback)
    {
        // The indicator stays up for the whole request and is hidden first thing in the reply
        // handler, whatever the result.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.PartyInvitationApply(partyId, isApply, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                switch ((message as darkload_common_info.ResError).eError)
                {
                    // For these two errors a toast is shown and the list is rebuilt from the
                    // shared invite list without resetting the scroll. Any other error opens a
                    // popup instead.
                    case darkload_common_info.NetError.PartyNotExist:
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(78030).title);
                        OnPartyInviteCreateList(null);
                        break;
                    case darkload_common_info.NetError.PARTY_APPLY_NOT_FOUND_USER:
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(78032).title);
                        OnPartyInviteCreateList(null);
                        break;
                    default:
                        string NetErrorString = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                        UIMgr.OpenPopup(string.Empty, NetErrorString, () =>
                        {

                        });
                        break;
                }
            }
            else
            {
                // The callback runs only on a non-error reply.
                if (callback != null)
                {
                    callback();
                }
            }
        });
    }

    private void OnPartyInviteCreateList(object param)
    {
        // A null param, as the error handler sends, keeps the current scroll position. A boxed
        // bool, as an expiring invitation sends, decides whether to reset it.
        bool repos = false;
        if (param != null)
        {
            repos = (bool)param;
        }

        CreateList(repos);
        PartyScrollView.Press(repos);
    }

    /// <summary>
    /// Listening only while enabled means a hidden panel is not rebuilt when invitations expire.
    /// </summary>
    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("OnPartyInviteCreateList", OnPartyInviteCreateList);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("OnPartyInviteCreateList", OnPartyInviteCreateList);
    }
}
