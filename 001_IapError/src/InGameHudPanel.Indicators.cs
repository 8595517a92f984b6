/*
 * Drives the in-game HUD's live indicators. Joystick input becomes movement targets for the party
 * leader. Timed modes get countdown labels, open stages get field-boss and event-box status and
 * alerts, and the panel also handles the buff-detail list, the mail and guild dots, start
 * countdowns, fades and a damage alarm effect. OnJoystickPress and JoystickUpdate share
 * PrevJoystickPos, LastJoystickTargetLook, JoystickTargetPos and JoystickMoveCenter. A press must
 * place the move center before JoystickUpdate measures the stick against it. Handlers that take
 * object parameters cast them directly, so callers must pass the expected boxed type.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using landario;

public partial class InGameHudPanel : UIBasePanel
{
	/// <summary>
	/// Stores the press state. On release, it resets the stick visuals and steps the leader 0.2
	/// units along the last look direction. On press, it anchors the joystick base under the touch
	/// point.
	/// </summary>
	private void OnJoystickPress(GameObject go, bool state)
	{
		// Set before the early returns, so JoystickActive follows the finger even when the leader
		// or anchor is missing.
		JoystickActive = state;

		if(Immortal<CharacterMgr>.instance.Leader == null || Immortal<CharacterMgr>.instance.Leader.cachedTransform == null)
		{
			return;
		}

		if(BottomAnchor == null || BottomAnchor.transform == null)
		{
			return;
		}

		if(state == false) //join stick realse
		{
			StickObject.transform.localPosition = Vector3.zero;
			PrevJoystickPos = Vector3.zero;
			JoystickMoveCenter.transform.localPosition = Vector3.zero;

			Immortal<CharacterMgr>.instance.Leader.MovePosition(Immortal<CharacterMgr>.instance.Leader.cachedTransform.position + LastJoystickTargetLook * 0.2f);
		}
		else
		{
			// The collider is fetched once and kept for later presses.
			if(JoystickCol == null)
			{
				JoystickCol = JoystickGroup.GetComponent<BoxCollider>();
			}

			// Anchor and group local positions are offsets from the screen center, so adding half
			// the screen size gives pixel coordinates comparable with lastTouchPosition. Example:
			// on a 1280x720 screen, anchor (0,-360) and group (-500,100) give (140,100).
			Vector2 _center = BottomAnchor.transform.localPosition + JoystickGroup.transform.localPosition + new Vector3(GameDefine.NowScreenSize.x * 0.5f, GameDefine.NowScreenSize.y * 0.5f);

			{
				var _OnFramePoint = (Vector2)UICamera.lastTouchPosition;
				var _length       = _OnFramePoint - (Vector2)_center;
				// Moving the base to the touch offset makes later stick offsets relative to where
				// the finger landed.
				JoystickMoveCenter.transform.localPosition = new Vector3(_length.x, _length.y, 0f);
			}

			if(!Immortal<NetData>.instance.AutoGameMode)
			{
				// In manual play, touching the stick drops any forced attack target so movement
				// takes over; auto mode keeps it.
				Immortal<CharacterMgr>.instance.Leader.ForcedAttackTarget = null;
			}
		}
	}

	/// <summary>
	/// Turns the current touch into a stick offset clamped to the background radius. It maps that
	/// offset onto the ground plane and sends the leader toward a point 2 units ahead. A new
	/// direction is taken only when the stick has moved enough.
	/// </summary>
	private void JoystickUpdate()
	{
		if(G_GameInfo.GameMode == GAME_MODE.ARENA)
		{
			return;
		}

		// Includes JoystickMoveCenter, so the offset is measured from the press point set in
		// OnJoystickPress.
		var _center  = BottomAnchor.transform.localPosition + JoystickMoveCenter.transform.localPosition + JoystickGroup.transform.localPosition + new Vector3(GameDefine.NowScreenSize.x * 0.5f, GameDefine.NowScreenSize.y * 0.5f);
		var _OnFrame = (Vector2)UICamera.lastTouchPosition;
		var _length  = _OnFrame - (Vector2)_center;

		var _dis = Vector2.Distance(Vector2.zero, _length);
		// Clamp to half the background width. Example: width 200 gives radius 100, so offset
		// (300,400), at distance 500, becomes (60,80).
		if(_dis > (spr_JoystickBG.localSize.x * 0.5f))
		{
			_length.Normalize();
			_length.x = _length.x * (spr_JoystickBG.localSize.x * 0.5f);
			_length.y = _length.y * (spr_JoystickBG.localSize.x * 0.5f);
		}

		StickObject.transform.localPosition = new Vector3(_length.x, _length.y, 0f);

		// Screen x and y map to world x and z, both negated.
		var _pos = new Vector3(_length.x * (-1f), 0, _length.y * (-1f));

		// Sideways bias grows with the square of the stick length. Length 60 gives 3600*0.005=18,
		// kept. Length 40 gives 8, which is below 10 and doubles to 16. The bias is added along
		// the leader's right vector before normalizing.
		var _mag = _pos.sqrMagnitude * 0.005f;
		if(_mag < 10)
		{
			_mag *= 2;
		}
		Vector3 _lookAtTarget = _pos + Immortal<CharacterMgr>.instance.Leader.cachedTransform.right * _mag;

		// A squared change under 40 (about 6.3 units) keeps the old direction. The move is
		// re-issued only once the leader is within 1 unit of its target, so it keeps walking 2
		// units ahead.
		if((PrevJoystickPos - _pos).sqrMagnitude < 40f)
		{
			if((JoystickTargetPos - Immortal<CharacterMgr>.instance.Leader.cachedTransform.position).sqrMagnitude < 1f)
			{
				JoystickTargetPos = Immortal<CharacterMgr>.instance.Leader.cachedTransform.position + LastJoystickTargetLook * 2.0f;
				Immortal<CharacterMgr>.instance.Leader.MovePosition(JoystickTargetPos);
			}
			return;
		}

		// Only a real stick change reaches here and replaces the stored direction and target.
		PrevJoystickPos         = _pos;
		LastJoystickTargetLook  = _lookAtTarget.normalized;
		JoystickTargetPos       = Immortal<CharacterMgr>.instance.Leader.cachedTransform.position + LastJoystickTargetLook * 2.0f;

		Immortal<CharacterMgr>.instance.Leader.MovePosition(JoystickTargetPos);
	}

	private void UpdateUserInfoLabel()
	{
		label_MainNickName.text = Immortal<NetData>.instance.MainUnit.strNick;
		label_MainLevel.text    = string.Format("Lv.{0}", Immortal<NetData>.instance.MainUnit.nLv);
	}

	/// <summary>
	/// Shown only in SINGLE and OPENSTAGE. If the elite dungeon's target enemy id resolves to
	/// monster data, it shows that monster's thumbnail and localized name. Otherwise it keeps the
	/// default icon with a fixed label.
	/// </summary>
	private void SetTargetEnemyInfo()
	{
		if(G_GameInfo.GameMode != GAME_MODE.SINGLE && G_GameInfo.GameMode != GAME_MODE.OPENSTAGE)
		{
			TargetEnemy.SetActive(false);
			return;
		}

		TargetEnemy.SetActive(true);

		// The children EnemySprite, MonsterSprite and EnemyNameLbl must exist, or GetComponent is
		// called on null.
		var EnemySprite   = TargetEnemy.transform.FindChild("EnemySprite").GetComponent<UISprite>();
		var MonsterSprite = TargetEnemy.transform.FindChild("MonsterSprite").GetComponent<UISprite>();
		var EnemyNameLbl  = TargetEnemy.transform.FindChild("EnemyNameLbl").GetComponent<UILabel>();

		// 기본 아이콘
		EnemySprite.gameObject.SetActive(true);
		MonsterSprite.gameObject.SetActive(false);

		MonsterLowData.BaseDataInfo _Info = Immortal<LowDataMgr>.instance.GetMonsterInfo(Immortal<NetData>.instance._EliteDungeonInfo.TargetEnemyInfo.EnemyId);

		if(_Info != null)
		{
			EnemySprite.gameObject.SetActive(false);
			MonsterSprite.gameObject.SetActive(true);

			MonsterSprite.spriteName = Immortal<LowDataMgr>.instance.GetResourceUnitData(_Info.resourceId).thumbnail;
			EnemyNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(_Info.monsterName).title;
		}
		else
		{
			EnemyNameLbl.text = "전체";
		}
	}

	/// <summary>
	/// Fills fixed captions from locale entries, then resets the reward gold to "0" and clears the
	/// play time text.
	/// </summary>
	private void StaticLabelsSetting()
	{
		label_Dungeon.text       = Immortal<LowDataMgr>.instance.GetLocale(38014).title;
		label_Pet.text           = Immortal<LowDataMgr>.instance.GetLocale(38015).title;
		label_Guild.text         = Immortal<LowDataMgr>.instance.GetLocale(38016).title;
		label_Battle.text        = Immortal<LowDataMgr>.instance.GetLocale(38017).title;
		label_Skill.text         = Immortal<LowDataMgr>.instance.GetLocale(38018).title;
		label_Quest.text         = Immortal<LowDataMgr>.instance.GetLocale(38019).title;
		label_Option.text        = Immortal<LowDataMgr>.instance.GetLocale(38020).title;
		go_btn_Production.transform.FindChild("Label").GetComponent<UILabel>().text   = Immortal<LowDataMgr>.instance.GetLocale(81002).title;
		go_btn_AuctionButton.transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38030).title;
		go_btn_Storage.transform.FindChild("name").GetComponent<UILabel>().text        = Immortal<LowDataMgr>.instance.GetLocale(38011).title;

		PartyDetailBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(65007).title;

		RewardGoldLabel.text = "0";
		PlayTimeLbl.text     = string.Empty;
	}

	#region [Method]..............................................................

	#region [맵 관련 함수]

	/// <summary>
	/// The parameter must be a boxed bool. The plus and minus icons are always opposite.
	/// </summary>
	public void setMinimapBtnSpr(object isShowing)
	{
		isMinimapShowing = (bool)isShowing;
		goMinimap_PlusIcon.SetActive(!isMinimapShowing);
		goMinimap_MinusIcon.SetActive(isMinimapShowing);
	}

	public void OnClick_ChannelShowing(object obj)
	{
		
	}
	#endregion

	#region [플레이 시간 체크]
	/// <summary>
	/// Hides the timer, then shows it only in the five timed modes and only while LimitTime is
	/// still ahead. The cast to int drops fractions, so 12.9 seconds left displays as 12.
	/// </summary>
	void InitPlayTime()
	{
		PlayTimeGroup.SetActive(false);

		if(G_GameInfo.GameMode == GAME_MODE.GOLD_DUNGEON || G_GameInfo.GameMode == GAME_MODE.COLOSSEUM || G_GameInfo.GameMode == GAME_MODE.ARENA || G_GameInfo.GameMode == GAME_MODE.INFINITE_DUNGEON || G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON)
		{
			var _now = DateTime.Now;

			if(GameInfoBase.LimitTime >= _now)
			{
				PlayTimeGroup.SetActive(true);
				PlayTimeLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70018).title, (int)(GameInfoBase.LimitTime - _now).TotalSeconds);
			}
		}
	}

	/// <summary>
	/// Refreshes the timer in the same timed modes until the game ends. prevTime is advanced only
	/// when time has moved forward. After the limit, the text clears. In COLOSSEUM it also returns
	/// to town once the limit is more than 10 seconds past: 11 seconds past gives -11, which is
	/// below -10.
	/// </summary>
	void ViewPlayTime()
	{
		if(G_GameInfo.GameMode == GAME_MODE.GOLD_DUNGEON || G_GameInfo.GameMode == GAME_MODE.COLOSSEUM || G_GameInfo.GameMode == GAME_MODE.ARENA || G_GameInfo.GameMode == GAME_MODE.INFINITE_DUNGEON || G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON)
		{
			if(G_GameInfo._GameInfo.isEnd == true)
			{
				return;
			}

			var _now = DateTime.Now;
			if((_now - prevTime).TotalSeconds > 0)
			{
				if(GameInfoBase.LimitTime >= _now)
				{
					PlayTimeGroup.SetActive(true);
					PlayTimeLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70018).title, (int)(GameInfoBase.LimitTime - _now).TotalSeconds);
				}
				else
				{
					PlayTimeLbl.text = string.Empty;

					if(G_GameInfo.GameMode == GAME_MODE.COLOSSEUM)
					{
						if((GameInfoBase.LimitTime - _now).TotalSeconds < -10)
						{
							GoTown();
						}
					}
				}
				prevTime = _now;
			}
		}
	}
	#endregion

	#region [Mail Check]
	/// <summary>
	/// The dot is visible exactly when the mail list is non-empty.
	/// </summary>
	private void OnMailUpdate(object obj)
	{
		spr_MailDot.gameObject.SetActive(0 < Immortal<NetData>.instance._MailList.Count);
	}
	#endregion

	#region [GuildMenuDot Toggle]
	/// <summary>
	/// Starts with the dot off and only checks when the user has a guild id above 0. The first
	/// check that passes turns the dot on and returns.
	/// </summary>
	private void RefreshGuildMenuDot(object obj)
	{
		spr_GuildMenuDot.gameObject.SetActive(false);

		// 내 길드 정보가 있는 경우
		if(Immortal<NetData>.instance._userGuildData != null && Immortal<NetData>.instance._userGuildData.nGuildId > 0)
		{
			// [Check1] 완료 가능한 길드 퀘스트가 하나라도 있는 경우
			if(Immortal<NetData>.instance._guildQuestInfoList != null && Immortal<NetData>.instance._guildQuestInfoList.Count > 0)
			{
				for(int i = 0; i < Immortal<NetData>.instance._guildQuestInfoList.Count; i++)
				{
					// A quest counts when its progress has reached the goal but it is not yet
					// marked complete.
					if(Immortal<NetData>.instance._guildQuestInfoList[i].CurrentCount >= Immortal<NetData>.instance._guildQuestInfoList[i].GoalCount &&
									Immortal<NetData>.instance._guildQuestInfoList[i].isComplete == false)
					{
						spr_GuildMenuDot.gameObject.SetActive(true);
						return;
					}
				}
			}

			// [Check2] 길드 마스터가 오랫동안 접속하지 않은 경우
			if(Immortal<NetData>.instance._userGuildMemberList != null && Immortal<NetData>.instance._userGuildMemberList.Count > 0)
			{
				for(int i = 0; i < Immortal<NetData>.instance._userGuildMemberList.Count; i++)
				{
					// Only the first member with the Master position is examined. Every path after
					// this point breaks or returns.
					if(Immortal<NetData>.instance._userGuildMemberList[i].ePosition != landario.GuildPositionType.Master)
						continue;

					if(Immortal<NetData>.instance._userGuildMemberList[i].isConnecting == true ||
									string.IsNullOrEmpty(Immortal<NetData>.instance._userGuildMemberList[i].strConnectedDate))
						break;

					// A master who is online or has no connection date never triggers the dot.
					// Otherwise the offline time in seconds is compared with the configured
					// GuildMasterOffTime. DateTime.Parse throws if the stored date string cannot
					// be parsed.
					uint totalSeconds = Immortal<LowDataMgr>.instance.GetConfigValue("GuildMasterOffTime");
					DateTime LastConnectedDate = DateTime.Parse(Immortal<NetData>.instance._userGuildMemberList[i].strConnectedDate);
					if((DateTime.Now - LastConnectedDate).TotalSeconds > totalSeconds)
					{
						spr_GuildMenuDot.gameObject.SetActive(true);
						return;
					}
					break;
				}
			}
		}
	}

	#endregion

	#region [버프 상세창 연동 함수]
	private void OnClickBuffDetail(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
		isBuffDetailActive = !isBuffDetailActive;
		setBuffDetail();
	}

	/// <summary>
	/// Non-bool input leaves the flag unchanged but still redraws the panel.
	/// </summary>
	private void SetActiveBuffDetail(object isActive)
	{
		if(isActive != null && isActive is bool)
		{
			isBuffDetailActive = (bool)isActive;
		}

		setBuffDetail();
	}
	/// <summary>
	/// Forces the panel off when there is no leader or buff controller, which guards the Buffs
	/// access below. It rebuilds the draw list without buffs whose icon is "0". The paging panel is
	/// created once; later calls reuse it.
	/// </summary>
	private void setBuffDetail()
	{
		if(Immortal<CharacterMgr>.instance.Leader == null || Immortal<CharacterMgr>.instance.Leader._BuffController == null)
		{
			isBuffDetailActive = false;
		}

		goBuffDetailPanel.SetActive(isBuffDetailActive);

		if(isBuffDetailActive == true)
		{
			var _Infos = Immortal<CharacterMgr>.instance.Leader._BuffController.Buffs;
			list_DrawBuffList.Clear();
			for(int i = 0; i < _Infos.Count; i++)
			{
				if(_Infos[i].BuffTable.Icon == "0")
				{
					continue;
				}
				list_DrawBuffList.Add(_Infos[i]);
			}

			int _MAXCount = 4; // 보여야하는 버프 제한

			if(paging_BuffDetail == null)
			{
				// The pool holds _MAXCount + 2 = 6 items regardless of how many buffs exist.
				paging_BuffDetail = ObjectPaging.CreatePagingPanel(scroll_BuffDetail.gameObject, grid_BuffDetail.gameObject, go_BuffDetailPref, 1, _MAXCount + 2, list_DrawBuffList.Count, 1f, paging_BuffDetil, ObjectPaging.eScrollType.Vertical);
			}
			else
			{
				// Momentum, spring and position are reset so the reused list starts at the top.
				scroll_BuffDetail.currentMomentum = Vector3.zero;
				scroll_BuffDetail.DisableSpring();
				scroll_BuffDetail.SetPanelPos(Vector3.zero);
				paging_BuffDetail.NowCreate(list_DrawBuffList.Count);
			}

			// Scrolling is only needed beyond four rows. 3 buffs disables it; 5 enables it.
			scroll_BuffDetail.enabled = list_DrawBuffList.Count > _MAXCount;
		}
	}

	/// <summary>
	/// Paging callback for each pooled item. Indexes past the list, such as items 4 and 5 when
	/// there are 4 buffs, hide their center.
	/// </summary>
	private void paging_BuffDetil(int nIdx, GameObject go)
	{
		IngameHud_BuffDetailList _list = go.GetComponent<IngameHud_BuffDetailList>();

		if(_list == null)
		{
			return;
		}

		if(list_DrawBuffList.Count <= nIdx || list_DrawBuffList[nIdx].BuffTable.Icon == "0")
		{
			_list.SetActiveCenter(false);
			return;
		}
		_list.SetActiveCenter(true);
		_list.SetData(list_DrawBuffList[nIdx]);
	}
	#endregion

	#region [PVP 정보창 연동함수]
	void initPVPCondition()
	{
		UIEventListener.Get(go_btn_PVPCondition).onClick = (go) =>
	    {
		    Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
		    UIMgr.Open("PVPCondition/PVPCondition");
	    };

		// The label and sprite taken are the first found among the button's children.
		label_PvpCondition = go_btn_PVPCondition.transform.GetComponentInChildren<UILabel>();
		spr_PvpCondition = go_btn_PVPCondition.transform.GetComponentInChildren<UISprite>();
		label_PvpCondition.text = Immortal<LowDataMgr>.instance.GetLocale(70462).title;
	}
	#endregion

	#region [필드 보스 소환 표시바]

	private void initAreaMonsterAlert()
	{
		goAreaMonsterAlertPanel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Looks up the region boss of the selected stage for its name and thumbnail.
	/// UpdateBossSpawnLimitTime calls this while the boss is visible and isFinishBossInfoSet is
	/// false.
	/// </summary>
	private void initAreaBossInfo()
	{
		var _LowData = Immortal<LowDataMgr>.instance;
		var _stageInfo = _LowData.GetStageData(OpenStageGameState.SelectStageIdx);
		var _bossData = _LowData.GetMonsterInfo(_stageInfo.regionBossName);
		var _bossName = _LowData.GetLocale(_bossData.monsterName).title;
		label_BossVisibleState.text = string.Format("{0} {1}", _bossName, Immortal<LowDataMgr>.instance.GetLocale(70329).title);
		var _resData = _LowData.GetResourceUnitData(_bossData.resourceId);

		spr_BossIcon.spriteName = _resData.thumbnail;
	}

	/// <summary>
	/// Ignored before mStarted. stageID must be a boxed eSTAGEIDX and monsterID a boxed uint,
	/// because they are cast without checks.
	/// </summary>
	private void AreaBossSpawnAlert(object stageID, object monsterID)
	{
		if(mStarted == false)
		{
			return;
		}

		eSTAGEIDX _stageId = (eSTAGEIDX)stageID;
		uint _bossId = (uint)monsterID;

		var _LowData = Immortal<LowDataMgr>.instance;
		var _stageInfo = _LowData.GetStageData((uint)_stageId);
		var _stageName = _LowData.GetLocale(_stageInfo.stageName).title;
		var _monsterInfo = _LowData.GetMonsterInfo(_bossId);
		var _monsterName = _LowData.GetLocale(_monsterInfo.monsterName).title;
		string _content = string.Format(_LowData.GetLocale(70307).title, _stageName, _monsterName);

		goAreaMonsterAlertPanel.SetActive(true);
		// Resetting before PlayForward restarts the slide when an alert arrives during a running
		// one.
		twposAreaMonsterAlert.ResetToBeginning();
		label_AreaMonsterAlert.text = _content;
		twposAreaMonsterAlert.PlayForward();

		// Hides the panel after the tween's duration through TempCoroutine.FrameDelay.
		TempCoroutine.instance.FrameDelay(twposAreaMonsterAlert.duration, () =>
		{
			goAreaMonsterAlertPanel.SetActive(false);
		});
	}

	/// <summary>
	/// While the boss is visible, this shows its HP percent, truncated so 0.456 displays as 45%.
	/// Otherwise it shows the time left until dtOpenStageBossSpawnTime, or a fixed waiting text
	/// once that time has passed.
	/// </summary>
	private void UpdateBossSpawnLimitTime()
	{
		var _NetData  = Immortal<NetData>.instance;
		var _calcTime = _NetData.dtOpenStageBossSpawnTime - DateTime.Now;

		if(_NetData.isOpenStageBossVisible && !isFinishBossInfoSet)
		{
			initAreaBossInfo();
		}

		go_BossVisibleState.SetActive(_NetData.isOpenStageBossVisible);

		if(_NetData.isOpenStageBossVisible && Immortal<CharacterMgr>.instance.Boss != null)
		{
			float percent = (float)Immortal<CharacterMgr>.instance.Boss.CharInfo.Hp / (float)Immortal<CharacterMgr>.instance.Boss.CharInfo.MaxHP;
			OpenBossHpSlider.value = percent;
			OpenBossHpLabel.text = string.Format("{0}%", (int)(percent * 100));
		}

		if(!_NetData.isOpenStageBossVisible)
		{
			go_NextBossSpawnTime.SetActive(true);

			if(_calcTime.TotalSeconds > 0)
			{
				// Hours is the hour component only, so 25 hours left displays as 01 and days are
				// dropped.
				label_NextBossSpawnTime.text = string.Format("{0:00}시간 {1:00}분 {2:00}초 전", _calcTime.Hours, _calcTime.Minutes, _calcTime.Seconds);
			}
			else
			{
				label_NextBossSpawnTime.text = string.Format("대기중");
			}
		}
		else
		{
			go_NextBossSpawnTime.SetActive(false);
		}
	}

	#endregion

	#region [인벤트 상자 소환 바]

	private void initEventBoxInfo()
	{
		var _LowData = Immortal<LowDataMgr>.instance;
		var _monsterInfo = _LowData.GetMonsterInfo(Immortal<NetData>.instance.nEventBox_MonsterId);
		var _monsterName = _LowData.GetLocale(_monsterInfo.monsterName).title;
		label_EventBoxVisibleState.text = string.Format("{0} {1}", _monsterName, Immortal<LowDataMgr>.instance.GetLocale(70329).title);
	}

	/// <summary>
	/// Same alert as AreaBossSpawnAlert, sharing its panel, tween and message format. Each
	/// parameter and lookup is checked first. A failure returns silently and logs a warning only in
	/// TestMode.
	/// </summary>
	private void AreaEventBoxAlert(object stageID, object monsterID)
	{
		if(mStarted == false)
		{
			return;
		}

		if(stageID == null)
		{
			if(GameDefine.TestMode)
			{

				Debug.LogWarning(String.Format("(obj)stageID is Null"));
			}
			return;
		}
		if(!(stageID is eSTAGEIDX))
		{
			if(GameDefine.TestMode)
			{

				Debug.LogWarning(String.Format("(obj)stageID is eSTAGEIDX == false"));
			}
			return;
		}
		if(monsterID == null)
		{
			if(GameDefine.TestMode)
			{

				Debug.LogWarning(String.Format("(obj)monsterID is Null"));
			}
			return;
		}
		if(!(monsterID is uint))
		{
			if(GameDefine.TestMode)
			{

				Debug.LogWarning(String.Format("(obj)monsterID is uint == false"));
			}
			return;
		}

		eSTAGEIDX _stageId = (eSTAGEIDX)stageID;
		uint _eventBoxId = (uint)monsterID;

		var _LowData = Immortal<LowDataMgr>.instance;
		var _stageInfo = _LowData.GetStageData((uint)_stageId);
		if(_stageInfo == null)
		{
			if(GameDefine.TestMode)
			{

				Debug.LogWarning(String.Format("_stageInfo is Null \n _stageId : {0}", _stageId.ToString()));
			}
			return;
		}

		var _stageName = _LowData.GetLocale(_stageInfo.stageName).title;
		var _monsterInfo = _LowData.GetMonsterInfo(_eventBoxId);
		if(_monsterInfo == null)
		{
			if(GameDefine.TestMode)
			{

				Debug.LogWarning(String.Format("_monsterInfo is Null \n _bossId : {0}", _eventBoxId.ToString()));
			}
			return;
		}

		var _monsterName = _LowData.GetLocale(_monsterInfo.monsterName).title;
		string _content = string.Format(_LowData.GetLocale(70307).title, _stageName, _monsterName);

		goAreaMonsterAlertPanel.SetActive(true);
		twposAreaMonsterAlert.ResetToBeginning();
		label_AreaMonsterAlert.text = _content;
		twposAreaMonsterAlert.PlayForward();

		TempCoroutine.instance.FrameDelay(twposAreaMonsterAlert.duration, () =>
		{
			goAreaMonsterAlertPanel.SetActive(false);
		});
	}

	/// <summary>
	/// The event box has no countdown. While it is hidden, the fixed waiting text is shown.
	/// </summary>
	private void UpdateEventBoxSpawnLimitTime()
	{
		var _NetData  = Immortal<NetData>.instance;

		if(_NetData.isOpenStageEventBoxVisible && !isFinishEventBoxInfoSet)
		{
			initEventBoxInfo();
		}

		go_EventBoxVisibleState.SetActive(_NetData.isOpenStageEventBoxVisible);

		if(!_NetData.isOpenStageEventBoxVisible)
		{
			go_NextEventBoxSpawnTime.SetActive(true);
			label_NextEventBoxSpawnTime.text = string.Format("대기중");
		}
		else
		{
			go_NextEventBoxSpawnTime.SetActive(false);
		}
	}

	#endregion

	#region [던전 게임 카운트 다운]
	/// <summary>
	/// Ignores null input and calls made during a running countdown. param must be a boxed uint.
	/// The portal button stays hidden until the coroutine ends.
	/// </summary>
	void OnGameCountDown(object param)
	{
		if(param != null && IsGameCountDown != true)
		{
			IsGameCountDown = true;
			go_btn_Portal.SetActive(false);
			uint _curTime = (uint)param;
			StartCoroutine(_OnGameCountDown(_curTime));
		}
	}

	/// <summary>
	/// Plays one number effect per second, then the go effect. Example: curTime 3 plays
	/// fx_number_03, fx_number_02, fx_number_01, then fx_number_go, about 4 seconds in all, before
	/// the flag clears and the portal returns.
	/// </summary>
	IEnumerator _OnGameCountDown(uint curTime)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_count", "UI", 1);
		for(int i = (int)curTime; i > 0; i--)
		{
			string effectName = "fx_number_0" + i;

			Immortal<UIMgr>.instance.GetEffect(effectName, GameStartCountDownBase.transform, effect =>
			{

			}, 2.0f);

			yield return new WaitForSeconds(1);
		}

		Immortal<UIMgr>.instance.GetEffect("fx_number_go", GameStartCountDownBase.transform, effect =>
		{

		}, 2.0f);

		yield return new WaitForSeconds(1);

		IsGameCountDown = false;
		go_btn_Portal.SetActive(true);
	}

	/// <summary>
	/// obj must be a string naming the effect.
	/// </summary>
	void OnCountDown(object obj)
	{
		if(obj == null)
			return;

		string effectName = (string)obj;

		Immortal<UIMgr>.instance.GetEffect(effectName, GameStartCountDownBase.transform, effect =>
		{

		}, 2.0f);
	}
	#endregion

	#region [성장하기 AR - 마을]
	/// <summary>
	/// In town, it hides the HUD anchors while GrowStrongPanel is open. The callback given to
	/// UIMgr.Open shows them again.
	/// </summary>
	void ShowGrowStrongPanel()
	{
		IsGrowStrongPanel = false;

		System.Action callback = () =>
		{
			OnGrowStrongShow(true);
		};

		UIMgr.Open("GrowStrongPanel", callback);
		OnGrowStrongShow(false);
	}

	void OnGrowStrongShow(bool show)
	{
		if(G_GameInfo.GameMode == GAME_MODE.TOWN)
		{
			TopAnchor.SetActive(show);
			LeftAnchor.SetActive(show);
			RightAnchor.SetActive(show);
			BottomSubGroup.SetActive(show);
			// The chat group stays visible whether the rest is shown or hidden.
			go_btn_ChatGroup.SetActive(true);
		}
	}
	#endregion

	#region [FadeIn, FadeOut]
	/// <summary>
	/// Raises alpha from 0 to 1 over duration seconds and calls callback at full alpha. Unless
	/// OnlyIn is set, it holds 0.5 seconds and fades back to 0. The sprite's object is deactivated
	/// at the end in both cases.
	/// </summary>
	public System.Collections.IEnumerator _FadeIn(float duration, System.Action callback = null, bool OnlyIn = false)
	{
		//강제 타운 이동 종료시 FadeSprite가 파괴되어 예외 방지용 체크  
		// NullCheck를 여기서 하는 이유 : 정상적인 타운이동일때는 객체가 살아 있어야하기 때문
		if(FadeSprite != null)
		{
			FadeSprite.gameObject.SetActive(true);
			// duration 시간 동안 알파값이 1이 됨
			float alpha = 0;
			while(alpha < 1.0f)
			{
				// Example: with duration 0.5, each frame adds deltaTime*2, about 30 frames at 60
				// fps.
				alpha += Time.deltaTime * (1 / duration);
				FadeSprite.alpha = alpha;
				yield return null;
			}
			// The last step overshoots, so alpha is pinned to exactly 1.
			FadeSprite.alpha = 1;
			if(callback != null)
				callback();
			if(OnlyIn == false)
			{
				yield return new UnityEngine.WaitForSeconds(0.5f);
				alpha = 1;
				while(alpha > 0.0f)
				{
					alpha -= Time.deltaTime * (1 / duration);
					FadeSprite.alpha = alpha;
					yield return null;
				}
				FadeSprite.alpha = 0;
			}
		}
		if(FadeSprite != null)
			FadeSprite.gameObject.SetActive(false);
	}

	/// <summary>
	/// The gauge shows only in SINGLE, while the boss is not active and no boss id is recorded.
	/// Fill is the remaining share: a value of 30 gives 0.7 fill and the label "30%".
	/// </summary>
	void OnBossSpawnPercent(object param)
	{
		if(G_GameInfo.GameMode != GAME_MODE.SINGLE || Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnActive == true || EnemySpawner.SingleBossGsn != 0)
		{
			BossSpawnPercent.SetActive(false);
		}
		else
		{
			BossSpawnPercent.SetActive(true);
			BossSpawnPercentBlock.fillAmount = 1 - Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnValue / 100.0f;
			BossSpawnPercentLbl.text         = string.Format("{0:N0}%", Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnValue);
		}
	}


	/// <summary>
	/// Null or false removes the alarm effect and stops its coroutine. True only acts while this
	/// HUD is the first UI. It resets the duration to 2 and starts the coroutine only if none is
	/// running, so repeated hits extend one alarm instead of stacking.
	/// </summary>
	void OnTakeDamage(object param)
	{
		bool _isTakeDamage = false;

		if(param != null)
		{
			_isTakeDamage = (bool)param;
		}

		if(_isTakeDamage == false)
		{
			if(TakeDamageEffect != null)
			{
				UnityEngine.Object.Destroy(TakeDamageEffect);
			}

			TakeDamageEffect = null;

			if(_TakeDamageCor != null)
			{
				StopCoroutine(_TakeDamageCor);
			}

			_TakeDamageCor = null;
			return;
		}

		if(Immortal<UIMgr>.instance.GetFirstUI() is InGameHudPanel == false)
		{
			return;
		}

		TakeDamageDurtationTime = 2;

		if(_TakeDamageCor == null)
		{
			_TakeDamageCor = StartCoroutine(_OnTakeDamage());
		}
	}

	/// <summary>
	/// Loads the alarm effect and waits for the GetEffect callback. It counts the duration down in
	/// 1-second waits, then destroys the effect and clears the coroutine handle. If an effect
	/// already exists, it exits without changing it.
	/// </summary>
	IEnumerator _OnTakeDamage()
	{
		{
			if(TakeDamageEffect != null)
			{
				yield break;
			}

			bool _IsInstanitateComplete = true;
			if(TakeDamageEffect == null && _IsInstanitateComplete == true)
			{
				_IsInstanitateComplete = false;

				Immortal<UIMgr>.instance.GetEffect("fx_pk_alarm", PkBtn.transform, effect =>
				{
					TakeDamageEffect = effect;

					if(TakeDamageEffect != null)
					{
						TakeDamageEffect.transform.localPosition = Vector3.zero;
						TakeDamageEffect.transform.localScale    = Vector3.one;
					}

					_IsInstanitateComplete = true;
				}, 0f);
			}

			while(_IsInstanitateComplete == false)
			{
				yield return null;
			}

			if(TakeDamageEffect != null)
			{
				TakeDamageEffect.SetActive(true);
			}

			float waitTime = 1;

			// From 2 the loop waits twice, about 2 seconds. A hit in between resets the value to 2
			// and extends the wait.
			while(TakeDamageDurtationTime > 0)
			{
				TakeDamageDurtationTime -= waitTime;
				yield return new WaitForSeconds(waitTime);
			}

			if(TakeDamageEffect != null)
			{
				UnityEngine.Object.Destroy(TakeDamageEffect);
			}

			TakeDamageEffect = null;

			if(_TakeDamageCor != null)
			{
				StopCoroutine(_TakeDamageCor);
			}

			_TakeDamageCor = null;
		}
	}
	#endregion

	void OnNewHudPvpInfoIcon(object param)
	{
		NewMarkPvp.SetActive(Immortal<NetData>.instance.IsNewPvp);
	}

	/// <summary>
	/// The target frame shows only when a leader exists and has a target unit, labelled with that
	/// unit's name.
	/// </summary>
	void OnTergetCheck(object param)
	{
		if(Immortal<CharacterMgr>.instance.Leader == null)
		{
			MainTargetBase.SetActive(false);
			return;
		}

		if(Immortal<CharacterMgr>.instance.Leader.TargetUnit != null)
		{
			MainTargetBase.SetActive(true);
			MainTargetLbl.text = Immortal<CharacterMgr>.instance.Leader.TargetUnit.UnitName;
		}
		else
		{
			MainTargetBase.SetActive(false);
		}
	}


    #region [싱글 플레이 스테이지 타임 정보] 
    /// <summary>
    /// Sets captions, the refill button handler and the hidden end alert, then leaves the whole
    /// group inactive for later display.
    /// </summary>
    void InitSingleStageTimeinfo()
    {
        go_SingleStageTimeInfoGroup.SetActive(true);

        var _LowData = Immortal<LowDataMgr>.instance;

        label_SingleStageTime_Title.text    = _LowData.GetLocale(70469).title;
        label_SingleStageTime_Value.text    = "0초";

        label_Btn_SingleStageTimeRefill.text = _LowData.GetLocale(70470).title;

        UIEventListener.Get(go_btn_SingleStageTimeRefill).onClick = OnClick_Btn_SingleStageTimeRefill;

        label_SingleStageTimeEndAlert.text  = _LowData.GetLocale(70471).title;
        go_SingleStageTimeEndAlert.SetActive(false);

        go_SingleStageTimeInfoGroup.SetActive(false);
    }

    /// <summary>
    /// Any previous timer loop is stopped before the mode check. Re-initializing never runs two
    /// loops, and leaving SINGLE ends the old one.
    /// </summary>
    public void LateInit_SingleStageTimeInfo()
    {
        if(cor_SingleStageTime != null) StopCoroutine(cor_SingleStageTime);

        if(G_GameInfo.GameMode != GAME_MODE.SINGLE)
        {
            return;
        }

        cor_SingleStageTime = StartCoroutine(SingleStageTimeUpdate());
    }

    /// <summary>
    /// Once a second, shows the remaining elite dungeon time, clamped at 0. The end alert is
    /// switched only when its state differs from the current one. Until NetData and its dungeon
    /// info exist, it just waits.
    /// </summary>
    IEnumerator SingleStageTimeUpdate()
    {
        WaitForSeconds sec = new WaitForSeconds(1.0f);
        double dRemainTotalSec = 0.0;
        while(true)
        {
            if(Immortal<NetData>.instance == null || Immortal<NetData>.instance._EliteDungeonInfo == null)
            {
                yield return sec;
                continue;
            }

            var dtNow = DateTime.Now;
            dRemainTotalSec = (Immortal<NetData>.instance._EliteDungeonInfo.dtRemainTime - dtNow).TotalSeconds;

            if(dRemainTotalSec <= 0.0)
            {
                dRemainTotalSec = 0.0;
            }

            label_SingleStageTime_Value.text = UIHelper.GetTotalSecToString(dRemainTotalSec);

            if(dRemainTotalSec <= 0 && !go_SingleStageTimeEndAlert.activeInHierarchy)
            {
                go_SingleStageTimeEndAlert.SetActive(true);
            }
            else if(dRemainTotalSec > 0.0 && go_SingleStageTimeEndAlert.activeInHierarchy)
            {
                go_SingleStageTimeEndAlert.SetActive(false);
            }
            yield return sec;
        }
    }
    #endregion

	#endregion
}
