/*
 * Colosseum reward table popup, rebuilt by LateInit each time the panel opens. All ColosseumInfo
 * entries are sorted by their array field. They are then regrouped so every rank type 1 entry
 * comes before every rank type 2 entry, and each group keeps its sorted order. Grid children are
 * reused as rows, and new ones are made from the prefab only when the grid has fewer children than
 * entries. Prev closes the panel and returns PrevReturnType.Not.
 */
using UnityEngine;
using System.Collections.Generic;

using static ContestLowData;
public class ColoseumRewardPanel : UIBasePanel {

	public GameObject			CloseBtn;

	public UILabel				TitleLbl;
	public UILabel				RankTitleLbl;
	public UILabel				RewardTitleLbl;
	
	public UIGrid				Grid;
	
	public GameObject			ColoseumRewardContentPref;
	
	private List<ColosseumInfo> ListColoseumInfo = new List<ColosseumInfo>();
	
	public override void Init()
	{
		base.Init ();

		TitleLbl.text = "보상보기";
		RankTitleLbl.text = "랭크";
		RewardTitleLbl.text = "보상";

		UIEventListener.Get (CloseBtn).onClick	= (GameObject sender) => {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
			Close ();
		};
	}

	public override PrevReturnType Prev()
	{
		Close();
		
		return PrevReturnType.Not;
	}

	
	public override void LateInit()
	{
		base.LateInit ();
		
		CreateList();
	}
	
	// 생성된 슬롯
	private void CreateList()
	{
		ListColoseumInfo.Clear();

		List<ColosseumInfo> listData = Immortal<LowDataMgr>.instance.GetColoseumInfoList();

		listData.Sort( (tmp1, tmp2)=>{ return tmp1.array.CompareTo(tmp2.array); } );

		// 0: 1 , 1: 2
		for (int j = 0; j < 2; j++) {			
			for (int i = 0; i < listData.Count; i++) {

				// 랭크타입 1:일 반 , 2:퍼센트 
				if( j == 0 && listData [i].rankType == 1 ) {
					ListColoseumInfo.Add (listData [i]);
				} 
				else if( j == 1 && listData [i].rankType == 2 ) {
					ListColoseumInfo.Add (listData [i]);
				} 
			}
		}

		// Every existing row is hidden first, so rows beyond the new entry count stay hidden.
		for(int i = 0; i < Grid.transform.childCount; ++i)
		{
			Grid.transform.GetChild(i).gameObject.SetActive(false);
		}

		for(int i = 0; i < ListColoseumInfo.Count; ++i)
		{
			if( Grid.transform.childCount <= i ) 
			{
				GameObject obj				= GameObject.Instantiate( ColoseumRewardContentPref ) as GameObject;
				obj.transform.parent 		= Grid.transform;
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localScale	= Vector3.one;
				obj.SetActive(false);
			}
		}
		
		Grid.Reposition();
		
		for(int i = 0; i < ListColoseumInfo.Count; ++i)
		{
			// Only rows that have a ColoseumRewardContent are activated and filled, each with the
			// entry at the same index.
			if( Grid.transform.childCount > i ) 
			{
				GameObject			obj			= Grid.transform.GetChild(i).gameObject;

				if( obj != null ) 
				{
					ColoseumRewardContent slot	= obj.GetComponent<ColoseumRewardContent>();

					if( slot != null ) 
					{
						obj.SetActive(true);

						slot.Init( ListColoseumInfo[i] );
					}
				}
			}
		}
	}
}
