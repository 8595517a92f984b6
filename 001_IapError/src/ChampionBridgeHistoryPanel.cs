/*
 * Shows the champion bridge history list. Init sets the title and empty-text labels and wires the
 * close button. Both that button and Prev play a cancel sound, close the panel, then run
 * CloseCallBack once and clear it. LateInit sorts the shared NetData history list and builds or
 * refreshes an ObjectPaging list, whose PagingCallBack fills each ChampionBridgeHistoryContent row
 * by index. It then moves the panel to z -1000 one frame later.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using System;

public class ChampionBridgeHistoryPanel : UIBasePanel 
{
	public UILabel TitleLbl;
	public UILabel EmptyLbl;
	public GameObject CloseBtn;

	public UIScrollView ScrollView;
	public UIGrid Grid;
	public GameObject ChampionBridgeHistoryPref;

	private ObjectPaging Paging;

	public Action CloseCallBack;

	public override void Init()
	{
		base.Init();

		TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70070).title;
		EmptyLbl.text = "현재 전적이 없습니다";

		UIEventListener.Get( CloseBtn ).onClick = delegate(GameObject sender){
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel",  "UI");
			Close();

			if( CloseCallBack != null ) CloseCallBack();
			CloseCallBack = null;
		};
	}

	public override PrevReturnType Prev()
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel",  "UI");
		Close();

		if( CloseCallBack != null ) CloseCallBack();
		CloseCallBack = null;

		return PrevReturnType.Not;
	}
	
	IEnumerator _SetPanelPos()
	{
		yield return null;
		gameObject.transform.localPosition = new Vector3(0, 0, -1000);
	}

	public override void LateInit()
	{
		base.LateInit();

		CreateList();

		StartCoroutine( _SetPanelPos() );
	}

	void CreateList(bool _repos = true) 
	{		
		List<NetData.ChampionBridgeHistoryData> arChampionBridgeHistory = Immortal<NetData>.instance._championBridgeHistory;

		// The sort runs in place on the shared NetData list, so the indices PagingCallBack
		// receives follow this order, with the smallest AfterTimeSec first.
		arChampionBridgeHistory.Sort
		(
			delegate(NetData.ChampionBridgeHistoryData tmp1, NetData.ChampionBridgeHistoryData tmp2) 
			{ 
				return tmp1.AfterTimeSec.CompareTo( tmp2.AfterTimeSec );
			}
		);


		if( ScrollView.transform.localPosition != Vector3.zero )
			ScrollView.SetPanelPos( Vector3.zero );

		// The paging object is created on the first call only; later calls just rebuild it for the
		// current entry count.
		if( Paging == null )
			Paging = ObjectPaging.CreatePagingPanel( ScrollView.gameObject, Grid.gameObject, ChampionBridgeHistoryPref, 1, 14, arChampionBridgeHistory.Count, 1f, PagingCallBack, ObjectPaging.eScrollType.Vertical );
		else
			Paging.NowCreate( arChampionBridgeHistory.Count );

		if( _repos )
		{
			ScrollView.enabled = true;
			ScrollView.ResetPosition();

			// After the position reset, scrolling stays on only when there are more than 10
			// entries.
			ScrollView.enabled = arChampionBridgeHistory.Count > 10;
		}
		
		EmptyLbl.gameObject.SetActive( arChampionBridgeHistory.Count <= 0 );	
	}

	void PagingCallBack(int idx, GameObject sender)
	{
		ChampionBridgeHistoryContent championBridgeHistoryContent = sender.GetComponent<ChampionBridgeHistoryContent>();

		// An index past the end of the list calls Init with no arguments, which hides that row's
		// content.
		if( Immortal<NetData>.instance._championBridgeHistory.Count > idx )
		{
			championBridgeHistoryContent.Init( Immortal<NetData>.instance._championBridgeHistory[idx] );
		}
		else
		{
			championBridgeHistoryContent.Init();
		}
	}
}
