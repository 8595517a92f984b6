/*
 * Runs the matchmaking wait screen for the blizzard field mode. Init wires the cancel and back
 * buttons, creates the unit board once and hooks up chat. LateInit resets the wait state, reads
 * the max user count, shows the player's model and sends the matching request. Server events then
 * refresh the member list or, on success, lock navigation and move to the field scene after a
 * delay. PrevAble decides whether back navigation works and whether Hide or Close also cancel
 * matching. A small chat preview mirrors the chat manager's current channel.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlizzardFieldPanel : UIBasePanel
{
	public GameObject CancelBtn;
	public GameObject BackBtn;

    public GameObject goWaitMark;
	public UILabel TitleLbl;
    public UILabel label_WaitMessage;
    public UILabel label_WaitMemberTitle;

    public UIGrid member_grid;
    public UILabel[] labelArr_UserList;

    /// <summary>
    /// This default holds only until LateInit replaces it from contest data. It is used only as the
    /// denominator of the wait message.
    /// </summary>
    private int nMaxUser = 10;
    private UIUnitBoard uiUnitBoard;
    /// <summary>
    /// Comes from the first LateInit parameter and is passed to the matching request; it stays
    /// false when no parameters are given.
    /// </summary>
    private bool isCostEnter;
    private bool PrevAble = true;

    public GameObject ChatGroup;
    public GameObject IsNewPersonMessage;
    public GameObject[] go_ChatHideList;

    public UILabel[] label_chatUserName;
    public UILabel[] label_chatMessage;

    public override void Init()
    {
        base.Init();

		TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65012).title;

		// Cancel also closes any open chatting panel before going back, which the back button does
		// not do.
		UIEventListener.Get(CancelBtn).onClick = (sender) => 
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
			Immortal<MClient>.instance.CancelMatchingBlizzardField();

            GameObject chattingPanel = UIMgr.GetUI("Chatting/ChattingPanel");
            if (chattingPanel != null)
                chattingPanel.GetComponent<ChattingPanel>().Close();
            Immortal<UIMgr>.instance.Prev();
		};

		UIEventListener.Get(BackBtn).onClick = (sender) => 
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
			Immortal<MClient>.instance.CancelMatchingBlizzardField();
			Immortal<UIMgr>.instance.Prev();
		};

        
        // The unit board is created once, kept across reopenings and placed at this panel's
        // origin.
        if (uiUnitBoard == null)
        {
            GameObject uiUnitBoardPrefab = Instantiate(Resources.Load("UI/UIUnitBoard/UIUnitBoard")) as GameObject;
            uiUnitBoard = uiUnitBoardPrefab.GetComponent<UIUnitBoard>();
            uiUnitBoard.transform.parent = this.transform;
            uiUnitBoard.transform.localScale = Vector3.one;
            uiUnitBoard.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Center);
        }

        label_WaitMemberTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70184).title;

        // 채팅채널 초기화.
        ChattingInit();
    }

    public override void LateInit()
    {
        base.LateInit();

        goWaitMark.SetActive(true);

        CancelBtn.SetActive(true);
        BackBtn.SetActive(true);
        PrevAble = true;

        // Contest entry 104 supplies the user cap shown in the wait message.
        nMaxUser = Immortal<LowDataMgr>.instance.GetContestInfo((short)104).maxUser;

        label_WaitMessage.text = string.Format("{0}({1}/{2})", Immortal<LowDataMgr>.instance.GetLocale(70183).title, 0, nMaxUser);
        isCostEnter = false;
        goWaitMark.SetActive(true);

        // The optional first parameter must be a boxed bool.
        if (parameters.Length > 0)
        {
            isCostEnter = (bool)parameters[0];
        }

        uiUnitBoard.CreateUnitModel(0, Immortal<NetData>.instance.MainUnit.WeaponId, Immortal<NetData>.instance.MainUnit.WeaponEnchantCount, false);

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		

        // The indicator is shown before the request and hidden in the callback on both paths. On a
        // ResError reply, the popup's confirm closes the panel, and because PrevAble is still true
        // that also sends a cancel. Any other reply triggers changeMenuSwap with false.
        Immortal<MClient>.instance.TryMatchingBlizzardField(isCostEnter, ((object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(8005004).title,
                                () =>
                                {
                                    Close();
                                }, null, string.Empty, string.Empty
                                , false, true);
                return;
            }

            Singleton<EventListner>.instance.TriggerEvent("changeMenuSwap", false);
        }));

        // 채팅채널 
        ChattingLateInit();
    }

    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("UpdateUserList", UpdateUserList);
        Singleton<EventListner>.instance.RegisterListner("BlizzardFieldMatching_Success", BlizzardFieldMatching_Success);

    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("UpdateUserList", UpdateUserList);
        Singleton<EventListner>.instance.RemoveEvent("BlizzardFieldMatching_Success", BlizzardFieldMatching_Success);
        
		// Clears UIMgr's shared close list on every disable, including panels added there by
		// ChatClick.
		Immortal<UIMgr>.instance.list_goCloseList.Clear();
    }

    public void UpdateUserList(object objStrList)
    {
        // All name labels are hidden first, so a null or non-list payload leaves the list empty.
        for (int i = 0; i < labelArr_UserList.Length; i++)
        {
            labelArr_UserList[i].gameObject.SetActive(false);
        }

        if (objStrList == null || !(objStrList is List<string>)) return;

        List<string> strList = (List<string>)objStrList;

        // Shows one label per name in order. The name count also drives the wait message, so 3
        // names with a cap of 10 shows (3/10).
        for (int i = 0; i < strList.Count; i++)
        {
            labelArr_UserList[i].gameObject.SetActive(true);
            labelArr_UserList[i].text = strList[i];
        }

        member_grid.Reposition();

        label_WaitMessage.text = string.Format("{0} ({1}/{2})", Immortal<LowDataMgr>.instance.GetLocale(70183).title, strList.Count, nMaxUser);

    }

    public void BlizzardFieldMatching_Success(object obj)
    {
		// Set before the delayed scene change, so the back key and the Hide run by the scene
		// action no longer cancel the completed match.
		PrevAble = false;

		LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;

		Immortal<UIMgr>.instance.ShowToastMessagePanel(lowDataMgr.GetLocale(70275).title);

		label_WaitMessage.text = lowDataMgr.GetLocale(70276).title;

        goWaitMark.SetActive(false);
        CancelBtn.SetActive(false);
        BackBtn.SetActive(false);

        // After a 2.0 delay, asks the scene manager to run the go-to-field action, and hides this
        // panel in that action's completion callback.
        TempCoroutine.instance.FrameDelay(2.0f, () =>
        {
            Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_BLIZZARD_FIELD, () =>
            {
                Hide();
            });
        });
    }


    public override PrevReturnType Prev()
    {
        // Returning Not blocks back navigation once matching has succeeded.
        return (PrevAble) ? base.Prev() : PrevReturnType.Not;
    }

	public override void Hide()
	{
		base.Hide();

		// Removes the chat subscription added in ChattingLateInit.
		ChatMgr.callbackAddChatList -= refreshChatMessage;

		if (PrevAble)
		{
			Immortal<MClient>.instance.CancelMatchingBlizzardField();
		}
	}

	public override void Close()
	{
		base.Close();

		if (PrevAble)
		{
			Immortal<MClient>.instance.CancelMatchingBlizzardField();
		}
	}

    #region 채팅채널
    void ChattingInit()
    {
        UIEventListener.Get(ChatGroup).onClick = ChatClick;
    }

    void ChattingLateInit()
    {
        RefreshChat();
        ChatMgr.callbackAddChatList += refreshChatMessage;
        // Passing null leaves the static new-message flag unchanged and only applies it to the
        // indicator.
        OnNewPersonMessage(null);
    }

    void OnNewPersonMessage(object obj)
    {
        if (obj != null)
        {
            ChattingPanel.IsNewPersonChatting = (bool)obj;
        }

        if (IsNewPersonMessage != null)
        {
            IsNewPersonMessage.SetActive(ChattingPanel.IsNewPersonChatting);
        }
    }
    //채팅 관련함수
    void ChatClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        ChattingPanel chatPanel = UIMgr.Open("Chatting/ChattingPanel").GetComponent<ChattingPanel>();

        Immortal<UIMgr>.instance.AddIngameHudClosePanelList(chatPanel);    
    }

    void ClearChat()
    {
        for (int i = 0; i < label_chatUserName.Length; i++)
        {
            label_chatUserName[i].text = string.Empty;
            label_chatMessage[i].text = string.Empty;
        }
    }

    void RefreshChat()
    {
        ClearChat();
        // Reads the messages for the chat type and channel selection stored statically on
        // ChattingPanel.
        List<ChatData> list = ChatMgr.GetChatList(ChattingPanel.m_eChatType, ChattingPanel.m_nSelectChat);

        if (list == null) return;

        for (int i = 0; i < list.Count; i++)
        {
            // Messages beyond the number of preview labels are dropped.
            if (label_chatUserName.Length <= i) break;

            label_chatUserName[i].text = list[i].strUserName;
            // NGUI markup parsing is enabled only for system and item broadcast messages, so
            // ordinary chat text is shown literally.
            label_chatMessage[i].supportEncoding = list[i].eType == eChatType.Chat_System 
                || list[i].eType == eChatType.Chat_BroadCast_GetItem 
                || list[i].eType == eChatType.Chat_BroadCast_AreaBossGetItem;
            label_chatMessage[i].text = list[i].strMessage;

            Color labelColor = ChatMgr.getChatLabelColor(list[i].eType);
            label_chatUserName[i].color = label_chatMessage[i].color = labelColor;
        }
    }

    void refreshChatMessage(ChattingMainTab eMainTab, eChatCheckMessage eCheckType = eChatCheckMessage.World)
    {
        if (ChattingPanel.m_eChatType != eMainTab) return;

        // m_nSelectChat is a bitmask. The preview refreshes only when the bit for this event's
        // check type is set and the main tab matches.
        if ((ChattingPanel.m_nSelectChat & (int)eCheckType) == 0) return;

        RefreshChat();
    }
    #endregion
}
