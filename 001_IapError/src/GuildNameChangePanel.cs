/*
 * Runs the guild rename dialog. Init fills the fixed labels from locale data and wires the
 * buttons, and LateInit shows the user's rename-ticket count, clears the input and moves the panel
 * after one frame. Pressing Apply plays a sound and validates the typed name. It then checks that
 * a ticket is owned and asks for confirmation before sending the rename request. The response
 * either shows a mapped error popup and keeps the panel open, or shows a success popup and closes
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using darkload_common_info;

public class GuildNameChangePanel : UIBasePanel
{
	public UILabel 			label_MainTitle;
	public UILabel 			label_Desc_1;
	public UILabel 			label_Desc_2;
	public UILabel 			label_inputLabel;

	public UILabel 			label_btn_Cancel;
	public UILabel 			label_btn_PriceValue;

	public UISprite 		spr_btn_PriceType;

	public GameObject 		go_btn_Cancel, go_btn_Close, go_btn_Apply;

	public UIInput 			input_GuildName;

	uint 					nPriceValue = 999999999;		//소비 아이템 개수
	/// <summary>
	/// The same item id is read in LateInit, for the icon and count shown on the Apply button, and
	/// in OnClick_Change, to check that a ticket is owned.
	/// </summary>
	uint					guildNameChangeItemId = 1870002;	//길드명 수정권 id

	uint 					nCharName_Min = 1;				//최소 길이
	uint 					nCharName_Max = 8;				//최대 길이

	#region Override
	public override void Init()
	{
		base.Init();
		label_MainTitle.text	= Immortal<LowDataMgr>.instance.GetLocale(70438).title;	//text 길드명 변경
		label_Desc_1.text		= Immortal<LowDataMgr>.instance.GetLocale(70439).title;	//text 새로운 길드명을 입력하세요.
		label_Desc_2.text		= Immortal<LowDataMgr>.instance.GetLocale(70440).title;	//text 길드 생성날짜와 가입조건은 유지됩니다..

		label_btn_Cancel.text	= Immortal<LowDataMgr>.instance.GetLocale(70005).title;//text 취소

		// Cancel and Close behave the same way: a cancel sound and Close, with nothing sent.
		UIEventListener.Get(go_btn_Cancel).onClick 	= delegate(GameObject go) {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
			Close();
		};

		UIEventListener.Get(go_btn_Close).onClick 	= delegate(GameObject go) {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
			Close();
		};

		// Apply goes through OnClick_Change, which validates first and only sends after the
		// confirmation popup.
		UIEventListener.Get(go_btn_Apply).onClick 	= OnClick_Change;
	}

	public override void LateInit()
	{
		base.LateInit();

		// The ticket is looked up each time the panel opens, so the count reflects current
		// inventory; with 3 tickets the label reads "3/1", one ticket being used per rename.
		var itemGuildNameTicket = Immortal<NetData>.instance.GetItem(guildNameChangeItemId);
		spr_btn_PriceType.spriteName	= itemGuildNameTicket.ItemTable.icon;
		spr_btn_PriceType.MakePixelPerfect();
		spr_btn_PriceType.transform.localScale = Vector3.one;
		label_btn_PriceValue.text		= string.Format("{0}/1", itemGuildNameTicket.nCount.ToString());//캐쉬 길드명 변경권 수


		// Clearing the input on every open keeps a name typed in an earlier session from carrying
		// over.
		input_GuildName.value			= string.Empty;
		label_inputLabel.text			= Immortal<LowDataMgr>.instance.GetLocale(70361).title;//텍스트 길드명을 입력해주세요(공백 제외)


		// The position change is deferred by one frame in _SetPanelPos.
		StartCoroutine(_SetPanelPos());
	}

	public override PrevReturnType Prev()
	{
		return PrevReturnType.Hide;
	}
	#endregion

	/// <summary>
	/// Checks run in a fixed order and stop at the first failure, which shows a toast and returns
	/// false: empty, length outside 1 to 8, whitespace, special characters, banned word, then the
	/// guild-name and Hangul checks. True is returned only when all of them pass.
	/// </summary>
	bool checkGuildName()
	{
		// 오류 메시지
		string sShowMessage = string.Empty;

		// 입력예외
		string nickName = input_GuildName.value;

		// 한글1 ~ 한글8
		uint nCharName_Min = (uint)1;
		uint nCharName_Max = (uint)8;

		// This only logs; the toast for an empty name comes from the IsNullOrEmpty check below.
		if (nickName.Length <= 0) {
			UnityEngine.Debug.Log ("길드명이 올바르지 않습니다.");
		}
		Immortal<SoundHelper>.instance.PlaySound("ui_main");
		//닉네임 입력값 없을 때
		if (string.IsNullOrEmpty(nickName)) {
			sShowMessage = "길드명을 입력 하세요.";
			Immortal<UIMgr>.instance.ShowToastMessagePanel(sShowMessage);
			return false;
		}
		//한글8자 검사
		if (!UIHelper.StrCheck_CharCnt(nickName, nCharName_Min, nCharName_Max)) {
			sShowMessage = string.Format ("길드명은 {0}자 이상, {1}자 만 사용할 수 있습니다.", 
				nCharName_Min, nCharName_Max);
			Immortal<UIMgr>.instance.ShowToastMessagePanel (sShowMessage);
			return false;
		}		
		//닉네임에 공백검사
		if (UIHelper.StrCheck_Empty(nickName)) {
			sShowMessage = string.Format("길드명에 공백이 포함되어 있습니다.");
			Immortal<UIMgr>.instance.ShowToastMessagePanel(sShowMessage);
			return false;
		}
		if (UIHelper.strCheck_SC(nickName)) {
			sShowMessage = string.Format("길드명에 특수문자는 사용할 수 없습니다.");
			Immortal<UIMgr>.instance.ShowToastMessagePanel(sShowMessage);//길드명에 특수문자는 사용할 수 없습니다.
			return false;
		}
		//금지어 처리
		string sClear = UIHelper.StrCheck_Ban(nickName);
		// StrCheck_Ban returns the matched banned word, or an empty string when none matches; the
		// word is quoted back in the toast.
		if (!string.IsNullOrEmpty(sClear)) {
			sShowMessage = string.Format("사용할 수 없는 단어 입니다.(\"{0}\")", sClear);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(sShowMessage);
			return false;
		}

		if (!UIHelper.IsGuildNickName(nickName) || !UIHelper.IsNickName_Hangle(nickName))	//특수문자는 사용할 수 없습니다.
		{
			sShowMessage = Immortal<LowDataMgr>.instance.GetLocale(70417).title;			
			Immortal<UIMgr>.instance.ShowToastMessagePanel(sShowMessage);
			return false;
		}
		return true;
	}

	#region Event_Handler

	public	void OnClick_Change(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main");
		if (checkGuildName() == false)
			return;

		NetData.ItemData itemData = Immortal<NetData>.instance.GetItem(guildNameChangeItemId);
		int costAmount = 0;
		// A missing item record counts as zero tickets.
		if (itemData != null)
		{
			costAmount = itemData.nCount;
		}
		// With no tickets the panel shows a toast and closes without sending any request.
		if (costAmount <= 0)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70164).title);
			Close();
		}
		else
		{
			// The confirmation text is formatted with the ticket's item name, the current guild
			// name and the new name.
			string str = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70441).title, 
				Immortal<LowDataMgr>.instance.GetLocale(itemData.ItemTable.itemName).title, 
				Immortal<NetData>.instance._userGuildData.strName, 
				input_GuildName.value);
			// Only the confirm callback sends the request; cancel does nothing and leaves the
			// panel open for editing.
			UIMgr.OpenPopup("", str, delegate {
				// 확인
				SendProtocall_guildNameChange();
			}, delegate {
				// 취소
			});
		}		
	}
	#endregion

	void SendProtocall_guildNameChange() {
		// The indicator is hidden again as the first step of the response callback, in both the
		// error and the success path.
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.GuildNameChangeUseItem(input_GuildName.value, (object message) =>
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			// On a ResError the panel stays open, so the user can change the name and try again.
			if (message is ResError) {  // 에러처리
				string sMessage = UIHelper.GetNetErrorMessage((message as ResError).eError);
				UIMgr.OpenPopup("", sMessage, delegate {
					// 확인
				}, null);
			} else {  // 성공 처리
				UIMgr.OpenPopup("", Immortal<LowDataMgr>.instance.GetLocale(70442).title,//“길드명이변경되었습니다.”재접속 후 변경됩니다.
				delegate {
					// 확인
				}, null);
				Close ();
			}
		});	
	}

	/// <summary>
	/// Yields one frame before setting the local position to z -500, so the move happens after the
	/// frame in which LateInit ran.
	/// </summary>
	IEnumerator _SetPanelPos()
	{
		yield return null;

		gameObject.transform.localPosition = new Vector3(0, 0, -500);
	}
}
