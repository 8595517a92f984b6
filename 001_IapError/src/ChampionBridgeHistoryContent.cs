/*
 * Fills one row of the champion bridge history list from a NetData.ChampionBridgeHistoryData
 * entry. Init hides the row when it gets no data; otherwise it stores the first argument and calls
 * UpdateData. UpdateData writes the opponent nickname, a localized result text, the current
 * ranking, the rank change with a rotated coloured arrow, and the elapsed time.
 */
using UnityEngine;
using System;

public class ChampionBridgeHistoryContent : MonoBehaviour 
{
	public GameObject Center;

	public UISprite Arrow;
	public UILabel NickNameLbl;
	public UILabel ResultLbl;
	public UILabel RankLbl;
	public UILabel ChangeRankLbl;
	public UILabel TimeLbl;

	NetData.ChampionBridgeHistoryData HistoryInfo;

	public void Init(params object[] _baseData)
	{
		if( _baseData == null || _baseData.Length == 0 )
		{	
			Center.SetActive( false );
			return;
		}

		Center.SetActive( true );

		// If the first argument is not a ChampionBridgeHistoryData, the "as" cast gives null and
		// UpdateData leaves every label as it was.
		if( _baseData.Length > 0 ) HistoryInfo = _baseData[0] as NetData.ChampionBridgeHistoryData;

		UpdateData();
	}

	public void UpdateData()
	{
		if( HistoryInfo != null )
		{
			NickNameLbl.text = HistoryInfo.TargetNick;

			switch( HistoryInfo.Type )
			{
			case ChampionBridgeHistoryType.Attack_Success:
				ResultLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70083).title;
				break;
			case ChampionBridgeHistoryType.Attack_Fail:
				ResultLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70084).title;
				break;
			case ChampionBridgeHistoryType.Defense_Success:
				ResultLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70085).title;
				break;
			case ChampionBridgeHistoryType.Defense_Fail:
				ResultLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70086).title;
				break;
			}

			RankLbl.text = string.Format( Immortal<LowDataMgr>.instance.GetLocale(100043).title, HistoryInfo.Ranking.ToString("N0") );

			// 등수 변경없음
			Arrow.gameObject.SetActive( false );
			// The arrow is hidden before this check so that a row shown again keeps no arrow from
			// an earlier entry. A change of zero is shown with a dash instead.
			if( HistoryInfo.ChangeRanking == 0 )				
				ChangeRankLbl.text = string.Format( "( -  {0})", HistoryInfo.ChangeRanking.ToString("N0") );
			else
			{
				Arrow.gameObject.SetActive( true );
				ChangeRankLbl.text = string.Format( "(     {0})", HistoryInfo.ChangeRanking.ToString("N0") );

				if( HistoryInfo.ChangeRanking < 0 ) // 등수 하락
				{		
					// The sign of ChangeRanking alone picks the arrow: a negative value gives a
					// blue arrow at -90 degrees, a positive value a red arrow at +90.
					Arrow.transform.localEulerAngles = new Vector3( 0, 0, -90 );
					Arrow.color = Color.blue;
				}
				else // 등수 상승
				{
					Arrow.transform.localEulerAngles = new Vector3( 0, 0, 90 );
					Arrow.color = Color.red;
				}
			}

			// Despite its name, nTimeSec holds whole days, found by integer division. For example,
			// 200000 seconds gives 2 days. Anything under 86400 seconds gives 0, which falls
			// through to the locale 70087 text.
			uint nTimeSec = HistoryInfo.AfterTimeSec / 60 / 60 / 24;
			if( nTimeSec > 0 )
				TimeLbl.text = string.Format( Immortal<LowDataMgr>.instance.GetLocale(100234).title, nTimeSec );
			else
				TimeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70087).title;
		}
	}
}
