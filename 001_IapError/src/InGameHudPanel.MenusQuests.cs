/*
 * Drives the in-game HUD's menus, bless indicators, boss HP bar, side menu and quest quick slots.
 * Click handlers play a UI sound and then toggle slide-out groups, open panels through UIMgr, or
 * ask MClient for stage data before changing scene. Several displays read shared NetData state and
 * are refreshed either directly or by coroutines that poll every second or half second. Each
 * coroutine handle is kept in a field so that a restart stops the previous run. The side menu and
 * the quest list are rebuilt from table and player data, filtered and ordered, then laid out as
 * instantiated buttons or through a paging panel whose slot callback reads the ordered list by
 * index.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public partial class InGameHudPanel : UIBasePanel
{
	/// <summary>
	/// Refuses with a toast while the leader is stunned or in battle mode. Otherwise it takes the
	/// stage index from the current mode's state. In single mode, after the player confirms, it
	/// enters that stage as a multi stage and switches to the open-stage scene on success. In any
	/// other mode it requests the monster kill count and then opens the condition panel with the
	/// index as its second argument.
	/// </summary>
	private void OnClick_MirrorCondition(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.CurrentState == UnitState.Stun)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053u).title);
			return;
		}
		if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.BattleMode())
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054u).title);
			return;
		}
		// Stays 0 in modes other than single and open stage. The lambdas below capture it, so it
		// must be settled before either request starts.
		uint selectMirrorIdx = 0u;
		switch (G_GameInfo.GameMode)
		{
		case GAME_MODE.SINGLE:
			selectMirrorIdx = SingleGameState.SelectStageIdx;
			break;
		case GAME_MODE.OPENSTAGE:
			selectMirrorIdx = OpenStageGameState.SelectStageIdx;
			break;
		}
		if (G_GameInfo.GameMode == GAME_MODE.SINGLE)
		{
			UIMgr.OpenPopup(string.Empty, "필드던전으로 전환하시겠습니까?", delegate
			{
				Immortal<MClient>.instance.EnterStage(selectMirrorIdx, landario.StageType.StageType_Multi, 0u, delegate(object message)
				{
					// Hiding the indicator before checking the reply clears it on both the error
					// and the success branch.
					Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
					if (message is darkload_common_info.ResError)
					{
						string netErrorMessage = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
						UIMgr.OpenPopup(string.Empty, netErrorMessage, delegate
						{
						});
					}
					else
					{
						// Storing the index before the scene action leaves the open-stage state
						// holding the stage just entered; the OPENSTAGE case above reads it back
						// on the next click.
						OpenStageGameState.SelectStageIdx = selectMirrorIdx;
						Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_OPENSTAGE);
					}
				});
			}, delegate
			{
			}, string.Empty, string.Empty, false);
		}
		else
		{
			Immortal<MClient>.instance.StageMonsterKillCount(selectMirrorIdx, delegate(object message)
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is darkload_common_info.ResError)
				{
					string netErrorMessage = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
					UIMgr.OpenPopup(string.Empty, netErrorMessage, delegate
					{
					});
				}
				else
				{
					IngameHud_ClosePanelCheck();
					UIMgr.Open("Mirror/MirrorConditionPanel", new object[2]
					{
						null,
						selectMirrorIdx
					});
				}
			});
		}
	}

	/// <summary>
	/// Opens the party panel only in abyss, colosseum or blizzard field mode; in any other mode the
	/// click only plays the sound.
	/// </summary>
	private void OnClickPartyDetail(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		if (G_GameInfo.GameMode == GAME_MODE.ABYSS || G_GameInfo.GameMode == GAME_MODE.COLOSSEUM || G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
		{
			UIMgr.Open("PartyDetailInfoPanel");
		}
	}

	/// <summary>
	/// Ignored while the prologue is active, so the top buttons keep their state during it.
	/// </summary>
	private void OnClickOpenBtn(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		if (!PrologueMgr.PrologueActive())
		{
			IsTopBtnsOpen = !IsTopBtnsOpen;
			SetOpenTopBtns();
		}
	}

	/// <summary>
	/// Always returns Not, so the back action never closes this panel. It only collapses an open
	/// menu, and does nothing at all during the game countdown.
	/// </summary>
	public override PrevReturnType Prev()
	{
		if (IsGameCountDown)
		{
			return PrevReturnType.Not;
		}
		if (isMenuShow)
		{
			changeMenuSwap(false);
		}
		return PrevReturnType.Not;
	}

	/// <summary>
	/// The argument must be a boxed bool, or the cast throws. Showing plays the menu tweens forward
	/// and the HUD tweens in reverse, and hiding mirrors this. The joystick is hidden while the
	/// menu is up and restored through SetJoyStickBtn when it closes.
	/// </summary>
	public void changeMenuSwap(object isMenuActive)
	{
		isMenuShow = (bool)isMenuActive;
		if (isMenuShow)
		{
			JoystickGroup.SetActive(false);
			for (int i = 0; i < tw_Menu.Length; i++)
			{
				tw_Menu[i].PlayForward();
			}
			for (int j = 0; j < tw_Hud.Length; j++)
			{
				tw_Hud[j].PlayReverse();
			}
			menuMask.SetActive(true);
		}
		else
		{
			SetJoyStickBtn();
			for (int k = 0; k < tw_Menu.Length; k++)
			{
				tw_Menu[k].PlayReverse();
			}
			for (int l = 0; l < tw_Hud.Length; l++)
			{
				tw_Hud[l].PlayForward();
			}
			menuMask.SetActive(false);
		}
	}

	/// <summary>
	/// Does nothing unless both the mark and the label exist; the argument must be a boxed bool.
	/// The tween is reset first so each toggle starts from its start pose. When on, it loops with a
	/// one-second period. When off, it switches to a single 0.2-second play but is not started, so
	/// it stays at the reset pose.
	/// </summary>
	private void setWeightDebuff(object isActiveDebuff)
	{
		if (!(goInvenWeightDebuffMark == null) && !(goInvenWeightDebuffLabel == null))
		{
			bool toggle = (bool)isActiveDebuff;
			InvenTweenScale.ResetToBeginning();
			if (toggle)
			{
				InvenTweenScale.style = UITweener.Style.Loop;
				InvenTweenScale.duration = 1f;
				InvenTweenScale.PlayForward();
			}
			else
			{
				InvenTweenScale.style = UITweener.Style.Once;
				InvenTweenScale.duration = 0.2f;
			}
			goInvenWeightDebuffMark.SetActive((bool)isActiveDebuff);
			goInvenWeightDebuffLabel.SetActive((bool)isActiveDebuff);
		}
	}

	private void setMinimapName()
	{
		// The map name comes from the game mode and channel number, with no stage index.
		label_MinimapName.text = UIHelper.getMapName(G_GameInfo.GameMode, eSTAGEIDX.NONE, Immortal<NetData>.instance.nChannelNo);
	}

	private void OnClickEllaBless(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		IngameHud_ClosePanelCheck();
		System.Action action = SetEllaBless;
		UIMgr.Open("EllaBless/EllaBlessPanel", new object[2]
		{
			action,
			EllaBlessPanel.EllaBlessType.Normal
		});
	}

	/// <summary>
	/// Shows the percent EllaBless / EllaRateValue; a rate of 0 or less keeps it at 0. For example,
	/// 2500 / 10 = 250 is shown as "250.0%". The icon is dimmed to 0.6 alpha with a locale text
	/// when there is no bless.
	/// </summary>
	private void SetEllaBless()
	{
		if (Immortal<NetData>.instance.ellaBlessData.EllaBless > 0)
		{
			EllaBlessIcon.spriteName = "ella_symbol";
			EllaBlessIcon.MakePixelPerfect();
			EllaBlessIcon.transform.localScale = Vector3.one * 1.3f;
			EllaBlessIcon.alpha = 1f;
			float num = 0f;
			if (EllaRateValue > 0f)
			{
				num = (float)Immortal<NetData>.instance.ellaBlessData.EllaBless / EllaRateValue;
			}
			// At 1000 or more the number is formatted with N0 first, so 12345.6 becomes "12,346%"
			// with no decimal.
			if (num >= 1000f)
			{
				EllaTimeLbl.text = string.Format("{0:N0}%", num.ToString("N0"));
			}
			else
			{
				EllaTimeLbl.text = string.Format("{0:N1}%", num);
			}
			EllaTimeLbl.color = new Color32(byte.MaxValue, 211, 47, byte.MaxValue);
		}
		else
		{
			EllaBlessIcon.spriteName = "ella_symbol_off";
			EllaBlessIcon.MakePixelPerfect();
			EllaBlessIcon.transform.localScale = Vector3.one * 1.3f;
			EllaBlessIcon.alpha = 0.6f;
			EllaTimeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(56202u).title;
			EllaTimeLbl.color = Color.white;
		}
	}

	private void OnEllaBless(object param)
	{
		SetEllaBless();
	}

	private void OnClickHighEllaBless(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		IngameHud_ClosePanelCheck();
		System.Action action = SetHighEllaBless;
		UIMgr.Open("EllaBless/EllaBlessPanel", new object[2]
		{
			action,
			EllaBlessPanel.EllaBlessType.High
		});
	}

	/// <summary>
	/// When active, it restarts the countdown coroutine, stopping any running one first so that
	/// only one writes the label. In this branch the label text itself comes only from that
	/// coroutine.
	/// </summary>
	private void SetHighEllaBless()
	{
		if (Immortal<NetData>.instance.ellaBlessData.GetHighEllaBless > 0)
		{
			HighEllaBlessIcon.spriteName = "_0001_ainka_symbol_on";
			HighEllaBlessIcon.MakePixelPerfect();
			HighEllaBlessIcon.transform.localScale = Vector3.one * 1.3f;
			HighEllaBlessIcon.alpha = 1f;
			HighEllaTimeLbl.color = new Color32(byte.MaxValue, 211, 47, byte.MaxValue);
			if (_HighEllaBlessRamainTimeCor != null)
			{
				StopCoroutine(_HighEllaBlessRamainTimeCor);
			}
			_HighEllaBlessRamainTimeCor = null;
			_HighEllaBlessRamainTimeCor = StartCoroutine(_HighEllaBlessRamainTime());
		}
		else
		{
			HighEllaBlessIcon.spriteName = "_0000_ainka_symbol_off";
			HighEllaBlessIcon.MakePixelPerfect();
			HighEllaBlessIcon.transform.localScale = Vector3.one * 1.3f;
			HighEllaBlessIcon.alpha = 0.6f;
			HighEllaTimeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(56203u).title;
			HighEllaTimeLbl.color = Color.white;
		}
	}

	/// <summary>
	/// In town it shows the inactive text once and ends. Outside single and open-stage modes it
	/// ends without touching the label. Otherwise it redraws the value from NetData plus a locale
	/// suffix each second. It does not decrement the value itself; it only waits for NetData to
	/// reach 0.
	/// </summary>
	private System.Collections.IEnumerator _HighEllaBlessRamainTime()
	{
		StringBuilder StringBuilder = new StringBuilder();
		if (G_GameInfo.GameMode == GAME_MODE.TOWN)
		{
			if (StringBuilder.Length > 0)
			{
				StringBuilder.Remove(0, StringBuilder.Length);
			}
			HighEllaTimeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(56203u).title;
			yield break;
		}
		if (G_GameInfo.GameMode != GAME_MODE.SINGLE && G_GameInfo.GameMode != GAME_MODE.OPENSTAGE)
		{
			yield break;
		}
		while (Immortal<NetData>.instance.ellaBlessData.GetHighEllaBless > 0)
		{
			if (StringBuilder.Length > 0)
			{
				StringBuilder.Remove(0, StringBuilder.Length);
			}
			StringBuilder.Append(Immortal<NetData>.instance.ellaBlessData.GetHighEllaBless.ToString("N0"));
			StringBuilder.Append(Immortal<LowDataMgr>.instance.GetLocale(70202u).title);
			HighEllaTimeLbl.text = StringBuilder.ToString();
			yield return new WaitForSeconds(1f);
		}
		// Once the value hits 0, the stored handle is cleared. SetHighEllaBless then takes its
		// inactive branch and draws the off icon.
		if (_HighEllaBlessRamainTimeCor != null)
		{
			StopCoroutine(_HighEllaBlessRamainTimeCor);
		}
		_HighEllaBlessRamainTimeCor = null;
		SetHighEllaBless();
	}

	private void OnHighEllaBless(object param)
	{
		SetHighEllaBless();
	}

	private void OnClickVIP(GameObject sender)
	{
	}

	private void BossHpProgressInit()
	{
		RemainBossHpTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(104010u).title;
	}

	/// <summary>
	/// MonsterInfo is cleared first so that OnBossHpProgress does nothing in other modes. For guild
	/// raid and world boss it looks up the boss monster and its HP rate, then draws the bar at
	/// once.
	/// </summary>
	public void InGameStartInit()
	{
		MonsterInfo = null;
		if (G_GameInfo.GameMode == GAME_MODE.GUILD_RAID)
		{
			ContentsLowData.GuildraidInfo guildRaidInfo = Immortal<LowDataMgr>.instance.GetGuildRaidInfo(Immortal<NetData>.instance._guildRaidDungeonInfo.ContentsId);
			if (guildRaidInfo != null)
			{
				MonsterInfo = Immortal<LowDataMgr>.instance.GetMonsterInfo(guildRaidInfo.refMonster);
				BOSSHP_RATE = GuildRaidGameinfo.BOSSHP_RATE;
				OnBossHpProgress(null);
			}
		}
		else if (G_GameInfo.GameMode == GAME_MODE.WORLD_BOSS)
		{
			ContentsLowData.WorldBossRaidInfo worldBossInfo = Immortal<LowDataMgr>.instance.GetWorldBossInfo(WorldBossGameinfo.SelectContentsId);
			if (worldBossInfo != null)
			{
				MonsterInfo = Immortal<LowDataMgr>.instance.GetMonsterInfo(worldBossInfo.bossId);
				BOSSHP_RATE = WorldBossGameinfo.BOSSHP_RATE;
				OnBossHpProgress(null);
			}
		}
	}

	/// <summary>
	/// Both raid modes read CurrentHp from the guild raid dungeon info. The full HP is monsterHp *
	/// BOSSHP_RATE, widened to long. For example, with monsterHp 1000, rate 10 and CurrentHp 2500,
	/// the ratio is 0.25, shown as "25%".
	/// </summary>
	private void OnBossHpProgress(object param)
	{
		if (MonsterInfo != null)
		{
			if (MonsterInfo.monsterHp > 0 && Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp > 0)
			{
				float num = (float)Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp / (float)((long)MonsterInfo.monsterHp * BOSSHP_RATE);
				int num2 = (int)(num * 100f);
				// A living boss never reads 0%. CurrentHp 5 of 10000 gives 0.0005, which truncates
				// to 0 and is raised to 1.
				if (num2 < 1 && Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp > 0)
				{
					num2 = 1;
				}
				BossHpProgressBar.value = num;
				RemainBossHpLbl.text = num2 + "%";
			}
			else
			{
				BossHpProgressBar.value = 0f;
				RemainBossHpLbl.text = Immortal<LowDataMgr>.instance.GetLocale(104011u).title;
			}
		}
	}

	/// <summary>
	/// The sub menu starts closed, with its group moved to x -473.
	/// </summary>
	private void InitSubMenu()
	{
		UIEventListener.Get(SubMenuArrowBtn.gameObject).onClick = OnClickSubMenu;
		IsSubMenuOpen = false;
		TweenSubMenu.transform.localPosition = new Vector3(-473f, TweenSubMenu.transform.localPosition.y, 1f);
		CreateSideMenuBtn();
	}

	/// <summary>
	/// Visible entries are kept unless they link to a store item whose growth package has a
	/// purchase flag the player does not own. Hidden entries are added only for contentsType 1001
	/// when the player owns the linked item, and only if the id is not listed yet. The list is then
	/// sorted by array, ascending.
	/// </summary>
	private void CreateSideMenuBtn()
	{
		SideMenuBtnContentPref.SetActive(false);
		ListSideMenu.Clear();
		List<SideMenuLowData.SideMenuManagerInfo> sideMenuList = Immortal<LowDataMgr>.instance.GetSideMenuList();
		for (int i = 0; i < sideMenuList.Count; i++)
		{
			if (sideMenuList[i].visible != 0)
			{
				StoreLowData.DataInfo storeData = Immortal<LowDataMgr>.instance.GetStoreData(sideMenuList[i].contentsLink);
				if (storeData == null)
				{
					ListSideMenu.Add(sideMenuList[i]);
					continue;
				}
				StoreLowData.GrowthManagerInfo storeGrowManagerInfo = Immortal<LowDataMgr>.instance.GetStoreGrowManagerInfo(storeData.itemLink);
				if (storeGrowManagerInfo == null || storeGrowManagerInfo.purchaseFlag == 0 || Immortal<NetData>.instance.IsMyPackage(storeGrowManagerInfo.purchaseFlag))
				{
					ListSideMenu.Add(sideMenuList[i]);
				}
			}
			else
			{
				StoreLowData.DataInfo storeData2 = Immortal<LowDataMgr>.instance.GetStoreData(sideMenuList[i].contentsLink);
				if (storeData2 != null && sideMenuList[i].contentsType == 1001 && Immortal<NetData>.instance.IsMyPackage(storeData2.itemLink))
				{
					bool flag = false;
					int num = 0;
					while (num < ListSideMenu.Count)
					{
						if (sideMenuList[i].id == ListSideMenu[num].id)
						{
							flag = true;
							break;
						}
						num++;
					}
					if (!flag)
					{
						// Adds a fresh lookup by id rather than the iterated entry.
						ListSideMenu.Add(Immortal<LowDataMgr>.instance.GetSideMenuManagerInfo(sideMenuList[i].id));
					}
				}
			}
		}
		ListSideMenu.Sort((SideMenuLowData.SideMenuManagerInfo tmp1, SideMenuLowData.SideMenuManagerInfo tmp2) => tmp1.array.CompareTo(tmp2.array));
		for (int j = 0; j < SideMenuBtnGroup.transform.childCount; j++)
		{
			// Unity defers Destroy to the end of the frame, so childCount stays stable while this
			// loop runs.
			Object.Destroy(SideMenuBtnGroup.transform.GetChild(j).gameObject);
		}
		int num2 = 85;
		for (int k = 0; k < ListSideMenu.Count; k++)
		{
			GameObject gameObject = Object.Instantiate(SideMenuBtnContentPref);
			gameObject.SetActive(true);
			gameObject.transform.parent = SideMenuBtnGroup.transform;
			// Buttons run leftward 85 units apart: x 0, -85, -170 and so on.
			gameObject.transform.localPosition = new Vector3(k * -num2, -2f, 0f);
			gameObject.GetComponent<SideMenuBtnContent>().Init(ListSideMenu[k]);
			UIEventListener.Get(gameObject).onClick = OnClickSubMenuBtn;
		}
		if (ListSideMenu.Count > 0)
		{
			TweenSubMenu.gameObject.SetActive(true);
			// With three entries, num3 is 2, so the background is 110 + 170 = 280 wide and the
			// open position is x -400 + 170 = -230.
			int num3 = ListSideMenu.Count - 1;
			SubMenuBack.width = 110 + num3 * num2;
			TweenSubMenu.to = new Vector3(-400 + num3 * num2, TweenSubMenu.transform.localPosition.y, 0f);
		}
		else
		{
			TweenSubMenu.gameObject.SetActive(false);
		}
	}

	private void OnClickSubMenu(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_slide", "UI", 1f);
		IsSubMenuOpen = !IsSubMenuOpen;
		OnSubMenuOpen();
	}

	/// <summary>
	/// The arrow is mirrored by a negative x scale while the menu is closed.
	/// </summary>
	private void OnSubMenuOpen()
	{
		if (IsSubMenuOpen)
		{
			TweenSubMenu.PlayForward();
			TweenSubMenu.ResetToBeginning();
			SubMenuArrowBtn.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		else
		{
			TweenSubMenu.PlayReverse();
			TweenSubMenu.ResetToBeginning();
			SubMenuArrowBtn.transform.localScale = new Vector3(-1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Dispatches on contentsType 501, 502, 1001 and 503. Any other type, or a sender without the
	/// component or its info, only plays the sound.
	/// </summary>
	private void OnClickSubMenuBtn(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		SideMenuBtnContent component = sender.GetComponent<SideMenuBtnContent>();
		if (!(component == null) && component.GetSideMenuInfo != null)
		{
			if (component.GetSideMenuInfo.contentsType == 501)
			{
				UIMgr.Open("Event/EventPanel");
				Hide();
			}
			else if (component.GetSideMenuInfo.contentsType == 502)
			{
				GLink.sharedInstance().executeHome();
			}
			else if (component.GetSideMenuInfo.contentsType == 1001)
			{
				UIMgr.Open("SideMenu/GrowPackagePanel", component.GetSideMenuInfo);
			}
			else if (component.GetSideMenuInfo.contentsType == 503)
			{
				Application.OpenURL("http://community.example/game");
			}
		}
	}

	/// <summary>
	/// Acts only in prologue mode when quest data exists. The count label stays blank unless allCnt
	/// is above 0; for example, 3 and 10 give "3/10".
	/// </summary>
	public void SetPrologueBottomInfo(int valueCnt = 0, int allCnt = 0)
	{
		if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE)
		{
			QuestLowData.QuestDataInfo questData = Immortal<LowDataMgr>.instance.GetQuestData(Immortal<PrologueMgr>.instance.QuestId);
			if (questData != null)
			{
				StroryStepInfo.SetActive(true);
				StroryStepInfo.transform.FindChild("TitleLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetQuestLocale(questData.questId).textvalue;
				StroryStepInfo.transform.FindChild("GuideLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetQuestLocale(questData.questId).text;
				StroryStepInfo.transform.FindChild("ChapterLbl").GetComponent<UILabel>().text = $"{Immortal<PrologueMgr>.instance.NowChapter()}챕터";
				UILabel component = StroryStepInfo.transform.FindChild("CntLbl").GetComponent<UILabel>();
				component.text = string.Empty;
				if (allCnt > 0)
				{
					component.text = $"{valueCnt}/{allCnt}";
				}
			}
		}
	}

	/// <summary>
	/// Hides the info box and restarts the story coroutine, stopping any previous one so that two
	/// loops never write the label.
	/// </summary>
	private void QuestStoryInfo(object param)
	{
		StroryStepInfo.SetActive(false);
		if (_StoryCoroutine != null)
		{
			StopCoroutine(_StoryCoroutine);
		}
		_StoryCoroutine = StartCoroutine(_StoryBottomInfo());
	}

	/// <summary>
	/// Fills the labels from the current chapter's step, then every 0.5 seconds shows "count/goal",
	/// for example "3/5". It stops when the mode leaves story or the count reaches the goal. On
	/// completion the label keeps the last count drawn, not the goal.
	/// </summary>
	private System.Collections.IEnumerator _StoryBottomInfo()
	{
		float delayTime = 0.5f;
		WaitForSeconds delay = new WaitForSeconds(delayTime);
		StoryLowData.StoryInfoInfo storyInfo = Immortal<LowDataMgr>.instance.GetStoryInfo(StoryGameState.SelectStoryChapter);
		if (storyInfo != null)
		{
			StoryLowData.StoryStepInfo stepinfo = Immortal<LowDataMgr>.instance.GetStoryStep(storyInfo.chapter, StoryGameInfo.Step);
			if (stepinfo != null)
			{
				StroryStepInfo.SetActive(true);
				StroryStepInfo.transform.FindChild("TitleLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetStoryLocal(stepinfo.stepLocale).desc;
				StroryStepInfo.transform.FindChild("GuideLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetStoryLocal(stepinfo.stepLocale).textValue;
				StroryStepInfo.transform.FindChild("ChapterLbl").GetComponent<UILabel>().text = $"{storyInfo.Group} - {storyInfo.Array}";
				UILabel label = StroryStepInfo.transform.FindChild("CntLbl").GetComponent<UILabel>();
				label.text = string.Empty;
				while (true)
				{
					if (G_GameInfo.GameMode != GAME_MODE.STORY)
					{
						yield break;
					}
					if (StoryGameInfo.CompleteTypeValue2 >= stepinfo.complateTypeValue2)
					{
						break;
					}
					label.text = $"{StoryGameInfo.CompleteTypeValue2}/{stepinfo.complateTypeValue2}";
					yield return delay;
				}
			}
		}
	}

	/// <summary>
	/// Works in two stages. First, four passes bucket the quests: main quests of class 1, then main
	/// quests of class 2, then other main quests (including those without a table) and scroll
	/// quests, then daily quests. Second, the slot list is filled with main, then scroll, then
	/// daily quests, each group finished before unfinished and keeping the bucket order. Quests of
	/// any other type never appear.
	/// </summary>
	private void CreateQuestQuickSlotList(bool _repose = true)
	{
		NewQuickQuestIcon.SetActive(false);
		ListQuestQuickSlot.Clear();
		List<NetData.QuestData> questDatas = Immortal<NetData>.instance.QuestDatas;
		List<NetData.QuestData> list = new List<NetData.QuestData>();
		List<NetData.QuestData> list2 = new List<NetData.QuestData>();
		for (int i = 0; i < 4; i++)
		{
			list2.Clear();
			for (int j = 0; j < questDatas.Count; j++)
			{
				if (questDatas[j].QuestType != eQuestType.Main && questDatas[j].QuestType != eQuestType.Daily && questDatas[j].QuestType != eQuestType.Scroll)
				{
					continue;
				}
				if (questDatas[j].QuestType == eQuestType.Main)
				{
					if (questDatas[j].QuestInfoTable != null)
					{
						if (i == 0 && questDatas[j].QuestInfoTable.questClassType == 1)
						{
							list2.Add(questDatas[j]);
						}
						else if (i == 1 && questDatas[j].QuestInfoTable.questClassType == 2)
						{
							list2.Add(questDatas[j]);
						}
						else if (i == 2 && questDatas[j].QuestInfoTable.questClassType != 1 && questDatas[j].QuestInfoTable.questClassType != 2)
						{
							list2.Add(questDatas[j]);
						}
					}
					else if (i == 2)
					{
						list2.Add(questDatas[j]);
					}
				}
				else if (i == 2 && questDatas[j].QuestType == eQuestType.Scroll)
				{
					list2.Add(questDatas[j]);
				}
				else if (i == 3 && questDatas[j].QuestType == eQuestType.Daily)
				{
					list2.Add(questDatas[j]);
				}
			}
			if (i == 0 || i == 1)
			{
				// Buckets 0 and 1 are sorted by questId, descending. Only quests with a table
				// reach these buckets, so QuestInfoTable is never null here.
				list2.Sort((NetData.QuestData tmp1, NetData.QuestData tmp2) => tmp1.QuestInfoTable.questId.CompareTo(tmp2.QuestInfoTable.questId) * -1);
			}
			for (int k = 0; k < list2.Count; k++)
			{
				list.Add(list2[k]);
			}
		}
		// A quest counts as finished when CurrentCount >= GoalCount; finished quests are listed
		// first.
		for (int l = 0; l < 2; l++)
		{
			for (int m = 0; m < list.Count; m++)
			{
				if (list[m].QuestType != eQuestType.Main)
				{
					continue;
				}
				if (l == 0 && list[m].CurrentCount >= list[m].GoalCount)
				{
					ListQuestQuickSlot.Add(list[m]);
				}
				else if (l == 1 && list[m].CurrentCount < list[m].GoalCount)
				{
					ListQuestQuickSlot.Add(list[m]);
				}
			}
		}
		for (int n = 0; n < 2; n++)
		{
			for (int num = 0; num < list.Count; num++)
			{
				if (list[num].QuestType != eQuestType.Scroll)
				{
					continue;
				}
				if (n == 0 && list[num].CurrentCount >= list[num].GoalCount)
				{
					ListQuestQuickSlot.Add(list[num]);
				}
				else if (n == 1 && list[num].CurrentCount < list[num].GoalCount)
				{
					ListQuestQuickSlot.Add(list[num]);
				}
			}
		}
		for (int num2 = 0; num2 < 2; num2++)
		{
			for (int num3 = 0; num3 < list.Count; num3++)
			{
				if (list[num3].QuestType != eQuestType.Daily)
				{
					continue;
				}
				if (num2 == 0 && list[num3].CurrentCount >= list[num3].GoalCount)
				{
					ListQuestQuickSlot.Add(list[num3]);
				}
				else if (num2 == 1 && list[num3].CurrentCount < list[num3].GoalCount)
				{
					ListQuestQuickSlot.Add(list[num3]);
				}
			}
		}
		// The scroll view is moved back to its origin before the slots are refilled.
		if (QuestQuickScrollView.transform.localPosition != Vector3.zero)
		{
			QuestQuickScrollView.SetPanelPos(Vector3.zero);
		}
		// The paging panel is created on the first call only; later calls just pass the new count
		// to NowCreate.
		if (QuestQuickPaging == null)
		{
			QuestQuickPaging = ObjectPaging.CreatePagingPanel(QuestQuickScrollView.gameObject, QuestQuickGrid.gameObject, QuestQuickSlotPref, 1, 8, ListQuestQuickSlot.Count, 1f, QuestQuickSlotPaging);
		}
		else
		{
			QuestQuickPaging.NowCreate(ListQuestQuickSlot.Count);
		}
		// Scrolling is re-enabled so ResetPosition can act, then left on only for more than 5
		// entries. The reward callback and the deferred refresh pass false to keep the current
		// scroll state.
		if (_repose)
		{
			QuestQuickScrollView.enabled = true;
			QuestQuickScrollView.ResetPosition();
			QuestQuickScrollView.enabled = ListQuestQuickSlot.Count > 5;
			QuestQuickScrollView.Press(false);
		}
	}

	/// <summary>
	/// An index past the list clears the slot. Claiming a reward shows the toast and rebuilds the
	/// list without repositioning. The new-quest icon is shown while any filled slot holds a
	/// finished quest that is not tutorial or repeat.
	/// </summary>
	private void QuestQuickSlotPaging(int idx, GameObject obj)
	{
		QuestQuickSlot component = obj.GetComponent<QuestQuickSlot>();
		if (ListQuestQuickSlot.Count > idx)
		{
			System.Action<NetData.QuestData> callBack = delegate(NetData.QuestData quest)
			{
				Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(quest);
				CreateQuestQuickSlotList(false);
			};
			component.Init(ListQuestQuickSlot[idx], callBack);
			UIEventListener.Get(obj).onClick = OnClickQuestQuickSlot;
			if (component.GetQuestData.QuestType != eQuestType.Tutorial && component.GetQuestData.QuestType != eQuestType.Repeat && component.GetQuestData.CurrentCount >= component.GetQuestData.GoalCount)
			{
				NewQuickQuestIcon.SetActive(true);
			}
		}
		else
		{
			component.Init(null);
		}
	}

	private void SetQuestQuickSlotData(object obj)
	{
		StartCoroutine(_SetQuestQuickSlotData(obj));
	}

	/// <summary>
	/// Waits two frames before refreshing; the argument must be a boxed bool. With true the list is
	/// rebuilt. With false the existing pages are refilled from the current list.
	/// </summary>
	private System.Collections.IEnumerator _SetQuestQuickSlotData(object obj)
	{
		yield return null;
		yield return null;
		// The icon is hidden first so that only the slot callbacks can show it again.
		NewQuickQuestIcon.SetActive(false);
		bool refreshList = (bool)obj;
		if (refreshList)
		{
			CreateQuestQuickSlotList(false);
		}
		else if (QuestQuickPaging != null)
		{
			QuestQuickPaging.NowCreate(ListQuestQuickSlot.Count);
		}
		SetNewMark();
	}

	/// <summary>
	/// Acts only when the slot holds a quest and its Center object is active. It hides the HUD and
	/// opens the quest panel on that quest's tab.
	/// </summary>
	private void OnClickQuestQuickSlot(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		QuestQuickSlot component = sender.GetComponent<QuestQuickSlot>();
		if (!(component == null) && component.GetQuestData != null && component.Center.activeSelf)
		{
			IngameHud_ClosePanelCheck();
			QuestPanel component2 = UIMgr.Open("Quest/QuestPanel").GetComponent<QuestPanel>();
			Hide();
			if (component2 != null)
			{
				component2.SetTab(component.GetQuestData.QuestId, component.GetQuestData.QuestType);
			}
		}
	}

	/// <summary>
	/// The open state is stored in PlayerPrefs under a key per character id and defaults to closed.
	/// It places the group at x 0 when closed and x 279 when open.
	/// </summary>
	private void InitQuickQustGroup()
	{
		IsQuestGroupOpen = (PlayerPrefs.GetInt(Immortal<NetData>.instance.MainUnit.nCuid + "_QuickQuestGroupOpen", 0) == 1);
		if (!IsQuestGroupOpen)
		{
			TweenQuestGroup.transform.localPosition = new Vector3(0f, 42.6f, 0f);
			QuestQuickArrowBtn.transform.localScale = new Vector3(-1f, 1f, 1f);
		}
		else
		{
			TweenQuestGroup.transform.localPosition = new Vector3(279f, 42.6f, 0f);
			QuestQuickArrowBtn.transform.localScale = new Vector3(1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Each toggle saves the new state under the same key that InitQuickQustGroup reads.
	/// </summary>
	private void SetQuestQuickPade()
	{
		if (IsQuestGroupOpen)
		{
			TweenQuestGroup.PlayForward();
			TweenQuestGroup.ResetToBeginning();
			QuestQuickArrowBtn.transform.localScale = new Vector3(1f, 1f, 1f);
			PlayerPrefs.SetInt(Immortal<NetData>.instance.MainUnit.nCuid + "_QuickQuestGroupOpen", 1);
		}
		else
		{
			TweenQuestGroup.PlayReverse();
			TweenQuestGroup.ResetToBeginning();
			QuestQuickArrowBtn.transform.localScale = new Vector3(-1f, 1f, 1f);
			PlayerPrefs.SetInt(Immortal<NetData>.instance.MainUnit.nCuid + "_QuickQuestGroupOpen", 0);
		}
	}

	private void OnClickQuestQuickOpen(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_slide", "UI", 1f);
		IsQuestGroupOpen = !IsQuestGroupOpen;
		SetQuestQuickPade();
		Immortal<TutorialMgr>.instance.TutorialComplete(0u, 101901);
	}

	/// <summary>
	/// The target panel gets SetTargetEnemyInfo as its SettingCallBack only when UIMgr returns an
	/// object.
	/// </summary>
	private void OnClickTargetEnemy(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		GameObject gameObject = UIMgr.Open("TargetEnemyPanel");
		if (gameObject != null)
		{
			TargetEnemyPanel component = gameObject.GetComponent<TargetEnemyPanel>();
			component.SettingCallBack = SetTargetEnemyInfo;
		}
	}
}
