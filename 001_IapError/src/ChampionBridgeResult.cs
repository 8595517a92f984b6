/*
 * Shows a ranked duel's outcome: win or loss, the new rank, how far it moved and the rank names
 * before and after. LateInit reads positional parameters, derives the rank gap, then runs setArrow
 * before setData, because setArrow turns a negative gap positive for display. The OK button
 * re-enters the stored stage and queues the arena lobby action.
 */
using UnityEngine;

using darkload_common_info;
using quarotor;

public class ChampionBridgeResult : UIBasePanel
{
	public UILabel label_title;
	public UILabel label_Rank;
	public UILabel label_RankGap;
	public UILabel label_RankTitle;
	public UILabel label_PrevRankName;
	public UILabel label_CurrentRankName;
	public UILabel label_btn_OK;
	public UILabel label_TimeOut;
	
	public UISprite spr_RankArrow;
	public UISprite spr_prevRankEmblem;
	public UISprite spr_currentRankEmblem;
	public UISprite spr_Win;
	public UISprite spr_Lose;

	public GameObject go_nonePrevRank;
	public GameObject go_ChangeRank;

	public GameObject goBtnOk;

	private bool bWin;
	private uint nCurrentRank;
	private uint nCurrentRankId;
	private uint nPrevRank;
	private uint nPrevRankId;
	private int nGap;

	/// <summary>
	/// Only toggles label_TimeOut; the win, loss and rank display do not depend on it.
	/// </summary>
	private bool isTimeOver;
	#region ZE_BASE
	public override void Init ()
	{
		base.Init ();
		
		UIEventListener.Get (goBtnOk).onClick = OnClick_Ok;
		label_TimeOut.text = Immortal<LowDataMgr>.instance.GetLocale(70316).title;
	}

	/// <summary>
	/// Returning Not blocks the back action, so OK is the only way out of this panel.
	/// </summary>
	public override PrevReturnType Prev ()
	{
		//do not prev.
		return PrevReturnType.Not;
	}

	public override void LateInit ()
	{
		base.LateInit ();

		// Order is fixed: win flag, previous rank, previous rank id, current rank, current rank
		// id, timeout flag; missing trailing ones keep false or zero, and a value of another type
		// makes the cast throw.
		if( parameters.Length > 0 )		bWin = (bool)parameters[0];
		if( parameters.Length > 1 )		nPrevRank = (uint)parameters[1];
		if( parameters.Length > 2 )		nPrevRankId = (uint)parameters[2];
		if( parameters.Length > 3 )		nCurrentRank = (uint)parameters[3];
		if( parameters.Length > 4 )		nCurrentRankId = (uint)parameters[4];
		if( parameters.Length > 5 )		isTimeOver = (bool)parameters[5];

		// Lower rank numbers are better, so a positive gap is a climb: 10 to 7 gives 3. The
		// subtraction is in uint, and 7 to 10 wraps before the cast, giving -3.
		nGap = (int)(nPrevRank - nCurrentRank);

		Debug.Log ( "bWin : " + bWin.ToString() );
		Debug.Log ( "nPrevRank : " + nPrevRank.ToString() );
		Debug.Log ( "nPrevRankId : " + nPrevRankId.ToString() );
		Debug.Log ( "nCurrentRank : " + nCurrentRank.ToString() );
		Debug.Log ( "nCurrentRankId : " + nCurrentRankId.ToString() );
		Debug.Log ( "nGap : " + nGap.ToString() );

		setArrow();
		setData ();
	}
	#endregion
	
	#region 결과 세팅
	private void setData()
	{
		go_nonePrevRank.SetActive (false);
		go_ChangeRank.SetActive (false);

		LowDataMgr lowMgr = Immortal<LowDataMgr>.instance;


		//------------- string ------------//
		string str_Title = bWin ? lowMgr.GetLocale(70036).title : lowMgr.GetLocale(70037).title;
		string str_CurrentRank = string.Format( lowMgr.GetLocale(70296).title, nCurrentRank);
		string str_RankGap = string.Empty;
		string str_PrevRankName = string.Format( lowMgr.GetLocale(70297).title, UIHelper.GetChampionBridgeRankName ( nPrevRankId ));
		string str_CurrentRankName = string.Format( lowMgr.GetLocale(70298).title, UIHelper.GetChampionBridgeRankName ( nCurrentRankId ));

		spr_Win.gameObject.SetActive(bWin);
		spr_Lose.gameObject.SetActive(!bWin);

		label_TimeOut.gameObject.SetActive(isTimeOver);
		
		// A previous rank of zero marks a first placement and is checked before the gap, so it
		// shows locale text rather than a number.
		if( nPrevRank == 0 )
		{
			go_ChangeRank.SetActive (true);
			str_RankGap = lowMgr.GetLocale(70299).title; 
		}
		else if( nGap == 0 )
		{
			go_nonePrevRank.SetActive (true);
			str_RankGap = string.Empty;
		}
		else
		{
			go_ChangeRank.SetActive (true);
			str_RankGap = string.Format("{0}", nGap);
		}

		label_title.text = str_Title;
		label_Rank.text = str_CurrentRank;
		label_RankGap.text = str_RankGap;
		label_RankTitle.text = lowMgr.GetLocale(70019).title;
		label_PrevRankName.text = str_PrevRankName;
		label_CurrentRankName.text = str_CurrentRankName;
		label_btn_OK.text = lowMgr.GetLocale(70004).title;


	}

	private void setArrow()
	{
		// A climb or first placement points the arrow up in red; a drop rotates it 180 degrees in
		// blue and negates nGap, so -3 becomes 3 and setData prints it without a sign.
		if( nGap > 0 || nPrevRank == 0 )
		{
			spr_RankArrow.gameObject.SetActive(true);
			spr_RankArrow.transform.localRotation = Quaternion.Euler( 0, 0, 0 );
			spr_RankArrow.color = Color.red;
		}
		else if( nGap == 0 )
		{
			spr_RankArrow.gameObject.SetActive(false);
		}
		else
		{
			spr_RankArrow.gameObject.SetActive(true);
			spr_RankArrow.transform.localRotation = Quaternion.Euler( 0, 0, -180 );
			spr_RankArrow.color = Color.blue;
			nGap *= -1;
		}
	}
	#endregion

	#region 버튼 클릭
	private void OnClick_Ok( GameObject go )
	{
		Immortal<SoundHelper>.instance.PlaySound ( "ui_main", "UI", 1.0f );
		Immortal<MClient>.instance.EnterStage(Immortal<NetData>.instance.nStageId, Immortal<NetData>.instance.eStageType, 0, delegate(object message) 
		{
			if( message is ResError )
			{
				UIMgr.OpenPopup( string.Empty, "에러", delegate{}, null, string.Empty, string.Empty, false, true);
			}
			else
			{
				Immortal<SceneManagerCustom>.instance.isLoadingPanelAutoClose = false;
				Immortal<SceneManagerCustom>.instance.IsTown = false;
				// The arena action is only queued once stage entry succeeds; an error shows a
				// popup and stays on this panel.
				Immortal<SceneManagerCustom>.instance.EnterStage( delegate() {
					Immortal<SceneManagerCustom>.instance.LobbyActionEvent(_STATE.ARENA, _ACTION.GO_ARENA);
				});
			}
		});
	}
	#endregion
}
