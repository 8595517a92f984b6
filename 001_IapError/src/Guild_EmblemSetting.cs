/*
 * Lets the player pick a guild emblem background and icon from two paged tabs, then hands the
 * choice back to the creation page or sends it to the server. Init loads both emblem lists and
 * wires the buttons; LateInit picks the starting selection, snapshots it for Reset and opens the
 * icon tab. DrawTab lazily builds one ObjectPaging per tab, which fills slots through
 * callbackPaging; a slot click goes through callback_EmblemSlot, which checks the guild level
 * before changing dic_SelectItemIdx. Apply raises setEmblemIdx events, then branches on
 * GuildPanel.guildPageState.
 */
using System.Collections.Generic;
using UnityEngine;
using landario;

public class Guild_EmblemSetting : MonoBehaviour
{
    public GameObject go_Btn_Reset;
	public GameObject go_Btn_Apply;

	public UILabel label_btn_Reset;
	public UILabel label_btn_Apply;
	public UILabel label_GuildemblemTitle;

	//Tab
	public GameObject[] go_TabBtn;
	public UISprite[] spr_TabBtn;
	public UILabel[] label_TabBtn;

	//Result Panel
	public GameObject go_emblemResultParent;
	private GuildEmblemPref emblemSettingResult;
	public GameObject go_GuildEmblemPref;

	//Pref Panel
	public UIScrollView[] scrollView;
	public UIGrid[] grid;

    //Paging
	private Dictionary<eGUILDEMBLEM_TAB, ObjectPaging> paging = new Dictionary<eGUILDEMBLEM_TAB, ObjectPaging>();
	/// <summary>
	/// Per-tab settings indexed by the tab enum's int value: slots created at first build, grid
	/// columns, and how many rows fit before scrolling is enabled.
	/// </summary>
	private int[] firstCreateCnt = new int[] { 20, 12};
	private int[] itemColumCnt = new int[] { 4, 4 };
	private int[] nHoldCnt = new int[] { 12, 8 };

	// Status
	private eGUILDEMBLEM_TAB eSeletedTab;
	/// <summary>
	/// Current selection per emblem type, read by the preview, the slot highlights and Apply.
	/// </summary>
	private Dictionary<eGUILDICON_TYPE,uint> dic_SelectItemIdx = new Dictionary<eGUILDICON_TYPE, uint>();
	/// <summary>
	/// Snapshot of the starting selection taken in LateInit; Reset restores it.
	/// </summary>
	private Dictionary<eGUILDICON_TYPE, uint> dic_resetItemIdx = new Dictionary<eGUILDICON_TYPE, uint>();
	private Dictionary<eGUILDICON_TYPE, List<GuildLowData.EmblemInfo>> dic_listIcon = new Dictionary<eGUILDICON_TYPE, List<GuildLowData.EmblemInfo>>();
	/// <summary>
	/// List for the visible tab; DrawTab sets it before paging, so callbackPaging always reads the
	/// rows matching eSeletedTab.
	/// </summary>
	private List<GuildLowData.EmblemInfo> drawListData;

	#region External Controll
    /// <summary>
    /// Unlike the lists, which reload on every call, the paging entries are added once as null so
    /// DrawTab can tell a tab that has never been built.
    /// </summary>
    public void Init()
	{
		// Tab buttons carry their tab's enum value, so go_TabBtn order must match the enum and the
		// per-tab arrays.
		UIParameter.Get(go_TabBtn[0]).intValue = 0;
		UIParameter.Get(go_TabBtn[1]).intValue = 1;

		//Event
		UIEventListener.Get(go_TabBtn[0]).onClick =  OnClick_Tab;
		UIEventListener.Get(go_TabBtn[1]).onClick = OnClick_Tab;
		UIEventListener.Get(go_Btn_Reset).onClick = OnClick_Btn_Reset;
		UIEventListener.Get(go_Btn_Apply).onClick = OnClick_Btn_Apply;

		// Table에서 Icon tbale 들을 가져온다.
		if (!dic_listIcon.ContainsKey(eGUILDICON_TYPE.BACKGROUND))
		{
			dic_listIcon.Add(eGUILDICON_TYPE.BACKGROUND, Immortal<LowDataMgr>.instance.GetGuildEmblemList(eGUILDICON_TYPE.BACKGROUND, int.MaxValue));
		}
		else
		{
			dic_listIcon[eGUILDICON_TYPE.BACKGROUND] = Immortal<LowDataMgr>.instance.GetGuildEmblemList(eGUILDICON_TYPE.BACKGROUND, int.MaxValue);
		}

		if (!dic_listIcon.ContainsKey(eGUILDICON_TYPE.ICON))
		{
			dic_listIcon.Add(eGUILDICON_TYPE.ICON, Immortal<LowDataMgr>.instance.GetGuildEmblemList(eGUILDICON_TYPE.ICON, int.MaxValue));
		}
		else
		{
			dic_listIcon[eGUILDICON_TYPE.ICON] = Immortal<LowDataMgr>.instance.GetGuildEmblemList(eGUILDICON_TYPE.ICON, int.MaxValue);
		}

		if (!paging.ContainsKey(eGUILDEMBLEM_TAB.BACKGROUND))
		{
			paging.Add(eGUILDEMBLEM_TAB.BACKGROUND, null);
		}

		if(!paging.ContainsKey(eGUILDEMBLEM_TAB.ICON))
		{
			paging.Add(eGUILDEMBLEM_TAB.ICON, null);
		}

		// Locale
		LowDataMgr lowData = Immortal<LowDataMgr>.instance;
		label_GuildemblemTitle.text = lowData.GetLocale(100020).title;
		label_TabBtn[0].text = lowData.GetLocale(100021).title;
		label_TabBtn[1].text = lowData.GetLocale(100022).title;
		label_btn_Reset.text = lowData.GetLocale(100024).title;
		label_btn_Apply.text = lowData.GetLocale(100025).title;
    }

