/*
 * Runs a timed bid panel for one auctioned item. LateInit takes a NotiStartAuctionAbyss from the
 * panel parameters, and initAuctionData fills the item slot and stores the cost type, the minimum
 * price and the server times. setObjActive and setObjValue then show that data. Init has to run
 * before LateInit, because it builds the status label arrays and wires the buttons. The increase,
 * all-in and reset buttons change the player's bid, nMyHopePrice, and increase and all-in cap it
 * at the player's amount of the auction's cost type; onClickOk sends the bid to the server. While
 * the panel is enabled, a "refreshCost" event resets the prices, and Update counts down and closes
 * the panel when time runs out.
 */
using System;
using UnityEngine;
using quarotor;
using landario;

public class AuctionPanel : UIBasePanel
{
	#region Inspector Property
	public UILabel label_Name;
	public UILabel label_EquipDesc;
	public UILabel label_EtcDesc;
	public UILabel label_Weight;
	public UILabel label_Type;
	public UIGrid grid;
	public UISprite[] spr_PriceType;
	public UILabel label_NowPriceTitle;
	public UILabel label_NowPriceValue;
	public UILabel label_MyPrice;
	public UILabel label_MinCostTitle;
	public UILabel label_MinCostValue;
	public UILabel label_UserAssetValue;
	public UILabel label_UserAssetTitle;
	public UISprite spr_UserAssetType;
	public UILabel label_LimitTimeTitle;
	public UILabel label_LimitTimeValue;
	public UILabel RewardGoldValueLbl;
	public GameObject[] btn_Increase;
	public GameObject btn_Reset;
	public GameObject btn_Ok;
	public GameObject goInEuipGroup;
	public GameObject goInEtcGroup;
	public GameObject btn_Allin;

	public GameObject RubyBuyBtn;
	public GameObject DiaBuyBtn;

    /// <summary>
    /// initStatusLabel fills these from the children of grid, one entry per child, so index i in
    /// all three arrays refers to the same grid row.
    /// </summary>
    private UILabel[] label_StatusTitle;
    private UILabel[] label_StatusValue;
    private UILabel[] label_EnchantStatusValue;
    #endregion

    #region Local Property
    // Slot
    public GameObject slotParent;
    public GameObject invenSlotPref;
    private InventorySlot itemSlot;

    // data and logic
    private bool m_isEquip;
    /// <summary>
    /// Set from the auction data; it picks the asset that bids are checked against, the price icons
    /// and the table of increase steps.
    /// </summary>
    private eCostType _eCostType;

    /// <summary>
    /// Zero right after initAuctionData and set by refreshCost; onClickOk uses it to decide whether
    /// a bid equal to the minimum is still allowed.
    /// </summary>
    private uint nMyBindingPrice;
    /// <summary>
    /// The bid the player is building; onClickOk sends this amount.
    /// </summary>
    private uint nMyHopePrice;
    /// <summary>
    /// Lowest bid accepted; it starts as the item's cost and each refreshCost value replaces it.
    /// </summary>
    private uint nMinPrice;

    /// <summary>
    /// Assigned only in the CASH case of initAuctionData, where it is set to zero.
    /// </summary>
    private uint nUserAssetCostValue;

    /// <summary>
    /// Both times are in seconds. Update shows fLimitTime minus fCurrentTime and closes the panel
    /// once the difference reaches zero or below; the large default keeps Update from closing the
    /// panel before auction data arrives.
    /// </summary>
    private double fLimitTime = Double.MaxValue;
    private double fCurrentTime = 0;
    /// <summary>
    /// Entry i is the amount btn_Increase[i] adds, because setObjValue indexes these tables by
    /// button, so a table needs at least as many entries as there are buttons.
    /// </summary>
    private int[] nIncreaseValue_Small = new int[] { 10000,    100000,    1000000,    10000000 };
    private int[] nIncreaseValue_Normal = new int[] { 10000, 100000, 1000000, 10000000 };
    /// <summary>
    /// initAuctionData picks the Small or Normal table by cost type; it stays null for a cost type
    /// the switch does not list.
    /// </summary>
    private int[] useIncreaseValue = null;
    #endregion

