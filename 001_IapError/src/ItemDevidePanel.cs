/*
 * A dialog where the player picks how many of one item stack to act on, for splitting, selling,
 * storage or exchange. LateInit resets state, reads up to seven optional parameters, fills a
 * reused slot with the item and wires the step buttons. Step clicks change the count within 1 and
 * the stack size, and each change refreshes the labels. SetPanelType, called after opening, adds
 * the sale or exchange price block. Ok passes the slot data and count to the OK callback, Cancel
 * passes the data to the cancel callback, and both close the panel.
 */
using UnityEngine;

public class ItemDevidePanel : UIBasePanel {
    // ================================================================================================
    // Const Var
    const int nMinValue = 1;

    // ================================================================================================
    public enum PanelType {
        Common,         // 일반 분할
        Sell,           // 아이템 판매
        Storage,        // 창고 넣기 뺴기
        Exchange,       // 교환
    };

    // ================================================================================================
    // Serialize Variable

    // Variable
    PanelType ePanelType;

    // UI
    public UISprite CostIcon;

    public UILabel label_Title;
    public UILabel label_btn_Ok;
    public UILabel label_btn_Reset;

    // Sell
    public UILabel DefaultCostTitleLbl;
    public UILabel DefaultCostLbl;

    public UILabel label_itemName;
    public UILabel label_itemCount;

    public UILabel[] label_btn_Increase;

    public GameObject go_btn_Ok;
    public GameObject go_btn_Reset;
    public GameObject go_btn_Close;

    public GameObject ItemInfo;

    public GameObject[] go_btn_Increase;

    public GameObject exampleInventorySlotPref;
    public GameObject slotParent;

    // ================================================================================================
    // Normal Variable

    InventorySlot slot = null;

    /// <summary>
    /// Stays 0 until SetExchangeInfo supplies it; UpdatePriceValue multiplies it by the chosen
    /// count.
    /// </summary>
    uint nInputPicePrice = 0;   // 아이템 교환시 1개당 필요한 재화 값.

    InventorySlotInData inData = null;

    /// <summary>
    /// Default step sizes, replaced when parameter 5 is given; button i takes increaseValue[i], so
    /// the array needs at least as many entries as go_btn_Increase.
    /// </summary>
    int[] increaseValue = new int[3] { nMinValue * 1, nMinValue * 10, nMinValue * 100 };
    int[] decreaseValue = new int[3] { nMinValue * -1, nMinValue * -10, nMinValue * -100 };

    /// <summary>
    /// Reset to 1 in every LateInit; step clicks keep it at 1 or more, while onClickReset sets it
    /// to 0.
    /// </summary>
    int nDevideCount = nMinValue;

    /// <summary>
    /// true reads the stack size from inInvenCount, false from inStorageCount, both for the label
    /// and for the clamp.
    /// </summary>
    bool bUseInvenCount = true;

    eCostType eInputCostType = eCostType.GOLD;

    // ================================================================================================
    // Event
    System.Action<InventorySlotInData, int> callbackOk = null;
    System.Action<InventorySlotInData> callbackCancel = null;

    /// <summary>
    /// LateInit does not clear these, so handlers from an earlier opening remain until replaced
    /// here.
    /// </summary>
    public void setCallback(System.Action<InventorySlotInData, int> _CallbackOk, System.Action<InventorySlotInData> _CallbackCancel) {
        callbackOk = _CallbackOk;
        callbackCancel = _CallbackCancel;
    }

    // ================================================================================================
    // Core Function
    public override void Init() {
        base.Init();

        UIEventListener.Get(go_btn_Ok).onClick = onClickOk;
        UIEventListener.Get(go_btn_Reset).onClick = onClickReset;
        UIEventListener.Get(go_btn_Close).onClick = OnClickCancel;
    }


    public override void LateInit() {
        base.LateInit();

        // Every opening starts as Common; a caller wanting Sell or Exchange calls SetPanelType
        // afterwards.
        ePanelType = PanelType.Common;
        nDevideCount = nMinValue;
        inData = null;

        string strTitle = "아이템 분할";
        string strBtn_Ok = Immortal<LowDataMgr>.instance.GetLocale(70004).title;
        string strBtn_Reset = Immortal<LowDataMgr>.instance.GetLocale(70012).title;
        ///////////////////////////////////////////////////////////////////////////////////////////

        if (this.slot == null) {
            // The slot is created on the first opening only and reused after that.
            this.slot = UIHelper.CreateChildObject<InventorySlot>(slotParent, exampleInventorySlotPref);
        }

        if (0 < parameters.Length) {
            // A new InventorySlotInData is built from the caller's one, and its isSelected is
            // cleared for display in this panel.
            inData = new InventorySlotInData((InventorySlotInData)parameters[0]);
            inData.isSelected = false;
        }

        if (1 < parameters.Length) {
            bUseInvenCount = (bool)parameters[1];
        }

        if (2 < parameters.Length) {
            strTitle = (string)parameters[2];
        }

        if (3 < parameters.Length) {
            strBtn_Ok = (string)parameters[3];
        }

        if (4 < parameters.Length) {
            strBtn_Reset = (string)parameters[4];
        }

        // Replaced step arrays carry over into later openings, since LateInit does not restore the
        // defaults.
        if (5 < parameters.Length) {
            increaseValue = (int[])parameters[5];
        }

        if (6 < parameters.Length) {
            decreaseValue = (int[])parameters[6];
        }

        ///////////////////////////////////////////////////////////////////////////////////////////
        slot.UseInvenItemCnt = bUseInvenCount;
        slot.SetData(inData, 0.9f, false, true);

        for (int i = 0; i < go_btn_Increase.Length; i++) {
            // Each button keeps its step in UIParameter, so one handler serves all of them.
            UIEventListener.Get(go_btn_Increase[i]).onClick = onClickChangeDevideValue;
            UIParameter.Get(go_btn_Increase[i]).intValue = increaseValue[i];
            // The plus sign is prefixed to the locale text, which then acts as the format whose
            // {0} receives the step written with N0 grouping.
            label_btn_Increase[i].text = string.Format(string.Format("+{0}", Immortal<LowDataMgr>.instance.GetLocale(79006).title), increaseValue[i].ToString("N0"));
        }

        label_Title.text = strTitle;
        label_btn_Ok.text = strBtn_Ok;
        label_btn_Reset.text = strBtn_Reset;

        updateItemNameWithCount();      // 개수 업데이트 시키기.
    }

