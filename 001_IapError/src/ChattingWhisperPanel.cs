/*
 * Popup that searches players by nickname and hands the chosen name to the caller. LateInit takes
 * an Action<string> from the first panel parameter and clears the search box. The search button
 * sends the box text to the server. On success, CreateList copies ChatMgr.ListSearchNickName into
 * ListUser and pages it through ObjectPaging. PagingCallBack fills each paged row, and clicking a
 * filled row passes its nickname to the callback and closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using darkload_common_info;

public class ChattingWhisperPanel : UIBasePanel {

	public GameObject			SearchBtn;
	public GameObject			CloseBtn;

	public UILabel				SearchDefaultLbl;
	public UILabel				TitleLbl;

	public UIInput				InputSearch;
	public UIScrollView 		ScrollView;								// 슬롯들을 가지고 있는 스크롤뷰
	public UIGrid				Grid;

	public GameObject			ChattingWhisperContentPref;

	private List<string>		ListUser	= new List<string>();
	private ObjectPaging		Paging;
	private System.Action<string> SelectCallBack;

	public override void Init()
	{
		base.Init ();

		SearchDefaultLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70051).title;
		SearchBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70050).title;

		UIEventListener.Get (CloseBtn).onClick	= (GameObject sender) => {
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
			Close ();
		};

		UIEventListener.Get (SearchBtn).onClick	= (GameObject sender) => {

			Immortal<UIMgr>.instance.ShowIndicatorPanel ( true ); 

			// The busy indicator shown just above is turned off in both branches of this response
			// handler.
			Immortal<MClient>.instance.PersonChatSearch( InputSearch.value, (object message) =>
			                                             {
				if( message is ResError )
				{
					Immortal<UIMgr>.instance.ShowIndicatorPanel( false );

					// An error response shows a generic popup with an empty confirm action and
					// leaves the earlier list as it was.
					UIMgr.OpenPopup( string.Empty, "ERROR",
					                () => 
					                {
					},
					                null, string.Empty, string.Empty, false, true );
					return;
				}

				Immortal<UIMgr>.instance.ShowIndicatorPanel( false );

				CreateList();
												
			});


		};
	}

	public override void LateInit()
	{
		base.LateInit ();

		if( parameters.Length > 0 )
		{
			SelectCallBack = parameters[0] as System.Action<string>;
		}

		InputSearch.value = string.Empty;
	}

	// 생성된 팝업의 목록
	private void CreateList( bool _repos = true )
	{
		ListUser.Clear();

		for( int i = 0 ; i < ChatMgr.ListSearchNickName.Count ; ++i )
		{
			ListUser.Add(ChatMgr.ListSearchNickName[i]);
		}

		if( ScrollView.transform.localPosition != Vector3.zero )
		{
			ScrollView.SetPanelPos(Vector3.zero);
		}

		// The paging panel is created on the first successful search. Later searches call
		// NowCreate with the new count on the same instance.
		if( null == Paging )
		{
			Paging	= ObjectPaging.CreatePagingPanel( ScrollView.gameObject, Grid.gameObject, ChattingWhisperContentPref, 1, 9, ListUser.Count, 0, PagingCallBack, ObjectPaging.eScrollType.Vertical );

		}
		else 
		{
			Paging.NowCreate(ListUser.Count);
		}

		if (_repos) {
			ScrollView.enabled 	= true;
			ScrollView.ResetPosition();
			// With six names or fewer, the list is reset to its top and scrolling is turned off.
			// With seven or more, it stays scrollable.
			ScrollView.enabled 	= ListUser.Count > 6;
		}
	}

	private void PagingCallBack( int idx, GameObject obj )
	{	
		ChattingWhisperContent chattingWhisperContent = obj.GetComponent<ChattingWhisperContent>();
		
		if( ListUser.Count > idx )
		{
			chattingWhisperContent.Init( ListUser[idx] );
			
			// Only filled rows get a click handler; a blank row has any handler from an
			// earlier fill removed.
			UIEventListener.Get(obj).onClick = OnClickSlot;
		}
		else
		{
			chattingWhisperContent.Init();
			UIEventListener.Get(obj).onClick = null;
		}
	}

	private void OnClickSlot( GameObject sender )
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		ChattingWhisperContent chattingWhisperContent = sender.GetComponent<ChattingWhisperContent>();

		if ( chattingWhisperContent == null || string.IsNullOrEmpty(chattingWhisperContent.GetNickName )) 
		{
			return;
		}
		
		if( SelectCallBack != null )
		{
			SelectCallBack( chattingWhisperContent.GetNickName );
		}

		// The panel closes after a valid pick even when no callback was supplied.
		Close();
	}


}
