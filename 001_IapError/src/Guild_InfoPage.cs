/*
 * Drives a four-tab guild panel (info, buff, achievements, history) from the shared NetData and
 * LowDataMgr instances. Init must run first: it wires button events, fills fixed labels and builds
 * the align lists, the emblem object and the buff max-level table that later steps read. LateInit
 * and tab clicks go through SetInfoTab, which toggles tab sprites and pages by index and then
 * loads that tab, mostly by sending a server request whose callback redraws from NetData. While
 * the component is enabled, named guild events redraw only the part that belongs to
 * eGuildInfo_Tab. eMemberPower and detailBuffInfo carry the permissions and the selected buff
 * between the drawing code and the click handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using landario;

/// <summary>
/// Holds the whole info page: tab switching, the per-tab draw code, the server requests and the
/// click handlers, grouped by region. The fields of each tab sit at the top of that tab's region.
/// </summary>
public class Guild_InfoPage : MonoBehaviour
{	
	//----------------------------------
	// 각 페이지
	//----------------------------------
	public GuildPanel guildParent;
	/// <summary>
	/// The tab arrays are matched to eGUILDINFO_TAB by index, so entry i of each array belongs to
	/// the tab whose enum value is i.
	/// </summary>
	public GameObject[] goTabBtns;
	public UISprite[] sprTabBtns;
	public UISprite[] sprTabBtns_Focus;
	public UILabel[] labelTabBtns;
	public GameObject[] goTabInfoObjects;

	/// <summary>
	/// The tab currently shown. Every event handler switches on it, so updates that arrive for a
	/// hidden tab are dropped until that tab is reopened and reloaded.
	/// </summary>
	private eGUILDINFO_TAB eGuildInfo_Tab = eGUILDINFO_TAB.INFO;

	/// <summary>
	/// Stores the tab, then refreshes the buttons and the page. The page step also starts that
	/// tab's data load, so choosing the tab that is already open reloads it again.
	/// </summary>
	public void SetInfoTab(eGUILDINFO_TAB eTab)
	{
		eGuildInfo_Tab = eTab;
		changeInfoTabBtn();
		changeInfoTabPage();
	}
	
	private void changeInfoTabBtn()
	{
		// The loop bound comes from sprTabBtns, so sprTabBtns_Focus must have at least as many
		// entries. For the tab with value 1, index 1 shows its focus sprite and hides its normal
		// sprite, and every other index does the reverse.
		for (int i=0; i<sprTabBtns.Length; i++)
		{
			sprTabBtns[i].gameObject.SetActive(eGuildInfo_Tab != (eGUILDINFO_TAB)i);
			sprTabBtns_Focus[i].gameObject.SetActive(eGuildInfo_Tab == (eGUILDINFO_TAB)i);
		}
	}
	
	// 탭 페이지 변경
	private void changeInfoTabPage()
	{
		// Each page object is shown only when its index equals the current tab value, so exactly
		// one page is active if the array follows enum order.
		for(int i = 0; i < goTabInfoObjects.Length; i++)
		{
			goTabInfoObjects[i].gameObject.SetActive(eGuildInfo_Tab == (eGUILDINFO_TAB)i);
		}
		
		// The info tab draws only after the server answers: lateInitInfo is passed as the success
		// callback. The other three tabs call their late-init method directly, and each of those
		// sends its own request.
		switch (eGuildInfo_Tab)
		{
			case eGUILDINFO_TAB.INFO:
				SendProtocall_GuildInfo(lateInitInfo);
				break;
			case eGUILDINFO_TAB.BUFF:
				lateInitBuff();
				break;
			case eGUILDINFO_TAB.ACHIEVE:
				lateInitAchieve();
				break;
			case eGUILDINFO_TAB.HISTORY:
				lateInitHistory();
				break;
		}
	}

	/// <summary>
	/// Subscribes the handlers while the panel is active. OnDisable removes the same name and
	/// delegate pairs, so a hidden panel does not redraw on these events.
	/// </summary>
	void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("GuildNotiUpdate", GuildNotiUpdate);
		Singleton<EventListner>.instance.RegisterListner("GuildLvUpdate", GuildLvUpdate);
		Singleton<EventListner>.instance.RegisterListner("GuildBuffUpdate", GuildBuffUpdate);
		Singleton<EventListner>.instance.RegisterListner("GuildAchiveUpdate", GuildAchiveUpdate);
		Singleton<EventListner>.instance.RegisterListner("GuildPositionUpdate", GuildPositionUpdate);
		Singleton<EventListner>.instance.RegisterListner("GuildMemberWeekScoreUpdate", GuildMemberWeekScoreUpdate);
		Singleton<EventListner>.instance.RegisterListner("GuildMemberConnectUpdate", GuildMemberConnectUpdate);
		Singleton<EventListner>.instance.RegisterListner("SetGuildAttendDot", SetGuildAttendDot);
		Singleton<EventListner>.instance.RegisterListner("GuildEmblemChange", GuildEmblemChange);
		Singleton<EventListner>.instance.RegisterListner("GuildNameChange", GuildNameChange);
	}

	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("GuildNotiUpdate", GuildNotiUpdate);
		Singleton<EventListner>.instance.RemoveEvent("GuildLvUpdate", GuildLvUpdate);
		Singleton<EventListner>.instance.RemoveEvent("GuildBuffUpdate", GuildBuffUpdate);
		Singleton<EventListner>.instance.RemoveEvent("GuildAchiveUpdate", GuildAchiveUpdate);
		Singleton<EventListner>.instance.RemoveEvent("GuildPositionUpdate", GuildPositionUpdate);
		Singleton<EventListner>.instance.RemoveEvent("GuildMemberWeekScoreUpdate", GuildMemberWeekScoreUpdate);
		Singleton<EventListner>.instance.RemoveEvent("GuildMemberConnectUpdate", GuildMemberConnectUpdate);
		Singleton<EventListner>.instance.RemoveEvent("SetGuildAttendDot", SetGuildAttendDot);
		Singleton<EventListner>.instance.RemoveEvent("GuildEmblemChange", GuildEmblemChange);
		Singleton<EventListner>.instance.RemoveEvent("GuildNameChange", GuildNameChange);
	}

	/// <summary>
	/// Refreshes the notice label from the cached guild data whatever tab is open, then shows a
	/// toast built from a locale entry.
	/// </summary>
	void GuildNotiUpdate(System.Object obj)
	{
		label_GuildNoticeValue.text = Immortal<NetData>.instance._userGuildData.strNotice;
		var table = Immortal<LowDataMgr>.instance.GetLocale(100014u);
		Immortal<UIMgr>.instance.ShowToastMessagePanel(table.title);

	}

	/// <summary>
	/// On the info tab the whole info view is rebuilt. On the buff tab the detail panel is redrawn
	/// for the buff already selected, so level-dependent values pick up the new guild level.
	/// </summary>
	void GuildLvUpdate(System.Object obj)
	{
		switch (eGuildInfo_Tab)
		{
			case eGUILDINFO_TAB.INFO:
				lateInitInfo();
				break;
			case eGUILDINFO_TAB.BUFF:
				setActiveBuffDetailPanel(true, detailBuffInfo);
				break;
			case eGUILDINFO_TAB.ACHIEVE:
				break;
			case eGUILDINFO_TAB.HISTORY:
				break;
		}
	}

	/// <summary>
	/// Re-reads the buff list and gold and coin values, then redraws with isReset false so the
	/// selected buff and the scroll position stay as they are.
	/// </summary>
	void GuildBuffUpdate(System.Object obj)
	{
		switch (eGuildInfo_Tab)
		{
			case eGUILDINFO_TAB.INFO:
				break;
			case eGUILDINFO_TAB.BUFF:
				setGuildBuffList();
				DrawGuildBuffList(false);
				break;
			case eGUILDINFO_TAB.ACHIEVE:
				break;
			case eGUILDINFO_TAB.HISTORY:
				break;
		}
	}

	/// <summary>
	/// Only the achievement tab reacts. AchieveCreateList copies the quest list from NetData again
	/// and redraws it.
	/// </summary>
	void GuildAchiveUpdate(System.Object obj)
	{
		switch (eGuildInfo_Tab)
		{
		case eGUILDINFO_TAB.INFO:
			break;
		case eGUILDINFO_TAB.BUFF:
			break;
		case eGUILDINFO_TAB.ACHIEVE:
			AchieveCreateList();
			break;
		case eGUILDINFO_TAB.HISTORY:
			break;
		}
	}

	/// <summary>
	/// A position change can alter permissions and member rows, so the info tab is rebuilt in full
	/// through lateInitInfo.
	/// </summary>
	void GuildPositionUpdate(System.Object obj)
	{
		switch (eGuildInfo_Tab)
		{
			case eGUILDINFO_TAB.INFO:
				lateInitInfo();
				break;
			case eGUILDINFO_TAB.BUFF:
				break;
			case eGUILDINFO_TAB.ACHIEVE:
				break;
			case eGUILDINFO_TAB.HISTORY:
				break;
		}
	}

	/// <summary>
	/// Writes the gold value into whichever tab's gold label is visible. On the buff tab it also
	/// redraws the detail panel so cost colors match the new gold.
	/// </summary>
	void GuildGoldUpdate(System.Object obj)
	{
		switch (eGuildInfo_Tab)
		{
			case eGUILDINFO_TAB.INFO:
				label_GuildGoldValue.text = Immortal<NetData>.instance._userGuildData.nGold.ToString("N0");
				break;
			case eGUILDINFO_TAB.BUFF:
				label_Buff_GuildGold_Value.text = Immortal<NetData>.instance._userGuildData.nGold.ToString("N0");
				setActiveBuffDetailPanel(true, detailBuffInfo);
				break;
			case eGUILDINFO_TAB.ACHIEVE:
				break;
			case eGUILDINFO_TAB.HISTORY:
				break;
		}
	}

	/// <summary>
	/// Re-filters the member list, then rebuilds the align dropdown and passes its current
	/// selectItemIdx so the chosen sort entry stays selected.
	/// </summary>
	void GuildMemberWeekScoreUpdate(System.Object obj)
	{
		switch (eGuildInfo_Tab)
		{
			case eGUILDINFO_TAB.INFO:
				setDrawMemberList();
				int nIdx = DrowDownList_Align.selectItemIdx;
				DrowDownList_Align.setDropDownList(list_GuildMemeberAlign_Str, OnChanged_MemberAlignList, nIdx);
				break;
			case eGUILDINFO_TAB.BUFF:
				break;
			case eGUILDINFO_TAB.ACHIEVE:
				break;
			case eGUILDINFO_TAB.HISTORY:
				break;
		}
	}

	/// <summary>
	/// Same member-list refresh as the week-score update. It also re-checks whether the
	/// take-over-master button should show, since that depends on the master's connection state.
	/// </summary>
	void GuildMemberConnectUpdate(System.Object obj)
	{
		switch (eGuildInfo_Tab)
		{
			case eGUILDINFO_TAB.INFO:
				setDrawMemberList();
				
				int nIdx = DrowDownList_Align.selectItemIdx;
				DrowDownList_Align.setDropDownList(list_GuildMemeberAlign_Str, OnChanged_MemberAlignList, nIdx);
				Refresh_GetMasterBtn();
				break;
			case eGUILDINFO_TAB.BUFF:
				break;
			case eGUILDINFO_TAB.ACHIEVE:
				break;
			case eGUILDINFO_TAB.HISTORY:
				break;
		}
	}

	/// <summary>
	/// The event payload must be a boxed bool; the cast throws on any other value, including null.
	/// </summary>
	void SetGuildAttendDot(System.Object isActive)
	{
		go_Attend_Dot.SetActive((bool)isActive);
	}
	
	/// <summary>
	/// Skips the update when initInfo has not yet created the emblem object or no guild data is
	/// loaded. Otherwise it re-applies the background and icon ids from the cached guild data.
	/// </summary>
	void GuildEmblemChange(System.Object isActive)
	{
		if (emblemSettingResult != null && Immortal<NetData>.instance._userGuildData != null)
		{
			emblemSettingResult.setIcon(eGUILDICON_TYPE.BACKGROUND, Immortal<NetData>.instance._userGuildData.nBackGround);
			emblemSettingResult.setIcon(eGUILDICON_TYPE.ICON, Immortal<NetData>.instance._userGuildData.nIcon);
		}
	}

	/// <summary>
	/// Only the name label changes; the other info fields keep their values until the next full
	/// redraw.
	/// </summary>
	void GuildNameChange(System.Object isActive)
	{
		if (Immortal<NetData>.instance._userGuildData != null)
		{
			label_GuildNameValue.text = Immortal<NetData>.instance._userGuildData.strName;
		}
	}

	//---------------------------------------
	// 초기화
	//---------------------------------------
	public void Init()
	{
		// 메뉴 버튼 이벤트
		for(int i = 0; i < goTabBtns.Length; i++)
		{
			// The button index is stored on the object so OnClick_InfoTab can turn it back into
			// the tab enum value.
			UIParameter.Get(goTabBtns[i]).intValue = i;
			UIEventListener.Get(goTabBtns[i]).onClick = OnClick_InfoTab;
		}

		var dataMgr = Immortal<LowDataMgr>.instance;
		// labelTabBtns must hold at least four entries, one per tab.
		labelTabBtns[0].text = dataMgr.GetLocale(100070u).title;
		labelTabBtns[1].text = dataMgr.GetLocale(100075u).title;
		labelTabBtns[2].text = dataMgr.GetLocale(100076u).title;
		labelTabBtns[3].text = dataMgr.GetLocale(100077u).title;
		GuildNameTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(100004u).title;

		// The four sub-inits run once here. They hook button events and build the lookup data
		// (align lists, emblem object, buff max levels) that the late-init methods depend on.
		initInfo();
		initBuff();
		initAchieve();
		initHistory();
	}
	
	//---------------------------------------
	// 서브 초기화
	//---------------------------------------
	public void LateInit(System.Object eTab)
	{
		// eTab must box an int, or an enum whose underlying type is int, for the unboxing cast to
		// work. Null selects the info tab.
		if (eTab != null)
		{
			eGuildInfo_Tab = (eGUILDINFO_TAB)(int)eTab;
		}
		else
		{
			eGuildInfo_Tab = eGUILDINFO_TAB.INFO;
		}
		// SetInfoTab writes the field again and then draws and loads the chosen tab.
		SetInfoTab(eGuildInfo_Tab);
	}

	#region 길드정보
	//------------------------------------
	// 길드 > 정보
	//------------------------------------

	public GameObject go_Btn_Attend;
	public GameObject go_Btn_Donation;
	public GameObject go_Attend_Dot;
	public UILabel label_Attend;
	public UILabel label_Donation;

	/// <summary>
	/// Shown only by Refresh_GetMasterBtn, when the master has been offline longer than the
	/// configured time.
	/// </summary>
	public GameObject go_Btn_GetMasterPosition;
	public UILabel label_GetMasterPosition;

	// 정보병경 버튼
	public GameObject go_Btn_LevelUp;
	public GameObject go_Btn_JoinConditionChange;
	public GameObject go_Btn_EmblemChange;
	public UILabel label_Btn_LevelUp;
	public UILabel label_Btn_JoinConditionChange;
	public UILabel label_Btn_EmblemChange;

	public UILabel GuildNameTitleLbl;
	public GameObject go_Btn_EditNotice;

	/// <summary>
	/// Set while the notice input popup is open and cleared by either of its callbacks.
	/// </summary>
	private UIInputPanel _uiInputPanel;

	// 길드상징 결과
	public GameObject go_emblemResultParent;
	/// <summary>
	/// Created under go_emblemResultParent in initInfo. The emblem event handler checks it for null
	/// because it does not exist before Init.
	/// </summary>
	GuildEmblemPref emblemSettingResult;
	public GameObject go_GuildEmblemPref;

	// 길드 전체정보//
	public UILabel label_GuildGoldTitle;
	public UILabel label_GuildRankTitle;
	public UILabel label_GuildLvTitle;
	public UILabel label_GuildExpTitle;
	public UILabel label_GuildCreateTitle;
	public UILabel label_GuildNoticeTitle;
	public UILabel label_GuildGoldValue;
	public UILabel label_GuildNameValue;
	public UILabel label_GuildRankValue;
	public UILabel label_GuildLvValue;
	public UILabel label_GuildExpValue;
	public UILabel label_GuildCreateValue;
	public UILabel label_GuildNoticeValue;
	public UILabel label_GuildMemeberCntValue;	
	public UISprite spr_GuildGold;

	public UISlider slider_Exp;
	
	// 길드원 정렬//
	private List<eGUILD_ALIGN> list_GuildMemeberAlign = new List<eGUILD_ALIGN>();
	private List<string> list_GuildMemeberAlign_Str = new List<string>();
	public UIDropDownList DrowDownList_Align;
	public UILabel label_AlignTitle;
	public GameObject go_aligenArrow;
	/// <summary>
	/// Sort direction: true compares data1 against data2 (ascending) and false the reverse. It also
	/// sets the arrow rotation.
	/// </summary>
	private bool isUpperCase;
	/// <summary>
	/// MAX means no align chosen yet. initInfo replaces it with POSITION.
	/// </summary>
	private eGUILD_ALIGN eNowMemberAlign = eGUILD_ALIGN.MAX;

	// 길드원 리스트//
	public UIScrollView scrollview_MemberList;
	public UIGrid Grid_MemberList;
	/// <summary>
	/// Created on the first drawMemberListScroll and refreshed with NowCreate after that.
	/// </summary>
	private ObjectPaging paging_MemberList;
	public GameObject GuildMemeberListPref;
	/// <summary>
	/// A filtered view of the guild member list that is sorted in place. The paging callback reads
	/// rows from it by index.
	/// </summary>
	private List<NetData.GuildMemberData> drawMemberList;

	

	
	// 권한 변수
	private GuildLowData.PositionInfo eMemberPower;
	//------------------------------------
	// 초기화
	//------------------------------------
	private void initInfo()
	{
		// 테이블 가져오기
		LowDataMgr dataMgr = Immortal<LowDataMgr>.instance;
		
		// 타이틀
		label_GuildGoldTitle.text = dataMgr.GetLocale(100078u).title;
		// The gold icon is sized to its sprite by MakePixelPerfect and then shrunk to 70%. The
		// scale must be set after MakePixelPerfect or it would be overwritten.
		spr_GuildGold.spriteName = UIHelper.GetCostTypeIcon(eCostType.GOLD);
		spr_GuildGold.MakePixelPerfect();
		spr_GuildGold.transform.localScale = Vector3.one * 0.7f;

		// The emblem is built once here and kept hidden until lateInitInfo has guild data to show
		// on it.
		emblemSettingResult = UIHelper.CreateChildObject<GuildEmblemPref>(go_emblemResultParent, go_GuildEmblemPref);
		emblemSettingResult.setVisibleSpr(6);
		go_emblemResultParent.gameObject.SetActive(false);

		label_GuildRankTitle.text = dataMgr.GetLocale(100031u).title;
		label_GuildLvTitle.text = dataMgr.GetLocale(100296u).title; //길드 레벨
		label_GuildCreateTitle.text = dataMgr.GetLocale(100081u).title;
		label_GuildExpTitle.text = dataMgr.GetLocale(100085u).title;

		label_GuildNoticeTitle.text = dataMgr.GetLocale(100047u).title;
		label_Attend.text = dataMgr.GetLocale(100079u).title;
		label_Donation.text = dataMgr.GetLocale(100080u).title;
		label_GetMasterPosition.text = Immortal<LowDataMgr>.instance.GetLocale(100144u).title;

		// 버튼 이벤트 초기화
		UIEventListener.Get(go_Btn_JoinConditionChange).onClick = OnClick_JoinConditionChange;
		UIEventListener.Get(go_Btn_EmblemChange).onClick = OnClick_ChangeEmblem;
		UIEventListener.Get(go_Btn_LevelUp).onClick = OnClick_LevelUp;
		UIEventListener.Get(go_Btn_EditNotice).onClick = OnClick_EditNotice;
		UIEventListener.Get(go_Btn_Attend).onClick = OnClick_Attend;
		UIEventListener.Get(go_Btn_Donation).onClick = OnClick_Donation;

		UIEventListener.Get(go_aligenArrow).onClick = OnClick_MemberAligen;
		UIEventListener.Get(go_Btn_GetMasterPosition).onClick = OnClick_GetMaster;

		// 정렬모드 초기화
		list_GuildMemeberAlign.Clear();
		list_GuildMemeberAlign_Str.Clear();
		string temp = string.Empty;
		// Adds one entry for every align value below MAX, in enum order, so each list index equals
		// its enum value.
		for (int i = 0; i < (int)eGUILD_ALIGN.MAX; i++)
		{
			temp = UIHelper.GetGuildAlignName((eGUILD_ALIGN)i);
			list_GuildMemeberAlign.Add((eGUILD_ALIGN)i);
			list_GuildMemeberAlign_Str.Add(temp);
		}
		//정렬기준
		eNowMemberAlign = eGUILD_ALIGN.POSITION;
		label_AlignTitle.text = UIHelper.GetGuildAlignName(eNowMemberAlign);
	}



	//---------------------------------------
	// 후기 초기화
	//---------------------------------------
	private void lateInitInfo()
	{
		
		// Resets the sort direction to ascending on each full redraw of the info tab.
		isUpperCase = true;
		NetData.GuildData drawData = Immortal<NetData>.instance._userGuildData;
		NetData.GuildMemberData drawMemberData = Immortal<NetData>.instance._userGuildMemberData;
		// Reads the permission row for the user's position before setMemberPowerObject uses it.
		eMemberPower = Immortal<LowDataMgr>.instance.GetGuildMemeberPower(drawMemberData.ePosition);

		go_emblemResultParent.SetActive(true);
		emblemSettingResult.setIcon(eGUILDICON_TYPE.BACKGROUND, drawData.nBackGround);
		emblemSettingResult.setIcon(eGUILDICON_TYPE.ICON, drawData.nIcon);

		label_GuildNameValue.text = drawData.strName;
		label_GuildGoldValue.text = drawData.nGold.ToString("N0");
		// The rank is inserted into a locale format string with thousands separators, so a rank of
		// 1200 is shown as "1,200" in cultures that use commas.
		label_GuildRankValue.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100043u).title, drawData.nRank.ToString("N0")); 

		// 경험치
		setGuildExp();

		// 길드 생성일시
		if (!string.IsNullOrEmpty(drawData.strCreateDate))
		{
			// DateTime.Parse uses the current culture. The output uses a 12-hour clock with an
			// AM/PM marker. An empty date leaves the label's earlier text in place.
			label_GuildCreateValue.text = System.DateTime.Parse(drawData.strCreateDate).ToString("yyyy/MM/dd h:mm tt");
		}
		label_GuildNoticeValue.text = drawData.strNotice;

		//버튼 처리
		setMemberPowerObject();

		//맴버 수
		label_GuildMemeberCntValue.text = String.Format("({0} / {1})", drawData.nMemberCount, Immortal<LowDataMgr>.instance.GetConfigValue("gmaxmember"));


		// Refills drawMemberList. The dropdown below is reset to entry 0 with
		// OnChanged_MemberAlignList as its change callback, and that callback sorts and draws the
		// list.
		setDrawMemberList();
		
		DrowDownList_Align.setDropDownList(list_GuildMemeberAlign_Str, OnChanged_MemberAlignList, 0);
		Refresh_GetMasterBtn();		
	}

	/// <summary>
	/// Keeps only members whose position, cast to int, is 2 or more; positions 0 and 1 are left out
	/// of the drawn list. The same list instance is reused, so the paging callback always reads the
	/// latest contents.
	/// </summary>
	void setDrawMemberList()
	{
		if (drawMemberList == null)
		{
			drawMemberList = new List<NetData.GuildMemberData>();
		}
		drawMemberList.Clear();

		List<NetData.GuildMemberData> userList = Immortal<NetData>.instance._userGuildMemberList;
		for (int i = 0; i < userList.Count; i++)
		{
			if ((int)userList[i].ePosition >= 2)
			{
				drawMemberList.Add(userList[i]);
			}
		}
	}
	
	// 경험치//
	private void setGuildExp()
	{
		NetData.GuildData drawData = Immortal<NetData>.instance._userGuildData;

		label_GuildLvValue.text = string.Format("Lv.{0}", drawData.nLv);
		GuildLowData.LevelInfo levelInfo = Immortal<LowDataMgr>.instance.GetGuildLevelInfo((int)drawData.nLv);
		uint guildExp = levelInfo.gexp;
		// Clamps the experience to the level's requirement so the ratio never exceeds 1. With gexp
		// 2000 and nExp 500 the slider is 0.25 and the label "25%". With nExp 2500 the value is
		// clamped to 2000 and the label shows "100%".
		uint drawGuildExp = drawData.nExp > guildExp ? guildExp : drawData.nExp;
		float number = (float)drawGuildExp / (float)guildExp;
		slider_Exp.value = number;
		// "0.##" drops trailing zeros: a ratio of 1/3 is shown as "33.33%" and 0.5 as "50%".
		label_GuildExpValue.text = string.Format("{0}%", (number * 100f).ToString("0.##"));
	}
	//------------------------------------
	// 버프 초기화
	//------------------------------------
	private void lateInitBuff()
	{
		// The loading indicator is turned on before the request. The callback turns it off first,
		// so both the error path and the success path clear it.
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.GuildBuffList((message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				// On error the previous buff list and detail panel are left as they were.
				UIMgr.OpenPopup("", "버프정보요청 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}

			// Copies the new values into the header and the data list, then draws with a reset so
			// the first buff becomes the selected one.
			setGuildBuffList();	
			DrawGuildBuffList();

		});
	}
	#endregion
	#region 길드버프
	//------------------------------------
	// 버프 
	//------------------------------------
	private void setMemberPowerObject()
	{
		// Which buttons are touched depends on the tab current at call time. The shown code calls
		// this only from lateInitInfo, so the buff branch runs only when that redraw happens while
		// the buff tab is current.
		if ( (int)eGuildInfo_Tab == (int)eGUILDINFO_TAB.INFO )
		{
			//가입 조건 변경 버튼
			if ( eMemberPower.gJoingoption == 0 )
			{
				go_Btn_JoinConditionChange.SetActive(false);
			}
			else
			{
				go_Btn_JoinConditionChange.SetActive( true );
			}
			
			//길드 엠블럼 변경 버튼
			if ( eMemberPower.giconset == 0 )
			{
				go_Btn_EmblemChange.SetActive( false );
			}
			else
			{
				go_Btn_EmblemChange.SetActive( true );
			}
			
			//길드 레벨업 버튼
			if ( eMemberPower.glevelup == 0 )
			{
				go_Btn_LevelUp.SetActive(false);
			}
			else
			{
				go_Btn_LevelUp.SetActive( true );
			}
			
			//공지사항 수정 버튼
			if ( eMemberPower.gNotice == 0 )
			{
				go_Btn_EditNotice.SetActive( false );
			}
			else
			{
				go_Btn_EditNotice.SetActive( true );
			}
			
			//출석 체크
			if ( eMemberPower.gAttendance == 0 )
			{
				go_Btn_Attend.SetActive( false );
			}
			else
			{
				go_Btn_Attend.SetActive( true );
			}
			//기부하기
			if ( eMemberPower.gDonation == 0 )
			{
				go_Btn_Donation.SetActive( false );
			}
			else
			{
				go_Btn_Donation.SetActive( true );
			}
		}//길드 정보 페이지 권한

		else if ( eGuildInfo_Tab == eGUILDINFO_TAB.BUFF )
		{
			//버프 레벨업
			if ( eMemberPower.gbuffLevelup == 0 )
			{
				btn_BuffLvUp.SetActive( false );
			}
			else
			{
				btn_BuffLvUp.SetActive( true );
			}
			
			//버프 구매
			if ( eMemberPower.gbuffBuy == 0 )
			{
				btn_BuffBuy.SetActive( false );
			}
			else
			{
				btn_BuffBuy.SetActive( true );
			}
		}//길드 버프 페이지 권한
		
	}

	//------------------------------------
	// 버프상세 정보 (우측)
	//------------------------------------
	public GameObject btn_BuffBuy;
	public GameObject btn_BuffLvUp;
	public GameObject goNextBuffGroup;
	public UISprite sprBuffIcon;
	public UISprite spr_BuyCostIcon;
	public UISprite spr_LvUpCostIcon;
	public UILabel label_BuffName;
	public UILabel label_BuffDesc;
	public UILabel label_BuffMax;
	public UILabel label_CurBuffLevel;
	public UILabel label_CurBuffValue;
	public UILabel label_NextBuffLevel;
	public UILabel label_NextBuffValue;
	public UILabel label_BuyCostValue;
	public UILabel label_Lvup_CostValue;
	public UILabel label_Buff_GuildGold_Title;
	public UILabel label_Buff_GuildCoin_Title;
	public UILabel label_Buff_GuildGold_Value;
	public UILabel label_Buff_GuildCoin_Value;
	public UILabel label_BuffListTitle;
	public UILabel label_BuffBuyBtn;
	public UILabel label_BuffLvUpBtn;
	public UISprite spr_Buff_GuildGold;
	public UISprite spr_Buff_GuildCoin;
	
	/// <summary>
	/// Cost icons in the detail panel are drawn at half their pixel-perfect size.
	/// </summary>
	Vector3 vBuffCostIconScale = new Vector3(0.5f, 0.5f, 0.5f);

	/// <summary>
	/// The buff shown in the detail panel. The buff paging callback and both buff requests read its
	/// id; setActiveBuffDetailPanel(false) sets it to null.
	/// </summary>
	NetData.GuildBuffData detailBuffInfo;
	SkillTablesLowData.BuffInfo buffInfo;

	// 버프 리스트
	GuildBuffSlotPref SelectBuffSlot;
	public UIScrollView scrollView_Buff;
	public UIGrid grid_Buff;
	private ObjectPaging paging_Buff;
	public GameObject go_GuildBuffSlotPref;
	/// <summary>
	/// Set from NetData._userGuildBuff by setGuildBuffList and read by index by the paging
	/// callback.
	/// </summary>
	private List<NetData.GuildBuffData> m_buffDataList;

	//------------------------------------
	// 초기화
	//------------------------------------
	private void initBuff()
	{
		// 버튼 이벤트 초기화
		UIEventListener.Get(btn_BuffBuy).onClick = OnClick_GuildBuffBuy;
		UIEventListener.Get(btn_BuffLvUp).onClick = OnClick_GuildBuffLvUp;

		// 각 버튼 이름
		LowDataMgr dataMgr = Immortal<LowDataMgr>.instance;
		
		label_BuffBuyBtn.text = dataMgr.GetLocale(100205u).title;
		label_BuffLvUpBtn.text = dataMgr.GetLocale(100206u).title;
		label_BuffMax.text = dataMgr.GetLocale(115006u).title;
		label_BuffListTitle.text = dataMgr.GetLocale(100202u).title;

		// The table is cleared first so that a second Init does not hit duplicate keys in
		// Dictionary.Add, which throws on a key that already exists.
		m_buffMaxLv.Clear();
		List<GuildLowData.BuffInfo> temp = Immortal<LowDataMgr>.instance.GetGuildBuffList();
		// Scans every guild buff row and keeps the highest gbuffLevel for each gskillIdx. Rows (7,
		// lv1), (7, lv3) and (7, lv2) leave m_buffMaxLv[7] = 3.
		for (int i = 0; i < temp.Count; i++)
		{
			if (m_buffMaxLv.ContainsKey(temp[i].gskillIdx))
			{
				if (m_buffMaxLv[temp[i].gskillIdx] < (uint)temp[i].gbuffLevel)
					m_buffMaxLv[temp[i].gskillIdx] = (uint)temp[i].gbuffLevel;
			}
			else
			{
				m_buffMaxLv.Add(temp[i].gskillIdx, (uint)temp[i].gbuffLevel);
			}
		}
	}
	

	/// <summary>
	/// Maps a skill index to the highest buff level in the table. The detail panel and the level-up
	/// click use it to decide whether a buff is at max level.
	/// </summary>
	Dictionary<uint, uint> m_buffMaxLv = new Dictionary<uint, uint>();
	//------------------------------------
	// 길드 버프 리스트 세팅
	//------------------------------------
	private void setGuildBuffList()
	{
		uint nGuildGold = Immortal<NetData>.instance._userGuildData.nGold;
		// The guild coin comes from the user's own asset data, not from the guild, and is cast to
		// uint for display.
		uint nGuildCoin = (uint)Immortal<NetData>.instance._AssetData.nGuildCoin;

		label_Buff_GuildGold_Title.text = Immortal<LowDataMgr>.instance.GetLocale(100078u).title;
		label_Buff_GuildGold_Value.text = nGuildGold.ToString("N0");
		label_Buff_GuildCoin_Title.text = UIHelper.GetCostTypeName(eCostType.GUILDCOIN);
		label_Buff_GuildCoin_Value.text = nGuildCoin.ToString("N0");

		// Both header icons get the same treatment as the info tab's gold icon: pixel-perfect
		// size, then 70% scale.
		spr_Buff_GuildGold.spriteName = UIHelper.GetCostTypeIcon(eCostType.GOLD);
		spr_Buff_GuildGold.MakePixelPerfect();
		spr_Buff_GuildGold.transform.localScale = Vector3.one * 0.7f;

		spr_Buff_GuildCoin.spriteName = UIHelper.GetCostTypeIcon(eCostType.GUILDCOIN);
		spr_Buff_GuildCoin.MakePixelPerfect();
		spr_Buff_GuildCoin.transform.localScale = Vector3.one * 0.7f;

		m_buffDataList = Immortal<NetData>.instance._userGuildBuff;
	}

	private void DrawGuildBuffList(bool isReset = true)
	{
		//리스트로 그리기
		const int cameraMoveMinCount = 4;

		// With isReset the first buff becomes the selection and fills the detail panel. Without it
		// the current selection is kept, which is how slot clicks and buff events redraw the list.
		if (isReset && m_buffDataList.Count > 0)
		{
			setActiveBuffDetailPanel(true, m_buffDataList[0]);
		}

		// The paging panel is created once. Later calls reset scroll momentum and position only on
		// a reset, then rebuild the slots for the new count.
		if (paging_Buff == null)
		{
			paging_Buff = ObjectPaging.CreatePagingPanel(scrollView_Buff.gameObject, grid_Buff.gameObject, go_GuildBuffSlotPref, 1, 7, m_buffDataList.Count, 0, pagingBuffList);
		}
		else
		{
			if (isReset)
			{
				scrollView_Buff.currentMomentum = Vector3.zero;
				scrollView_Buff.DisableSpring();
				scrollView_Buff.SetPanelPos(Vector3.zero);
			}
			paging_Buff.NowCreate(m_buffDataList.Count);
		}

		// Scrolling is turned on only with more than four buffs. With four or fewer the list stays
		// fixed.
		scrollView_Buff.enabled = m_buffDataList.Count > cameraMoveMinCount;
	}

	void pagingBuffList(int nIdx, GameObject go)
	{
		GuildBuffSlotPref item = go.GetComponent<GuildBuffSlotPref>();
		// Slots beyond the data count are reused pool objects, so their content is hidden instead
		// of filled.
		if (nIdx >= m_buffDataList.Count)
		{
			item.SetActiveCenter(false);
			return;
		}
		item.SetActiveCenter(true);

		// The slot is told whether it is the selected buff by comparing ids with detailBuffInfo,
		// and that slot is remembered in SelectBuffSlot.
		item.SetData( m_buffDataList[nIdx], (detailBuffInfo.nGBuffId == m_buffDataList[nIdx].nGBuffId), OnClick_BuffListSlot);
		if (detailBuffInfo.nGBuffId == m_buffDataList[nIdx].nGBuffId)
		{
			SelectBuffSlot = go.GetComponent<GuildBuffSlotPref>();
		}
	}

	void setActiveBuffDetailPanel(bool bActive, NetData.GuildBuffData buffData = null)
	{

		LowDataMgr dataMgr = Immortal<LowDataMgr>.instance;

		// Passing false clears the selection and leaves the labels unchanged.
		if (bActive == false)
		{
			// 비우기
			detailBuffInfo = null;
			return;
		}
		detailBuffInfo = buffData;

		// The guild buff row links to a skill-table buff through gcallBuffIdx, and that row
		// supplies the duration and factor values used in the texts.
		buffInfo = dataMgr.GetBuffInfo(detailBuffInfo.tableData.gcallBuffIdx);


		uint level = buffData.nGBuffLV;

		// 이미지
		sprBuffIcon.spriteName = detailBuffInfo.tableData.gbuffBicon;

		// 텍스트
		label_BuffName.text = dataMgr.GetLocale(detailBuffInfo.tableData.buffName).title;

		// factorRate is multiplied by 100 before it is put into the locale description, so a rate
		// of 0.15 appears as 15.
		label_BuffDesc.text = string.Format(dataMgr.GetLocale(detailBuffInfo.tableData.buffName).desc, (buffInfo.buffDurationTime / 3600000), (buffInfo.factorRate * 100));
		label_CurBuffLevel.text = string.Format(dataMgr.GetLocale(115002u).title, level);
		label_CurBuffValue.text = string.Format(dataMgr.GetLocale(detailBuffInfo.tableData.buffName).desc, (buffInfo.buffDurationTime / 3600000), (buffInfo.factorRate * 100));

		uint haveCost;
		uint nGuildCost;
		uint nGuildGold = Immortal<NetData>.instance._userGuildData.nGold;

		// 레벨
		if (m_buffMaxLv[buffData.nGBuffId] <= level )
		{
			goNextBuffGroup.SetActive(false);
			label_BuffMax.gameObject.SetActive(true);
			label_BuffMax.text = dataMgr.GetLocale(115006u).title;
		}
		else
		{
			uint nextLv = level + 1;
			GuildLowData.BuffInfo nextInfo = dataMgr.GetGuildBuffInfo(detailBuffInfo.tableData.gskillIdx, nextLv);
			SkillTablesLowData.BuffInfo nextBInfo = dataMgr.GetBuffInfo(nextInfo.gcallBuffIdx);
			goNextBuffGroup.SetActive(true);
			label_BuffMax.gameObject.SetActive(false);
			label_NextBuffLevel.text = string.Format(dataMgr.GetLocale(115013u).title, nextLv);
			label_NextBuffValue.text = string.Format(dataMgr.GetLocale(nextInfo.buffName).desc, (nextBInfo.buffDurationTime / 3600000), (nextBInfo.factorRate * 100));
		}

		//구매
		eCostType costType = (eCostType)detailBuffInfo.tableData.gbuffbuyCostLtype;
		spr_BuyCostIcon.spriteName =  UIHelper.GetCostTypeIcon(costType);
		spr_BuyCostIcon.MakePixelPerfect();
		spr_BuyCostIcon.transform.localScale = vBuffCostIconScale;
		
		//업글
		spr_LvUpCostIcon.spriteName = UIHelper.GetCostTypeIcon(eCostType.GOLD);
		spr_LvUpCostIcon.MakePixelPerfect();
		spr_LvUpCostIcon.transform.localScale = vBuffCostIconScale;

		// Despite its name, haveCost holds the table's buy price. nGuildCost holds the level-up
		// price, which is compared against guild gold.
		haveCost = detailBuffInfo.tableData.gbuffbuyCostvaluecount;
		nGuildCost = detailBuffInfo.tableData.gbuffupCostLinkvalue;
		uint nHaveBuyCost = (uint)Immortal<NetData>.instance._AssetData.GetHaveCost(costType);

		//	구매 비용
		if (haveCost > nHaveBuyCost)
		{
			label_BuyCostValue.text = string.Format("[FF6E00]{0}[-]", haveCost.ToString("N0"));
		}
		else
		{
			label_BuyCostValue.text = string.Format("{0}", haveCost.ToString("N0"));
		}
		//레벨업 비용
		if (nGuildCost > nGuildGold)
		{
			label_Lvup_CostValue.text = string.Format("[FF6E00]{0}[-]", nGuildCost.ToString("N0"));
		}
		else
		{
			label_Lvup_CostValue.text = string.Format("{0}", nGuildCost.ToString("N0"));
		}
	}


	#endregion


	#region 길드 업적
	//------------------------------------
	// 길드 업적
	//------------------------------------
	public UIScrollView AchieveScrollView;
	public UIGrid AchieveGrid;
	public GameObject GuildAchieveContentPref;
	public UILabel label_AchiveDesc;

	ObjectPaging AchievePaging;
	/// <summary>
	/// A copy of NetData's quest list, rebuilt by each AchieveCreateList call and read by the
	/// paging callback.
	/// </summary>
	List<NetData.GuildQuestData> ListGuildAchieve = new List<NetData.GuildQuestData>();

	//------------------------------------
	// 초기화
	//------------------------------------
	void initAchieve()
	{
		label_AchiveDesc.text = Immortal<LowDataMgr>.instance.GetLocale(101040u).title;
	}

	private void lateInitAchieve()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

		// The indicator is cleared first in the callback. On error only a generic popup appears
		// and the previous list stays.
		Immortal<MClient>.instance.GuildQuestInfo((message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "ERROR", () => { });
			}
			else
			{
                AchieveCreateList();
			}
		});
	}

	void AchieveCreateList(bool _repos = true )
	{
		// Copies the quests entry by entry so the list drawn here stays a separate list from
		// NetData's.
		ListGuildAchieve.Clear();
		for (int i = 0; i < Immortal<NetData>.instance._guildQuestInfoList.Count; i++)
		{
			ListGuildAchieve.Add(Immortal<NetData>.instance._guildQuestInfoList[i]);
		}
		// The panel is moved back to its origin before the slots are rebuilt.
		if(AchieveScrollView.transform.localPosition != Vector3.zero)
        {
            AchieveScrollView.SetPanelPos(Vector3.zero);
        }

		
        if (AchievePaging == null)
			AchievePaging = ObjectPaging.CreatePagingPanel(AchieveScrollView.gameObject, AchieveGrid.gameObject, GuildAchieveContentPref, 1, 6, ListGuildAchieve.Count, 0, GuildAchievePagingCallBack);
		else
			AchievePaging.NowCreate(ListGuildAchieve.Count);

        

        // The view is enabled so ResetPosition runs on an active scroll view, then disabled again
        // when three or fewer entries fit without scrolling.
        if (_repos)
        {
            AchieveScrollView.enabled = true;
            AchieveScrollView.ResetPosition();
            AchieveScrollView.enabled = ListGuildAchieve.Count > 3;
        }
    }

	void GuildAchievePagingCallBack(int idx, GameObject obj)
	{
		GuildAchieveContent content = obj.GetComponent<GuildAchieveContent>();

		if (ListGuildAchieve.Count > idx)
		{
			// Each content slot gets an object array holding its quest and an action that rebuilds
			// the whole list, so the slot can trigger a redraw after it changes state.
			content.Init(new System.Object[] { ListGuildAchieve[idx], new System.Action(() => { AchieveCreateList(); }) });
		}
		else
		{
			// Pool slots past the end of the data get null.
			content.Init(null);
		}
	}

	#endregion

	#region 히스토리

	//------------------------------------
	// 히스토리
	//------------------------------------
	public GameObject[] go_HistoryTabBtn;
	public UISprite[] spr_HistoryTabFocus;
	public UILabel[] label_HistoryTabLabel;

	public UIScrollView scrollview_History;
	public UIGrid Grid_History;
	public GameObject GuildHistoryPref;

	/// <summary>
	/// The history filter. ALL shows every entry; any other value keeps only entries whose
	/// nHistoryType equals it.
	/// </summary>
	private eGUILDINFO_HISTORY_TAB eCurrentHitoryTab;
	/// <summary>
	/// The full server list, replaced on each history response. The Current list is the filtered
	/// and sorted view drawn by the paging panel.
	/// </summary>
	private List<GuildHistoryInfo> list_GuildHistory = new List<GuildHistoryInfo>();
	private List<GuildHistoryInfo> list_GuildHistory_Current = new List<GuildHistoryInfo>();

	private ObjectPaging paging_History;

	//------------------------------------
	// 초기화
	//------------------------------------
	void initHistory()
	{
		// 각 명칭
		LowDataMgr dataMgr = Immortal<LowDataMgr>.instance;
		// label_HistoryTabLabel needs at least four entries.
		label_HistoryTabLabel[0].text = dataMgr.GetLocale(100220u).title;
		label_HistoryTabLabel[1].text = dataMgr.GetLocale(100221u).title;
		label_HistoryTabLabel[2].text = dataMgr.GetLocale(100222u).title;
		label_HistoryTabLabel[3].text = dataMgr.GetLocale(100223u).title;

		// 버튼 이벤트 초기화
		for (int i = 0; i < (int)go_HistoryTabBtn.Length; i++)
		{
			// The index stored here is cast back to eGUILDINFO_HISTORY_TAB in OnClick_HistoryTab.
			UIParameter.Get(go_HistoryTabBtn[i]).intValue = i;
			UIEventListener.Get(go_HistoryTabBtn[i]).onClick = OnClick_HistoryTab;
		}
	}

	//------------------------------------
	// 탭 변경
	//------------------------------------
	void SetHistoryTab(eGUILDINFO_HISTORY_TAB eTab)
	{
		// The data is filtered and sorted before drawing because drawHistoryScroll and its paging
		// callback read list_GuildHistory_Current.
		eCurrentHitoryTab = eTab;
		SetHistoryData();
		SetHitoryTabImg();
		drawHistoryScroll();

	}
	
	//------------------------------------
	// 리스트 출력
	//------------------------------------
	void SetHistoryData()
	{
		list_GuildHistory_Current.Clear();
		for (int i = 0; i < list_GuildHistory.Count; i++)
		{
			// 해당 조건 통과된 타입만 등록
			if (eCurrentHitoryTab != eGUILDINFO_HISTORY_TAB.ALL )
			{
				if ( list_GuildHistory[i].nHistoryType != (uint)eCurrentHitoryTab )
				{
					continue;
				}
			}
			list_GuildHistory_Current.Add(list_GuildHistory[i]);
		}

		// sort
		list_GuildHistory_Current.Sort(
			delegate (GuildHistoryInfo data1, GuildHistoryInfo data2)
			{
				// Sorts newest first by comparing data2's date to data1's. A pair where either
				// date is empty compares as equal.
				if (!string.IsNullOrEmpty(data1.strRegDate) && !string.IsNullOrEmpty(data2.strRegDate))
				{
					return System.DateTime.Parse(data2.strRegDate).CompareTo(System.DateTime.Parse(data1.strRegDate));
				}
				return 0;
			}
		);
	}

	void SetHitoryTabImg()
	{
		for (int i = 0; i < (int)spr_HistoryTabFocus.Length; i++)
		{
			spr_HistoryTabFocus[i].gameObject.SetActive(eCurrentHitoryTab == (eGUILDINFO_HISTORY_TAB)i);
		}
	}

	void drawHistoryScroll()
	{
		// History scrolling is turned on only with more than five entries.
		const int cameraMoveMinCount = 5;

		if (paging_History == null)
		{
			paging_History = ObjectPaging.CreatePagingPanel(scrollview_History.gameObject, Grid_History.gameObject, GuildHistoryPref, 1, 8, list_GuildHistory_Current.Count, 0, callbackPaging_HistoryScroll);
		}
		else
		{
			// Every refresh after the first resets the history scroll to the top, so switching
			// filters always starts at the newest entry.
			scrollview_History.currentMomentum = Vector3.zero;
			scrollview_History.SetPanelPos(Vector3.zero);
			scrollview_History.DisableSpring();
			paging_History.NowCreate(list_GuildHistory_Current.Count);
		}
		scrollview_History.enabled = cameraMoveMinCount < list_GuildHistory_Current.Count;
	}

	void callbackPaging_HistoryScroll(int nIdx, GameObject go)
	{
		GuildHistoryPref item = go.GetComponent<GuildHistoryPref>();
		// Pool slots beyond the filtered count are hidden.
		if (nIdx >= list_GuildHistory_Current.Count)
		{
			item.SetActiveCenter(false);
			return;
		}

		item.SetActiveCenter(true);
		item.SetData(list_GuildHistory_Current[nIdx]);
	}
	#endregion


	#region ConnectServer


	//-------------------------------------------
	// 서버에 보내는 프로토콜
	//-------------------------------------------
	// 길드 정보
	private void SendProtocall_GuildInfo(System.Action callback = null)
	{
		// The indicator is shown for the main request and turned off first in its callback.
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.GuildMainInfo((message) =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				// On error the panel also navigates back with UIMgr.Prev, so the info tab is not
				// left showing stale data.
				UIMgr.OpenPopup("", "길드정보 갱신 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{
					
				});
				Immortal<UIMgr>.instance.Prev();
				return;
			}

			// 정보
			if (callback != null)
			{
				// lateInitInfo is passed here by the info tab, so drawing runs only after NetData
				// holds fresh guild data.
				callback();
			}

			Singleton<EventListner>.instance.TriggerEvent("CheckMainTabDot", eGUILDPAGESTATE.Main_MemberManagement);

			// 출석체크 유무
			NetData.GuildMemberData data = Immortal<NetData>.instance._userGuildMemberData;
			// The dot shows if the user has not attended yet, or if yesterday's reward is
			// unclaimed and an attend-reward row exists for yesterday's attendance count, cast to
			// byte. With isAttendance false the dot shows whatever the other values are.
			SetGuildAttendDot((data.isAttendance == false || (data.isAlreadyAttendanceReward == false && Immortal<LowDataMgr>.instance.GetGuildAttendInfo((byte)Immortal<NetData>.instance._userGuildData.nYesterDayAttendance) != null)));

			// 게시판
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			// The board request is sent only after the main info succeeds, under its own
			// indicator. Its success only updates the board tab's dot.
			Immortal<MClient>.instance.GuildNoticeBoardSelect((message_Board) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message_Board is darkload_common_info.ResError)
				{
					UIMgr.OpenPopup("", "게시판 리스트 에러 : " + (message_Board as darkload_common_info.ResError).eError.ToString(), () =>
					{

					});
					return;
				}
				Singleton<EventListner>.instance.TriggerEvent("CheckMainTabDot", eGUILDPAGESTATE.Main_Board);
			});
		});
	}
	//---------------------------------------
	// 기부하기
	//---------------------------------------
	private void SendProtocall_Donation(int nValue)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// The amount chosen in the donation popup is sent as uint. A negative int would wrap to a
		// large value in this cast.
		Immortal<MClient>.instance.GuildDonation((uint)nValue, (message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "기부 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}
			quarotor.ResGuildDonation resData = message as quarotor.ResGuildDonation;

			//자신의 정보 업데이트 하고
			Immortal<NetData>.instance._userGuildMemberData.nWeekScore = resData.nMemberWeekScore;
			NetData.GuildMemberData memberData = Immortal<NetData>.instance._userGuildMemberList.Find(inData => inData.nCuid == (uint)Immortal<NetData>.instance.MainUnit.nCuid);
			if (memberData != null)
			{
				memberData.nWeekScore = resData.nMemberWeekScore;
			}

			// The gold change is turned positive for display, so a change of -1000 is shown as
			// 1000 next to the guild money gained.
			int getGold = resData.infoChangeMoney.nGold;
			if (getGold < 0)
			{
				getGold *= -1;
			}
			int getGuildGold = resData.infoChangeMoney.nGuildMoney;
			

			string temp = String.Format(Immortal<LowDataMgr>.instance.GetLocale(100016u).title, getGold.ToString("N0"), getGuildGold.ToString("N0"));
			UIMgr.OpenPopup("", temp, () => { });

			// 리스트 다시 갱신
			lateInitInfo();
		});
	}
	//---------------------------------------
	// 공지사항 편집
	//---------------------------------------
	private void SendProtocall_EditNotice(string strNotice)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// The notice is sent with the guild id. On success the label shows the notice string the
		// server returns, not the text that was typed.
		Immortal<MClient>.instance.GuildNoticeUpdate(Immortal<NetData>.instance._userGuildData.nGuildId, strNotice, (message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "공지수정 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}

			quarotor.ResGuildNotice resData = message as quarotor.ResGuildNotice;
			
			label_GuildNoticeValue.text = resData.strNotice;

			var table = Immortal<LowDataMgr>.instance.GetLocale(100014u);
			UIMgr.OpenPopup("", table.title, () => {});
		});
	}
	//---------------------------------------
	// 출석 체크 요청
	//---------------------------------------
	private void SendProtocall_Attend()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.GuildMemberAttendance((message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "출석요청 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}
			// The attendance response message is handed to the popup as its open argument, then
			// the info tab is redrawn.
			UIMgr.Open("Guild/GuildAttendPopup", message);

			lateInitInfo();
		});
	}
	
	//---------------------------------------
	// 길드 레벨업 요청
	//---------------------------------------
	private void SendProtocall_LevelUp()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.GuildLvUp((message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "길드 레벨업 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}

			//길드정보요청
			lateInitInfo();
			var table = Immortal<LowDataMgr>.instance.GetLocale(100017u);
			UIMgr.OpenPopup("", table.title, () => { });
		});
	}

	
	//---------------------------------------
	// 버프 레벨업 요청
	//---------------------------------------
	private void SendProtocall_BuffLvUp()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// Uses the id of the buff selected in the detail panel, so a buff must be selected before
		// this runs.
		Immortal<MClient>.instance.GuildBuffLvUp(detailBuffInfo.nGBuffId,(message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "길드버프 레벨업 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}

			//버프 처리
			string buffName = Immortal<LowDataMgr>.instance.GetLocale(detailBuffInfo.tableData.buffName).title;
			string temp = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100027u).title, buffName);
			UIMgr.OpenPopup("", temp, () => { });

			// 리스트 다시
			
			setGuildBuffList();	
			DrawGuildBuffList();
		});
	}
	
	//---------------------------------------
	// 버프 구매 요청
	//---------------------------------------
	private void SendProtocall_BuffBuy()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.GuildBuffBuy(detailBuffInfo.nGBuffId, (message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "길드버프 구매 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}

			//버프 처리
			string buffName = Immortal<LowDataMgr>.instance.GetLocale(detailBuffInfo.tableData.buffName).title;
			// The success text names the buff and a config value used as its second format
			// argument.
			string temp = String.Format(Immortal<LowDataMgr>.instance.GetLocale(100290u).title, buffName, Immortal<LowDataMgr>.instance.GetConfigValue("GuildWeeklypointBuffbuy"));

			UIMgr.OpenPopup("", temp, () => { });

			setGuildBuffList();
			DrawGuildBuffList();
		});
	}


	// 히스토리
	private void SendProtocall_History()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.GuildHistorySelect((message) => {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			//
			if (message is darkload_common_info.ResError)
			{
				UIMgr.OpenPopup("", "guild history error : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
				{

				});
				return;
			}
			quarotor.ResGuildHistory resData = message as quarotor.ResGuildHistory;
			// The whole history list is replaced, and the filter goes back to ALL on every load.
			list_GuildHistory = resData.listHistoryInfo;

			SetHistoryTab(eGUILDINFO_HISTORY_TAB.ALL);
		});
	}




	void lateInitHistory()
	{
		SendProtocall_History();
	}

	#endregion
	
	#region 스크립트 이벤트
	//---------------------------------------
	// 정보 탭 선택
	//---------------------------------------
	void OnClick_InfoTab(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// 선택 설정
		eGUILDINFO_TAB eTab = (eGUILDINFO_TAB)UIParameter.Get(go).intValue;
		SetInfoTab(eTab);
	}

	//---------------------------------------
	// 정보>길드원 정렬
	//---------------------------------------
	void OnChanged_MemberAlignList(int nIdx)
	{
		// The dropdown index maps directly to an align value through the parallel list built in
		// initInfo.
		updateMemberList(list_GuildMemeberAlign[nIdx]);
	}
	/// <summary>
	/// Choosing the key already in use flips the direction. Choosing a new key starts in descending
	/// order (isUpperCase false). Choosing POSITION twice gives descending, then ascending.
	/// </summary>
	void updateMemberList(eGUILD_ALIGN eAlign)
	{
		if (eNowMemberAlign == eAlign)
		{
			isUpperCase = !isUpperCase;
		}
		else
		{
			isUpperCase = false;
		}

		//회전
		float value = isUpperCase ? 0 : 180;
		// The arrow is at 0 degrees for ascending and turned 180 degrees for descending.
		go_aligenArrow.transform.localRotation = Quaternion.Euler( 0f, 0f, value );
		
		eNowMemberAlign = eAlign;
		label_AlignTitle.text = UIHelper.GetGuildAlignName(eNowMemberAlign);

		sortMemberList();
		drawMemberListScroll();
	}


	/// <summary>
	/// The button starts hidden. It is shown only when the first Master found is offline, has a
	/// last-connected date, and has been away longer than GuildMasterOffTime seconds. With an off
	/// time of 3600 and a master last seen two hours ago, 7200 &gt; 3600 shows the button.
	/// </summary>
	void Refresh_GetMasterBtn()
	{
		go_Btn_GetMasterPosition.SetActive(false);

		if (Immortal<NetData>.instance._userGuildMemberList != null)
		{
			if (Immortal<NetData>.instance._userGuildMemberList.Count > 0)
			{
				for (int i = 0; i < Immortal<NetData>.instance._userGuildMemberList.Count; i++)
				{
					if (Immortal<NetData>.instance._userGuildMemberList[i].ePosition == GuildPositionType.Master)
					{
						if (Immortal<NetData>.instance._userGuildMemberList[i].isConnecting == false)
						{
							if (string.IsNullOrEmpty(Immortal<NetData>.instance._userGuildMemberList[i].strConnectedDate) == false)
							{
								uint resetTime = Immortal<LowDataMgr>.instance.GetConfigValue("GuildMasterOffTime");
								DateTime date = DateTime.Parse(Immortal<NetData>.instance._userGuildMemberList[i].strConnectedDate);
								if ((DateTime.Now - date).TotalSeconds > resetTime)
								{
									go_Btn_GetMasterPosition.SetActive(true);
								}
							}
						}
						// The search stops at the first Master whether or not the button was
						// shown.
						break;
					}
				}
			}
		}
	}

	void sortMemberList()
	{
		// The comparator tries eNowMemberAlign first (nLoop -1), then every other align key in
		// enum order as tie-breakers, skipping the primary key, and stops at the first non-zero
		// result. The direction in isUpperCase applies to all keys, tie-breakers included.
		drawMemberList.Sort(delegate (NetData.GuildMemberData data1, NetData.GuildMemberData data2)
		{
			int nReturn = 0;

			eGUILD_ALIGN byTempType;
			for (int nLoop = -1; nLoop < (int)eGUILD_ALIGN.MAX; nLoop++)
			{
				// 우선 순위
				if (nLoop == -1)
				{
					byTempType = eNowMemberAlign;
				}
				else
				{
					byTempType = (eGUILD_ALIGN)nLoop;
				}
				// 1순위랑 같을 때 패쓰
				if (nLoop != -1 && byTempType == eNowMemberAlign)
					continue;

				switch (byTempType)
				{
					case eGUILD_ALIGN.POSITION:
						if (isUpperCase) nReturn = data1.ePosition.CompareTo(data2.ePosition);
						else nReturn = data2.ePosition.CompareTo(data1.ePosition);
						break;
					case eGUILD_ALIGN.LEVEL:
						if (isUpperCase) nReturn = data1.nLv.CompareTo(data2.nLv);
						else nReturn = data2.nLv.CompareTo(data1.nLv);
						break;
					case eGUILD_ALIGN.CONNECT:
						if (isUpperCase) nReturn = data1.isConnecting.CompareTo(data2.isConnecting);
						else nReturn = data2.isConnecting.CompareTo(data1.isConnecting);
						break;
					case eGUILD_ALIGN.WEEKPOINT:
						if (isUpperCase) nReturn = data1.nWeekScore.CompareTo(data2.nWeekScore);
						else nReturn = data2.nWeekScore.CompareTo(data1.nWeekScore);
						break;
					case eGUILD_ALIGN.TOTALPOINT:
						if (isUpperCase) nReturn = data1.nTotalScore.CompareTo(data2.nTotalScore);
						else nReturn = data2.nTotalScore.CompareTo(data1.nTotalScore);
						break;
					// For last-login order, two online members compare equal. When only one is
					// online, that member sorts after the offline one when ascending and before it
					// when descending. Two offline members compare by parsed connect date only
					// when both have one; otherwise the result stays zero and the next key
					// decides.
					case eGUILD_ALIGN.LASTTIME:
						// 접속중 OR 접속대기
						if (data1.isConnecting && data2.isConnecting) nReturn = 0;
						else if (data1.isConnecting && !data2.isConnecting)
						{
							if (isUpperCase) nReturn = 1;
							else nReturn = -1;
						}
						else if (!data1.isConnecting && data2.isConnecting)
						{
							if (isUpperCase) nReturn = -1;
							else nReturn = 1;
						}
						else if (!string.IsNullOrEmpty(data1.strConnectedDate) && !string.IsNullOrEmpty(data2.strConnectedDate))
						{
							if (isUpperCase) nReturn = System.DateTime.Parse(data1.strConnectedDate).CompareTo(System.DateTime.Parse(data2.strConnectedDate));
							else nReturn = System.DateTime.Parse(data2.strConnectedDate).CompareTo(System.DateTime.Parse(data1.strConnectedDate));
						}
						break;
				}
				if (nReturn != 0) break;
			}
			return nReturn;
		});
	}
	
	void drawMemberListScroll(bool isReset = true)
	{
		// Member scrolling is turned on only with more than three rows.
		const int cameraMoveMinCount = 3;

		if (paging_MemberList == null)
		{
			paging_MemberList = ObjectPaging.CreatePagingPanel(scrollview_MemberList.gameObject, Grid_MemberList.gameObject, GuildMemeberListPref, 1, 8, drawMemberList.Count, 0, callbackMemberListPaging);
		}
		else
		{
			// Spring motion is stopped on every refresh. Momentum and position are reset only when
			// isReset is true.
			scrollview_MemberList.DisableSpring();

			if (isReset)
			{
				scrollview_MemberList.currentMomentum = Vector3.zero;
				scrollview_MemberList.DisableSpring();
				scrollview_MemberList.SetPanelPos(Vector3.zero);
			}
			paging_MemberList.NowCreate(drawMemberList.Count);
		}
		scrollview_MemberList.enabled = cameraMoveMinCount < drawMemberList.Count;
	}

	void callbackMemberListPaging(int nIdx, GameObject go)
	{
		GuildMemberListPref item = go.GetComponent<GuildMemberListPref>();
		if (nIdx >= drawMemberList.Count)
		{
			item.SetActiveCenter(false);
			return;
		}
		item.SetActiveCenter(true);
		// The current align key is passed to the row, along with the click callback.
		item.SetData(drawMemberList[nIdx], eNowMemberAlign, callbackOnClickMember);
	}
	
	void callbackOnClickMember(GuildMemberListPref script)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		Debug.Log("길드원 클릭");
	}

	//---------------------------------------
	// 정렬 방향 전환
	//---------------------------------------
	void OnClick_MemberAligen(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// Reapplies the current key, which in updateMemberList only flips the direction.
		updateMemberList(eNowMemberAlign);
	}

	//---------------------------------------
	// 길드장 권한 가져오기
	//---------------------------------------
	void OnClick_GetMaster(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		NetData.GuildMemberData myData = Immortal<NetData>.instance._userGuildMemberData;
		// A Master gets no popup and no request.
		if (myData.ePosition == GuildPositionType.Master)
		{
			return;
		}

		uint offTime = Immortal<LowDataMgr>.instance.GetConfigValue("GuildMasterOffTime");
		string temp = string.Empty;

		// An EliteMember may take over only if no member at SecondMaster or above is online and
		// the first such member with a connect date was last seen at least GuildMasterOffTime
		// seconds ago. A SecondMaster skips this scan and goes straight to the cost prompt.
		if (myData.ePosition == GuildPositionType.EliteMember)
		{
			// 부길드장 이상이 접속중이거나 최근 접속했으면 불가
			List<NetData.GuildMemberData> memberList = Immortal<NetData>.instance._userGuildMemberList;
			for (int i = 0; i < memberList.Count; i++)
			{
				if ((int)memberList[i].ePosition < (int)GuildPositionType.SecondMaster)
				{
					continue;
				}

				if (memberList[i].isConnecting)
				{
					temp = Immortal<LowDataMgr>.instance.GetLocale(100153u).title;
					UIMgr.OpenPopup("", temp, () => { });
					return;
				}

				if (!string.IsNullOrEmpty(memberList[i].strConnectedDate))
				{
					DateTime date = DateTime.Parse(memberList[i].strConnectedDate);
					if ((DateTime.Now - date).TotalSeconds < offTime)
					{
						temp = Immortal<LowDataMgr>.instance.GetLocale(100153u).title;
						UIMgr.OpenPopup("", temp, () => { });
						return;
					}
					// The scan ends at the first higher-ranked member that has a connect date and
					// was not seen recently.
					break;
				}
			}
		}
		else if (myData.ePosition != GuildPositionType.SecondMaster)
		{
			temp = Immortal<LowDataMgr>.instance.GetLocale(100145u).title;
			UIMgr.OpenPopup("", temp, () => { });
			return;
		}

		// 비용 확인
		string msg = string.Empty;
		eCostType costType = eCostType.GOLD;
		uint takeOverCost = Immortal<LowDataMgr>.instance.GetConfigValue("GuildTakeOverCost");
		// The cost is always gold, with the amount from GuildTakeOverCost. The prompt text differs
		// between a SecondMaster and an EliteMember.
		if (myData.ePosition == GuildPositionType.SecondMaster)
		{
			msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100146u).title, UIHelper.GetCostTypeName(costType), takeOverCost.ToString("N0"));
		}
		else
		{
			msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100147u).title, UIHelper.GetCostTypeName(costType), takeOverCost.ToString("N0"));
		}

		// The take-over request is sent only from the confirm callback. The cancel callback does
		// nothing.
		UIMgr.OpenPopup("", msg, () =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.TakeGuildMaster((message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is darkload_common_info.ResError)
				{
					string errMsg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
					UIMgr.OpenPopup("", errMsg, () => { });
					return;
				}
				UIMgr.OpenPopup("", "직급이 변경 되었습니다.", () => { });
			});
		}, () => { });
	}
	
	//---------------------------------------
	// 가입 조건
	//---------------------------------------
	void OnClick_JoinConditionChange(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		//가입 설정 창 열기
		UIMgr.Open("Guild/GuildJoinConditionChangePopup");
	}

	//---------------------------------------
	// 엠블럼 변경
	//---------------------------------------
	void OnClick_ChangeEmblem(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		//길드 엠블럼 설정 창으로 이동
		Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.IconSetting_Normal);
	}

	//---------------------------------------
	// 레벨업
	//---------------------------------------
	void OnClick_LevelUp(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		NetData.GuildData drawData = Immortal<NetData>.instance._userGuildData;
		GuildLowData.LevelInfo infoData = Immortal<LowDataMgr>.instance.GetGuildLevelInfo((int)drawData.nLv);

		// Checks locally before sending: with gexp 2000 and nExp 1500 a popup opens and no request
		// is made. The server call runs only once the experience meets the requirement.
		if (infoData.gexp > drawData.nExp)
		{
			UIMgr.OpenPopup("", Immortal<LowDataMgr>.instance.GetLocale(100015u).title, () => {});
			return;
		}
		SendProtocall_LevelUp();
	}

	//---------------------------------------
	// 공지 수정
	//---------------------------------------
	void OnClick_EditNotice(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		// The input is prefilled with the current notice. Both the cancel and confirm callbacks
		// clear _uiInputPanel, and an empty entry sends nothing.
		_uiInputPanel = UIMgr.OpenUIInputPopup(Immortal<LowDataMgr>.instance.GetLocale(100047u).title, Immortal<NetData>.instance._userGuildData.strNotice, delegate ()
		{
			_uiInputPanel = null;
		}, delegate (string value) {
			_uiInputPanel = null;
			if (string.IsNullOrEmpty(value))
			{
				return;
			}
			SendProtocall_EditNotice(value);
		});
	}

	//---------------------------------------
	// 출석 체크
	//---------------------------------------
	void OnClick_Attend(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		SendProtocall_Attend();
	}
	//---------------------------------------
	// 기부//
	//---------------------------------------
	void OnClick_Donation(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		GuildDonationPopup donation = UIMgr.Open("Guild/GuildDonationPopup").GetComponent<GuildDonationPopup>();
		// The popup returns the chosen amount through this callback, which sends the donation
		// request.
		donation.setCallback(SendProtocall_Donation);
	}
	//------------------------------------
	// 버프 선택시
	//------------------------------------
	void OnClick_BuffListSlot(GameObject go)
	{
		// Selects the clicked slot's buff, then redraws without a reset so the paging callback
		// marks the new selection and the scroll stays where it was.
		setActiveBuffDetailPanel(true, go.GetComponent<GuildBuffSlotPref>().inData);

		DrawGuildBuffList(false);
	}

	//------------------------------------
	// 버프 레벨업
	//------------------------------------
	void OnClick_GuildBuffLvUp(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		string temp = string.Empty;
		// Checks are made in order: permission, max level, the guild level needed for the next
		// buff level, then guild gold. The first one that fails opens its popup and stops.
		if (eMemberPower.gbuffLevelup == 0)
		{
			temp = Immortal<LowDataMgr>.instance.GetLocale(100018u).title;
			UIMgr.OpenPopup("", temp, () => { });
			return;
		}

		if (this.detailBuffInfo.nGBuffLV >= this.m_buffMaxLv[this.detailBuffInfo.nGBuffId])
		{
			temp = Immortal<LowDataMgr>.instance.GetLocale(115006u).title;
			UIMgr.OpenPopup("", temp, () => { });
			return;
		}
		uint nextLv = this.detailBuffInfo.nGBuffLV + 1;
		GuildLowData.BuffInfo nextInfo = Immortal<LowDataMgr>.instance.GetGuildBuffInfo(this.detailBuffInfo.tableData.gskillIdx, nextLv);

		// 길드 레벨 확인
		if (Immortal<NetData>.instance._userGuildData.nLv < nextInfo.gbuffOpneLevel)
		{
			temp = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100026u).title, nextInfo.gbuffOpneLevel);
			UIMgr.OpenPopup("", temp, () => { });
			return;
		}

		uint nGuilCost = detailBuffInfo.tableData.gbuffupCostLinkvalue;
		uint nOwned = Immortal<NetData>.instance._userGuildData.nGold;
		
		// With a level-up price of 5000 and 4000 guild gold, a not-enough popup naming guild gold
		// is shown and nothing is sent.
		if (nOwned < nGuilCost)
		{
			temp = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100023u).title, Immortal<LowDataMgr>.instance.GetLocale(100078u).title);
			UIMgr.OpenPopup("", temp, () => { });
			return;
		}

		SendProtocall_BuffLvUp();
	}
	//---------------------------------------
	// 버프 구매
	//---------------------------------------
	void OnClick_GuildBuffBuy(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		string temp = string.Empty;

		// A member without buy permission gets a popup and no request.
		if (eMemberPower.gbuffBuy == 0)
		{
			temp = Immortal<LowDataMgr>.instance.GetLocale(100019u).title;
			UIMgr.OpenPopup("", temp, () => { });
			return;
		}

		// 차감할 결과 표시
		uint haveCost = (uint)Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)detailBuffInfo.tableData.gbuffbuyCostLtype);
		// Despite its name, nOwned holds the buff's buy price, while haveCost holds what the user
		// owns of that cost type.
		uint nOwned = detailBuffInfo.tableData.gbuffbuyCostvaluecount;
		temp = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100023u).title, UIHelper.GetCostTypeName((eCostType)detailBuffInfo.tableData.gbuffbuyCostLtype));

		// 비용 체크
		if (haveCost < nOwned)
		{
			// When the user owns less than the price, the goods-lack popup opens; its callback
			// hides the parent guild panel.
			UIMgr.OpenGoodsLackPopup((eCostType)detailBuffInfo.tableData.gbuffbuyCostLtype, () =>
			{
				guildParent.Hide();
			});
			return;
		}
		SendProtocall_BuffBuy();
	}
	//---------------------------------------
	// 항목 클릭
	//---------------------------------------
	void OnClick_HistoryTab(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// 선택 설정
		eGUILDINFO_HISTORY_TAB eTab = (eGUILDINFO_HISTORY_TAB)UIParameter.Get(go).intValue;
		SetHistoryTab(eTab);
	}
	#endregion
}
