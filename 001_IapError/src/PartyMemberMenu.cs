/*
 * Pop-up menu of actions on one party member: move to them, whisper, hand over party leadership,
 * or remove them. Init wires the four buttons and the mask and fills their captions from locale
 * entries. LateInit then takes the member and an optional horizontal offset from the panel
 * parameters, closes at once if no member was given, and otherwise runs SetMenu and repositions
 * the panel. SetMenu dims and disables the leadership and remove buttons unless the entry
 * GetMemberInfo(0) returns is flagged as master, and it runs again whenever "SetPartyInfo" fires
 * while the panel is enabled. Leadership and remove requests go to the server and close the menu
 * only on success; move-to-member either teleports within the current stage or enters the member's
 * stage first.
 */
using UnityEngine;
using System.Collections;

public class PartyMemberMenu : UIBasePanel
{
	public UILabel label_PlayerName;
	public UILabel label_btn_MoveToMember;
	public UILabel label_btn_Whisper;
	public UILabel label_btn_MasterDelegation;
	public UILabel label_btn_MemberOut;
	
	public GameObject go_Mask;
	public GameObject go_Center;
	public GameObject go_btn_MoveToMember;
	public GameObject go_btn_Whisper;
	public GameObject go_btn_MasterDelegation;
	public GameObject go_btn_MemberOut;

	/// <summary>
	/// Member the menu acts on; set from parameters[0] in LateInit and read by every action
	/// handler.
	/// </summary>
	public NetData.PartyMemberInfo _memberData = null;

	/// <summary>
	/// Handle of the repositioning coroutine, kept so a repeated LateInit can stop the previous one
	/// before starting another.
	/// </summary>
	Coroutine panelposCor;

	public override void Init()
	{
		base.Init();
		UIEventListener.Get(go_btn_MoveToMember).onClick = OnClick_MoveToMember;
		UIEventListener.Get(go_btn_Whisper).onClick = OnClick_Whisper;
		UIEventListener.Get(go_btn_MasterDelegation).onClick = OnClick_MasterDelegation;
		UIEventListener.Get(go_btn_MemberOut).onClick = OnClick_MemberOut;
		UIEventListener.Get(go_Mask).onClick = (go) => {
			Close();
		};

		LowDataMgr lo = LowDataMgr.instance;
		label_btn_MoveToMember.text = lo.GetLocale(78011).title;
		label_btn_Whisper.text = lo.GetLocale(78012).title;
		label_btn_MasterDelegation.text = lo.GetLocale(78013).title;
		label_btn_MemberOut.text = lo.GetLocale(78014).title;
	}

	public override void LateInit()
	{
		base.LateInit();

		// parameters[0] must be a NetData.PartyMemberInfo and parameters[1] a boxed float; any
		// other type throws on the cast.
		if(parameters.Length > 0){
			_memberData = (NetData.PartyMemberInfo)parameters[0];
		}
		if(parameters.Length > 1){
			// Places the button group 170 units right of the given x at a fixed y of -22; for
			// example an x of 100 puts it at (270, -22, 0).
			go_Center.transform.localPosition =  new Vector3((float)parameters[1]+170.0f,-22.0f,0);
		}
		
		// Without a member none of the handlers can work, so the menu closes before SetMenu would
		// dereference the null.
		if(_memberData == null){
			Close();
			return;
		}

		SetMenu();

		if(panelposCor != null){
			StopCoroutine(panelposCor);
		}
		panelposCor = StartCoroutine(_SetPanelPos());
	}
	
	void SetMenu()
	{
		label_PlayerName.text = string.Format("Lv.{0} {1}",_memberData.nLv.ToString(),_memberData.strNickName);
		float opa = 1.0f;
		// One leadership check drives both restricted buttons: a non-master sees them at half
		// alpha with their colliders off, so clicks do not reach them.
		bool isMaster = NetData.instance._partyInfo.GetMemberInfo(0).isMaster;
		if(!isMaster){
			opa = 0.5f;
		}
		Color col = label_btn_MemberOut.color;
		col.a = opa;
		label_btn_MemberOut.color = col;
		UISprite spr = go_btn_MemberOut.GetComponentInChildren<UISprite>();
		if(spr != null){
			col = spr.color;
			col.a = opa;
			spr.color = col;
		}
		// GetComponent<BoxCollider> is dereferenced directly, so both restricted buttons need a
		// BoxCollider on the same object.
		go_btn_MemberOut.GetComponent<BoxCollider>().enabled = isMaster;

		col = label_btn_MasterDelegation.color;
		col.a = opa;
		label_btn_MasterDelegation.color = col;
		spr = go_btn_MasterDelegation.GetComponentInChildren<UISprite>();
		if(spr != null){
			col = spr.color;
			col.a = opa;
			spr.color = col;
		}
		go_btn_MasterDelegation.GetComponent<BoxCollider>().enabled = isMaster;
	}


