/*
 * Keeps a staging list of up to 30 inventory items queued for extraction into mithril, shows the
 * expected mithril gain, the queued weight and the resulting weight ratio, and draws the queue as
 * slots in a paged grid. The parent panel feeds items in through the AddExtractionItem overloads,
 * and clicking a staged slot takes it out again. Every change runs updateMaterialCount before
 * setListDraw, so the labels and the drawn slots match the list. The extraction button checks the
 * queue, confirms with a per-tier summary and sends the item ids to the server; on success the
 * queue is emptied and the parent inventory refreshed.
 */
using UnityEngine;
using System.Collections.Generic;

public class Administer_Extraction : MonoBehaviour
{
    #region--- UI Member ---
    /// <summary>
    /// Gets the staged slots' click and long-touch events, and InventoryRefresh after a cancel or a
    /// successful extraction.
    /// </summary>
    public AdministerPanel parentPanel;

    public GameObject btn_Cancel;
    public GameObject btn_Extraction;

    public UISprite sprite_CostTypeIcon;

    public UILabel label_GetCostValue;

    public UILabel label_GetCostTitle;
    public UILabel label_CancelBtn;
    public UILabel label_ExtractionBtn;
    public UILabel label_Weight_CurTitle;
    public UILabel label_weight_CurValue;
    public UILabel label_Weight_TotalTitle;
    public UILabel label_weight_TotalValue;
    public UILabel label_HaveAssetTitle;
    public UILabel label_HaveAssetValue;
    public UIScrollView ExtractionScrollView;
    public UIGrid ExtractionGrid;

    /// <summary>
    /// Created on the first setListDraw; later redraws reuse it through NowCreate instead of
    /// building a new panel.
    /// </summary>
    private ObjectPaging Extraction_paging;

    #endregion------UI Member-----
    #region--- Data Member ---
    /// <summary>
    /// Entries are new InventorySlotInData objects built from the passed items, so lookups match on
    /// Iuid rather than on reference.
    /// </summary>
    private List<InventorySlotInData> m_showItemlist_Extraction = new List<InventorySlotInData>();
    /// <summary>
    /// Returns the live list itself, so callers see later changes and can modify it directly.
    /// </summary>
    public List<InventorySlotInData> getExtractionList { get { return m_showItemlist_Extraction; } }

    private int nSlotCount;         //출력 할 슬롯개수
    /// <summary>
    /// Sum of ExtractionMithrilCnt from the last updateMaterialCount; the confirm popup and the
    /// success toast read it.
    /// </summary>
    private uint nGetCost = 0;
    private uint nExtractionWeight;
    private const int moreLine = 2;       //최소 몇줄은 더보여줄것인가
    private const int itemColumCnt = 6;     //아이템인벤토리 가로 몇줄을 보여줄것인가
    /// <summary>
    /// Both the maximum number of staged items and the minimum number of slots drawn.
    /// </summary>
    private const int defaultItemCount = 30;    //추출창의 기본 슬롯 개수
    #endregion-- Data Member ---


