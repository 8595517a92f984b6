/*
 * Drives the guild-creation page. Init loads the background and icon emblem lists, defaults each
 * selection to its first row, wires the buttons, fills the labels from locale data and builds the
 * join-level dropdown. LateInit must follow Init because it reads those defaults and pushes them
 * into the preview emblem; setSelectIdx later replaces one part of the selection and redraws the
 * preview. The emblem button only raises a page-change event. The create button checks the
 * player's level, the guild name and gold, then opens a confirmation popup whose callback alone
 * sends the GuildCreate request built from the shared selection, join condition and level-limit
 * fields.
 */
using System.Collections.Generic;
using UnityEngine;
using landario;

/* 길드생성 페이지
 */
public class Guild_Create : MonoBehaviour
{
    #region External Class Field
    #region Result Emblem
    public GameObject go_emblemResultParent;
	/// <summary>
	/// Preview emblem created in Init under go_emblemResultParent; every refreshResultIcon call
	/// draws into it, so Init has to run before any selection change.
	/// </summary>
	private GuildEmblemPref emblemSettingResult;
	public GameObject go_GuildEmblemPref;
    #endregion

	#region Create Button

	public GameObject go_Btn_Emblem;
	public UILabel label_Btn_Emblem;

	public UIInput input;
	public UILabel label_inputBase;

	public UILabel label_GuildNameTitle;
	public UILabel label_GuildDesc_right;
	public UILabel label_GuildDesc_Bottom;

	public UILabel label_JoinConditionTitle;
	public UILabel label_ConditionImmediatly;
	public UILabel label_Condition_MasterCheck;

	public UILabel label_LvLimitTitle;

	public GameObject go_CheckSpr_ConditionImmediatly;
	public GameObject go_CheckSpr_Condition_MasterCheck;

	public UIDropDownList DropDownList_LevelLimit;

	public UILabel label_CreatePrice;
	public UILabel label_CreateBtnName;
	public GameObject goCreateBtn;
    #endregion
    #endregion

    /// <summary>
    /// Emblem table rows per type, loaded once in Init; the first row of each list supplies the
    /// default selection.
    /// </summary>
    private Dictionary<eGUILDICON_TYPE, List<GuildLowData.EmblemInfo>> dic_listIcon = new Dictionary<eGUILDICON_TYPE, List<GuildLowData.EmblemInfo>>();
	/// <summary>
	/// Chosen emblem table index per type; these values, not list positions, go to the confirm
	/// popup and the server request.
	/// </summary>
	private Dictionary<eGUILDICON_TYPE, uint> dic_SelectItemIdx = new Dictionary<eGUILDICON_TYPE, uint>();

	//collect condition data
	private GuildAcceptCaseType _eJoinCondition;
	/// <summary>
	/// Dropdown entries as strings; setLimitLevel maps a dropdown position back to a level through
	/// this list, so its order must match what Init added.
	/// </summary>
	private List<string> list_LevelValue = new List<string>();
	/// <summary>
	/// Minimum level a player needs to join, parsed by setLimitLevel from the chosen dropdown
	/// entry.
	/// </summary>
	private uint nJoinLimitLevel;

