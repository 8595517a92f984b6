/*
 * Lists every visible pet and ticket store buff as a paged column of PetPurchaseContent cards. The
 * selected card is shown in a side board with its story, description and 3D model. LateInit clears
 * the selection, rebuilds the list and redraws the board. PagingCallBack sets up each card the
 * pager hands it and marks the current leader pet as selected. Clicking a card selects it, and a
 * successful leader change from a card selects that card and re-runs the pager so the leader
 * badges move.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PetPurchasePanel : UIBasePanel
{
	public GameObject BackBtn;
	public UILabel TitleLbl;
	public UILabel LeaderPetGuideLbl;
	public UILabel LeaderPetDescLbl;
	public UILabel LeaderLbl;
	public UILabel EmptyLeaderLbl;
	
	public UIScrollView ScrollView;
	public UIGrid Grid;

	public GameObject PetPurchasePrefab;
	private ObjectPaging Paging;

	#region [Get-Set Logic]
	private List<StoreLowData.BuffInfo> ListPetData = new List<StoreLowData.BuffInfo>();
	private PetPurchaseContent SelectPetPurchaseContent;
	private UIPetBoard uiPetBoard;
	private SimpleAssetInPanel simpleAsset;
	#endregion
	#region [Public Logic]
	public override void Init()
	{
		base.Init();
		LeaderLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11609).title;
		EmptyLeaderLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11610).title;

		UIEventListener.Get(BackBtn).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			Immortal<UIMgr>.instance.Prev(1);
		};

		// The pet board is created once from Resources and reused on later Init calls.
		if (uiPetBoard == null)
		{
			uiPetBoard = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/UIUnitBoard/UIPetBoard"))).GetComponent<UIPetBoard>();
			uiPetBoard.transform.parent = transform;
			uiPetBoard.transform.localScale = Vector3.one;
			uiPetBoard.transform.localPosition = new Vector3(0f, 30f, 50f);
			uiPetBoard.setCharAlign(UIPetBoard.eBoardAlign.Left, false);
		}

		// Hide is passed to the attached asset panel as its callback.
		simpleAsset = UIMgr.AtachSimpleAssetInPanel(gameObject, delegate {
			Hide();
		});
		simpleAsset.SetCenterPosition(new Vector3(270,330,0));
	}

	public override void LateInit()
	{
		base.LateInit();

		// The selection is cleared first, so only PagingCallBack, finding the current leader pet,
		// can set it again.
		SelectPetPurchaseContent = null;
		
		simpleAsset.SetShowAssetType((int)eCurrencyType.LEAF);
		Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate", null);
		CreateList();
		SetLeaderPet();
	}

	/// <summary>
	/// Resets the board to the empty-leader state and removes any model. It fills the texts and
	/// model only when a selected card has buff info.
	/// </summary>
	private void SetLeaderPet()
	{
		LeaderPetGuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(11606).title;
		LeaderPetDescLbl.text = string.Empty;
		EmptyLeaderLbl.gameObject.SetActive(true);

		uiPetBoard.RemoveUnitModel ();

		if (SelectPetPurchaseContent == null || SelectPetPurchaseContent.GetBuffInfo == null)
		{
			return;
		}

		EmptyLeaderLbl.gameObject.SetActive(false);
		LeaderPetGuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(SelectPetPurchaseContent.GetBuffInfo.storeBuffStory).desc;
		LeaderPetDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(SelectPetPurchaseContent.GetBuffInfo.storeBuffName).desc;

		uiPetBoard.CreateUnitModel (SelectPetPurchaseContent.GetBuffInfo.resourceId, false);
	}

	private void CreateList()
	{
		ListPetData.Clear();

		var ld = Immortal<LowDataMgr>.instance;
		var allList = ld.GetStoreBuffList();

		for (int idx = 0; idx < allList.Count; idx++)
		{
			// Keeps only rows with visible equal to 1 and of type PET or TICKET, then orders them
			// by infoArray's CompareTo.
			if (allList[idx].visible != 1)
				continue;

			if (allList[idx].storeBuffType == (uint)eStoreBuffType.PET || allList[idx].storeBuffType == (uint)eStoreBuffType.TICKET)
			{
				ListPetData.Add(allList[idx]);
			}
		}
		
		ListPetData.Sort(delegate (StoreLowData.BuffInfo tmp1, StoreLowData.BuffInfo tmp2)
		                 {
			return tmp1.infoArray.CompareTo(tmp2.infoArray);
		});
  
		// Moves the scroll back to the origin so a rebuilt list starts at the top.
		if(ScrollView.transform.localPosition != Vector3.zero)
		{
			ScrollView.SetPanelPos(Vector3.zero);
		}

		// The pager is created once; later calls only pass it the new item count.
		if(Paging == null)
		{
			Paging = ObjectPaging.CreatePagingPanel(	ScrollView.gameObject
			                                        , Grid.gameObject
			                                        , PetPurchasePrefab
			                                        , 1
			                                        , 5
			                                        , ListPetData.Count
			                                        , 10
			                                        , PagingCallBack
			                                        , ObjectPaging.eScrollType.Vertical);
		}
		else
		{
			Paging.NowCreate (ListPetData.Count);
		}

		ScrollView.enabled = true;
		ScrollView.ResetPosition ();
		// Scrolling stays on only when there are more than three items.
		ScrollView.enabled = ListPetData.Count > 3;
	}

	private void PagingCallBack(int idx, GameObject obj)
	{
		PetPurchaseContent content = obj.GetComponent<PetPurchaseContent>();
		// Slots past the end of the list get an empty Init, which hides the card contents.
		if(ListPetData.Count > idx)
		{
			// Opening the store from a card hides this panel.
			Action PurchaseCallBack = delegate () 
			{
				Hide();
			};

			// After a successful leader change, the card is selected and the pager is re-run so
			// each card redraws its leader badge.
			Action<GameObject> PurchaseCallBack2 = delegate(GameObject sender)
			{
				ClickEvent(sender);

				if (Paging != null)
				{
					Paging.NowCreate (ListPetData.Count);
				}
			};
			
			content.Init(ListPetData[idx], PurchaseCallBack, PurchaseCallBack2);
			content.SetLeaderPet(Immortal<NetData>.instance.MainUnit.LeaderPetId == content.GetBuffInfo.storeBuffId);

			if (Immortal<NetData>.instance.MainUnit.LeaderPetId == content.GetBuffInfo.storeBuffId)
			{
				SelectPetPurchaseContent = content;
			}

			// The highlight follows the buff id, not the card object, so a reused card shows as
			// selected only when it holds the selected buff.
			content.SetSelect (SelectPetPurchaseContent != null && SelectPetPurchaseContent.GetBuffInfo.storeBuffId == content.GetBuffInfo.storeBuffId);
			
			UIEventListener.Get(obj).onClick = delegate(GameObject sender)
			{
				ClickEvent(sender);
			};
		}
		else
		{
			content.Init();
		}
	}

	private void ClickEvent(GameObject sender)
	{
		// Clicks on objects without a card or buff info are ignored. Otherwise the previous
		// highlight is cleared before the new one is set.
		PetPurchaseContent content = sender.GetComponent<PetPurchaseContent> ();

		if(content == null || content.GetBuffInfo == null)
		{
			return;
		}

		if(SelectPetPurchaseContent != null)
		{
			SelectPetPurchaseContent.SetSelect (false);
		}

		content.SetSelect (true);
		SelectPetPurchaseContent = content;

		SetLeaderPet();
	}
	#endregion
}