	/// <summary>
	/// Registration lasts only while enabled, so a hidden menu ignores party updates and is
	/// refreshed by SetMenu on its next LateInit.
	/// </summary>
	void OnEnable() {
        EventListner.instance.RegisterListner("SetPartyInfo", SetPartyInfo);
    }

    void OnDisable() {
        EventListner.instance.RemoveEvent("SetPartyInfo", SetPartyInfo);
    }

	void SetPartyInfo(object obj)
	{
		// A party index of zero or less is treated as no party, so the menu closes instead of
		// refreshing against a party that no longer exists.
		if(NetData.instance._partyInfo.nPartyIdx <= 0)
		{
			Close();
			return;
		}
		SetMenu();
	}

	/// <summary>
	/// Has no yield before the move, so the panel is placed at (0, 0, -200) during the
	/// StartCoroutine call itself.
	/// </summary>
	IEnumerator _SetPanelPos()
	{
		Transform tr = this.gameObject.transform;
		tr.localPosition = new Vector3(0.0f,0.0f,-200.0f);
		yield break;
	}

	
	public override PrevReturnType Prev()
	{
		return PrevReturnType.Hide;
	}

	void OnClick_Close(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_cancel", "UI", 1.0f);
		Close();
	}

	void OnClick_Whisper(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);
		// If GetMemberInfo(0) returns nothing, the party data is treated as gone: a toast is shown
		// and the menu closes.
		if(NetData.instance._partyInfo.GetMemberInfo(0) == null)
		{
			UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(78015).title);
			Close();
			return;
		}

		// The member is added to ChatMgr.ListPersonData only when no entry has the same nickname,
		// so repeated whispers do not duplicate the entry.
		bool isContain = false;
		for(int i=0; i<ChatMgr.ListPersonData.Count; i++)
		{
			if(string.Compare(_memberData.strNickName, ChatMgr.ListPersonData[i].NickName) == 0)
			{
				isContain = true;
				break;
			}
		}
		if(!isContain)
		{
			PersonChattingData personData = new PersonChattingData();
			personData.NickName = _memberData.strNickName;
			personData.IsNewMessage = false;
			ChatMgr.ListPersonData.Add(personData);
		}

		// Closes this menu and any open party manage panel, then opens the chat panel on the
		// whisper tab with the member's nickname and hands it to AddIngameHudClosePanelList.
		Close();
		GameObject panelGo = UIMgr.GetUI("PartyGroup/PartyManagePanel");
		if(panelGo != null){
			PartyManagePanel pmp = panelGo.GetComponent<PartyManagePanel> ();
			if (pmp != null) {
				pmp.Close ();
			}
		}

		ChattingPanel cp = UIMgr.Open("Chatting/ChattingPanel",ChattingMainTab.Whisper, _memberData.strNickName).GetComponent<ChattingPanel>();
		UIMgr.instance.AddIngameHudClosePanelList (cp);
	}

	void OnClick_MasterDelegation(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);
		// Re-reads the member from current party data by nCuid cast to int; if they are no longer
		// found, a toast is shown and the menu closes.
		NetData.PartyMemberInfo memberInfo = NetData.instance._partyInfo.GetMemberInfo((int)_memberData.nCuid);
		if(memberInfo == null){
			UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(78015).title);
			Close();
			return;
		}

		// The request is sent only for a master; others get a toast and the menu closes, although
		// SetMenu already disabled the button for them.
		bool isMaster = NetData.instance._partyInfo.GetMemberInfo(0).isMaster;
		if(isMaster == false){
			UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(78016).title);
			Close();
			return;
		}
		
		// The indicator stays on until the server reply; on a ResError the mapped error text
		// appears in a popup and the menu stays open, on any other reply it closes.
		UIMgr.instance.ShowIndicatorPanel(true);
		MClient.instance.PartyManagerChange(_memberData.nCuid,
		(object message)=>{
			UIMgr.instance.ShowIndicatorPanel(false);
			if(message is darkload_common_info.ResError){
				darkload_common_info.NetError error = (message as darkload_common_info.ResError).eError;		
				string msg = UIHelper.GetNetErrorMessage(error);
				UIMgr.OpenPopup (string.Empty, msg, () => {
				}, null, string.Empty, string.Empty, false);
			}else{
				Close();
			}			
		});
		
	}

	void OnClick_MemberOut(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);
		// Same guards as leadership hand-over, except that the existence check is on
		// GetMemberInfo(0) rather than on the target member.
		if(NetData.instance._partyInfo.GetMemberInfo(0) == null)
		{
			UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(78015).title);
			Close();
			return;
		}
		
		bool isMaster = NetData.instance._partyInfo.GetMemberInfo(0).isMaster;
		if(isMaster == false){
			UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(78016).title);
			Close();
			return;
		}
		
		UIMgr.instance.ShowIndicatorPanel(true);
		// Removal by nCuid; the reply is handled as in hand-over: popup on ResError, close
		// otherwise.
		MClient.instance.PartyMemberOrderOut(_memberData.nCuid,
		(object message)=>{
			UIMgr.instance.ShowIndicatorPanel(false);
			if(message is darkload_common_info.ResError){
				darkload_common_info.NetError error = (message as darkload_common_info.ResError).eError;		
				string msg = UIHelper.GetNetErrorMessage(error);
				UIMgr.OpenPopup (string.Empty, msg, () => {
				}, null, string.Empty, string.Empty, false);
			}else{
				Close();
			}			
		});
	}

	void OnClick_MoveToMember(GameObject go)
	{
		SoundHelper.instance.PlaySound("ui_main", "UI", 1.0f);
		if(CheckMemberTeleport()){
			MovetoMember();
		}		
	}

	/// <summary>
	/// Checks run in order and the first failure wins: party data present, member in town or open
	/// stage, local leader not in battle mode, then for open stages the stage's chapter and level
	/// gates. Only the first two failures close the menu directly.
	/// </summary>
	bool CheckMemberTeleport()
	{
		if(NetData.instance._partyInfo.GetMemberInfo(0) == null)
		{
			UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(78015).title);
			Close();
			return false;
		}

		if(_memberData.eCurrentMode != GAME_MODE.TOWN && _memberData.eCurrentMode != GAME_MODE.OPENSTAGE){
			UIMgr.instance.ShowToastMessagePanel("이동할 수 없는 지역입니다.");
			Close();
			return false;
		}

		if(CharacterMgr.instance.Leader.BattleMode()) {
			UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(30054).title);
            return false;
		}

		if(_memberData.eCurrentMode == GAME_MODE.OPENSTAGE){
			StageInfoLowData.DataInfo stageData = LowDataMgr.instance.GetStageData(_memberData.nCurrentStageIdx);
			// A stage index with no stage data blocks the move with no message and without
			// closing.
			if (stageData == null) return false;
			// When the last cleared story chapter is below the stage's acceptValue, e.g. 3 against
			// 5, a two-button popup offers to close this and the party manage panel and open
			// dungeon selection with DungeonType.Exp; the other button does nothing.
			if(NetData.instance.nLastClearStoryChapterId < stageData.acceptValue){
				UIMgr.OpenPopup(LowDataMgr.instance.GetLocale(70044).title, LowDataMgr.instance.GetLocale(70241).title, () =>{
					Close();
					GameObject go = UIMgr.GetUI("PartyGroup/PartyManagePanel");
					PartyManagePanel _pmp = null;
					if(go != null){
						_pmp = go.GetComponent<PartyManagePanel> ();
						if (_pmp != null) {
							_pmp.Close ();
						}
					}
					UIMgr.OpenDungeon(SelectDungeonPanel.DungeonType.Exp);
				}, () =>{
				}, LowDataMgr.instance.GetLocale(70052).title, LowDataMgr.instance.GetLocale(70005).title, false);

				return false;				
			}
			else if((long)NetData.instance.MainUnit.nLv < stageData.openLevel){
				UIMgr.instance.ShowToastMessagePanel(string.Format(LowDataMgr.instance.GetLocale(70237).title, stageData.openLevel));
				return false;
			}
		}
		return true;
	}

	void MovetoMember()
	{
		// Set before the path is chosen and left in place for the stage-entry path; when invoked
		// it teleports to the member's unit if that unit is found, and does nothing otherwise.
		UIMgr.instance.TeleportCallBack = () => {
			Unit unit = CharacterMgr.instance.GetUnit_Cuid(_memberData.nCuid);
			if(unit == null){
				return;
			}
			Vector3 pos = new Vector3(unit.transform.position.x, unit.transform.position.y, unit.transform.position.z);
			UIMgr.instance.TeleportCharacter(true, pos, CharacterMgr.instance.Leader.transform.rotation.y, true, () => {
			});
		};

		// Town members map to the town stage type and open-stage members to the multi type;
		// CheckMemberTeleport has already rejected every other mode.
		landario.StageType stageType = landario.StageType.StageType_Town;
		if(_memberData.eCurrentMode == GAME_MODE.OPENSTAGE)
		{
			stageType = landario.StageType.StageType_Multi;
		}

		uint currnetStageIdx = NetData.instance.nStageId;
		// Stage entry is needed when the channel differs, when the local game mode is neither open
		// stage nor town, or when the stage index differs; e.g. the same stage on channels 1 and 2
		// still enters. The channel passed on is the member's nChannelNum plus one.
		if(NetData.instance.nChannelNo != _memberData.nChannelNum
		|| ((G_GameInfo.GameMode != GAME_MODE.OPENSTAGE && G_GameInfo.GameMode != GAME_MODE.TOWN) || _memberData.nCurrentStageIdx != currnetStageIdx)){
			EnterStage(stageType, _memberData.nCurrentStageIdx, _memberData.nChannelNum+1);
		}else{
			UIMgr.instance.TeleportCallBack = null;
			// If the member's unit is not loaded locally, the method returns here and both panels
			// stay open.
			Unit unit = CharacterMgr.instance.GetUnit_Cuid(_memberData.nCuid);
			if(unit == null){
				return;
			}
			Vector3 pos = new Vector3(unit.transform.position.x, unit.transform.position.y, unit.transform.position.z);
			UIMgr.instance.TeleportCharacter(true, pos, CharacterMgr.instance.Leader.transform.rotation.y, true, () => {
			});
		}

		// Reached after either path unless the same-stage lookup failed; closes the party manage
		// panel and then this menu.
		GameObject go = UIMgr.GetUI("PartyGroup/PartyManagePanel");
		PartyManagePanel _pmp = null;
		if(go != null){
			_pmp = go.GetComponent<PartyManagePanel> ();
			if (_pmp != null) {
				_pmp.Close ();
			}
		}
		Close();
	}

	/// <summary>
	/// A stunned leader blocks entry with a toast; any other state except Dying or End is reset to
	/// Idle before the request. The reply hides the indicator, shows a popup on ResError, and
	/// otherwise stores the stage index and fires the scene action for the stage type, with town
	/// stages also stored in OpenStageGameState.
	/// </summary>
	void EnterStage(landario.StageType eStageType, uint nStageId, uint nChannelNum)
	{
		Unit leaderUnit = CharacterMgr.instance.Leader;
		if(leaderUnit != null){
			if(leaderUnit.CurrentState == UnitState.Stun){
				UIMgr.instance.ShowToastMessagePanel(LowDataMgr.instance.GetLocale(30053).title);
				return;
			}else if(leaderUnit.CurrentState != UnitState.Dying && leaderUnit.CurrentState != UnitState.End){
				leaderUnit.ChangeState(UnitState.Idle);
			}
		}
		MClient.instance.EnterStage(nStageId, eStageType, nChannelNum, 0, (object message)=>{
			UIMgr.instance.ShowIndicatorPanel(false);
			if (message is darkload_common_info.ResError) {
				darkload_common_info.NetError error = (message as darkload_common_info.ResError).eError;		
				string msg = UIHelper.GetNetErrorMessage(error);
				UIMgr.OpenPopup (string.Empty, msg, () => {
				}, null, string.Empty, string.Empty, false);
			} else if(eStageType == landario.StageType.StageType_Multi) {
				OpenStageGameState.SelectStageIdx = nStageId;
				SceneManagerCustom.instance.ActionEvent(_ACTION.GO_OPENSTAGE);
			} else if(eStageType == landario.StageType.StageType_Single) {
				SingleGameState.SelectStageIdx = nStageId;
				SceneManagerCustom.instance.ActionEvent(_ACTION.GO_GAME);
			} else if(eStageType == landario.StageType.StageType_Town) {
				OpenStageGameState.SelectStageIdx = nStageId;
				SceneManagerCustom.instance.ActionEvent(_ACTION.GO_TOWN);
			}
		});
	}
}