	#region External Controll
	/// <summary>
	/// The emblem lists and default selections load only on the first call, guarded by the
	/// BACKGROUND key; the label, button and dropdown setup below runs on every call.
	/// </summary>
	public void Init()
	{
		// Table에서 Icon tbale 들을 가져온다.
		if (!dic_listIcon.ContainsKey(eGUILDICON_TYPE.BACKGROUND))
		{
			dic_listIcon.Add(eGUILDICON_TYPE.BACKGROUND, Immortal<LowDataMgr>.instance.GetGuildEmblemList(eGUILDICON_TYPE.BACKGROUND, int.MaxValue));
			dic_listIcon.Add(eGUILDICON_TYPE.ICON, Immortal<LowDataMgr>.instance.GetGuildEmblemList(eGUILDICON_TYPE.ICON, int.MaxValue));

			if (!dic_SelectItemIdx.ContainsKey(eGUILDICON_TYPE.BACKGROUND))
			{
				// Assumes each emblem list has at least one row; an empty table makes the [0]
				// index throw.
				dic_SelectItemIdx.Add(eGUILDICON_TYPE.BACKGROUND, dic_listIcon[eGUILDICON_TYPE.BACKGROUND][0].giconIdx);
			}

			if (!dic_SelectItemIdx.ContainsKey(eGUILDICON_TYPE.ICON))
			{
				dic_SelectItemIdx.Add(eGUILDICON_TYPE.ICON, dic_listIcon[eGUILDICON_TYPE.ICON][0].giconIdx);
			}
		}

		LowDataMgr lowData = Immortal<LowDataMgr>.instance;

        // 길드 생성 버튼
		UIEventListener.Get(goCreateBtn).onClick = OnClick_Create;
		// "N0" formats the configured cost with digit grouping and no decimals.
		label_CreatePrice.text = lowData.GetConfigValue("GuildFoundNeedGold").ToString("N0");
		label_CreateBtnName.text = lowData.GetLocale(100003).title;

		// Condition
		UIParameter.Get(label_ConditionImmediatly.gameObject).intValue = 0;
		UIEventListener.Get(label_ConditionImmediatly.gameObject).onClick = OnClick_JoinConditionClick;
		// Each join-condition label stores its value as an int; OnClick_JoinConditionClick casts
		// it to GuildAcceptCaseType, so 0 and 1 here must match that enum.
		UIParameter.Get(label_Condition_MasterCheck.gameObject).intValue = 1;
		UIEventListener.Get(label_Condition_MasterCheck.gameObject).onClick = OnClick_JoinConditionClick;

        // 간판설정
		UIEventListener.Get(go_Btn_Emblem).onClick = Callback_SelectGuildEmblem;

		// 결과물 Sprite
		emblemSettingResult = UIHelper.CreateChildObject<GuildEmblemPref>(go_emblemResultParent, go_GuildEmblemPref);
		emblemSettingResult.setVisibleSpr(6);


		label_inputBase.text = lowData.GetLocale(100005).title;
		label_GuildNameTitle.text = lowData.GetLocale(100004).title;
		label_GuildDesc_right.text = lowData.GetLocale(100005).title;
		label_GuildDesc_Bottom.text = lowData.GetLocale(100006).title;
		label_JoinConditionTitle.text = lowData.GetLocale(100007).title;
		label_ConditionImmediatly.text = lowData.GetLocale(100009).title;
		label_Condition_MasterCheck.text = lowData.GetLocale(100008).title;
		label_LvLimitTitle.text = lowData.GetLocale(100010).title;
		label_Btn_Emblem.text = lowData.GetLocale(100020).title;

		//min level ~ 80
		var maxLevel = 80;
		var minLevel = (int)lowData.GetConfigValue("GuildFoundNeedLevel");
		var dropDownLevelGap = (int)lowData.GetConfigValue("GuildFoundConditionLevelUnit");
		var dropDownMaxValue = 0; 

		// Entry count from the founding level up to 80 in steps of the configured unit, using
		// integer division. Example: minLevel 20 and unit 15 give 60 / 15 + 1 = 5 entries: 20, 35,
		// 50, 65, 80.
		dropDownMaxValue = (maxLevel - minLevel) / dropDownLevelGap + 1;
		var indexLevel = 0;

        //min level, min level + gap ... up to 80
		for (int i = 0; i < dropDownMaxValue; i++)
		{
            indexLevel = minLevel + (i * dropDownLevelGap);
			list_LevelValue.Add(indexLevel.ToString());
		}

		//add 80 if not reached
		if(indexLevel != maxLevel)
		{
			// Appends the cap when the steps miss it: minLevel 20 and unit 25 give 20, 45, 70, so
			// 80 becomes a fourth entry.
			list_LevelValue.Add(maxLevel.ToString());
		} 

		if (DropDownList_LevelLimit != null)
		{
			DropDownList_LevelLimit.setDropDownList(list_LevelValue, setLimitLevel, setSortIdx: 0);
		}

		// Same value the immediate-join label carries, so the page opens as if that label had been
		// clicked.
		setJoinCondition(0);
	}

