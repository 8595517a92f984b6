/*
 * Shows the blessing purchase screen in a Normal or High variant, chosen by the second open
 * parameter. LateInit reads an optional callback and the variant. CreateList then binds one
 * EllaBlessContent per button, and SetEllaBlessPercent writes the title, the guide lines and the
 * current accumulated percentage. A click checks assets and, for option group 1, the configured
 * maximum, then asks for confirmation and sends the purchase; on success the callback runs and the
 * percentage is redrawn.
 */
using UnityEngine;

public class EllaBlessPanel : UIBasePanel {

	public enum EllaBlessType {
		Normal,
		High,
	}

	EllaBlessType eEllaBlessType = EllaBlessType.Normal;

	public GameObject CloseBtn;
	public GameObject totalAssetBtn;

	public GameObject[] EllaBlessBtnGroup;

	public UILabel TitleLbl;
	public UILabel PercentLbl;
	public UILabel[] GuideLblGroup;

	/// <summary>
	/// Optional action from the opener, invoked after every successful purchase.
	/// </summary>
	System.Action EllaBlessCallBack = null;

	public override void Init()
	{
		base.Init();

		UIEventListener.Get(CloseBtn).onClick = delegate(GameObject sender) {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			Immortal<UIMgr>.instance.Prev(1);
		};

        UIEventListener.Get(totalAssetBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
            UIMgr.Open("Administer/AdministerPanel", AdministerPanel.AdministerMainTab.Asset);
            Hide();
        };
	}

	public override void LateInit() {
		base.LateInit();

		// parameters[0] is the callback and parameters[1] the variant; with fewer parameters the
		// panel falls back to no callback and the Normal variant.
		if(parameters.Length > 0) EllaBlessCallBack = parameters[0] as System.Action;

		eEllaBlessType = EllaBlessType.Normal;
		if(parameters.Length > 1) eEllaBlessType = (EllaBlessType)parameters[1];
		CreateList();
		SetEllaBlessPercent();
	}

