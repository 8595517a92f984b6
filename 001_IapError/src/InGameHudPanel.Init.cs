using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class InGameHudPanel : UIBasePanel
{
	public override void Init()
	{
		base.Init();

		// Every visible HUD label set in this method is filled from the locale table by numeric
		// id; only the joystick button name and the buff detail title are set from literal
		// strings.
		BossSummonLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70035).title;

		// One loaded prefab is instantiated twice, once under each team parent. The two PartyGroup
		// instances are separate objects.
		GameObject goGroup_Party = Resources.Load("UI/PartyGroup/PartyGroup") as GameObject;
		_partyGroup_MyTeam = UIHelper.CreateChildObject<PartyGroup>(goGroup_MyTeamParent.gameObject, goGroup_Party);
		_partyGroup_Enemy = UIHelper.CreateChildObject<PartyGroup>(goGroup_EnemyTeamParent.gameObject, goGroup_Party);

		go_btn_Asset.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38024).title;
		go_btn_MainMenu.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38025).title;
		go_btn_Inven.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38001).title;
		go_btn_Store.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38010).title;
		go_btn_Mail.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38013).title;
		go_btn_Joystick.transform.FindChild("name").GetComponent<UILabel>().text = "조이스틱";
		goBuffDetailPanel.transform.FindChild("Title").GetComponent<UILabel>().text = "버프 상세정보";

		// LateInit has the same lazy creation guard. Whichever of the two runs first creates the
		// skill HUD, and the other skips it, so only one instance is parented under
		// IngameHud_SkillParent.
		if (ingameHud_Skill == null)
		{
			ingameHud_Skill = UIHelper.CreateChildObject<IngameHud_Skill>(IngameHud_SkillParent, IngameHud_SkillPref);
			ingameHud_Skill.transform.localScale = Vector3.one * 0.9f;
		}


		// Only the press event is wired on the joystick group. Movement handling lives in
		// OnJoystickPress, which gets both the press and the release.
		UIEventListener.Get(JoystickGroup).onPress = OnJoystickPress;

		#region QuickPotionSetiing
		// Each potion button stores its array index in UIParameter, so the shared UsePotion and
		// PressPotion handlers can tell which button fired. The labels are appended in button
		// order, so PotionCountLabel[i] matches PotionButton[i] as long as the list starts out
		// empty.
		for (int count = 0; count < PotionButton.Length; count++)
		{
			UIParameter.Get(PotionButton[count]).intValue = count;
			UIEventListener.Get(PotionButton[count]).onClick = UsePotion;
			UIEventListener.Get(PotionButton[count]).onPress = PressPotion;
			PotionCountLabel.Add(PotionButton[count].transform.FindChild("Label").GetComponent<UILabel>());
		}
        #endregion QuickPotionSetiing


		#region LogicQuickSlotSetting

		// All seven lookup arrays are sized from go_QuickSlotArray. The same index therefore
		// addresses a slot's root object, its Center and Lock children, and the sprites and label
		// found under Center.
		go_QuickSlotCenter = new GameObject[go_QuickSlotArray.Length];
		go_QuickslotLock = new GameObject[go_QuickSlotArray.Length];
		spr_QuickSlotIcon = new UISprite[go_QuickSlotArray.Length];
		spr_QuickSlotCoolTime = new UISprite[go_QuickSlotArray.Length];
		label_QuickSlotCnt = new UILabel[go_QuickSlotArray.Length];
		spr_QuickSlotPlus = new UISprite[go_QuickSlotArray.Length];
		spr_QuickSlotGradeIcon = new UISprite[go_QuickSlotArray.Length];

		for(int count = 0; count < go_QuickSlotArray.Length; count++)
		{
			// The slot index is stored in UIParameter for the same reason as the potion buttons:
			// OnClick_QuickSlot and callbackOnPress are shared by every slot.
			UIParameter.Get(go_QuickSlotArray[count]).intValue = count;
			UIEventListener.Get(go_QuickSlotArray[count]).onClick = OnClick_QuickSlot;
			UIEventListener.Get(go_QuickSlotArray[count]).onPress = callbackOnPress;
			go_QuickSlotCenter[count] = go_QuickSlotArray[count].transform.FindChild("Center").gameObject;
			go_QuickslotLock[count] = go_QuickSlotArray[count].transform.FindChild("Lock").gameObject;
			spr_QuickSlotIcon[count] = go_QuickSlotCenter[count].transform.FindChild("ItemIcon").GetComponent<UISprite>();
			spr_QuickSlotCoolTime[count] = go_QuickSlotCenter[count].transform.FindChild("QuickCoolTime").GetComponent<UISprite>();
			label_QuickSlotCnt[count] = go_QuickSlotCenter[count].transform.FindChild("CntLbl").GetComponent<UILabel>();
			spr_QuickSlotPlus[count] = go_QuickSlotCenter[count].transform.FindChild("Plus").GetComponent<UISprite>();
			spr_QuickSlotGradeIcon[count] = go_QuickSlotCenter[count].transform.FindChild("GradeIcon").GetComponent<UISprite>();
		}

		UIEventListener.Get(go_btn_QuickSlotEdit).onClick = OnClick_QuickSlotEdit;
		go_btn_QuickSlotEdit.transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70290).title;
		#endregion

		UIEventListener.Get(UserMacBtn).onClick = OnClick_UserMacPanel;
		UIEventListener.Get(AutoButton).onClick = (GameObject sender) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
			Immortal<TutorialMgr>.instance.TutorialComplete(0, 100301);

			// The auto flag lives on NetData, not on this panel. It is flipped first, and
			// SetAutoButton then redraws the button from the new value.
			Immortal<NetData>.instance.AutoGameMode = !Immortal<NetData>.instance.AutoGameMode;

			SetAutoButton();
		};

		UIEventListener.Get(AutoSetBtn).onClick = (GameObject sender) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

			// IngameHud_ClosePanelCheck runs before the auto battle panel opens. The panel is
			// configured only when UIMgr.Open returns an object that has an AutoBattlePanel;
			// LoadData is called before InitAllData.
			IngameHud_ClosePanelCheck();
			GameObject tempObj = UIMgr.Open("AutoBattlePanel");
			AutoBattlePanel _Panel = null;
			if (tempObj != null)
				_Panel = tempObj.GetComponent<AutoBattlePanel>();

			if (_Panel != null)
			{
				_Panel.LoadData();
				_Panel.InitAllData();
			}
		};

		UIEventListener.Get(BossSpawnButton).onClick = (GameObject sender) =>
		{
			BossSpawn();
		};

		UIEventListener.Get(CameraModeBtn).onClick = (GameObject sender) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
			// The manager's mode is incremented and then applied. The button caption is read back
			// from the manager afterwards, so it shows whatever mode the manager settled on.
			Immortal<CameraManager>.instance.CameraMode++;
			Immortal<CameraManager>.instance.SetCameraMode();
			CameraModeBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<CameraManager>.instance.GetCameraModeName();
		};

		UIEventListener.Get(MinimapBtn).onClick = (GameObject sender) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
			// In PROLOGUE and GOLD_DUNGEON the minimap never opens; a toast is shown instead. In
			// every other mode the button toggles the minimap panel according to isMinimapShowing.
			if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE || G_GameInfo.GameMode == GAME_MODE.GOLD_DUNGEON)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70295).title);
				return;
			}

			if (!isMinimapShowing)
            {
                IngameHud_ClosePanelCheck();
				UIMgr.Open("Minimap/MinimapPanel");
			}
			else
			{
				UIMgr.Close("Minimap/MinimapPanel");
			}
		};
        UIEventListener.Get(ChannelChangeBtn).onClick = (GameObject go) => {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

            // The channel change panel can only open in OPENSTAGE or TOWN. Any other mode gets a
            // toast instead.
            if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE || G_GameInfo.GameMode == GAME_MODE.TOWN)
            {
                UIMgr.Open("ChannelChange/ChannelChangePanel");
            }
            else
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70343).title);
                return;
            }
        };

		UIEventListener.Get(MainJobIcon.gameObject).onClick = OnClickVIP;
		UIEventListener.Get(PurchasePotionBtn).onClick = OnClickPurchasePotionBtn;
		UIEventListener.Get(goPurchasePotionClose).onClick = (GameObject go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
			// Closing the purchase popup clears IsPotionPurchasePopup as well as hiding its base
			// object.
			IsPotionPurchasePopup = false;
			PurchasePotionBase.SetActive(false);
		};

		UIEventListener.Get(EllaBlessBtn).onClick = OnClickEllaBless;
		UIEventListener.Get(HighEllaBlessBtn).onClick = OnClickHighEllaBless;
		UIEventListener.Get(UserInfoBtn).onClick = UserinfoClick;
		UIEventListener.Get(QuestQuickArrowBtn).onClick = OnClickQuestQuickOpen;
		UIEventListener.Get(TargetEnemy).onClick = OnClickTargetEnemy;
        
		SettingBtns();

		StaticLabelsSetting();
		
		InitSubMenu();

		UIEventListener.Get(PartyDetailBtn).onClick = OnClickPartyDetail;

		// The toggle writes the new state into PlayerPrefs before SetJoyStickBtn runs.
		// SetJoyStickBtn reads the state back from PlayerPrefs, so reversing the order would show
		// the old state. The key is per nickname: nickname + "_JoystickOnOff".
		UIEventListener.Get(go_btn_Joystick).onClick = (GameObject sender) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

			Immortal<NetData>.instance.IsJoystick = !Immortal<NetData>.instance.IsJoystick;
			if (Immortal<NetData>.instance.IsJoystick)
			{
				PlayerPrefs.SetInt(Immortal<NetData>.instance.MainNickName+"_JoystickOnOff", 1);
			}
			else
			{
				PlayerPrefs.SetInt(Immortal<NetData>.instance.MainNickName + "_JoystickOnOff", 0);
			}
			SetJoyStickBtn();
		};

		UIEventListener.Get(OpenBtn).onClick = OnClickOpenBtn;
		// The drop item widgets are built here, once per Init. ViewDropItemObjectUI only refills
		// the six widgets created by InitDropItemObjectUI.
		InitDropItemObjectUI();

		goInvenWeightDebuffLabel.transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70300).title;
	    goInvenWeightDebuffLabel.gameObject.SetActive(false);
		initAreaMonsterAlert();

		label_NextBossSpawnTime_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70330).title;
		label_NextEventBoxSpawnTime_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70392).title;

		initPVPCondition();

		//Potion 획득 제한 설정
        HpPotionLimitCount = Immortal<LowDataMgr>.instance.GetConfigValue("HpPotionNeedCount");
        SpeedPotionLimitCount = Immortal<LowDataMgr>.instance.GetConfigValue("SpeedPotionNeedCount");
        TransformationPotionLimitCount = Immortal<LowDataMgr>.instance.GetConfigValue("TranformPotionNeedCount");

		InitSingleStageTimeinfo();
		BossHpProgressInit();

		// Opening the auction panel also hides this HUD. Hide unsubscribes the chat callback that
		// LateInit added.
		UIEventListener.Get(AuctionButton).onClick = msg => {
			UIMgr.Open("MainAuctionPanel");
			Hide();
		};

		UIEventListener.Get(CharacterAwakeButton).onClick = msg =>
		{
			UIMgr.Open("CharAwakePanel");
		};
	}

	#region DropItemTooltip
    private void InitDropItemObjectUI()
	{
		// The list is cleared before rebuilding, so it holds at most the six widgets created
		// below. A widget is added only if its prefab instance has a DropItemObjectUI component.
		ListDropItemObjectUI.Clear();

		for (int i = 0; i < 6; i++)
		{
			GameObject goObject = (GameObject)GameObject.Instantiate(Resources.Load("UI/InGame/Contents/DropItemObjectUI"));

			if (goObject != null)
			{
				goObject.transform.parent = DropItemObjectBase;
				// The widgets are laid out right to left, 90 units apart. Slot 0 sits at x = 0 and
				// slot 5 at x = -450.
				goObject.transform.localPosition = new Vector3(i * -90, 0, 0);
				goObject.transform.localScale = Vector3.one;

				DropItemObjectUI _Panel = goObject.GetComponent<DropItemObjectUI>();
				if (_Panel != null)
				{
					ListDropItemObjectUI.Add(_Panel);
				}

				goObject.SetActive(false);
			}
		}

		if (_RewardInfoPanel == null)
		{
			GameObject RewardInfoPanelGo = (GameObject)GameObject.Instantiate(Resources.Load("UI/Etc/RewardInfoPanel"));
			RewardInfoPanelGo.transform.parent = DropItemInfoBase.transform;
			RewardInfoPanelGo.transform.localScale = Vector3.one;
			if (RewardInfoPanelGo != null)
			{
				_RewardInfoPanel = RewardInfoPanelGo.GetComponent<RewardInfoPanel>();
				_RewardInfoPanel.SetPosition(Vector3.zero);
			}
			_RewardInfoPanel.Hide();
		}
	}

	void ViewDropItemObjectUI(object param)
	{
		if (G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
		{
			DropItemObjectBase.gameObject.SetActive(true);
			List<NetData.DropItemObjectData> ListDrop = Immortal<NetData>.instance._dropItemObjectData.ListDropItemObjectData;

			// The shared NetData list is trimmed in place to its last six entries. For example,
			// with 8 entries the first 2 are removed.
			if (6 < ListDrop.Count)
			{
				ListDrop.RemoveRange(0, ListDrop.Count - 6);
			}

			// Entries are read from the end of the list. With 3 entries, widgets 0, 1 and 2 get
			// entries 2, 1 and 0, so the last entry lands in widget 0 at x = 0. Widgets 3 to 5
			// receive Init(null, null).
			int index = ListDrop.Count - 1;

			for (int i = 0; i < ListDropItemObjectUI.Count; i++)
			{
				if (index >= 0)
				{
					ListDropItemObjectUI[i].Init(ListDrop[index--], DropItemInfo);
				}
				else
				{
					ListDropItemObjectUI[i].Init(null, null);
				}
			}

		}
		else
		{
			DropItemObjectBase.gameObject.SetActive(false);
		}
	}

	void DropItemInfo(NetData.DropItemObjectData DropItemData, bool press)
	{
		// A press with data shows the reward info panel; a release, or null data, hides it. Equip
		// items are looked up in the equipment table and all other types in the item table. If the
		// lookup returns null, the panel is left as it was.
		if (press && DropItemData != null)
		{
			eItemType type = DropItemData.eType;
			switch (type)
			{
				case eItemType.Equip:
					{
						ItemLowData.EquipmentInfo LTinfo = Immortal<LowDataMgr>.instance.GetEquipmentData(DropItemData.Id);
						if (LTinfo != null)
						{
							_RewardInfoPanel.Show(LTinfo);
						}
					}
					break;
				default:
					{
						ItemLowData.DataInfo LTinfo = Immortal<LowDataMgr>.instance.GetItemData(DropItemData.Id);
						if (LTinfo != null)
						{
							_RewardInfoPanel.Show(LTinfo);
						}
					}
					break;
			}
		}
		else
		{
			_RewardInfoPanel.Hide();
		}
	}

    #endregion

    private void SetJoyStickBtn()
    {
		// If no value has been saved for this nickname, the default of 1 turns the joystick on.
		int state = PlayerPrefs.GetInt(Immortal<NetData>.instance.MainNickName + "_JoystickOnOff", 1);

		if (state == 1)
		{
			Immortal<NetData>.instance.IsJoystick = true;
		}
		else
		{
			Immortal<NetData>.instance.IsJoystick = false;
		}

		// In ARENA the joystick group stays hidden whatever the saved setting. The On sprite still
		// reflects the setting.
		JoystickGroup.SetActive(G_GameInfo.GameMode != GAME_MODE.ARENA && Immortal<NetData>.instance.IsJoystick);

		if (Immortal<NetData>.instance.IsJoystick)
		{
			go_btn_Joystick.transform.FindChild("On").GetComponent<UISprite>().spriteName = "icon_on";
		}
		else
		{
			go_btn_Joystick.transform.FindChild("On").GetComponent<UISprite>().spriteName = "icon_off";
		}
    }

	public override void LateInit()
	{
		base.LateInit();

		// Per entry state is reset here, not in Init, because LateInit runs each time the HUD is
		// set up for a scene.
		PrevExp = 0;
		PrevBattleMode = false;
		BattleModeSprite.spriteName = "icon_peace";
		BattleModeSprite.MakePixelPerfect();
		AutoEnterStageLabel.gameObject.SetActive(false);
		MyTakeTargetBase.SetActive(false);
		label_ServerName.text = Immortal<NetData>.instance.SelectServerInfo.strName;
		MainTargetBase.SetActive(false);

		EllaRateValue = Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessPercentRate");

		Immortal<NetData>.instance.AutoBattle.AllLoadData();		// Load[ SINGLE / MULTI ]

		SetMainJobIcon();
		UpdateUserInfoLabel();

		CreateQuestQuickSlotList(true);

		// The HUD may already exist from Init. The guard keeps it from being created twice, and it
		// guarantees the RefreshSkillSlots call at the end of LateInit has a target.
		if (ingameHud_Skill == null)
		{
			ingameHud_Skill = UIHelper.CreateChildObject<IngameHud_Skill>(IngameHud_SkillParent, IngameHud_SkillPref);
			ingameHud_Skill.transform.localScale = Vector3.one * 0.9f;
		}

		OwnerCtrl = Immortal<NetData>.instance.MainPlayerController;

        // The potion purchase popup is allowed in every mode except ABYSS, ARENA and
        // BLIZZARD_FIELD. Those same three modes also hide the main menu, store, inventory and
        // portal buttons further down.
        if(G_GameInfo.GameMode != GAME_MODE.ABYSS
           &&G_GameInfo.GameMode != GAME_MODE.ARENA
           &&G_GameInfo.GameMode != GAME_MODE.BLIZZARD_FIELD)
        {
            IsPotionPurchasePopup = true;
        }
        else
        {
            IsPotionPurchasePopup = false;
        }
        
        
		SetSlotData(true, null);

		

		PotionUpdate(null);
		SetAutoButton();
		CameraModeBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<CameraManager>.instance.GetCameraModeName();

		RewardGoldGroup.SetActive(G_GameInfo.GameMode == GAME_MODE.GOLD_DUNGEON);

		//Play Time 초기화
		InitPlayTime();
		LateInit_SingleStageTimeInfo();

		go_btn_MirrorCondition.SetActive(false);

		_STATE nowState = Immortal<SceneManagerCustom>.instance.CurrState();
		// The portal button is reused. In TOWN it shows the portal icon at 0.7 scale and the
		// storage button is visible. Elsewhere it shows the return icon at 0.8 scale and storage
		// is hidden. Outside TOWN, the mirror button appears only in GAME (off sprite) and
		// OPENSTAGE (on sprite).
		if (nowState == _STATE.TOWN)
		{			
			UISprite tempSprite = go_btn_Portal.transform.FindChild("icon").GetComponent<UISprite>();
			if(tempSprite != null)
			{
				tempSprite.spriteName = "btn_potal";
				tempSprite.MakePixelPerfect();
				tempSprite.transform.localScale = Vector3.one * 0.7f;
			}

			go_btn_Portal.transform.FindChild("name").GetComponent<UILabel>().text =Immortal<LowDataMgr>.instance.GetLocale(38012).title;
			go_btn_Storage.SetActive(true);
		}
		else
		{
            UISprite tempSprite = go_btn_Portal.transform.FindChild("icon").GetComponent<UISprite>();
            if (tempSprite != null)
            {
                tempSprite.spriteName = "return_btn";
                tempSprite.MakePixelPerfect();
                tempSprite.transform.localScale = Vector3.one * 0.8f;
            }
			go_btn_Portal.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(38022).title;
			go_btn_Storage.SetActive(false);

			if (nowState == _STATE.GAME)
			{
				go_btn_MirrorCondition.SetActive(true);
				go_btn_MirrorCondition.GetComponent<UISprite>().spriteName = "mirror_dungeon_off_btn";
				go_btn_MirrorCondition.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70131).title;
			}
			else if (nowState == _STATE.OPENSTAGE)
			{
				go_btn_MirrorCondition.SetActive(true);
				go_btn_MirrorCondition.GetComponent<UISprite>().spriteName = "mirror_dungeon_on_btn";
				go_btn_MirrorCondition.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70105).title;
			}
		}

		RefreshChat();
		// Each LateInit adds one chat subscription and each Hide removes one. The two calls have
		// to stay paired, or refreshChatMessage will run more than once per message.
		ChatMgr.callbackAddChatList += refreshChatMessage;
        
		setMinimapName();

		go_btn_MainMenu.SetActive(G_GameInfo.GameMode != GAME_MODE.ABYSS 
		                          && G_GameInfo.GameMode != GAME_MODE.ARENA 
		                          && G_GameInfo.GameMode != GAME_MODE.BLIZZARD_FIELD);
		
		go_btn_Store.SetActive(G_GameInfo.GameMode != GAME_MODE.ABYSS 
		                       && G_GameInfo.GameMode != GAME_MODE.ARENA 
		                       && G_GameInfo.GameMode != GAME_MODE.BLIZZARD_FIELD);
		
		go_btn_Inven.SetActive(G_GameInfo.GameMode != GAME_MODE.ABYSS 
		                       && G_GameInfo.GameMode != GAME_MODE.ARENA 
		                       && G_GameInfo.GameMode != GAME_MODE.BLIZZARD_FIELD);
		
		go_btn_Portal.SetActive(G_GameInfo.GameMode != GAME_MODE.ABYSS 
		                        && G_GameInfo.GameMode != GAME_MODE.ARENA 
		                        && G_GameInfo.GameMode != GAME_MODE.BLIZZARD_FIELD);

		// During the prologue, AutoButton visibility is left untouched here; SetPrologueModeUI
		// controls it by chapter. Outside the prologue it is hidden only in ABYSS and ARENA.
		if (!PrologueMgr.PrologueActive())
		{
			AutoButton.SetActive(G_GameInfo.GameMode != GAME_MODE.ABYSS 
			                     && G_GameInfo.GameMode != GAME_MODE.ARENA);
		}

		// The boss spawn button is only ever hidden here, in every mode other than SINGLE. Nothing
		// in this method turns it back on.
		if (G_GameInfo.GameMode != GAME_MODE.SINGLE)
		{
			BossSpawnButton.SetActive(false);
		}

		setMinimapBtnSpr(false);

		SetEllaBless();
		SetHighEllaBless();

		SetTargetEnemyInfo();

		SetUIShowOrHide();

		OnNewPersonMessage(null);
		OnMailUpdate(null);

		InitQuickQustGroup();
		setWeightDebuff(false);
		SetActiveBuffDetail(false);

		UpdataQuickSlotLockInfo(null);
		UpdateQuickSlotData(null);

        // The coroutine runs the post load sequence: menu collapse, tutorial, grow strong panel or
        // attendance. It starts after the synchronous setup, so it sees the state set above.
        StartCoroutine(_IsLoadHud());
		FadeSprite.gameObject.SetActive(false);
		OnBossSpawnPercent(null);

		goAreaMonsterAlertPanel.gameObject.SetActive(false);

		// Clearing these flags makes the boss and event box timer info be set up again for the new
		// scene.
		isFinishBossInfoSet = false;
		isFinishEventBoxInfoSet = false;

		SetNewMark();
		// The joystick is reset to centered and inactive, so a stick position from before the last
		// hide does not carry over.
		JoystickActive = false;

		StickObject.transform.localPosition = Vector3.zero;
		PrevJoystickPos = Vector3.zero;
		JoystickMoveCenter.transform.localPosition = Vector3.zero;

		ingameHud_Skill.RefreshSkillSlots();

		abyssMessageClear();
		if (_RewardInfoPanel != null)
		{
			_RewardInfoPanel.Hide();
		}

		OnTakeDamage(false);
		AuctionButton.SetActive(G_GameInfo.GameMode == GAME_MODE.TOWN);
	}

    IEnumerator _IsLoadHud()
    {
        // In TOWN this polls every frame until TownState.IsUILoad is true. Other modes pass
        // straight through to the fixed 0.1 second delays.
        while (G_GameInfo.GameMode == GAME_MODE.TOWN && !TownState.IsUILoad)
        {
            yield return null;
        }

        yield return new WaitForSeconds(0.1f);

        // In modes other than TOWN, PROLOGUE, SINGLE and OPENSTAGE the side menu is collapsed
        // after load.
        if (G_GameInfo.GameMode != GAME_MODE.TOWN && G_GameInfo.GameMode != GAME_MODE.PROLOGUE && G_GameInfo.GameMode != GAME_MODE.SINGLE && G_GameInfo.GameMode != GAME_MODE.OPENSTAGE)
        {
            changeMenuSwap(false);
        }

        yield return new WaitForSeconds(0.1f);

        // Outside the prologue, when TutorialCheck(80001019) is false, the menu and quest group
        // are collapsed and that tutorial is started; attendance is then skipped for this load.
        // Otherwise the grow strong panel takes priority over the new content alert and
        // attendance.
        if (!PrologueMgr.PrologueActive() && !TutorialMgr.TutorialCheck(80001019))
        {
            if (isMenuShow)
            {
                changeMenuSwap(false);
            }

            IsQuestGroupOpen = false;
            SetQuestQuickPade();

            TutorialMgr.Setup();
            Immortal<TutorialMgr>.instance.StartTutorial(80001019);
        }
        else if (IsGrowStrongPanel)
        {
            ShowGrowStrongPanel();
        } 
        else
        {
            UIMgr.CheckNewContentAlertPanel();

            StartCoroutine(_OnAttendance());

			OnGrowStrongShow(true);
        }
    }
    IEnumerator _OnAttendance()
    {
        yield return new WaitForSeconds(0.2f);

        // The attendance popup waits until no tutorial is active, checking every 0.1 seconds.
        while (TutorialMgr.TutorialActive)
        {
            
            yield return new WaitForSeconds(0.1f);
        }
        
        if (!TutorialMgr.TutorialActive)
        {
            // The loop ends only when isShowingEndpanel() is true and the mode is TOWN, SINGLE or
            // OPENSTAGE. In any other mode it keeps polling every frame.
            while (!Immortal<UIMgr>.instance.isShowingEndpanel() || (G_GameInfo.GameMode != GAME_MODE.TOWN && (G_GameInfo.GameMode != GAME_MODE.SINGLE && G_GameInfo.GameMode != GAME_MODE.OPENSTAGE)))
            {
                yield return null;
            }

            if (Immortal<NetData>.instance == null || Immortal<NetData>.instance.MainUnit == null)
            {
                yield break;
            }

			// The key is per character (nCuid). Only the day of the month is stored and compared,
			// so the event panel opens whenever today's number differs from the saved one. A
			// missing key reads as 0, which never equals a real day.
			string key = Immortal<NetData>.instance.MainUnit.nCuid + "_AttendanceCheckDay";
			int dayCheck = PlayerPrefs.GetInt(key, 0);

			if (dayCheck != System.DateTime.Now.Day)
			{
				UIMgr.Open("Event/EventPanel");
				PlayerPrefs.SetInt(key, System.DateTime.Now.Day);
			}
			else
			{
				if (G_GameInfo.GameMode == GAME_MODE.TOWN)
				{
                    // 패키지 구매 팝업
                    if (Immortal<UIMgr>.instance.Check_OpenAbleRecommendPackagePanel())
                    {
                    }
				}
			}
        }
    }

	void SetNewMark()
	{
		// One result drives both the quest new mark and the main menu new mark. PvP and guild
		// indicators are refreshed separately.
		bool tempBool = IsQuestNewMark();
		NewMarkQuest.SetActive(tempBool);
		NewMarkMainMenu.SetActive(tempBool);

		OnNewHudPvpInfoIcon(null);
		RefreshGuildMenuDot(null);
	}

	bool IsQuestNewMark()
	{
		bool NewMark = false;

		// The loop stops at the first quest that is neither Tutorial nor Repeat and has
		// CurrentCount >= GoalCount. For example, a Main quest at 5/5 returns true. An empty quest
		// list returns false.
		for(int i = 0; i < Immortal<NetData>.instance.QuestDatas.Count; i++)
		{
			if(Immortal<NetData>.instance.QuestDatas[i].QuestType != eQuestType.Tutorial &&
				Immortal<NetData>.instance.QuestDatas[i].QuestType != eQuestType.Repeat)
			{
				if(Immortal<NetData>.instance.QuestDatas[i].CurrentCount >= Immortal<NetData>.instance.QuestDatas[i].GoalCount)
				{
					NewMark = true;
					break;
				}
			}
		}

		return NewMark;
	}

	public override void Hide()
	{
		base.Hide();

		// This removes the chat subscription added in LateInit. The grow strong apply panel is
		// also closed if it is open, so it does not stay on screen over a hidden HUD.
		ChatMgr.callbackAddChatList -= refreshChatMessage;

		string growStrongPanelName = "DirectEquip/DirectEquip_ApplyPanel";
		GameObject tempGo = UIMgr.GetUI(growStrongPanelName);
		if (tempGo != null && tempGo.activeSelf)
		{
			tempGo.GetComponent<UIBasePanel>().Close();
		}
	}

	public void AnchorShow(bool show)
	{
		TopAnchor.SetActive(show);
		BottomAnchor.SetActive(show);
		LeftAnchor.SetActive(show);
		RightAnchor.SetActive(show);
	}

	public void SetPrologueModeUI(bool isPrologue = false)
	{
		// Outside the prologue every element is shown. Inside it, each element needs a minimum
		// chapter. For example, at chapter 4: PotionButton[2] shown (>0), joystick shown (>1),
		// auto shown (>3), PotionButton[0] and [1] hidden (need >6).
		PotionButton[2].SetActive((Immortal<PrologueMgr>.instance.NowChapter() > 0 && isPrologue) || !isPrologue);
		PotionButton[0].SetActive((Immortal<PrologueMgr>.instance.NowChapter() > 6 && isPrologue) || !isPrologue);
		JoystickGroup.SetActive((Immortal<PrologueMgr>.instance.NowChapter() > 1 && isPrologue) || !isPrologue);
		PotionButton[1].SetActive((Immortal<PrologueMgr>.instance.NowChapter() > 6 && isPrologue) || !isPrologue);
		AutoButton.SetActive((Immortal<PrologueMgr>.instance.NowChapter() > 3 && isPrologue) || !isPrologue);
	}
}
