/*
 * A character-creation panel where the player picks one of three classes, sees a preview model
 * with an intro effect, reads class, job and skill info, and submits a nickname. Init wires the
 * buttons and class icons and builds the unit board once. LateInit hides the loading panel, resets
 * to the swordman class and builds the model and info. A class click parses the button's name into
 * a class, then rebuilds through CreateUnit and SetLeftInfo. The create button runs a chain of
 * name checks, asks for confirmation and sends CreateCharacter; success, Back and Prev all close
 * the panel and open SelectUnitPanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Select class panel.
/// </summary>
public class SelectClassPanel : UIBasePanel
{
	#region Variables

	public GameObject BackBtn = null;
	public GameObject CreateBtn = null;

	public GameObject RightJob1;
	public GameObject RightJob2;

	/// <summary>
	/// Class buttons whose GameObject names must parse as 1, 2 or 3; each needs "Icon" and
	/// "SelectIcon" children.
	/// </summary>
	public GameObject[] UnitGroup;
    /// <summary>
    /// Each entry needs "Icon", "SkillNameLbl" and "SkillGuideLbl" children and is filled in order
    /// from the class skill list.
    /// </summary>
    public GameObject[] SkillGroup;

	public UIInput InputNickName;
	public UILabel  ClassGuideLbl;
	public UILabel  TransferInfoLbl;
	public UILabel  ClassNameLbl;
	public UISprite ClassIcon;

	/// <summary>
	/// The eUnitSubType value of the current class, used for unit data, locale lookups and skills,
	/// and sent with CreateCharacter.
	/// </summary>
	UInt16 SelectClassId;
	UIUnitBoard uiUnitBoard = null;
    static System.Action cdg;

    /// <summary>
    /// Set in the CreateUnit model callback. callbackUnitTouch uses strEffectName plus "(Clone)" to
    /// find the spawned intro effect.
    /// </summary>
    string strModelName;
    string strEffectName;
    string strEffectPath;

    /// <summary>
    /// Bounds passed to StrCheck_CharCnt and inserted as {0} and {1} into the wrong-length message.
    /// </summary>
    private uint nCharName_Min = 1;
    private uint nCharName_Max = 8;

	#endregion
	
	#region Init

	public override void Init ()
    {
		base.Init();

		// Checks run in a fixed order; the first failing one shows its toast and returns, and only
		// a name that passes all of them reaches the confirmation popup.
		UIEventListener.Get( CreateBtn ).onClick = (sender) => 
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f );

            string strInputValue = InputNickName.value;
            string strToastMsg = string.Empty;
            if (string.IsNullOrEmpty(strInputValue))
            {
                strToastMsg = Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_Empty).title;
                Immortal<UIMgr>.instance.ShowToastMessagePanel(strToastMsg);
                return;
            }

            if (!UIHelper.StrCheck_CharCnt(strInputValue, nCharName_Min, nCharName_Max))
            {
                strToastMsg = string.Format( Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_WrongCnt).title, nCharName_Min, nCharName_Max );
                Immortal<UIMgr>.instance.ShowToastMessagePanel(strToastMsg);
                return;
            }

            if (UIHelper.StrCheck_Empty(strInputValue))
            {
                strToastMsg = string.Format( Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_VacantStr).title );
                Immortal<UIMgr>.instance.ShowToastMessagePanel(strToastMsg);
                return;
            }

            if (UIHelper.strCheck_SC(strInputValue))
            {
                strToastMsg = string.Format( Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_SpecialStr).title );
                Immortal<UIMgr>.instance.ShowToastMessagePanel(strToastMsg);
                return;
            }

			// StrCheck_Ban returns the offending text, or an empty string when none matches; that
			// text is inserted into the message.
			string strbanname = UIHelper.StrCheck_Ban(strInputValue);
			if (!string.IsNullOrEmpty(strbanname))
			{
				strToastMsg = string.Format( Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_BadNameForm).title, strbanname );
				Immortal<UIMgr>.instance.ShowToastMessagePanel(strToastMsg);
				return;
			}

            // 욕설 필터
            if( !UIHelper.IsNickName(strInputValue) || !UIHelper.IsNickName_Hangle(strInputValue) )
            {
                strToastMsg = Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_ErrorFilter).title;
                Immortal<UIMgr>.instance.ShowToastMessagePanel(strToastMsg);
                return;
            }

            // Confirming sends the request with the name captured above, so later edits to the
            // input field do not change what is sent. Cancelling does nothing.
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_AskCreate).title, 
                () =>
                {
                    // The indicator stays up until the response arrives and is hidden first,
                    // whatever the result.
                    Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                    Immortal<MClient>.instance.CreateCharacter(SelectClassId, strInputValue, (message) =>
                        {
                            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

							// Any ResError response counts as failure. DuplicateNickName gets its
							// own popup; other codes are appended by name to a generic message.
							if(message is darkload_common_info.ResError) 
                            {
                                //캐릭터 이름이 이미 사용중인 경우
                                if(((darkload_common_info.ResError)message).eError == darkload_common_info.NetError.DuplicateNickName)
                                {
                                    UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_ErrorExist).title, ()=>{}, null, string.Empty, string.Empty, false, true );
                                }
                                else
                                { 
                                    UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_ErrorOthers).title + " : " + ((darkload_common_info.ResError)message).eError.ToString(), ()=>{},null, string.Empty, string.Empty, false, true );
                                }
                            }
							else 
                            {
                                //패널 닫고 캐릭터 선택창으로
								Close();
                                UIMgr.Open("SelectUnitPanel");
							}
							return;
						});
					return;
				} /*okFunc*/, 
                ()=>{ return; } /*cancleFunc*/, 
                Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_ConfirmName).title, Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.OK).title  /*ok*/, false, true );

                return;
			};

		UIEventListener.Get( BackBtn ).onClick = ( sender ) =>
        {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f );
            Close();
            UIMgr.Open("SelectUnitPanel");
			return;
		};

		// All class buttons share one handler, which tells the classes apart by the sender's name.
		for (int i = 0; i < UnitGroup.Length; i++)
        {
			UIEventListener.Get( UnitGroup[i] ).onClick = OnClickSelectClass;
        }

		// Built only once, so calling Init again does not create a second board; it is parented to
		// this panel at z 10.
		if (uiUnitBoard == null)
        {
			uiUnitBoard = ((GameObject)Instantiate(Resources.Load("UI/UIUnitBoard/UIUnitBoard"))).GetComponent<UIUnitBoard>();               // 생성
            // Touching the model hides the intro effect.
            uiUnitBoard.unitTouchCallback = callbackUnitTouch;

			uiUnitBoard.transform.parent = base.transform;
			uiUnitBoard.transform.localScale = Vector3.one;
			uiUnitBoard.transform.localPosition = new Vector3(0.0f, 0.0f, 10.0f);
			uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Center, false);
        }

		// Set replaces any existing delegates on these events with the empty handlers below.
		EventDelegate.Set(InputNickName.onSubmit, OnSubmit);
		EventDelegate.Set(InputNickName.onChange, OnChange);
	}
	#endregion
	
	#region prev/next panel
	/// <summary>
	/// Back navigation returns to SelectUnitPanel, the same as BackBtn.
	/// </summary>
	public override PrevReturnType Prev ()
    {
        Close();
        UIMgr.Open("SelectUnitPanel" );
        return PrevReturnType.Not;
	}
	#endregion

    public void OnSubmit()
    {
    }

    public void OnChange()
    {
    }

	#region LateInit
	public override void LateInit ()
    {
		base.LateInit();

		// 로딩패널 감추기
        GameObject loadingPanel = UIMgr.GetUI("StartLoadingPanel");
        if (loadingPanel != null)
        {
            loadingPanel.SetActive(false);
        }

		// Each LateInit resets the class to swordman and clears the name field.
		SelectClassId = (UInt16)eUnitSubType.ST_SWORDMAN;                                                   // 기본 클래스: 소드맨

		InputNickName.value = string.Empty;

		switch(SelectClassId)
		{
		case (UInt16)eUnitSubType.ST_SWORDMAN:
			Immortal<SoundHelper>.instance.PlaySound("swordman_01_newcharacter01", "UI", 1f );
			break;
		case (UInt16)eUnitSubType.ST_ARCHER:
			Immortal<SoundHelper>.instance.PlaySound("archer_01_newcharacter01", "UI", 1f );
			break;
		case (UInt16)eUnitSubType.ST_MAGICIAN:
			Immortal<SoundHelper>.instance.PlaySound("magician_01_newcharacter01", "UI", 1f );
			break;
		}

		// The model is built before the info, and the two are rebuilt together on every class
		// change.
		CreateUnit();
		SetLeftInfo();
	}
    #endregion

    #region select Class
	void OnClickSelectClass(GameObject sender)
    {
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f );

		// Every button is reset to unselected (Icon shown, SelectIcon hidden, x = 0) before the
		// sender is checked. A sender whose name is not a number leaves all of them unselected.
		for (int i = 0; i < UnitGroup.Length; i++)
        {
			UnitGroup[i].transform.FindChild("Icon").gameObject.SetActive( true );
			UnitGroup[i].transform.FindChild("SelectIcon").gameObject.SetActive( false );
			UnitGroup[i].transform.localPosition = new Vector3(0.0f, UnitGroup[i].transform.localPosition.y, UnitGroup[i].transform.localPosition.z);
		}

		UInt16 nClassId = 0;
		if (UInt16.TryParse(sender.name, out nClassId))
        {
			sender.transform.FindChild("Icon").gameObject.SetActive( false );
			sender.transform.FindChild("SelectIcon").gameObject.SetActive( true );
			// The selected button is pushed 50 units right and shows its SelectIcon.
			sender.transform.localPosition = new Vector3(50.0f, sender.transform.localPosition.y, sender.transform.localPosition.z);

            // Stops the previous class voice before the new one plays.
            Immortal<SoundHelper>.instance.StopSound();
			// Names 1, 2 and 3 map to swordman, archer and magician; any other number keeps the
			// previous SelectClassId.
			switch(nClassId)
			{
			case 1:         // 소드맨
                SelectClassId = (UInt16)eUnitSubType.ST_SWORDMAN;
				Immortal<SoundHelper>.instance.PlaySound("swordman_01_newcharacter01", "UI", 1f );
				break;
			case 2:         // 아처
                SelectClassId = (UInt16)eUnitSubType.ST_ARCHER;
				Immortal<SoundHelper>.instance.PlaySound("archer_01_newcharacter01", "UI", 1f );
				break;
			case 3:         // 매지션
                SelectClassId = (UInt16)eUnitSubType.ST_MAGICIAN;
				Immortal<SoundHelper>.instance.PlaySound("magician_01_newcharacter01", "UI", 1f );
				break;
			}

			if (SelectClassId > 0)
            {
				CreateUnit();
				SetLeftInfo();
			}
		}
	}
	#endregion
	
	#region create model (cloth)
	void CreateUnit()
    {
		// With no unit data for the class, no model is built and strEffectName keeps its previous
		// value.
		CharacterLowData.BaseDataInfo unitData = Immortal<LowDataMgr>.instance.GetUnitData(SelectClassId);
		if (unitData != null)
        {
            uiUnitBoard.CreateUnitModel(unitData.resourceId, 0, 0, false, (model) =>
            {
                Animation myAni = model.GetComponent<Animation>();
                // Strips the instance suffix; for example a model named "Hero(Clone)" gives
                // strModelName "Hero", strEffectName "Hero_intro_01" and strEffectPath
                // "Effect/_NPC/Hero/Hero_intro_01".
                strModelName = model.name.EndsWith("(Clone)") ? model.name.Substring(0, model.name.Length - "(Clone)".Length) : model.name;
                strEffectName = string.Format("{0}_intro_01", strModelName);
                strEffectPath = string.Format("Effect/_NPC/{0}/{1}", strModelName, strEffectName);
                // Destroys an intro effect already attached to this model, so rebuilding does not
                // stack effects.
                Transform existSpawn = model.transform.FindChild(strEffectName + "(Clone)");
                if (existSpawn != null)
                {
                    Destroy(existSpawn.gameObject);
                }

                // The spawned effect is moved to the model's layer with unit scale, then the intro
                // animation plays and is followed by battle idle.
                G_GameInfo.SpawnEffect(strEffectPath, 1.0f, model.transform, model.transform, (tr) =>
                    {
                        NGUITools.SetLayer(tr.gameObject, model.layer);
                        tr.localScale = Vector3.one;
                        uiUnitBoard.PlayAnimation( eAnimName.Anim_intro, eAnimName.Anim_battleidle);
                    }, false);
            }, 200.0f, false);
		}
	}

    void callbackUnitTouch(GameObject goModel)
    {
        // The effect is only deactivated here; a later CreateUnit for the same model destroys it
        // before spawning a new one.
        if (goModel == null) return;

        Transform spawn = goModel.transform.FindChild(strEffectName + "(Clone)");
        if (spawn != null)
        {
            spawn.gameObject.SetActive(false);
        }
    }
	#endregion
	
	#region set left info
	/// <summary>
	/// Each class sets its own name, icon, two job emblems and two job names from per-class locale
	/// keys. A class outside the three cases leaves these as they were.
	/// </summary>
	void SetLeftInfo()
    {
		TransferInfoLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)ToastMessageLowData.ToastMessageID.ID_Msg_CreateCharacter_Help).title;
        UISprite uiSprRightJob1 = RightJob1.transform.FindChild( "Icon" ).GetComponent<UISprite>();
        UISprite uiSprRightJob2 = RightJob2.transform.FindChild( "Icon" ).GetComponent<UISprite>();
        UILabel uiLblRightJob1 = RightJob1.transform.FindChild( "name" ).GetComponent<UILabel>();
        UILabel uiLblRightJob2 = RightJob2.transform.FindChild( "name" ).GetComponent<UILabel>();
        switch (SelectClassId)
        {
        case (UInt16)eUnitSubType.ST_SWORDMAN:
            ClassNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(1000).title;
            ClassIcon.spriteName = "n_icon_sword";
            uiSprRightJob1.spriteName = "class_emblem_11_l";
            uiSprRightJob2.spriteName = "class_emblem_12_l";
            uiLblRightJob1.text = Immortal<LowDataMgr>.instance.GetLocale(1110).title;
            uiLblRightJob2.text = Immortal<LowDataMgr>.instance.GetLocale(1120).title;
            break;
        case (UInt16)eUnitSubType.ST_ARCHER:
            ClassNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(2000).title;
            ClassIcon.spriteName = "n_icon_archer";
            uiSprRightJob1.spriteName = "class_emblem_21_l";
		    uiSprRightJob2.spriteName = "class_emblem_22_l";
            uiLblRightJob1.text = Immortal<LowDataMgr>.instance.GetLocale(2110).title;
            uiLblRightJob2.text = Immortal<LowDataMgr>.instance.GetLocale(2120).title;
            break;
        case (UInt16)eUnitSubType.ST_MAGICIAN:
            ClassNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(3000).title;
            ClassIcon.spriteName = "n_icon_magician";
            uiSprRightJob1.spriteName = "class_emblem_31_l";
            uiSprRightJob2.spriteName = "class_emblem_32_l";
            uiLblRightJob1.text = Immortal<LowDataMgr>.instance.GetLocale(3110).title;
            uiLblRightJob2.text = Immortal<LowDataMgr>.instance.GetLocale(3120).title;
            break;
        }

        ClassIcon.MakePixelPerfect();
        uiSprRightJob1.MakePixelPerfect();
        // Emblems are made pixel-perfect first and then shrunk to 0.4 of that size.
        uiSprRightJob1.transform.localScale = Vector3.one * 0.4f;
        uiSprRightJob2.MakePixelPerfect();
        uiSprRightJob2.transform.localScale = Vector3.one * 0.4f;
		// The class id itself is used as the locale key for the guide text.
		ClassGuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(SelectClassId).desc;

	    // Only min(skill count, SkillGroup.Length) entries are filled. For example, 5 groups and 3
	    // skills set groups 0 to 2 and leave 3 and 4 untouched. Each skill's name and guide come
	    // from the title and desc of one locale entry.
	    List<SkillTablesLowData.InfoInfo> arSkillActionInfo = Immortal<LowDataMgr>.instance.GetSkillActionInfo(SelectClassId);
        for (int i = 0; i < SkillGroup.Length; i++)
        {
            if (arSkillActionInfo.Count <= i) break;

            if (arSkillActionInfo.Count > i)
            {
                SkillGroup[i].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = arSkillActionInfo[i].icon;
                SkillGroup[i].transform.FindChild("SkillNameLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(arSkillActionInfo[i].skillName).title;
                SkillGroup[i].transform.FindChild("SkillGuideLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(arSkillActionInfo[i].skillName).desc;
            }
        }
    }
    #endregion
}
