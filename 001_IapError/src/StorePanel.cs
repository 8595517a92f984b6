/*
 * Runs a store screen: main tabs pick a store type and sub tabs pick a group within it. Each tab
 * change rebuilds one shared entry list from the store data tables and feeds it to one of three
 * scroll views through ObjectPaging. Control runs from LateInit or a tab click into TapClick, then
 * SortTapUpdate, then SortClick, then GroupCtrl and SortedItem, and last the matching paging
 * builder. The paging row callbacks then bind rows and restore the highlighted entry from a stored
 * store id. For entries on the normal tab, the panel also keeps a purchase count that is clamped
 * against the player's balance, and it runs the confirm, buy request and result popups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tab state lives in StoreType and SortType. ListData holds only the list that was built last.
/// Selection is kept twice: as a store id that survives rebuilds and as a content reference that is
/// dropped on each sub-tab change.
/// </summary>
public class StorePanel : UIBasePanel
{
    // default;
    const int BUY_COUNT_DEFAULT = 1;    // 기본 구매 수량;

	// ContentPaging;
	public GameObject OriPremContent;
	/// <summary>
	/// Template row for the normal view; NormPagingObject expects it to carry a StoreNormalContent
	/// component.
	/// </summary>
	public GameObject OriNormContent;

    // 리빌구매버튼;
    public GameObject RePaymentBtn;

	// 상단제목;
	public UILabel TitleLbl;
	public UILabel BytCountTitleLbl;

    // 주어지는 고유값;
    public GameObject[] Groups;
    /// <summary>
    /// The groupT values index Groups, so the inspector order of Groups must follow this enum.
    /// GroupCtrl reads up to ItemInfo (index 5), so Groups needs at least six elements.
    /// </summary>
    enum groupT
    {
        NorSkin = 0,
        PreSkin,
        NorCostGroup,

        EquipGrade,
        EtcCount,

        ItemInfo,
    };

    public UISprite MainBack; // 그레이드에 의한 배경화면 변화;
    /// <summary>
    /// Shows BuyCount through the format text of locale 79006. ClearClick, PlusClick and MinusClick
    /// write it; nothing in this class parses it back.
    /// </summary>
    public UIInput countinput;  // 구매갯수;
    /// <summary>
    /// Created in Init. GroupCtrl changes which asset type it displays on every sub-tab change.
    /// </summary>
    private SimpleAssetInPanel simpleAsset;

	/////////  ClipPanel;  //////////

    // NormPack Panel;
    public GameObject NorListBase;
	public GameObject PreListBase;
    public GameObject RegularListBase;


	/// <summary>
	/// One scroll view per list family. Prem serves the Premium, Equipment and PrologueRside tabs;
	/// Norm serves Normal; Regular serves RegularPurchase.
	/// </summary>
	public UIScrollView PremScrollView;
	public UIScrollView NormScrollView;
    public UIScrollView RegularScrollView;

	/// <summary>
	/// PremGrid.cellWidth is what _SetScrollPosition multiplies to move the panel to the selected
	/// entry.
	/// </summary>
	public UIGrid PremGrid;
	public UIGrid NormGrid;
    public UIGrid RegularGrid;

	// Paging;
	ObjectPaging PremPaging;
	/// <summary>
	/// Each paging helper is created on the first build of its list and re-fed with a new count on
	/// later builds.
	/// </summary>
	ObjectPaging NormPaging;
    ObjectPaging RegularPaging;

	/// <summary>
	/// Shared by all three lists. Each builder clears and refills it, and the paging row callbacks
	/// index into it, so indexes are only valid for the list built last.
	/// </summary>
	List<StoreLowData.DataInfo> ListData = new List<StoreLowData.DataInfo>();

	//////////////

    // ETC카운트;
    int ItemGrade = 1;

	// Nor선택;
	private uint NormSelectId = 0;
    /// <summary>
    /// Selected normal entry. PlusClick, IsBuyCountCheck, BuyClick and InfoLabelUpdate read its
    /// StoreData. A NormSelectId of 0 means no choice, so the first row bound becomes selected.
    /// </summary>
    StoreNormalContent OldSelNormContent = null;

	// Prem선택;
	private uint PremSelectId = 0;
    /// <summary>
    /// Shared by the premium, equipment, prologue and regular rows. PremSelectId 0 means the first
    /// row bound takes the selection.
    /// </summary>
    StorePremiumContent SelectPremContent = null;


	//////// Tab ////////
	public GameObject[] MainTab;
	/// <summary>
	/// SubTab is indexed by SortType. SortClick and SortTapUpdate touch indexes up to 5, so six
	/// entries are required.
	/// </summary>
	public GameObject[] SubTab;

	/// <summary>
	/// TierBtn[i] maps to ItemGrade i+2. TierClick and SetTireTab both rely on this offset.
	/// </summary>
	public GameObject[] TierBtn;

	/// <summary>
	/// Index 0 adds 1, index 1 adds 10 and index 2 adds 100. NormalContentClickCallback hides index
	/// 2 for sellType 4 entries.
	/// </summary>
	public GameObject[] PlusBtn;
	public GameObject BackBtn;
	public GameObject BuyBtn;


    // 초기화 카운트;
    // RestartCountClick
    public GameObject ResetCountBtn;
    int BuyCount = BUY_COUNT_DEFAULT; // 디폴트 아이템 구매 개수;

    /// <summary>
    /// Holds an eStoreMainType as an int. It is also used as the index into MainTab when LateInit
    /// opens a tab.
    /// </summary>
    int StoreType = 0;
    /// <summary>
    /// The main tab that was highlighted last; TapClick greys it out before highlighting the new
    /// one.
    /// </summary>
    GameObject OldSelStore = null;

    /// <summary>
    /// Holds the sub-tab index 0–5. Its meaning depends on StoreType: eNorStoreType, ePreStoreType,
    /// eAccumulateStoreType, eEquipStoreType or ePrologueStoreType.
    /// </summary>
    int SortType = 0;
    GameObject OldSelSort = null;

    // ItemInfo;
    public UILabel[] ItemStateLbl;

	// coin;
	public UILabel label_TotalCost_Title;
	/// <summary>
	/// The cost labels and icons are written only by InfoLabelUpdate, so they show the last normal
	/// entry that was selected.
	/// </summary>
	public UILabel label_TotalCost_Value;
	public UILabel label_EachCost_Title;
	public UILabel label_EachCost_Value;
	public UILabel ItemDescLbl;
	public UISprite spr_TotalCostIcon;
	public UISprite spr_EachCostIcon;


    // 탭에 따른 그룹 표시 및 재화 표시;
    void GroupCtrl()
    {
        // Visibility follows only StoreType and SortType, so this must run after both are set. For
        // example, Normal with SortType EQUIP shows both normal skin groups, ItemInfo, EquipGrade,
        // EtcCount and the normal view, and hides the premium and regular views.
        Groups[(int)groupT.NorSkin].SetActive(StoreType == (int)eStoreMainType.Normal);
        Groups[(int)groupT.NorCostGroup].SetActive(StoreType == (int)eStoreMainType.Normal);
        Groups[(int)groupT.ItemInfo].SetActive(StoreType == (int)eStoreMainType.Normal);
        Groups[(int)groupT.EquipGrade].SetActive(StoreType == (int)eStoreMainType.Normal && SortType == (int)eNorStoreType.EQUIP);
        Groups[(int)groupT.EtcCount].SetActive(StoreType == (int)eStoreMainType.Normal);
        NormScrollView.gameObject.SetActive(StoreType == (int)eStoreMainType.Normal);

        Groups[(int)groupT.PreSkin].SetActive(StoreType == (int)eStoreMainType.Premium);
        // The premium view is reused for three main types because SortPremList picks their data
        // category.
        PremScrollView.gameObject.SetActive(StoreType == (int)eStoreMainType.Premium
            || StoreType == (int)eStoreMainType.Equipment
            || StoreType == (int)eStoreMainType.PrologueRside);
        RePaymentBtn.SetActive(StoreType == (int)eStoreMainType.Premium);

        RegularScrollView.gameObject.SetActive(StoreType == (int)eStoreMainType.RegularPurchase);

        // Picks the asset type code for the asset bar from the tab pair. A RegularPurchase sort
        // other than Month or MonthMore makes no call, so the previous setting stays.
        if (StoreType == (int)eStoreMainType.Normal)
        {
            switch ((eNorStoreType)SortType)
            {
                case eNorStoreType.ETC:
                    simpleAsset.SetShowAssetType(7);
                    break;
                case eNorStoreType.EQUIP:
                    simpleAsset.SetShowAssetType(14);
                    break;
                case eNorStoreType.HONOR:
                    simpleAsset.SetShowAssetType(38);
                    break;
                case eNorStoreType.ACHIEV:
                    simpleAsset.SetShowAssetType(22);
                    break;
                case eNorStoreType.SCROLLQUEST:
                    simpleAsset.SetShowAssetType(7);
                    break;
                default:
                    simpleAsset.SetShowAssetType(7);
                    break;
            }
        }
        else if (StoreType == (int)eStoreMainType.Premium)
        {
            if (SortType == (int)ePreStoreType.GACHA)
            {
                simpleAsset.SetShowAssetType(134);
            }
            else
            {
                simpleAsset.SetShowAssetType(7);
            }
        }
        else if (StoreType == (int)eStoreMainType.RegularPurchase)
        {
            if (SortType == (int)eAccumulateStoreType.Month)
            {
                simpleAsset.SetShowAssetType(518);
            }
            else if (SortType == (int)eAccumulateStoreType.MonthMore)
            {
                simpleAsset.SetShowAssetType(1030);
            }
        }
        else if (StoreType == (int)eStoreMainType.Equipment)
        {
            if (SortType == (int)eEquipStoreType.ENCHANT)
            {
                simpleAsset.SetShowAssetType(518);
            }
            else
            {
                simpleAsset.SetShowAssetType(7);
            }
        }
        else if (StoreType == (int)eStoreMainType.PrologueRside)
        {
            simpleAsset.SetShowAssetType(2054);
        }

        // Fires the update event after the asset type change so that listeners redraw the asset
        // bar.
        Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate", null);
    }

	/// <summary>
	/// Runs once. The static labels and button handlers are set here, and simpleAsset is created
	/// with a close callback that hides this panel. simpleAsset must exist before LateInit reaches
	/// GroupCtrl.
	/// </summary>
	public override void Init() {
		base.Init();
		StaticLabelSetting();
		BtnSetting();
        // 에셋매니저.
        simpleAsset = UIMgr.AtachSimpleAssetInPanel(gameObject, () => {
            Hide();
        });
        simpleAsset.SetCenterPosition(new Vector3(270.0f, 330.0f, 0.0f));
    }

	/// <summary>
	/// Runs when the panel opens. It clears both selections, reads optional parameters {main type,
	/// sort index, store id} and then drives TapClick and SortClick to build the requested tab.
	/// </summary>
	public override void LateInit()
	{
		base.LateInit ();

        // 리빌터보제한 확인;
        Immortal<UIMgr>.instance.Check_OpenAbleRecommendPackagePanel();

        // 탭고유값;
        eStoreMainType main_type = eStoreMainType.Normal;
		int sortType = 0;

        NormSelectId = 0;
        OldSelNormContent = null;
        PremSelectId = 0;
        SelectPremContent = null;

		// If parameters is non-empty it must hold at least two elements, because index 1 is read
		// whenever Length > 0. Both values are unboxed, so they must be boxed ints (and a boxed
		// uint for index 2).
		if(parameters != null && parameters.Length > 0)
		{
			main_type = (eStoreMainType)(int)parameters [0];
            sortType = SortType = (int)parameters[1];

            // 특정상품 선택된채로 넘어오는 케이스료;
            if (parameters.Length > 2 )
            {
                if (main_type == eStoreMainType.Normal)
                {
                    OldSelNormContent = null;
                    NormSelectId = (uint)parameters[2];
                }
                else
                {
                    SelectPremContent = null;
                    PremSelectId = (uint)parameters[2];
                }
            }
        }

		// TapClick already ends in a SortClick on the PACKAGE index, so the list is built twice
		// here. For example, {Premium, 2} first builds the Premium/PACKAGE list and then rebuilds
		// with SortType 2. SortClick nulls the content references but keeps the ids, so the
		// preselected id survives both builds.
		TapClick(MainTab [(int)main_type]);
		SortClick(SubTab [(int)sortType]);
	}

	/// <summary>
	/// Registering here and removing in OnDisable keeps the item count listener active only while
	/// the panel is enabled.
	/// </summary>
	void OnEnable()
	{
		Singleton<EventListner>.instance.RegisterListner ("StoreItemCountUpdate", StoreItemCountUpdate);
	}

	void OnDisable()
	{
		Singleton<EventListner>.instance.RemoveEvent ("StoreItemCountUpdate", StoreItemCountUpdate);
	}

	/// <summary>
	/// Re-feeds PremPaging with the current ListData.Count. ListData holds whichever list was built
	/// last, which is the premium one only when a premium-view tab is active.
	/// </summary>
	void StoreItemCountUpdate(object obj)
	{
		if (PremPaging != null)
		{
			PremPaging.NowCreate (ListData.Count);
		}
	}
	#region _PremiumPageing

	/// <summary>
	/// Builds the list for the premium-style view. The category comes from StoreType: Equipment
	/// uses EquipGrow, PrologueRside uses PrologueRemain and everything else uses Package. Entries
	/// are then filtered, matched on groupTab for the sub tab and sorted by tabArray. The
	/// Premium/PACKAGE tab is regrouped into three buckets after sorting.
	/// </summary>
	List<StoreLowData.DataInfo> SortPremList()
	{
		List<StoreLowData.DataInfo> result = new List<StoreLowData.DataInfo> ();
		List<StoreLowData.DataInfo> reList = new List<StoreLowData.DataInfo> ();

		List<StoreLowData.DataInfo> originList;
        if (StoreType == (int)eStoreMainType.Equipment)
        {

            originList = Immortal<LowDataMgr>.instance.GetStoreByCategory((int)eStoreType.EquipGrow);
        }
        else if (StoreType == (int)eStoreMainType.PrologueRside)
        {
            originList = Immortal<LowDataMgr>.instance.GetStoreByCategory((int)eStoreType.PrologueRemain);
        }
        else
        {
            originList = Immortal<LowDataMgr>.instance.GetStoreByCategory((int)eStoreType.Package);
        }

		// Each entry must pass, in this order, the time limit check, the class check against the
		// main unit's nCid, and visibleType before the tab matching below.
		for (int i = 0; i < originList.Count; i++)
		{
			// 구매제한된건 버린다;
			if (!UIHelper.IsStoreItemTimeCheck (originList [i]))
				continue;

			// class조건이 맞지 않으면 버린다.;
			if (!UIHelper.ClassTypeCheck (Immortal<NetData>.instance.MainUnit.nCid, originList [i].classType))
				continue;

            if (!originList[i].visibleType)
                continue;

            // An entry is kept only when its groupTab equals the group enum paired with the
            // current SortType. A StoreType or SortType with no case here yields an empty list.
            switch (StoreType)
            {
                case (int)eStoreMainType.Premium:
                {
                    switch (SortType)
                    {
                        case (int)ePreStoreType.PACKAGE:
                            {
                                if (originList[i].groupTab == (int)PreItemGroupT.PACKAGE)
                                {
                                    reList.Add(originList[i]);
                                }
                            }
                            break;
                        case (int)ePreStoreType.GACHA:
                            {
                                // Entries whose costType is 99 skip the groupTab test. They are
                                // listed only when the player holds a positive count of the item
                                // named by costLink.
                                if (originList[i].costType == 99)
                                {
                                    NetData.ItemData itemData =
                                        Immortal<NetData>.instance.GetItem(originList[i].costLink);
                                    if (itemData != null && itemData.nCount > 0)
                                    {
                                        reList.Add(originList[i]);
                                    }
                                }
                                else if (originList[i].groupTab == (int)PreItemGroupT.GACHA)
                                {
                                    reList.Add(originList[i]);
                                }
                            }
                            break;
                        case (int)ePreStoreType.GOLD:
                            {
                                if (originList[i].groupTab == (int)PreItemGroupT.GOLD)
                                {
                                    reList.Add(originList[i]);
                                }
                            }
                            break;
                        case (int)ePreStoreType.RUBY:
                            {
                                if (originList[i].groupTab == (int)PreItemGroupT.RUBY)
                                {
                                    reList.Add(originList[i]);
                                }
                            }
                            break;
                        case (int)ePreStoreType.PET_N_TICKET:
                            {
                                if (originList[i].groupTab == (int)PreItemGroupT.PET_N_TICKET)
                                {
                                    reList.Add(originList[i]);
                                }
                            }
                            break;
                    }
                }
                    break;
                case (int)eStoreMainType.Equipment:
                    {
                        switch (SortType)
                        {
                            case (int)eEquipStoreType.ACC:
                                {
                                    if (originList[i].groupTab == (int)GrowItemGroupT.ACC)
                                    {
                                        reList.Add(originList[i]);
                                    }
                                }
                                break;
                            case (int)eEquipStoreType.GEM:
                                {
                                    if (originList[i].groupTab == (int)GrowItemGroupT.GEM)
                                    {
                                        reList.Add(originList[i]);
                                    }
                                } break;
                            case (int)eEquipStoreType.ENCHANT:
                                {
                                    if (originList[i].groupTab == (int)GrowItemGroupT.ENCHANT)
                                    {
                                        reList.Add(originList[i]);
                                    }
                                } break;
                        }
                    }
                    break;
                case (int)eStoreMainType.PrologueRside:
                    {
                        switch (SortType)
                        {
                            case (int)ePrologueStoreType.BASE:
                                {
                                    if (originList[i].groupTab == (int)PrologueItemGroupT.BASE)
                                    {
                                        reList.Add(originList[i]);
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }
		}

		// Sorts ascending by tabArray. List.Sort is not stable, so entries with equal tabArray may
		// come out in any order.
		reList.Sort((tmp1, tmp2) => {
			return tmp1.tabArray.CompareTo(tmp2.tabArray);
		});

        // 초기 치고스킨;
        if (StoreType == (int)eStoreMainType.Premium && SortType == (int)ePreStoreType.PACKAGE)
        {
            for (int k = 0; k < 3; k++)
            {
                List<StoreLowData.DataInfo> temp = new List<StoreLowData.DataInfo>();

                for (int i = 0; i < reList.Count; i++)
                {
                    if (k == 0)
                    {
                        if (reList[i].preLimit == 0)
                        {
                            temp.Add(reList[i]);
                        }
                        else
                        {
                            uint buyCount = 0;
                            // A store id missing from dic_userStoreBuyCnt counts as zero
                            // purchases, so a limited entry that was never bought stays in pass 0.
                            if (Immortal<NetData>.instance.dic_userStoreBuyCnt.ContainsKey(reList[i].storeId))
                            {
                                buyCount = Immortal<NetData>.instance.dic_userStoreBuyCnt[reList[i].storeId];
                            }
                            if (reList[i].preLimit > buyCount)
                            {
                                temp.Add(reList[i]);
                            }
                        }
                    }
                    else if (k == 1 && reList[i].preLimit > 0 && reList[i].buyTime > 0)
                    {
                        uint buyCount = 0;
                        if (Immortal<NetData>.instance.dic_userStoreBuyCnt.ContainsKey(reList[i].storeId))
                        {
                            buyCount = Immortal<NetData>.instance.dic_userStoreBuyCnt[reList[i].storeId];
                        }
                        if (reList[i].preLimit <= buyCount)
                        {
                            temp.Add(reList[i]);
                        }
                    }
                    else if (k == 2 && reList[i].preLimit > 0 && reList[i].buyTime == 0)
                    {
                        uint buyCount = 0;
                        if (Immortal<NetData>.instance.dic_userStoreBuyCnt.ContainsKey(reList[i].storeId))
                        {
                            buyCount = Immortal<NetData>.instance.dic_userStoreBuyCnt[reList[i].storeId];
                        }
                        if (reList[i].preLimit <= buyCount)
                        {
                            temp.Add(reList[i]);
                        }
                    }
                }

                for (int i = 0; i < temp.Count; i++)
                {
                    result.Add(temp[i]);
                }
            }
        }
        else
        {
            // Every other tab keeps the plain tabArray order.
            for (int i = 0; i < reList.Count; i++)
            {
                result.Add(reList[i]);
            }
        }

		return result;
	}

	/// <summary>
	/// Refills ListData from SortPremList and snaps the view to the origin. It creates PremPaging
	/// on first use or re-feeds it with NowCreate3, then starts a coroutine that scrolls to the
	/// selected entry.
	/// </summary>
	public void PremPagingCreate(bool _repos = true)
	{
		// The clear is needed because ListData still holds whichever list was built before.
		ListData.Clear ();

		List<StoreLowData.DataInfo> originList = SortPremList ();
		for (int i = 0; i < originList.Count; i++)
		{
			ListData.Add (originList [i]);
		}

		///////
		// 선택된 아이템 증강현상;
		if (PremScrollView.transform.localPosition != Vector3.zero)
		{
			PremScrollView.SetPanelPos (Vector3.zero);
		}

		if (PremPaging == null)
		{
			PremPaging = ObjectPaging.CreatePagingPanel (PremScrollView.gameObject, PremGrid.gameObject,
				OriPremContent , 1, 8, ListData.Count, 5.0f, PremPagingObject, ObjectPaging.eScrollType.Horizontal);
		}
		else
		{
			// The view is briefly enabled so ResetPosition can run, then scrolling stays on only
			// above three entries. Three entries leave it disabled; four enable it.
			PremScrollView.enabled = true;
			PremScrollView.ResetPosition ();
            PremScrollView.enabled = ListData.Count > 3;

            if (PremScrollView.transform.localPosition != Vector3.zero)
            {
                PremScrollView.SetPanelPos (Vector3.zero);
            }
			PremScrollView.Press (false);
			PremPaging.NowCreate3(ListData.Count);
		}
        
        // Started after the paging refresh so the scroll adjustment runs once the rows exist.
        StartCoroutine( _SetScrollPosition() );
	}

    // 치고 초기 설정위치 재조정;
    IEnumerator _SetScrollPosition()
    {
        // Two yields of null wait two frames before reading ListData and moving the panel.
        yield return null;
        yield return null;

        // Idx stays 0 when PremSelectId matches no entry, so no scroll adjustment is made.
        int Idx = 0;
        for (int i = 0 ; i < ListData.Count; i++)
        {
            if (PremSelectId == ListData[i].storeId)
            {
                Idx = i;
                break;
            }
        }

        // Only an index above 4 moves the panel, and it moves by Idx-2 cells. For example, Idx 7
        // with cellWidth 200 gives an x of 200 × 5 = 1000.
        if (Idx > 4)
        {
            PremScrollView.SetPanelPos(new Vector3( PremGrid.cellWidth * (Idx-2) , 0.0f, 0.0f));
            PremScrollView.Press(false);
        }
    }

	/// <summary>
	/// Paging row callback for the premium view. It binds ListData[_idx] with the success callback,
	/// this panel and the click handler, and an index past the list end binds null. When
	/// PremSelectId is 0, the first row bound becomes the selection. A carried id is matched
	/// against storeId only while SelectPremContent is null, which covers the first build after
	/// LateInit or a sub-tab change.
	/// </summary>
	void PremPagingObject(int _idx, GameObject _content)
	{
		StorePremiumContent content = _content.GetComponent<StorePremiumContent> ();

		if (ListData.Count > _idx)
		{
			Action callBack = PremiumBuySuccessCallBack;
			Action <StorePremiumContent> callback = OnClickPremiumBuy;

			content.Init (new object[]{ListData [_idx], callBack, this, callback});

		    if (PremSelectId == 0)
		    {
		        PremSelectId = ListData[_idx].storeId;
                SelectPremContent = content;
		    }
		    else if (PremSelectId != 0 && PremSelectId == content.StoreInfo.storeId && SelectPremContent == null)
		    {
                // -리로드 시 처리;
                PremSelectId = ListData[_idx].storeId;
                SelectPremContent = content;
            }

            // The highlight is set from the id on every bind, so a row bound to a different entry
            // loses the highlight.
            content.SetSelect(PremSelectId == content.StoreInfo.storeId);
		}
		else
		{
			content.Init (null);
		}
	}

	void PremiumBuySuccessCallBack()
	{
	}

	/// <summary>
	/// Shared by the premium and regular rows. It ignores content without StoreInfo, clears the old
	/// highlight, highlights the new row and stores both its id and its reference.
	/// </summary>
	void OnClickPremiumBuy(StorePremiumContent content)
	{
		if (content == null || content.StoreInfo == null)
			return;

		// 이전것 꺼주고;
		if (SelectPremContent != null)
		{
			SelectPremContent.SetSelect (false);
		}

		// 새로운거 선택;
		content.SetSelect (true);
		PremSelectId = content.StoreInfo.storeId;
		SelectPremContent = content;
	}

	#endregion

	#region _NormPaging


	/// <summary>
	/// Builds the Normal tab list from the Goods category with the same three filters as
	/// SortPremList. groupTab is then matched per sub tab. EQUIP also requires equipment data whose
	/// itemTier equals ItemGrade and a class check, and the result is sorted by tabArray.
	/// </summary>
	void NormPagingCreate()
	{
        // The clip region depends on SortType, so it is set before the rows are laid out.
        SetNorScrollSize();

		ListData.Clear ();

		List<StoreLowData.DataInfo> originList = Immortal<LowDataMgr>.instance.GetStoreByCategory ((int)eStoreType.Goods);
		for (int i = 0; i < originList.Count; i++)
		{
			// 구매제한된건 버린다;
			if (!UIHelper.IsStoreItemTimeCheck (originList [i]))
				continue;

			// class조건이 맞지 않으면 버린다.;
			if (!UIHelper.ClassTypeCheck (Immortal<NetData>.instance.MainUnit.nCid, originList [i].classType))
				continue;

            // visibleType;
            if (!originList[i].visibleType)
                continue;

            switch (SortType)
			{
			    case (int)eNorStoreType.ETC:
				    {    
					    if (originList [i].groupTab == (int)EtcItemGroupT.ETC) 
					    {
						    ListData.Add (originList [i]);
					    }
				    }
				    break;
			    case (int)eNorStoreType.EQUIP:
				    {
				        if (originList [i].groupTab == (int)EqquipItemGroupT.EQUIP) 
					    {
                            // For example, ItemGrade 3 (TierBtn[1]) keeps only equipment with
                            // itemTier 3. An EQUIP entry without equipment data is dropped.
                            ItemLowData.EquipmentInfo data = Immortal<LowDataMgr>.instance.GetEquipmentData(originList[i].itemLink);
                            if (data != null && ItemGrade == data.itemTier)
                            {
                                // class체크;
                                if (data.classType == 0  || UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, data.classType, data.itemTier >= 5 ? true : false))
                                {
                                    ListData.Add(originList[i]);
                                }
                            }
					    }
				    }
				    break;
                case (int)eNorStoreType.HONOR:
                    {
                        if (originList[i].groupTab == (int)NoraItemGroupT.HONOR)
                        {
                            ListData.Add(originList[i]);
                        }
                    }
                    break;
                case (int)eNorStoreType.ACHIEV:
                    {
                        if (originList[i].groupTab == (int)NoraItemGroupT.AICHIEVE)
                        {
                            ListData.Add(originList[i]);
                        }
                    }
                    break;
                case (int)eNorStoreType.EVENT:
                    {
                        if (originList[i].groupTab == (int)NoraItemGroupT.EVENT)
                        {
                            ListData.Add(originList[i]);
                        }
                    }
                    break;
                case (int)eNorStoreType.SCROLLQUEST:
                    {
                        if (originList[i].groupTab == (int)NoraItemGroupT.SCROLLQUEST)
                        {
                            ListData.Add(originList[i]);
                        }
                    }
                    break;
            }
		}

		ListData.Sort((tmp1, tmp2) => {
			return tmp1.tabArray.CompareTo(tmp2.tabArray);
		});
        
        if (NormScrollView.transform.localPosition != Vector3.zero)
        {
            NormScrollView.SetPanelPos(Vector3.zero);
        }

		if (NormPaging == null)
		{
            NormPaging = ObjectPaging.CreatePagingPanel(NormScrollView.gameObject, NormGrid.gameObject,
            OriNormContent, 1, 8, ListData.Count, 0.0f, NormPagingObject, ObjectPaging.eScrollType.Horizontal);
        }
		else
		{
			NormScrollView.enabled = true;
			NormScrollView.ResetPosition ();
			// Scrolling stays enabled only above four entries, one more than the premium and
			// regular views allow.
			NormScrollView.enabled = ListData.Count > 4;

            if (NormScrollView.transform.localPosition != Vector3.zero)
            {
                NormScrollView.SetPanelPos(Vector3.zero);
            }
			NormScrollView.Press (false);
			NormPaging.NowCreate3(ListData.Count);
		}
	}

	/// <summary>
	/// Paging row callback for the normal view. The first row bound with no selection at all
	/// becomes selected. A row whose storeId equals a carried NormSelectId is reselected. Both
	/// paths go through NormalContentClickCallback, which also refreshes the info and cost labels.
	/// </summary>
	void NormPagingObject(int _idx, GameObject _content)
	{
		StoreNormalContent content = _content.GetComponent<StoreNormalContent> ();
		if (ListData.Count > _idx)
		{
			Action <StoreNormalContent> callback = NormalContentClickCallback;

			content.Init (new object[]{ListData [_idx], callback });

			// Both an id of 0 and a null content are needed here, so after one row claims the
			// selection later rows only match by id.
			if(NormSelectId == 0 && OldSelNormContent == null)
			{
				NormSelectId = ListData [_idx].storeId;
                NormalContentClickCallback(content);
			}
            else if (NormSelectId != 0 && NormSelectId == content.StoreData.storeId)
			{
				NormSelectId = ListData [_idx].storeId;
                NormalContentClickCallback(content);
            }
			// SelGo is the selection marker, and it is set on every bind, so rows for other
			// entries are cleared.
			content.SelGo.SetActive (NormSelectId == content.StoreData.storeId);
		}
		else
		{
			content.Init (null);
		}
	}

    /// <summary>
    /// The EQUIP sort moves the list base to x 70 and narrows the clip to 1108 wide. Every other
    /// sort uses x 0 and a width of 1190; the height is 312 in both cases.
    /// </summary>
    void SetNorScrollSize()
    {
        if (SortType == (int)eNorStoreType.EQUIP)
        {
            NorListBase.transform.localPosition = new Vector3(70,12,0);
            NormScrollView.GetComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 1108, 312);
        }
        else
        {
            NorListBase.transform.localPosition = new Vector3(0, 12, 0);
            NormScrollView.GetComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 1190, 312);
        }
    }

	/// <summary>
	/// Makes _content the selected normal entry and recomputes the shown totals. PlusClick,
	/// MinusClick and the buy result call it again with the same content just to refresh. When an
	/// earlier selection exists, _content.StoreData is dereferenced, so it must be non-null.
	/// </summary>
	void NormalContentClickCallback(StoreNormalContent _content)
	{
		// 이전것 꺼주고;
        if (OldSelNormContent != null && OldSelNormContent.StoreData != null)
		{
            OldSelNormContent.UnSelect();

            // 선택컨텐츠락인시 초기화;
            if (OldSelNormContent.StoreData.storeId != _content.StoreData.storeId)
            {
                ClearClick(null);
            }

            // 인벤확장갯수 초기화;
            if (_content.StoreData.sellType == 101)
            {
                BuyCount = BUY_COUNT_DEFAULT;
                Groups[(int)groupT.EtcCount].SetActive(false);
            }
            else if (StoreType == (int)eStoreMainType.Normal)
            {
                Groups[(int)groupT.EtcCount].SetActive(true);
            }
        }

		// 새로운거 선택;
        OldSelNormContent = _content;

	    if (OldSelNormContent != null && OldSelNormContent.StoreData != null)
	    {
            OldSelNormContent.SelGo.gameObject.SetActive(true);
            // The +100 button is re-shown on each call, so moving off a sellType 4 entry brings it
            // back.
            PlusBtn[2].SetActive(true);
            // 장비 구매 개수 한정;
            if (OldSelNormContent.StoreData.sellType == 4)
            {
                PlusBtn[2].SetActive(false);
            }
            // The total is BuyCount × costValue. For example, a count of 3 at costValue 500 shows
            // 1500 as the total and 500 as the unit price.
            long buycost = BuyCount * OldSelNormContent.StoreData.costValue;
            string coinIcon = UIHelper.GetCostTypeIcon((eCostType)OldSelNormContent.StoreData.costType);

            // The total goes in as cost and the unit price as havecost; InfoLabelUpdate shows
            // havecost under the each-cost title.
            InfoLabelUpdate(Immortal<LowDataMgr>.instance.GetLocale(OldSelNormContent.StoreData.productName).title,
                    Immortal<LowDataMgr>.instance.GetLocale(OldSelNormContent.StoreData.productName).desc,
                    buycost,
                    OldSelNormContent.StoreData.costValue,
                    coinIcon);
        }
    }
    #endregion
	
	#region _RegularPaging

	/// <summary>
	/// Builds the RegularPurchase list from the Accumulate category for the Month and MonthMore sub
	/// tabs, then feeds RegularPaging. Scroll reset runs after the paging refresh and only when
	/// _repos is true.
	/// </summary>
	public void RegularPagingCreate(bool _repos = true)
	{
		ListData.Clear ();

		List<StoreLowData.DataInfo> originList = Immortal<LowDataMgr>.instance.GetStoreByCategory ((int)eStoreType.Accumulate);
		for (int i = 0; i < originList.Count; i++)
		{
			// 구매제한된건 버린다;
			if (!UIHelper.IsStoreItemTimeCheck (originList [i]))
				continue;

			// class조건이 맞지 않으면 버린다.;
			if (!UIHelper.ClassTypeCheck (Immortal<NetData>.instance.MainUnit.nCid, originList [i].classType))
				continue;

            // visibleType;
            if (!originList[i].visibleType)
                continue;

            switch (SortType)
			{
                case (int)eAccumulateStoreType.Month:
				{   
					if (originList [i].groupTab == (int)AccumulateItemGroupT.Month) 
					{
						ListData.Add (originList [i]);
					}
				}
				break;
                case (int)eAccumulateStoreType.MonthMore:
				{
					if (originList [i].groupTab == (int)AccumulateItemGroupT.MonthMore) 
					{
						ListData.Add (originList [i]);
					}
				}
				break;
			}
		}

		ListData.Sort((tmp1, tmp2) => {
			return tmp1.tabArray.CompareTo(tmp2.tabArray);
		});

		// 선택된 아이템 증강현상;
		if (RegularScrollView.transform.localPosition != Vector3.zero)
		{
            RegularScrollView.SetPanelPos (Vector3.zero);
		}

		if (RegularPaging == null)
		{
			RegularPaging = ObjectPaging.CreatePagingPanel (RegularScrollView.gameObject, RegularGrid.gameObject,
                OriPremContent, 1, 8, ListData.Count, 5.0f, RegularPagingObject, ObjectPaging.eScrollType.Horizontal);
		}
		else
		{
			RegularPaging.NowCreate (ListData.Count);
		}

		if (_repos)
		{
			RegularScrollView.enabled = true;
			RegularScrollView.ResetPosition ();
			// As with the premium view, scrolling stays enabled only above three entries.
			RegularScrollView.enabled = ListData.Count > 3;

            if (RegularScrollView.transform.localPosition != Vector3.zero)
            {
                RegularScrollView.SetPanelPos(Vector3.zero);
            }
			RegularScrollView.Press (false);
		}
	}

	/// <summary>
	/// Paging row callback for the regular view. It follows the same selection rules as
	/// PremPagingObject and shares PremSelectId and SelectPremContent with it, and row clicks go to
	/// OnClickPremiumBuy.
	/// </summary>
	void RegularPagingObject(int _idx, GameObject _content)
	{
        StorePremiumContent content = _content.GetComponent<StorePremiumContent>();
        if (ListData.Count > _idx)
		{
            Action<StorePremiumContent> callBack = RegularBuySuccessCallBack;
            Action<StorePremiumContent> callback = OnClickPremiumBuy;

            content.Init(new object[] { ListData[_idx], callBack, this, callback });

            if (PremSelectId == 0)
            {
                PremSelectId = ListData[_idx].storeId;
                SelectPremContent = content;
            }
            else if (PremSelectId != 0 && PremSelectId == content.StoreInfo.storeId && SelectPremContent == null)
            {
                // -리로드 시 처리;
                PremSelectId = ListData[_idx].storeId;
                SelectPremContent = content;
            }

            content.SetSelect(PremSelectId == content.StoreInfo.storeId);
        }
		else
		{
            content.Init(null);
        }
	}

	void RegularBuySuccessCallBack(StorePremiumContent _content)
	{
	}

	#endregion

	
	/// <summary>
	/// Dispatches to the list builder for StoreType. Equipment and PrologueRside go through
	/// PremPagingCreate because SortPremList picks their category.
	/// </summary>
	void SortedItem()
	{
		if (StoreType == (int)eStoreMainType.Normal)
		{
			switch ((eNorStoreType)SortType) 
			{
                case eNorStoreType.ETC:
                case eNorStoreType.EQUIP:
                    {
                        // TierClick sets ItemGrade to 2 and builds the normal list itself, so the
                        // ETC and EQUIP sub tabs are built twice. The EQUIP filter always starts
                        // at grade 2.
                        TierClick(TierBtn[0]);
                    }
                    break;
                case eNorStoreType.HONOR:
                case eNorStoreType.ACHIEV:
                case eNorStoreType.EVENT:
                case eNorStoreType.SCROLLQUEST:
                    break;
            }
			NormPagingCreate ();
		}
		else if (StoreType == (int)eStoreMainType.Premium)
        {
			switch ((ePreStoreType)SortType)
			{
                case ePreStoreType.PACKAGE:
                case ePreStoreType.GACHA:
                case ePreStoreType.GOLD:
                case ePreStoreType.RUBY:
                case ePreStoreType.PET_N_TICKET:
                    break;
            }
			PremPagingCreate ();
		}
		else if( StoreType == (int)eStoreMainType.RegularPurchase ) 
		{
            RegularPagingCreate ();
        }
		else if (StoreType == (int)eStoreMainType.Equipment)
		{
            PremPagingCreate();
        }
        else if (StoreType == (int)eStoreMainType.PrologueRside)
        {
            PremPagingCreate();
        }
	}
    #region _Button
    /// <summary>
    /// Runs once from Init. Main and sub-tab clicks clear both selections so the new list starts at
    /// its first row. Tier clicks clear only the normal selection.
    /// </summary>
    void BtnSetting()
	{
		for (int i = 0; i < MainTab.Length; i++)
		{
			UIEventListener.Get(MainTab[i]).onClick = (sender) => {
                // -초기화;
                NormSelectId = 0;
                OldSelNormContent = null;
                PremSelectId = 0;
                SelectPremContent = null;

                TapClick(sender);
			};
		}
		for(int i = 0; i < SubTab.Length; i++)
		{
			UIEventListener.Get(SubTab[i]).onClick = (sender) => {
                // -초기화;
                NormSelectId = 0;
                OldSelNormContent = null;
                PremSelectId = 0;
                SelectPremContent = null;

                SortClick(sender);
			};
		}
		for(int i = 0; i < TierBtn.Length; i++)
		{
			UIEventListener.Get(TierBtn[i]).onClick = (sender) => {
                // -초기화;
                NormSelectId = 0;
                OldSelNormContent = null;

				TierClick(sender);
			};
		}

        UIEventListener.Get(RePaymentBtn).onClick = (sender) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
            Immortal<UIMgr>.instance.FixBilling();
        };

        for (int i = 0; i < PlusBtn.Length; i++)
		{
			UIEventListener.Get (PlusBtn [i]).onClick = PlusClick;
		}

        // The reset button is wired to MinusClick, which sets the count to 0 rather than back to
        // the default.
        UIEventListener.Get(ResetCountBtn).onClick = MinusClick;
        UIEventListener.Get (BackBtn).onClick = PrevClick;
		UIEventListener.Get (BuyBtn).onClick = BuyClick;

        ResetCountBtn.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70012).title;
	}

	/// <summary>
	/// Maps go to StoreType by comparing it with the MainTab entries; an object that matches none
	/// leaves StoreType unchanged. It then moves the highlight, resets the count, rebuilds the sub
	/// tabs and selects a sub tab, which builds the list.
	/// </summary>
	void TapClick(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // On the first call there is no earlier tab, so the Normal tab is greyed out as if it had
        // been selected.
        if (OldSelStore == null)
        {
            OldSelStore = MainTab[(int)eStoreMainType.Normal];
        }

        if (go == MainTab[(int)eStoreMainType.Normal])
        {
            StoreType = (int)eStoreMainType.Normal;
        }
        else if( go == MainTab[(int)eStoreMainType.Premium] )
	    {
		StoreType = (int)eStoreMainType.Premium;
	    }
        else if (go == MainTab[(int)eStoreMainType.RegularPurchase])
        {
            StoreType = (int)eStoreMainType.RegularPurchase;
        }
        else if (go == MainTab[(int)eStoreMainType.Equipment])
        {
            StoreType = (int)eStoreMainType.Equipment;
        }
        else if (go == MainTab[(int)eStoreMainType.PrologueRside])
        {
            StoreType = (int)eStoreMainType.PrologueRside;
        }

        if (OldSelStore != null)
        {
            OldSelStore.transform.FindChild("SelectSprite").gameObject.SetActive(false);
            // Grey 174 marks an unselected tab and white a selected one; SortClick and SetTireTab
            // use the same pair.
            OldSelStore.transform.FindChild("Label").GetComponent<UILabel>().color = new Color32(174, 174, 174, 255);
        }
        OldSelStore = go;
        ClearClick(null);

        go.transform.FindChild("SelectSprite").gameObject.SetActive(true);
        go.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;

        SortTapUpdate();

        // ePreStoreType.PACKAGE and GACHA serve only as SubTab indexes here, so every other main
        // type also opens on the PACKAGE position.
        if (GameDefine.isCloseBeta && StoreType == (int)eStoreMainType.Premium ) 
		{
			SortClick (SubTab [( int )ePreStoreType.GACHA]);
		}
		else 
		{
			SortClick (SubTab [( int )ePreStoreType.PACKAGE]);
		}
	}

	/// <summary>
	/// Maps go to SortType 0–5 by comparing it with the SubTab entries; an object that matches none
	/// keeps the old value. It moves the highlight, blanks the description and stat labels, resets
	/// the count, then runs GroupCtrl and SortedItem.
	/// </summary>
	void SortClick(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (go == SubTab[0])
		{
			SortType = 0;
		}
		else if( go == SubTab[1] )
		{
			SortType = 1;
		}
		else if( go == SubTab[2] )
		{
			SortType = 2;
		}
		else if( go == SubTab[3] )
		{
			SortType = 3;
		}
		else if( go == SubTab[4] )
		{
			SortType = 4;
		}
        else if (go == SubTab[5])
        {
            SortType = 5;
        }

        if ( OldSelSort != null)
		{
			OldSelSort.transform.Find ("SelEffect").gameObject.SetActive (false);
			OldSelSort.transform.FindChild("Label").GetComponent<UILabel>().color = new Color32(174,174,174,255);
		}
		OldSelSort = go;

        go.transform.Find("SelEffect").gameObject.SetActive(true);
        go.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;

		// reset;
        ItemDescLbl.text = "";
        for (int j = 0; j < ItemStateLbl.Length; j++)
        {
            ItemStateLbl[j].text = "";
        }

        // Only the content references are dropped; the ids are kept. This lets the row callbacks
        // reselect a carried id and assign the matching row as the new reference.
        OldSelNormContent = null;
        SelectPremContent = null;

        ClearClick (null);
        // GroupCtrl runs before SortedItem, so visibility and the asset bar already match the new
        // SortType when the list is built.
        GroupCtrl();
        SortedItem ();
	}

	/// <summary>
	/// TierBtn[i] sets ItemGrade to i+2, so index 0 gives 2 and index 5 gives 7; an object that
	/// matches none keeps the grade. The highlight is then refreshed and the normal list rebuilt
	/// for that tier.
	/// </summary>
	void TierClick(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (go == TierBtn[0])
		{
			ItemGrade = 2;
		}
		else if(go == TierBtn[1])
		{
			ItemGrade = 3;
		}
		else if(go == TierBtn[2])
		{
			ItemGrade = 4;
		}
		else if(go == TierBtn[3])
		{
			ItemGrade = 5;
		}
		else if(go == TierBtn[4])
		{
			ItemGrade = 6;
		}
        else if (go == TierBtn[5])
        {
            ItemGrade = 7;
        }

        SetTireTab ();
        NormPagingCreate ();
    }
	void SetTireTab()
	{
		// Highlights the button whose index plus 2 equals ItemGrade, matching TierClick. A grade
		// outside 2–7 highlights none.
		for(int i=0;i < TierBtn.Length;++i)
		{
			if( ItemGrade == i+2 )
			{
				TierBtn[i].transform.Find("SelEffect").gameObject.SetActive (true);
				TierBtn[i].transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
			}
			else
			{
				TierBtn[i].transform.Find("SelEffect").gameObject.SetActive (false);
				TierBtn[i].transform.FindChild("Label").GetComponent<UILabel>().color = new Color32(174,174,174,255);
			}
		}
	}

	/// <summary>
	/// Resets the count and redraws it. The zero branch passes 0 directly because the custom format
	/// "##,##" renders zero as an empty string; a count of 1 renders as "1" and 1234 as "1,234".
	/// </summary>
	void ClearClick(GameObject go)
	{
        BuyCount = BUY_COUNT_DEFAULT;
        if (BuyCount > 0)
        {
            countinput.value =
                string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006).title,
                    BuyCount.ToString("##,##"));
        }
        else
        {
            countinput.value =
                string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006).title, 0);
        }
    }

    // 추가구매;
    void PlusClick(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // With no normal entry selected, the count resets and a toast is shown without any
        // increment.
        if (OldSelNormContent == null) {
            BuyCount = BUY_COUNT_DEFAULT;
            Immortal<UIMgr>.instance.ShowToastMessagePanel( Immortal<LowDataMgr>.instance.GetLocale(60124).title);
            return;
        }

        if (go == PlusBtn [0]) {
			BuyCount += 1;
		} else if (go == PlusBtn [1]) {
			BuyCount += 10;
		} else if (go == PlusBtn [2]) {
			BuyCount += 100;
		}

		// sellType 4 entries cap at 10 with a fixed toast, so a count of 5 plus 10 gives 10. Other
		// entries cap at 999, so 995 plus 10 gives 999.
		if (OldSelNormContent.StoreData.sellType == 4 && BuyCount > 10) {
			BuyCount = 10;
			Immortal<UIMgr>.instance.ShowToastMessagePanel("장비는 10개까지 구매가 가능 합니다");
		}

        else if (BuyCount >= 1000 )
        {
            BuyCount = 999;
        }

        // 구매가능한지 체크;
        if (!IsBuyCountCheck())
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60117).title);
        }

        if (BuyCount > 0)
        {
            countinput.value =
                string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006).title,
                    BuyCount.ToString("##,##"));
        }
        else
        {
            countinput.value =
                string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006).title, 0);
        }
        // This passes the same content, so NormalContentClickCallback keeps the new count and
        // refreshes the totals.
        NormalContentClickCallback(OldSelNormContent);
    }

    // 구매가능 계산;
    bool IsBuyCountCheck()
    {
        // Returns true when BuyCount × costValue fits the player's balance in the entry's cost
        // currency. Otherwise it lowers BuyCount to the largest affordable count and returns
        // false. With no selection it resets the count and returns false.
        if (OldSelNormContent == null)
        {
            BuyCount = BUY_COUNT_DEFAULT;
            return false;
        }

        long curCost = 0;
        // CASH and cost types with no case leave curCost at 0, so any positive cost counts as
        // unaffordable.
        switch (OldSelNormContent.StoreData.costType)
        {
            case (int)eCostType.CASH:
                break;
            case (int)eCostType.GOLD:
                curCost = Immortal<NetData>.instance._AssetData.nGold;
                break;
            case (int)eCostType.RUBY:
                curCost = Immortal<NetData>.instance._AssetData.nRuby;
                break;
            case (int)eCostType.DIA:
                curCost = Immortal<NetData>.instance._AssetData.nDia;
                break;
            case (int)eCostType.MITHRIL:
                curCost = Immortal<NetData>.instance._AssetData.nMithril;
                break;
            case (int)eCostType.ACHIEVEMENT:
                curCost = Immortal<NetData>.instance._AssetData.nAchievement;
                break;
            case (int)eCostType.HONOR:
                curCost = Immortal<NetData>.instance._AssetData.nHonor;
                break;
            case (int)eCostType.HOLYWATER:
                curCost = Immortal<NetData>.instance._AssetData.nHolyWater;
                break;
            case (int)eCostType.KINGDOMSCOIN:
                curCost = Immortal<NetData>.instance._AssetData.nKingdomsCoin;
                break;
            case (int)eCostType.GUILDCOIN:
                curCost = Immortal<NetData>.instance._AssetData.nGuildCoin;
                break;
            case (int)eCostType.MILEAGE:
                curCost = Immortal<NetData>.instance._AssetData.nMileage;
                break;
            case (int)eCostType.VIPPOINT:
                curCost = Immortal<NetData>.instance._AssetData.nVipPoint;
                break;
            case (int)eCostType.DARKCOIN:
                curCost = Immortal<NetData>.instance._AssetData.nDarkcoin;
                break;
        }

        // 천개 제한;
        if (BuyCount > 1000 )
        {
            BuyCount = 1000;
        }

        uint cost = (uint)BuyCount * OldSelNormContent.StoreData.costValue;
        if (cost > curCost)
        {
            // Lowers the count one step at a time. For example, a balance of 2500 at costValue
            // 1000 with BuyCount 5 tries 5000, 4000 and 3000, then stops at 2000, leaving BuyCount
            // 2. A zero balance stops at a count of 0.
            int ReduceBuycount = 0;
            while (cost > curCost)
            {
                cost = (uint)((BuyCount - ReduceBuycount) * OldSelNormContent.StoreData.costValue);
                if (cost <= curCost) {
                    BuyCount -= ReduceBuycount;
                    return false;
                }
                ReduceBuycount++;
            }
        }
        return true;
    }

	/// <summary>
	/// Sets the count to 0. BuyClick then refuses with a toast until the count is raised, and the
	/// refresh call shows a total of 0.
	/// </summary>
	void MinusClick(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        BuyCount = 0;
        if (BuyCount > 0)
        {
            countinput.value =
                string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006).title,
                    BuyCount.ToString("##,##"));
        }
        else
        {
            countinput.value =
                string.Format(Immortal<LowDataMgr>.instance.GetLocale(79006).title, 0);
        }

        if( OldSelNormContent != null )
            NormalContentClickCallback (OldSelNormContent);
    }

    void PrevClick(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

        // Plays the cancel sound and steps the UI manager back one panel.
        Immortal<UIMgr>.instance.Prev(1);
	}

    // 구매시도 체크 여기까지 체크상태;
    void BuyClick(GameObject go)
	{
        // Checks run in this order: positive count, prologue not active, normal selection,
        // equipment ownership, balance, 1000 cap. Only then does the confirm popup open.
        if (BuyCount <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60116).title);
            return;
        }

        if(PrologueMgr.PrologueActive())
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // Only normal-tab entries are bought here. Without a normal id and content the method
        // returns silently after the sound.
        if (NormSelectId == 0 || OldSelNormContent == null || OldSelNormContent.StoreData == null)
		{
			return;
		}

        ItemLowData.DataInfo itemData = null;
        ItemLowData.EquipmentInfo equipData = null;

		// sellType 4 is looked up as equipment. An EQUIPMENT item whose itemGroup is at most RING
		// and for which IsGetEquipId is false is refused with a toast. Other sell types use item
		// data, so exactly one of itemData and equipData reaches the popup.
		if (OldSelNormContent.StoreData.sellType == 4)
		{
			equipData = Immortal<LowDataMgr>.instance.GetEquipmentData (OldSelNormContent.StoreData.itemLink);
			if (equipData != null && equipData.itemType == (int)eItemType.EQUIPMENT &&
			     equipData.itemGroup <= (int)eEquipType.RING && !UIHelper.IsGetEquipId (equipData.itemId)) 
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel (Immortal<LowDataMgr>.instance.GetLocale(70054).title);
				return;
			}
		}
		else
		{
			itemData = Immortal<LowDataMgr>.instance.GetItemData (OldSelNormContent.StoreData.itemLink);
		}

		// If the player cannot afford the total, the goods-lack popup opens instead. Its callback
		// hides this panel unless the cost type is RUBY, GOLD or DIA.
		if (!UIHelper.IsEnoughAsset ((uint)OldSelNormContent.StoreData.costValue * (uint)BuyCount, (eCostType)OldSelNormContent.StoreData.costType))
		{
			UIMgr.OpenGoodsLackPopup ((eCostType)OldSelNormContent.StoreData.costType, ()=>{
				if (OldSelNormContent != null && OldSelNormContent.StoreData != null && OldSelNormContent.StoreData.costType != (int)eCostType.RUBY && OldSelNormContent.StoreData.costType != (int)eCostType.GOLD && OldSelNormContent.StoreData.costType != (int)eCostType.DIA)
                    Hide();
			});
			return;
		}

		// 예. 1000개 이상 모든 재화 하루 최대 구매가능 수 1000개;
        if(BuyCount > 1000)
        {
			Immortal<UIMgr>.instance.ShowToastMessagePanel (Immortal<LowDataMgr>.instance.GetLocale(60140).title);
            return;
        }

        // The confirm popup receives the total as an int. Confirming shows the loading indicator
        // and sends BuyStoreItem with the store id and count; cancelling does nothing.
        UIMgr.OpenBuyPopup(itemData, equipData, (eCostType)OldSelNormContent.StoreData.costType, BuyCount,
            (int)(OldSelNormContent.StoreData.costValue * BuyCount), () =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                Immortal<MClient>.instance.BuyStoreItem(OldSelNormContent.StoreData.storeId, (uint)BuyCount, (object message) =>
                {
                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                    // A ResError reply shows a popup with the error enum name appended to the
                    // locale text. Any other reply is treated as ResBuyStoreItem and its item list
                    // is shown in the received-items panel.
                    if (message is darkload_common_info.ResError)
                    {
                        UIMgr.OpenPopup(string.Empty,
                            Immortal<LowDataMgr>.instance.GetLocale(60114).title + " : " +
                            (message as darkload_common_info.ResError).eError.ToString(), () => { }, null);
                    }
                    else
                    {
                        quarotor.ResBuyStoreItem resBuystoreItem =
                            message as quarotor.ResBuyStoreItem;

                        GameObject RecvItemListPanelObj =
                            UIMgr.Open("RecvItemList/RecvItemListPanel",
                                new object[]
                                {
                                    Immortal<LowDataMgr>.instance.GetLocale(60122).title,
                                    Immortal<LowDataMgr>.instance.GetLocale(60123).title
                                });
                        RecvItemListPanel RecvItemListPanelComponent =
                            RecvItemListPanelObj.GetComponent<RecvItemListPanel>();
                        RecvItemListPanelComponent.SetDataList(resBuystoreItem.listItem);

                        // The count is reset first, then the same content is reselected, so the
                        // totals redraw with the default count.
                        ClearClick(null);
                        NormalContentClickCallback(OldSelNormContent);
                    }
                });
            },
            () =>
            {
            }, Immortal<LowDataMgr>.instance.GetLocale(60110).title,
            Immortal<LowDataMgr>.instance.GetLocale(70005).title, false);
	}
	#endregion

	#region _StaticLabel
	/// <summary>
	/// Runs once from Init and fills the fixed labels. It reads MainTab[0..4], TierBtn[0..4] and
	/// PlusBtn[0..2], so those arrays need at least these lengths.
	/// </summary>
	void StaticLabelSetting()
	{
        // -탭;
        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(38010).title;

        ((UILabel)MainTab[0].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60001).title;
        ((UILabel)MainTab[1].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60002).title;
        ((UILabel)MainTab[2].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60003).title;
        ((UILabel)MainTab[3].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60007).title;
        ((UILabel)MainTab[4].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60010).title;

        // -티어;
        ((UILabel)TierBtn[0].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(70019).title;
        ((UILabel)TierBtn[1].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(70019).title;
        ((UILabel)TierBtn[2].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(70019).title;
        ((UILabel)TierBtn[3].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(70019).title;
        ((UILabel)TierBtn[4].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(70019).title;

        // -개수;
        ((UILabel)PlusBtn[0].transform.FindChild("Label").GetComponent<UILabel>()).text = "+1개";
        ((UILabel)PlusBtn[1].transform.FindChild("Label").GetComponent<UILabel>()).text = "+10개";
        ((UILabel)PlusBtn[2].transform.FindChild("Label").GetComponent<UILabel>()).text = "+100개";


        BytCountTitleLbl.text = "구매 갯수";

        // -구매;
        ((UILabel)BuyBtn.transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60110).title;
    }

	/// <summary>
	/// Hides every sub tab, then shows and labels the ones for StoreType: six for Normal, five for
	/// Premium, three for Equipment and one for PrologueRside. RegularPurchase shows one, plus a
	/// second only with VIP. The parent grid of SubTab[0] is then repositioned after the visibility
	/// change.
	/// </summary>
	void SortTapUpdate()
	{
        // no Type SubTabSet;
        for (int i = 0; i < SubTab.Length; i++)
        {
            SubTab[i].SetActive(false);
        }

        switch (StoreType)
        {
            case (int)eStoreMainType.Normal:
                {
                    SubTab[0].SetActive(true);
                    ((UILabel)SubTab[0].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60101).title;
                    SubTab[1].SetActive(true);
                    ((UILabel)SubTab[1].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60102).title;
                    SubTab[2].SetActive(true);
                    ((UILabel)SubTab[2].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60103).title;
                    SubTab[3].SetActive(true);
                    ((UILabel)SubTab[3].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60104).title;
                    SubTab[4].SetActive(true);
                    ((UILabel)SubTab[4].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60105).title;
                    SubTab[5].SetActive(true);
                    ((UILabel)SubTab[5].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60145).title;
                }
                break;

            case (int)eStoreMainType.Premium:
                {
                    SubTab[0].SetActive(true);
                    ((UILabel)SubTab[0].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60111).title;
                    SubTab[1].SetActive(true);
                    ((UILabel)SubTab[1].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60106).title;
                    SubTab[2].SetActive(true);
                    ((UILabel)SubTab[2].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60107).title;
                    SubTab[3].SetActive(true);
                    ((UILabel)SubTab[3].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60108).title;
                    SubTab[4].SetActive(true);
                    ((UILabel)SubTab[4].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60109).title;
                }
                break;

            case (int)eStoreMainType.RegularPurchase:
                {
                    SubTab[0].SetActive(true);
                    ((UILabel)SubTab[0].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60119).title;

                    // VIP보유시에만;
                    if (Immortal<NetData>.instance.vipData.VipLevel > 0)
                    {
                        SubTab[1].SetActive(true);
                        ((UILabel)SubTab[1].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60120).title;
                    }
                }
                break;
            case (int)eStoreMainType.Equipment:
                {
                    SubTab[0].SetActive(true);
                    ((UILabel)SubTab[0].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60126).title;
                    SubTab[1].SetActive(true);
                    ((UILabel)SubTab[1].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60127).title;
                    SubTab[2].SetActive(true);
                    ((UILabel)SubTab[2].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60128).title;
                }
                break;
            case (int)eStoreMainType.PrologueRside:
                {
                    SubTab[0].SetActive(true);
                    ((UILabel)SubTab[0].transform.FindChild("Label").GetComponent<UILabel>()).text = Immortal<LowDataMgr>.instance.GetLocale(60143).title;
                }
                break;
        }
        ((UIGrid)SubTab[0].transform.parent.GetComponent<UIGrid>()).Reposition();
	}

	/// <summary>
	/// Writes the description and the equipment stat lines, then the unit and total costs, and puts
	/// the same currency icon on both cost sprites. It reads OldSelNormContent.StoreData, so a
	/// normal entry must be selected before it is called.
	/// </summary>
	void InfoLabelUpdate(string iname,string idesc,long cost,long havecost,string IconName)
	{
		ItemDescLbl.text = idesc;
        for (int j = 0; j < ItemStateLbl.Length; j++)
        {
            ItemStateLbl[j].text = "";
        }

        // 장비아이템일 경우;

        ItemLowData.EquipmentInfo equipmentData = Immortal<LowDataMgr>.instance.GetEquipmentData(OldSelNormContent.StoreData.itemLink);
        if(equipmentData != null)
        {
            float[] abilityList = UIHelper.GetEquipmentStatus(equipmentData);

            int idx = 0;
            // Walks AbilityType in order and lists only positive values until the labels run out.
            // For example, values 0, 12 and 5 with three labels fill label 0 with the second
            // ability and 12, and label 1 with the third ability and 5.
            for (int i = 0; i < (int)AbilityType.NUM; i++)
            {
                if (abilityList.Length > i && abilityList[i] > 0)
                {
                    if (ItemStateLbl.Length > idx)
                    {
                        ItemStateLbl[idx++].text = string.Format("{0}  {1}", UIHelper.GetAbilityName((AbilityType)i), abilityList[i]);
                    }
                }
                if (idx >= ItemStateLbl.Length)
                    break;
            }

        }

        label_EachCost_Title.text = Immortal<LowDataMgr>.instance.GetLocale(60113).title;
		// N0 adds digit grouping with no decimals, so 1500 shows as "1,500" in cultures that use a
		// comma separator.
		label_EachCost_Value.text = havecost.ToString ("N0");

        label_TotalCost_Title.text = Immortal<LowDataMgr>.instance.GetLocale(60112).title;
        label_TotalCost_Value.text = cost.ToString ("N0");

		spr_EachCostIcon.spriteName = IconName;
		spr_EachCostIcon.MakePixelPerfect ();
		// The half scale is set after MakePixelPerfect, so it is the last write to the sprite's
		// size.
		spr_EachCostIcon.transform.localScale = Vector3.one*0.5f;

		spr_TotalCostIcon.spriteName = IconName;
		spr_TotalCostIcon.MakePixelPerfect ();
		spr_TotalCostIcon.transform.localScale = Vector3.one*0.5f;
	}

	#endregion
}