    #region Base UI Function
    /// <summary>
    /// Sets the fixed localized titles, then caches the status rows and wires the buttons;
    /// setObjActive in LateInit reads the cached label arrays.
    /// </summary>
    public override void Init()
    {
        base.Init();

        LowDataMgr lowMgr = Immortal<LowDataMgr>.instance;

        label_MinCostTitle.text = lowMgr.GetLocale(70333).title;
        label_NowPriceTitle.text = lowMgr.GetLocale(70063).title;
        label_LimitTimeTitle.text = lowMgr.GetLocale(70064).title;
        label_UserAssetTitle.text = lowMgr.GetLocale(70279).title;
        btn_Ok.GetComponentInChildren<UILabel>().text = lowMgr.GetLocale(70065).title;
        btn_Reset.GetComponentInChildren<UILabel>().text = lowMgr.GetLocale(70066).title;
        btn_Allin.GetComponentInChildren<UILabel>().text = lowMgr.GetLocale(70433).title;
        
        this.initStatusLabel();
        this.setBtnCallback();
    }

    /// <summary>
    /// initAuctionData has to run before setObjActive and setObjValue, which read m_isEquip,
    /// itemSlot and the prices it sets.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        // Reset on every showing, so an old deadline does not carry over; initAuctionData replaces
        // it when a parameter is passed.
        fLimitTime = UInt32.MaxValue;
        if (this.parameters.Length > 0)
            this.initAuctionData((NotiStartAuctionAbyss)this.parameters[0]);

        this.setObjActive();
        this.setObjValue();

		// Closes the minimap panel if it is showing while the auction is open.
		MinimapPanel panel = Immortal<UIMgr>.instance.FindInShowing<MinimapPanel>();
		if (panel != null)
		{
			panel.Close();
		}

