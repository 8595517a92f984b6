/*
 * Drives a two-tab options screen. Init fills the localized labels and binds every button.
 * LateInit copies the shared GameDefine._GameOptionData flags into the panel's fields and redraws
 * all check marks, and each click handler writes one flag back. Most toggles keep a value of 1
 * (on, first button) or 2 (off, second button), parsed from the clicked button's name. Push, night
 * push and party invite instead go through MClient requests and redraw from the stored option data
 * in the reply callback. Some handlers cascade: turning effect sound off forces other-player sound
 * off, and turning HeightPerformence off forces shadows off.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using darkload_common_info;

/// <summary>
/// Init binds handlers and fills labels, and LateInit reloads state from the option data and hides
/// the guide and coupon sub-panels, so Init has to run first for the handlers to exist.
/// </summary>
public class OptionPanel : UIBasePanel
{
    /// <summary>
    /// Member order matters: SetTapGroup compares (int)eTapType with the TapGroup index, so Game
    /// must stay 0 and Info 1, and OnClickTapGroup parses a tab object's name into this enum.
    /// </summary>
    enum TapType { Game, Info};
    /// <summary>
    /// LateInit never resets this, so the last chosen tab stays selected for the life of this panel
    /// instance.
    /// </summary>
    TapType eTapType = TapType.Game;

	public GameObject GameRoot;
	public GameObject InfoRoot;

	/// <summary>
	/// Tooltip panel that is shown only while a question button is held down; its child GuideLbl
	/// receives the text.
	/// </summary>
	public GameObject GuidePanel;

	public GameObject InquireBtn;
	public GameObject CuponBtn;

	#region 추가된부분
	//닉네임 변경 버튼의 자식 UILabel 노드
	public UILabel label_btn_NickNameChange;
	#endregion
	public GameObject SelectUnitBtn;
	public GameObject LogoutBtn;
	public GameObject PrologueBtn;
	public GameObject TermBtn;
	public GameObject GoCafeBtn;
	public GameObject GameWithDrawBtn;

    public GameObject NightAlarmBtn;

	public GameObject CloseBtn;

	public GameObject EffectQuestionBtn;
	public GameObject ShadowQuestionBtn;
	public GameObject LowElectricQuestionBtn;
	public GameObject PartyInviteQuestionBtn;
	public GameObject spr_Question;
	public GameObject OtherPlayerSoundQuestionBtn;

	public GameObject RePaymentBtn;

	public GameObject LeaderPetQuestionBtn;
	public GameObject CriticalQuestionBtn;
	public GameObject CreateUserModelQuestionBtn;
	public GameObject OtherUserNameQuestionBtn;

	public UILabel TitleLbl;
	public UILabel label_PartyInviteTitle;
	public UILabel OtherPlayerSoundTitle;

	/// <summary>
	/// Tab buttons in TapType order; each must be named after a TapType member and own a
	/// SelectSprite child.
	/// </summary>
	public GameObject[] TapGroup;
	/// <summary>
	/// Each toggle array pairs the on button at index 0 with the off button at index 1. SetLabel
	/// uses [0] and [1] directly, so every array needs two entries, and each button needs "name"
	/// and "Check" children. For the handlers that parse names, removing "Btn" from a button's name
	/// must leave 1 or 2.
	/// </summary>
	public GameObject[] SfxSoundBtn;
	public GameObject[] BgSoundBtn;
	public GameObject[] PushAlarmBtn;
	public GameObject[] EffectBtn;
	public GameObject[] ShadowBtn;
	public GameObject[] LowElectricBtn;
	public GameObject[] PartyInviteBtn;
	public GameObject[] OtherPlayerSoundBtn;
	public GameObject[] LeaderPetBtn;
	public GameObject[] CriticalBtn;
	public GameObject[] CreateUserModelBtn;
	public GameObject[] OtherUserNameBtn;

	/// <summary>
	/// Each value field holds 1 for on or 2 for off, matching button index + 1; LateInit replaces
	/// these defaults from the option data.
	/// </summary>
	int SfxSoundValue = 1;
	int BgSoundValue = 1;
	int PushAlarmValue = 1;
	int EffectValue = 1;
	int ShadowValue = 1;
	int LowElectricValue = 1;
	int OtherPlayerSoundValue = 1;
	int LeaderPetValue = 1;
	int OtherUserNameValue = 1;
	int CriticalValue = 1;

	#region 추가된부분
	/// <summary>
	/// 내 유닛의 닉네임을 다시 정해주는 버튼의 GameObject
	/// </summary>
	public GameObject btn_NickNameChnage;
	#endregion

    /// <summary>
    /// Added by the inquiry button on each click and destroyed by CloseWebview.
    /// </summary>
    UniWebView _UniWebView;

    /// <summary>
    /// Ignores its argument and destroys the stored component; it returns true as the
    /// OnWebViewShouldClose handler it is attached to.
    /// </summary>
    bool CloseWebview(UniWebView webView)
    {

        if (_UniWebView != null)
            UnityEngine.Object.Destroy(_UniWebView);
        return true;
    }

    /// <summary>
    /// Polls the Return key every frame so pressing it removes an open web view; with none open,
    /// the null check inside CloseWebview makes this do nothing.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            CloseWebview(null);
        }
    }

	/// <summary>
	/// Uses the same 1/2 encoding as the other value fields, despite the Is prefix.
	/// </summary>
	int IsCreateUserModel = 1;

	public	UILabel SfxTitleLbl;
	public	UILabel BGTitleLbl;
	public	UILabel PushTitleLbl;
	public				UILabel EffectTitleLbl;
	public				UILabel ShadowTitleLbl;
	public				UILabel LowElectricTitleLbl;
	public				UILabel NickNameTitleLbl;
	public				UILabel GameVersionTitleLbl;
	public				UILabel AccountTitleLbl;
	public				UILabel NickNameLbl;
	public				UILabel GameVersionLbl;
	public				UILabel AccountLbl;
	public				UILabel PartyInvitePermit;
	public UILabel label_ConnectServerTitle;
	public UILabel label_ConnectServerValue;

	public			UILabel LeaderPetTitle;
	public			UILabel CriticalTitle;
	public			UILabel CreateUserModelTitle;
	public			UILabel OtherUserNameTitle;

    /// <summary>
    /// Kept as a bool rather than 1/2 because it is a single check button; SetPushState always
    /// sends it together with the push flag.
    /// </summary>
    bool IsNightAlarm = true;

	/// <summary>
	/// Coupon entry sub-panel; LateInit hides it and CuponBtn opens it.
	/// </summary>
	public GameObject CuponPanel;
	public GameObject CuponOkBtn;
	public GameObject CuponCloseBtn;
	public UILabel CuponTitleLbl;
	public UIInput InputCupon;

	/// <summary>
	/// Labels are filled before any handler is bound. Handlers are assigned with = rather than +=,
	/// so running Init again replaces them instead of stacking duplicates.
	/// </summary>
	public override void Init()
	{
		base.Init();
		SetLabel();

        // Plays the cancel sound and closes, then calls SetData on the shared option data that the
        // toggle handlers have been writing into while the panel was open.
        UIEventListener.Get(CloseBtn).onClick = (o) =>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0F);
			Close();
			GameDefine._GameOptionData.SetData();
        };

		for (int i = 0; i < TapGroup.Length; i++)
		{
			UIEventListener.Get(TapGroup[i]).onClick = OnClickTapGroup;
		}

		UIEventListener.Get(RePaymentBtn).onClick = (o) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
			Immortal<UIMgr>.instance.FixBilling();
		};
        
        UIEventListener.Get(InquireBtn).onClick = (o)=>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);

            // The URL below needs the selected server id, so without server info only a toast is
            // shown and no web view is created.
            if(Immortal<NetData>.instance.SelectServerInfo == null)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel("서버 정보가 없습니다");
                return;
            }
            // The indicator is hidden in OnLoadComplete whether or not the load succeeded, but the
            // view is shown only on success.
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            _UniWebView = this.gameObject.AddComponent<UniWebView>();
            _UniWebView.OnLoadComplete += delegate(UniWebView obj, bool success, string errorMessage)
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (success)
                {
                    _UniWebView.Show();
                }
            };
            _UniWebView.OnWebViewShouldClose += CloseWebview;
            // The query carries the account id, auth key, main nickname, game version and server
            // id. The nickname passes through Uri.EscapeDataString, so characters such as spaces
            // become percent escapes (a space turns into %20).
            _UniWebView.url = string.Format("http://203.0.113.10/?member_id={0}&auth_key={1}&character_name={2}&game_version={3}&server_idx={4}", Immortal<NetData>.instance.nAuid, Immortal<NetData>.instance.strAuthKey, Uri.EscapeDataString(Immortal<NetData>.instance.MainNickName), GameDefine.GameVersion, Immortal<NetData>.instance.SelectServerInfo.nId);
            _UniWebView.Load();
        };


		UIEventListener.Get(CuponBtn).onClick = (o) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
			// Coupons are refused during the prologue and when no main unit exists, and each case
			// shows its own localized toast.
			if (PrologueMgr.PrologueActive())
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
				return;
			}

			if (Immortal<NetData>.instance.MainUnit == null)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70421).title);
				return;
			}
			// The input is cleared on every opening, so a code typed earlier never carries over.
			CuponPanel.SetActive(true);
			CuponPanelLateInit();
		};

        UIEventListener.Get(TermBtn).onClick = (o) =>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
            String url = "http://community.example/ArticleList?menuid=33&boardtype=L";
            Application.OpenURL(url);
        };

        UIEventListener.Get(GoCafeBtn).onClick = (o) =>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
            String url = "http://community.example/cafe";
            Application.OpenURL(url);
        };

        UIEventListener.Get(GameWithDrawBtn).onClick=(o)=>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
            Immortal<UIMgr>.instance.ShowToastMessagePanel("개발중 입니다");
        };

        UIEventListener.Get(SelectUnitBtn).onClick = (o) =>
        {
            // Without a main unit the panel just closes; while the leader is in battle mode the
            // switch is refused with a toast.
            if(Immortal<NetData>.instance.MainUnit ==null)
            {
                Close();
                return;
            }
            if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.BattleMode())
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
                return;
            }

            // The page change is requested first, then DeleteData runs and the panel closes.
            UIMgr.GoSelectCharPage();
            UIMgr.DeleteData();
            Close();
        };

        UIEventListener.Get(LogoutBtn).onClick = (o) =>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0F);
			// Logout is blocked in battle mode, the same way character select is.
			if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.BattleMode())
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
				return;
			}

            // After GoogleLogout calls back, UI data, the network client and then the NetData
            // object are torn down in that order. The panel closes from the callback given to the
            // GO_LOGIN scene action.
            Immortal<MinNativeMgr>.instance.GoogleLogout((NativeData message) =>
            {
                UIMgr.DeleteData();
                Immortal<MClient>.instance.ClearClient();
                GameObject.DestroyImmediate(Immortal<NetData>.instance.gameObject);

                Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_LOGIN, () =>
                {
                    Close();
                });
            });
        };

        UIEventListener.Get(PrologueBtn).onClick = (o) =>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
			UIMgr.Open("Tutorial/ProloguePanel");
        };

		UIEventListener.Get(btn_NickNameChnage).onClick = OnClick_NickNameChange;


		for (int i = 0; i < SfxSoundBtn.Length; i++)
		{
			UIEventListener.Get(SfxSoundBtn[i]).onClick = OnClickSfxSound;
		}

		for (int i = 0; i < BgSoundBtn.Length; i++)
		{
			UIEventListener.Get(BgSoundBtn[i]).onClick = OnClickBgSound;
		}

		for (int i = 0; i < PushAlarmBtn.Length; i++)
		{
			UIEventListener.Get(PushAlarmBtn[i]).onClick = OnClickPushAlarmSound;
		}

        UIEventListener.Get(NightAlarmBtn).onClick = OnClickNightAlarm;

		for (int i = 0; i < EffectBtn.Length; i++)
		{
			UIEventListener.Get(EffectBtn[i]).onClick = OnClickEffect;
		}

		for (int i = 0; i < ShadowBtn.Length; i++)
		{
			UIEventListener.Get(ShadowBtn[i]).onClick = OnClickShadow;
		}

		for (int i = 0; i < LowElectricBtn.Length; i++)
		{
			UIEventListener.Get(LowElectricBtn[i]).onClick = OnClickLowElectric;
		}

		// Party-invite buttons store their array index in a UIParameter instead of relying on
		// names; OnClickPartyInvite reads 0 as allow and any other index as deny.
		for (int i = 0; i < PartyInviteBtn.Length; i++)
		{
			UIParameter.Get(PartyInviteBtn[i]).intValue	= i;
			
			UIEventListener.Get(PartyInviteBtn[i]).onClick = OnClickPartyInvite;
		}

		for (int i = 0; i < LeaderPetBtn.Length; i++)
		{
			UIEventListener.Get(LeaderPetBtn[i]).onClick = OnClickLeaderPet;
		}

		for (int i = 0; i < CriticalBtn.Length; i++)
		{
			UIEventListener.Get(CriticalBtn[i]).onClick = OnClickCritical;
		}

		for (int i = 0; i < OtherPlayerSoundBtn.Length; i++)
		{
			UIEventListener.Get(OtherPlayerSoundBtn[i]).onClick = OnClickOtherPlayerSound;
		}

		for (int i = 0; i < CreateUserModelBtn.Length; i++)
		{
			UIEventListener.Get(CreateUserModelBtn[i]).onClick = OnClickCreateUserModel;
		}

		for (int i = 0; i < OtherUserNameBtn.Length; i++)
		{
			UIEventListener.Get(OtherUserNameBtn[i]).onClick = OnClickOtherUserName;
		}

		
		// onPress fires with true on press and false on release, so the guide panel is visible
		// only while the button is held. The same localized desc is written on both edges.
		UIEventListener.Get(EffectQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40008).desc);
		};

		UIEventListener.Get(ShadowQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40009).desc);
		};
		
		UIEventListener.Get(LowElectricQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40010).desc);
		};

		UIEventListener.Get(PartyInviteQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(78049).desc);
		};

		UIEventListener.Get(spr_Question).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(78050).desc);
		};

		UIEventListener.Get(OtherPlayerSoundQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40021).desc);
		};

		UIEventListener.Get(CreateUserModelQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40026).desc);
		};

		UIEventListener.Get(LeaderPetQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40022).desc);
		};

		UIEventListener.Get(OtherUserNameQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40027).desc);
		};

		UIEventListener.Get(CriticalQuestionBtn).onPress = (GameObject sender, bool press) =>
		{
			GuidePanel.SetActive(press);
			SetGuidePanel(Immortal<LowDataMgr>.instance.GetLocale(40023).desc);
		};

		// Binds the coupon sub-panel's buttons once; its input is reset on each opening, not here.
		CuponPanelInit();
	}

	/// <summary>
	/// Maps each stored flag to 1 for true and 2 for false, then redraws every group. For example,
	/// UseShadow false gives ShadowValue 2, so only ShadowBtn[1] shows its check.
	/// </summary>
	public override void LateInit()
	{
		base.LateInit();

		SfxSoundValue = GameDefine._GameOptionData.UseSound ? 1 : 2;
		BgSoundValue = GameDefine._GameOptionData.UseBgm ? 1 : 2;
		PushAlarmValue = GameDefine._GameOptionData.Push ? 1 : 2;
		EffectValue = GameDefine._GameOptionData.UseEffect ? 1 : 2;
		ShadowValue = GameDefine._GameOptionData.UseShadow ? 1 : 2;
		LowElectricValue = GameDefine._GameOptionData.HeightPerformence ? 1 : 2;
		OtherPlayerSoundValue = GameDefine._GameOptionData.OtherPlayerSound ? 1 : 2;
		LeaderPetValue = GameDefine._GameOptionData.LeaderPet ? 1 : 2;
		CriticalValue = GameDefine._GameOptionData.Critical ? 1 : 2;
		IsCreateUserModel = GameDefine._GameOptionData.IsCreateUserModel ? 1 : 2;
		OtherUserNameValue = GameDefine._GameOptionData.IsOtherUserName ? 1 : 2;

        IsNightAlarm = GameDefine._GameOptionData.NightPush;

		GuidePanel.SetActive(false);
		SetTapGroup();
		ViewTapGroup();
		SetSfxSound();
		SetBgSound();
		SetPushAlarm();
		SetEffectBtn();
		SetShadowBtn();
		SetLowElectricBtn();
		SetPartyInviteBtn();
		SetOtherPlayerSoundBtn();

		// SetLeaderPetBtn and SetOtherUserNameBtn also update the player units in the scene, so
		// reloading the panel reapplies those two settings to units.
		SetLeaderPetBtn();
		SetCriticalBtn();
		SetCreateUserModelBtn();
		SetOtherUserNameBtn();

		CuponPanel.SetActive(false);
	}
	
	/// <summary>
	/// The tab is chosen by the clicked object's name, and Enum.Parse throws ArgumentException
	/// unless the name is exactly a TapType member. Clicking the current tab redraws nothing.
	/// </summary>
	void OnClickTapGroup(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		TapType eTemp = (TapType)Enum.Parse(typeof(TapType), sender.name);
		if (eTapType != eTemp)
		{
			eTapType = eTemp;
			SetTapGroup();
			ViewTapGroup();
		}
	}

	/// <summary>
	/// Shows SelectSprite only under the tab whose index equals the enum value; for example, Info
	/// (1) lights TapGroup[1].
	/// </summary>
	void SetTapGroup()
	{
		for (int i = 0; i < TapGroup.Length; i++)
		{
			if ((int)eTapType == i)
			{
				TapGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(true);				
			}
			else
			{
				TapGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(false);
			}
		}
	}

	void OnClickSfxSound(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		// Removing "Btn" from the name gives the value. For example, Btn2 becomes 2, so UseSound
		// becomes false and SfxSoundBtn[1] is checked. A name that does not parse as an int
		// changes nothing beyond the click sound.
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{
			SfxSoundValue = nTemp;
			SetSfxSound();
            GameDefine._GameOptionData.UseSound = SfxSoundValue == 1 ? true : false;
			// Turning effect sound off also forces other-player sound off, in both the panel and
			// the option data. Turning effect sound back on leaves other-player sound off until it
			// is chosen again.
			if (SfxSoundValue != 1)
			{
				OtherPlayerSoundValue = 2;
				SetOtherPlayerSoundBtn();
				GameDefine._GameOptionData.OtherPlayerSound = OtherPlayerSoundValue == 1 ? true : false;
			}
		}
	}

	/// <summary>
	/// Checks the button at index value - 1 and clears the others; a value outside 1..Length leaves
	/// every check cleared.
	/// </summary>
	void SetSfxSound()
	{
		for (int i = 0; i < SfxSoundBtn.Length; i++)
		{
			if (SfxSoundValue == i + 1)
			{
				SfxSoundBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				SfxSoundBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void OnClickBgSound(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{
			BgSoundValue = nTemp;
			SetBgSound();
			GameDefine._GameOptionData.UseBgm = BgSoundValue == 1 ? true : false;
		}
	}

	void SetBgSound()
	{
		for (int i = 0; i < BgSoundBtn.Length; i++)
		{
			if (BgSoundValue == i + 1)
			{
				BgSoundBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				BgSoundBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void OnClickPushAlarmSound(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{
			PushAlarmValue = nTemp;

			// The clicked value is sent together with the current night flag. The checks are
			// redrawn only in the callback, from the stored Push flag rather than the clicked
			// value, so nothing visibly changes until the reply arrives.
			Immortal<MClient>.instance.SetPushState(PushAlarmValue == 1 ? true : false, IsNightAlarm,
				(object message) =>
				{
					if (message is ResError)
					{
						return;
					}
					// Re-syncs PushAlarmValue with the stored flag, so a later night-alarm request
					// sends the confirmed push state.
					PushAlarmValue = GameDefine._GameOptionData.Push ? 1 : 2;
					SetPushAlarm();
				}
			);
            
		}
	}

	/// <summary>
	/// Draws from _GameOptionData.Push, not PushAlarmValue, so the two push buttons show the stored
	/// flag as opposites; PushAlarmBtn needs at least two entries.
	/// </summary>
	void SetPushAlarm()
	{
        PushAlarmBtn[0].transform.FindChild("Check").gameObject.SetActive(GameDefine._GameOptionData.Push);
        PushAlarmBtn[1].transform.FindChild("Check").gameObject.SetActive(!GameDefine._GameOptionData.Push);
        NightAlarmBtn.transform.FindChild("Check").gameObject.SetActive(IsNightAlarm);
	}

    void OnClickNightAlarm(GameObject sender)
    {
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
        // The flip happens before the request so the new value is what gets sent; after a reply
        // without error, the field is re-read from NightPush.
        IsNightAlarm = !IsNightAlarm;

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.SetPushState(PushAlarmValue == 1 ? true : false, IsNightAlarm,
            (object message) =>
            {
				// The indicator is hidden before the error check, so it clears on both failure and
				// success.
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is ResError)
                {
                    return;
                }
                IsNightAlarm = GameDefine._GameOptionData.NightPush;
                SetPushAlarm();
            }
        );
    }
	
	void ViewTapGroup()
	{
		// Both roots are hidden first so that only the root matching the current tab ends up
		// active.
		GameRoot.SetActive(false);
		InfoRoot.SetActive(false);

		switch (eTapType)
		{
			case TapType.Game:
				GameRoot.SetActive(true);
			break;
			case TapType.Info:
				InfoRoot.SetActive(true);
			break;
		}
	}

	void OnClickEffect(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{
			EffectValue = nTemp;
			SetEffectBtn();
			GameDefine._GameOptionData.UseEffect = EffectValue == 1 ? true : false;
		}
	}

	void SetEffectBtn()
	{
		for (int i = 0; i < EffectBtn.Length; i++)
		{
			if (EffectValue == i + 1)
			{
				EffectBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				EffectBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void OnClickShadow(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{	
			ShadowValue = nTemp;
			// Shadows can be turned on only while HeightPerformence is true. Otherwise a toast
			// appears and ShadowValue is put back to 2 before returning, so neither the check
			// marks nor UseShadow change.
			if (ShadowValue == 1 && !GameDefine._GameOptionData.HeightPerformence)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(40009).title);
				ShadowValue = 2;
				return;				
			}
			SetShadowBtn();
			GameDefine._GameOptionData.UseShadow = ShadowValue == 1 ? true : false;
		}
	}

	void SetShadowBtn()
	{
		for (int i = 0; i < ShadowBtn.Length; i++)
		{
			if (ShadowValue == i + 1)
			{
				ShadowBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				ShadowBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void OnClickLowElectric(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{	
			LowElectricValue = nTemp;
			SetLowElectricBtn();
			GameDefine._GameOptionData.HeightPerformence = LowElectricValue == 1 ? true : false;

			// Storing HeightPerformence false forces shadows off in the panel and in the option
			// data.
			if (!GameDefine._GameOptionData.HeightPerformence)
			{
				ShadowValue = 2;
				SetShadowBtn();
				GameDefine._GameOptionData.UseShadow = ShadowValue == 1 ? true : false;
			}
			else
			{
				// Null units and units in the Dying state are skipped, and so are units without a
				// Shadow object.
				for (int i = 0; i < Immortal<CharacterMgr>.instance.AllUnits.Count; i++)
				{
					if (Immortal<CharacterMgr>.instance.AllUnits[i] == null)
					{
						continue;
					}

					if (Immortal<CharacterMgr>.instance.AllUnits[i].fsm.Current_State == UnitState.Dying)
					{
						continue;
					}

					if (Immortal<CharacterMgr>.instance.AllUnits[i].Shadow != null)
					{
						// This branch runs only when HeightPerformence is true, so the expression
						// reduces to !UseShadow. For example, UseShadow true deactivates the
						// Shadow object, and false activates it.
						Immortal<CharacterMgr>.instance.AllUnits[i].Shadow.SetActive(!GameDefine._GameOptionData.HeightPerformence || !GameDefine._GameOptionData.UseShadow);
					}
				}
			}
		}
	}

	void SetLowElectricBtn()
	{
		for (int i = 0; i < LowElectricBtn.Length; i++)
		{
			if (LowElectricValue == i + 1)
			{
				LowElectricBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				LowElectricBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void OnClickPartyInvite(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		// Needs a main unit; otherwise it shows the same localized toast used by the coupon and
		// nickname actions.
		if (Immortal<NetData>.instance.MainUnit == null)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70421).title);
			return;
		}

		// Index stored by Init: 0 gives true (allow) and 1 gives false.
		int btnNum = UIParameter.Get(go).intValue;
		
		bool bOption = btnNum == 0 ? true : false;

        if (btnNum == 0)
        {
			bOption = true;
        }
        else
        {
            bOption = false;
        }

		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.PartyInvitationOption(bOption,
			(object message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is ResError)
				{
					return;
				}
				// This method never writes PartyInvitePermit itself; the redraw shows whatever the
				// option data holds after a reply without error.
				SetPartyInviteBtn();
			}
		);
	}

	void SetPartyInviteBtn()
	{
        // Like SetPushAlarm, this draws straight from the option data: index 0 is checked when the
        // flag is true and index 1 otherwise.
        bool state = GameDefine._GameOptionData.PartyInvitePermit;

        PartyInviteBtn[0].transform.FindChild("Check").gameObject.SetActive(state);
        PartyInviteBtn[1].transform.FindChild("Check").gameObject.SetActive(!state);
	}

	void OnClickOtherPlayerSound(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{	
			// Unlike the effect-sound handler, this does not check UseSound, so other-player sound
			// can be turned on while effect sound is off.
			OtherPlayerSoundValue = nTemp;
			SetOtherPlayerSoundBtn();
			GameDefine._GameOptionData.OtherPlayerSound = OtherPlayerSoundValue == 1 ? true : false;
		}
	}

	void SetOtherPlayerSoundBtn()
	{
		for (int i = 0; i < OtherPlayerSoundBtn.Length; i++)
		{
			if (OtherPlayerSoundValue == i + 1)
			{
				OtherPlayerSoundBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				OtherPlayerSoundBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void OnClickCreateUserModel(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{	
			IsCreateUserModel = nTemp;
			GameDefine._GameOptionData.IsCreateUserModel = IsCreateUserModel == 1 ? true : false;
			SetCreateUserModelBtn();
		}
	}

	void SetCreateUserModelBtn()
	{
		for (int i = 0; i < CreateUserModelBtn.Length; i++)
		{
			if (IsCreateUserModel == i + 1)
			{
				CreateUserModelBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				CreateUserModelBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void OnClickLeaderPet(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{	
			LeaderPetValue = nTemp;
			// The option is written before the redraw, so the ShowLeaderPet calls inside
			// SetLeaderPetBtn run after the flag has changed.
			GameDefine._GameOptionData.LeaderPet = LeaderPetValue == 1 ? true : false;
			SetLeaderPetBtn();
		}
	}

	void SetLeaderPetBtn()
	{
		for (int i = 0; i < LeaderPetBtn.Length; i++)
		{
			if (LeaderPetValue == i + 1)
			{
				LeaderPetBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				LeaderPetBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
		// Reads the Pc list with the dictionary indexer, which throws KeyNotFoundException if no
		// Pc entry exists; ShowLeaderPet is called on each listed unit.
		List<Unit> list = Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Pc];
		for (int i = 0; i < list.Count; i++)
		{
			list[i].ShowLeaderPet();
		}
	}

	void OnClickOtherUserName(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{	
			OtherUserNameValue = nTemp;
			// Written before SetOtherUserNameBtn because that method passes this flag to the
			// units.
			GameDefine._GameOptionData.IsOtherUserName = OtherUserNameValue == 1 ? true : false;
			SetOtherUserNameBtn();
		}
	}

	void SetOtherUserNameBtn()
	{
		for (int i = 0; i < OtherUserNameBtn.Length; i++)
		{
			if (OtherUserNameValue == i + 1)
			{
				OtherUserNameBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				OtherUserNameBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}

		List<Unit> list = Immortal<CharacterMgr>.instance.TypeUnitDic[eUnitType.Pc];
		for (int i = 0; i < list.Count; i++)
		{
			// The main unit is skipped, so this option turns only other players' name and
			// guild-name labels on or off.
			if (!list[i].IsMain)
			{
				list[i].SetNameAndGuildNameOnOff(GameDefine._GameOptionData.IsOtherUserName);
			}
		}
	}

	void OnClickCritical(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		int nTemp = 0;
		if (int.TryParse(sender.name.Replace("Btn", string.Empty), out nTemp))
		{	
			CriticalValue = nTemp;
			GameDefine._GameOptionData.Critical = CriticalValue == 1 ? true : false;
			SetCriticalBtn();
		}
	}

	void SetCriticalBtn()
	{
		for (int i = 0; i < CriticalBtn.Length; i++)
		{
			if (CriticalValue == i + 1)
			{
				CriticalBtn[i].transform.FindChild("Check").gameObject.SetActive(true);
			}
			else
			{
				CriticalBtn[i].transform.FindChild("Check").gameObject.SetActive(false);
			}
		}
	}

	void SetGuidePanel(string str)
	{
		// Looks up GuideLbl on each call; when it has no UILabel component, the text is skipped.
		UILabel lbl = GuidePanel.transform.FindChild("GuideLbl").GetComponent<UILabel>();

		if (lbl != null)
		{
			lbl.text = str;
		}
	}

	void SetLabel()
	{
		// Captions come from the title field of localized entries fetched by numeric id. Several
		// ids are shared; for example, one entry labels the on button of most toggles.
		TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(38020).title;

		SelectUnitBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40014).title;
		RePaymentBtn.transform.FindChild("label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(60139).title;
		
		SfxTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(40005).title;
		SfxSoundBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		SfxSoundBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		BGTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(40006).title;
		BgSoundBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		BgSoundBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		PushTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(40007).title;
		PushAlarmBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		PushAlarmBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		NightAlarmBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40011).title;

		EffectTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(40008).title;
		EffectBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		EffectBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		ShadowTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(40009).title;
		ShadowBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		ShadowBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		LowElectricTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(40010).title;
		LowElectricBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40017).title;
		LowElectricBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40016).title;

		PartyInvitePermit.text = Immortal<LowDataMgr>.instance.GetLocale(78050).title;
		PartyInviteBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		PartyInviteBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		CreateUserModelTitle.text = Immortal<LowDataMgr>.instance.GetLocale(40026).title;
		CreateUserModelBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40028).title;
		CreateUserModelBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		OtherUserNameTitle.text = Immortal<LowDataMgr>.instance.GetLocale(40027).title;
		OtherUserNameBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40028).title;
		OtherUserNameBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		LeaderPetTitle.text = Immortal<LowDataMgr>.instance.GetLocale(40022).title;
		LeaderPetBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		LeaderPetBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		CriticalTitle.text = Immortal<LowDataMgr>.instance.GetLocale(40023).title;
		CriticalBtn[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40001).title;
		CriticalBtn[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40002).title;

		OtherPlayerSoundTitle.text = Immortal<LowDataMgr>.instance.GetLocale(40021).title;
		// The nickname and version captions get " : " appended so that the value labels read after
		// them.
		NickNameTitleLbl.text = string.Format("{0} : ", Immortal<LowDataMgr>.instance.GetLocale(70238).title);
		NickNameLbl.text = Immortal<NetData>.instance.MainNickName;
		GameVersionTitleLbl.text = string.Format("{0} : ", Immortal<LowDataMgr>.instance.GetLocale(70239).title);
		GameVersionLbl.text = GameDefine.GameVersion;
		// The account fields are blanked, and only in GameDefine.TestMode are they filled with the
		// LoginID stored in PlayerPrefs.
		AccountTitleLbl.text = string.Empty;
		AccountLbl.text = string.Empty;

		if (GameDefine.TestMode)
		{
			AccountTitleLbl.text = string.Format("{0} : ", Immortal<LowDataMgr>.instance.GetLocale(40004).title);
			AccountLbl.text = PlayerPrefs.GetString("LoginID");
		}

		label_ConnectServerTitle.text = "접속서버 :";
		// strName is read without a null check, so Init expects SelectServerInfo to be set
		// already.
		label_ConnectServerValue.text = Immortal<NetData>.instance.SelectServerInfo.strName;

		InquireBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40012).title;
		CuponBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40013).title;
		LogoutBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40015).title;
		PrologueBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70399).title;

		label_PartyInviteTitle.text = Immortal<LowDataMgr>.instance.GetLocale(78050).title;
		TermBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40018).title;
		GoCafeBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40019).title;
		GameWithDrawBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40020).title;
		label_btn_NickNameChange.text = Immortal<LowDataMgr>.instance.GetLocale(70359).title;
	}

	/// <summary>
	/// 닉네임 변경 패널을 연다
	/// </summary>
	/// <param name="go"></param>
	void OnClick_NickNameChange(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		// With no main unit the nickname panel is not opened, and a toast explains why.
		if (Immortal<NetData>.instance.MainUnit == null)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70421).title);
			return;
		}
		UIMgr.Open("Administer/NickNameChangePanel");//닉네임
	}

	/// <summary>
	/// Runs once from Init. The close button only hides the sub-panel; any typed code stays until
	/// CuponPanelLateInit clears it on the next opening.
	/// </summary>
	void CuponPanelInit()
	{
		CuponTitleLbl.text = "쿠폰 등록";
		UIEventListener.Get(CuponCloseBtn).onClick = (o) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0F);
			CuponPanel.SetActive(false);
		};

		UIEventListener.Get(CuponOkBtn).onClick = OnClickCuponOk;
	}

	void CuponPanelLateInit()
	{
		InputCupon.value = string.Empty;
	}

	void OnClickCuponOk(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0F);
		// A null or empty code shows a toast and sends nothing to the server.
		if (!string.IsNullOrEmpty(InputCupon.value))
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			Immortal<MClient>.instance.UseCoupon(InputCupon.value, (object message) =>
			{
				// The indicator is hidden before the result is checked. Three NetError values map
				// to their own toasts, and any other error just returns. Any error leaves the
				// sub-panel open for another try, and only success hides it.
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is ResError)
				{
					switch ((message as ResError).eError)
					{
						case NetError.NOT_EXIST:
							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70401).title);
							break;
						case NetError.AlreadyUseCoupon:
							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70402).title);
							break;
						case NetError.CantUseCoupon:
							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70403).title);
							break;
					}

					return;
				}

				CuponPanel.SetActive(false);
			});
		}
		else
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70404).title);
		}
	}
}
