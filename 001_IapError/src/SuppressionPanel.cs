/*
 * Runs the waiting screen for the abyss matching queue, with a chat preview. Init wires both
 * buttons to cancel matching and go back, creates the unit board once and binds chat. LateInit
 * reads the contest's max user count, shows the main unit's weapon model and sends the matching
 * request with the cost-entry flag. While enabled the panel follows user-list and match-success
 * events; on success it locks back navigation and, after two seconds, starts the abyss scene
 * action. System_ToastMessagePanel shows a message and hides itself after a given duration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SuppressionPanel : UIBasePanel
{	
	public GameObject CancelBtn;
	public GameObject BackBtn;
	public GameObject goWaitMark;

	public UILabel TitleLbl;						// 탑 타이틀
	public UILabel label_WaitMessage;				// 매칭 대기중
	public UILabel label_WaitMemberTitle;			// 매칭중인 사용자
	public UIGrid member_grid;						// 대기중인 유저 그리드
	public UILabel [] labelArr_UserList;			// 유저 닉네임 리스트

	/// <summary>
	/// Created once from the resource prefab in the first Init and reused by later Init calls.
	/// </summary>
	private UIUnitBoard				uiUnitBoard	= null;


	//채팅
	public GameObject ChatGroup;
	public GameObject IsNewPersonMessage;
	public GameObject[] go_ChatHideList;
	public UILabel[] label_chatUserName;
	public UILabel[] label_chatMessage;

	
	/// <summary>
	/// Default 10, overwritten in LateInit from contest 101's maxUser; used as the denominator of
	/// the waiting count.
	/// </summary>
	int nMaxUser = 10;


	public override void Init()
	{
		base.Init();
		TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65001).title;

		// Differs from BackBtn only in also closing an open chatting panel before going back.
		UIEventListener.Get(CancelBtn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

			//재도전 취소시 채팅 패널 활성화되면 채팅 닫기
			Immortal<MClient>.instance.CancelMatchingAbyss(null);
			GameObject chatGo = UIMgr.GetUI("Chatting/ChattingPanel");
			if(chatGo != null)
			{
				ChattingPanel chatComponent = chatGo.GetComponent<ChattingPanel>();
				chatComponent.Close();
			}
			Immortal<UIMgr>.instance.Prev();
		};

		UIEventListener.Get(BackBtn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

			Immortal<MClient>.instance.CancelMatchingAbyss(null);
			Immortal<UIMgr>.instance.Prev();
		};

		if (uiUnitBoard == null)
		{
			uiUnitBoard = (Instantiate(Resources.Load("UI/UIUnitBoard/UIUnitBoard")) as GameObject).GetComponent<UIUnitBoard>();
			uiUnitBoard.transform.SetParent(this.transform);
			uiUnitBoard.transform.localScale = Vector3.one;
			uiUnitBoard.transform.localPosition = new Vector3(0, 0, 0);

			uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Center, false);
		}

		label_WaitMemberTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70184).title;

		ChattingInit();
	}

	public override void LateInit()
	{
		base.LateInit();
		goWaitMark.SetActive(true);
		CancelBtn.SetActive(true);
		BackBtn.SetActive(true);
		
		// Back navigation is allowed again on every open; AbyssMatching_Success clears it.
		PrevAble = true;

		nMaxUser = Immortal<LowDataMgr>.instance.GetContestInfo((short)101).maxUser;
		label_WaitMessage.text = string.Format("{0}({1}/{2})",Immortal<LowDataMgr>.instance.GetLocale(70183).title,0,nMaxUser);

		isCostEnter = false;
		goWaitMark.SetActive(true);
		
		// parameters[0] is cast directly to bool when present; with no parameters the request is
		// sent as a non-cost entry.
		if(parameters.Length > 0)
			isCostEnter = (bool)parameters[0];

		//캐릭터 보이기

		uiUnitBoard.CreateUnitModel(0, Immortal<NetData>.instance.MainUnit.WeaponId, Immortal<NetData>.instance.MainUnit.WeaponEnchantCount , false, null, 200.0f);

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// An error reply only shows a popup and leaves the waiting screen open; any other reply
		// fires changeMenuSwap with false.
		Immortal<MClient>.instance.TryMatchingAbyss(isCostEnter, (message) =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70081).title, () =>
				{

				}, null);
			}
			else
			{
				Singleton<EventListner>.instance.TriggerEvent("changeMenuSwap", false);
			}
		});

		ChattingLateInit();
	}


	void OnEnable()
	{
		// Listeners live only while enabled; OnDisable removes the same two and also clears
		// UIMgr's close list.
		Singleton<EventListner>.instance.RegisterListner("UpdateUserList",UpdateUserList);
		Singleton<EventListner>.instance.RegisterListner("AbyssMatching_Success", AbyssMatching_Success);
	}

	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("UpdateUserList",UpdateUserList);
		Singleton<EventListner>.instance.RemoveEvent("AbyssMatching_Success", AbyssMatching_Success);
		Immortal<UIMgr>.instance.list_goCloseList.Clear();
	}

	/// <summary>
	/// Hides all name labels first, so a null or non-List&lt;string&gt; argument leaves the list
	/// empty; then shows one label per name and updates the count, e.g. 3 names with max 10 gives
	/// "(3/10)".
	/// </summary>
	public void UpdateUserList ( object objStrList )
	{
		for(int i = 0; i < labelArr_UserList.Length ; i++)
		{
			labelArr_UserList[i].gameObject.SetActive(false);
		}

		if(objStrList == null || objStrList as List<string> == null)
			return;

		List<string> listUserList = (List<string>)objStrList;
		
		for(int i = 0; i < listUserList.Count ; i++)
		{
			labelArr_UserList[i].gameObject.SetActive(true);
			labelArr_UserList[i].text = listUserList[i];
		}

		member_grid.Reposition();

		label_WaitMessage.text = string.Format("{0} ({1}/{2})",Immortal<LowDataMgr>.instance.GetLocale(70183).title,listUserList.Count,nMaxUser);
	}

	
	/// <summary>
	/// Clears PrevAble so Prev, Hide and Close stop cancelling matching, hides the wait mark and
	/// both buttons, then after 2 seconds starts the GO_ABYSS action, whose callback hides this
	/// panel.
	/// </summary>
	public void AbyssMatching_Success(object obj )
	{
		PrevAble = false;
		LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;
		Immortal<UIMgr>.instance.ShowToastMessagePanel(lowDataMgr.GetLocale(70275).title);
		label_WaitMessage.text = lowDataMgr.GetLocale(70276).title;
        
        goWaitMark.SetActive(false);
		CancelBtn.SetActive(false);
		BackBtn.SetActive(false);
		TempCoroutine.instance.FrameDelay( 2f , () => 
		{
			Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_ABYSS, () => 
			{
				Hide();
			});
		} );		
	}


	//매칭 성공 후에는 뒤로가기 막음
	public override PrevReturnType Prev()
	{
		if(PrevAble == false)
		{
			return PrevReturnType.Not;
		}
		return base.Prev ();
	}
	
	
	/// <summary>
	/// Removes the chat callback added in ChattingLateInit; matching is cancelled only if it has
	/// not succeeded.
	/// </summary>
	public override void Hide()
	{
		base.Hide();
		
		//채팅 옵저버 제거
		ChatMgr.callbackAddChatList -= refreshChatMessage;

		if(PrevAble == true)
			Immortal<MClient>.instance.CancelMatchingAbyss(null);
	}

	
	/// <summary>
	/// Like Hide, cancels matching only before a match has succeeded.
	/// </summary>
	public override void Close()
	{
		base.Close();
		
		if(PrevAble == true)
			Immortal<MClient>.instance.CancelMatchingAbyss(null);
	}

	//채팅
	void ChattingInit()
	{
		//통합채팅으로 들어감 자체창으로 안하고	테스트 버튼에 있는걸로 안하기로 함
		UIEventListener.Get(ChatGroup).onClick = ChatClick;
	}

	/// <summary>
	/// Fills the preview from stored chat, then subscribes to new messages; passing null to
	/// OnNewPersonMessage only syncs the indicator with the current flag.
	/// </summary>
	void ChattingLateInit()
	{
		RefreshChat();
		ChatMgr.callbackAddChatList += refreshChatMessage;

		OnNewPersonMessage(null);
	}

	void OnNewPersonMessage(object obj)
	{
		if(obj != null)
		{
			ChattingPanel.IsNewPersonChatting = (bool)obj;
		}

		if(IsNewPersonMessage != null)
			IsNewPersonMessage.SetActive(ChattingPanel.IsNewPersonChatting);
	}

	void ChatClick(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		GameObject obj = UIMgr.Open("Chatting/ChattingPanel");
		ChattingPanel chatting = obj.GetComponent<ChattingPanel>();
		Immortal<UIMgr>.instance.AddIngameHudClosePanelList(chatting);
	}

	void ClearChat()
	{
		for( int i = 0 ; i < label_chatUserName.Length ; i ++ )
		{
			label_chatUserName[i].text = string.Empty;
			label_chatMessage[i].text = string.Empty;
		}
	}

	/// <summary>
	/// Clears all rows, then fills one row per message up to the number of name labels, e.g. 7
	/// messages with 5 rows fills 5; system and item broadcast messages enable label encoding, and
	/// both labels take the type's color.
	/// </summary>
	void RefreshChat()
	{		
		ClearChat();

		List<ChatData> list = ChatMgr.GetChatList(ChattingPanel.m_eChatType, ChattingPanel.m_nSelectChat);
		if( list == null)
		{
			return;
		}

		for( int i = 0 ; i < list.Count ; i ++ )
		{
			if(label_chatUserName.Length <= i)
				break;

			label_chatUserName[i].text = list[i].strUserName;			
			
			label_chatMessage[i].supportEncoding = (list[i].eType == eChatType.Chat_System
				|| list[i].eType == eChatType.Chat_BroadCast_GetItem
				|| list[i].eType == eChatType.Chat_BroadCast_AreaBossGetItem);
				
			label_chatMessage[i].text = list[i].strMessage;
			Color color = ChatMgr.getChatLabelColor(list[i].eType);
			
			label_chatUserName[i].color = label_chatMessage[i].color = color;
		}
	}

	/// <summary>
	/// Refreshes only when the main tab matches the chat panel's current tab and the message's
	/// check bit is set in m_nSelectChat, e.g. selection 5 ignores a type with value 2.
	/// </summary>
	void refreshChatMessage(ChattingMainTab eMainTab, eChatCheckMessage eCheckType = eChatCheckMessage.World )
	{		
		if (ChattingPanel.m_eChatType != eMainTab)
		{
			return;
		}
		if( (ChattingPanel.m_nSelectChat & (int)eCheckType) == 0)
		{
			return;
		}

		RefreshChat();
	}	

	bool isCostEnter = false;
	bool PrevAble = true;
}

/// <summary>
/// Takes the message from parameters[0] and the duration from parameters[1] (default 0), turns
/// literal backslash-n pairs into line breaks, and restarts the hide timer so a new toast replaces
/// a running countdown.
/// </summary>
public class System_ToastMessagePanel : UIBasePanel
{
	public UILabel MsgLbl;
	string Msg = string.Empty;
	Coroutine _Cor;

	public override void Init()
	{
		base.Init();
	}

	public override void LateInit()
	{
		base.LateInit();
		Msg = string.Empty;
		float duration = 0;

		if (parameters.Length > 0)
			Msg = (string)parameters[0];
		if (parameters.Length > 1)
			duration = (float)parameters[1];

		MsgLbl.text = Msg.Replace("\\n", "\n");
		if (_Cor != null)
			StopCoroutine(_Cor);
		_Cor = null;
		_Cor = StartCoroutine(_Duration(duration));
	}

	/// <summary>
	/// Hides the panel once the duration has passed; with 0 it hides after a single yield.
	/// </summary>
	IEnumerator _Duration(float duration)
	{
		yield return new WaitForSeconds(duration);
		Hide();
	}
}
