/*
 * Shows the player's mail in two tabs: item mail that can be collected, and messages. Every
 * refresh rebuilds drawMailList from the mail list held in NetData, keeps only the current tab's
 * entries, sorts them, then redraws a paged scroll view. Collect, delete and collect-all requests
 * go to MClient with a busy indicator shown. On success each reply rebuilds the list again. The
 * sort dropdown and the arrow button share eCurrentSort and isReversSort: choosing the same key
 * again flips the direction, and choosing a new key resets it.
 */
using System;
using System.Collections.Generic;
using landario;
using quarotor;
using darkload_common_info;

public class MailboxPanel : UIBasePanel
{
	public enum eMAILTAB
	{
		RECVBOX = 0,
		MESSAGE,
		MAX,
	}

	public enum eMAILSORT
	{
		RECV_TIME = 0,
		EXFIRE_TIME,
		LIMIT_TIME,
		MAX,
	}

	#region UI Variables

		/// <summary>
		/// Selected tab. UpdateListWithUIRefresh uses it to filter the list, and OnClick_RecvAll
		/// uses it to allow collect-all only on RECVBOX.
		/// </summary>
		eMAILTAB eCurrentTab;

		public UnityEngine.GameObject[] go_TabBtns;
		public UISprite[] spr_TabBtns;
		public UILabel[] label_TabBtns;
		public UISprite[] spr_TabDot;
	
		public UnityEngine.GameObject go_btn_Prev;
		public UnityEngine.GameObject go_btn_RecvAll;
		public UnityEngine.GameObject go_btn_Refresh;
		
		public UILabel label_MainTitle;
		public UILabel label_btn_RecvAll;
		public UILabel label_btn_Refresh;
		public UISprite spr_btn_RecvAll;

		public UIScrollView scrollview_MailList;
		public UIGrid Grid_MailList;
		/// <summary>
		/// Created by the first DrawMailScroll call and reused after that. Later calls only rebuild
		/// it for the new item count.
		/// </summary>
		ObjectPaging paging_MailList;

		public UnityEngine.GameObject MailListInPref;

		public UILabel label_Message_None;

		/// <summary>
		/// Filled in enum order in Init, so a dropdown index equals the eMAILSORT value.
		/// OnChanged_MailSort relies on this to map the index back.
		/// </summary>
		List<eMAILSORT> list_MailSort = new List<eMAILSORT>();
		List<string> list_MailSort_Str = new List<string>();

		public UnityEngine.GameObject obj_SotrArrow;
		public UIDropDownList DrowDownList_Sort;
		public UILabel label_SortTitle;

		/// <summary>
		/// MAX is a sentinel set in LateInit, so the first updateMailSortList call keeps the
		/// starting direction instead of toggling it.
		/// </summary>
		eMAILSORT eCurrentSort;

		List<NetData.MailData> drawMailList = new List<NetData.MailData>();

		/// <summary>
		/// True means newest first. The comparer then compares data2 against data1.
		/// </summary>
		bool isReversSort = true;
	
	#endregion
	
		SimpleAssetInPanel	simpleAsset;

	public override void Init ()
	{
		base.Init ();

		// Each tab button stores its array index as an eMAILTAB value, so go_TabBtns must be
		// ordered like the enum.
		for(int i=0; i<go_TabBtns.Length; i++)
		{
			UIParameter uip = UIParameter.Get(go_TabBtns[i]);
			uip.intValue = ((int)eMAILTAB.RECVBOX) + i;
			UIEventListener.Get(go_TabBtns[i]).onClick = OnClick_MailTab;
		}
	
		UIEventListener.Get(go_btn_Prev).onClick = OnClick_Prev;
		UIEventListener.Get(go_btn_Refresh).onClick = OnClick_Refresh;
		UIEventListener.Get(go_btn_RecvAll).onClick = OnClick_RecvAll;

		// The arrow passes the current key, so clicking it always flips the sort direction.
		UIEventListener.Get(obj_SotrArrow).onClick = (UnityEngine.GameObject go) => 
		{
			updateMailSortList(eCurrentSort);
		};

		LowDataMgr lowdata = Immortal<LowDataMgr>.instance;
		label_MainTitle.text = lowdata.GetLocale(14005).title;
		label_Message_None.text = lowdata.GetLocale(14006).title;
		label_TabBtns[(int)eMAILTAB.MESSAGE].text = lowdata.GetLocale(14007).title;  //메세지
		label_TabBtns[(int)eMAILTAB.RECVBOX].text = lowdata.GetLocale(14008).title;  //보관함
		label_btn_RecvAll.text = lowdata.GetLocale(14009).title;  //모두받기
		label_btn_Refresh.text = lowdata.GetLocale(14010).title;  //새로고침

		simpleAsset = UIMgr.AtachSimpleAssetInPanel(this.gameObject, () => {  Hide();  });
		simpleAsset.SetCenterPosition(new UnityEngine.Vector3(270, 330, 0));

		list_MailSort.Clear();
		list_MailSort_Str.Clear();
		string mailType = string.Empty;
		for(int i=0; i<(int)eMAILSORT.MAX; i++)
		{
			mailType = UIHelper.GetMailSortName((eMAILSORT)i);
			list_MailSort.Add((eMAILSORT)i);
			list_MailSort_Str.Add(mailType);
		}
	}
	        
