/*
 * Runs the quick-slot setup panel. The top row of slots mirrors NetData._quickSlotDic, showing
 * each slot as locked or open along with its linked item; a horizontal list below shows the
 * inventory items that pass a fixed filter. The player picks a slot and an item, and the equip and
 * empty buttons send MClient.QuickSlotItemUpdate for that slot with the item's id or 0. In town,
 * clicking a locked slot offers to open the lowest locked slot for rubies through
 * MClient.QuickSlotAdd. Init caches the slot child objects that LateInit and the handlers read,
 * and EventListner messages refresh the lock and item views while the panel is enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class Production_QuickSlot : UIBasePanel
{
    #region 변수

    /// <summary>
    /// Twelve cells form the minimum grid even when there are fewer items; with two cells per
    /// column plus one extra column, the pager keeps ((12 / 2) + 1) * 2 = 14 cell objects alive.
    /// </summary>
    private const int defaultItemCount	= 12;
	private const int itemColumCnt		= 2;
	private const int moreLine			= 1;

    public	UILabel			    label_mainTitle;
    public	UILabel			    label_MainDesc;
    public	UILabel			    label_SlotSelectTitle;

    public	UILabel			    label_Btn_Equip;
    public	UILabel			    label_Btn_Empty;

	public	UnityEngine.GameObject	go_CloseBtn;
    public	UnityEngine.GameObject	go_Btn_Equip;
    public	UnityEngine.GameObject	go_Btn_Empty;
	
    public  UnityEngine.GameObject[] go_SlotArray;
    private UnityEngine.GameObject[] go_Center;
    private UnityEngine.GameObject[] go_slotLock;
    private UnityEngine.GameObject[] go_slotSelect;
    private UISprite[]  spr_slotIcon;
    private UILabel[]   label_slotCnt;
    private UILabel[]   label_ItemName;
    public  UILabel     label_SelectItemName;

	public	UIScrollView	scrollView;
	public	UIGrid			grid;

	private ObjectPaging	paging;
	private int				nInvenSlotCount;
    /// <summary>
    /// Key into NetData._quickSlotDic, and by position also into go_SlotArray and _QuickSlotTable,
    /// for the slot that the equip and empty buttons act on.
    /// </summary>
    private uint nSelectQuickSlotIdx;
	private InventorySlotInData selectedItemData;

    /// <summary>
    /// Rebuilt by MakeDrawList and indexed directly by the pager callback, so its order is the
    /// order of the cells.
    /// </summary>
    private List<InventorySlotInData> drawItemList = new List<InventorySlotInData>();
    private int nQuickSlotCnt = 4;

    private List<AddSlotDataLowData.DataInfo> _QuickSlotTable;

    #endregion

    #region 기본 설정

    public override void Init()
    {
        base.Init();

        _QuickSlotTable = Immortal<LowDataMgr>.instance.GetAddSlotInfoList();
        // The slot count comes from the number of add-slot table rows, replacing the starting
        // value of 4.
        nQuickSlotCnt = _QuickSlotTable.Count;

        LowDataMgr _LowDataMgr = Immortal<LowDataMgr>.instance;
        label_mainTitle.text = _LowDataMgr.GetLocale(70285).title;
        label_MainDesc.text = _LowDataMgr.GetLocale(70288).title;
        label_SlotSelectTitle.text = _LowDataMgr.GetLocale(70294).title;

        label_Btn_Equip.text = _LowDataMgr.GetLocale(70283).title;
        label_Btn_Empty.text = _LowDataMgr.GetLocale(70284).title;

        // Parallel arrays, one entry per object in go_SlotArray, filled from children named Center
        // and Lock and, under Center, selectIcon, ItemIcon, CntLbl and itemName. A renamed child
        // makes FindChild return null, and the .gameObject or GetComponent call that follows then
        // throws.
        go_Center           = new UnityEngine.GameObject[go_SlotArray.Length];
        go_slotLock         = new UnityEngine.GameObject[go_SlotArray.Length];
        go_slotSelect       = new UnityEngine.GameObject[go_SlotArray.Length];
        spr_slotIcon        = new UISprite[go_SlotArray.Length];
        label_slotCnt       = new UILabel[go_SlotArray.Length];
        label_ItemName      = new UILabel[go_SlotArray.Length];

        for (int i = 0; i < go_SlotArray.Length; i++)
        {
            // Each slot stores its own index so the shared click handler can tell which slot
            // fired.
            UIParameter.Get(go_SlotArray[i]).intValue = i;
            UIEventListener.Get(go_SlotArray[i]).onClick = OnClick_QuickSlot;

            go_Center[i]        = go_SlotArray[i].transform.FindChild("Center").gameObject;
            go_slotLock[i]      = go_SlotArray[i].transform.FindChild("Lock").gameObject;
            go_slotSelect[i]    = go_Center[i].transform.FindChild("selectIcon").gameObject;

            spr_slotIcon[i]     = go_Center[i].transform.FindChild("ItemIcon").GetComponent<UISprite>();
            label_slotCnt[i]    = go_Center[i].transform.FindChild("CntLbl").GetComponent<UILabel>();
            label_ItemName[i]    = go_Center[i].transform.FindChild("itemName").GetComponent<UILabel>();

        }

        UIEventListener.Get(go_Btn_Equip).onClick = OnClick_EquipBtn;
        UIEventListener.Get(go_Btn_Empty).onClick = OnClick_EmptyBtn;
        UIEventListener.Get(go_CloseBtn).onClick = OnClick_Close;
    }
    public override void LateInit()
    {
        base.LateInit();

        nSelectQuickSlotIdx = 0;
        // parameters[0] is unboxed straight to uint, so the caller must pass a boxed uint; a boxed
        // int would throw InvalidCastException. A slot that is not open falls back to slot 0.
        if (parameters.Length > 0)
        {
            nSelectQuickSlotIdx = (uint)parameters[0];
        }
        if(!Immortal<NetData>.instance._quickSlotDic[nSelectQuickSlotIdx].isOpen)
        {
            nSelectQuickSlotIdx = 0;
        }

        //기본 선택값
        SelectItem(null);

        //장착 테크 시 기본 선택값 설정
        if (parameters.Length > 1)
        {
            SelectItem((InventorySlotInData)parameters[1]);
        }

        UpdataQuickSlotLockInfo(null);
        UpdateQuickSlotSelectLine(null);
        UpdateQuickSlotData(null);

        MakeDrawList();
        DrawScrollView(true);

        StartCoroutine(_SetPanelPos());
    }
    private IEnumerator _SetPanelPos()
    {
        // Waits one frame, so the z = -300 position is applied on the next frame rather than
        // during LateInit.
        yield return null;
        gameObject.transform.localPosition = new Vector3(0, 0, -300);
    }
    #endregion
    #region 백/클로즈 버튼
    public override PrevReturnType Prev()
	{
		return base.Prev();
	}
	
	public override void Close()
	{
        base.Close();
    }
    #endregion

    #region 이벤트 리스너
    private void OnEnable()
    {
        // The lock and item views refresh on these two messages only while the panel is enabled;
        // OnDisable removes the same handlers.
        Singleton<EventListner>.instance.RegisterListner("UpdataQuickSlotLockInfo", UpdataQuickSlotLockInfo);
        Singleton<EventListner>.instance.RegisterListner("UpdateQuickSlotData", UpdateQuickSlotData);
    }
    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("UpdataQuickSlotLockInfo", UpdataQuickSlotLockInfo);
        Singleton<EventListner>.instance.RemoveEvent("UpdateQuickSlotData", UpdateQuickSlotData);
    }
    #endregion
    #region 연출

    /// <summary>
    /// 열린/ 안열린 슬롯 데이터 연출
    /// </summary>
    /// <param name="obj"></param>
    private void UpdataQuickSlotLockInfo(object obj)
    {
        // Indexes the dictionary with every slot number from 0 to the slot count, so _quickSlotDic
        // needs an entry for each one; a missing key throws KeyNotFoundException.
        for (uint i=0; i<go_slotLock.Length; ++i)
        {
            bool isOpen = Immortal<NetData>.instance._quickSlotDic[i].isOpen;

            go_Center[i].SetActive(isOpen);
            go_slotLock[i].SetActive(!isOpen);
        }
    }
    private void UpdateQuickSlotSelectLine(object obj)
    {
        for (int i = 0; i < go_slotSelect.Length; i++)
        {
            // Compares the int index with the uint selection, which C# does by widening both to
            // long.
            go_slotSelect[i].SetActive(i == nSelectQuickSlotIdx);
        }
    }
    private void UpdateQuickSlotData(object obj)
    {
        for (uint i = 0; i < spr_slotIcon.Length; i++)
        {
            // Each slot is hidden first and refilled only when its ItemLink is set, so a slot
            // whose link is cleared shows blank after the next refresh.
            spr_slotIcon[i].gameObject.SetActive(false);
            label_slotCnt[i].gameObject.SetActive(false);
            label_ItemName[i].gameObject.SetActive(false);

            NetData.ItemData _itemData = Immortal<NetData>.instance._quickSlotDic[i].ItemLink;
            if (_itemData != null)
            {
                spr_slotIcon[i].gameObject.SetActive(true);
                spr_slotIcon[i].spriteName = _itemData.ItemTable.icon;
                spr_slotIcon[i].MakePixelPerfect();

                label_slotCnt[i].gameObject.SetActive(true);
                label_slotCnt[i].text = _itemData.nCount.ToString("N0");

                label_ItemName[i].gameObject.SetActive(true);
                label_ItemName[i].text = Immortal<LowDataMgr>.instance.GetLocale(_itemData.ItemTable.itemName).title;
            }
        }
    }


    #endregion
    #region 유틸
    /// <summary>
    /// 아이템 선택 함수
    /// </summary>
    /// <param name="selectData"></param>
    private void SelectItem(InventorySlotInData selectData)
    {
        // Only stores the selection and sets the caption; callbackPaging and callbackSlotItem
        // handle the isSelected flags on list entries. With null, the caption shows the same
        // locale text used as the toast in OnClick_EquipBtn.
        selectedItemData = selectData;
        
        if(selectedItemData == null)
        {
            label_SelectItemName.text = Immortal<LowDataMgr>.instance.GetLocale(70287).title;
        }
        else
        {
            label_SelectItemName.text = selectedItemData.strName;
        }
    }
    /// <summary>
    /// 스크롤뷰에 출력할 slot 데이터 추출
    /// </summary>
    private void MakeDrawList()
    {
        List<NetData.ItemData> itemList = Immortal<NetData>.instance.ItemDatas;
        // The list is rebuilt from scratch on each call, wrapping every item from
        // NetData.ItemDatas that passes UIHelper.CheckInventoryFilterItem with the fixed value
        // below; items that fail the filter never become cells.
        drawItemList.Clear();

        int checkItemData = 4521984;

        //데이터 체크
        for (int i = 0; i < itemList.Count; ++i)
        {
            if (!UIHelper.CheckInventoryFilterItem(checkItemData, itemList[i]))
			{
				continue;
			}

            drawItemList.Add(new InventorySlotInData((NetData.ItemData)itemList[i]));
        }
    }
    /// <summary>
    /// 셀 스크롤뷰에 출력할 셀 데이터 설정
    /// </summary>
    private void DrawScrollView(bool isReset = false)
    {
        // Only on a reset, with nothing selected and at least one item, the first item is selected
        // automatically; the prologue mode skips this and keeps the selection empty.
        if (isReset == true && selectedItemData == null && drawItemList.Count > 0 && G_GameInfo.GameMode != GAME_MODE.PROLOGUE)
        {
            SelectItem(drawItemList[0]);
        }

        // The slot count is the larger of 12 and the item count, then padded to whole columns.
        if (defaultItemCount > drawItemList.Count)
        {
            nInvenSlotCount = defaultItemCount;
        }
        else
        {
            nInvenSlotCount = drawItemList.Count;
        }
        // This always adds at least one cell: 12 items give 12 + (2 - 0) = 14, 13 items give 13 +
        // (2 - 1) = 14, and 15 items give 16.
        nInvenSlotCount += itemColumCnt - nInvenSlotCount % itemColumCnt;

        // The pager is created once with the slot prefab and a 14-object pool; later calls only
        // resize it through NowCreate.
        if (paging == null || paging == default(ObjectPaging))
        {
            paging = ObjectPaging.CreatePagingPanel(scrollView.gameObject, grid.gameObject, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject, itemColumCnt, ((defaultItemCount / itemColumCnt) + moreLine) * itemColumCnt, nInvenSlotCount, 0, callbackPaging, ObjectPaging.eScrollType.Horizontal, false);
        }
        else
        {
            paging.NowCreate(nInvenSlotCount);
        }
        if (isReset == true)
        {
            int selectItemIdx = 0;
            // Looks for the selected item's itemIdx in the list; with no match or no selection,
            // the index stays 0 and no scroll happens.
            for (int i = drawItemList.Count - 1; i >= 0; --i)
            {
                if (selectedItemData != null && drawItemList[i].itemIdx == selectedItemData.itemIdx)
                {
                    selectItemIdx = i;
                    break;
                }
            }

            int showLine = 3;
            // Scrolls only when the selected item's column is past the third: index 10 sits in
            // column 5, so the panel x becomes (5 - 3) * cellWidth. Momentum is cleared and the
            // spring disabled first so the view does not pull the position back.
            if ((selectItemIdx / itemColumCnt) > showLine)
            {
                float xPos;
                xPos = ((selectItemIdx / itemColumCnt) - showLine) * grid.cellWidth;
                scrollView.currentMomentum = Vector3.zero;
                scrollView.DisableSpring();
                scrollView.SetPanelPos(new Vector3(xPos, 0, 0));
            }
        }

        scrollView.enabled = (defaultItemCount < nInvenSlotCount) ? true : false;
    }
    /// <summary>
    /// 셀 페이징 처리 함수
    /// </summary>
    /// <param name="nIdx"></param>
    /// <param name="go"></param>
    private void callbackPaging(int nIdx, GameObject go)
    {
        // Called by the pager for each cell it fills, with nIdx as the data index; during a
        // tutorial, the cell named InventorySlot_1 is tagged as the tutorial target.
        if (TutorialMgr.TutorialActive && go.name == "InventorySlot_1")
        {
            go.tag = "TUTORIAL_TARGET_PANEL";
        }

        InventorySlot paingSlot = go.GetComponent<InventorySlot>();

        // Indices past the item list but below nInvenSlotCount show an empty slot frame, and
        // indices beyond that hide the cell's center; with 3 items and 14 slots, indices 3 to 13
        // are empty frames.
        if (drawItemList.Count <= nIdx)
        {
            if (nIdx < nInvenSlotCount)
            {
                paingSlot.SetActiveCenter(true);
                paingSlot.SetData(null, 0.9f, false, true, null, null, null);
            }
            else
            {
                paingSlot.SetActiveCenter(false);
            }
        }
        else
        {
            paingSlot.SetActiveCenter(true);
            paingSlot.SetUseEquipMark(true);

            // The isSelected flag is rewritten on every fill by comparing itemIdx, so only the
            // entry matching the current selection is drawn as selected.
            if (selectedItemData != null && selectedItemData.itemIdx == drawItemList[nIdx].itemIdx)
            {
                drawItemList[nIdx].isSelected = true;
            }
            else
            {
                drawItemList[nIdx].isSelected = false;
            }
            paingSlot.SetData(drawItemList[nIdx], 0.9f, true, true, callbackSlotItem);
        }
    }
    #endregion
    #region 버튼 이벤트
    /// <summary>
    /// 닫기 버튼 이벤트 처리 함수
    /// </summary>
    /// <param name="go"></param>
    private void OnClick_Close(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1);
        Close();

        Immortal<TutorialMgr>.instance.TutorialComplete(0, 101504);
    }
    /// <summary>
    /// 장착 버튼 이벤트
    /// </summary>
    /// <param name="go"></param>
    private void OnClick_EquipBtn(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

        // With nothing picked, no request is sent and a toast appears, using the same text as the
        // empty-selection caption.
        if (selectedItemData == null)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70287).title);
            return;
        }

        // Sends the item's itemIdx as the id to place in the selected slot; the empty button sends
        // 0 through the same call.
        SendProtocall_RegistSlot(nSelectQuickSlotIdx, selectedItemData.itemIdx);
        //80001 015: 퀵 슬롯에 아이템이 장착되어있지 않습니다. 아이템을 장착하여 주십시오! 
        Immortal<TutorialMgr>.instance.TutorialComplete(80001015, 101503);
    }
    /// <summary>
    /// 해제 버튼 이벤트
    /// </summary>
    /// <param name="go"></param>
    private void OnClick_EmptyBtn(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

        SendProtocall_RegistSlot(nSelectQuickSlotIdx, 0);
    }

    /// <summary>
    /// 슬롯 클릭 이벤트
    /// </summary>
    /// <param name="go"></param>
    private void OnClick_QuickSlot(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

        int nIdx = UIParameter.Get(go).intValue;

        // Locked slots are never selected. In town, a click on any locked slot offers to open the
        // lowest-numbered locked slot instead, so with slots 2 and 3 locked, a click on 3 offers
        // slot 2.
        bool isOpen = Immortal<NetData>.instance._quickSlotDic[(uint)nIdx].isOpen;
        if (!isOpen)
        {
            // Outside town, only a toast is shown and the click ends here.
            if(G_GameInfo.GameMode != GAME_MODE.TOWN)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70424).title);
                return;
            }

            // Starts at uint.MaxValue so that any locked key replaces it; the result then indexes
            // _QuickSlotTable, whose rows must line up with slot numbers.
            uint nTopIdx = uint.MaxValue;

            foreach(var iter in Immortal<NetData>.instance._quickSlotDic)
            {
                if (!iter.Value.isOpen)
                {
                    if(nTopIdx > iter.Key)
                    {
                        nTopIdx = iter.Key;
                    }
                }
            }

            nIdx = (int)nTopIdx;

            //열려 있지 않은 슬롯 데이터 추출 후 비용 체크
            string msg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70271).title, _QuickSlotTable[nIdx].slotOpenLv, _QuickSlotTable[nIdx].slotOpenValue.ToString("N0"));

            // The first callback does nothing. The second checks rubies against the slot's open
            // cost, then either opens the shortage popup, whose own callback closes this panel, or
            // sends the open request for the captured nIdx.
            UIMgr.OpenPopup(string.Empty, msg,
                ()=> { return; }, 
                ()=> {
                    bool isEnough = UIHelper.IsEnoughAsset(_QuickSlotTable[nIdx].slotOpenValue, eCostType.RUBY);
                    if (!isEnough)
                    {
                        UIMgr.OpenGoodsLackPopup(eCostType.RUBY, () => {
                            Close();
                        });
                    }
                    else
                    {
                        SendProtocall_RubySlotOpen((uint)nIdx);
                    }
                        
                },
                Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                Immortal<LowDataMgr>.instance.GetLocale(11607).title,
                false);
            return;
        }

        // An open slot becomes the target of the equip and empty buttons, and only the highlight
        // is redrawn.
        nSelectQuickSlotIdx = (uint)nIdx;

        UpdateQuickSlotSelectLine(null);
    }
    /// <summary>
    /// 스크롤뷰 셀 클릭 이벤트 처리
    /// </summary>
    /// <param name="go"></param>
	private void callbackSlotItem(GameObject go)
    {
        InventorySlot item = go.GetComponent<InventorySlot>();
        if (item == null || item.InData == null)
            return;
        
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);


        // When the clicked slot reports isSelected, the previous entry's flag is cleared if it was
        // a different entry, and the clicked entry is selected; otherwise the selection is
        // cleared.
        if (item.isSelected == true)
        {
            if (selectedItemData != null)
            {
                if (selectedItemData != item.InData)
                {
                    selectedItemData.isSelected = false;
                }
            }

            SelectItem(item.InData);
        }
        else
        {
            SelectItem(null);
        }

        // Redraws without a reset, so the flags are refreshed through callbackPaging and the
        // scroll position is left alone.
        DrawScrollView();
    }
    #endregion

    #region 통신
    /// <summary>
    /// 퀵슬롯 장착 혹은 해제 프로토콜 생성
    /// </summary>
    /// <param name="nSlotIdx"></param>
    /// <param name="nSelectItemId"></param>
    private void SendProtocall_RegistSlot(uint nSlotIdx, uint nSelectItemId)
    {
        // The indicator is shown before the request and hidden in the response callback, which
        // refreshes nothing itself.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Debug.Log("nSlotIdx" + nSlotIdx);
        Debug.Log("nSelectItemId" + nSelectItemId);

        Immortal<MClient>.instance.QuickSlotItemUpdate(nSlotIdx, nSelectItemId, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
        });
    }
    /// <summary>
    /// 유료퀵슬롯 오픈 프로토콜 생성
    /// </summary>
    /// <param name="nSlotIdx"></param>
    private void SendProtocall_RubySlotOpen(uint nSlotIdx)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Debug.Log("nSlotIdx" + nSlotIdx);

        Immortal<MClient>.instance.QuickSlotAdd(nSlotIdx, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            // Slot numbers are shown one-based, so opening slot index 2 reports 3.
            string strMsg = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70286).title, nSlotIdx + 1);

            UIMgr.OpenPopup(string.Empty, strMsg,
                            () => { return; },
                            null,
                            string.Empty,
                            string.Empty,
                            false);

            // The newly opened slot becomes the selected target and its highlight is drawn.
            nSelectQuickSlotIdx = nSlotIdx;
            UpdateQuickSlotSelectLine(null);

        });
    }
    #endregion
}
