/*
 * Shows the player's party in a panel. Each member gets a slot with level, name, guild, area and a
 * master mark, plus a mask that dims members who are not in the player's stage and channel. The
 * panel also has an experience bonus line and a stage dropdown. Init gathers the slot widgets from
 * the children of partyMemberGroup, builds the stage list with its display names and wires the
 * buttons. LateInit then reads the shared party info from NetData and fills everything in. While
 * enabled, the panel answers named events that redraw members, reselect the dropdown, refresh the
 * auto-apply check and show the join-request dot. Master-only actions look up the player's own
 * member entry and stop when isMaster is false. Server requests show an indicator until the reply
 * arrives and open an error popup on ResError.
 */
using System.Collections.Generic;
using UnityEngine;

public class PartyManagePanel : UIBasePanel
{
	public UILabel	label_BonusExp;
	public UILabel	label_btn_AutoApply;
	public UILabel	label_btn_PartyJoinList;
	public UILabel	label_btn_PartyOut;
	public UILabel	label_btn_UserInvite;
	public GameObject	go_btn_Close;
	public GameObject	go_btn_AutoApply;
	public GameObject	go_btn_PartyJoinList;
	public GameObject	go_btn_PartyOut;
	public GameObject	go_ApplyListDot;
	public GameObject	go_btn_MemberInvite;
	public UISprite		spr_AutoApplyCheck;
	public UIDropDownList dropdownList;

	public GameObject partyMemberGroup = null;

	/// <summary>
	/// Slot roots (each slot's "Active" child) in slot order. The seven lists below run in parallel
	/// with it, so index i in every list belongs to the same child member_i. initComponent fills
	/// all of them.
	/// </summary>
	private List<GameObject> list_MemberCenter = null;

	private List<UILabel> list_label_MemberLv = null;
	private List<UILabel> list_label_MemberGuild = null;
	private List<UILabel> list_label_MemberName = null;
	private List<UILabel> list_label_MemberArea = null;

	private List<UISprite> list_spr_MemberMaster = null;
	private List<UISprite> list_spr_MemberMask = null;
	private List<UISprite> list_spr_char = null;

	/// <summary>
	/// These two lists run in parallel: list_strStage[i] is the dropdown text for list_Stage[i]. A
	/// dropdown index therefore maps straight back to a stage.
	/// </summary>
	private List<eSTAGEIDX> list_Stage = new List<eSTAGEIDX>();
	private List<string> list_strStage = new List<string>();

	/// <summary>
	/// Taken from NetData in LateInit. The handlers read its fields each time they run, so they use
	/// the values current at that moment.
	/// </summary>
	NetData.PartyInfo _partyInfo;

	/// <summary>
	/// Earliest Time.time at which an auto-apply click is accepted again. It starts at 0, so the
	/// first click passes.
	/// </summary>
	float ClickTime;

