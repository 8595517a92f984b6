/*
 * Runs a nickname-change dialog that either spends a held change item or charges rubies. Init
 * localizes the fixed text and wires the buttons, and LateInit, run on each opening, reads the
 * item count to set bUseItem and shows either the ruby price or the item count. Apply runs
 * checkNickName, then a confirmation popup, with an asset check first in ruby mode. On confirm,
 * SendProtocall_NickNameChange sends the request that matches bUseItem. A success popup leads to
 * character select and closes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NickNameChangePanel : UIBasePanel
{
	public UILabel label_MainTitle;
	public UILabel label_Desc_1;
	public UILabel label_Desc_2;

	public UILabel label_inputLabel;

	public UILabel label_btn_Cancel;
	
	public UILabel label_btn_PriceValue;
	public UISprite spr_btn_PriceType;

	public GameObject go_btn_Cancel;
	public GameObject go_btn_Close;
	public GameObject go_btn_Apply;

	public UIInput input_NickName;

	/// <summary>
	/// Read once in Init. Dividing it by 86400000 gives whole days for the description, and the
	/// server's nChangeRemainTime is subtracted from it for the cooldown popup.
	/// </summary>
	private uint nChangeDayLimit_Ms;
	/// <summary>
	/// Set in LateInit and read by both OnClick_Change and SendProtocall_NickNameChange. The mode
	/// chosen when the panel opens holds until it is reopened.
	/// </summary>
	private bool bUseItem;

	/// <summary>
	/// Replaced from config only in ruby mode, and only the ruby path reads it.
	/// </summary>
	private uint nPriceValue = 999999999;
	private uint NickNameChangeItemId = 1870001;

	/// <summary>
	/// Length bounds passed to StrCheck_CharCnt and also shown in the item-mode description and the
	/// length toast.
	/// </summary>
	private uint nCharName_Min = 1;
	private uint nCharName_Max = 8;
	
	public override void Init()
	{
		base.Init();

		nChangeDayLimit_Ms = Immortal<LowDataMgr>.instance.GetConfigValue("NicknameChangeDayLimit");

		// Text
		label_MainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70359).title;
		label_Desc_2.text = Immortal<LowDataMgr>.instance.GetLocale(70366).title;
		label_btn_Cancel.text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;
		// ~Text
		
		// Btn
		UIEventListener.Get(go_btn_Cancel).onClick = (go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
			Close();
		};

		UIEventListener.Get(go_btn_Close).onClick = (go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
			Close();
		};

		UIEventListener.Get(go_btn_Apply).onClick = OnClick_Change;
		// ~Btn
	}

	public override void LateInit()
	{
		base.LateInit();

		// A missing item counts as zero, which selects ruby mode.
		NetData.ItemData item = Immortal<NetData>.instance.GetItem(NickNameChangeItemId);
		int nItemCnt = 0;
		if (item != null) {
			nItemCnt = item.nCount;
		}

		bUseItem = (nItemCnt > 0);
		if (bUseItem == false)
		{
			spr_btn_PriceType.spriteName = UIHelper.GetCostTypeIcon(eCostType.RUBY);
			spr_btn_PriceType.MakePixelPerfect();
			// The ruby icon is shrunk to 0.6 after MakePixelPerfect. The item branch sets the
			// scale back to one because the same sprite is reused across openings.
			spr_btn_PriceType.transform.localScale = Vector3.one * 0.6f;

			nPriceValue = Immortal<LowDataMgr>.instance.GetConfigValue("NicknameChangeRubyValue");
			label_btn_PriceValue.text = nPriceValue.ToString("N0");

			// 1회차만 무료로 변경 가능합니다.\n횟수 초과 시 루비 수수료가 발생하며,\n수수료는 매회 증가합니다.(최대9,999)
			int nChangeDay = (int)(nChangeDayLimit_Ms / 86400000);
			label_Desc_1.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70362).title, nChangeDay);
		}
		else
		{
			spr_btn_PriceType.spriteName = item.ItemTable.icon;
			spr_btn_PriceType.MakePixelPerfect();
			spr_btn_PriceType.transform.localScale = Vector3.one;

			// Shows the held count over one, e.g. 3 items gives "3/1".
			label_btn_PriceValue.text = string.Format("{0}/1", nItemCnt.ToString());


			// 캐릭터 명은 최대 ~자\n입력할 수 있습니다.
			label_Desc_1.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70413).title, nCharName_Min, nCharName_Max);
		}

		// 닉네임을 입력 하세요.
		input_NickName.value = string.Empty;
		// The input is cleared on each opening so a name from an earlier attempt is not carried
		// over.
		label_inputLabel.text = Immortal<LowDataMgr>.instance.GetLocale(70361).title;

		// 좌표 조절
		StartCoroutine(_SetPanelPos());
	}

	/// <summary>
	/// Back navigation reports Hide for this panel.
	/// </summary>
	public override PrevReturnType Prev()
	{
		return PrevReturnType.Hide;
	}

	/// <summary>
	/// Checks run in a fixed order, and the first failure shows its toast and returns false, so the
	/// order decides which message the user sees. The match against the current name uses
	/// string.Compare without ignoreCase, so a change in letter case alone passes.
	/// </summary>
	private bool checkNickName()
	{
		string nickname = input_NickName.value;
		string toastMsg = string.Empty;
		if (string.IsNullOrEmpty(nickname)) {
			toastMsg = "닉네임을 입력 하세요.";
			Immortal<UIMgr>.instance.ShowToastMessagePanel(toastMsg);
			return false;
		}

		if (string.Compare(nickname, Immortal<NetData>.instance.MainNickName) == 0) {
			toastMsg = "현재 사용중인 닉네임과 동일한 닉네임 입니다.";
			Immortal<UIMgr>.instance.ShowToastMessagePanel(toastMsg);
			return false;
		}

		if (!UIHelper.StrCheck_CharCnt(nickname, nCharName_Min, nCharName_Max)) {
			toastMsg = string.Format("캐릭터 명은 {0}자 이상, {1}자 만 사용할 수 있습니다.", nCharName_Min, nCharName_Max);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(toastMsg);
			return false;
		}

		if (UIHelper.StrCheck_Empty(nickname)) {
			toastMsg = string.Format("캐릭터 명에 공백이 포함되어 있습니다.");
			Immortal<UIMgr>.instance.ShowToastMessagePanel(toastMsg);
			return false;
		}

		if (UIHelper.strCheck_SC(nickname)) {
			toastMsg = string.Format("캐릭터 명에 특수문자는 사용할 수 없습니다.");
			Immortal<UIMgr>.instance.ShowToastMessagePanel(toastMsg);
			return false;
		}
		
		string banWord = UIHelper.StrCheck_Ban(nickname);
		if (!string.IsNullOrEmpty(banWord)) {
			toastMsg = string.Format("사용할 수 없는 단어 입니다.(\"{0}\")", banWord);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(toastMsg);
			return false;
		}

		// Both nickname format checks must pass; either failing shows the same locale message.
		if (!UIHelper.IsNickName(nickname)
		    || !UIHelper.IsNickName_Hangle(nickname)) {
			toastMsg = Immortal<LowDataMgr>.instance.GetLocale(70417).title;
			Immortal<UIMgr>.instance.ShowToastMessagePanel(toastMsg);
			return false;
		}

		return true;
	}

	/// <summary>
	/// Validates first, then branches on bUseItem. Ruby mode checks the balance before confirming;
	/// item mode checks the count again.
	/// </summary>
	public void OnClick_Change(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main");

		// 닉네임(?)이상한지 체크
		if (checkNickName() == false) {
			return ;
		}

		if (bUseItem == false)
		{
			// 재화가 부족할경우
			if (UIHelper.IsEnoughAsset(nPriceValue, eCostType.RUBY) == false)
			{
				// When rubies are short, the lack popup's callback closes this panel and also the
				// OptionPanel if it is open.
				UIMgr.OpenGoodsLackPopup(eCostType.RUBY, () => {
					Close();

					GameObject optionPanelObj = UIMgr.GetUI("OptionPanel");
					if (optionPanelObj != null) {
						OptionPanel optionPanel = optionPanelObj.GetComponent<OptionPanel>();
						if (optionPanel != null) {
							optionPanel.Close();
						}
					}
				});

				return ;
			}

			// 작성한 닉에임으로 변경하시겠습니까?
			string message = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70364).title, nPriceValue.ToString("N0"), Immortal<NetData>.instance.MainNickName, input_NickName.value);
			UIMgr.OpenPopup_UseAsset(string.Empty, message, eCostType.RUBY, nPriceValue, () => {
				SendProtocall_NickNameChange();
			}, () => {
			}, false);
		}
		else
		{
			// The count is read again at click time because it may have changed since LateInit. At
			// zero, a toast is shown and the panel closes instead of confirming.
			NetData.ItemData item = Immortal<NetData>.instance.GetItem(NickNameChangeItemId);
			int nItemCnt = 0;
			if (item != null) {
				nItemCnt = item.nCount;
			}

			if (nItemCnt <= 0) {
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70164).title);
				Close();		// 결제창 닫기
				return ;
			}

			// "%s 을(를) 사용하여 닉네임을 %s에서 %s(으)로 바꾸시겠습니까?"
			string message = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70434).title
				, Immortal<LowDataMgr>.instance.GetLocale(item.ItemTable.itemName).title
				, Immortal<NetData>.instance.MainNickName
				, input_NickName.value);

			// 작성한 닉에임으로 변경하시겠습니까?
			UIMgr.OpenPopup(string.Empty, message, () => {
				SendProtocall_NickNameChange();
			}, () => {
				
			}, string.Empty, string.Empty, false, true);
		}
	}

	void SendProtocall_NickNameChange()
	{
		Debug.Log("SendProtocall_NickNameChange::bUseItem = " + bUseItem.ToString());

		if (bUseItem == false)
		{
			// 닉네임 변경(기본)
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			// The indicator is shown before the request and hidden first thing in the callback, so
			// both error and success paths clear it.
			Immortal<MClient>.instance.NickNameChange(input_NickName.value, (object message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

				if (message is darkload_common_info.ResError)
				{
					string toastMsg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
					UIMgr.OpenPopup(string.Empty, toastMsg, () => {}, null, string.Empty, string.Empty, false, true);
					return;
				}

				// Any non-error reply is treated as ResNickNameChange.
				var res = message as quarotor.ResNickNameChange;

				// 닉네임 변경 쿨타임 발생 (팝업으로 남은 시간 안내)
				if (res.nChangeRemainTimeSpecified) {
					// The shown time is (limit − nChangeRemainTime) / 1000 seconds; for example, a
					// limit of 604800000 and a remaining time of 86400000 give 518400 seconds.
					string leftTime = UIHelper.GetTotalSecToString((nChangeDayLimit_Ms - res.nChangeRemainTime) / 1000, true);

					// 닉네임 변경 가능 시간이 %s 남았습니다.
					string popupMessage;
					popupMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70367).title, leftTime);

					// On the cooldown path, the OK button closes the panel without going to
					// character select.
					UIMgr.OpenPopup(string.Empty, popupMessage, () => { Close(); }, null, string.Empty, string.Empty, false, true);
				} else {
					// 닉네임이 변경되었습니다.
					UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70365).title, () => {
						UIMgr.GoSelectCharPage();
						Close();
					}, null, string.Empty, string.Empty, false, true);
				}
			});	
		}
		else
		{
			// 닉네임 변경(아이템 사용)
			Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
			// The item request has no cooldown branch: any non-error reply shows the success
			// popup.
			Immortal<MClient>.instance.NickNameChangeUseItem(input_NickName.value, (object message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

				if (message is darkload_common_info.ResError)
				{
					string toastMsg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
					UIMgr.OpenPopup(string.Empty, toastMsg
					                , () => { }, null, string.Empty, string.Empty, false, true);
					return;
				}

				var res = message as quarotor.ResNickNameChangeUseItem;
				UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70365).title, () => {
					UIMgr.GoSelectCharPage();
					Close();


				}, null, string.Empty, string.Empty, false, true);
			});
		}
	}

	/// <summary>
	/// Waits one frame, then places the panel at the origin with z = -500, so the position is set
	/// after the frame in which LateInit ran.
	/// </summary>
	private IEnumerator _SetPanelPos()
	{
		yield return null;

		// 좌표 조절
		gameObject.transform.localPosition = new Vector3(0f, 0f, -500f);
	}
}