	/// <summary>
	/// Needs Init first: it reads both default selections and draws into the preview created there.
	/// </summary>
	public void LateInit()
	{
		setSelectIdx(eGUILDICON_TYPE.BACKGROUND, dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND]);
		setSelectIdx(eGUILDICON_TYPE.ICON, dic_SelectItemIdx[eGUILDICON_TYPE.ICON]);
	}
	#endregion

	#region Refresh
	/// <summary>
	/// Throws for a type Init did not load, since the dictionary indexer has no fallback.
	/// </summary>
	public uint getEmblemIcon(eGUILDICON_TYPE eType)
	{
		return dic_SelectItemIdx[eType];
	}

	void refreshResultIcon(eGUILDICON_TYPE eType)
	{
		emblemSettingResult.setIcon(eType, dic_SelectItemIdx[eType], Callback_SelectGuildEmblem);
	}

	/// <summary>
	/// The add only makes sure the key exists; the passed index overwrites it at once and the
	/// preview redraws for that type.
	/// </summary>
	public void setSelectIdx(eGUILDICON_TYPE eType, uint nTableIdx)
	{
		if (!dic_SelectItemIdx.ContainsKey(eType))
		{
			dic_SelectItemIdx.Add(eType, dic_listIcon[eType][0].giconIdx);
		}
		dic_SelectItemIdx[eType] = nTableIdx;
		refreshResultIcon(eType);
	}

	//Pop Up에서 해당 Action 적용
	void setLimitLevel(int nIdx)
    {
		// nIdx is a dropdown position; with entries 20, 35, 50, 65, 80, position 2 sets the limit
		// to 50.
		nJoinLimitLevel = uint.Parse(list_LevelValue[nIdx]);
	}
    #endregion

    #region Button Action
    //Join Condition Jump Action
    void OnClick_JoinConditionClick(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

		// Reads back the value stored on the clicked label in Init.
		int ninterfaceValue =  UIParameter.Get(go).intValue;
		setJoinCondition((GuildAcceptCaseType)ninterfaceValue);
	}

	//Condition True False
	void setJoinCondition(GuildAcceptCaseType eState)
	{
		// Stored before the switch, so a value outside both cases is still kept while the
		// checkmarks stay as they were.
		_eJoinCondition = eState;
		switch (eState)
		{
			case GuildAcceptCaseType.Automatic:
				go_CheckSpr_ConditionImmediatly.SetActive(true);
				go_CheckSpr_Condition_MasterCheck.SetActive(false);
				break;

			case GuildAcceptCaseType.Manual:
				go_CheckSpr_ConditionImmediatly.SetActive(false);
				go_CheckSpr_Condition_MasterCheck.SetActive(true);
				break;
		}
	}

	// 간판선택 클릭
	void Callback_SelectGuildEmblem(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

		Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.IconSetting_Create);
	}

	// 생성 버튼 클릭
	void OnClick_Create(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

        Debug.Log("CreateBtn Click!!");

		// 길드 이름
		Debug.Log("GuildName : " + input.value);

		// 길드 가입 조건
		Debug.Log("_eJoinCondition : " + _eJoinCondition);

		// 길드 레벨 제한
		Debug.Log("LevelLimit : " + list_LevelValue[DropDownList_LevelLimit.selectItemIdx]);

		//필수 레벨 체크
		NetData userdata = Immortal<NetData>.instance;
        LowDataMgr lowData = Immortal<LowDataMgr>.instance;
		string strMsg = string.Empty;
		// Same config value that sets the lowest dropdown entry; a player below it gets a popup
		// and nothing else runs.
		int minLv = (int)lowData.GetConfigValue("GuildFoundNeedLevel");
        
		if (userdata.MainUnit.nLv < minLv)
		{

            strMsg = lowData.GetLocale(100284).title;
            UIMgr.OpenPopup(string.Empty, strMsg, () => { }, null);
            return;
        }

        // Name checks run in order and stop at the first failure with a toast: empty, length from
        // 1 to 8 via StrCheck_CharCnt, whitespace, special characters, banned words, then the two
        // name-form checks.
        string name = input.value;

        uint minLenth = 1;
		uint maxLenth = 8;

        if (name.Length <= 0)
        {
			Debug.Log("길드명이 올바르지 않습니다.");
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

		//길드명 유효성 검사
		if (string.IsNullOrEmpty(name))
		{
			strMsg = "길드명을 입력 하세요.";
			Immortal<UIMgr>.instance.ShowToastMessagePanel(strMsg);
			return;
		}

		if (!UIHelper.StrCheck_CharCnt(name, minLenth, maxLenth))
		{
			strMsg = string.Format("길드명은 {0}자 이상, {1}자 만 사용할 수 있습니다.", minLenth, maxLenth);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(strMsg);
			return;
		}

		//길드명에 공백 확인
		if (UIHelper.StrCheck_Empty(name))
		{
			strMsg = string.Format("길드명에 공백이 포함되어 있습니다.", minLenth, maxLenth);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(strMsg);
			return;
		}
		//길드명 특수문자 확인
		if (UIHelper.strCheck_SC(name))
		{
			strMsg = string.Format("길드명에 특수문자는 사용할 수 없습니다.", minLenth, maxLenth);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(strMsg);
			return;
		}
		//금지어
		string banWord = UIHelper.StrCheck_Ban(name);
		// StrCheck_Ban gives back the matched word, which is quoted in the message; null or empty
		// means no match.
		if (!string.IsNullOrEmpty(banWord))
		{
			strMsg = string.Format("사용할 수 없는 단어 입니다.(\"{0}\")", banWord);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(strMsg);
			return;
		}
		
		if (!UIHelper.IsGuildNickName(name) || !UIHelper.IsNickName_Hangle(name))
		{
			strMsg = lowData.GetLocale(70417).title;
			Immortal<UIMgr>.instance.ShowToastMessagePanel(strMsg);
			return;
		}
		
		// Gold is checked only after every name check passes; the long balance is compared against
		// the uint cost without overflow.
		uint createGold = lowData.GetConfigValue("GuildFoundNeedGold");
		long mygold = userdata._AssetData.nGold;
		if (mygold < createGold)
		{
			UIMgr.OpenPopup(string.Empty, lowData.GetLocale(70067).title, ()=>{}, null);
			return;
		}

		// Nothing is sent here: the popup shows the collected values and calls
		// SendProtocall_GuildCreate only through the callback set below.
		var popup = UIMgr.Open("Guild/GuildCreateConfirmPopup").GetComponent<GuildCreateConfirmPopup>();
		popup.SetGuildText(name, nJoinLimitLevel, _eJoinCondition, createGold);
		popup.SetEmblemIdx(dic_SelectItemIdx[eGUILDICON_TYPE.ICON], dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND]);
		popup.SetCallback(SendProtocall_GuildCreate);
	}

	void SendProtocall_GuildCreate()
	{
		// 길드 생성 시퀀스
		Immortal<UIMgr>.instance.ShowIndicatorPanel();

		// The indicator shown above stays up until this reply arrives; the handler hides it on
		// error and success alike. The name is read from the input field again at send time.
		Immortal<MClient>.instance.GuildCreate(input.value, dic_SelectItemIdx[eGUILDICON_TYPE.ICON], dic_SelectItemIdx[eGUILDICON_TYPE.BACKGROUND],
		_eJoinCondition, nJoinLimitLevel, (object message) =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			// A ResError reply means failure: an already-joined error gets its own locale message,
			// any other shows the error's enum name. Any other reply counts as success and toasts
			// a message formatted with the guild name.
			if (message is darkload_common_info.ResError)
			{
				var error = (message as darkload_common_info.ResError).eError;
				switch (error)
				{
					case darkload_common_info.NetError.AlreadyGuildJoin:
						UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(79012).title, () => { return; }, null);
						break;
					default:
						UIMgr.OpenPopup(string.Empty, "길드 생성실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { return; }, null);
						break;
				}
			}
			else
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(100013).title, input.value));
			}
		});
	}
    #endregion
}
