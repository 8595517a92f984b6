/*
 * Holds up to 30 inventory items picked for sale and shows their total sell price, the weight they
 * would free and the player's gold, then sends them to the server in one sell request. Items come
 * in through either AddSellItem overload and leave through DeleteSellItem, the cancel button or a
 * successful sale. Every change to the list is followed by updateMaterialCount and then
 * setListDraw, which rebuilds the paged grid. Slot clicks and long touches go to the parent panel,
 * which also gets InventoryRefresh after a cancel or a sale.
 */
using System.Collections.Generic;
using UnityEngine;
using landario;
using darkload_common_info;

public class Administer_Sell : MonoBehaviour
{
    private const int moreLine = 2;
    /// <summary>
    /// Number of columns per grid row, passed to the paging panel.
    /// </summary>
    private const int itemColumCnt = 6;
    /// <summary>
    /// Both the most items the list accepts and the fewest slots the grid draws, so the grid always
    /// shows at least 30 slots, empty ones included.
    /// </summary>
    private const int defaultItemCount = 30;

    public AdministerPanel parentPanel = null;
    public GameObject btn_Cancel = null;
    public GameObject btn_Sell = null;
    public UISprite sprite_CostTypeIcon = null;
    public UILabel label_GetCostValue = null;
    public UILabel label_GetCostTitle = null;
    public UILabel label_CancelBtn = null;
    public UILabel label_SellBtn = null;
    public UILabel label_Weight_CurTitle = null;
    public UILabel label_weight_CurValue = null;
    public UILabel label_Weight_TotalTitle = null;
    public UILabel label_weight_TotalValue = null;
    public UILabel label_HaveAssetTitle = null;
    public UILabel label_HaveAssetValue = null;

    public UIScrollView SellScrollView = null;
    public UIGrid SellGrid = null;
    /// <summary>
    /// Built on the first setListDraw call and reused after that.
    /// </summary>
    private ObjectPaging Sell_paging = null;
    /// <summary>
    /// Slot count for the grid, set by setListDraw to the larger of 30 and the list size;
    /// callbackPaging reads it.
    /// </summary>
    private int nSlotCount = 0;
    /// <summary>
    /// Running totals rebuilt from zero on each updateMaterialCount; the sell callback reads
    /// nGetCost for its toast.
    /// </summary>
    private long nGetCost = 0;
    private uint nSellWeight = 0;

    /// <summary>
    /// Each itemIdx appears at most once, because both AddSellItem overloads check FindItemData
    /// before adding.
    /// </summary>
    private List<InventorySlotInData> m_showItemlist_Sell = new List<InventorySlotInData>();
    static private System.Action alk = null;

