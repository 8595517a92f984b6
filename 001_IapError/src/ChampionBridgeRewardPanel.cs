/*
 * Shows the champion grade reward window: four fixed grade blocks on one side and a scrolling grid
 * with one ChampionBridgeRewardContent row per grade of rank type 2. Init sets the texts and the
 * close button. LateInit then fills the four blocks through child name lookups and rebuilds the
 * grid. Blocks and rows resolve rewards the same way: reward id string, then contest reward entry,
 * then item data for the icon.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChampionBridgeRewardPanel : UIBasePanel
{
	public GameObject CloseBtn;
	public Transform Rank5Base;
	public Transform Rank6Base;
	public Transform Rank7Base;
	public Transform Rank8Base;
	public UILabel TitleLbl;
	public UILabel mainDesc;
	public UIGrid			RankGrid;
	public GameObject		ChampionBridgeRewardContentPref;

	public override void Init()
	{
		base.Init();

		TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(100091).title;
		mainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(79011).title;

		UIEventListener.Get(CloseBtn).onClick = (GameObject sender) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			Close();
		};
	}

	public override PrevReturnType Prev()
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
		Close();
		// Plays the same cancel sound and calls the same Close as the close button, so back input
		// and the button behave alike.
		return PrevReturnType.Not;
	}

	public override void LateInit()
	{
		base.LateInit();

		SetRightInfo();
		CreateRankList ();
	}

	private void SetRightInfo()
	{
		// Each block root gets the bridge entry for one fixed rank id; if the entry is missing,
		// that block stays fully hidden.
		SetRightData(Rank5Base,30041);
		SetRightData(Rank6Base,30051);
		SetRightData(Rank7Base,30061);
		SetRightData(Rank8Base,30071);
	}

	private void SetRightData(Transform root, uint rankId)
	{
		// These exact child names must exist under every block root passed in.
		UISprite icon = root.FindChild("RankIcon").GetComponent<UISprite>();
		UISprite reward1Icon = root.FindChild("RankReward1Icon").GetComponent<UISprite>();
		UISprite reward2Icon = root.FindChild("RankReward2Icon").GetComponent<UISprite>();

		UILabel nameLbl = root.FindChild("RankNameLbl").GetComponent<UILabel>();
		UILabel reward1Lbl = root.FindChild("RankReward1ValueLbl").GetComponent<UILabel>();
		UILabel reward2Lbl = root.FindChild("RankReward2ValueLbl").GetComponent<UILabel>();

		//기본 셋팅
		icon.gameObject.SetActive(false);
		reward1Icon.gameObject.SetActive(false);
		reward2Icon.gameObject.SetActive(false);
		nameLbl.gameObject.SetActive(false);
		reward1Lbl.gameObject.SetActive(false);
		reward2Lbl.gameObject.SetActive(false);

		// Every part was hidden just above, so only the pieces whose data resolves below are
		// turned back on.
		ContestLowData.BridgeInfo brideInfo = Immortal<LowDataMgr>.instance.GetBridgeInfo(rankId);

		if (brideInfo != null)
		{
			icon.gameObject.SetActive(true);
			// Unlike the list rows, this icon takes its sprite name straight from the entry and
			// keeps native size with no extra scale.
			icon.spriteName = brideInfo.icon;
			icon.MakePixelPerfect();

			string str = Immortal<LowDataMgr>.instance.GetLocale(brideInfo.gradeName).title;
			if (!string.IsNullOrEmpty(str) && str != "0")
			{
				nameLbl.gameObject.SetActive(true);
				nameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(brideInfo.gradeName).title;
			}

			//첫번째 보상
			if (brideInfo.rewardId.list.Count > 0)
			{
				uint reward1ID;
				// An unparseable id or a missing reward entry skips this reward. The label shows
				// when the entry exists, and the icon shows only when the item is also found, at
				// half native size.
				if (uint.TryParse(brideInfo.rewardId.list[0], out reward1ID))
				{
					ContestLowData.RewardInfo rewardInfo = Immortal<LowDataMgr>.instance.GetContestRewardInfo(reward1ID);
					if (rewardInfo != null)
					{
						reward1Lbl.gameObject.SetActive(true);
						reward1Lbl.text = rewardInfo.rewardValue.ToString("N0");

						ItemLowData.DataInfo itemData = Immortal<LowDataMgr>.instance.GetItemData(rewardInfo.itemLink);
						if (itemData != null)
						{
							reward1Icon.gameObject.SetActive(true);
							reward1Icon.spriteName = itemData.icon;
							reward1Icon.MakePixelPerfect();
							reward1Icon.transform.localScale = Vector3.one*0.5f;
						}
					}
				}
			}

			//두번째 보상
			if (brideInfo.rewardId.list.Count > 1)
			{
				uint reward2ID;
				if (uint.TryParse(brideInfo.rewardId.list[1], out reward2ID))
				{
					ContestLowData.RewardInfo rewardInfo = Immortal<LowDataMgr>.instance.GetContestRewardInfo(reward2ID);
					if (rewardInfo != null)
					{
						reward2Lbl.gameObject.SetActive(true);
						reward2Lbl.text = rewardInfo.rewardValue.ToString("N0");

						ItemLowData.DataInfo itemData = Immortal<LowDataMgr>.instance.GetItemData(rewardInfo.itemLink);
						if (itemData != null)
						{
							reward2Icon.gameObject.SetActive(true);
							reward2Icon.spriteName = itemData.icon;
							reward2Icon.MakePixelPerfect();
							reward2Icon.transform.localScale = Vector3.one*0.5f;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Clears the grid and rebuilds it from the current table data each time it is called.
	/// </summary>
	private void CreateRankList ()
	{
		// 기존 슬롯들 삭제
		for(int i = RankGrid.transform.childCount - 1; i >= 0; i--)
		{
			// Children are walked from the last index down because detaching one shifts the
			// indices after it. Destroy only takes effect at the end of the frame, so setting
			// parent to null is what removes the child from the grid at once.
			Transform child = RankGrid.transform.GetChild (i);
			child.parent = null;
			Destroy(child.gameObject);
		}

		//모든 계급을 만들어 줌.(운영 기획)
		List<ContestLowData.BridgeInfo> brideInfos= Immortal<LowDataMgr>.instance.GetContestBrideInfoFromRankTypeList(2);
		// Multiplying the comparison by -1 sorts grades in descending order; for example, grades
		// 1, 3, 2 come out as 3, 2, 1.
		brideInfos.Sort((tmp1, tmp2) => { return tmp1.grade.CompareTo(tmp2.grade) * -1; });

		for(int i = 0; i < brideInfos.Count; i++)
		{
			GameObject obj = CreateRewarSlot (RankGrid.transform);

			ChampionBridgeRewardContent slotData = obj.GetComponent<ChampionBridgeRewardContent> ();
			// A prefab without ChampionBridgeRewardContent still leaves an empty slot in the grid.
			if (slotData != null)
				slotData.Init (brideInfos[i]);
		}

		// Reposition lays out the new slots; the destroyed ones were detached from the grid above.
		RankGrid.Reposition ();
	}

	private GameObject CreateRewarSlot(Transform parent)
	{
		// Setting transform.parent keeps the world position and scale. The local values are
		// therefore reset afterwards, placing the slot at the grid origin at unit size before
		// Reposition lays it out.
		GameObject obj = Instantiate(ChampionBridgeRewardContentPref) as GameObject;
		obj.transform.parent = parent;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;

		return obj;
	}
}
