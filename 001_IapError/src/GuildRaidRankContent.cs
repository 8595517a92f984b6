/*
 * Renders one guild row of the raid ranking. Init takes the guild record and rank, and UpdateData
 * fills the rank badge or text, guild name, emblem layers and clear time. Ranks 1 to 3 get sprites
 * and any other rank gets formatted text, the same as the contribution row.
 */
using UnityEngine;
using System;

public class GuildRaidRankContent : MonoBehaviour
{
	public GameObject 				Center;
	public UILabel					RankLbl;
	public UILabel					GuildNameLbl;
	public UILabel					ClearTimeTitleLbl;
	public UILabel					ClearTimeLbl;
	public UISprite					RankIcon;

	public UISprite					GuildEmblemIcon;
	public UISprite					GuildEmblemBack;

	NetData.GuildRaidRankInfo MemberData;
	int 							Rank = 0;

	Action<NetData.GuildMemberData>	detailCallback = null;


	public NetData.GuildRaidRankInfo 	GetGuildRankData	{	get {	return MemberData;	}}

	/// <summary>
	/// Arguments are positional: [0] guild rank record, [1] boxed int rank. Null or empty input
	/// hides Center and leaves the previous record in place.
	/// </summary>
	public void Init( params object[] _baseData )
	{
		Rank = 0;

		if( _baseData == null || _baseData.Length <= 0 )
		{
			Center.SetActive( false );
			return;
		}

		ClearTimeTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70478).title;

		Center.SetActive( true );

		if( 0 < _baseData.Length )	{	MemberData = _baseData[0] as NetData.GuildRaidRankInfo;				}
		if( 1 < _baseData.Length )	{	Rank = (int)_baseData[1];											}

		UpdateData();
	}

	public void UpdateData()
	{
		if( MemberData != null )
		{
			string		__spriteName = "icon_1st";

			if( 1 <= Rank && Rank <= 3 )
			{
				if( 2 == Rank )
				{
					__spriteName = "icon_2nd";					
				}
				else
				if( 3 == Rank )
				{
					__spriteName = "icon_3rd";
				}
				
				RankIcon.gameObject.SetActive( true );
				RankLbl.gameObject.SetActive( false );
				
				RankIcon.spriteName = __spriteName;
				RankIcon.MakePixelPerfect();

				RankIcon.transform.localScale = Vector3.one * 0.8f;
			}
			else
			{
				RankIcon.gameObject.SetActive( false );
				RankLbl.gameObject.SetActive( true );

				RankLbl.text = string.Format( Immortal<LowDataMgr>.instance.GetLocale(100043).title, Rank.ToString("N0") );
			}
	
			GuildNameLbl.text = MemberData.strGuildName;

			// Emblem and background are resolved separately through the same lookup. Each layer is
			// hidden first and shown only when its id is positive and found, so a missing entry
			// leaves that layer blank rather than showing an old sprite.
			GuildLowData.EmblemInfo 		__tempEmblemData = null;
			
			GuildEmblemIcon.gameObject.SetActive( false );
			
			if( 0 < MemberData.Emblem )
			{
				__tempEmblemData = Immortal<LowDataMgr>.instance.GetGuildEmblemData( MemberData.Emblem );
				
				if( null != __tempEmblemData )
				{
					GuildEmblemIcon.gameObject.SetActive( true );
					GuildEmblemIcon.spriteName = __tempEmblemData.giconName;
					GuildEmblemIcon.MakePixelPerfect();
				}
			}
			
			GuildEmblemBack.gameObject.SetActive( false );
			
			if( 0 < MemberData.BackGround )
			{
				__tempEmblemData = Immortal<LowDataMgr>.instance.GetGuildEmblemData( MemberData.BackGround );
				
				if( null != __tempEmblemData )
				{
					GuildEmblemBack.gameObject.SetActive( true );
					GuildEmblemBack.spriteName = __tempEmblemData.giconName;
					GuildEmblemBack.MakePixelPerfect();
				}
			}


			// clear_bi is read as seconds and split into hours, minutes and seconds: 3725 gives 1,
			// 2 and 5, shown as 01, 02 and 05 with localized units. Hours are not wrapped, so
			// 90000 seconds shows 25.
			int		__hour = (int)( MemberData.clear_bi / 60 / 60 );
			int		__min = (int)( MemberData.clear_bi / 60 % 60 );
			int		__sec = (int)( MemberData.clear_bi % 60 );

			ClearTimeLbl.text = string.Format( "{0:00}{1} {2:00}{3} {4:00}{5}", 
			                                  __hour, Immortal<LowDataMgr>.instance.GetLocale(70200).title,
			                                  __min, Immortal<LowDataMgr>.instance.GetLocale(70201).title,
			                                  __sec, Immortal<LowDataMgr>.instance.GetLocale(70202).title );
		}
	}
}
