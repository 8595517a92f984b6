/*
 * Renders one contribution-list row. Init unpacks the loosely typed argument array into member,
 * rank and callback, then UpdateData writes labels and icons from that member and the shared raid
 * damage totals. The detail button hands the stored member to the callback Init received, so Init
 * must run before clicks do anything.
 */
using UnityEngine;
using System;

/// <summary>
/// One row of the raid contribution list, filled by the paging callback with a member, a 1-based
/// rank and the detail button's callback.
/// </summary>
public class GuildRaidContributionContent : MonoBehaviour
{
	public GameObject 				Center;
	public GameObject 				DetailBtn;

	public UISprite					ClassIcon;
	public UISprite					RankIcon;
	public UILabel					RankLbl;
	public UILabel					ConnectLbl;
	public UILabel					PositionLbl;
	public UILabel					LevelLbl;
	public UILabel					NickNameLbl;
	public UILabel					DescLbl;
	public UILabel					ClassNameLbl;

	NetData.GuildMemberData 		MemberData;
	int 							Rank = 0;

	Action<NetData.GuildMemberData>	detailCallback = null;


	public NetData.GuildMemberData 	GetMemberData	{	get {	return MemberData;	}}

	/// <summary>
	/// Arguments are positional: [0] member, [1] boxed int rank, [2] detail callback. A null or
	/// empty array only hides Center, and fields set by an earlier call keep their values. Index 1
	/// must hold an int, since unboxing any other type throws.
	/// </summary>
	public void Init( params object[] _baseData )
	{
		Rank = 0;

		if( _baseData == null || _baseData.Length <= 0 )
		{
			Center.SetActive( false );
			return;
		}

		Center.SetActive( true );

		UIEventListener.Get( DetailBtn ).onClick = OnClickDetailBtn;

		if( 0 < _baseData.Length )	{	MemberData = _baseData[0] as NetData.GuildMemberData;			}
		if( 1 < _baseData.Length )	{	Rank = (int)_baseData[1];										}
		if( 2 < _baseData.Length )	{	detailCallback = _baseData[2] as Action<NetData.GuildMemberData>;	}

		UpdateData();
	}

	public void UpdateData()
	{
		if( MemberData != null )
		{
			var lowMgr = Immortal<LowDataMgr>.instance;

			// The sprite defaults to first place, so rank 1 passes both checks unchanged, and
			// ranks 2 and 3 swap it. Any rank outside 1 to 3, including the default 0, uses the
			// text label with a grouped number such as 1,234.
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
	
			PositionLbl.text = string.Format( "[{0}]", UIHelper.GetGuildPositionName( MemberData.ePosition ) );
			ConnectLbl.text = MemberData.isConnecting ? lowMgr.GetLocale( 100051 ).title : lowMgr.GetLocale( 100052 ).title;
			LevelLbl.text = string.Format( "Lv.{0}", MemberData.nLv );
			NickNameLbl.text = MemberData.strMemberName;


			// The share is this member's damage over all members' damage: 250 of 1000 gives 25.0%.
			// With no total the division is skipped and 0.0% shows.
			double		__totalTamage = Immortal<NetData>.instance._guildRaidDungeonInfo.GetAllMemberTotalDamage();
			double 		__per = 0.0;

			if( 0 < __totalTamage )
			{
				__per = Immortal<NetData>.instance._guildRaidDungeonInfo.GetTotalDamage( (uint)MemberData.nCuid ) / __totalTamage * 100;
			}

			DescLbl.text = string.Format( "{0} {1:N1}%", Immortal<LowDataMgr>.instance.GetLocale(104005).title, __per );
			
			ClassIcon.spriteName = UIHelper.GetClassSymbolName( (int)MemberData.nCid );
			ClassIcon.MakePixelPerfect();
			
			ClassNameLbl.text = UIHelper.GetClassName( (int)MemberData.nCid );
		}
	}
	

	/// <summary>
	/// A click does nothing unless Init has supplied both a member and a callback.
	/// </summary>
	void OnClickDetailBtn( GameObject go )
	{
		if( null != detailCallback ) 
		{
			if( MemberData != null )
			{
				detailCallback( MemberData );
			}			
		}
	}	
}