    // ================================================================================================
    // UpdateFunc

    private void updateItemNameWithCount() {
        string strItemNameWithCount = string.Empty;

        // Example: name X, count 1 and a stack of 1200 give "X (1/1,200)" under a culture that
        // groups with commas.
        int nMaxValue = slot.UseInvenItemCnt ? slot.InData.inInvenCount : slot.InData.inStorageCount;
         strItemNameWithCount = string.Format("{0} ({1}/{2})", slot.InData.strName, nDevideCount.ToString("N0"), nMaxValue.ToString("N0"));

        label_itemName.text = strItemNameWithCount;
        label_itemCount.text = nDevideCount.ToString("N0");

        // The exchange price follows the count, so it is recalculated on every count change.
        if (ePanelType == PanelType.Exchange) {
            UpdatePriceValue();
        }
    }

    private void onClickChangeDevideValue(GameObject go) {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        int nChangeValue = UIParameter.Get(go).intValue;

        // Example: count 5 with a stack of 8: a +10 step gives 15, clamped to 8; a -100 step gives
        // -95, raised to 1.
        nDevideCount += nChangeValue;
		int MaxCount = slot.UseInvenItemCnt ? slot.InData.inInvenCount : slot.InData.inStorageCount;
        if (nDevideCount < nMinValue) nDevideCount = nMinValue;
		else if (nDevideCount > MaxCount) nDevideCount = MaxCount;

        updateItemNameWithCount();
    }

    // ================================================================================================
    // 클릭
    private void onClickOk(GameObject go) {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // A count of 0, left by Reset, skips the callback, but the panel still closes.
        if (0 < nDevideCount && null != callbackOk) {
            callbackOk(slot.InData, nDevideCount);
        }

        closePanel();
    }

    private void onClickReset(GameObject go) {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        // Sets 0, below the step minimum; the next step click adds to 0 and the result is then
        // clamped into range.
        nDevideCount = 0;

        updateItemNameWithCount();
    }

    private void OnClickCancel(GameObject go) {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");

        if (null != callbackCancel) {
            callbackCancel(slot.InData);
        }

        closePanel();
    }

    public void closePanel() {
        Close();
    }

    public void SetPanelType( PanelType type ) {
        StartCoroutine( _SetPanelType( type ) );
    }

    /// <summary>
    /// The coroutine waits one frame, so the type is applied after whatever runs in the same frame
    /// as SetPanelType.
    /// </summary>
    System.Collections.IEnumerator _SetPanelType( PanelType type ) {
        yield return null;

        ePanelType = type;

        // Sell이나 Exchange 일 경우에는 Item Info 가 표시되어야 한다.
        ItemInfo.SetActive( false );

        // Default name position is y 25; Sell and Exchange move it to y 50 when the info block is
        // shown.
        label_itemName.transform.localPosition = new Vector3( label_itemName.transform.localPosition.x, 25, 0 );

        switch( ePanelType ) {
            case PanelType.Sell : {
                // The price block appears only when the item and its table are present; otherwise
                // the panel looks like Common.
                if( null != inData && null != inData.ItemData ) {
                    if( null != inData.ItemData.ItemTable ) {
                        ItemInfo.SetActive( true );

                        label_itemName.transform.localPosition = new Vector3( label_itemName.transform.localPosition.x, 50, 0 );

                        DefaultCostTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale( 60113 ).title + " :";       // 판매가.
                        DefaultCostLbl.text = inData.ItemData.ItemTable.sellValue.ToString( "N0" );
                    }

                }
            }
            break;

            case PanelType.Exchange : {
                if( null != inData && null != inData.ItemData ) {
                    if( null != inData.ItemData.ItemTable ) {
                        ItemInfo.SetActive( true );

                        label_itemName.transform.localPosition = new Vector3( label_itemName.transform.localPosition.x, 50, 0 );

                        DefaultCostTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale( 83029 ).title;        // 분할 가능 수 x 개당 가격
                        // Shows nInputPicePrice times the count, so the unit price must already be
                        // set through SetExchangeInfo.
                        UpdatePriceValue();
                    }

                }
            }
            break;
        }
    }

    public void SetExchangeInfo( eCostType costType, uint nPicePrice ) {
        eInputCostType = costType;
        nInputPicePrice = nPicePrice;

        CostIcon.spriteName = UIHelper.GetCostTypeIcon(eInputCostType);
    }

    void UpdatePriceValue() {
        // uint times int is computed as long in C#, so large counts do not wrap; for example 150
        // per piece times 12 shows 1,800.
        DefaultCostLbl.text = (nInputPicePrice * nDevideCount).ToString("N0");
    }
}