	/// <summary>
	/// Needs Init first for the emblem lists; the preview is created on the first call only and
	/// reused afterwards.
	/// </summary>
	public void LateInit(params object[] args)
	{
		NetData.GuildData myGuildData = Immortal<NetData>.instance._userGuildData;

		//Result Panel Init
		if (emblemSettingResult == null)
		{
			emblemSettingResult = UIHelper.CreateChildObject<GuildEmblemPref>(go_emblemResultParent, go_GuildEmblemPref);
			emblemSettingResult.setVisibleSpr(6);
		}

		// 최초의 Arg 정리
		if (args != null && args.Length >= 2)
		{
			// Explicit arguments win: args[0] is the icon and args[1] the background, both boxed
			// uint, since unboxing any other type throws.
			setSelectIdx(eGUILDICON_TYPE.ICON, (uint)args[0]);
			setSelectIdx(eGUILDICON_TYPE.BACKGROUND, (uint)args[1]);
		}
		else if (Immortal<NetData>.instance._userGuildData.nGuildId > 0)
		{
			// A player already in a guild (nGuildId above 0) starts from that guild's current
			// emblem.
			setSelectIdx(eGUILDICON_TYPE.BACKGROUND, myGuildData.nBackGround);
			setSelectIdx(eGUILDICON_TYPE.ICON, myGuildData.nIcon);
		}
		else
		{
			// Otherwise each part starts at the first row of its list, which must not be empty.
			List<GuildLowData.EmblemInfo> list_bg = dic_listIcon[eGUILDICON_TYPE.BACKGROUND];
			setSelectIdx(eGUILDICON_TYPE.BACKGROUND, list_bg[0].giconIdx);
			List<GuildLowData.EmblemInfo> list_icon = dic_listIcon[eGUILDICON_TYPE.ICON];
			setSelectIdx(eGUILDICON_TYPE.ICON, list_icon[0].giconIdx);
		}

		//ResetIdx
		if (!dic_resetItemIdx.ContainsKey(eGUILDICON_TYPE.BACKGROUND))
		{
			// Taken after the starting selection is set, so Reset returns to what the page opened
			// with rather than to table defaults.
			dic_resetItemIdx.Add(eGUILDICON_TYPE.BACKGROUND, dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND]);
		}
		else
		{
			dic_resetItemIdx[eGUILDICON_TYPE.BACKGROUND] = dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND];
		}

		if (!dic_resetItemIdx.ContainsKey(eGUILDICON_TYPE.ICON))
		{
			dic_resetItemIdx.Add(eGUILDICON_TYPE.ICON, dic_SelectItemIdx[eGUILDICON_TYPE.ICON]);
		}
		else
		{
			dic_resetItemIdx[eGUILDICON_TYPE.ICON] = dic_SelectItemIdx[eGUILDICON_TYPE.ICON];
		}

		refreshResultIcon();
		// Always opens on the icon tab, with its scroll position reset.
		ChangeTab(eGUILDEMBLEM_TAB.ICON);
    }

	/// <summary>
	/// Only stores the index; callers redraw with refreshResultIcon and DrawTab. Needs dic_listIcon
	/// filled for eType by Init.
	/// </summary>
	private void setSelectIdx(eGUILDICON_TYPE eType, uint nTableIdx)
	{
		if(!dic_SelectItemIdx.ContainsKey(eType))
		{
			dic_SelectItemIdx.Add(eType, dic_listIcon[eType][0].giconIdx);
		}
		dic_SelectItemIdx[eType] = nTableIdx;
	}
    #endregion

	#region Refresh
	private void refreshResultIcon()
	{
		emblemSettingResult.setIcon(eGUILDICON_TYPE.BACKGROUND, dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND]);
		emblemSettingResult.setIcon(eGUILDICON_TYPE.ICON, dic_SelectItemIdx[eGUILDICON_TYPE.ICON]);
	}
	#endregion

	#region Button Action
	//Reset Button Click Action
	void OnClick_Btn_Reset(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

		// Restores the snapshot; DrawTab without the reset flag keeps the scroll position while
		// moving the select lines.
		setSelectIdx(eGUILDICON_TYPE.ICON, dic_resetItemIdx[eGUILDICON_TYPE.ICON]);
		setSelectIdx(eGUILDICON_TYPE.BACKGROUND, dic_resetItemIdx[eGUILDICON_TYPE.BACKGROUND]);

		DrawTab();
		refreshResultIcon();
	}

	//Apply Button Click Action
	void OnClick_Btn_Apply(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

		// Both parts are broadcast before the branch, so listeners get the selection in either
		// mode.
		Singleton<EventListner>.instance.TriggerEvent("setEmblemIdx", eGUILDICON_TYPE.BACKGROUND, dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND]);
        Singleton<EventListner>.instance.TriggerEvent("setEmblemIdx", eGUILDICON_TYPE.ICON, dic_SelectItemIdx[eGUILDICON_TYPE.ICON]);

        // In creation mode it only returns to the creation intro; otherwise it sends the icon
        // change, and the success popup's confirm moves to Main_Info.
        if (GuildPanel.guildPageState == eGUILDPAGESTATE.IconSetting_Create)
		{
            Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Intro_Create);
        }
        else
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel();

            Immortal<MClient>.instance.GuildIconChange(dic_SelectItemIdx[eGUILDICON_TYPE.ICON], dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND], (object message) =>
            {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (message is darkload_common_info.ResError)
                {
				UIMgr.OpenPopup(string.Empty, "길드 아이콘 변경 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
					{
						return;
					}, null);
            }
                else
                {
				UIMgr.OpenPopup(string.Empty, "길드 아이콘을 변경 하였습니다.", () =>
					{
						Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.Main_Info);
					}, null);
                }
            });
        }
	}

	#region Tab Button Action
	//Tab Click Actions
	void OnClick_Tab(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

		// Turns the int stored in Init back into the tab enum.
		eGUILDEMBLEM_TAB tab = (eGUILDEMBLEM_TAB)UIParameter.Get(go).intValue;
		ChangeTab(tab);
	}
	#endregion
	#endregion
	#region ChangeTab
	//Change Tab - 1st controller
	void ChangeTab(eGUILDEMBLEM_TAB tab)
	{
		// Set first because ChangeTabImg, ChangeTabPanel and DrawTab all read eSeletedTab.
		eSeletedTab = tab;
		ChangeTabImg();
		ChangeTabPanel();
		DrawTab(true);
	}

	//Change Tab - 2nd controller
	void ChangeTabImg()
    {
		// Shows only the sprite whose index equals the selected tab's int value.
		for(int i = 0; i< spr_TabBtn.Length; i++)
		{
			if((int)eSeletedTab == i)
				spr_TabBtn[i].gameObject.SetActive(true);
			else
				spr_TabBtn[i].gameObject.SetActive(false);
		}
	}

	//Change Tab - 3rd controller
	void ChangeTabPanel()
	{
		for (int i = 0; i < scrollView.Length; i++)
		{
			if ((int)eSeletedTab == i)
				scrollView[i].gameObject.SetActive(true);
			else
				scrollView[i].gameObject.SetActive(false);
		}

	}
	#endregion

	#region Tab Draw
	/// <summary>
	/// isReset is true only from ChangeTab, which zeroes scroll momentum and position; Reset and
	/// slot clicks redraw in place.
	/// </summary>
	void DrawTab(bool isReset = false)
    {
		if (eSeletedTab == eGUILDEMBLEM_TAB.BACKGROUND)
		{
			drawListData = dic_listIcon[eGUILDICON_TYPE.BACKGROUND];
		}
		else if (eSeletedTab == eGUILDEMBLEM_TAB.ICON)
		{
			drawListData = dic_listIcon[eGUILDICON_TYPE.ICON];
		}

		if (paging[eSeletedTab] == null)
		{
			// First draw of a tab builds its paging with that tab's columns and initial slot
			// count; later draws call NowCreate with the current row count.
			paging[eSeletedTab] = ObjectPaging.CreatePagingPanel(scrollView[(int)eSeletedTab].gameObject, grid[(int)eSeletedTab].gameObject, go_GuildEmblemPref, itemColumCnt[(int)eSeletedTab], firstCreateCnt[(int)eSeletedTab], drawListData.Count, 0f, callbackPaging, ObjectPaging.eScrollType.Vertical);
		}
		else
		{
			if (isReset)
			{
				scrollView[(int)eSeletedTab].currentMomentum = Vector3.zero;
				scrollView[(int)eSeletedTab].SetPanelPos(Vector3.zero);
			}
			paging[eSeletedTab].NowCreate(drawListData.Count);
		}

		// Scrolling turns on only when rows exceed the hold count: with a hold count of 8, 8 rows
		// stay fixed and 9 can scroll.
		scrollView[(int)eSeletedTab].enabled = drawListData.Count > nHoldCnt[(int)eSeletedTab];
	}

	/// <summary>
	/// Called by ObjectPaging for each slot; nIdx is the data row and go the pooled slot object.
	/// </summary>
	void callbackPaging(int nIdx, GameObject go)
	{
		//앰블럼 설정 스타일 : 아이콘인가, 배경인가
		eGUILDICON_TYPE eType = eGUILDICON_TYPE.BACKGROUND;

		GuildEmblemPref emblemPref = go.GetComponent<GuildEmblemPref>();
		if (eSeletedTab == eGUILDEMBLEM_TAB.ICON)
		{
			eType = eGUILDICON_TYPE.ICON;
			emblemPref.setVisibleSpr(3);
		}
		else if (eSeletedTab == eGUILDEMBLEM_TAB.BACKGROUND)
		{
			eType = eGUILDICON_TYPE.BACKGROUND;
			emblemPref.setVisibleSpr(4);
		}

		// Slots past the last row, possible when the pool is larger than the list, hide their
		// content and stop here.
		if (drawListData.Count <= nIdx)
		{
			emblemPref.setActiveCenter(false);
			return; 
		}

		emblemPref.setActiveCenter(true);
		emblemPref.setIcon(eType, drawListData[nIdx].giconIdx, callback_EmblemSlot);
		emblemPref.setActiveSelectLine(eType, dic_SelectItemIdx[eType] == drawListData[nIdx].giconIdx);

		// Uses the guild's level, or 1 with no guild; with a need level of 3 and no guild, the
		// slot shows locked at level 3.
		uint roomLv = Immortal<NetData>.instance._userGuildData.nLv > 0 ? Immortal<NetData>.instance._userGuildData.nLv : 1;
		emblemPref.setLockSprite(eType, drawListData[nIdx].giconneedLevel > roomLv, drawListData[nIdx].giconneedLevel);
	}

	// 간판의 Callback을 받는 부분
	void callback_EmblemSlot(GameObject go)
	{
		// Reads the table row that setIcon stored in the slot, not drawListData, so no list index
		// is needed.
		GuildEmblemPref emblemPref = go.GetComponent<GuildEmblemPref>();
		GuildLowData.EmblemInfo info = null;

		uint roomLv = Immortal<NetData>.instance._userGuildData.nLv > 0 ? Immortal<NetData>.instance._userGuildData.nLv : 1;

		if (eSeletedTab == eGUILDEMBLEM_TAB.BACKGROUND)
		{
			info = emblemPref.getEmblemTable(eGUILDICON_TYPE.BACKGROUND);

			// A locked emblem only shows a toast with its required level; the selection stays as
			// it was.
			if (info.giconneedLevel > roomLv)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(100026).title, info.giconneedLevel));
				return;
			}

			setSelectIdx(eGUILDICON_TYPE.BACKGROUND, emblemPref.getEmblemIdx(eGUILDICON_TYPE.BACKGROUND));
		}
		else if (eSeletedTab == eGUILDEMBLEM_TAB.ICON)
		{
			info = emblemPref.getEmblemTable(eGUILDICON_TYPE.ICON);

			if (info.giconneedLevel > roomLv)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(100026).title, info.giconneedLevel));
				return;
			}

			setSelectIdx(eGUILDICON_TYPE.ICON, emblemPref.getEmblemIdx(eGUILDICON_TYPE.ICON));
		}

		// Redraw moves the select line to the new choice and updates the preview.
		DrawTab();
		refreshResultIcon();
	}
	#endregion
}