        SetBuyGoldInfo();
    }

    /// <summary>
    /// Registered on enable and removed in OnDisable, so price updates reach the panel only while
    /// it is active, and re-enabling it does not add the handler twice.
    /// </summary>
    private void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("refreshCost", this.refreshCost);
    }

    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("refreshCost", this.refreshCost);
    }

    /// <summary>
    /// obj is unboxed as uint. All three prices take the same value, which drops the bid the player
    /// was building; example: refreshCost(5000) sets binding, bid and minimum to 5000, and
    /// onClickOk then needs a bid above 5000.
    /// </summary>
    private void refreshCost(object obj)
    {
        if (obj != null)
        {
            this.nMyHopePrice = this.nMinPrice = this.nMyBindingPrice = (uint)obj;

            this.label_MyPrice.text = this.nMyBindingPrice.ToString("N0");
            this.label_NowPriceValue.text = this.nMyHopePrice.ToString("N0");
        }
    }

    /// <summary>
    /// Back navigation does nothing on this panel.
    /// </summary>
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    /// <summary>
    /// fCurrentTime starts at the server time and grows by the frame delta; example: current 100.0
    /// s and limit 130.0 s show "30", and the panel closes on the first frame where the difference
    /// is zero or below.
    /// </summary>
    void Update()
    {
        this.fCurrentTime += Time.deltaTime;
        if (fLimitTime - fCurrentTime <= 0)
            this.Close();

        this.label_LimitTimeValue.text = (fLimitTime - fCurrentTime).ToString("N0");
    }
    #endregion

    #region Local Function
    /// <summary>
    /// Creates the slot once and reuses it when the panel is shown again. Equip items pass their
    /// enchant and holy flags; ETC, Pet and Cost items pass zero and false. Any other item type
    /// leaves the slot's previous data.
    /// </summary>
    public void initAuctionData(NotiStartAuctionAbyss AuctionData)
    {
        if (itemSlot == null)
            itemSlot = UIHelper.CreateChildObject<InventorySlot>(slotParent, invenSlotPref);

        this.m_isEquip = false;
        if (AuctionData.infoAuctionItem.eItemType == ItemType.Equip)
        {
            itemSlot.SetData(new InventorySlotInData((eItemType)AuctionData.infoAuctionItem.eItemType, AuctionData.infoAuctionItem.nItemGroup, AuctionData.infoAuctionItem.nItemId, 0, AuctionData.infoAuctionItem.nCount, AuctionData.infoAuctionItem.nEnchant, AuctionData.infoAuctionItem.isHoly));
            this.m_isEquip = true;
        }
        else if (AuctionData.infoAuctionItem.eItemType == ItemType.ETC || AuctionData.infoAuctionItem.eItemType == ItemType.Pet)
        {
            itemSlot.SetData(new InventorySlotInData((eItemType)AuctionData.infoAuctionItem.eItemType, AuctionData.infoAuctionItem.nItemGroup, AuctionData.infoAuctionItem.nItemId, 0, AuctionData.infoAuctionItem.nCount, 0, false));
        }
        else if (AuctionData.infoAuctionItem.eItemType == ItemType.Cost)
        {
            itemSlot.SetData(new InventorySlotInData((eItemType)AuctionData.infoAuctionItem.eItemType, AuctionData.infoAuctionItem.nItemGroup, AuctionData.infoAuctionItem.nItemId, 0, AuctionData.infoAuctionItem.nCount, 0, false));
        }

        // user Asset
        this._eCostType = (eCostType)AuctionData.infoAuctionItem.eCostType;

        // price
        this.nMyBindingPrice = 0;
        this.nMyHopePrice = this.nMinPrice = AuctionData.infoAuctionItem.nCost;

        // time
        this.fCurrentTime = (float)AuctionData.nCurrentServerTimeMSec * 0.001f;
        this.fLimitTime = (float)AuctionData.nEndAuctionTimeMSec * 0.001f;

        // RUBY and DIA use the Small step table, and every other listed cost type uses the Normal
        // table.
        switch (_eCostType)
        {
            case eCostType.CASH:
                this.useIncreaseValue = nIncreaseValue_Normal;
                this.nUserAssetCostValue = 0;
                break;

            case eCostType.GOLD:
                this.useIncreaseValue = nIncreaseValue_Normal;
                break;

            case eCostType.RUBY:
                this.useIncreaseValue = nIncreaseValue_Small;
                break;

            case eCostType.DIA:
                this.useIncreaseValue = nIncreaseValue_Small;
                break;

            case eCostType.MITHRIL:
                this.useIncreaseValue = nIncreaseValue_Normal;
                break;

            case eCostType.ACHIEVEMENT:
                this.useIncreaseValue = nIncreaseValue_Normal;
                break;

            case eCostType.HONOR:
                this.useIncreaseValue = nIncreaseValue_Normal;
                break;

            case eCostType.KINGDOMSCOIN:
                this.useIncreaseValue = nIncreaseValue_Normal; ;
                break;
        }
    }

    /// <summary>
    /// All increase buttons share onClickIncrease, which reads each button's own step from the
    /// UIParameter that setObjValue writes.
    /// </summary>
    private void setBtnCallback()
    {
        for (int i = 0; i < this.btn_Increase.Length; i++)
            UIEventListener.Get(this.btn_Increase[i]).onClick = this.onClickIncrease;
        UIEventListener.Get(this.btn_Allin).onClick = this.onClickAllIn;
        UIEventListener.Get(this.btn_Reset).onClick = this.onClickReset;
        UIEventListener.Get(this.btn_Ok).onClick = this.onClickOk;
        UIEventListener.Get(this.RubyBuyBtn).onClick = this.OnClickRubyBuyBtn;
        UIEventListener.Get(this.DiaBuyBtn).onClick = this.OnClickDiaBuyBtn;
    }

    /// <summary>
    /// Hides every status row first; setObjValue shows again only the rows it fills.
    /// </summary>
    private void setObjActive()
    {
        for (int i = 0; i < this.label_StatusTitle.Length; i++)
            this.label_StatusTitle[i].gameObject.SetActive(false);

        if (this.m_isEquip)
        {
            this.goInEuipGroup.SetActive(true);
            this.goInEtcGroup.SetActive(false);
        }
        else
        {
            this.goInEuipGroup.SetActive(false);
            this.goInEtcGroup.SetActive(true);
        }
    }

    /// <summary>
    /// Runs only while an array is still null. Each grid child needs "BaseValue" and "EnchantValue"
    /// children carrying UILabels.
    /// </summary>
    void initStatusLabel()
    {
        if (label_StatusTitle == null || label_StatusValue == null || label_EnchantStatusValue == null)
        {
            int nStatusCount = this.grid.transform.childCount;
            label_StatusTitle = new UILabel[nStatusCount];
            label_StatusValue = new UILabel[nStatusCount];
            label_EnchantStatusValue = new UILabel[nStatusCount];

            for (int i = 0; i < nStatusCount; i++)
            {
                label_StatusTitle[i] = this.grid.transform.GetChild(i).GetComponent<UILabel>();
                label_StatusValue[i] = label_StatusTitle[i].transform.FindChild("BaseValue").GetComponent<UILabel>();
                label_EnchantStatusValue[i] = label_StatusTitle[i].transform.FindChild("EnchantValue").GetComponent<UILabel>();
            }
        }
    }

    /// <summary>
    /// The weight shown is the unit weight times the count; for example, 3 × 4 is shown as "12".
    /// </summary>
    private void setObjValue()
    {
        this.label_Name.text = this.itemSlot.InData.strName;
        this.label_Type.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(15015).title, UIMgr.strGetItemType(this.itemSlot.InData.getItemType, this.itemSlot.InData.getItemGroup));
        this.label_Weight.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(15008).title, (this.itemSlot.InData.getWeight * this.itemSlot.InData.inInvenCount).ToString("N0"));

        // The same icon is written to every price sprite and to the asset sprite.
        string pricetypeIconString = UIHelper.GetCostTypeIcon((eCostType)this._eCostType);
        for (int i = 0; i < this.spr_PriceType.Length; i++)
        {
            this.spr_PriceType[i].spriteName = pricetypeIconString;
            this.spr_UserAssetType.spriteName = pricetypeIconString;
        }

        this.label_NowPriceValue.text  = this.nMyBindingPrice.ToString("N0");
        this.label_MyPrice.text        = this.nMyHopePrice.ToString("N0");
        this.label_MinCostValue.text   = this.nMinPrice.ToString("N0");
        this.label_UserAssetValue.text = Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType).ToString("N0");

        // Shows each step on its button and stores it in the button's UIParameter, which
        // onClickIncrease reads back.
        for (int i = 0; i < btn_Increase.Length; i++)
        {
            btn_Increase[i].GetComponentInChildren<UILabel>().text = string.Format("+{0}", useIncreaseValue[i].ToString("N0"));
            UIParameter.Get(btn_Increase[i]).intValue = useIncreaseValue[i];
        }

        // nCount is the next free status row. Each index from 0 to 37 is cast to an AbilityType,
        // and only stats with a positive base or enchant value take a row, so shown rows stay
        // packed from the top; the grid needs at least that many rows.
        int nCount = 0;
        // status info
        if (this.m_isEquip)
        {
            for (int i = 0; i < 38; i++)
            {
                if (this.itemSlot.InData.EquipData.Status[i] > 0 || (this.itemSlot.InData.EquipData.EnchantStatus != null && this.itemSlot.InData.EquipData.EnchantStatus[i] > 0))
                {
                    this.label_StatusTitle[nCount].gameObject.SetActive(true);
                    this.label_StatusTitle[nCount].text = UIHelper.GetAbilityName((AbilityType)i);
                    if (this.itemSlot.InData.EquipData.Status[i] > 0)
                    {
                        this.label_StatusValue[nCount].gameObject.SetActive(true);
                        this.label_StatusValue[nCount].text = UIHelper.GetAbilityValue((AbilityType)i, this.itemSlot.InData.EquipData.Status[i]);
                    }
                    else
                        this.label_StatusValue[nCount].gameObject.SetActive(false);

                    if (this.itemSlot.InData.EquipData.EnchantStatus != null && this.itemSlot.InData.EquipData.EnchantStatus[i] > 0)
                    {
                        this.label_EnchantStatusValue[nCount].gameObject.SetActive(true);
                        this.label_EnchantStatusValue[nCount].text = string.Format("(+{0})", UIHelper.GetAbilityValue((AbilityType)i, this.itemSlot.InData.EquipData.EnchantStatus[i]));
                    }
                    else
                        this.label_EnchantStatusValue[nCount].gameObject.SetActive(false);
                    
                    nCount++;
                }
            }
            this.label_EquipDesc.text = this.itemSlot.InData.strDesc;
        }
        else
            this.label_EtcDesc.text = this.itemSlot.InData.strDesc;
    }
        
    /// <summary>
    /// Does nothing but show a toast when the player holds less than the minimum; otherwise the bid
    /// becomes the whole asset amount, cast from long to uint.
    /// </summary>
    void onClickAllIn(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        if (nMinPrice > Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType))
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70067).title);
            return;
        }
        nMyHopePrice = (uint)Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType);

        label_MyPrice.text = nMyHopePrice.ToString("N0");
    }

    /// <summary>
    /// Sets the bid back to the current minimum, even if the player holds less than that.
    /// </summary>
    void onClickReset(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        this.nMyHopePrice = this.nMinPrice;
        this.label_MyPrice.text = this.nMyHopePrice.ToString("N0");
    }

    /// <summary>
    /// Adds the button's step and caps the result at the asset amount. Example: bid 50,000, step
    /// 10,000 and asset 55,000 give 60,000, which is above 55,000, so the bid becomes 55,000.
    /// Nothing changes when the asset is below the minimum.
    /// </summary>
    void onClickIncrease(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (nMinPrice > Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType))
            return;

        if ((nMyHopePrice + UIParameter.Get(go).intValue) <= Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType))
            nMyHopePrice += (uint)UIParameter.Get(go).intValue;
        else
            nMyHopePrice = (uint)Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType);

        uint nShowPriceValue = nMyHopePrice;

        this.label_MyPrice.text = nShowPriceValue.ToString("N0");
    }

    /// <summary>
    /// Checks the bid against the asset first. With no binding price, a bid equal to the minimum
    /// passes; once refreshCost has set one, the bid must be above the minimum. Example: minimum
    /// 5000 and binding 0 accept 5000, while binding 5000 rejects 5000 with a toast.
    /// </summary>
    void onClickOk(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // 돈 체크
        long nHaveAssetValue = Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType);

        if (nMyHopePrice > nHaveAssetValue)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70067).title);
            return;
        }

        if ((nMyBindingPrice == 0 && nMyHopePrice >= nMinPrice) || (nMyBindingPrice > 0 && nMyHopePrice > nMinPrice))
        {
            // The indicator is shown before the request and hidden first thing in the callback,
            // for errors and for success alike.
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.AuctionAbyss(nMyHopePrice, (message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (message is darkload_common_info.ResError)
                {
                    // On an error the popup uses fixed Korean text, and its confirm handler is
                    // empty.
                    UIMgr.OpenPopup("실패", "입찰실패", delegate
                    {

                    }, null, string.Empty, string.Empty, false, true);
                    return;
                }
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70068).title);
            });
        }
        else
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70334).title);
        }
    }

    /// <summary>
    /// Fills the buy buttons from two store entries; the Dia price label is set only while
    /// DiaBuyBtn is active in the hierarchy, and a missing entry leaves its label unchanged.
    /// </summary>
    private void SetBuyGoldInfo()
    {
        StoreLowData.DataInfo storeData;

        storeData = Immortal<LowDataMgr>.instance.GetStoreData(2120005);
        if (storeData != null)
        {
            RubyBuyBtn.transform.FindChild("value").GetComponent<UILabel>().text = storeData.costValue.ToString("N0");
            RewardGoldValueLbl.text = string.Format("{0} 교환", storeData.rewardValue.ToString("N0"));
        }
        storeData = Immortal<LowDataMgr>.instance.GetStoreData(2120006);
        if (storeData != null && DiaBuyBtn.activeInHierarchy)
        {
            DiaBuyBtn.transform.FindChild("value").GetComponent<UILabel>().text = storeData.costValue.ToString("N0");
        }
    }

    /// <summary>
    /// Checks that the player can pay the store entry's cost, then asks for confirmation. The popup
    /// text gets the auction's cost name, the reward amount, the store cost name and the store
    /// price. Confirming buys one unit and refreshes the asset label for the auction's cost type;
    /// an error reply leaves the label as it was.
    /// </summary>
    private void OnClickRubyBuyBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        StoreLowData.DataInfo storeInfo = Immortal<LowDataMgr>.instance.GetStoreData(2120005);

        if (storeInfo != null)
        {
            if (UIHelper.IsEnoughAsset(storeInfo.costValue, (eCostType)storeInfo.costType) == false)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70464).title);
                return;
            }

            string content = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70467).title, UIHelper.GetCostTypeName((eCostType)_eCostType), storeInfo.rewardValue.ToString("N0"), UIHelper.GetCostTypeName((eCostType)storeInfo.costType), storeInfo.costValue.ToString("N0"));

            UIMgr.OpenPopup(string.Empty, content, delegate
            {
                Immortal<MClient>.instance.BuyStoreItem(storeInfo.storeId, 1, (message) =>
                {
                    if (message is darkload_common_info.ResError)
                    {
                        return;
                    }

                    label_UserAssetValue.text = Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType).ToString("N0");
                });
            }, delegate
            {

            }, Immortal<LowDataMgr>.instance.GetLocale(60110).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
        }
    }

    /// <summary>
    /// Follows the same steps as OnClickRubyBuyBtn, but with store entry 2120006.
    /// </summary>
    private void OnClickDiaBuyBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        StoreLowData.DataInfo storeInfo = Immortal<LowDataMgr>.instance.GetStoreData(2120006);

        if (storeInfo != null)
        {
            if (UIHelper.IsEnoughAsset(storeInfo.costValue, (eCostType)storeInfo.costType) == false)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70464).title);
                return;
            }

            string content = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70467).title, UIHelper.GetCostTypeName((eCostType)_eCostType), storeInfo.rewardValue.ToString("N0"), UIHelper.GetCostTypeName((eCostType)storeInfo.costType), storeInfo.costValue.ToString("N0"));

            UIMgr.OpenPopup(string.Empty, content, delegate
            {
                Immortal<MClient>.instance.BuyStoreItem(storeInfo.storeId, 1, (message) =>
                {
                    if (message is darkload_common_info.ResError)
                    {
                        return;
                    }

                    label_UserAssetValue.text = Immortal<NetData>.instance._AssetData.GetHaveCost((eCostType)_eCostType).ToString("N0");
                });
            }, delegate
            {

            }, Immortal<LowDataMgr>.instance.GetLocale(60110).title, Immortal<LowDataMgr>.instance.GetLocale(70005).title, false, true);
        }
    }
    #endregion
}
