/*
 * Handles the HUD button that buys extra remaining time for a single-stage run with rubies. A
 * click first checks the paid charges left in `NetData`: with none left it only shows a toast,
 * otherwise it opens a confirm popup with price, time and usage. Confirming checks the ruby
 * balance on the client, then `SendProtocall_ChargeMirrorRemainTime` sends the request and reports
 * either the server error or the new remaining time.
 */
using System;
using UnityEngine;
using darkload_common_info;

public partial class InGameHudPanel : UIBasePanel
{
    public enum PotionType
    {
        Hp,
        Speed,
        Trans,
    };

	private void OnClick_Btn_SingleStageTimeRefill(GameObject go)
	{
		LowDataMgr LowData = Immortal<LowDataMgr>.instance;

		uint nHaveChargeCount, nStageEnterValue;
		nHaveChargeCount = Immortal<NetData>.instance._EliteDungeonInfo.nPayRemainCount;
		nStageEnterValue = Immortal<LowDataMgr>.instance.GetConfigValue("MirrorDungeonChargeCount");

		string strContent = string.Empty;
		// The count is a uint, so this branch runs only when it is exactly 0. With a config count
		// of 3 the toast reads as 3 of 3 used.
		if (nHaveChargeCount <= 0)
		{
			strContent = string.Format(LowData.GetLocale(70472).title, nStageEnterValue - nHaveChargeCount, nStageEnterValue);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(strContent);
			return;
		}

		uint nCost = Immortal<LowDataMgr>.instance.GetConfigValue("MirrorDungeonChargeTimePrice");
		uint nChargeTimeSec = Immortal<LowDataMgr>.instance.GetConfigValue("MirrorDungeonChargeTimeValue");
		eCostType eCost = eCostType.RUBY;

		// The config time value is scaled by 0.001 before being formatted as seconds, so 300000
		// would show as 300 seconds.
		strContent = string.Format(LowData.GetLocale(70473).title
																, UIHelper.GetCostTypeName(eCost)
																, nCost.ToString("N0")
																, UIHelper.GetTotalSecToString(nChargeTimeSec * 0.001, true)
																, nStageEnterValue - nHaveChargeCount
																, nStageEnterValue);

		UIMgr.OpenPopup(string.Empty,
									strContent,
									delegate
									{
										// The balance is read when the player confirms, not when
										// the popup was opened.
										if (Immortal<NetData>.instance._AssetData.nRuby < nCost)
										{
											//루비 부족 
											UIMgr.OpenGoodsLackPopup(eCost, () => { return; });
										}
										else
										{
											SendProtocall_ChargeMirrorRemainTime();
										}
									},
									delegate
									{
									},
									string.Empty, string.Empty, false);
	}

	void SendProtocall_ChargeMirrorRemainTime()
	{

		// The maximum is read before the request; the used count shown afterwards takes
		// `nPayRemainCount` as it stands when the response arrives.
		uint nMaxChargeCnt = Immortal<LowDataMgr>.instance.GetConfigValue("MirrorDungeonChargeCount");

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.ChargeSingleStageTime(
			delegate(object message)
			{
				// The indicator shown before the request is hidden first, for both error and
				// success replies.
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

				if (message is ResError)
				{
					string strError = UIHelper.GetNetErrorMessage((message as ResError).eError);
					UIMgr.OpenPopup(string.Empty, strError, () => { return; }, null, string.Empty, string.Empty, false);
				}
				else
				{
					// Remaining time is the stored end time minus the local clock.
					string strTime = UIHelper.GetTotalSecToString((Immortal<NetData>.instance._EliteDungeonInfo.dtRemainTime - DateTime.Now).TotalSeconds, true);
					string strContent = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70474).title
																							, nMaxChargeCnt - Immortal<NetData>.instance._EliteDungeonInfo.nPayRemainCount
																							, Immortal<LowDataMgr>.instance.GetConfigValue("MirrorDungeonChargeCount")
																							, strTime);

					UIMgr.OpenPopup(string.Empty, strContent, () => { return; }, null, string.Empty, string.Empty, false);
				}
			}
		);
	} //private void SendProtocall_ChargeMirrorRemainTime()

}