	void SetEllaBlessPercent() {

		float rate = (float)Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessPercentRate");
		// Fallback for a rate that is not positive: the stored value is integer-divided by 10
		// before the float cast, so 1234 becomes 123. With a rate of 10, the branch below gives
		// 123.4 instead.
		float percent = (float)(Immortal<NetData>.instance.ellaBlessData.EllaBless / 10u);
		if(rate > 0) {
			percent = (float)Immortal<NetData>.instance.ellaBlessData.EllaBless / rate;
		}

		System.Collections.Generic.List<EllaBlessLowData.EllaBlessDataInfo> guideInfos = null;
		// The variant picks the first argument of the data lookups (1 for Normal, 2 for High) and
		// the title locale id.
		if(eEllaBlessType == EllaBlessType.Normal) {
			TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(79000u).title;
			guideInfos = Immortal<LowDataMgr>.instance.GetEllaBlessDataInfoList(1, 1);
		} else if(eEllaBlessType == EllaBlessType.High) {
			TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(79018u).title;
			guideInfos = Immortal<LowDataMgr>.instance.GetEllaBlessDataInfoList(2, 1);
		}
		if(guideInfos != null) {

			for(int i = 0; i < guideInfos.Count; ++i) {
				// Guide rows beyond the label count are dropped, and labels beyond the row count
				// keep their existing state and text.
				if(GuideLblGroup.Length > i) {
					GuideLblGroup[i].gameObject.SetActive(true);
					// Only the three stat-plus effect types write text; other types leave the
					// label active with its old text. The stored value is offset by 1000000 and
					// scaled by 10000, so 1150000 shows as 15.
					switch((ContentsLowData.EffectType)guideInfos[i].optionType) {
					case ContentsLowData.EffectType.PhyPlus:
						GuideLblGroup[i].text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(guideInfos[i].optionDesc).desc, (((guideInfos[i].optionValue - 1000000u) / 10000u).ToString("N0")));
						break;
					case ContentsLowData.EffectType.MagPlus:
						GuideLblGroup[i].text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(guideInfos[i].optionDesc).desc, (((guideInfos[i].optionValue - 1000000u) / 10000u).ToString("N0")));
						break;
					case ContentsLowData.EffectType.SpdPlus:
						GuideLblGroup[i].text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(guideInfos[i].optionDesc).desc, (((guideInfos[i].optionValue - 1000000u) / 10000u).ToString("N0")));
						break;
					}
				}
			}

			if(eEllaBlessType == EllaBlessType.Normal) {
				// At 1000 or more, the number is preformatted without decimals; below that it
				// shows one decimal, such as 123.4.
				if(percent >= 1000f){
					PercentLbl.text = string.Format("{0} : {1:N0}%", Immortal<LowDataMgr>.instance.GetLocale(70254u).title, percent.ToString("N0"));
				}else{
					PercentLbl.text = string.Format("{0} : {1:N1}%", Immortal<LowDataMgr>.instance.GetLocale(70254u).title, percent);
				}
			} else if(eEllaBlessType == EllaBlessType.High) {
				PercentLbl.text = string.Empty;
			}
		} else {
			PercentLbl.text = string.Empty;
		}
	}

	void CreateList () {
		//EllaBless
		System.Collections.Generic.List<EllaBlessLowData.EllaBlessInfoInfo> infos = null;
		if(eEllaBlessType == EllaBlessType.Normal) {
			infos = Immortal<LowDataMgr>.instance.GetEllaBlessInfoList(1, 1);
		} else if(eEllaBlessType == EllaBlessType.High) {
			infos = Immortal<LowDataMgr>.instance.GetEllaBlessInfoList(2, 1);
		}



		// Every button is activated, but only the first infos.Count buttons get a row and a click
		// handler; the rest receive null, so EllaBlessContent hides their Center.
		for(int i = 0; i < EllaBlessBtnGroup.Length; ++i) {
			EllaBlessBtnGroup[i].SetActive(true);
			EllaBlessContent widget = EllaBlessBtnGroup[i].GetComponent<EllaBlessContent>();
			if(infos.Count > i) {
				widget.Init(new object[]
				{
					infos[i] 
				});
				UIEventListener.Get(EllaBlessBtnGroup[i]).onClick = OnClickBlessBtn;
			} else {
				widget.Init(null);
			}
		}
	}

	void OnClickBlessBtn(GameObject sender) {
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		EllaBlessContent info = sender.GetComponent<EllaBlessContent>();
		if(info == null || info.GetEllaBlessInfo == null) {
			return;
		}
		
		if(!UIHelper.IsEnoughAsset(info.GetEllaBlessInfo.costValue, (eCostType)info.GetEllaBlessInfo.costType)) {
			// This panel closes through Prev before the shortage popup opens; the popup's confirm
			// action goes to the premium gold store tab.
			Immortal<UIMgr>.instance.Prev(1);
			// 자산이 부족합니다. 상점으로 이동합니다.
			UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70025u).title, UIHelper.GetCostTypeName((eCostType)info.GetEllaBlessInfo.costType)),()=> {
				UIMgr.OpenStorePremium(ePreStoreType.GOLD, 0);
			}, ()=> {

			}, Immortal<LowDataMgr>.instance.GetLocale(70049u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
			return;
		}

		if(info.GetEllaBlessInfo.optionGroup == 1) {
			// Only option group 1 is capped. The current stored value and this option's value are
			// summed before the integer division by the rate: with 400 stored, a value of 100 and
			// a rate of 10, the total is 50, which is refused if the maximum is 40.
			uint totalRate = (Immortal<NetData>.instance.ellaBlessData.EllaBless + info.GetEllaBlessInfo.value) / (uint)(Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessPercentRate"));
			if(totalRate > (uint)Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessMaxPercent")) {
				Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70102u).title, Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessMaxPercent")));
				return;
			}
		}

		string massageString = Immortal<LowDataMgr>.instance.GetLocale(70097u).title;
		if(info.GetEllaBlessInfo.optionGroup == 2) {
			massageString = Immortal<LowDataMgr>.instance.GetLocale(79025u).title;
		}
		
		UIMgr.OpenPopup(string.Empty, massageString, () => {
			Immortal<MClient>.instance.EllaBlessBuy(info.GetEllaBlessInfo.index, delegate(object message) {
				// A ResError shows its error code in a popup and skips both the callback and the
				// percentage refresh.
				if(message is darkload_common_info.ResError){
					UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(60114u).title + " : " + (message as darkload_common_info.ResError).eError.ToString(), ()=> {
					}, null);			
				}else{
					Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70098u).title);
					if(EllaBlessCallBack != null) {
						EllaBlessCallBack();
					}
					// Only the percentage is redrawn from NetData; the option buttons are not
					// rebuilt.
					SetEllaBlessPercent();
				}
			});
		}, () => {

		}, Immortal<LowDataMgr>.instance.GetLocale(70049u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
	}
}
