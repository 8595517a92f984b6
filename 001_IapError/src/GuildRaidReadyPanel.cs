/*
 * Drives the guild raid entry screen. LateInit chains a guild info request and a raid info
 * request, then fills the boss summary on the left and the selected right tab. The contribution
 * tab builds a list of members with recorded damage, sorted by damage, and feeds it to a paging
 * scroll whose rows are GuildRaidContributionContent; the ranking tab hides this panel and opens a
 * separate one. GuildRaidInfo, loaded in SetLeftMainInfo, is shared by the enter button checks and
 * the reward preview.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GuildRaidReadyPanel : UIBasePanel
{
	#region # CLASS --------------------------------------------------------------------------
	/// <summary>
	/// Pairs a member record with that member's total raid damage so the list can be sorted by
	/// damage.
	/// </summary>
	public class GuildRaidRankData
	{
		public uint 			TotalDamage = 0;
		public NetData.GuildMemberData		GuildMember = new NetData.GuildMemberData();
	}

	/// <summary>
	/// Values double as indices into RightTabGroup, and the names must match the tab GameObjects'
	/// names for Enum.Parse in the click handler.
	/// </summary>
	enum RightTabType : int
	{
		GuildContiribution	=	0,
		GuildRank			=	1,
	}
	#endregion

	RightTabType		eRightTabType;

	public UILabel		CostValueLabel;
	public GameObject[] RightTabGroup;

	public GameObject 	Center;
	public GameObject 	BackBtn;
	public GameObject	EnterBtn;
	public GameObject	RewardPreviewBtn;
	public UILabel		TitleLbl;
	public UILabel		NoticeLbl;
	public UILabel		BossNameLbl;
	public UILabel		BossDescLbl;
	public UILabel		RemainHpTitleLbl;
	public UILabel		RemainHpLbl;
	public UILabel		RewardPreviewBtnLbl;
	public UIProgressBar		ProgressBar;

	ContentsLowData.GuildraidInfo	GuildRaidInfo;
	UIUnitBoard					uiUnitBoard;

	List<GuildRaidRankData>		ListContribution = new List<GuildRaidRankData>();



	//Content Draw Info
	public UILabel	EmptyLbl;
	
	public UIScrollView		scrollview_MemberList;
	public UIGrid			Grid_MemberList;	
	ObjectPaging			paging_MemberList;	
	public GameObject		GuildRaidContributionContentPref;

	/// <summary>
	/// Filter tabs handed to the reward preview panel.
	/// </summary>
	private eInvenTabType[] eInvenTypeArr = new eInvenTabType[]
	{	
		eInvenTabType.All, 
		eInvenTabType.Equip, 
		eInvenTabType.Etc 
	};

	public override void Init()
	{
		base.Init();

		TitleLbl.text =  Immortal<LowDataMgr>.instance.GetLocale( 39006 ).title;

		RemainHpTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale( 104010 ).title;
		RightTabGroup[0].transform.FindChild( "name" ).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(104005).title;
		RightTabGroup[1].transform.FindChild( "name" ).GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70480).title;
		RewardPreviewBtnLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70477).title;

		UIEventListener.Get( BackBtn ).onClick 			= (GameObject sender) 			=> { Immortal<SoundHelper>.instance.PlaySound("ui_cancel","UI"); Immortal<UIMgr>.instance.Prev( 1 ); };

		for( int i = 0; i < RightTabGroup.Length; i++ )
		{
			UIEventListener.Get( RightTabGroup[ i ] ).onClick 		= OnClickRightTabGroup;
		}

		UIEventListener.Get( RewardPreviewBtn ).onClick = SetRewardDataInfo;
		
		
		// The unit board is instantiated once and parented to this panel, so a repeated Init
		// reuses it instead of creating another board.
		if( uiUnitBoard == null )
		{
			uiUnitBoard = ( Instantiate( Resources.Load( "UI/UIUnitBoard/UIUnitBoard" ) ) as GameObject ).GetComponent<UIUnitBoard>();
			uiUnitBoard.transform.parent = transform;
			uiUnitBoard.transform.localScale = Vector3.one;
			uiUnitBoard.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
			uiUnitBoard.UseAutoTranform = false;
			uiUnitBoard.setCharAlign( UIUnitBoard.eBoardAlign.Left, false );
		}

		UIEventListener.Get( EnterBtn ).onClick = OnClickEnterDungeon;


		GuildMemberInit();
	}

	/// <summary>
	/// Center stays hidden until the raid info reply arrives. Without a guild the second request is
	/// never sent and Center remains hidden. The loading indicator is shown before each request and
	/// hidden in its callback.
	/// </summary>
	public override void LateInit()
	{
		base.LateInit();

		Center.SetActive( false );

		eRightTabType = RightTabType.GuildContiribution;


		Immortal<UIMgr>.instance.ShowIndicatorPanel( true );
		Immortal<MClient>.instance.GuildMainInfo( ( message ) => {

			Immortal<UIMgr>.instance.ShowIndicatorPanel( false );

			if( message is darkload_common_info.ResError )
			{
				UIMgr.OpenPopup( string.Empty, UIHelper.GetNetErrorMessage( (message as darkload_common_info.ResError).eError ), 
				                () => {  }, 
				                null, string.Empty, string.Empty, false, true );
				return;
			}
			else
			{
				if( Immortal<NetData>.instance.MainUnit.nGuildId > 0 )
				{
					Immortal<UIMgr>.instance.ShowIndicatorPanel( true );

					Immortal<MClient>.instance.GetGuildRaidInfo( ( message2 ) => {

						Center.SetActive( true );

						Immortal<UIMgr>.instance.ShowIndicatorPanel( false );

						if( message2 is darkload_common_info.ResError )
						{
							UIMgr.OpenPopup( string.Empty, UIHelper.GetNetErrorMessage( (message2 as darkload_common_info.ResError).eError ), 
							                () => {  }, 
							                null, string.Empty, string.Empty, false, true );
							return;
						}
						else
						{
							SetLeftMainInfo();
							SetRightTab();
							SetRightPanel();
						}
					} );
				}
			}
		} );


	}


	#region Input Button Event ========================================================
	void OnClickRightTabGroup( GameObject sender )
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main","UI");

		// Tab GameObjects must be named after RightTabType members or their numbers, since
		// Enum.Parse throws on any other name. Clicking the current tab again changes nothing.
		RightTabType	tempType = (RightTabType)System.Enum.Parse( typeof( RightTabType ), sender.name );

		if( tempType != eRightTabType )
		{
			eRightTabType = tempType;
			SetRightTab();
			SetRightPanel();
		}
	}

	void SetRightPanel()
	{
		switch( eRightTabType )
		{
		case RightTabType.GuildContiribution:

			GuildMemberLateInit();

			break;
		case RightTabType.GuildRank:

			// Ranking is shown in its own panel, so this one is hidden instead of swapping
			// content.
			Hide();

			UIMgr.Open( "Guild/GuildRaidRankPanel" );

			break;		
		}
	}

	void SetRightTab()
	{
		for( int i = 0; i < RightTabGroup.Length; i++ )
		{
			// Focus follows array order: RightTabGroup[i] is highlighted when i equals the enum
			// value, and each tab needs a child named FocusOn.
			if( (int)eRightTabType == i )
			{
				RightTabGroup[ i ].transform.FindChild( "FocusOn" ).gameObject.SetActive( true );
			}
			else
			{
				RightTabGroup[ i ].transform.FindChild( "FocusOn" ).gameObject.SetActive( false );
			}
		}
	}

	void SetLeftMainInfo()
	{
		var		tempMonsterInfo = Immortal<LowDataMgr>.instance.GetMonsterInfo( Immortal<NetData>.instance._guildRaidDungeonInfo.MonsterId );

		if( tempMonsterInfo != null )
		{
			BossDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale( tempMonsterInfo.monsterName ).desc;
			CreateBossModel( tempMonsterInfo );
		}

		GuildRaidInfo = Immortal<LowDataMgr>.instance.GetGuildRaidInfo( Immortal<NetData>.instance._guildRaidDungeonInfo.ContentsId );

		if( GuildRaidInfo != null )
		{
			BossNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale( GuildRaidInfo.contentsName ).title;

			var		tempMonsterInfo2 = Immortal<LowDataMgr>.instance.GetMonsterInfo( GuildRaidInfo.refMonster );

			RemainHpLbl.text = string.Empty;

			// The ratio is current HP over the reference monster's HP scaled by BOSSHP_RATE. The
			// percent is truncated, so 0.578 shows 57%, while a boss with HP left but under 1% is
			// raised to 1% so it does not read 0%. If the reference HP is not positive, the label
			// stays empty and the ratio stays 0.
			float			__hpRatio = 0.0f;

			if( 0 < tempMonsterInfo2.monsterHp )
			{
				__hpRatio = (float)Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp
					/ (float)( tempMonsterInfo2.monsterHp * GuildRaidGameinfo.BOSSHP_RATE );

				int		__ratio = (int)( __hpRatio * 100 );

				if( __ratio < 1 && Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp > 0 )
				{
					__ratio = 1;
				}

				
				RemainHpLbl.text = __ratio.ToString() + "%";
			}

			// The bar appears only while the boss has HP; at zero the notice text replaces it.
			if( Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp > 0 )
			{
				ProgressBar.gameObject.SetActive( true );
				ProgressBar.value = __hpRatio;

				NoticeLbl.gameObject.SetActive( false );
			}
			else
			{
				ProgressBar.gameObject.SetActive( false );

				NoticeLbl.gameObject.SetActive( true );
				NoticeLbl.text = Immortal<LowDataMgr>.instance.GetLocale( 104002 ).title;
			}

			// The cost is grouped, so 12000 becomes 12,000.
			CostValueLabel.text = string.Format( "{0:#,##0}", GuildRaidInfo.enterCost );
		}
	}

	void CreateBossModel( MonsterLowData.BaseDataInfo monsterinfo )
	{
		uiUnitBoard.CreateUnitModel( monsterinfo.resourceId, 0, 0, false, ( _model ) => {

		}, 120f );
	}
	#endregion

	#region Button Event ==============================================================
	void OnClickEnterDungeon( GameObject sender )
	{	
		Immortal<SoundHelper>.instance.PlaySound("ui_main","UI");

		// When the game is already in guild raid mode, entering only calls UIShutDownExceptHUD
		// instead of requesting a room.
		if( G_GameInfo.GameMode == GAME_MODE.GUILD_RAID )
		{
			UIMgr.UIShutDownExceptHUD();
		}
		else
		{
			// Checks run in order and stop at the first failure: guild membership, leader not in
			// battle mode, raid data loaded, then gold at least the entry cost. Equal gold is
			// allowed, and missing raid data returns without a message.
			if( Immortal<NetData>.instance.MainUnit.nGuildId <= 0 )
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel( Immortal<LowDataMgr>.instance.GetLocale(100143).title );
				return;
			}

			if( Immortal<CharacterMgr>.instance.Leader.BattleMode() )
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel( Immortal<LowDataMgr>.instance.GetLocale(30054).title );
				return;
			}

			if( GuildRaidInfo == null )
			{
				return;
			}

			if( GuildRaidInfo.enterCost > Immortal<NetData>.instance._AssetData.nGold )
			{	
				Immortal<UIMgr>.instance.ShowToastMessagePanel( Immortal<LowDataMgr>.instance.GetLocale( 70464 ).title );
				return;
			}

			// The scene changes only after the server accepts the room; an error reply shows a
			// popup and the player stays here.
			Immortal<MClient>.instance.EnterNetworkRoom( landario.RoomType.RT_GuildRaid, ( message ) => {
				
				if( message is darkload_common_info.ResError ) 
				{
					string str = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
					
					UIMgr.OpenPopup( string.Empty, str, () => {  }, null, string.Empty, string.Empty, false, true );
					
					return;
				}
				
				Immortal<SceneManagerCustom>.instance.ActionEvent( _ACTION.GO_GUILD_RAID );
			} );
		}
	}
	#endregion

	#region Guild Member Class
	void GuildMemberInit()
	{
		EmptyLbl.text = Immortal<LowDataMgr>.instance.GetLocale( 100152 ).title;
	}
	
	void GuildMemberLateInit()
	{
		setDrawMemberList();
		drawMemberListScroll( true );
	}
	
	void updateMemberList( eGUILD_ALIGN eAlign )
	{
		drawMemberListScroll( true );
	}
	
	void setDrawMemberList()
	{
		// The list is rebuilt from scratch each time, so repeated tab switches do not duplicate
		// rows.
		ListContribution.Clear();		
		
		List<NetData.GuildMemberData>		tempMemberList = Immortal<NetData>.instance._userGuildMemberList;

		for( int i = 0; i < tempMemberList.Count; i++ )
		{
			// Position is compared numerically, so only members whose position value is at least
			// the raid leader value are listed, and of those only members with positive damage.
			if( (int)tempMemberList[ i ].ePosition >= (int)NetDefineGuild.GUILD_POSITION.GUILD_POSITION_RAIDLEADER )
			{
				uint 		__totalDamage = Immortal<NetData>.instance._guildRaidDungeonInfo.GetTotalDamage( (uint)tempMemberList[ i ].nCuid );
				
				if( __totalDamage > 0 )
				{
					GuildRaidRankData		 		tempRankData = new GuildRaidRankData();
					
					tempRankData.TotalDamage = __totalDamage;
					// Each entry fills its own GuildMemberData through Set from the shared member
					// list entry.
					tempRankData.GuildMember.Set( tempMemberList[ i ] );
					
					ListContribution.Add( tempRankData );
				}
			}
		}			

		// Negating CompareTo sorts damage in descending order: 500, 900, 200 becomes 900, 500,
		// 200, giving ranks 1, 2, 3. List.Sort is unstable, so members with equal damage may swap
		// places between builds.
		ListContribution.Sort( ( tmp1, tmp2 ) => { return tmp1.TotalDamage.CompareTo(tmp2.TotalDamage) * -1;	} );
	}
	
	void drawMemberListScroll( bool isReset )
	{		
		// The paging object is created on first use with the current count. Later calls reuse it,
		// optionally snapping the scroll back to its start position before regenerating rows for
		// the new count.
		if( paging_MemberList == null )
		{
			paging_MemberList = ObjectPaging.CreatePagingPanel( scrollview_MemberList.gameObject, Grid_MemberList.gameObject, GuildRaidContributionContentPref, 1, 8, ListContribution.Count, 0, callbackMemberListPaging, ObjectPaging.eScrollType.Vertical );
		}
		else
		{
			scrollview_MemberList.DisableSpring();
			
			if( isReset )
			{			
				scrollview_MemberList.currentMomentum = Vector3.zero;
				scrollview_MemberList.DisableSpring();
				scrollview_MemberList.SetPanelPos( Vector3.zero );
			}
			
			paging_MemberList.NowCreate( ListContribution.Count );
		}
		
		// Scrolling is enabled only with more than four entries, and the empty notice shows only
		// when no one has damage.
		scrollview_MemberList.enabled = ListContribution.Count > 4;
		EmptyLbl.gameObject.SetActive( ListContribution.Count <= 0 );
	}
	
	void callbackMemberListPaging( int idx, GameObject sender )
	{
		GuildRaidContributionContent		tempMemberList = sender.GetComponent<GuildRaidContributionContent>();
		
		// Rows past the end of the list get Init(null), which hides them. Index 0 becomes rank 1.
		if( ListContribution.Count > idx )
		{			
			// The lambda is cast to Action<NetData.GuildMemberData> because a lambda cannot go
			// into an object[] without a delegate type, and the row's as cast needs that exact
			// type.
			tempMemberList.Init( new object[]{ ListContribution[ idx ].GuildMember, idx + 1, (Action<NetData.GuildMemberData>)( member => SendProtocall_GuildMemberDetail( member.nCuid ) ) } );
		}
		else
		{
			tempMemberList.Init( null );
		}
	}


	void callbackOnClickMemberDetail( GuildMemberListPref script )
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main","UI");

		if( script != null && script.inData != null )
		{
			SendProtocall_GuildMemberDetail( script.inData.nCuid );
		}
	}
	#endregion

	#region - Protocall - 
	/// <summary>
	/// An error reply shows a popup and steps the UI back one level. Success converts the reply
	/// into OtherUserInfo and opens the profile panel. The indicator is hidden after either branch.
	/// </summary>
	void SendProtocall_GuildMemberDetail( ulong nMemberCuid )
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel( true );
		
		Immortal<MClient>.instance.GuildDungeonMemberInfo( nMemberCuid, (message)=>{
			if( message is darkload_common_info.ResError )
			{
				UIMgr.OpenPopup( string.Empty, "길드원 상세정보 불러오기 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () => {  }, null, string.Empty, string.Empty, false, true );
				
				Immortal<UIMgr>.instance.Prev( 1 );
			}
			else
			{							
				quarotor.ResGuildDungeonMemberInfo resGuildDungeonMemberInfo	= ( message as quarotor.ResGuildDungeonMemberInfo );
				
				NetData.OtherUserInfo m_UserData = new NetData.OtherUserInfo();	
				m_UserData.Set( resGuildDungeonMemberInfo );				
				
				GameObject			tempObj = UIMgr.Open( "OtherUserInfo/OtherUserInfoPanel", new object[] { m_UserData } );
			}
			
			Immortal<UIMgr>.instance.ShowIndicatorPanel( false );
		} );
	}
	#endregion


	/// <summary>
	/// Relies on GuildRaidInfo set by SetLeftMainInfo; a null value throws here. Each drop entry is
	/// turned into a uint id through its string form, and entries that fail to parse or have no
	/// table data are skipped.
	/// </summary>
	void SetRewardDataInfo( GameObject go )
	{
		List<InventorySlotInData>		tempData = new List<InventorySlotInData>();

		for( int i = 0; i < GuildRaidInfo.dropEquipment.list.Count; i++ )
		{
			uint		__equipId = 0;
			
			if( UInt32.TryParse( GuildRaidInfo.dropEquipment.list[ i ].ToString(), out __equipId ) )
			{
				var		__itemInfo = Immortal<LowDataMgr>.instance.GetEquipmentData( __equipId );

				if( __itemInfo != null )
				{
					var inventorySlotIn = new InventorySlotInData(
						(eItemType)__itemInfo.itemType,
						(uint)__itemInfo.itemGroup,
						__equipId,
						0,
						1,
						0,
						false );

					tempData.Add( inventorySlotIn );
				}
			}
		}




		for( int i = 0; i < GuildRaidInfo.dropItem.list.Count; i++ )
		{
			uint		__itemId = 0;
			
			if( UInt32.TryParse( GuildRaidInfo.dropItem.list[ i ].ToString(), out __itemId ) )
			{
				var		__itemInfo = Immortal<LowDataMgr>.instance.GetItemData( __itemId );
				
				if( __itemInfo != null )
				{					
					var inventorySlotIn = new InventorySlotInData(
						(eItemType)__itemInfo.itemType,
						(uint)__itemInfo.itemGroup,
						__itemId,
						0,
						0,
						0,
						false );

					tempData.Add( inventorySlotIn );
				}
			}
		}



		GameObject		tempObj = UIMgr.Open( "RewardPreview/RewardPreviewPanel" );

		if( tempObj != null )
		{
			RewardPreviewPanel		tempScript = tempObj.GetComponent<RewardPreviewPanel>();

			tempScript.SetRewardPanel( eInvenTypeArr, tempData );
		}
	}
}