	public override void Init()
	{
		base.Init();

		LowDataMgr ls_lowData = Immortal<LowDataMgr>.instance;

		// Fills the slot lists that the handler wiring below and MemberSet index into.
		initComponent();

		label_btn_AutoApply.text = ls_lowData.GetLocale(78008).title;
		label_btn_PartyJoinList.text = ls_lowData.GetLocale(78009).title;
		label_btn_PartyOut.text = ls_lowData.GetLocale(78010).title;
		label_btn_UserInvite.text = ls_lowData.GetLocale(78027).title;

		list_Stage.Clear();
		list_strStage.Clear();

		// Enum.GetValues returns the values sorted by value. Each value except TOWN_UNDINE is
		// added to both lists together, so their indices stay aligned. For example, with A,
		// TOWN_UNDINE, B the result is list_Stage = [A, B].
		System.Array ls_enumData = System.Enum.GetValues(typeof(eSTAGEIDX));
		int enumIndex = ls_enumData.Length;
		for( int i = 0; i < enumIndex; ++i )
		{
			eSTAGEIDX eType = (eSTAGEIDX)ls_enumData.GetValue(i);

			// 언디네 제외
			if (eType == eSTAGEIDX.TOWN_UNDINE)
				continue;

			list_Stage.Add(eType);
			// TOWN_ISABEL takes its text from locale 78007. Every other stage takes the stageName
			// from its own stage data.
			if (eType == eSTAGEIDX.TOWN_ISABEL)
			{
				list_strStage.Add( ls_lowData.GetLocale(78007).title);
			}
			else
			{
				list_strStage.Add( ls_lowData.GetLocale(ls_lowData.GetStageData((uint)eType).stageName).title);
			}
		}

		for( int i = 0; i < list_MemberCenter.Count; ++i )
		{
			// Each slot stores its own index in UIParameter. OnClick_MemberClick uses it to map
			// the clicked object back to listPartyMemberInfo[i].
			UIEventListener.Get(list_MemberCenter[i]).onClick = OnClick_MemberClick;
			UIParameter.Get(list_MemberCenter[i]).intValue = i;
		}

		UIEventListener.Get(go_btn_Close).onClick = OnClick_Close;
		UIEventListener.Get(go_btn_AutoApply).onClick = OnClick_AutoApply;
		UIEventListener.Get(go_btn_PartyJoinList).onClick = OnClick_PartyApplyList;
		UIEventListener.Get(go_btn_PartyOut).onClick = OnClick_PartyOut;
		UIEventListener.Get(go_btn_MemberInvite).onClick = OnClick_UserInvite;
	}