    private void Awake()
    {
        UIEventListener.Get(btn_Cancel).onClick = btnCancelOnclick;
        UIEventListener.Get(btn_Sell).onClick = btnSellOnclick;

        label_Weight_CurTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70165).title;
        label_Weight_TotalTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70167).title;
        label_HaveAssetTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70217).title;
    }

    void Start() 
    {
        initDefaultData();
    }

    /// <summary>
    /// The list is emptied each time the panel is shown, so selections are lost when it is closed
    /// and opened again.
    /// </summary>
    void OnEnable()
    {
        ClearSellItem();
        updateMaterialCount();
        setListDraw();
    }

    void initDefaultData()
    {
        sprite_CostTypeIcon.spriteName = "icon_goods_gold";
        sprite_CostTypeIcon.MakePixelPerfect();
        sprite_CostTypeIcon.gameObject.transform.localScale = Vector3.one * 0.8f;

        label_CancelBtn.text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;
        label_SellBtn.text = Immortal<LowDataMgr>.instance.GetLocale(70003).title;
        label_GetCostTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70022).title;
    }

    private void updateMaterialCount()
    {
        nGetCost = 0;
        nSellWeight = 0;

        for(int i = 0; i < m_showItemlist_Sell.Count; ++i)
        {
            // Price and weight are per unit, times the stack count; for example sellValue 50 with
            // nCount 3 adds 150 gold.
            nGetCost += m_showItemlist_Sell[i].ItemData.ItemTable.sellValue * m_showItemlist_Sell[i].ItemData.nCount;
            nSellWeight += (uint)(m_showItemlist_Sell[i].ItemData.ItemTable.weight * m_showItemlist_Sell[i].ItemData.nCount);
        }

        label_GetCostValue.text = nGetCost.ToString("N0");

        uint maxWeight = (uint)Immortal<NetData>.instance.MainUnit._CharStatInfo[eStatusType.PVE].fWeight;
        int nCurWeight = Immortal<NetData>.instance._nCurrentWeight;

        // Shows the load left after the sale: current weight 600, selling 150, max 1000 gives
        // 0.45, which is shown as "45.0%".
        float weightPercentage = (nCurWeight - (float)nSellWeight) / (float)maxWeight;
        label_weight_CurValue.text = nSellWeight.ToString("N0");
        label_weight_TotalValue.text = string.Format("{0}%", (weightPercentage * 100).ToString("F1"));
        label_HaveAssetValue.text = Immortal<NetData>.instance._AssetData.nGold.ToString("N0");
    }

    private void ClearSellItem()
    {
        if (m_showItemlist_Sell == null)
            m_showItemlist_Sell = new List<InventorySlotInData>();

        m_showItemlist_Sell.Clear();
    }

    // 오픈시 해당 아이템을 전달받아서 등록하는 것
    public bool AddSellItem(InventorySlotInData item, int nCount, bool bUIUpdate = true)
    {
        if (m_showItemlist_Sell == null)
            m_showItemlist_Sell = new List<InventorySlotInData>();

        // A duplicate is reported as success and leaves the existing entry's count unchanged.
        int findIdx = FindItemData(item.itemIdx);
        if (findIdx != -1) // 이미 같은 아이템이 등록 되어 있음
            return true;

        if(m_showItemlist_Sell.Count < defaultItemCount)
        {
            // A new slot object is built from the item, and its count is then overwritten with
            // nCount.
            m_showItemlist_Sell.Add(new InventorySlotInData(item));
            m_showItemlist_Sell[m_showItemlist_Sell.Count - 1].ItemData.nCount = nCount;
            m_showItemlist_Sell[m_showItemlist_Sell.Count - 1].isSelected = false;
        }
        else
            return false; // 리스트 초과하면 false

        updateMaterialCount();
        if(bUIUpdate)
            setListDraw();

        return true;
    }

    // 판매 탭에 뿌려주면서 동시에 판매 리스트에도 등록하는 것
    public List<InventorySlotInData> AddSellItem( List<InventorySlotInData> listData, bool bUIUpdate = true ) 
    {
        if (m_showItemlist_Sell == null)
            m_showItemlist_Sell = new List<InventorySlotInData>();

        if (listData == null || listData.Count <= 0)
            return listData;

        int findIdx = -1;
        for(int i=0; i<listData.Count; ++i)
        {
            findIdx = FindItemData(listData[i].itemIdx);
            if (findIdx != -1)
            {
                // For an item that is already listed, the count is resynced from the current
                // inventory if it differs, and the entry is then dropped from listData.
                if (m_showItemlist_Sell[findIdx].inInvenCount != Immortal<NetData>.instance.GetItemCount(m_showItemlist_Sell[findIdx].itemIdx))
                {
                    m_showItemlist_Sell[findIdx].ItemData.nCount = Immortal<NetData>.instance.GetItemCount(m_showItemlist_Sell[findIdx].itemIdx);
                    m_showItemlist_Sell[findIdx].isSelected = false;
                }

                // Removing shifts later entries down, so i is stepped back to look at the same
                // index again.
                listData.Remove(listData[i]);
                i--;

                continue;
            }

            // Once full, the loop stops and every unchecked entry stays in the returned list.
            if (m_showItemlist_Sell.Count >= defaultItemCount)
                break; // 더이상 안됨           

            // Only consumables in the sell group are accepted. Other items pass through and are
            // returned.
            if (listData[i].getItemType == (byte)eITEMCATEGORY.CONSUME && listData[i].getItemGroup == (byte)eCONSUMEITEMGROUP.SELL)
            {
                m_showItemlist_Sell.Add(new InventorySlotInData(listData[i]));
                m_showItemlist_Sell[m_showItemlist_Sell.Count - 1].isSelected = false;
                listData.Remove(listData[i]); // 처리했으면 리스트에서 삭제함
                i--; 
            }
        }

        updateMaterialCount();
        setListDraw();

        return listData;
    }

    // 해당 아이템만 리스트에서 삭제해주는거 주문으로 하나 판매되었을 시 삭제된다거나 할때
    public void DeleteSellItem(InventorySlotInData item)
    {
        if(m_showItemlist_Sell != null)
        {
            int findIdx = FindItemData(item.itemIdx);
            // An item that is not found just triggers a redraw with no change.
            if (0 <= findIdx)
                m_showItemlist_Sell.RemoveAt(findIdx);

            updateMaterialCount();
            setListDraw();
        }
    }

    private int FindItemData(uint itemIdx)
    {
        if(m_showItemlist_Sell != null)
        {
            for (int i = 0; i < m_showItemlist_Sell.Count; ++i)
            {
                if (m_showItemlist_Sell[i].itemIdx == itemIdx)
                    return i;
            }
        }

        return -1;
    }

    void setListDraw()
    {
        // For example, 12 items still draw 30 slots, and 30 items draw 30 slots.
        nSlotCount = defaultItemCount > m_showItemlist_Sell.Count ? defaultItemCount : m_showItemlist_Sell.Count;

        if (Sell_paging == null)
            Sell_paging = ObjectPaging.CreatePagingPanel(SellScrollView.gameObject, SellGrid.gameObject, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject,
                                            itemColumCnt, defaultItemCount, nSlotCount, 0, callbackPaging, ObjectPaging.eScrollType.Vertical, false);
        else
        {
            // Stops the scroll and snaps it back to the top before the slots are rebuilt, so the
            // view does not keep an old offset.
            SellScrollView.currentMomentum = Vector3.zero;
            SellScrollView.DisableSpring();
            SellScrollView.SetPanelPos(Vector3.zero);
            Sell_paging.NowCreate(nSlotCount);
        }

        SellScrollView.enabled = nSlotCount > defaultItemCount - 6;
    }

    /// <summary>
    /// Called by the paging panel for each slot index. Indexes past the list end get an empty slot,
    /// which is centered only inside nSlotCount.
    /// </summary>
    void callbackPaging(int nIdx, GameObject go)
    {
        InventorySlot resultSlot = go.GetComponent<InventorySlot>();

        if (m_showItemlist_Sell.Count <= nIdx)
        {
            resultSlot.SetData(null, 0.9f, false, true);

            if (nIdx < nSlotCount)
                resultSlot.SetActiveCenter(true);
            else
                resultSlot.SetActiveCenter(false);

            return;
        }

        resultSlot.SetActiveCenter(true);
        resultSlot.SetData(m_showItemlist_Sell[nIdx], 0.9f, false, true, SellSlotOnclick, SellSlotLongtouchStart, SellSlotLongtouchEnd);
    }

    // 리스트 비우기
    void btnCancelOnclick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        // Empty list: shows a toast and returns without redrawing or refreshing the parent.
        if (m_showItemlist_Sell == null || m_showItemlist_Sell.Count <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("리스트가 비어있습니다");
            return;
        }

        ClearSellItem();
        updateMaterialCount();
        setListDraw();
        parentPanel.InventoryRefresh(null);
    }

    // 판매하기
    void btnSellOnclick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        if (m_showItemlist_Sell.Count <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("판매할 아이템을 선택해 주세요");
            return;
        }

        if (PrologueMgr.PrologueActive())
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }

        List<SellItemInfo> vecItemInfo = new List<SellItemInfo>();

        for (int i = 0; i < m_showItemlist_Sell.Count; ++i)
        {
            // If any item has no stock left, the whole sale is stopped before a request is built,
            // so nothing is sent.
            if (m_showItemlist_Sell[i].inInvenCount <= 0)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70001).title);
                return;
            }

            SellItemInfo sellInfo = new SellItemInfo();
            sellInfo.nItemId = m_showItemlist_Sell[i].itemIdx;
            // The count sent is inInvenCount, not ItemData.nCount.
            sellInfo.nCount = m_showItemlist_Sell[i].inInvenCount;
            vecItemInfo.Add(sellInfo);
        }

        // The loading indicator stays up until the server callback hides it, on success and on
        // error.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // 판매
        Immortal<MClient>.instance.SellItem(vecItemInfo, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is ResError)
            {
                // On an error the list is kept, so the player can try again.
                UIMgr.OpenPopup(string.Empty, string.Format("아이템 판매 실패 : {0}", ((ResError)message).eError.ToString()), () => { }, null);
            }
            else
            {
                Immortal<SoundHelper>.instance.PlaySound("ui_sell");
                ClearSellItem();
                // nGetCost still holds the total from before the sale here, because
                // updateMaterialCount only resets it on the next line.
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70002).title, nGetCost.ToString("N0")));
                updateMaterialCount();
                setListDraw();
                parentPanel.InventoryRefresh(null);
            }
        });        
    }

    // 슬롯의 -버튼 눌렀을 때 처리
    void SellSlotOnclick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        // The parent is told about the click before the item leaves this list, while the slot
        // still holds its data.
        parentPanel.SellItemSlotOnclick(go);
        DeleteSellItem(go.GetComponent<InventorySlot>().InData);
    }

    void SellSlotLongtouchStart(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        parentPanel.SellItemSlotLongTouchStart(go);
    }

    void SellSlotLongtouchEnd(GameObject go)
    {
        parentPanel.SellItemSlotLongTouchEnd(go);
    }
}
