/*
 * Context menu for another player. LateInit fills the name, level, class icon, guild and
 * ignore-button text from the panel parameters and the local block list. It then asks the server
 * for the target's party id, which sets the party button's text and dimming. The buttons start a
 * whisper, toggle blocking, or join, invite or create-then-invite a party through server requests,
 * each showing the indicator while it waits. A coroutine repositions the panel one frame after
 * opening.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerMenu : UIBasePanel
{
    public UILabel label_PlayerName;
    public UILabel GuildNameLbl;
	public UILabel label_btn_PartyInvite;
    public UILabel label_btn_PersonChat;
    public UILabel label_btn_Ignore;
    public UISprite ClassIcon;

    public GameObject go_Mask;
    public GameObject go_btn_Close;
    public GameObject go_btn_PartyInvite;
	public GameObject go_btn_PersonChat;
    public GameObject go_btn_Ignore;

    /// <summary>
    /// Target data set in LateInit. nPartyId stays 0 until the server reply arrives, so a click
    /// before then takes the no-party path.
    /// </summary>
    private int nCuid;
    private string strUserName;
    private uint Lv;
    private uint Cid;
    private string GuildName;
	private uint nPartyId;
    private Coroutine panelposCor;

    public override void Init()
    {
        base.Init();
        UIEventListener.Get(go_btn_Close).onClick = OnClick_Close;
        UIEventListener.Get(go_btn_PartyInvite).onClick = OnClick_PartyInvite;
        UIEventListener.Get(go_btn_PersonChat).onClick = OnClick_PersonChat;
        UIEventListener.Get(go_btn_Ignore).onClick = OnClick_Ignore;

        // Tapping the mask closes the menu without the cancel sound that OnClick_Close plays.
        UIEventListener.Get(go_Mask).onClick = (sender) => {
            Close();
        };
        
        label_btn_PersonChat.text = Immortal<LowDataMgr>.instance.GetLocale(78012u).title;
    }

    /// <summary>
    /// Expected parameters are [0] cuid as a boxed int, [1] name, [2] level as a boxed uint
    /// (default 1), [3] class id as a boxed uint (default 0) and [4] guild name (default empty).
    /// Unboxing a value of another type throws.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        if (parameters.Length > 0)
        {
            nCuid = (int)parameters[0];
        }

        if (parameters.Length > 1)
        {
            strUserName = (string)parameters[1];
        }
        
        Lv = 1; 
        if ( parameters.Length > 2 )
        {
            Lv = (uint)parameters[2];
        }

        Cid = 0;
        if ( parameters.Length > 3 )
        {
            Cid = (uint)parameters[3];
        }

        GuildName = string.Empty;
        if ( parameters.Length > 4 )
        {
            GuildName = (string)parameters[4];
        }

        // Level 0 shows the bare name; level 35 with name X gives "Lv.35 X".
        if ( Lv > 0 )
        {
            label_PlayerName.text = string.Format("Lv.{0} {1}", Lv, strUserName);
        }
        else
        {
            label_PlayerName.text = strUserName;
        }

        // The 0.6 scale is applied after MakePixelPerfect, which resizes the sprite to its native
        // size.
        ClassIcon.spriteName = UIHelper.GetClassSymbolName((int)Cid);
        ClassIcon.MakePixelPerfect();
        ClassIcon.transform.localScale = Vector3.one * 0.6f;

        if (!string.IsNullOrEmpty(GuildName))
        {
            GuildNameLbl.text = string.Format("길드 이름 : {0}", GuildName);
        }
        else
        {
            GuildNameLbl.text = "길드 없음";
        }

        // The block list is matched by exact name with Equals, and the button text reflects
        // whether the name is already blocked, matching the toggle in OnClick_Ignore.
        ChatBlockListInfo IgnoreInfo = ChatMgr.ChatBlockList.Find((inData) => {
            return inData.strUserName.Equals(strUserName);
        });
        if ( IgnoreInfo == null )
        {
            label_btn_Ignore.text = Immortal<LowDataMgr>.instance.GetLocale(70368u).title;
        }
        else
        {
            label_btn_Ignore.text = Immortal<LowDataMgr>.instance.GetLocale(70369u).title;
        }
        

        nPartyId = 0;

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        // A failed lookup shows the error and closes the menu; on success the target's party id
        // drives the party button.
        Immortal<MClient>.instance.ChatingGetPartyId(strUserName, (object message) => {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                var resError = message as darkload_common_info.ResError;
                var error = UIHelper.GetNetErrorMessage(resError.eError);
                UIMgr.OpenPopup(string.Empty, error, () => { }, null);

                Close();
                return;
            }

            var packet = message as quarotor.ResChatingGetPartyId;
            nPartyId = (uint)packet.nPartyId;
            SetPartyBtnName((uint)packet.nPartyId);
        });


        // Stopping any running coroutine keeps a reopened menu from queuing two repositionings.
        if ( panelposCor != null )
        {
            StopCoroutine(panelposCor);
        }
        panelposCor = StartCoroutine(_SetPanelPos());
    }

    /// <summary>
    /// Sets the position after one frame, so it is applied once this open has finished.
    /// </summary>
    IEnumerator _SetPanelPos()
    {
        yield return null;

        gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, -1200.0f);
    }

    /// <summary>
    /// Back navigation hides this panel instead of closing it.
    /// </summary>
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Hide;
    }
	
	/// <summary>
	/// The label uses one locale entry when the local player already has a party or the target has
	/// none, and another otherwise. Dimming to 0.5 alpha happens only when both players are in
	/// parties, the case where a click does nothing. Only the first UISprite and UILabel under the
	/// button are dimmed.
	/// </summary>
	void SetPartyBtnName( uint nTargetPartyId = 0 )
    {
        if (Immortal<NetData>.instance._partyInfo.nPartyIdx > 0 || nPartyId <= 0)
        {
            label_btn_PartyInvite.text = Immortal<LowDataMgr>.instance.GetLocale(78027u).title;
        }
        else
        {
            label_btn_PartyInvite.text = Immortal<LowDataMgr>.instance.GetLocale(78028u).title;
        }

        if(nTargetPartyId > 0 && Immortal<NetData>.instance._partyInfo.nPartyIdx > 0 )
        {
            go_btn_PartyInvite.GetComponentInChildren<UISprite>().alpha = 0.5f;
            go_btn_PartyInvite.GetComponentInChildren<UILabel>().alpha = 0.5f;
        }
        else
        {
            go_btn_PartyInvite.GetComponentInChildren<UISprite>().alpha = 1.0f;
            go_btn_PartyInvite.GetComponentInChildren<UILabel>().alpha = 1.0f;
        }
    }

    private void OnClick_Close(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
        Close();
    }

    /// <summary>
    /// If the target has a party, it is joined unless the local player already has one; then the
    /// method returns early and the menu stays open. If the target has none, a full local party
    /// shows a toast and also returns early. With room, the target is invited. With no party, one
    /// is created and the invite goes out from its success callback. Close runs right after
    /// sending, so replies arrive after the menu is gone.
    /// </summary>
    private void OnClick_PartyInvite(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        if (nPartyId > 0)
        {
            if (Immortal<NetData>.instance._partyInfo.nPartyIdx > 0)
                return;

            SendProtocall_PartyJoin(nPartyId);
        }
        else if (nPartyId <= 0)
        {
            //자리없으면...
			if( Immortal<NetData>.instance._partyInfo.listPartyMemberInfo.Count >= GameDefine.nMaxPartyMemberCnt )
			{
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(78006u).title);
                return;
			}
			
            // 파티가있고 그 파티원이밸수있으면 초대
            if ( Immortal<NetData>.instance._partyInfo.nPartyIdx > 0 && Immortal<NetData>.instance._partyInfo.listPartyMemberInfo.Count < GameDefine.nMaxPartyMemberCnt)
            {
                SendProtocall_PartyInvite((ulong)nCuid);
            }
            else if (Immortal<NetData>.instance._partyInfo.nPartyIdx <= 0)   //파티가없어
            {
                SendProtocall_PartyCreate(() => {
                    SendProtocall_PartyInvite((ulong)nCuid);
                });
            }
        }
        
       Close();
    }

    /// <summary>
    /// A whisper entry is added only if no existing entry has the same nickname. The menu and the
    /// minimap panel close before the chat panel opens on the Whisper tab with this name.
    /// </summary>
    private void OnClick_PersonChat(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        bool isExist = false;
        for (int i = 0; i < ChatMgr.ListPersonData.Count; i++)
        {
            if (string.Compare(strUserName, ChatMgr.ListPersonData[i].NickName) == 0)
            {
                isExist = true;
                break;
            }
        }

        if (!isExist)
        {
            PersonChattingData data = new PersonChattingData();
            data.NickName = strUserName;
            data.IsNewMessage = false;
            ChatMgr.ListPersonData.Add(data);
        }

        Close();

        GameObject go_ui = UIMgr.GetUI("Minimap/MinimapPanel");
        if (go_ui != null)
        {
            MinimapPanel panel = go_ui.GetComponent<MinimapPanel>();
            if (panel != null)
            {
                panel.MinimapPanelClose();
            }
        }

        // The opened chat panel is registered in the HUD close list.
        ChattingPanel chatPanel = UIMgr.Open("Chatting/ChattingPanel", ChattingMainTab.Whisper, strUserName).GetComponent<ChattingPanel>();
        
        Immortal<UIMgr>.instance.AddIngameHudClosePanelList(chatPanel);
    }

    /// <summary>
    /// Toggles blocking according to whether the name is in the block list. An error only hides the
    /// indicator and leaves the menu open; success shows a toast and closes.
    /// </summary>
    private void OnClick_Ignore(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        ChatBlockListInfo IgnoreInfo = ChatMgr.ChatBlockList.Find((inData) => {
            return inData.strUserName.Equals(strUserName);
        });
        if (IgnoreInfo == null)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.BlockListAdd(strUserName, (object message) => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    return;
                }

                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70370u).title);

                Close();
            });
        }
        else
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.BlockListDelete(strUserName, (object message) => {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    return;
                }

                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70371u).title);

                Close();
            });
        }
    }
	
	/// <summary>
	/// The callback runs only after a successful create. A recruiting error gets its own popup, and
	/// any other error gets the generic network message.
	/// </summary>
	void SendProtocall_PartyCreate(System.Action callback)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.PartyCreate((object message) => {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                var resError = message as darkload_common_info.ResError;
                string error;
                switch (resError.eError)
                {
                    case darkload_common_info.NetError.PK_RESULT_FAIL_PARTY_RECRUITING:
                        {
                            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(78052u).title, () => { }, null);
                        }
                        break;

                    default:
                        {
                            error = UIHelper.GetNetErrorMessage(resError.eError);
                            UIMgr.OpenPopup(string.Empty, error, () => { }, null);
                        }
                        break;
                }
                return;
            }

            if (callback != null)
                callback();
        });
    }

    /// <summary>
    /// The parameter shadows the field of the same name. Success shows a toast and failure a popup
    /// with the network error text.
    /// </summary>
    void SendProtocall_PartyJoin(uint nPartyId)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.PartyJoin(nPartyId, (object message) => {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                var resError = message as darkload_common_info.ResError;
                var error = UIHelper.GetNetErrorMessage(resError.eError);

                UIMgr.OpenPopup(string.Empty, error, () => { }, null);
            }
            else
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(78001u).title);
            }
        });
    }

    /// <summary>
    /// Errors are handled the same way as in SendProtocall_PartyCreate; a successful invite shows
    /// no message here.
    /// </summary>
    void SendProtocall_PartyInvite(ulong cuid)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.PartyInvitation(cuid, (object message) => {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                var resError = message as darkload_common_info.ResError;
                
                string error;
                switch (resError.eError)
                {
                    case darkload_common_info.NetError.PK_RESULT_FAIL_PARTY_RECRUITING:
                        {
                            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(78052u).title, () => { }, null);
                        }
                        break;

                    default:
                        {
                            error = UIHelper.GetNetErrorMessage(resError.eError);
                            UIMgr.OpenPopup(string.Empty, error, () => { }, null);
                        }
                        break;
                }
            }
        });
    }
	
}