	public override void LateInit()
	{
		base.LateInit();

		// Runs after Init, so the slot and stage lists already exist when the party data is drawn.
		_partyInfo = Immortal<NetData>.instance._partyInfo;

		MemberSet();

		SetAutoApply(_partyInfo.isAutoApply);

		// Finds the dropdown index of the party's current stage. If that stage is not in
		// list_Stage (TOWN_UNDINE was left out above), the index stays 0, the first entry.
		int nCurIdx = 0;
		for( int i = 0; i < list_Stage.Count; ++i)
		{
			if( list_Stage[i] == _partyInfo.eStageIdx )
			{
				nCurIdx = i;
				break;
			}
		}

		dropdownList.setDropDownList(list_strStage, OnChange_AreaDropdownList, nCurIdx, false, ObjectPaging.eScrollType.Vertical, false);

		// The dot shows whenever NetData holds at least one join request.
		if (Immortal<NetData>.instance._partyJoinList.Count > 0)
			go_ApplyListDot.SetActive(true);
		else
			go_ApplyListDot.SetActive(false);
	}
	/// <summary>
	/// OnEnable adds the same four handlers that OnDisable removes, so the panel only reacts to
	/// party events while it is enabled.
	/// </summary>
	void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("SetPartyInfo", SetPartyInfo);
		Singleton<EventListner>.instance.RegisterListner("OnNoti_PartyAreaChange", OnNoti_PartyAreaChange);
		Singleton<EventListner>.instance.RegisterListner("OnNoti_PartyMemberAutoApply", OnNoti_PartyMemberAutoApply);
		Singleton<EventListner>.instance.RegisterListner("RefreshPartyDot", RefreshPartyDot);

	}
	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("SetPartyInfo", SetPartyInfo);
		Singleton<EventListner>.instance.RemoveEvent("OnNoti_PartyAreaChange", OnNoti_PartyAreaChange);
		Singleton<EventListner>.instance.RemoveEvent("OnNoti_PartyMemberAutoApply", OnNoti_PartyMemberAutoApply);
		Singleton<EventListner>.instance.RemoveEvent("RefreshPartyDot", RefreshPartyDot);

	}

	void SetPartyInfo(object obj)
	{
		// An empty member list or an nPartyIdx of 0 or less counts as having no party, so the
		// panel closes instead of redrawing.
		if (_partyInfo.listPartyMemberInfo.Count <= 0 || _partyInfo.nPartyIdx <= 0)
		{
			Close();
			return;
		}

		MemberSet();
	}

	void MemberSet()
	{
		// Slots past the member count are hidden. For example, with 4 slots and 2 members, slots 0
		// and 1 are filled and slots 2 and 3 are hidden. Members past the slot count are not
		// shown.
		for(int i = 0;i < list_MemberCenter.Count; ++i)
		{
			if (_partyInfo.listPartyMemberInfo.Count > i)
			{
				list_MemberCenter[i].SetActive(true);

				// The player's own entry is never masked. Other members are unmasked only in TOWN
				// or OPENSTAGE mode with the same stage id and channel as the player.
				// setPartyBonusLabel counts members with the same test.
				if (_partyInfo.listPartyMemberInfo[i].nCuid == Immortal<NetData>.instance.MainUnit.nCuid)
				{
					list_spr_MemberMask[i].gameObject.SetActive(false);
				}
				else
				{
					if ((_partyInfo.listPartyMemberInfo[i].eCurrentMode == GAME_MODE.TOWN || _partyInfo.listPartyMemberInfo[i].eCurrentMode == GAME_MODE.OPENSTAGE) &&
						_partyInfo.listPartyMemberInfo[i].nCurrentStageIdx == Immortal<NetData>.instance.nStageId && _partyInfo.listPartyMemberInfo[i].nChannelNum == Immortal<NetData>.instance.nChannelNo)
					{
						list_spr_MemberMask[i].gameObject.SetActive(false);
					}
					else
					{
						list_spr_MemberMask[i].gameObject.SetActive(true);

					}
				}

				list_spr_char[i].spriteName = UIHelper.GetClassThumbnailName_Normal(_partyInfo.listPartyMemberInfo[i].nCid);
				list_spr_MemberMaster[i].gameObject.SetActive(_partyInfo.listPartyMemberInfo[i].isMaster);

				// When the member's unit is loaded locally, its level is written back into the
				// shared party entry. The label, and anything else reading that entry, then uses
				// the unit's level.
				Unit pUnit = Immortal<CharacterMgr>.instance.GetUnit_Cuid(_partyInfo.listPartyMemberInfo[i].nCuid, false);
				if( pUnit != null )
				{
					_partyInfo.listPartyMemberInfo[i].nLv = pUnit.MainUnitData.nLv;
				}
				
				list_label_MemberLv[i].text = string.Format("Lv.{0}", _partyInfo.listPartyMemberInfo[i].nLv);
				list_label_MemberName[i].text = _partyInfo.listPartyMemberInfo[i].strNickName;

				if (!string.IsNullOrEmpty(_partyInfo.listPartyMemberInfo[i].strGuildName))
				{
					list_label_MemberGuild[i].gameObject.SetActive(true);
					list_label_MemberGuild[i].text = string.Format("<{0}>", _partyInfo.listPartyMemberInfo[i].strGuildName);
				}
				else
				{
					list_label_MemberGuild[i].gameObject.SetActive(false);
				}

				// The area text comes from the member's mode, stage and channel, with the stage
				// cast to eSTAGEIDX and the channel cast to ushort.
				list_label_MemberArea[i].text = UIHelper.getMapName(_partyInfo.listPartyMemberInfo[i].eCurrentMode,
					(eSTAGEIDX)_partyInfo.listPartyMemberInfo[i].nCurrentStageIdx, (ushort)_partyInfo.listPartyMemberInfo[i].nChannelNum, true);
			}
			else
			{
				list_MemberCenter[i].SetActive(false);
			}
		}

		setPartyBonusLabel();
		
		bool isMaster = false;
		// isMaster stays false if the player's cuid is not in the member list. In that case the
		// master controls are shown disabled.
		NetData.PartyMemberInfo pInfo = _partyInfo.listPartyMemberInfo.Find(inData => inData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid);
		if (pInfo != null)
			isMaster = pInfo.isMaster;

		SetBtnState(isMaster);
	}

	/// <summary>
	/// 파티 보너스 경험치 표기 
	/// </summary>
	void setPartyBonusLabel()
	{
		// Counts members who pass the same stage and channel test used for the mask. The bonus
		// shows only when more than one member passes, and it equals count × PartyBonusExp. For
		// example, 3 members with a config value of 5 show 15%. The "0.##" format drops trailing
		// zeros, so 7.5 prints as "7.5" and 15 as "15".
		float bonusPer = 0f;
		float bonusBuff = (float)Immortal<LowDataMgr>.instance.GetConfigValue("PartyBonusExp");

		int CurrentStageCount = 0;
		for (int i = 0; i < _partyInfo.listPartyMemberInfo.Count; ++i)
		{
			if ((_partyInfo.listPartyMemberInfo[i].eCurrentMode == GAME_MODE.TOWN || _partyInfo.listPartyMemberInfo[i].eCurrentMode == GAME_MODE.OPENSTAGE) &&
			    _partyInfo.listPartyMemberInfo[i].nCurrentStageIdx == Immortal<NetData>.instance.nStageId && _partyInfo.listPartyMemberInfo[i].nChannelNum == Immortal<NetData>.instance.nChannelNo)
			{
				CurrentStageCount++;
			}
		}

		if (CurrentStageCount > 1)
		{
			label_BonusExp.gameObject.SetActive(true);
			bonusPer = (CurrentStageCount) * bonusBuff;
			label_BonusExp.text = string.Format("{0} : {1}%", Immortal<LowDataMgr>.instance.GetLocale(70379).title, bonusPer.ToString("0.##"));
		}
		else
		{
			label_BonusExp.gameObject.SetActive(false);
		}
	}


	void SetBtnState(bool isMaster)
	{
		// For a non-master, the dropdown's collider is turned off so it cannot be opened. The
		// three master buttons are only drawn at 0.5 alpha, so their handlers still run and check
		// isMaster themselves. Close and PartyOut are left unchanged.
		dropdownList.GetComponent<UnityEngine.BoxCollider>().enabled = isMaster;

		UIHelper.SetAlpha(go_btn_AutoApply.transform, isMaster ? 1f:0.5f);
		UIHelper.SetAlpha(go_btn_PartyJoinList.transform, isMaster ? 1f : 0.5f);
		UIHelper.SetAlpha(go_btn_MemberInvite.transform, isMaster ? 1f : 0.5f);

	}

	//----------------------------------------
	bool initComponent()
	{
		// Each list is created once and cleared on every call, so calling this again does not add
		// duplicates. The method stops with false at the first missing piece, which can leave
		// earlier slots already added.
		if (partyMemberGroup == null)
		{
			return false;
		}

		if (list_MemberCenter == null)
		{
			list_MemberCenter = new List<GameObject>();
		}
		list_MemberCenter.Clear();

		if (list_label_MemberLv == null)
		{
			list_label_MemberLv = new List<UILabel>();
		}
		list_label_MemberLv.Clear();

		if (list_label_MemberGuild == null)
		{
			list_label_MemberGuild = new List<UILabel>();
		}
		list_label_MemberGuild.Clear();

		if (list_label_MemberName == null)
		{
			list_label_MemberName = new List<UILabel>();
		}
		list_label_MemberName.Clear();

		if (list_label_MemberArea == null)
		{
			list_label_MemberArea = new List<UILabel>();
		}
		list_label_MemberArea.Clear();

		if (list_spr_MemberMaster == null)
		{
			list_spr_MemberMaster = new List<UISprite>();
		}
		list_spr_MemberMaster.Clear();

		if (list_spr_MemberMask == null)
		{
			list_spr_MemberMask = new List<UISprite>();
		}
		list_spr_MemberMask.Clear();

		if (list_spr_char == null)
		{
			list_spr_char = new List<UISprite>();
		}
		list_spr_char.Clear();

		Transform MemberParent = partyMemberGroup.transform;
		int len = MemberParent.childCount;
		// The child count is taken as the slot count. Children are looked up by the names member_0
		// to member_{n-1}, and each needs an "Active" child holding the seven named widgets.
		for (int i = 0; i < len; ++i)
		{
			Transform memberTr = MemberParent.FindChild(string.Format("member_{0}", i));

			Transform ActiveTr = memberTr.FindChild("Active");
			if (ActiveTr != null)
				list_MemberCenter.Add(ActiveTr.gameObject);
			else
				return false;

			Transform childTr = ActiveTr.FindChild("label_Lv");
			if (childTr != null)
				list_label_MemberLv.Add(childTr.GetComponent<UILabel>());
			else
			{
				return false;
			}

			childTr = ActiveTr.FindChild("label_Guild");
			if (childTr != null)
				list_label_MemberGuild.Add(childTr.GetComponent<UILabel>());
			else
			{
				return false;
			}

			childTr = ActiveTr.FindChild("label_Name");
			if (childTr != null)
				list_label_MemberName.Add(childTr.GetComponent<UILabel>());
			else
			{
				return false;
			}

			childTr = ActiveTr.FindChild("label_Area");
			if (childTr != null)
				list_label_MemberArea.Add(childTr.GetComponent<UILabel>());
			else
			{
				return false;
			}

			childTr = ActiveTr.FindChild("spr_isPartyMaster");
			if (childTr != null)
				list_spr_MemberMaster.Add(childTr.GetComponent<UISprite>());
			else
			{
				return false;
			}

			childTr = ActiveTr.FindChild("spr_Mask");
			if (childTr != null)
				list_spr_MemberMask.Add(childTr.GetComponent<UISprite>());
			else
			{
				return false;
			}

			childTr = ActiveTr.FindChild("spr_char");
			if (childTr != null)
				list_spr_char.Add(childTr.GetComponent<UISprite>());
			else
			{
				return false;
			}
		}


		return true;

	}

	//------------------------------------------
	// Click/Touch Event -----------------------
	void OnChange_AreaDropdownList(int nIdx)
	{
		// Indices past the end of the stage list are ignored.
		if( list_Stage.Count <= nIdx )
			return;

		NetData.PartyMemberInfo pInfo = _partyInfo.listPartyMemberInfo.Find(inData => inData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid);
		// When a non-master picks a stage, the dropdown is set back to the party's current stage.
		if (pInfo.isMaster == false)
		{
			OnNoti_PartyAreaChange(null);
			// 마스터가 아님
			return;
		}
		
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// Only an error reply is handled here. On success nothing changes in this method, and the
		// selection stays as the user picked it.
		Immortal<MClient>.instance.PartyStageChoice((uint)list_Stage[nIdx], message =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if (message is darkload_common_info.ResError)
			{
				darkload_common_info.ResError restoreMessage = message as darkload_common_info.ResError;
				string err = UIHelper.GetNetErrorMessage(restoreMessage.eError);
				UIMgr.OpenPopup(string.Empty, err, () => { }, null, string.Empty, string.Empty, false, true);
			}
		});
	}

	void OnNoti_PartyAreaChange(object obj)
	{
		// Uses the same lookup as LateInit to reselect the party's stage when the area-change
		// event arrives. A stage that is not found selects index 0.
		int nCurIdx = 0;
		for (int i = 0; i < list_Stage.Count; ++i)
		{
			if (list_Stage[i] == _partyInfo.eStageIdx)
			{
				nCurIdx = i;
				break;
			}
		}

		dropdownList.setSelectItem(nCurIdx, false);
	}

	void SetAutoApply(bool isActive)
	{
		spr_AutoApplyCheck.gameObject.SetActive(isActive);
	}

	void OnNoti_PartyMemberAutoApply(object obj)
	{
		SetAutoApply(_partyInfo.isAutoApply);
	}
	
	void RefreshPartyDot(object obj)
	{
		if (Immortal<NetData>.instance._partyJoinList.Count > 0)
			go_ApplyListDot.SetActive(true);
		else
			go_ApplyListDot.SetActive(false);
	}

	void OnClick_MemberClick(GameObject go)
	{
		// The index was stored in Init. A slot whose index is past the member count is ignored,
		// and so is the player's own slot.
		int nIdx = UIParameter.Get(go).intValue;
		if (_partyInfo.listPartyMemberInfo.Count <= nIdx)
			return;

		// 본인제외
		if (_partyInfo.listPartyMemberInfo[nIdx].nCuid == Immortal<NetData>.instance.MainUnit.nCuid)
			return;


		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// Passes the clicked member's info and the x position of the slot's parent (member_i) to
		// the menu panel.
		UIMgr.Open("PartyGroup/PartyMemberMenu", _partyInfo.listPartyMemberInfo[nIdx], list_MemberCenter[nIdx].transform.parent.localPosition.x);
	}

	void OnClick_Close(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
		Close();
	}

	void OnClick_AutoApply(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// 일단 자동신청이 파티장 한정


		NetData.PartyMemberInfo pInfo = _partyInfo.listPartyMemberInfo.Find(inData => inData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid);
		if (pInfo.isMaster == false)
		{
			return;
		}

		// A 3-second throttle that does not depend on the reply. A click at t=10 sets ClickTime to
		// 13, so a click at 12 is ignored and a click at 13.5 is accepted. Non-master clicks
		// return earlier and never set the timer.
		if (ClickTime > Time.time)
			return;

		ClickTime = Time.time + 3;

		// Requests the opposite of the current flag. The check mark is not changed here;
		// OnNoti_PartyMemberAutoApply redraws it from _partyInfo.isAutoApply.
		bool isAutoApply = !_partyInfo.isAutoApply;

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.PartyAutoJoinOption(isAutoApply, message =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if (message is darkload_common_info.ResError)
			{
				darkload_common_info.ResError restoreMessage = message as darkload_common_info.ResError;
				string err = UIHelper.GetNetErrorMessage(restoreMessage.eError);
				UIMgr.OpenPopup(string.Empty, err, () => { }, null, string.Empty, string.Empty, false, true);
			}
		});
	}
	void OnClick_PartyApplyList(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		// Opens the join request panel only for the master. Other members get the sound and
		// nothing else.
		NetData.PartyMemberInfo pInfo = _partyInfo.listPartyMemberInfo.Find(inData => inData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid);
		if (pInfo.isMaster == false)
		{
			// 마스터가 아님
			return;
		}

		// 마스터
		UIMgr.Open("PartyGroup/PartyJoinApplyPanel");
	}

	void OnClick_PartyOut(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// Leaving needs no master check. The panel closes only on a reply that is not ResError.
		Immortal<MClient>.instance.PartyOut(message =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if (message is darkload_common_info.ResError)
			{
				darkload_common_info.ResError restoreMessage = message as darkload_common_info.ResError;
				string err = UIHelper.GetNetErrorMessage(restoreMessage.eError);
				UIMgr.OpenPopup(string.Empty, err, () => { }, null, string.Empty, string.Empty, false, true);
			}
			else
			{
				Close();
			}
		});
	}

	void OnClick_UserInvite(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

		NetData.PartyMemberInfo pInfo = _partyInfo.listPartyMemberInfo.Find(inData => inData.nCuid == Immortal<NetData>.instance.MainUnit.nCuid);
		if (pInfo.isMaster == false)
		{
			return;
		}
		
		// Invites go through the minimap: the panel closes itself, runs the HUD panel check, then
		// opens MinimapPanel with true.
		Close();
		Immortal<UIMgr>.instance.IngameHud_ClosePanelCheck();
		UIMgr.Open("Minimap/MinimapPanel", true);
	}


}
