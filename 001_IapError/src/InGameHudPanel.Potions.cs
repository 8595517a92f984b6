/*
 * Callbacks for the in-game HUD, each taking one object argument. They refresh the chat alert, the
 * main character icon, the Abyss score bars, boss timer and scrolling messages, the party slots
 * and party popups, the potion buttons and potion purchase prompt, and the quick-slot locks.
 * AbyssInitScore fills AbyssRewardPoint, and AbyssUpdateScore reads it, rebuilding it first if it
 * is empty. ePotionType is set by UsePotion and PotionUpdate and later read by
 * OnClickPurchasePotionBtn, so a purchase always buys the potion type last prompted or found
 * empty. AbyssBossMessage rotates the tw_AbyssMessage list, and abyssMessageUpdate later plays
 * those same tweens in reverse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

using darkload_common_info;
using quarotor;

public partial class InGameHudPanel : UIBasePanel {
	/// <summary>
	/// A non-null obj must be a boxed bool and replaces ChattingPanel.IsNewPersonChatting. A null
	/// obj keeps the stored flag and only re-applies it to the indicator.
	/// </summary>
	void OnNewPersonMessage( object obj )
	{
		if( null != obj )
			ChattingPanel.IsNewPersonChatting = (bool)obj;

		// The indicator widget may be unassigned, so it is only toggled when present.
		if( null != IsNewPersonMessage )
			IsNewPersonMessage.gameObject.SetActive( ChattingPanel.IsNewPersonChatting );
	}

	/// <summary>
	/// Acts only in guild dungeon mode while the game is active; in every other case the death is
	/// ignored here.
	/// </summary>
	void MainUnitDie(object obj)
    {
        if (G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON && GameInfoBase.GameActive)
        {
            _partyGroup_MyTeam.SetCamTarget_AliveUnit();
        }
    }

    /// <summary>
    /// The class thumbnail is set first as a fallback. It is replaced by the resource unit's
    /// thumbnail only when the resource table has an entry for the current resource ID.
    /// </summary>
    void TransformMainUnitChar(object obj)
    {
        MainCharIcon.spriteName = UIHelper.GetClassThumbnailName(Immortal<NetData>.instance.MainUnit.nCid);
        uint unitResourceID = Immortal<NetData>.instance.nMainCharResourceId;
        ResourceLowData.UnitInfo resData = Immortal<LowDataMgr>.instance.GetResourceUnitData(unitResourceID);
        if (resData != null)
        {
            MainCharIcon.spriteName = resData.thumbnail;
        }
    }
	
	/// <summary>
	/// The skill bar must be bound to the leader's skill controller before the job icon and party
	/// info are refreshed.
	/// </summary>
	void LoadedMainUnit(object obj)
	{
		ingameHud_Skill.SetOwnerSkillController( Immortal<NetData>.instance.MainPlayerController.Leader._SkillController );

		SetMainJobIcon();

		// SetPartyInfo repeats this same mode check itself. Passing null means the party info is
		// refreshed without the force flag.
		if(G_GameInfo.GameMode == GAME_MODE.TOWN ||
			G_GameInfo.GameMode == GAME_MODE.SINGLE||
			G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
			SetPartyInfo(null);
	}

	/// <summary>
	/// Resets both score bars and labels, picks gauge sprites by team, and rebuilds
	/// AbyssRewardPoint from the expedition table of the selected stage. The last entry of that
	/// list is the bar maximum used by AbyssUpdateScore.
	/// </summary>
	void AbyssInitScore(object obj)
	{
		slider_AbyssScore_Left.value = 0.0f;
		slider_AbyssScore_Right.value = 0.0f;
		label_AbyssScore_Left.text = "0";
		label_AbyssScore_Right.text = "0";

	
		
		// Team 1 gets the "_02" gauge on the left and the plain gauge on the right; any other team
		// ID gets the reverse.
		if (Immortal<NetData>.instance.nMyTeamid == 1 )
		{
			slider_AbyssScore_Left.transform.FindChild("gage").GetComponent<UISprite>().spriteName = "time_hp_bar_02";
			slider_AbyssScore_Right.transform.FindChild("gage").GetComponent<UISprite>().spriteName = "time_hp_bar";
		}
		else
		{
			slider_AbyssScore_Left.transform.FindChild("gage").GetComponent<UISprite>().spriteName = "time_hp_bar";            
            slider_AbyssScore_Right.transform.FindChild("gage").GetComponent<UISprite>().spriteName = "time_hp_bar_02";
		}
        
        

		ContestLowData.ExpeditionInfo expeditionTable = Immortal<LowDataMgr>.instance.GetContestExpeditionInfo(AbyssState.SelectStageIdx);
		if (expeditionTable == null)
		{
			UnityEngine.Debug.Log(" Table is NULL :: " + AbyssState.SelectStageIdx.ToString());
		}
		else
		{
			UnityEngine.Debug.Log(" expeditionTable.ratingValue2.Count :: " + expeditionTable.ratingValue2.Count.ToString());

		}
		
		// The list is created on first use and cleared on every call. A missing table therefore
		// leaves it empty rather than holding stale points.
		if (AbyssRewardPoint == null)
		{
			AbyssRewardPoint = new List<int>();
		}
		AbyssRewardPoint.Clear();
		if (expeditionTable != null)
		{
			for (int i = 0; i < expeditionTable.ratingValue2.Count; ++i )
			{
				// Each rating entry is converted through its string form, so a value whose text is
				// not an integer makes int.Parse throw and stops the rebuild partway.
				int rp = int.Parse(expeditionTable.ratingValue2[i].ToString());
		
				AbyssRewardPoint.Add(rp);
			

			}
		}

        slider_AbyssScore_Left.value = 0;
        slider_AbyssScore_Right.value = 0;

        // Reward markers stay hidden until a score update reaches the last reward point.
        spr_AbyssReward_Left.gameObject.SetActive(false);
        spr_AbyssReward_Right.gameObject.SetActive(false);

	}

	/// <summary>
	/// obj must be a NotiChangeScoreAbyss. Scores are mapped so that "left" is always the local
	/// player's team, then each bar is scaled against the last reward point.
	/// </summary>
	void AbyssUpdateScore(object obj)
	{
		// With no reward points loaded, the table is re-read once. If it is still empty, both bars
		// are zeroed and the score labels are left as they were.
		if (AbyssRewardPoint == null || AbyssRewardPoint.Count <= 0)
		{
			AbyssInitScore(null);

			if (AbyssRewardPoint == null || AbyssRewardPoint.Count <= 0)
			{
				slider_AbyssScore_Left.value = 0.0f;
				slider_AbyssScore_Right.value = 0.0f;
				return;
			}			
		}
		NotiChangeScoreAbyss result = (NotiChangeScoreAbyss)obj;

		uint left = 0;
		uint right = 0;

		// Team 1 reads team A's score on the left; any other team ID reads team B's score on the
		// left.
		if (Immortal<NetData>.instance.nMyTeamid == 1 )
		{
			left = result.nTeamAScore;
			right = result.nTeamBScore;
		}
		else
		{
			left = result.nTeamBScore;
			right = result.nTeamAScore;
		}

        label_AbyssScore_Left.text = left.ToString("N0");
        label_AbyssScore_Right.text = right.ToString("N0");

		// The final reward point acts as the full-bar value. For example, with points [300, 600,
		// 1000] the maximum is 1000.
		int max = AbyssRewardPoint[AbyssRewardPoint.Count- 1];

		// Scores are unsigned, so the "<= 0" check only catches zero and skips the division, which
		// avoids 0/0 when the maximum is also 0. For example, 250 against a maximum of 1000 gives
		// 0.25.
		float leftvalue = left <= 0 ? 0.0f : ((float)left) / (float)max;
		float rightvalue = right <= 0 ? 0.0f : ((float)right) / (float)max;
	
		// Scores above the maximum are capped to a full bar. For example, 1500 against 1000 would
		// be 1.5 and becomes 1.0.
		leftvalue = leftvalue > 1.0f ? 1.0f : leftvalue;
		rightvalue = rightvalue > 1.0f ? 1.0f : rightvalue;

		slider_AbyssScore_Left.value = leftvalue;
		slider_AbyssScore_Right.value = rightvalue;

		// Once either side reaches the maximum, the leading side shows its reward sprite. On a
		// tie, only the right side's sprite is shown.
		if (left >= AbyssRewardPoint[AbyssRewardPoint.Count - 1] || right >= AbyssRewardPoint[AbyssRewardPoint.Count - 1])
		{
			spr_AbyssReward_Left.gameObject.SetActive(left > right);
			spr_AbyssReward_Right.gameObject.SetActive(left <= right);
		}
		else
		{
			spr_AbyssReward_Left.gameObject.SetActive(false);
			spr_AbyssReward_Right.gameObject.SetActive(false);

		}
	}

	/// <summary>
	/// isBossSpawned must be a boxed bool, because a null value would fail the cast. The title text
	/// is chosen between two locale entries by that flag.
	/// </summary>
	void AbyssBossSpawnTime(object isBossSpawned)
	{
		Immortal<UIMgr>.instance.StartAbyssBossLimitTime();
		
        if (!((bool)isBossSpawned))
        {
            label_AbyssBossTime_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70209).title;
        }
        else
        {
            label_AbyssBossTime_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70210).title;
        }

		// Any running countdown is stopped before a new one starts, so repeated calls never leave
		// two coroutines writing the same label.
		if (AbyssBossSpawnTimeCor != null) StopCoroutine(AbyssBossSpawnTimeCor);

		AbyssBossSpawnTimeCor = null;
		AbyssBossSpawnTimeCor = StartCoroutine(_AbyssBossSpawnTime());
	}

	/// <summary>
	/// Writes the whole-second remaining time once per second while UIMgr reports the limit as
	/// active. When the loop exits, the last written value stays on the label.
	/// </summary>
	IEnumerator _AbyssBossSpawnTime()
	{
        label_AbyssBossTime_Value.text = string.Empty;
		while (Immortal<UIMgr>.instance.IsAbyssBossLimitTime())
		{
			label_AbyssBossTime_Value.text = string.Format("{0}", (int)Immortal<UIMgr>.instance.AbyssBossLimitTime);
			yield return new WaitForSeconds(1.0f);
		}
	}

	/// <summary>
	/// isMyTeam must be a boxed bool. objListUnit picks the path by its runtime type: a List of
	/// NetData.UnitData or a List of Unit. Any other type, or null, returns without changes.
	/// </summary>
	void SetSlotData(object isMyTeam, object objListUnit)
	{
		if (objListUnit == null)
			return;

		bool bDataMessageType = true;

		// The starting value of true is always overwritten or followed by a return, so only the
		// type test decides the path.
		if (objListUnit is List<NetData.UnitData>)
			bDataMessageType = true;
		else if (objListUnit is List<Unit>)
			bDataMessageType = false;
		else
			return;

        string redTeamName;
        string blueTeamName;
        // Team 1 gets locale 65009 as its own title; other teams get the pair swapped, so each
        // side's name follows the local team.
        if (Immortal<NetData>.instance.nMyTeamid == 1)
        {
            redTeamName = Immortal<LowDataMgr>.instance.GetLocale(65009).title;
            blueTeamName = Immortal<LowDataMgr>.instance.GetLocale(65010).title;
        }
        else
        {
            redTeamName = Immortal<LowDataMgr>.instance.GetLocale(65010).title;
            blueTeamName = Immortal<LowDataMgr>.instance.GetLocale(65009).title;
        }


        // Blizzard field ignores the team swap and always uses the fixed pair.
        if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
        {
            redTeamName = Immortal<LowDataMgr>.instance.GetLocale(65009).title;
            blueTeamName = Immortal<LowDataMgr>.instance.GetLocale(65010).title;
        }

		if (bDataMessageType) // Control Player
		{
			List<NetData.UnitData> list_Unit = (List<NetData.UnitData>)objListUnit;
		    if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
		    {
		        // In blizzard field the group is chosen by the first unit's TeamId, not by
		        // isMyTeam. TeamId 0 fills the my-team group and any other value fills the enemy
		        // group. An empty list updates neither group.
		        if (list_Unit.Count > 0)
		        {
		            if (list_Unit[0].TeamId == 0)
                        _partyGroup_MyTeam.SetData(list_Unit, (bool)isMyTeam, true);
		            else
                        _partyGroup_Enemy.SetData(list_Unit, (bool)isMyTeam, false);
		        }
		    }
		    else if ((bool)isMyTeam)
            {
                // The third argument is true when the local team ID is 1 for the my-team group. It
                // is negated for the enemy group on the next branch, so the two groups always get
                // opposite values.
                _partyGroup_MyTeam.SetData( list_Unit, (bool)isMyTeam, Immortal<NetData>.instance.nMyTeamid == 1 );
            }
			else
			{
                _partyGroup_Enemy.SetData( list_Unit, (bool)isMyTeam, Immortal<NetData>.instance.nMyTeamid != 1 );
			}			
		}
		else // Control AI
		{
			List<Unit> list_Unit = (List<Unit>)objListUnit;
			// The AI path passes no third argument, leaving SetData's own default for that
			// parameter.
			UnityEngine.Debug.Log("SetSlotData::list_Unit.Count" + list_Unit.Count);
			if ((bool)isMyTeam)
			{
				_partyGroup_MyTeam.SetData( list_Unit, (bool)isMyTeam );
			}
			else
			{
				_partyGroup_Enemy.SetData( list_Unit, (bool)isMyTeam );				
			}
		}

        // Guild dungeon sets only a my-team title. Abyss titles only the group named by isMyTeam,
        // while blizzard field titles both groups on every call.
        if (G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON)
        {
            _partyGroup_MyTeam.SetTitle(Immortal<LowDataMgr>.instance.GetLocale(70350).title, true, true);
        }
		else if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
		{
		    if ((bool)isMyTeam)
		    {
                _partyGroup_MyTeam.SetTitle(redTeamName, (bool)isMyTeam, Immortal<NetData>.instance.nMyTeamid == 1);
		    }
		    else
		    {
                _partyGroup_Enemy.SetTitle(blueTeamName, (bool)isMyTeam, Immortal<NetData>.instance.nMyTeamid != 1);
		    }
		}
        else if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
        {
            _partyGroup_MyTeam.SetTitle(redTeamName, (bool) isMyTeam, true);
            _partyGroup_Enemy.SetTitle(blueTeamName, (bool) isMyTeam, false);
        }
	}

	/// <summary>
	/// Only acts in open stage, single, or town mode. A non-null obj must be a boxed bool and
	/// forces the party panel to refresh.
	/// </summary>
	void SetPartyInfo(object obj)
	{	
		
		if (G_GameInfo.GameMode != GAME_MODE.OPENSTAGE && 
			G_GameInfo.GameMode != GAME_MODE.SINGLE &&
			G_GameInfo.GameMode != GAME_MODE.TOWN)
			return;

		bool bForceRefresh = false;

		if (obj != null)
			bForceRefresh = (bool)obj;

		_partyGroup_MyTeam.SetMyPartyInfo(bForceRefresh);
	}

	void SetPartyNotiPopup(object obj)
	{
		// A party index above zero means the player is already in a party, so the join-request
		// panel is considered. Otherwise the invite panel is opened.
		if (Immortal<NetData>.instance._partyInfo.nPartyIdx > 0)	// 파티를 구성하고 있는 상태
		{
			// 이미 팝업이 생성되어 있으면 또 생성하지 않는다.
			GameObject go = UIMgr.GetUI("PartyGroup/PartyJoinApplyPanel");
			if (go != null && go.activeSelf)
				return;
			// The join-request panel opens only when member slot 0 is the master, at least one
			// join request is pending, and the party is below GameDefine.nMaxPartyMemberCnt.
			NetData.PartyMemberInfo info = Immortal<NetData>.instance._partyInfo.GetMemberInfo(0);
			if (info != null && info.isMaster && Immortal<NetData>.instance._partyJoinList.Count > 0 && 
				Immortal<NetData>.instance._partyInfo.listPartyMemberInfo.Count < GameDefine.nMaxPartyMemberCnt)
				UIMgr.Open("PartyGroup/PartyJoinApplyPanel");
		}
		else	// 파티 구성하 있지 않은 상태
		{
			// 이미 팝업이 생성되어 있으면 또 생성하지 않는다.
			GameObject go = UIMgr.GetUI("PartyGroup/PartyInvitePanel");
			if (go != null && go.activeSelf)
				return;

			UIMgr.Open("PartyGroup/PartyInvitePanel");
		}
	}

	/// <summary>
	/// Shows the newest in-game chat message on the top row. It returns early when there are no
	/// messages or in blizzard field mode. tw_AbyssMessage must hold at least one tween, because
	/// its last index is read.
	/// </summary>
	void AbyssBossMessage(object obj)
	{
        if (ChatMgr.list_IngameMessage == null || ChatMgr.list_IngameMessage.Count <= 0)
            return; 

        if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
            return;

		DateTime cdt = System.DateTime.Now;

		// The last tween is moved to the front, so row objects are reused in a cycle. With three
		// rows [A, B, C], the order becomes [C, A, B].
		TweenPosition action = tw_AbyssMessage[(tw_AbyssMessage.Count) - 1];
		tw_AbyssMessage.Remove(action);
		tw_AbyssMessage.Insert(0, action);

        for (int i = 0; i < tw_AbyssMessage.Count; ++i )
        {
			// Row i is placed 28 units below the previous row. Only the new top row restarts its
			// slide-in from x = -400 and gets list_IngameMessage[0] as its text.
			tw_AbyssMessage[i].transform.parent.localPosition = new Vector3(0, i * -28, 0);
			if (i == 0)
            {
				tw_AbyssMessage[i].tweenFactor = 0.0f;
				tw_AbyssMessage[i].enabled = false;
                tw_AbyssMessage[i].value = new Vector3(-400.0f, 0.0f, 0.0f);
                tw_AbyssMessage[i].PlayForward();
				tw_AbyssMessage[i].GetComponent<UILabel>().text = ChatMgr.list_IngameMessage[0]._strMessage;
            }
        }        
	}
	/// <summary>
	/// Puts every message row back at vMessageFromPos and disables its tween. The next
	/// AbyssBossMessage can then slide a row in from a known start.
	/// </summary>
	void abyssMessageClear()
	{
		for (int i = 0; i < tw_AbyssMessage.Count; ++i)
		{			
		
			tw_AbyssMessage[i].tweenFactor = 0.0f;
			tw_AbyssMessage[i].enabled = false;
            tw_AbyssMessage[i].value = vMessageFromPos;
			tw_AbyssMessage[i].transform.localPosition = vMessageFromPos;
		}
	}

	/// <summary>
	/// Tween i is paired with message i by index. A row slides out only while its message age is
	/// within 0.1 seconds after AbyssMessagefStayTime.
	/// </summary>
	void abyssMessageUpdate()
	{
		DateTime cdt = System.DateTime.Now;

		for (int i = 0; i < tw_AbyssMessage.Count; ++i)
		{
			if (ChatMgr.list_IngameMessage.Count > i)
			{
				// For example, with a stay time of 5, an age of 5.05 s triggers PlayReverse but an
				// age of 5.2 s does not. This relies on the method being called often enough to
				// land inside that window.
				if(AbyssMessagefStayTime <= (cdt - ChatMgr.list_IngameMessage[i]._dtCreateTime).TotalSeconds)
				{
					if ((cdt - ChatMgr.list_IngameMessage[i]._dtCreateTime).TotalSeconds <= AbyssMessagefStayTime + 0.1f)
					{
						tw_AbyssMessage[i].PlayReverse();
					}
				}
			}			
		}
	}

	void UserinfoUpdate(object obj)
	{
		UpdateUserInfoLabel();
	}

	/// <summary>
	/// The potion type is the number after "PotionButton_" in the clicked object's name. A name
	/// without a numeric suffix makes int.Parse throw before any potion logic runs.
	/// </summary>
	private void UsePotion(GameObject go)
	{
		UsePotion((PotionType)(int.Parse(go.name.Replace("PotionButton_", string.Empty))), true);
		// Both tutorial steps are marked complete on every click, whether or not a potion was
		// actually used.
		Immortal<TutorialMgr>.instance.TutorialComplete(0, 100101);
		Immortal<TutorialMgr>.instance.TutorialComplete(0, 100601);
    }

	/// <summary>
	/// The potion type comes from the UIParameter on the pressed object and indexes PotionButton.
	/// Pressing snaps the scale tween back to its start and disables it, and releasing plays it
	/// forward.
	/// </summary>
	private void PressPotion(GameObject go, bool bPress)
	{
		PotionType type = (PotionType)UIParameter.Get(go).intValue;
		var Potion = PotionButton[(int)type].GetComponent<TweenScale>();
		if (bPress)
		{
			Potion.ResetToBeginning();
			Potion.tweenFactor = 0.0f;
			Potion.enabled = false;
		}
		else 
		{
            Potion.PlayForward();
		}
	}

	/// <summary>
	/// Each case looks up its own item and, when the count is zero, records the type in ePotionType
	/// for the purchase button. PotionUpdate runs before the icon is set, so the icon always shows
	/// the requested type even if PotionUpdate picked a different one.
	/// </summary>
	public void UsePotion(PotionType type, bool ShowUI = false)
	{
		int count = 0;
		switch (type)
		{
			// HP potion path: cooldown check, full-health check, local use, then a server request.
			// Only a non-error reply spawns the heal effect.
			case PotionType.Hp:
				NetData.ItemData item = Immortal<NetData>.instance.GetItem(1501001);
				if (item != null) count = item.GetItemCount;
				if (count == 0)
				{
					if (ShowUI)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel("포션이 부족합니다");
					}
					ePotionType = PotionType.Hp;
					PotionUpdate(null);
                    PosionIcon.spriteName = "potion_hp_item";
                    PosionIcon.MakePixelPerfect();
					return;
				}
				// item is non-null here, because a missing item leaves count at zero and returns
				// above.
				if (!Immortal<NetData>.instance.UsePotionCoolTimeCheck(item.nItemId)) return;               
                // The potion is not used when current HP already equals or exceeds max HP.
                if (Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nCurrentHp >= Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nMaxHp) return;
				// The local inventory use happens before the server replies, so an error reply
				// does not undo it here.
				Immortal<NetData>.instance.UsePotion(item.nItemId);
				Immortal<SoundHelper>.instance.PlaySound("potion_drink", "UI", 1);
				if(G_GameInfo.GameMode == GAME_MODE.ARENA)
				{
					Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, 1501001, 0, 1, (message)=>
					{
						if (message is ResError) return;
						Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_heal_01", Immortal<CharacterMgr>.instance.Leader.cachedTransform, (effect)=>{
							effect.transform.localPosition = Immortal<CharacterMgr>.instance.Leader._BoxCollider.center;});
					});
				}
				else
				{
					// Outside arena, each successful reply also increments UsePotionCount; the
					// arena branch does not count uses.
					Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, 1501001, 0, 1, (message) =>
					{
						if (message is ResError) return;
						UsePotionCount++;
						Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_heal_01", Immortal<CharacterMgr>.instance.Leader.cachedTransform, (effect) =>
						{
							effect.transform.localPosition = Immortal<CharacterMgr>.instance.Leader._BoxCollider.center;
						});
					});
				}
				break;
			// Transformation path: the click sound plays before the count check, so it plays even
			// when no potion is left. No potion is consumed here; after the cooldown check, the
			// transformation panel is opened instead.
			case PotionType.Trans:
				NetData.ItemData item3 = Immortal<NetData>.instance.GetItem(1501003);
				if (item3 != null) count = item3.GetItemCount;
				Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
				if (count == 0)
				{
					if (ShowUI)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel("물약이 부족합니다.");
					}
					ePotionType = PotionType.Trans;
					PotionUpdate(null);
                    PosionIcon.spriteName = "potion_trans_item";
                    PosionIcon.MakePixelPerfect();
					return;
				}
				if (!Immortal<NetData>.instance.UsePotionCoolTimeCheck(item3.nItemId)) return;

				// IngameHud_ClosePanelCheck runs first so the HUD can handle its own open panels
				// before the transformation panel appears.
				IngameHud_ClosePanelCheck();
				UIMgr.Open("Transformation/TransformationPanel", TransformationPanel.PanelType.UnitTransfomaion);
				break;
			// Speed potion path: like the HP path but with no health check. Both the arena and
			// non-arena replies refresh the potion counts and spawn the speed effect.
			case PotionType.Speed:
				NetData.ItemData item2 = Immortal<NetData>.instance.GetItem(1501002);
				if (item2 != null) count = item2.GetItemCount;
				if (count == 0)
				{
					if (ShowUI)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel("포션이 부족합니다");
					}
					ePotionType = PotionType.Speed;
					PotionUpdate(null);
                    PosionIcon.spriteName = "potion_mp_item";
                    PosionIcon.MakePixelPerfect();
					return;
				}
				if (!Immortal<NetData>.instance.UsePotionCoolTimeCheck(item2.nItemId)) return;
				Immortal<NetData>.instance.UsePotion(item2.nItemId);
				Immortal<SoundHelper>.instance.PlaySound("potion_drink", "UI", 1);
				if (G_GameInfo.GameMode == GAME_MODE.ARENA)
				{
					Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, 1501002, 0, 1, (message) =>
					{
						if (message is ResError) return;
						PotionUpdate(null);
						Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_speedup_01", Immortal<CharacterMgr>.instance.Leader.cachedTransform, (effect) =>
						{
							effect.transform.localPosition = Immortal<CharacterMgr>.instance.Leader._BoxCollider.center;
						});
					});
				}
				else
				{
					Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, 1501002, 0, 1, (message) =>
					{
						if (message is ResError) return;
						PotionUpdate(null);
						Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_speedup_01", Immortal<CharacterMgr>.instance.Leader.cachedTransform, (effect) =>
						{
							effect.transform.localPosition = Immortal<CharacterMgr>.instance.Leader._BoxCollider.center;
						});
					});
				}
				break;
		}
	}

	/// <summary>
	/// Always false in arena mode, whatever value was last stored in _IsPotionPurchasePopup.
	/// </summary>
	bool IsPotionPurchasePopup
	{
		get{ return G_GameInfo.GameMode != GAME_MODE.ARENA && _IsPotionPurchasePopup; }
		set{ _IsPotionPurchasePopup = value; }
	}
	
	/// <summary>
	/// Writes the three potion counts to labels 0 (HP), 1 (speed) and 2 (transformation). It hides
	/// the purchase prompt, then reopens it for at most one potion type.
	/// </summary>
	private void PotionUpdate(object obj)
	{
		int Hp = Immortal<NetData>.instance.GetItemCount(1501001);
		int Speed = Immortal<NetData>.instance.GetItemCount(1501002);
		int Trans = Immortal<NetData>.instance.GetItemCount(1501003);
		
		PotionCountLabel[0].text = Hp.ToString();
		PotionCountLabel[1].text = Speed.ToString();
		PotionCountLabel[2].text = Trans.ToString();

		// The prompt is hidden first, so it stays hidden when purchase prompts are off or every
		// count is at or above its limit.
		PurchasePotionBase.SetActive(false);
		if (IsPotionPurchasePopup)
		{
			PurchasePotionTitleLbl.text = string.Empty;
			PurchasePotionBtnLbl.text = string.Empty;

			// 포션이 모자를 때만 띄운다..
			if (Hp < HpPotionLimitCount)
			{
				ItemLowData.DataInfo ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(1501001);
				// If the item data is missing, the labels stay empty but the prompt is still shown
				// and ePotionType is still set.
				if (ItemInfo != null)
				{
					PurchasePotionTitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79005).title, Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title, HpPotionLimitCount);
					PurchasePotionBtnLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79004).title, Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title, Immortal<LowDataMgr>.instance.GetConfigValue("HpPotionPurchaseCount"));
				}
				// ePotionType records which potion the purchase button will buy.
				ePotionType = PotionType.Hp;
				PurchasePotionBase.SetActive(true);
                PosionIcon.spriteName = "potion_hp_item";
                PosionIcon.MakePixelPerfect();
                PosionIcon.transform.localScale = Vector3.one * 0.6f;
			}
			else if (Speed < SpeedPotionLimitCount)
			{
				ItemLowData.DataInfo ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(1501002);
				if (ItemInfo != null)
				{
					PurchasePotionTitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79005).title, Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title, SpeedPotionLimitCount);
					PurchasePotionBtnLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79004).title, Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title, Immortal<LowDataMgr>.instance.GetConfigValue("SpeedPotionPurchaseCount"));
				}
				ePotionType = PotionType.Speed;
				PurchasePotionBase.SetActive(true);
                PosionIcon.spriteName = "potion_mp_item";
                PosionIcon.MakePixelPerfect();
                PosionIcon.transform.localScale = Vector3.one * 0.6f;
			}
			else if (Trans < TransformationPotionLimitCount)
			{
				ItemLowData.DataInfo ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(1501003);
				if (ItemInfo != null)
				{
					PurchasePotionTitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79005).title, Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title, TransformationPotionLimitCount);
					PurchasePotionBtnLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79004).title, Immortal<LowDataMgr>.instance.GetLocale(ItemInfo.itemName).title, Immortal<LowDataMgr>.instance.GetConfigValue("TranformPotionPurchaseCount"));
				}
				ePotionType = PotionType.Trans;
				PurchasePotionBase.SetActive(true);
                PosionIcon.spriteName = "potion_trans_item";
                PosionIcon.MakePixelPerfect();
                PosionIcon.transform.localScale = Vector3.one * 0.6f;
			}
		}
	}

    /// <summary>
    /// 물약 구매 팝업.
    /// </summary>
    void OnClickPurchasePotionBtn(GameObject sender)
    {       
        // Buys a configured number of the potion selected by ePotionType from its store entry. The
        // asset check is done locally before any request, and the result is reported by toast or
        // popup.
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);        

        // Each potion type has a fixed store entry ID, used both for the table lookup and for the
        // buy request.
        uint HpPotionStoreId = 2010001;
        uint SpeedPotionStoreId = 2010002;
        uint TransPotionStoreId = 2010003;

        string printBuyCompleteMessage = Immortal<LowDataMgr>.instance.GetLocale(70192).title;
        string printName = string.Empty;

        uint nTotalCost = 0;

        switch (ePotionType)
        {
            // The HP, speed and transformation cases follow the same steps and differ only in the
            // store ID and the purchase-count config key. If the store entry is missing, the case
            // does nothing.
            case PotionType.Hp:
                {
                    StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(HpPotionStoreId);
                    if (storeinfo != null)
                    {
                        uint nPotionCnt = Immortal<LowDataMgr>.instance.GetConfigValue("HpPotionPurchaseCount");

                        // The total cost is the unit cost times the configured count. For example,
                        // a unit cost of 50 and a count of 10 means 500 must be available.
                        nTotalCost = storeinfo.costValue * nPotionCnt;
                        // When local assets are short, a popup is shown and no request is sent.
                        // Its confirm action calls ShortageToMove for that currency type.
                        if (!UIHelper.IsEnoughAsset(nTotalCost, (eCostType)storeinfo.costType))
                        {
                            // 재화부족시...알림.
                            string PopupName = string.Empty;
                            string msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName((eCostType)storeinfo.costType));
                            UIMgr.OpenPopup(PopupName, msg, () =>
                                {
                                    UIHelper.ShortageToMove((eCostType)storeinfo.costType);
                                }, () => { }, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
                            return;
                        }

                        // The reply is matched by its exact runtime type. Any other message type
                        // is ignored.
                        Immortal<MClient>.instance.BuyStoreItem(HpPotionStoreId, nPotionCnt, (message) =>
                        {                                                        
                            if (message.GetType() == typeof(quarotor.ResBuyStoreItem))
                            {
                                quarotor.ResBuyStoreItem result2 = (quarotor.ResBuyStoreItem)message;

                                string strBuyCompleteMessage = Immortal<LowDataMgr>.instance.GetLocale(70192).title;
                                // The toast text is built from the store entry's count and its
                                // unit costValue, not from nTotalCost.
                                string strName = string.Format(strBuyCompleteMessage, storeinfo.count);
                                string strCost = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70132).title, storeinfo.costValue); 
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(strName + strCost);

                                // Counts are refreshed after a successful purchase, which may also
                                // hide the prompt or switch it to another potion type.
                                PotionUpdate(null);
                            }
                            else if(message.GetType() == typeof(ResError))
                            {
                                ResError temp = (darkload_common_info.ResError)message;

                                // The server can still reject for lack of money after the local
                                // check passed. The same shortage popup is then shown, with a null
                                // cancel action.
                                if (darkload_common_info.NetError.NotEnoughMoney == temp.eError)
                                {
                                    string PopupName = string.Empty;
                                    string msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName((eCostType)storeinfo.costType));
                                    UIMgr.OpenPopup(PopupName, msg, () =>
                                    {
                                        UIHelper.ShortageToMove((eCostType)storeinfo.costType);
                                    }, null, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
                                }
                                else if (darkload_common_info.NetError.StoreItemLimitCountOver == temp.eError)
                                {
                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70203).title);
                                }
                                else
                                {
                                    print("ERROR :: // OnTouchBuyItem");
                                }
                            }
                        });
                    }
                } break;
            // Same as the HP case, using the speed store entry and the "SpeedPotionPurchaseCount"
            // config key.
            case PotionType.Speed:
                {
                    StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(SpeedPotionStoreId);
                    if (storeinfo != null)
                    {
                        uint nPotionCnt = Immortal<LowDataMgr>.instance.GetConfigValue("SpeedPotionPurchaseCount");
                        nTotalCost = storeinfo.costValue * nPotionCnt;

                        if (!UIHelper.IsEnoughAsset(nTotalCost, (eCostType)storeinfo.costType))
                        {
                            // 재화부족시...알림.
                            string PopupName = string.Empty;
                            string msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName((eCostType)storeinfo.costType));
                            UIMgr.OpenPopup(PopupName, msg, () =>
                            {
                                UIHelper.ShortageToMove((eCostType)storeinfo.costType);
                            }, () => { }, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
                            return;
                        }
                        Immortal<MClient>.instance.BuyStoreItem(SpeedPotionStoreId, nPotionCnt, (message) =>
                        {                            
                            if (message.GetType() == typeof(quarotor.ResBuyStoreItem))
                            {
                                quarotor.ResBuyStoreItem result2 = (quarotor.ResBuyStoreItem)message;

                                string strBuyCompleteMessage = Immortal<LowDataMgr>.instance.GetLocale(70192).title;
                                string strName = string.Format(strBuyCompleteMessage, storeinfo.count);
                                string strCost = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70132).title, storeinfo.costValue);
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(strName + strCost);

                                PotionUpdate(null);
                            }
                            else if (message.GetType() == typeof(ResError))
                            {
                                ResError temp = (darkload_common_info.ResError)message;

                                if (darkload_common_info.NetError.NotEnoughMoney == temp.eError)
                                {
                                    string PopupName = string.Empty;
                                    string msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName((eCostType)storeinfo.costType));
                                    UIMgr.OpenPopup(PopupName, msg, () =>
                                    {
                                        UIHelper.ShortageToMove((eCostType)storeinfo.costType);
                                    }, null, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
                                }
                                else if (darkload_common_info.NetError.StoreItemLimitCountOver == temp.eError)
                                {
                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70203).title);
                                }
                                else
                                {
                                    print("ERROR :: // OnTouchBuyItem");
                                }
                            }
                        });
                    }
                } break;
            // Same as the HP case, using the transformation store entry and the
            // "TranformPotionPurchaseCount" config key.
            case PotionType.Trans:
                {
                    StoreLowData.DataInfo storeinfo = Immortal<LowDataMgr>.instance.GetStoreData(TransPotionStoreId);
                    if (storeinfo != null)
                    {
                        uint nPotionCnt = Immortal<LowDataMgr>.instance.GetConfigValue("TranformPotionPurchaseCount");
                        nTotalCost = storeinfo.costValue * nPotionCnt;
                        if (!UIHelper.IsEnoughAsset(nTotalCost, (eCostType)storeinfo.costType))
                        {
                            // 재화부족시...알림.
                            string PopupName = string.Empty;
                            string msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName((eCostType)storeinfo.costType));
                            UIMgr.OpenPopup(PopupName, msg, () =>
                            {
                                UIHelper.ShortageToMove((eCostType)storeinfo.costType);
                            }, () => { }, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
                            return;
                        }
                        Immortal<MClient>.instance.BuyStoreItem(TransPotionStoreId, nPotionCnt, (message) =>
                        {                            
                            if (message.GetType() == typeof(quarotor.ResBuyStoreItem))
                            {
                                quarotor.ResBuyStoreItem result2 = (quarotor.ResBuyStoreItem)message;

                                string strBuyCompleteMessage = Immortal<LowDataMgr>.instance.GetLocale(70192).title;
                                string strName = string.Format(strBuyCompleteMessage, storeinfo.count);
                                string strCost = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70132).title, storeinfo.costValue);
                                Immortal<UIMgr>.instance.ShowToastMessagePanel(strName + strCost);

                                PotionUpdate(null);
                            }
                            else if (message.GetType() == typeof(ResError))
                            {
                                ResError temp = (darkload_common_info.ResError)message;

                                if (darkload_common_info.NetError.NotEnoughMoney == temp.eError)
                                {
                                    string PopupName = string.Empty;
                                    string msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025).title, UIHelper.GetCostTypeName((eCostType)storeinfo.costType));
                                    UIMgr.OpenPopup(PopupName, msg, () =>
                                    {
                                        UIHelper.ShortageToMove((eCostType)storeinfo.costType);
                                    }, null, Immortal<LowDataMgr>.instance.GetLocale(70049).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
                                }
                                else if (darkload_common_info.NetError.StoreItemLimitCountOver == temp.eError)
                                {
                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70203).title);
                                }
                                else
                                {
                                    print("ERROR :: // OnTouchBuyItem");
                                }
                            }
                        });
                    }
                } break;
        }
    }

	/// <summary>
	/// Delegates to QuickSlotLock_LvCheck, which may send an unlock request instead of refreshing
	/// the UI.
	/// </summary>
	void UpdataQuickSlotLockInfo(object obj)
	{
		QuickSlotLock_LvCheck();
	}
	/// <summary>
	/// Expects an entry in _quickSlotDic for every index up to go_QuickslotLock.Length. Each open
	/// slot shows its center object, and each closed slot shows its lock.
	/// </summary>
	void UpdateQuickSlotLockUI()
	{
		
		for (uint i = 0; i < go_QuickslotLock.Length; ++i)
		{			
			bool IsOpen = Immortal<NetData>.instance._quickSlotDic[i].isOpen;
			go_QuickSlotCenter[i].SetActive(IsOpen);
			go_QuickslotLock[i].SetActive(!IsOpen);
		}
	}

    /// <summary>
    /// Slot keys match indexes into the add-slot table. The first closed slot whose open level is
    /// at or below the main unit's level is sent to the server.
    /// </summary>
    void QuickSlotLock_LvCheck()
    {


        List<AddSlotDataLowData.DataInfo> SlotLockTable = Immortal<LowDataMgr>.instance.GetAddSlotInfoList();
        for (int i = 0; i < SlotLockTable.Count; ++i)
        {
            if (Immortal<NetData>.instance._quickSlotDic.ContainsKey((uint)i))
            {
                if (Immortal<NetData>.instance._quickSlotDic[(uint)i].isOpen == false &&
					SlotLockTable[i].slotOpenLv <= Immortal<NetData>.instance.MainUnit.nLv)
                {
					
                    // The indicator is shown until the reply arrives. On an error reply, a popup
                    // with fixed text is opened.
                    Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
					Immortal<MClient>.instance.QuickSlotAdd((uint)i, (message) =>
					{
						Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

						if (message is ResError)
						{
							UIMgr.OpenPopup(string.Empty, "퀵슬롯 체크 에러", () => { }, null, string.Empty, string.Empty, false, true);
						}
					});

                    // Only one slot is requested per call, and this path returns before
                    // UpdateQuickSlotLockUI. The lock UI is refreshed only on a call where no slot
                    // qualifies.
                    return;
                }
            }
        }

		UpdateQuickSlotLockUI();
    }
}
