/*
 * Drives the chat window: tabs pick which list is shown, check boxes filter non-whisper chat, a
 * send-type selector picks the target channel, and a whisper side panel lists conversation
 * partners. Chat rows come from ChatMgr.GetChatList using the static tab and bitmask, are stored
 * in uiChatList, and are drawn through ObjectPaging callbacks that bind one row per visible slot.
 * LateInit subscribes refreshForOnMessage to ChatMgr.callbackAddChatList, and Hide or Close
 * unsubscribes it, so each opening must end in one of them. The static tab, filter mask and send
 * type outlive the panel, so the last choices come back on the next opening.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChattingPanel : UIBasePanel
{
	[HideInInspector]
	public UILabel MessageGuidLbl;

	public GameObject chatlistPref;

	public GameObject SearchBtn;

	public GameObject goWhisperPanel;

	public GameObject AllChattingTypePanel;

	public GameObject[] goTabBtns;

	private GameObject[] goTabFocus;

	public GameObject goCheckGrid;

	public GameObject[] checkBtns;

	private GameObject[] checkFocus;

	public GameObject[] goChattingSendType;

	public GameObject closeBtn;

	public GameObject ExitBtn;

	public GameObject goSendType;

	public GameObject ChattingSendTypeMask;

	public GameObject sendBtn;

	public GameObject InputGroup;

	public GameObject ChattingSendTypeClose;

	public GameObject go_WorldChatInfoGroup;

	public GameObject go_World_RemainGroup;

	public GameObject go_World_ChargeGroup;

	public UILabel label_World_RemainTitle;

	public UILabel label_World_RemainCnt;

	public UILabel label_World_ChargeTitle;

	public UILabel label_World_ChargePriceValue;

	public UISprite spr_WorldChargePriceType;

	public UILabel AllChattingTypeTitleLbl;

	public UILabel SendNameLbl;

	public UILabel BlockListLbl;

	/// <summary>
	/// Current main tab; static, so it is kept between openings, and it is only changed through
	/// refreshTabBtns or a LateInit parameter.
	/// </summary>
	public static ChattingMainTab m_eChatType;

	/// <summary>
	/// Bitmask of enabled message filters, one bit per check box (bit i is 1 &lt;&lt; i); 31 is
	/// binary 11111, so five boxes start switched on.
	/// </summary>
	public static int m_nSelectChat = 31;

	/// <summary>
	/// Channel used by OnSubmit for non-whisper messages; LateInit loads it per character from
	/// PlayerPrefs and OnClickAllChattingTypeSelect saves it.
	/// </summary>
	public static ChattingSendType m_eChattingSendType = ChattingSendType.Normal;

	public UILabel GameNotice1Lbl;

	public UISprite MessageBack;

	public UISprite IsNewPersonMessage;

	public UIInput InputMessage;

	public UIScrollView m_chatScrollView;

	public UIGrid m_chatGrid;

	/// <summary>
	/// Used both as the page size handed to ObjectPaging and as the row count above which
	/// ResetScrollPos lets the chat list scroll.
	/// </summary>
	private int defaultItemCount = 30;

	private ObjectPaging m_chatPaging;

	/// <summary>
	/// Rows currently shown; PagingCallback indexes into it, so it is replaced whole rather than
	/// edited.
	/// </summary>
	private List<ChatData> uiChatList;

	public GameObject BlockListBtn;

	public UIScrollView PersonScrollView;

	public UIGrid PersonGrid;

	public GameObject PersonNickNameContentPref;

	private ObjectPaging PersonPaging;

	/// <summary>
	/// Holds the selected slot component itself, and its nickname is read from it each time rather
	/// than copied; null means no whisper partner is chosen.
	/// </summary>
	private PersonNickNameContent SelectPersonNickName;

	public GameObject BlockListPanel;

	public GameObject BlockListContentPref;

	public UIScrollView BlockListScrollView;

	public UIGrid BlockListGrid;

	private ObjectPaging BlockListPaging;

	private bool IsBlockListOpen;

	/// <summary>
	/// Static flag for unread whisper messages; SetPaging clears it whenever the whisper tab is
	/// drawn.
	/// </summary>
	public static bool IsNewPersonChatting;

	/// <summary>
	/// Nickname waiting to be selected; PersonCallBack selects the slot whose nickname matches once
	/// that slot is bound, and then clears this.
	/// </summary>
	private string TempPersonNickName = string.Empty;

	public override void Init()
	{
		base.Init();
		this.MessageGuidLbl.text = Immortal<LowDataMgr>.instance.GetLocale(90011u).title;
		this.BlockListLbl.text = Immortal<LowDataMgr>.instance.GetLocale(90012u).title;
		this.SendNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70061u).title;
		UIParameter uIParameter = null;
		// Tab buttons store their own index, and SetChatTab(GameObject) casts it to
		// ChattingMainTab, so goTabBtns must be ordered by that enum's values.
		this.goTabFocus = new GameObject[this.goTabBtns.Length];
		int num = 0;
		while (num < this.goTabBtns.Length)
		{
			UIEventListener.Get(this.goTabBtns[num]).onClick = new UIEventListener.VoidDelegate(this.SetChatTab);
			uIParameter = UIParameter.Get(this.goTabBtns[num]);
			uIParameter.intValue = num;
			this.goTabFocus[num] = this.goTabBtns[num].transform.FindChild("FocusOn").gameObject;
			num++;
		}
		this.checkFocus = new GameObject[this.checkBtns.Length];
		for (int i = 0; i < this.checkBtns.Length; i++)
		{
			UIEventListener.Get(this.checkBtns[i]).onClick = new UIEventListener.VoidDelegate(this.callbackChatCheckBox);
			uIParameter = UIParameter.Get(this.checkBtns[i]);
			// Check buttons store the bit 1 << i instead of i, so a click can XOR it straight into
			// m_nSelectChat; for example the fourth button holds 8.
			uIParameter.intValue = 1 << i;
			this.checkFocus[i] = this.checkBtns[i].transform.FindChild("FocusOn").gameObject;
			switch ((eChatCheckMessage)uIParameter.intValue)
			{
			case eChatCheckMessage.Normal:
				this.checkBtns[i].transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(90003u).title;
				break;
			case eChatCheckMessage.World:
				this.checkBtns[i].transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70057u).title;
				break;
			case eChatCheckMessage.System:
				this.checkBtns[i].transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(90005u).title;
				break;
			case eChatCheckMessage.Guild:
				this.checkBtns[i].transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(90004u).title;
				break;
			case eChatCheckMessage.Party:
				this.checkBtns[i].transform.GetComponentInChildren<UILabel>().text = "파티";
				break;
			}
		}
		this.BlockListBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70243u).title;
		UIEventListener.Get(this.closeBtn).onClick = new UIEventListener.VoidDelegate(this.callbackClose);
		UIEventListener.Get(this.sendBtn).onClick = new UIEventListener.VoidDelegate(this.callbackSendBtn);
		UIEventListener.Get(this.SearchBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickSearchBtn);
		UIEventListener.Get(this.ExitBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickExitBtn);
		UIEventListener.Get(this.goSendType).onClick = new UIEventListener.VoidDelegate(this.OnClickSelectSendType);
		UIEventListener.Get(this.go_World_ChargeGroup).onClick = new UIEventListener.VoidDelegate(this.OnClickWorldMessageCntCharge);
		EventDelegate.Set(this.InputMessage.onSubmit, new EventDelegate.Callback(this.OnSubmit));
		EventDelegate.Set(this.InputMessage.onChange, new EventDelegate.Callback(this.OnChange));
		this.SetAllChattingTypeInit();
		UIEventListener.Get(this.BlockListBtn).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			this.IsBlockListOpen = !this.IsBlockListOpen;
			this.BlockListPanel.SetActive(this.IsBlockListOpen);
			if (this.IsBlockListOpen)
			{
				this.CreateBlockList(true);
			}
		};
		uint configValue = Immortal<LowDataMgr>.instance.GetConfigValue("WordlChatCharge");
		// The N0 format adds group separators to the configured count, such as 1000 becoming 1,000
		// under an English culture.
		this.label_World_ChargeTitle.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(90017u).title, configValue.ToString("N0"));
		this.label_World_RemainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(90016u).title;
		eCostType costType = (eCostType)((int)Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatCost"));
		this.spr_WorldChargePriceType.spriteName = UIHelper.GetCostTypeIcon(costType);
		// MakePixelPerfect resets the sprite to its native size first, and the 0.4 scale set after
		// it shrinks that size.
		this.spr_WorldChargePriceType.MakePixelPerfect();
		this.spr_WorldChargePriceType.transform.transform.localScale = Vector3.one * 0.4f;
		this.label_World_ChargePriceValue.text = Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatPrice").ToString("N0");
	}

	public override void LateInit()
	{
		base.LateInit();
		// The key is prefixed with the character id, so each character keeps its own send type; a
		// stored Guild or Party value drops back to Normal if the character no longer has a guild
		// or party.
		ChattingPanel.m_eChattingSendType = (ChattingSendType)PlayerPrefs.GetInt(Immortal<NetData>.instance.MainUnit.nCuid + "_GameOption_ChattingSendType", 0);
		if (ChattingPanel.m_eChattingSendType == ChattingSendType.Guild && Immortal<NetData>.instance.MainUnit.nGuildId <= 0uL)
		{
			ChattingPanel.m_eChattingSendType = ChattingSendType.Normal;
		}
		if (ChattingPanel.m_eChattingSendType == ChattingSendType.Party && Immortal<NetData>.instance.MainUnit.nPartyId <= 0uL)
		{
			ChattingPanel.m_eChattingSendType = ChattingSendType.Normal;
		}
		// parameters[0] chooses the tab to open on, and parameters[1] names a whisper partner to
		// preselect when the person list is built.
		if (this.parameters.Length > 0)
		{
			ChattingPanel.m_eChatType = (ChattingMainTab)((int)this.parameters[0]);
		}
		if (this.parameters.Length > 1)
		{
			this.TempPersonNickName = (string)this.parameters[1];
		}
		// Filter bits that need membership are turned off when it is missing: bit 8 without a
		// guild and bit 4 without a party. For example, 31 with no guild becomes 31 ^ 8 = 23.
		if ((ChattingPanel.m_nSelectChat & 8) != 0 && Immortal<NetData>.instance._userGuildData.nGuildId <= 0uL)
		{
			ChattingPanel.m_nSelectChat ^= 8;
		}
		if ((ChattingPanel.m_nSelectChat & 4) != 0 && Immortal<NetData>.instance._partyInfo.nPartyIdx <= 0uL)
		{
			ChattingPanel.m_nSelectChat ^= 4;
		}
		ChatMgr.callbackAddChatList += new Action<ChattingMainTab, eChatCheckMessage>(this.refreshForOnMessage);
		Singleton<EventListner>.instance.TriggerEvent("ActiveChatPanel", new object[]
		{
			true
		});
		// Called after the subscription and flag setup, because SetChatTab builds the list that
		// refreshForOnMessage later keeps current.
		this.SetChatTab(ChattingPanel.m_eChatType);
		this.AllChattingTypePanel.SetActive(false);
		this.IsNewPersonMessage.gameObject.SetActive(ChattingPanel.IsNewPersonChatting);
		this.IsBlockListOpen = false;
		this.BlockListPanel.SetActive(this.IsBlockListOpen);
		this.OnGameNotice(null);
	}

	/// <summary>
	/// Whisper has no channel choice, so the send-type button is hidden and the input grows to fill
	/// its space: 395 wide (0x18B) against 350 (0x15E), with the collider moved to match.
	/// </summary>
	private void SetInputGroupStyle()
	{
		if (ChattingPanel.m_eChatType == ChattingMainTab.Whisper)
		{
			this.goSendType.SetActive(false);
			this.MessageBack.width = 0x18B;
			this.MessageGuidLbl.width = 0x174;
			this.InputMessage.GetComponent<BoxCollider>().size = new Vector3(395f, 42f, 0f);
			this.InputMessage.GetComponent<BoxCollider>().center = new Vector3(28f, 0f, 0f);
		}
		else
		{
			this.goSendType.SetActive(true);
			this.MessageBack.width = 0x15E;
			this.MessageGuidLbl.width = 0x147;
			this.InputMessage.GetComponent<BoxCollider>().size = new Vector3(350f, 42f, 0f);
			this.InputMessage.GetComponent<BoxCollider>().center = new Vector3(50f, 0f, 0f);
			this.SetAllChattingTypeBtn();
		}
		this.RefreshWorldChatInfo(null);
	}

	private void SetInputChatType(ChattingSendType eSendType)
	{
	}

	private void OnGameNotice(object param)
	{
		this.GameNotice1Lbl.text = ChatMgr.GameNotice1;
		this.GameNotice1Lbl.color = ChatMgr.getChatLabelColor(eChatType.Chat_GmNotice);
	}

	public void callbackClose(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		this.Close();
	}

	public override void Hide()
	{
		base.Hide();
		Singleton<EventListner>.instance.TriggerEvent("ActiveChatPanel", new object[]
		{
			false
		});
		// Removes the handler added in LateInit; removing a delegate that is not subscribed does
		// nothing, so Hide followed by Close is harmless.
		ChatMgr.callbackAddChatList -= new Action<ChattingMainTab, eChatCheckMessage>(this.refreshForOnMessage);
	}

	public override void Close()
	{
		base.Close();
		Singleton<EventListner>.instance.TriggerEvent("ActiveChatPanel", new object[]
		{
			false
		});
		ChatMgr.callbackAddChatList -= new Action<ChattingMainTab, eChatCheckMessage>(this.refreshForOnMessage);
	}

	/// <summary>
	/// The back action hides the panel instead of closing it, which still goes through Hide and its
	/// unsubscribe.
	/// </summary>
	public override PrevReturnType Prev()
	{
		return PrevReturnType.Hide;
	}

	private void SetChatTab(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		UIParameter uIParameter = UIParameter.Get(go);
		this.SetChatTab((ChattingMainTab)uIParameter.intValue);
	}

	/// <summary>
	/// refreshTabBtns stores eTab in m_eChatType before the whisper check below reads it, so the
	/// order of these calls matters.
	/// </summary>
	public void SetChatTab(ChattingMainTab eTab)
	{
		this.refreshTabBtns(eTab);
		if (ChattingPanel.m_eChatType == ChattingMainTab.Whisper)
		{
			this.goWhisperPanel.SetActive(true);
			this.goCheckGrid.SetActive(false);
			this.CreateRightPersonList(true);
		}
		else
		{
			this.goCheckGrid.SetActive(true);
			this.goWhisperPanel.SetActive(false);
		}
		this.refreshChatting();
	}

	private void refreshTabBtns(ChattingMainTab eTab)
	{
		for (int i = 0; i < this.goTabFocus.Length; i++)
		{
			this.goTabFocus[i].SetActive(false);
		}
		ChattingPanel.m_eChatType = eTab;
		// Tab focus is indexed by the enum value, which holds only because Init gave each tab
		// button its index as its value.
		this.goTabFocus[(int)ChattingPanel.m_eChatType].SetActive(true);
		this.refreshChatCheckBox();
		this.SetInputGroupStyle();
	}

	/// <summary>
	/// Turning on a Guild or Party filter without membership only shows a toast and leaves the mask
	/// unchanged; any other click flips that one bit and redraws.
	/// </summary>
	public void callbackChatCheckBox(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		UIParameter uIParameter = UIParameter.Get(go);
		eChatCheckMessage eChatCheckMessage = (eChatCheckMessage)uIParameter.intValue;
		if (eChatCheckMessage == eChatCheckMessage.Guild && Immortal<NetData>.instance._userGuildData.nGuildId <= 0uL)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70060u).title);
		}
		else if (eChatCheckMessage == eChatCheckMessage.Party && Immortal<NetData>.instance._partyInfo.nPartyIdx <= 0uL)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel("현재 파티중이 아닙니다");
		}
		else
		{
			ChattingPanel.m_nSelectChat ^= (int)eChatCheckMessage;
			this.refreshChatCheckBox();
			this.refreshChatting();
		}
	}

	private void refreshChatCheckBox()
	{
		for (int i = 0; i < this.checkFocus.Length; i++)
		{
			if ((ChattingPanel.m_nSelectChat & 1 << i) != 0)
			{
				this.checkFocus[i].SetActive(true);
			}
			else
			{
				this.checkFocus[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// ResetScrollPos runs first, while uiChatList still holds the old rows, and the new list is
	/// built after it.
	/// </summary>
	public void refreshChatting()
	{
		this.ResetScrollPos();
		List<ChatData> chatList = ChatMgr.GetChatList(ChattingPanel.m_eChatType, ChattingPanel.m_nSelectChat);
		List<ChatData> list = new List<ChatData>();
		// On the whisper tab only rows sent by or sent to the selected partner are kept, sorted
		// newest first by nRecvMsgTime; with no partner selected the list stays empty.
		if (ChattingPanel.m_eChatType == ChattingMainTab.Whisper)
		{
			if (this.SelectPersonNickName != null && !string.IsNullOrEmpty(this.SelectPersonNickName.GetNickName))
			{
				for (int i = 0; i < chatList.Count; i++)
				{
					if (this.SelectPersonNickName.GetNickName.Equals(chatList[i].strUserName) || this.SelectPersonNickName.GetNickName.Equals(chatList[i].RecverNickName))
					{
						list.Add(chatList[i]);
					}
				}
				list.Sort(delegate(ChatData tmp1, ChatData tmp2)
				{
					if (tmp1.nRecvMsgTime > tmp2.nRecvMsgTime)
					{
						return -1;
					}
					if (tmp1.nRecvMsgTime == tmp2.nRecvMsgTime)
					{
						return 0;
					}
					return 1;
				});
			}
		}
		else
		{
			list = chatList;
		}
		this.uiChatList = list;
		this.SetPaging();
		this.ReScrollPos();
	}

	/// <summary>
	/// Runs when ChatMgr adds a message and ignores messages for other tabs. Unlike
	/// refreshChatting, it neither resets the scroll position nor sorts whisper rows.
	/// </summary>
	public void refreshForOnMessage(ChattingMainTab eChatMainTab, eChatCheckMessage eCheckType)
	{
		if (ChattingPanel.m_eChatType != eChatMainTab)
		{
			return;
		}
		List<ChatData> chatList = ChatMgr.GetChatList(eChatMainTab, ChattingPanel.m_nSelectChat);
		List<ChatData> list = new List<ChatData>();
		if (eChatMainTab == ChattingMainTab.Whisper)
		{
			if (this.SelectPersonNickName != null && this.SelectPersonNickName.GetNickName != null && !string.IsNullOrEmpty(this.SelectPersonNickName.GetNickName))
			{
				for (int i = 0; i < chatList.Count; i++)
				{
					if (this.SelectPersonNickName.GetNickName.Equals(chatList[i].strUserName) || this.SelectPersonNickName.GetNickName.Equals(chatList[i].RecverNickName))
					{
						list.Add(chatList[i]);
					}
				}
			}
		}
		else
		{
			list = chatList;
		}
		this.uiChatList = list;
		this.SetPaging();
		this.ReScrollPos();
	}

	public void SetPaging()
	{
		if (this.uiChatList == null)
		{
			return;
		}
		if (this.m_chatScrollView == null || this.m_chatGrid == null || this.IsNewPersonMessage == null)
		{
			return;
		}
		// The paging panel is created on first use only; later calls just rebuild it for the new
		// row count.
		if (this.m_chatPaging == null)
		{
			this.m_chatPaging = ObjectPaging.CreatePagingPanel(this.m_chatScrollView.gameObject, this.m_chatGrid.gameObject, this.chatlistPref, 1, this.defaultItemCount, this.uiChatList.Count, 5f, new Action<int, GameObject>(this.PagingCallback), ObjectPaging.eScrollType.Vertical, false);
		}
		else
		{
			this.m_chatPaging.NowCreate(this.uiChatList.Count);
		}
		// Showing the whisper tab counts as reading it: the unread flag is cleared and
		// OnNewPersonMessage is raised so other listeners can update.
		if (ChattingPanel.m_eChatType == ChattingMainTab.Whisper)
		{
			ChattingPanel.IsNewPersonChatting = false;
			Singleton<EventListner>.instance.TriggerEvent("OnNewPersonMessage", new object[]
			{
				null
			});
			this.IsNewPersonMessage.gameObject.SetActive(ChattingPanel.IsNewPersonChatting);
		}
	}

	private void ReScrollPos()
	{
		if (this.m_chatScrollView == null || this.m_chatGrid == null)
		{
			return;
		}
		this.m_chatScrollView.enabled = true;
		// Calls ResetPosition when the view's world y is below one cell height, and afterwards
		// lets the list scroll only when it has more than 11 rows.
		if (this.m_chatScrollView.transform.position.y < (float)this.m_chatGrid.cellHeight)
		{
			this.m_chatScrollView.ResetPosition();
		}
		if (this.uiChatList != null)
		{
			this.m_chatScrollView.enabled = (this.uiChatList.Count > 11);
		}
	}

	/// <summary>
	/// Does nothing until the chat paging exists. It stops momentum and spring, moves the panel
	/// back to the origin, and rebuilds the slots for the current row count.
	/// </summary>
	private void ResetScrollPos()
	{
		if (this.m_chatPaging != null)
		{
			this.m_chatScrollView.currentMomentum = Vector3.zero;
			this.m_chatScrollView.DisableSpring();
			this.m_chatScrollView.SetPanelPos(Vector3.zero);
			if (this.uiChatList == null)
			{
				return;
			}
			this.m_chatPaging.NowCreate(this.uiChatList.Count);
			this.m_chatScrollView.enabled = (this.uiChatList.Count > this.defaultItemCount);
		}
	}

	private void PagingCallback(int nIdx, GameObject go)
	{
		ChattingSlot component = go.GetComponent<ChattingSlot>();
		// Slots beyond the end of the list are bound to null data, which blanks them.
		if (this.uiChatList.Count <= nIdx)
		{
			component.setData(null, null);
			return;
		}
		component.setData(this.uiChatList[nIdx], new Action<GameObject>(this.callbackSelectUserNickName));
	}

	public void callbackSendBtn(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		this.OnSubmit();
	}

	/// <summary>
	/// The checks run in order and the first one that fails stops the send. Level gating applies to
	/// non-whisper channels other than Normal, Guild and Party: with ChatOpenLevel 10 and a level 5
	/// character on World, the 70185 toast is shown with 10 and nothing is sent.
	/// </summary>
	public void OnSubmit()
	{
		uint configValue = Immortal<LowDataMgr>.instance.GetConfigValue("ChatOpenLevel");
		if (ChattingPanel.m_eChatType != ChattingMainTab.Whisper && ChattingPanel.m_eChattingSendType != ChattingSendType.Guild && ChattingPanel.m_eChattingSendType != ChattingSendType.Party)
		{
			if (ChattingPanel.m_eChattingSendType != ChattingSendType.Normal && configValue > Immortal<NetData>.instance.MainUnit.nLv)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70185u).title, configValue));
				return;
			}
		}
		else if (ChattingPanel.m_eChatType == ChattingMainTab.Whisper && this.SelectPersonNickName == null)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70331u).title);
			return;
		}
		// When ChatMgr.bUseChatInput is false, nothing is sent and ChatMgr.SetChatWaitMessage is
		// called; after each successful send the flag is set to false below.
		if (!ChatMgr.bUseChatInput)
		{
			ChatMgr.SetChatWaitMessage();
		}
		else if (ChattingPanel.m_eChattingSendType == ChattingSendType.Guild && Immortal<NetData>.instance._userGuildData.nGuildId <= 0uL)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70059u).title);
		}
		else if (ChattingPanel.m_eChattingSendType == ChattingSendType.Party && Immortal<NetData>.instance._partyInfo.nPartyIdx <= 0uL)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel("현재 파티중이 아닙니다");
		}
		else if (ChattingPanel.m_eChatType != ChattingMainTab.Whisper && ChattingPanel.m_eChattingSendType == ChattingSendType.World && ChatMgr.WorldChattingCount <= 0u)
		{
			eCostType costType = (eCostType)((int)Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatCost"));
			uint configValue2 = Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatPrice");
			uint configValue3 = Immortal<LowDataMgr>.instance.GetConfigValue("WordlChatCharge");
			string title = Immortal<LowDataMgr>.instance.GetLocale(90018u).title;
			string title2 = Immortal<LowDataMgr>.instance.GetLocale(90020u).title;
			string text = string.Format(title, UIHelper.GetCostTypeName(costType), configValue2, configValue3);
			string popupMessage = string.Format("{0}\n{1}", title2, text);
			UIMgr.OpenPopup(string.Empty, popupMessage, new Action(this.SendProtocall_WorldMessageCharge), delegate
			{
			}, Immortal<LowDataMgr>.instance.GetLocale(60110u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
		}
		else if (this.InputMessage.value != string.Empty)
		{
			// The input "rl" reloads the tables through MClient and clears the input without
			// sending a chat message.
			if (this.InputMessage.value == "rl")
			{
				Immortal<MClient>.instance.ReloadTable();
				this.InputMessage.value = string.Empty;
				return;
			}
			else if (this.InputMessage.value.Length >= 10 && this.InputMessage.value.ToString().Substring(0, 10).Equals("guild lvup"))
			{
				uint lvup_num = 0u;
				if (this.InputMessage.value.Length == 12)
				{
					lvup_num = uint.Parse(this.InputMessage.value.ToString().Substring(this.InputMessage.value.Length - 1));
				}
				else if (this.InputMessage.value.Length == 13)
				{
					lvup_num = uint.Parse(this.InputMessage.value.ToString().Substring(this.InputMessage.value.Length - 2));
				}
				Immortal<MClient>.instance.GuildTest(lvup_num, null);
			}
			ChatData chatData = new ChatData();
			chatData.strUserName = Immortal<NetData>.instance.MainUnit.strNick;
			chatData.nUserCuid = Immortal<NetData>.instance.MainUnit.nCuid;
			chatData.strMessage = this.InputMessage.value;
			chatData.eType = eChatType.Chat_None;
			// Banned words are replaced with asterisks before the length check, so the
			// 50-character limit applies to the masked text.
			chatData.strMessage = UIHelper.StrChange_BanToStar(chatData.strMessage, "*");
			if (!UIHelper.StrCheck_CharCnt(chatData.strMessage, 0u, 50u))
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70303u).title);
			}
			else
			{
				// The chat type is chosen from the tab first and then from the send type; a
				// whisper only becomes Chat_Person when a partner nickname is set.
				if (ChattingPanel.m_eChatType == ChattingMainTab.Whisper)
				{
					if (this.SelectPersonNickName != null && this.SelectPersonNickName.GetNickName != null)
					{
						chatData.eType = eChatType.Chat_Person;
					}
					chatData.RecverNickName = this.SelectPersonNickName.GetNickName;
				}
				else if (ChattingPanel.m_eChattingSendType == ChattingSendType.World)
				{
					chatData.eType = eChatType.Chat_World;
				}
				else if (ChattingPanel.m_eChattingSendType == ChattingSendType.Normal)
				{
					chatData.eType = eChatType.Chat_Region;
				}
				else if (ChattingPanel.m_eChattingSendType == ChattingSendType.Guild)
				{
					chatData.eType = eChatType.Chat_Guild;
				}
				else if (ChattingPanel.m_eChattingSendType == ChattingSendType.Party)
				{
					chatData.eType = eChatType.Chat_Party;
				}
				ChatMgr.SendMsg(chatData.eType, chatData, null);
				this.InputMessage.value = string.Empty;
				if (ChatMgr.bUseChatInput)
				{
					ChatMgr.bUseChatInput = false;
				}
				// Only World, Region and Guild messages are passed to ChatMgr.AddPrevChatInfo;
				// whisper and party messages are not.
				if (chatData.eType == eChatType.Chat_World || chatData.eType == eChatType.Chat_Region || chatData.eType == eChatType.Chat_Guild)
				{
					ChatMgr.AddPrevChatInfo(chatData.strMessage);
				}
			}
		}
	}

	/// <summary>
	/// Treats a trailing newline as Enter: every newline is removed from the text and OnSubmit is
	/// called.
	/// </summary>
	public void OnChange()
	{
		if (this.InputMessage.value.Length > 0)
		{
			string lastChar = this.InputMessage.value.Substring(this.InputMessage.value.Length - 1, 1);
			if (lastChar == "\n" || lastChar == string.Empty)
			{
				this.InputMessage.value = this.InputMessage.value.Replace("\n", string.Empty);
				this.OnSubmit();
			}
		}
	}

	private void OnClickSearchBtn(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// Runs when the whisper search panel returns a nickname. A new nickname is added to
		// ChatMgr.ListPersonData, and a duplicate only shows a toast; both cases still store it as
		// pending and rebuild the list, so it gets selected.
		Action<string> function = delegate(string nickname)
		{
			bool flag = false;
			for (int i = 0; i < ChatMgr.ListPersonData.Count; i++)
			{
				if (nickname == ChatMgr.ListPersonData[i].NickName)
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				PersonChattingData personChattingData = new PersonChattingData();
				personChattingData.NickName = nickname;
				personChattingData.IsNewMessage = false;
				ChatMgr.ListPersonData.Add(personChattingData);
			}
			else
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel("이미 목록에 있습니다");
			}
			this.TempPersonNickName = nickname;
			this.CreateRightPersonList(true);
		};
		UIMgr.Open("Chatting/ChattingWhisperPanel", new object[]
		{
			function
		});
	}

	/// <summary>
	/// Moves the panel back to the origin, creates or rebuilds the person paging with 10 slots, and
	/// allows scrolling only when there are more than 6 partners.
	/// </summary>
	private void CreateRightPersonList(bool _repos = true)
	{
		if (this.PersonScrollView.transform.localPosition != Vector3.zero)
		{
			this.PersonScrollView.SetPanelPos(Vector3.zero);
		}
		if (this.PersonPaging == null)
		{
			this.PersonPaging = ObjectPaging.CreatePagingPanel(this.PersonScrollView.gameObject, this.PersonGrid.gameObject, this.PersonNickNameContentPref, 1, 10, ChatMgr.ListPersonData.Count, 1f, new Action<int, GameObject>(this.PersonCallBack), ObjectPaging.eScrollType.Vertical, false);
		}
		else
		{
			this.PersonPaging.NowCreate(ChatMgr.ListPersonData.Count);
		}
		if (_repos)
		{
			this.PersonScrollView.enabled = true;
			this.PersonScrollView.ResetPosition();
			this.PersonScrollView.enabled = (ChatMgr.ListPersonData.Count > 6);
		}
	}

	/// <summary>
	/// Binding a slot can change the selection. A slot matching TempPersonNickName takes over the
	/// selection and clears the pending name; otherwise, when nothing is selected yet, the first
	/// bound slot becomes selected. Both cases reload the chat rows.
	/// </summary>
	private void PersonCallBack(int idx, GameObject sender)
	{
		PersonNickNameContent component = sender.GetComponent<PersonNickNameContent>();
		if (ChatMgr.ListPersonData.Count > idx)
		{
			component.Init(new object[]
			{
				ChatMgr.ListPersonData[idx]
			});
			UIEventListener.Get(sender).onClick = new UIEventListener.VoidDelegate(this.OnClickPersonSlot);
			if (!string.IsNullOrEmpty(this.TempPersonNickName) && component.GetPersonChattingData.NickName.Equals(this.TempPersonNickName))
			{
				if (this.SelectPersonNickName != null)
				{
					this.SelectPersonNickName.SetSelect(false);
				}
				this.SelectPersonNickName = component;
				this.refreshChatting();
				this.TempPersonNickName = string.Empty;
			}
			else if (this.SelectPersonNickName == null)
			{
				this.SelectPersonNickName = component;
				this.refreshChatting();
			}
			// The highlight is set by comparing nicknames, so each bound slot is lit only when it
			// shows the selected partner.
			if (this.SelectPersonNickName != null && this.SelectPersonNickName.GetNickName != null)
			{
				component.SetSelect(this.SelectPersonNickName.GetNickName.Equals(component.GetPersonChattingData.NickName));
			}
		}
		else
		{
			component.Init(null);
		}
	}

	private void OnClickPersonSlot(GameObject sender)
	{
		PersonNickNameContent component = sender.GetComponent<PersonNickNameContent>();
		// Clicks are ignored on slots whose Center child is inactive.
		if (component == null || !component.Center.activeSelf)
		{
			return;
		}
		if (this.SelectPersonNickName != null)
		{
			this.SelectPersonNickName.SetSelect(false);
		}
		component.SetSelect(true);
		this.SelectPersonNickName = component;
		component.OnClickSlot();
		this.refreshChatting();
	}

	private void OnClickExitBtn(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
		if (this.SelectPersonNickName != null && !string.IsNullOrEmpty(this.SelectPersonNickName.GetNickName))
		{
			Action onConfirm = delegate
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
				// The server must confirm before anything local changes; on an error response the
				// list and selection stay as they are.
				Immortal<MClient>.instance.ChatingRoomOut(this.SelectPersonNickName.GetNickName, delegate(object message)
				{
					Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
					if (!(message is darkload_common_info.ResError))
					{
						ChatMgr.RemovePersonChattingData(this.SelectPersonNickName.GetNickName);
						if (ChatMgr.whisperChatList != null)
						{
							List<ChatData> whisperChatList = ChatMgr.whisperChatList;
							int i = 0;
							// Matching messages are removed in place, and the index only advances
							// when nothing was removed, so two matches next to each other are both
							// caught.
							while (i < whisperChatList.Count)
							{
								if (whisperChatList[i].RecverNickName == this.SelectPersonNickName.GetNickName || whisperChatList[i].strUserName == this.SelectPersonNickName.GetNickName)
								{
									whisperChatList.RemoveAt(i);
								}
								else
								{
									i++;
								}
							}
						}
						this.SelectPersonNickName = null;
						this.goWhisperPanel.SetActive(true);
						this.CreateRightPersonList(true);
						this.refreshChatting();
					}
				});
			};
			Action onCancel = delegate
			{
			};
			UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70262u).title, onConfirm, onCancel, Immortal<LowDataMgr>.instance.GetLocale(70264u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
		}
		else
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70263u).title);
		}
	}

	/// <summary>
	/// Notice and world-count events are only received while the panel is enabled; OnDisable
	/// removes the same two listeners.
	/// </summary>
	private void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("OnGameNotice", new Action<object>(this.OnGameNotice));
		Singleton<EventListner>.instance.RegisterListner("RefreshWorldChatInfo", new Action<object>(this.RefreshWorldChatInfo));
	}

	private void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("OnGameNotice", new Action<object>(this.OnGameNotice));
		Singleton<EventListner>.instance.RemoveEvent("RefreshWorldChatInfo", new Action<object>(this.RefreshWorldChatInfo));
	}

	/// <summary>
	/// Index i is stored on each send-type button and later cast to ChattingSendType, so buttons 0
	/// to 3 (World, Normal, Guild, Party by their labels) must follow that enum's order.
	/// </summary>
	private void SetAllChattingTypeInit()
	{
		this.goChattingSendType[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70057u).title;
		this.goChattingSendType[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(90003u).title;
		this.goChattingSendType[2].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(90004u).title;
		this.goChattingSendType[3].transform.FindChild("name").GetComponent<UILabel>().text = "파티";
		UIEventListener.Get(this.ChattingSendTypeClose).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			this.AllChattingTypePanel.SetActive(false);
		};
		UIEventListener.Get(this.ChattingSendTypeMask).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			this.AllChattingTypePanel.SetActive(false);
		};
		for (int i = 0; i < this.goChattingSendType.Length; i++)
		{
			UIEventListener.Get(this.goChattingSendType[i]).onClick = new UIEventListener.VoidDelegate(this.OnClickAllChattingTypeSelect);
			UIParameter.Get(this.goChattingSendType[i]).intValue = i;
		}
		// Here the fallback for a Guild or Party type without membership is World, whereas
		// LateInit falls back to Normal.
		if ((ChattingPanel.m_eChattingSendType == ChattingSendType.Guild && Immortal<NetData>.instance._userGuildData.nGuildId <= 0uL) || (ChattingPanel.m_eChattingSendType == ChattingSendType.Party && Immortal<NetData>.instance._partyInfo.nPartyIdx <= 0uL))
		{
			ChattingPanel.m_eChattingSendType = ChattingSendType.World;
		}
		this.SetAllChattingTypeBtn();
	}

	/// <summary>
	/// Copies the current send type's name to the button and the popup title, then updates the
	/// World info box, since it depends on the send type.
	/// </summary>
	private void SetAllChattingTypeBtn()
	{
		string title = string.Empty;
		switch (ChattingPanel.m_eChattingSendType)
		{
		case ChattingSendType.World:
			title = Immortal<LowDataMgr>.instance.GetLocale(70057u).title;
			break;
		case ChattingSendType.Normal:
			title = Immortal<LowDataMgr>.instance.GetLocale(90003u).title;
			break;
		case ChattingSendType.Guild:
			title = Immortal<LowDataMgr>.instance.GetLocale(90004u).title;
			break;
		case ChattingSendType.Party:
			title = Immortal<LowDataMgr>.instance.GetLocale(78040u).title;
			break;
		}
		this.goSendType.GetComponentInChildren<UILabel>().text = title;
		this.AllChattingTypeTitleLbl.text = title;
		this.RefreshWorldChatInfo(null);
	}

	private void OnClickSelectSendType(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		this.AllChattingTypePanel.SetActive(true);
		this.SetAllChattingTypeBtn();
	}

	/// <summary>
	/// Builds the same offer text that OnSubmit shows when World sends run out, but without the
	/// extra heading line.
	/// </summary>
	private void OnClickWorldMessageCntCharge(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		eCostType costType = (eCostType)((int)Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatCost"));
		uint configValue = Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatPrice");
		uint configValue2 = Immortal<LowDataMgr>.instance.GetConfigValue("WordlChatCharge");
		string title = Immortal<LowDataMgr>.instance.GetLocale(90018u).title;
		string text = string.Format(title, UIHelper.GetCostTypeName(costType), configValue, configValue2);
		UIMgr.OpenPopup(string.Empty, text, new Action(this.SendProtocall_WorldMessageCharge), delegate
		{
		}, Immortal<LowDataMgr>.instance.GetLocale(60110u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
	}

	private void SendProtocall_WorldMessageCharge()
	{
		eCostType eCostType = (eCostType)((int)Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatCost"));
		uint configValue = Immortal<LowDataMgr>.instance.GetConfigValue("WorldChatPrice");
		// Without enough of the configured currency, the shortage popup opens and its callback
		// hides this panel; otherwise the server purchase runs behind the loading indicator.
		if (!UIHelper.IsEnoughAsset(configValue, eCostType))
		{
			UIMgr.OpenGoodsLackPopup(eCostType, delegate
			{
				this.Hide();
			});
		}
		else
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.WorldChatingCountBuy(delegate(object message)
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is darkload_common_info.ResError)
				{
					string errorMessage = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError, new object[0]);
					UIMgr.OpenPopup(string.Empty, errorMessage, delegate
					{
					}, null, string.Empty, string.Empty, false, true);
				}
				else
				{
					string title = Immortal<LowDataMgr>.instance.GetLocale(90019u).title;
					// The new count is read from ChatMgr.WorldChattingCount after the server
					// response arrives, so it shows the amount after the purchase.
					string resultMessage = string.Format(title, ChatMgr.WorldChattingCount.ToString("N0"));
					UIMgr.OpenPopup(string.Empty, resultMessage, delegate
					{
					}, null, string.Empty, string.Empty, false, true);
				}
			});
		}
	}

	/// <summary>
	/// Picks that need a guild or party fail with a toast and keep the panel open; a valid pick is
	/// saved per character and closes the selector.
	/// </summary>
	private void OnClickAllChattingTypeSelect(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		ChattingSendType chattingSendType = (ChattingSendType)UIParameter.Get(sender).intValue;
		if (chattingSendType == ChattingSendType.Guild && Immortal<NetData>.instance._userGuildData.nGuildId <= 0uL)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70060u).title);
		}
		else if (chattingSendType == ChattingSendType.Party && Immortal<NetData>.instance._partyInfo.nPartyIdx <= 0uL)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel("현재 파티중이 아닙니다");
		}
		else
		{
			ChattingPanel.m_eChattingSendType = chattingSendType;
			PlayerPrefs.SetInt(Immortal<NetData>.instance.MainUnit.nCuid + "_GameOption_ChattingSendType", (int)ChattingPanel.m_eChattingSendType);
			this.SetAllChattingTypeBtn();
			this.AllChattingTypePanel.SetActive(false);
		}
	}

	/// <summary>
	/// The info box is shown only for the World send type. With no sends left it shows the charge
	/// button; otherwise it shows the remaining count.
	/// </summary>
	private void RefreshWorldChatInfo(object obj)
	{
		if (ChattingPanel.m_eChattingSendType == ChattingSendType.World)
		{
			this.go_WorldChatInfoGroup.SetActive(true);
		}
		else
		{
			this.go_WorldChatInfoGroup.SetActive(false);
			return;
		}
		if (ChatMgr.WorldChattingCount <= 0u)
		{
			this.go_World_ChargeGroup.SetActive(true);
			this.go_World_RemainGroup.SetActive(false);
		}
		else
		{
			this.go_World_ChargeGroup.SetActive(false);
			this.go_World_RemainGroup.SetActive(true);
			this.label_World_RemainCnt.text = ChatMgr.WorldChattingCount.ToString("N0");
		}
	}

	/// <summary>
	/// Opens the player menu for another user's message. It does nothing for empty slots, the
	/// player's own messages and any type other than whisper, region, world or guild.
	/// </summary>
	private void callbackSelectUserNickName(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		ChattingSlot component = go.GetComponent<ChattingSlot>();
		if (component == null)
		{
			return;
		}
		ChatData inData = component.inData;
		if (inData == null)
		{
			return;
		}
		if (inData.strUserName.Equals(Immortal<NetData>.instance.MainNickName))
		{
			return;
		}
		if (inData.eType != eChatType.Chat_Person && inData.eType != eChatType.Chat_Region && inData.eType != eChatType.Chat_World && inData.eType != eChatType.Chat_Guild)
		{
			return;
		}
		UIMgr.Open("Minimap/PlayerMenu", new object[]
		{
			inData.nUserCuid,
			inData.strUserName,
			inData.Lv,
			inData.Cid,
			inData.GuildName
		});
	}

	/// <summary>
	/// Same pattern as the person list, with 7 slots and scrolling above 4 entries; the empty-list
	/// label from Init is shown only when the block list has no entries.
	/// </summary>
	private void CreateBlockList(bool _repos = true)
	{
		if (this.BlockListScrollView.transform.localPosition != Vector3.zero)
		{
			this.BlockListScrollView.SetPanelPos(Vector3.zero);
		}
		if (this.BlockListPaging == null)
		{
			this.BlockListPaging = ObjectPaging.CreatePagingPanel(this.BlockListScrollView.gameObject, this.BlockListGrid.gameObject, this.BlockListContentPref, 1, 7, ChatMgr.ChatBlockList.Count, 1f, new Action<int, GameObject>(this.BlockListPagingCallBack), ObjectPaging.eScrollType.Vertical, false);
		}
		else
		{
			this.BlockListPaging.NowCreate(ChatMgr.ChatBlockList.Count);
		}
		if (_repos)
		{
			this.BlockListScrollView.enabled = true;
			this.BlockListScrollView.ResetPosition();
			this.BlockListScrollView.enabled = (ChatMgr.ChatBlockList.Count > 4);
			this.BlockListScrollView.Press(false);
		}
		this.BlockListLbl.gameObject.SetActive(ChatMgr.ChatBlockList.Count <= 0);
	}

	private void BlockListPagingCallBack(int idx, GameObject sender)
	{
		BlockListContent component = sender.GetComponent<BlockListContent>();
		if (ChatMgr.ChatBlockList.Count > idx)
		{
			// Passed to each block entry; it rebuilds the list without moving the scroll position,
			// so the view stays where it was after an entry is removed, and then shows a toast.
			Action sendCallBack = delegate
			{
				this.CreateBlockList(false);
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70371u).title);
			};
			component.Init(new object[]
			{
				ChatMgr.ChatBlockList[idx],
				sendCallBack
			});
		}
		else
		{
			component.Init(null);
		}
	}
}