    /// <summary>
    /// Runs once, so button handlers are registered a single time however often the panel is
    /// toggled.
    /// </summary>
    private void Awake()
    {
        UIEventListener.Get(btn_Cancel).onClick = btnCancelOnclick;
        UIEventListener.Get(btn_Extraction).onClick = btnExtractionOnclick;

        label_Weight_CurTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70166).title;      //"현재무게"
        label_Weight_TotalTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70168).title;    //"소지한도"
        label_HaveAssetTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70218).title;       //"보유미스릴";
    }

    // Use this for initialization
    void Start()
    {
        initDefaultData();
    }

    /// <summary>
    /// Each enable throws away the previous queue. In Unity this first runs before Start, so the
    /// first draw comes before initDefaultData sets the icon and button labels.
    /// </summary>
    void OnEnable()
    {
        //UI갱신
        ClearExtractionItem();
        updateMaterialCount();
        setListDraw();
    }

    private void initDefaultData()
    {
        sprite_CostTypeIcon.spriteName = "icon_goods_mithril";
        sprite_CostTypeIcon.MakePixelPerfect();
        sprite_CostTypeIcon.transform.localScale = Vector3.one * 0.8f;

        label_CancelBtn.text = Immortal<LowDataMgr>.instance.GetLocale(70005).title;      //"취소"
        label_ExtractionBtn.text = Immortal<LowDataMgr>.instance.GetLocale(70006).title;  //"분해"

        label_GetCostTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70007).title;   //"획득예상"
    }

    /// <summary>
    /// 나눠질 자산량 갱신
    /// </summary>
    private void updateMaterialCount()
    {
        // Totals are rebuilt from scratch on every call, so removals need no separate bookkeeping.
        nGetCost = 0;
        nExtractionWeight = 0;
        for (int nIdx = 0; nIdx < m_showItemlist_Extraction.Count; nIdx++)
        {
            nGetCost += m_showItemlist_Extraction[nIdx].ExtractionMithrilCnt;
            nExtractionWeight += (uint)m_showItemlist_Extraction[nIdx].EquipData.EquipmenTable.weight;
        }

        label_GetCostValue.text = nGetCost.ToString("N0");

        uint flimitWeight = (uint)Immortal<NetData>.instance.MainUnit._CharStatInfo[eStatusType.PVE].fWeight;
        int nCurWeight = Immortal<NetData>.instance._nCurrentWeight;
        // Ratio of the weight left after extraction to the limit: current 500, queued 100, limit
        // 1000 gives 0.4, shown as "40.0%". The int minus uint subtraction is done as long, so a
        // queued weight above the current weight gives a negative ratio rather than wrapping.
        float fweightRatio = (nCurWeight - nExtractionWeight) / (float)flimitWeight;

        // Despite its label name, this value shows the weight of the queued items.
        label_weight_CurValue.text = (nExtractionWeight).ToString("N0");
        label_weight_TotalValue.text = string.Format("{0}%", ((float)(fweightRatio * 100)).ToString("F1"));
        label_HaveAssetValue.text = Immortal<NetData>.instance._AssetData.nMithril.ToString("N0");
    }

    #region--- 추출대기 인벤토리 관련 ---
    /// <summary>
    /// 추출대기 리스트 비우기
    /// </summary>
    private void ClearExtractionItem()
    {
        if (m_showItemlist_Extraction == null)
            m_showItemlist_Extraction = new List<InventorySlotInData>();

        m_showItemlist_Extraction.Clear();
    }

    /// <summary>
    /// 출력할 추출대기 아이템 추가
    /// </summary>
    /// <param name="item"></param>
    public bool AddExtractionItem(InventorySlotInData item, bool bUIUpdate = true)
    {
        // Staging order: an item already queued counts as a success with no change, a locked item
        // is refused, and a full queue (30) is refused.
        if (m_showItemlist_Extraction == null)
            m_showItemlist_Extraction = new List<InventorySlotInData>();

        // 이미 등록된 아이템인지 확인
        int findItemIdx = FindItemData(item.Iuid);
        if (0 <= findItemIdx)
            return true;

        // 잠금상태 일 경우 추가 못함.
        if (item.EquipData.isLock)
            return false;

        if (m_showItemlist_Extraction.Count < defaultItemCount)
        {
            m_showItemlist_Extraction.Add(new InventorySlotInData(item));
            // The staged copy starts unselected whatever the source slot's selection state was.
            m_showItemlist_Extraction[m_showItemlist_Extraction.Count - 1].isSelected = false;
        }
        else
            return false;

        // Totals are recomputed even when bUIUpdate is false, so a caller that batches adds only
        // delays the redraw.
        updateMaterialCount();

        // UI갱신
        if (bUIUpdate)
            setListDraw();

        return true;
    }

    /// <summary>
    /// Changes listData in place and returns what was not staged: locked items, items whose eSlot
    /// is not NONE, and anything left once the queue is full. Null or empty input comes back
    /// unchanged with no redraw.
    /// </summary>
    public List<InventorySlotInData> AddExtractionItem(List<InventorySlotInData> listData, bool bUIUpdate = true)
    {
        if (m_showItemlist_Extraction == null)
            m_showItemlist_Extraction = new List<InventorySlotInData>();

        if (listData == null || listData.Count <= 0)
            return listData;

        int nfindItemIdx = -1;
        for (int i = 0; i < listData.Count; i++)
        {
            // 이미 등록된 아이템인지 확인
            nfindItemIdx = FindItemData(listData[i].Iuid);
            if (0 <= nfindItemIdx)
            {
                // Already-staged items are dropped from the input; the i-- keeps the index on the
                // element that moved into this position.
                listData.Remove(listData[i]);
                i--;
                continue;
            }

            // The duplicate check comes before this break, so duplicates after the point where the
            // queue fills stay in listData.
            if (m_showItemlist_Extraction.Count >= defaultItemCount)
                break;

            // 잠금상태 일 경우 추가 못함.
            if (listData[i].EquipData.isLock)
                continue;

            // Only items whose eSlot is NONE are staged; the others stay in listData for the
            // caller.
            if (listData[i].EquipData.eSlot == eEquipSlot.NONE)
            {
                m_showItemlist_Extraction.Add(new InventorySlotInData(listData[i]));
                m_showItemlist_Extraction[m_showItemlist_Extraction.Count - 1].isSelected = false;
                listData.Remove(listData[i]);
                i--;
            }
        }

        updateMaterialCount();

        // UI갱신
        setListDraw();

        return listData;
    }

    /// <summary>
    /// 추출대기 아이템 삭제
    /// </summary>
    /// <param name="item"></param>
    public void DeleteExtractionItem(InventorySlotInData item)
    {
        if (m_showItemlist_Extraction != null)
        {
            // An Iuid not in the queue removes nothing, but totals and the grid are still
            // refreshed.
            int findItemIdx = FindItemData(item.Iuid);
            if (0 <= findItemIdx)
                m_showItemlist_Extraction.RemoveAt(findItemIdx);

            updateMaterialCount();

            // UI갱신
            setListDraw();
        }
    }

    /// <summary>
    /// Linear search by Iuid; returns -1 when the item is absent or the list is null.
    /// </summary>
    private int FindItemData(ulong Iuid)
    {
        if (m_showItemlist_Extraction != null)
        {
            for (int i = 0; i < m_showItemlist_Extraction.Count; i++)
            {
                if (m_showItemlist_Extraction[i].Iuid == Iuid)
                    return i;
            }
        }

        return -1;
    }
    #endregion --- 추출대기 인벤토리 관련 ---

    /// <summary>
    /// 추출 목록 스크롤뷰 다시 그림
    /// </summary>
    private void setListDraw()
    {
        // Slot count is the larger of 30 and the queue size, so empty slots fill the grid up to
        // 30.
        nSlotCount = defaultItemCount > m_showItemlist_Extraction.Count ? defaultItemCount : m_showItemlist_Extraction.Count;

        if (Extraction_paging == null)
        {
            GameObject go = Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject;
            Extraction_paging = ObjectPaging.CreatePagingPanel(ExtractionScrollView.gameObject, ExtractionGrid.gameObject, go, itemColumCnt, defaultItemCount, nSlotCount, 0, callbackPaging, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            // Momentum, spring and panel position are reset so the rebuilt grid starts at the top
            // and does not keep scrolling from the old content.
            ExtractionScrollView.currentMomentum = Vector3.zero;
            ExtractionScrollView.DisableSpring();
            ExtractionScrollView.SetPanelPos(Vector3.zero);
            Extraction_paging.NowCreate(nSlotCount);
        }

        // With 6 columns, more than 24 slots means more than four rows; at the minimum 30 slots
        // scrolling is on.
        ExtractionScrollView.enabled = 24 < nSlotCount;
    }

    #region--- 콜백 ---
    /// <summary>
    /// Called by the paging panel for each slot index it shows. Indices past the queue but under
    /// nSlotCount get an empty slot, and indices beyond that have their center hidden.
    /// </summary>
    private void callbackPaging(int nIdx, GameObject go)
    {
        InventorySlot slot = go.GetComponent<InventorySlot>();
        if (m_showItemlist_Extraction.Count <= nIdx)
        {
            if (nIdx < nSlotCount)
            {
                slot.SetActiveCenter(true);
                slot.SetData(null,0.9f,false,true);
            }
            else
                slot.SetActiveCenter(false);

            return;
        }

        slot.SetActiveCenter(true);
        slot.SetUseEquipMark(true);
        // Only filled slots get the click and long-touch handlers, so empty slots do not react.
        slot.SetData(m_showItemlist_Extraction[nIdx], 0.9f, false, true, ExtractionSlotOnclick, ExtractionSlotLongtouchStart, ExtractionSlotLongtouchEnd);
    }
    #endregion--- 콜백 ---


    #region--- 버튼 이벤트 등록 ---

    private void btnCancelOnclick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (m_showItemlist_Extraction == null || m_showItemlist_Extraction.Count <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("리스트가 비어있습니다");
            return;
        }

        // Same rebuild order as elsewhere: empty, recompute totals, redraw, then let the parent
        // refresh its inventory view.
        ClearExtractionItem();
        updateMaterialCount();
        setListDraw();

        parentPanel.InventoryRefresh();
    }

    private void btnExtractionOnclick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (PrologueMgr.PrologueActive() == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }

        if (m_showItemlist_Extraction.Count <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("추출할 장비를 선택해 주세요");
            return;
        }

        // Any staged item whose eSlot is not NONE stops the whole request before anything is sent.
        List<ulong> listIuid = new List<ulong>();
        for (int i = 0; i < m_showItemlist_Extraction.Count; i++)
        {
            if (m_showItemlist_Extraction[i].EquipData.eSlot != eEquipSlot.NONE)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(20001).title);    //장비만 추출할 수 있습니다.
                return;
            }

            listIuid.Add(m_showItemlist_Extraction[i].Iuid);
        }

        // 티어 별 카운트
        List<KeyValuePair<byte, uint>> szEquipCount = new List<KeyValuePair<byte, uint>>();
        for (int i = 0; i < m_showItemlist_Extraction.Count; i++)
        {
            // 등록되어있는지 확인
            KeyValuePair<byte, uint> findData = szEquipCount.Find((KeyValuePair<byte, uint> indata) => { return indata.Key == m_showItemlist_Extraction[i].Tier; });
            if (findData.Key > 0)
            {
                szEquipCount.Add(new KeyValuePair<byte, uint>(m_showItemlist_Extraction[i].Tier, findData.Value + 1));
                // KeyValuePair is a value type, so the old pair is removed by value after its
                // replacement with the higher count is added.
                szEquipCount.Remove(findData);
            }
            else
                szEquipCount.Add(new KeyValuePair<byte, uint>(m_showItemlist_Extraction[i].Tier, 1));
        }

        // Highest tier first; (3,2),(5,1) becomes (5,1),(3,2).
        szEquipCount.Sort((KeyValuePair<byte, uint> data1, KeyValuePair<byte, uint> data2) =>
        {
            if (data1.Key > data2.Key)
                return -1;
            if (data1.Key < data2.Key)
                return 1;
            return 0;
        });

        LowDataMgr LD = Immortal<LowDataMgr>.instance;
        string strPopupValue = string.Empty;
        string strPopupValueConvert = string.Empty;
        for (int i = 0; i < szEquipCount.Count; i++)
        {
            // Each tier line is formatted from locale 70023 with the tier name and count; lines
            // are joined with newlines before being placed into locale 70024 with the total
            // mithril.
            strPopupValue = string.Format(LD.GetLocale(70023).title, UIMgr.GetTierName(szEquipCount[i].Key), szEquipCount[i].Value);
            if (string.IsNullOrEmpty(strPopupValueConvert))
            {
                strPopupValueConvert = string.Format("{0}\n", strPopupValue);
                continue;
            }

            strPopupValueConvert = string.Format("{0}{1}\n", strPopupValueConvert, strPopupValue);
        }

        strPopupValueConvert = string.Format(LD.GetLocale(70024).title, strPopupValueConvert, nGetCost.ToString("N0"));
        // The list of ids is captured here, so the request sends the queue as it stood when the
        // popup opened; declining does nothing.
        UIMgr.OpenPopup(string.Empty, strPopupValueConvert, () =>
        {
            SendProtocall_Extraction(listIuid);
        }, () => { });
        
    }

    /// <summary>
    /// 추출 리스트 슬롯 클릭이벤트
    /// </summary>
    /// <param name="go"></param>
    private void ExtractionSlotOnclick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // The parent is told first, while the slot still holds its data; the item is then removed
        // by the Iuid of the slot's InData.
        parentPanel.ExtractionItemSlotOnclick(go);
        DeleteExtractionItem(go.GetComponent<InventorySlot>().InData);
    }

    /// <summary>
    /// 추출상자 리스트 슬롯 롱터치 시작 이벤트
    /// </summary>
    /// <param name="go"></param>
    private void ExtractionSlotLongtouchStart(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        parentPanel.ExtractionItemSlotLongTouchStart(go);
    }

    /// <summary>
    /// 추출상자 리스트 슬롯 롱터치 끝 이벤트
    /// </summary>
    /// <param name="go"></param>
    private void ExtractionSlotLongtouchEnd(GameObject go)
    {
        parentPanel.ExtractionItemSlotLongTouchEnd(go);
    }

    #endregion--- 버튼 이벤트 등록 ---
    #region --- 서버통신 ---
    private void SendProtocall_Extraction(List<ulong> listIuid)
    {
        // The indicator stays up until the server callback runs, whether it succeeds or fails.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.ExtractionItem(listIuid, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            // On error the queue is kept, so the user can retry or change it.
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "아이템 분해 실패 : " + ((darkload_common_info.ResError)message).eError.ToString(), () => { });
                return;
            }

            Immortal<SoundHelper>.instance.PlaySound("ui_itemextraction", "UI");

            ClearExtractionItem();
            // The toast must read nGetCost before updateMaterialCount sets it back to 0 for the
            // emptied queue.
            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(20012).title, nGetCost.ToString("N0")));    //"분해 성공\n{0}의 획득 재료를 덤으로 얻었습니다."
            updateMaterialCount();
                setListDraw();

                parentPanel.InventoryRefresh();
        });
    }
    #endregion --- 서버통신 ---
}