	public override void LateInit ()
	{
		base.LateInit ();

		simpleAsset.SetShowAssetType(7);

		Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate", null);					

		// Selecting the tab already fills and draws the list before the dropdown is set up.
		SetMailTab(eMAILTAB.RECVBOX);
		eMAILSORT eSort = eCurrentSort;
		// The current key is saved in eSort and replaced by the MAX sentinel, so a sort triggered
		// by the dropdown setup does not flip isReversSort.
		eCurrentSort = eMAILSORT.MAX;
		DrowDownList_Sort.setDropDownList(list_MailSort_Str, (int nIdx) => {
			OnChanged_MailSort(nIdx);
		}, 
		(int)eSort, true, ObjectPaging.eScrollType.Vertical, false);
	}
	
	void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner("MailUpdate", MailUpdate);
	}
	
	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent("MailUpdate", MailUpdate);
	}
	
	/// <summary>
	/// Handler for the "MailUpdate" event. It rebuilds the list but keeps the scroll position.
	/// </summary>
	void MailUpdate(object obj)
	{
		UpdateListWithUIRefresh(false);
	}
	
	void OnChanged_MailSort(int nIdx)
	{
		updateMailSortList(list_MailSort[nIdx]);
	}

	/// <summary>
	/// Example: with RECV_TIME descending, choosing RECV_TIME again makes it ascending, while
	/// choosing EXFIRE_TIME makes it ascending on expiry. The arrow is rotated 0 degrees for
	/// descending and 180 for ascending.
	/// </summary>
	void updateMailSortList(eMAILSORT eSort)
	{
		if(eCurrentSort != eMAILSORT.MAX)
		{
			if(eCurrentSort == eSort)
			{
				isReversSort = !isReversSort;
			}
			else
			{
				isReversSort = false;
			}
		}
		if(isReversSort)
		{
			obj_SotrArrow.transform.localRotation = UnityEngine.Quaternion.Euler(0,0,0);
		}
		else
		{ 
			obj_SotrArrow.transform.localRotation = UnityEngine.Quaternion.Euler(0,0,180);
		}
		
		eCurrentSort = eSort;
		label_SortTitle.text = UIHelper.GetMailSortName(eCurrentSort);
		
		sortMailList();
		DrawMailScroll(true);
	}
	
	/// <summary>
	/// Sorts drawMailList in place.
	/// </summary>
	void sortMailList()
	{
		drawMailList.Sort( (NetData.MailData data1, NetData.MailData data2) =>
		{
			int recv = 0;
			
			eMAILSORT sortType = eMAILSORT.MAX;
			// Pass -1 tries the chosen key first. Later passes try the other keys in enum order,
			// skipping the chosen one, and the first nonzero result wins. Example: with
			// EXFIRE_TIME descending, two mails with equal expiry fall to RECV_TIME descending,
			// then to the expiry again for LIMIT_TIME, and finally to nMailid ascending. A key is
			// skipped when either mail has an empty date string.
			for(int i=-1; i<(int)eMAILSORT.MAX; i++)
			{
				if(i == -1)
				{
					sortType = eCurrentSort;
				}
				else
				{
					sortType = (eMAILSORT)i;
				}
				if(i != -1 && sortType == eCurrentSort)
					continue;
				switch(sortType)
				{
					case eMAILSORT.RECV_TIME :
						if(!string.IsNullOrEmpty(data1.strRegDate) && !string.IsNullOrEmpty(data2.strRegDate))
						{
							if(isReversSort)
								recv = DateTime.Parse(data2.strRegDate).CompareTo(DateTime.Parse(data1.strRegDate));
							else
								recv = DateTime.Parse(data1.strRegDate).CompareTo(DateTime.Parse(data2.strRegDate));
						}
						break;
					case eMAILSORT.EXFIRE_TIME :
					case eMAILSORT.LIMIT_TIME :
						if(!string.IsNullOrEmpty(data1.strExpireDate) && !string.IsNullOrEmpty(data2.strExpireDate))
						{
							if(isReversSort)
								recv = DateTime.Parse(data2.strExpireDate).CompareTo(DateTime.Parse(data1.strExpireDate));
							else
								recv = DateTime.Parse(data1.strExpireDate).CompareTo(DateTime.Parse(data2.strExpireDate));
						}
						break;
				
				}
				if(recv != 0)
				{
					return recv;
				}
			}
			
			if(recv == 0)
			{
				recv = data1.nMailid.CompareTo(data2.nMailid);
			}
			return recv;
		});
	}
	
	void SetActiveTabDot(eMAILTAB eTab, bool isActive)
	{
		spr_TabDot[(int)eTab].gameObject.SetActive(isActive);
	}

	void DrawMailScroll(bool isReset = false)
	{
		// Scrolling is turned on only when there are more than 4 mails. With 4 the view stays
		// fixed; with 5 it scrolls.
		const int createPageIdx = 4;
		if( paging_MailList == null )
		{
			paging_MailList = ObjectPaging.CreatePagingPanel(scrollview_MailList.gameObject, 
			                                                 Grid_MailList.gameObject, 
			                                                 MailListInPref,
			                                                 1,
			                                                 7,
			                                                 drawMailList.Count, 
			                                                 0,
			                                                 callbackMailListPaging, ObjectPaging.eScrollType.Vertical);
		}
		else
		{
			// A reset clears the scroll momentum and moves the panel back to the top.
			if(isReset)
			{
				scrollview_MailList.currentMomentum = UnityEngine.Vector3.zero;
				scrollview_MailList.SetPanelPos(UnityEngine.Vector3.zero);
			}
			paging_MailList.NowCreate(drawMailList.Count);
			scrollview_MailList.Press(false);
		}
		scrollview_MailList.enabled = (createPageIdx < drawMailList.Count);
		label_Message_None.gameObject.SetActive(drawMailList.Count <= 0);
	}
	
	void callbackMailListPaging(int nIdx, UnityEngine.GameObject go)
	{
		MailboxListInPref item = go.GetComponent<MailboxListInPref>();
		// Pooled rows past the end of the list are hidden instead of filled.
		if(nIdx >= drawMailList.Count)
		{
			item.SetActiveCenter(false);			
			return;
		} 
		item.SetActiveCenter(true);
		item.SetData(drawMailList[nIdx], eCurrentSort, callback_RecvItem, callback_DeleteMessage);
	}

	void OnClick_MailTab(UnityEngine.GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		eMAILTAB eTab = (eMAILTAB)UIParameter.Get(go).intValue;
		SetMailTab(eTab);
	}
	
	void OnClick_Prev(UnityEngine.GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
		Immortal<UIMgr>.instance.Prev();
	}
	
	void OnClick_Refresh(UnityEngine.GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		SendProtocall_MailList();
	}
	
	void OnClick_RecvAll(UnityEngine.GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
		// Collect-all applies only to the item tab. On an empty list it shows the "no mail" text
		// as a toast.
		if(eCurrentTab != eMAILTAB.RECVBOX)
			return;
		if(drawMailList.Count <= 0)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(14006).title);
			return;
		}
		Sendprotocall_AllMainUpdateInfo(MailStateType.Take);
	}
	
	void callback_RecvItem(NetData.MailData data)
	{
		if(data == null)
			return;
		
		// Mail that is already expired is not sent to the server. A popup is shown, and closing it
		// rebuilds the list, which then drops the expired mail.
		if((DateTime.Parse(data.strExpireDate) - DateTime.Now).TotalSeconds <= 0)
		{
			UIMgr.OpenPopup("","기간이 만료된 우편입니다.",()=>{ UpdateListWithUIRefresh(false); });
			return;
		}
		SendProtocall_MailUpdateInfo(data, MailStateType.Take);
	}
	
	void callback_DeleteMessage(NetData.MailData data)
	{
		if(data == null)
			return;
		
		SendProtocall_MailUpdateInfo(data, MailStateType.Delete);
	}
	
	void SetMailTab(eMAILTAB eTab)
	{
		eCurrentTab = eTab;
		for(int i=0; i<spr_TabBtns.Length; i++)
		{
			spr_TabBtns[i].gameObject.SetActive((i == (int)eTab));
		}
		
		// On the item tab the refresh button mirrors the collect-all button's x position about the
		// center. Otherwise it is centered at x = 0.
		UnityEngine.Vector3 refreshPos = go_btn_Refresh.transform.localPosition;
		if(eCurrentTab != eMAILTAB.RECVBOX)
		{
			go_btn_RecvAll.SetActive(false);
			refreshPos.x = 0;
		}
		else
		{
			go_btn_RecvAll.SetActive(true);
			refreshPos.x = go_btn_RecvAll.transform.localPosition.x * -1;
		}
		go_btn_Refresh.transform.localPosition = refreshPos;
		
		UpdateListWithUIRefresh(true);
	}

	/// <summary>
	/// Manual refresh: asks the server for the mail list, then rebuilds and resets the scroll.
	/// </summary>
	void SendProtocall_MailList()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);		  
		Immortal<MClient>.instance.GetMailInfo((message)=> { 
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if(message is ResError)
			{
				var apiResult = (message as ResError);
				UIMgr.OpenPopup("", "메일리스트 에러 : " + apiResult.eError.ToString(), () => {  });
			}
			else
			{
				UpdateListWithUIRefresh(true);
			}
		});
	}
	
	void UpdateListWithUIRefresh(bool isReset)
	{
		// Both tab dots are cleared first, then lit again below if any entry belongs to that tab,
		// whichever tab is selected.
		SetActiveTabDot(eMAILTAB.MESSAGE, false);
		SetActiveTabDot(eMAILTAB.RECVBOX, false);
		
		List<NetData.MailData> recvMailList = Immortal<NetData>.instance._MailList;
		drawMailList.Clear();
		
		for(int i=0; i<recvMailList.Count; i++)
		{
			// Message entries are never filtered by date.
			if(recvMailList[i].eTabType == MailTabType.TabType_Message)	//메세지
			{
				if(eCurrentTab == eMAILTAB.MESSAGE)
				{
					drawMailList.Add(recvMailList[i]);
				}
				SetActiveTabDot(eMAILTAB.MESSAGE, true);
			} 
			else if(recvMailList[i].eTabType == MailTabType.TabType_ItemBox)	//보상받기
			{
				// Expired item mail is skipped completely: it is neither drawn nor counted for the
				// item tab's dot.
				if((DateTime.Parse(recvMailList[i].strExpireDate) - DateTime.Now).TotalSeconds <= 0)
					continue;
				
				if(eCurrentTab == eMAILTAB.RECVBOX)
				{
					drawMailList.Add(recvMailList[i]);
				}
				SetActiveTabDot(eMAILTAB.RECVBOX, true);
			}
		}
		
		sortMailList();
		DrawMailScroll(isReset);
	}

	/// <summary>
	/// Sends one take or delete for a single mail. The indicator shown here is hidden in the reply
	/// callback.
	/// </summary>
	void SendProtocall_MailUpdateInfo(NetData.MailData _maildata, MailStateType type)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.MailUpdateInfo(_maildata.nMailid, type, (message)=> { 
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if(message is ResError)
			{
				var apiResult = (message as ResError);
				UIMgr.OpenPopup("", "메일리스트 에러 : " + apiResult.eError.ToString(), () => {  });
			}
			else
			{
				UpdateListWithUIRefresh(false);
			}
		});
	}


	/// <summary>
	/// Applies the state to all mail in one request and rebuilds the list on success.
	/// </summary>
	void Sendprotocall_AllMainUpdateInfo(MailStateType type)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.MailAllUpdateInfo(type, (message)=> { 
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if(message is ResError)
			{
				var apiResult = (message as ResError);
				UIMgr.OpenPopup("", "Mail Update State 에러 : " + apiResult.eError.ToString(), () => {  });
			}
			else
			{
				UpdateListWithUIRefresh(false);
			}
		});
	}
}
