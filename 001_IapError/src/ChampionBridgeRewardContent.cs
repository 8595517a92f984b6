/*
 * Fills one row of the champion grade reward list from a BridgeInfo. Init takes the row data, and
 * UpdateData draws the grade icon, the grade name and up to two rewards. Each reward id string is
 * parsed and looked up as a contest reward, and that reward's item supplies the icon, so a row can
 * show a value even when the item lookup fails.
 */
using UnityEngine;

public class ChampionBridgeRewardContent : MonoBehaviour
{
	public GameObject Center;

	public UISprite GradeIcon;
	public UISprite Reward1Icon;
	public UISprite Reward2Icon;

	public UILabel GradeNameLbl;
	public UILabel Reward1ValueLbl;
	public UILabel Reward2ValueLbl;

	private ContestLowData.BridgeInfo BrideInfo;

	/// <summary>
	/// A null or empty argument list hides the whole row and keeps the previous BrideInfo.
	/// Otherwise the first argument is cast with as, so a value of another type leaves BrideInfo
	/// null and the row visible but unfilled.
	/// </summary>
	public void Init(params object[] _baseData)
	{
		if (_baseData == null || _baseData.Length == 0)
		{
			Center.SetActive(false);
			return;
		}
		Center.SetActive(true);

		if (_baseData.Length > 0)
			BrideInfo = _baseData[0] as ContestLowData.BridgeInfo;

		UpdateData();
	}

	public void UpdateData()
	{
		if (BrideInfo != null)
		{
			GradeIcon.spriteName = UIHelper.GetChampionBridgeIconName(BrideInfo.rankId);
			GradeIcon.MakePixelPerfect();
			// MakePixelPerfect first sizes the sprite to its source image, so the 0.9 scale is
			// relative to native size.
			GradeIcon.transform.localScale = Vector3.one*0.9f;

			string str = Immortal<LowDataMgr>.instance.GetLocale(BrideInfo.gradeName).title;
			// The name label is turned on only for a title that is non-empty and not the literal
			// "0".
			if (!string.IsNullOrEmpty(str) && str != "0")
			{
				GradeNameLbl.gameObject.SetActive(true);
				GradeNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(BrideInfo.gradeName).title;
			}

			//첫번째 보상
			Reward1Icon.gameObject.SetActive(false);
			// Both parts are hidden before the lookup, so a repeat Init whose data has fewer
			// rewards leaves nothing from the previous call on screen.
			Reward1ValueLbl.gameObject.SetActive(false);
			if (BrideInfo.rewardId.list.Count > 0)
			{
				uint reward1ID;
				// An id that does not parse as uint skips this reward. The value label appears
				// once the reward entry is found, and the icon appears only when its item is also
				// found.
				if (uint.TryParse(BrideInfo.rewardId.list[0], out reward1ID))
				{
					ContestLowData.RewardInfo rewardInfo = Immortal<LowDataMgr>.instance.GetContestRewardInfo(reward1ID);
					if (rewardInfo != null)
					{
						Reward1ValueLbl.gameObject.SetActive(true);
						Reward1ValueLbl.text = rewardInfo.rewardValue.ToString("N0");

						ItemLowData.DataInfo itemData = Immortal<LowDataMgr>.instance.GetItemData(rewardInfo.itemLink);
						if (itemData != null)
						{
							Reward1Icon.gameObject.SetActive(true);
							Reward1Icon.spriteName = itemData.icon;
							Reward1Icon.MakePixelPerfect();
							Reward1Icon.transform.localScale = Vector3.one*0.5f;
						}
					}
				}
			}

			//두번째 보상
			Reward2Icon.gameObject.SetActive(false);
			Reward2ValueLbl.gameObject.SetActive(false);
			if (BrideInfo.rewardId.list.Count > 1)
			{
				uint reward2ID;
				if (uint.TryParse(BrideInfo.rewardId.list[1], out reward2ID))
				{
					ContestLowData.RewardInfo rewardInfo = Immortal<LowDataMgr>.instance.GetContestRewardInfo(reward2ID);
					if (rewardInfo != null)
					{
						Reward2ValueLbl.gameObject.SetActive(true);
						Reward2ValueLbl.text = rewardInfo.rewardValue.ToString("N0");

						ItemLowData.DataInfo itemData = Immortal<LowDataMgr>.instance.GetItemData(rewardInfo.itemLink);
						if (itemData != null)
						{
							Reward2Icon.gameObject.SetActive(true);
							Reward2Icon.spriteName = itemData.icon;
							Reward2Icon.MakePixelPerfect();
							Reward2Icon.transform.localScale = Vector3.one*0.5f;
						}
					}
				}
			}
		}
	}
}
