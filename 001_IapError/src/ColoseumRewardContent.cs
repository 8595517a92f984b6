/*
 * Shows one colosseum reward row: the rank range it covers, plus the icon and amount of its
 * reward. Init takes a ColosseumInfo as its first argument. UpdateData builds the rank text and
 * looks up the reward through LowDataMgr. Rank type 1 gives place numbers and type 2 gives
 * percentage bounds.
 */
using UnityEngine;

using static ContestLowData;
using static ItemLowData;
public class ColoseumRewardContent : MonoBehaviour {

	public GameObject	RewardBase;
	public UISprite		RewardItemIcon;
	public UISprite		RewardEquipIcon;
	public UILabel		RewardLbl;
	public UILabel		RewardValueLbl;

	private ColosseumInfo ColoseumInfo;
	public ColosseumInfo GetColoseumInfo { get { return ColoseumInfo; } }

	#region NGUI Func
	public void Init( params object[] _baseData)
	{
		if( _baseData == null || _baseData.Length == 0 )
		{
			return;
		}

		if( _baseData.Length > 0 )
		{
			ColoseumInfo = _baseData[0] as ColosseumInfo;
		}

		UpdateData();
	}
	#endregion

	#region UpdateData Func
	public void UpdateData()
	{
		if( ColoseumInfo != null ) 
		{
			// A minimum above zero shows a range, so min 4 and max 10 give "4위 - 10위". A minimum
			// of 0 shows only the maximum.
			if( ColoseumInfo.rankType == 1 ) 
			{
				if( ColoseumInfo.rankMinValue > 0 ) 
				{
					RewardLbl.text = string.Format( "{0}위 - {1}위",ColoseumInfo.rankMinValue, ColoseumInfo.rankMaxValue );
				}
				else
				{
					RewardLbl.text = string.Format( "{0}위",ColoseumInfo.rankMaxValue );
				}
			}
			else if( ColoseumInfo.rankType == 2 )
			{
				RewardLbl.text = string.Format( "{0}% - {1}%",ColoseumInfo.rankMinValue, ColoseumInfo.rankMaxValue );
			}

			RewardInfo rewardInfo = Immortal<LowDataMgr>.instance.GetContestRewardInfo ( ColoseumInfo.rewardId );

			if( rewardInfo != null )
			{
				// Both icons are hidden first, so a reused row shows at most the icon matching the
				// new reward.
				RewardEquipIcon.gameObject.SetActive(false);
				RewardItemIcon.gameObject.SetActive(false);

				// Item type 3 is looked up in the equipment table and any other type in the item
				// table. Only the item branch writes the amount, with group separators such as
				// 12,000.
				if( rewardInfo.itemType == 3 ) 
				{
					EquipmentInfo equipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData( rewardInfo.itemLink );

					if( equipInfo != null ) 
					{
						RewardEquipIcon.gameObject.SetActive(true);
						RewardEquipIcon.spriteName = equipInfo.icon;
						RewardEquipIcon.MakePixelPerfect();
						RewardEquipIcon.transform.localScale = Vector3.one * 0.5f;
					}
				} 
				else
				{
					DataInfo itemInfo = Immortal<LowDataMgr>.instance.GetItemData ( rewardInfo.itemLink );

					if( itemInfo != null ) 
					{
						RewardItemIcon.gameObject.SetActive(true);
						RewardItemIcon.spriteName = itemInfo.icon;
						RewardItemIcon.MakePixelPerfect();
						RewardItemIcon.transform.localScale = Vector3.one * 0.5f;
					}

					RewardValueLbl.text = rewardInfo.rewardValue.ToString("N0");
				}
			}
		}
	}
	#endregion


}
