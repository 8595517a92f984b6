/*
 * Fills one blessing option widget from a single EllaBlessInfoInfo row. Init takes the row as its
 * first argument, or hides Center when given nothing, and then UpdateData writes the title,
 * description and cost from that row. For option group 1 the description number is value divided
 * by the configured EllaBlessPercentRate; for group 2 it is value divided by 1000.
 */
using UnityEngine;

public class EllaBlessContent : MonoBehaviour {

	public GameObject Center;

	public UILabel TitleLbl;
	public UILabel DescLbl;
	public UILabel CostValueLbl;
	public UISprite CostIcon;

	EllaBlessLowData.EllaBlessInfoInfo EllaBlessInfo;
	public EllaBlessLowData.EllaBlessInfoInfo GetEllaBlessInfo { get { return EllaBlessInfo; } }


	public void Init(params object[] _baseData) {

		if(_baseData == null || _baseData.Length == 0){
			Center.SetActive(false);
		}else{

			Center.SetActive(true);

			if(_baseData.Length > 0) EllaBlessInfo = _baseData[0] as EllaBlessLowData.EllaBlessInfoInfo;

			UpdateData ();
		}
	}

	public void UpdateData () {
		if(EllaBlessInfo != null){

			if(EllaBlessInfo.optionGroup == 1) {
				float rate = (float)Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessPercentRate");
				TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(this.EllaBlessInfo.text).title;
				DescLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(this.EllaBlessInfo.text).desc, this.EllaBlessInfo.value / rate);
			} else if(EllaBlessInfo.optionGroup == 2) {
				TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(this.EllaBlessInfo.text).title;
				DescLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(this.EllaBlessInfo.text).desc, this.EllaBlessInfo.value / 1000u);
			} else {
				// Any other option group returns here, so the labels and the cost icon keep
				// whatever they showed before.
				return;
			}

			CostIcon.spriteName = UIHelper.GetCostTypeIcon((eCostType)EllaBlessInfo.costType);
			CostIcon.MakePixelPerfect();
			// The icon is first set to its native pixel size and then scaled to 40 percent, so
			// these two calls must stay in this order.
			CostIcon.transform.localScale = Vector3.one * 0.4f;

			CostValueLbl.text = EllaBlessInfo.costValue.ToString("N0");
		}
	}
}
