/*
 * Shows a paged list of parties to join, filtered by a stage picked from a dropdown. Init sets the
 * tab labels and builds two parallel lists that the dropdown indexes into: stage values and their
 * display names. LateInit then binds the dropdown. Every search goes through OnProtocall, which
 * sends the stage at StageListIdx with PageNum. On success it runs a callback that reads NetData's
 * party search info, takes the page number the server reports and refills the rows through
 * CreateList. Joining a row goes through PartyInviteSignupCallBack, and an outside event can also
 * rebuild the rows while the panel is enabled.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PartySearchPanel : UIBasePanel
{
	public GameObject[] TabGroup;

	public UIScrollView TabScrollView;
	public UIGrid TabGrid;

	public GameObject CloseBtn;

	public GameObject PrevPageBtn;
	public GameObject NextPageBtn;

	public UILabel TitleLbl;
	public UILabel PageLbl;
	public UILabel EmptyListLbl;

	public PartySearchContent[] PartySearchContentGroup;

	/// <summary>
	/// Zero-based page index sent with each search. SetPage shows it one-based, and each successful
	/// reply replaces it with the page the server reports.
	/// </summary>
	private int PageNum = 0;
	
	/// <summary>
	/// Parallel lists: index i of list_strStage is the dropdown text for the stage at index i of
	/// list_Stage.
	/// </summary>
	List<eSTAGEIDX> list_Stage = new List<eSTAGEIDX>();
	List<string> list_strStage = new List<string>();
	/// <summary>
	/// Index into list_Stage of the stage used by the next search.
	/// </summary>
	private int StageListIdx = 0;

	public UIDropDownList dropdownList;
	
	enum AreaType
	{
		All,
		Stage1,
		Stage2,
		Stage3,
		Stage4,
		Stage5,
		Stage6,
		Stage7,
	}

	AreaType eAreaType;
	
	public override void Init()
	{
		base.Init();
		// Each of the first eight TabGroup entries needs a child named Label holding a UILabel, or
		// these lookups fail.
		TabGroup[0].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(90002).title;
		TabGroup[1].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(7001001).title;
		TabGroup[2].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(7001002).title;
		TabGroup[3].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(7001003).title;
		TabGroup[4].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(7001004).title;
		TabGroup[5].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(7001005).title;
		TabGroup[6].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(7001006).title;
		TabGroup[7].transform.FindChild("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(7001007).title;
		
		EmptyListLbl.text = Immortal<LowDataMgr>.instance.GetLocale(78002).title;
		
		UIEventListener.Get(CloseBtn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			Immortal<UIMgr>.instance.Prev(1);
		};
		
		UIEventListener.Get(PrevPageBtn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

			PageNum--;

			// Clamps at the first page, so a Prev click on page 0 still sends a search for page 0.
			if(PageNum < 0)
			{
				PageNum = 0;
			}

			OnProtocall(delegate()
			{
				// The server's page number replaces the one that was requested.
				PageNum = Immortal<NetData>.instance._partySearchOrInviteInfo.PageNum;
				SetTabBtn();
				CreateList();
			});
			
			// This runs before the reply arrives, so the label first shows the requested page.
			// CreateList calls SetPage again once results come in.
			SetPage();
		};
		
		UIEventListener.Get(NextPageBtn).onClick = delegate (GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

			PageNum++;

			// Clamps to the last page as last reported by the server.
			if(PageNum > Immortal<NetData>.instance._partySearchOrInviteInfo.MaxPageNum)
			{
				PageNum = Immortal<NetData>.instance._partySearchOrInviteInfo.MaxPageNum;
			}

			OnProtocall(delegate()
			{
				PageNum = Immortal<NetData>.instance._partySearchOrInviteInfo.PageNum;
				SetTabBtn();
				CreateList();
			});
			
			SetPage();
		};
		
		TabBtnInit();

		list_Stage.Clear();
		list_strStage.Clear();

		// Every eSTAGEIDX value except TOWN_UNDINE becomes a dropdown entry. NONE gets a fixed
		// label, and the rest use the stage name looked up from stage data.
		var enumValues = Enum.GetValues(typeof(eSTAGEIDX));
		var enumLength = enumValues.Length;

		var ld = Immortal<LowDataMgr>.instance;
		
		for (int i = 0; i < enumLength; i++)
		{
			eSTAGEIDX em = (eSTAGEIDX)enumValues.GetValue(i);
			
			if(em == eSTAGEIDX.TOWN_UNDINE)
			{
				continue;
			}
			
			list_Stage.Add(em);
			
			if(em == eSTAGEIDX.NONE)
			{
				list_strStage.Add("전체");
			}
			else
			{
				list_strStage.Add(ld.GetLocale(ld.GetStageData((uint)em).stageName).title);
			}
		}
	}

	private void SetPage()
	{
		// Shows the page as one-based current over total. For example, PageNum 2 with MaxPageNum 4
		// reads 3/5, and N0 adds group separators to large numbers.
		PageLbl.text = string.Format("{0}/{1}", (PageNum + 1).ToString("N0"), (Immortal<NetData>.instance._partySearchOrInviteInfo.MaxPageNum + 1).ToString("N0"));
	}


	/// <summary>
	/// Back navigation only closes the panel and returns Not.
	/// </summary>
	public override PrevReturnType Prev()
	{
		Close();
		return PrevReturnType.Not;
	}

	public override void LateInit()
	{
		base.LateInit();

		// Each time the panel is shown, the dropdown restarts at the first entry.
		StageListIdx = 0;

		dropdownList.setDropDownList(list_strStage, OnChange_AreaDropdownList, StageListIdx, true, ObjectPaging.eScrollType.Vertical, false);
	}

	void OnChange_AreaDropdownList(int nIdx)
	{
		// Ignores indexes past the stage list. A valid pick stores the index and searches at the
		// current PageNum.
		if(list_Stage.Count <= nIdx)
		{
			return;
		}

		StageListIdx = nIdx;

		OnProtocall(delegate()
		{
			SetTabBtn();
			CreateList();
		});
	}

	/// <summary>
	/// Sends a party search for the selected stage and page behind a loading indicator, which any
	/// reply hides again. A PartyOverPage error resets to page 0 and retries on the next frame with
	/// the same callback. Other errors show a popup and skip the callback.
	/// </summary>
	private void OnProtocall(Action callback)
	{
		Debug.Log("Search : " + PageNum);

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		
		Immortal<MClient>.instance.PartySearch((uint)list_Stage[StageListIdx], (uint)PageNum, delegate (object message)
		                                        {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if (message is darkload_common_info.ResError)
			{
				darkload_common_info.NetError error = (message as darkload_common_info.ResError).eError;
				if (error == darkload_common_info.NetError.PartyOverPage)
				{
					TempCoroutine.instance.NextFrame(delegate ()
					 {
						 PageNum = 0;
						 OnProtocall(callback);
					 });
					return;
				}

				var errorString = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
				UIMgr.OpenPopup("", errorString
				                , delegate ()
				                {
				}
				, null);
			}
			else
			{
				if(callback != null)
				{
					callback();
				}
			}
		});
	}

	void TabBtnInit()
	{
		for (int idx = 0; idx < TabGroup.Length; idx++)
		{
			UIEventListener.Get(TabGroup[idx]).onClick = OnClickTabBtn;
		}

		TabScrollView.enabled = true;
		TabScrollView.ResetPosition ();
		// The scroll view is enabled only long enough to reset its position. After that it stays
		// active only when there are more than six tabs.
		TabScrollView.enabled = TabGroup.Length > 6;
	}

	void OnClickTabBtn (GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		
		int num = 0;

		// The tab index comes from the object name, so TabBtn3 gives 3 and AreaType.Stage3. Names
		// that don't parse leave the selection unchanged.
		if(int.TryParse(sender.name.Replace("TabBtn", string.Empty), out num))
		{
			eAreaType = (AreaType)num;
			SetTabBtn();
		}
	}

	private void SetTabBtn()
	{
		// Turns on the SelEffect child only for the tab whose index equals eAreaType.
		for (int idx = 0; idx < TabGroup.Length; idx++)
		{
			if(eAreaType == (AreaType)idx)
			{
				TabGroup[idx].transform.FindChild("SelEffect").gameObject.SetActive(true);
			}
			else
			{
				TabGroup[idx].transform.FindChild("SelEffect").gameObject.SetActive(false);
			}
		}
	}

	private void CreateList()
	{
		// Fills each row slot in order from the latest result list. Slots past the result count
		// are cleared with Init(null).
		for (int idx = 0; idx < PartySearchContentGroup.Length; idx++)
		{
			if(Immortal<NetData>.instance._partySearchOrInviteInfo.listPartyInfo.Count > idx)
			{
				Action<PartySearchContent> callBack = PartyInviteSignupCallBack;

				PartySearchContentGroup[idx].Init(Immortal<NetData>.instance._partySearchOrInviteInfo.listPartyInfo[idx], callBack);
			}
			else
			{
				PartySearchContentGroup[idx].Init(null);
			}
		}

		SetPage();

		// The empty-list label shows only when the result list holds no parties.
		EmptyListLbl.gameObject.SetActive(Immortal<NetData>.instance._partySearchOrInviteInfo.listPartyInfo.Count <= 0);
	}

	/// <summary>
	/// Sends a join request for the row's party. On success the panel closes, and if isAutoApply is
	/// false a toast with a localized message appears. An error opens a popup and leaves the panel
	/// open.
	/// </summary>
	private void PartyInviteSignupCallBack(PartySearchContent content)
	{
		if(content == null || content.GetPartyInfo == null)
		{
			return;
		}

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		
		Immortal<MClient>.instance.PartyJoin(content.GetPartyInfo.nPartyIdx, delegate (object message)
		                                    {
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if (message is darkload_common_info.ResError)
			{
				var errorString = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
				UIMgr.OpenPopup("", errorString
				                , delegate ()
				                {
				}
				, null);
			}
			else
			{
				Close();
				
				if(!content.GetPartyInfo.isAutoApply)
				{
					Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(78001).title);
				}
			}
		});
	}
	

	void OnPartySearchCreateList(object param)
	{
		CreateList();
	}

	/// <summary>
	/// The listener exists only between enable and disable, so the event rebuilds rows only while
	/// this panel is enabled.
	/// </summary>
	void OnEnable ()
	{
		Singleton<EventListner>.instance.RegisterListner("OnPartySearchCreateList", OnPartySearchCreateList);
	}
	
	void OnDisable ()
	{
		Singleton<EventListner>.instance.RemoveEvent("OnPartySearchCreateList", OnPartySearchCreateList);
	}
}
