/*
 * Runs an equipment enchant screen. The player fills a list of up to 30 items, presses a normal or
 * rare enchant button, and the server is asked to enchant them all with one material type. Items
 * enter through the AddEnchantItem overloads, are kept sorted in m_showItemlist_Enchant, and are
 * drawn through an ObjectPaging grid whose callback fills each slot by index. A press runs
 * CheckEnchant, which resets the warning flags, fills listIuid and picks nUseItemIdx, so it must
 * run before sendProtocall sends those values. The reply starts the StartEnchantEffect coroutine,
 * after which endEffect rebuilds the list from the kept and broken results held in NetData and
 * asks the parent panel to refresh the inventory.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Administer_Enchant : MonoBehaviour
{
    /// <summary>
    /// Selects which tab's material icons and material counts updateUI and updateMaterialCount
    /// show; changeInventoryTab sets it.
    /// </summary>
    public eInvenTabType eEnchantTab = eInvenTabType.Weapon;

    /// <summary>
    /// Slots per grid row; setListDraw also compares the slot count against four of these rows (24)
    /// to decide scrolling.
    /// </summary>
    const int itemColumCnt = 6;
    /// <summary>
    /// Also the minimum number of grid slots drawn, so empty placeholder slots pad the grid up to
    /// this count.
    /// </summary>
    const int defaultItemCount = 30; // 강화는 최대가 30개가 되어야 한다.

    // 강화 소모 재료 아이템 ID
    const uint weaponEnchant_normal_TableIdx = 1301001;
    const uint armorEnchant_normal_TableIdx = 1301002;
    const uint accessoriesrEnchant_normal_TableIdx = 1301003;
    
    /// <summary>
    /// The rare set is used when the rare button is pressed; CheckEnchant picks the normal or rare
    /// ID by equipment group and sends it as nUseItemIdx.
    /// </summary>
    const uint weaponEnchant_rare_TableIdx = 1301004;
    const uint armorEnchant_rare_TableIdx = 1301005;
    const uint accessoriesrEnchant_rare_TableIdx = 1301006;

    //강화 재료 구입 상점 아이디
    const uint weaponEnchantScroll_StoreId = 2010004;
    /// <summary>
    /// Store product IDs passed to parentPanel.MovetoNormalStore from the shortage popup in
    /// CheckEnchant, one normal and one high-rank scroll product per equipment group.
    /// </summary>
    const uint weaponHighRankEnchantScroll_StoreId = 2030001;

    const uint armorEnchantScroll_StoreId = 2010005;
    const uint armorHighRankEnchantScroll_StoreId = 2030002;

    const uint accessoryEnchantScroll_StoreId = 2040001;
    const uint accessoryHighRankScroll_StoreId = 2050002;

    /// <summary>
    /// Receives store jumps, the inventory refresh after an enchant, and forwarded slot click and
    /// long-touch events.
    /// </summary>
    public AdministerPanel parentPanel;
    public GameObject btn_NormalEnchant;    
    public GameObject btn_RareEnchant;

    public GameObject btn_ShowPercentage;

    public UILabel label_NormalMaterialCnt;    
    public UILabel label_RareMaterialCnt;

    public UILabel label_NormalEnchatnDesc;
    public UILabel label_RareEnchantDesc;
    
    public UILabel label_NormalEnchantBtn;
    public UILabel label_RareEnchantBtn;

    public UILabel label_btn_ShowPercentage;

    public UISprite sprite_NormalMaterialIcon;
    public UISprite sprite_RareMaterialIcon;

    public UIScrollView enchantScrollView;
    public UIGrid enchantGrid;

    /// <summary>
    /// Kept sorted by sortEnchantList on every draw; the add paths cap it at defaultItemCount
    /// entries.
    /// </summary>
    List<InventorySlotInData> m_showItemlist_Enchant = new List<InventorySlotInData>();
    /// <summary>
    /// Created lazily by the first setListDraw call and rebuilt on later calls.
    /// </summary>
    ObjectPaging enchant_paging;

    int Enchant_normal_count = 0;   // 일반 강화 재료 수량
    int Enchant_rare_count = 0;   // 희귀 강화 재료 수량
    /// <summary>
    /// Material item ID chosen by CheckEnchant and sent by sendProtocall; it holds whatever the
    /// last successful check set.
    /// </summary>
    uint nUseItemIdx;

    /// <summary>
    /// Rebuilt by each CheckEnchant in list order, sent to the server, and later passed to
    /// InventoryRefresh by endEffect, so it keeps the IDs of the last request.
    /// </summary>
    List<ulong> listIuid = new List<ulong>();

    /// <summary>
    /// All four flags are reset and recomputed by CheckEnchant on every press and read right after
    /// it by the button handlers; bEquipWarringPopup is read later by
    /// CheckEquipWarringWithSendProtocall after the first popup.
    /// </summary>
    bool bWarringPopup = false;       //경고창 띄워야 할지
    bool bEquipWarringPopup = false; //장착중인 아이템 경고창 띄워야 할지
    bool bMaxEnchantPopup = false;    //최대 강화 경고창 띄워야 할지
    bool bLockEquip = false;          //보호 모드 설정 아이템 경고창 띄워야 할지

    bool bStartEffect = false; // effect true 면 CoRouitne 가 실행중이면 강화 버튼을 연타 했을 때 문제가 생길수 있음 플래그 체크 걸어둠
    /// <summary>
    /// Handle of the running StartEnchantEffect, kept so StopEffect can halt it.
    /// </summary>
    Coroutine effectCoroutine = null;

	/// <summary>
	/// Binds the three buttons through NGUI's UIEventListener; assigning onClick replaces any
	/// handler set before.
	/// </summary>
	private void Awake()
    {
        UIEventListener.Get(btn_NormalEnchant).onClick = btnNormalEnchantOnclick;


        UIEventListener.Get(btn_RareEnchant).onClick = btnRareEnchantOnclick;

        UIEventListener.Get(btn_ShowPercentage).onClick = OnClick_ShowPercentage;
	}

    /// <summary>
    /// Refreshes the localized button and description texts and the two material icons for the
    /// current tab; a tab value outside the three cases leaves the icons as they were.
    /// </summary>
    void updateUI()
    {
        LowDataMgr _lowData = Immortal<LowDataMgr>.instance;

        label_NormalEnchantBtn.text = _lowData.GetLocale(20002).title;
        label_RareEnchantBtn.text = _lowData.GetLocale(20003).title;
        label_btn_ShowPercentage.text = _lowData.GetLocale(20027).title;

        label_NormalEnchatnDesc.text = _lowData.GetLocale(20004).title;
        label_RareEnchantDesc.text = _lowData.GetLocale(20005).title;

        switch (eEnchantTab)
        {
            case eInvenTabType.Weapon:
                {
                    sprite_NormalMaterialIcon.spriteName = _lowData.GetItemData(weaponEnchant_normal_TableIdx).icon;
                    sprite_RareMaterialIcon.spriteName = _lowData.GetItemData(weaponEnchant_rare_TableIdx).icon;
                }
                break;
            case eInvenTabType.Armor:
                {
                    sprite_NormalMaterialIcon.spriteName = _lowData.GetItemData(armorEnchant_normal_TableIdx).icon;
                    sprite_RareMaterialIcon.spriteName = _lowData.GetItemData(armorEnchant_rare_TableIdx).icon;
                }
                break;
            case eInvenTabType.Accessories:
                {
                    sprite_NormalMaterialIcon.spriteName = _lowData.GetItemData(accessoriesrEnchant_normal_TableIdx).icon;
                    sprite_RareMaterialIcon.spriteName = _lowData.GetItemData(accessoriesrEnchant_rare_TableIdx).icon;
                }
                break;
        }

        // Scale is applied after MakePixelPerfect so the 0.6 shrink acts on the sprite's native
        // size.
        sprite_NormalMaterialIcon.MakePixelPerfect();
        sprite_NormalMaterialIcon.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

        sprite_RareMaterialIcon.MakePixelPerfect();
        sprite_RareMaterialIcon.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
    }

    void updateMaterialCount()
    {
        uint _normalItemId =0;
        uint _rareItemId =0;

        // Counts are reset first so a material no longer held shows 0 instead of a stale number.
        Enchant_normal_count = 0;
        Enchant_rare_count = 0;

        switch (eEnchantTab)
        {
            case eInvenTabType.Weapon:
                {
                    _normalItemId = weaponEnchant_normal_TableIdx;
                    _rareItemId = weaponEnchant_rare_TableIdx;
                }
                break;

            case eInvenTabType.Armor:
                {
                    _normalItemId = armorEnchant_normal_TableIdx;
                    _rareItemId = armorEnchant_rare_TableIdx;
                }
                break;

            case eInvenTabType.Accessories:
                {
                    _normalItemId = accessoriesrEnchant_normal_TableIdx;
                    _rareItemId = accessoriesrEnchant_rare_TableIdx;
                }
                break;
        }

        // Takes the count of the first inventory entry whose ID matches and stops there; with no
        // match the count stays 0.
        for (var i = 0; i < Immortal<NetData>.instance.ItemDatas.Count; i++)
        {
            if (Immortal<NetData>.instance.ItemDatas[i].nItemId == _normalItemId)
            {
                Enchant_normal_count = Immortal<NetData>.instance.ItemDatas[i].nCount;
                break;
            }
        }

        for (var i = 0; i < Immortal<NetData>.instance.ItemDatas.Count; i++)
        {
            if (Immortal<NetData>.instance.ItemDatas[i].nItemId == _rareItemId)
            {
                Enchant_rare_count = Immortal<NetData>.instance.ItemDatas[i].nCount;
                break;
            }
        }

        // "N0" prints whole numbers with digit grouping, e.g. 12345 shows as 12,345 under a
        // culture that groups with commas.
        label_NormalMaterialCnt.text = Enchant_normal_count.ToString("N0");
        label_RareMaterialCnt.text = Enchant_rare_count.ToString("N0");
    }

    // 강화 아이템 리스트 초기화
    void ClearEnchantItem()
    {
        if (m_showItemlist_Enchant == null)
        {
            m_showItemlist_Enchant = new List<InventorySlotInData>();
        }

        m_showItemlist_Enchant.Clear();
    }

    // 강화 아이템 리스트에 강화 아이템 추가
    public bool AddEnchantItem(ulong Iuid, bool bUIUpdate = true)
    {
        if (m_showItemlist_Enchant == null)
        {
            m_showItemlist_Enchant = new List<InventorySlotInData>();
        }

        // An item already listed is refreshed in place with fresh equip data from NetData;
        // endEffect relies on this to show the new enchant level of kept items.
        int _findIndex = FindItemData(Iuid);

        if (_findIndex != -1)
        {
            m_showItemlist_Enchant[_findIndex].setEquipData(Immortal<NetData>.instance.GetEquipitem(Iuid));
        }
        else
        {
            // A new item is rejected when it is locked at or above SAFE_ENCHANT, or when the list
            // already holds 30 entries; either case returns false without a redraw.
            NetData.EquipItemData _edata = Immortal<NetData>.instance.GetEquipitem(Iuid);

            // 강화은 30개만 들어가야 한다. 그리고 번호표를 달았을 때 양도 불가 ItemPolicy 의 5번째 인자
            if (_edata.nEnchant >= GameDefine.SAFE_ENCHANT && _edata.isLock == true)
            {
                return false;
            }
            else
            {
                if (m_showItemlist_Enchant.Count < defaultItemCount)
                {
                    m_showItemlist_Enchant.Add(new InventorySlotInData(_edata));
                    // New entries always start unselected.
                    m_showItemlist_Enchant[m_showItemlist_Enchant.Count - 1].isSelected = false;
                }
                else
                {
                    return false;
                }
            }
        }

        // Passing false lets batch callers such as endEffect add many items and redraw once
        // afterwards.
        if (bUIUpdate)
        {
            setListDraw();
        }

        // True both for an in-place refresh and for a new add.
        return true;
    }

    // 강화 아이템 리스트에 강화 아이템 추가
    public bool AddEnchantItem(InventorySlotInData item, bool bUIUpdate = true)
    {
        if (m_showItemlist_Enchant == null)
        {
            m_showItemlist_Enchant = new List<InventorySlotInData>();
        }

        // Unlike the Iuid overload, a duplicate here is not refreshed: the method returns true and
        // skips the redraw.
        int _findIndex = FindItemData(item.Iuid);

        // 아이템이 이미 존재 하고 있으면 다시 추가하지 않음
        if (_findIndex != -1)
        {
            return true;
        }

        // 강화은 30개만 들어가야 한다. 그리고 번호표를 달았을 때 양도 불가 ItemPolicy 의 5번째 인자
        if (item.EquipData.nEnchant >= GameDefine.SAFE_ENCHANT && item.EquipData.isLock == true)
        {
            return false;
        }

        if (m_showItemlist_Enchant.Count < defaultItemCount)
        {
            // The list stores a new InventorySlotInData built from the given one, not the caller's
            // instance.
            m_showItemlist_Enchant.Add(new InventorySlotInData(item));
            m_showItemlist_Enchant[m_showItemlist_Enchant.Count - 1].isSelected = false;
        }
        else
        {
            return false;
        }

        if (bUIUpdate)
        {
            setListDraw();
        }

        return true;
    }

    // 리스트로 강화 아이템 추가
    // 단일 추가와 차이는 강화 가능 아이템 초과시 초과분을 반환 해서 인벤 UI Refresh 에 사용함
    public List<InventorySlotInData> AddEnchantItem(List<InventorySlotInData> listData, bool bUIUpdate = true)
    {
        if (m_showItemlist_Enchant == null)
        {
            m_showItemlist_Enchant = new List<InventorySlotInData>();
        }

        // Null or empty input is returned as is, without a redraw.
        if (listData == null || listData.Count <= 0)
        {
            return listData;
        }

        int _findIndex = -1;
        // The loop removes from listData as it goes; every removal is followed by i-- so the
        // element that shifts into slot i is still checked. Example: [A,B,C] with A added becomes
        // [B,C], i returns to 0, and B is checked next.
        for (int i = 0; i < listData.Count; i++)
        {
            _findIndex = FindItemData(listData[i].Iuid);

            // 아이템이 이미 존재 하고 있으면 다시 추가하지 않음
            if (_findIndex != -1)
            {
                // 기존꺼를 바꿔주는 것이라 리스트에서는 지워준다.
                listData.Remove(listData[i]);
                i--;
            }
            else
            {
                // 강화은 30개만 들어가야 한다. 그리고 번호표를 달았을 때 양도 불가 ItemPolicy 의 5번째 인자
                // 조건이 안맞으면 초과분에 넣어야 하므로 지우지 않는다.
                if (listData[i].EquipData.nEnchant >= GameDefine.SAFE_ENCHANT && listData[i].EquipData.isLock == true)
                {
                    // A locked item at or above SAFE_ENCHANT stays in listData and so comes back
                    // to the caller as a leftover.
                    continue;
                }

                if (m_showItemlist_Enchant.Count < defaultItemCount)
                {
                    m_showItemlist_Enchant.Add(new InventorySlotInData(listData[i]));
                    m_showItemlist_Enchant[m_showItemlist_Enchant.Count - 1].isSelected = false;

                    //리스트에 넣었으므로 리스트를 없애준다.
                    listData.Remove(listData[i]);
                    i--;
                }
                else if (m_showItemlist_Enchant.Count >= defaultItemCount)
                {
                    // 최대 기본 보여줄 아이템 갯수 보다 넘어가면 초과한 만큼을 반환 해준다. 사용하는 곳에서 활용 하기 위해서.
                    // 비효율적일진 모르지만 사용 처리하고 UI 처리를 해주므로
                    break;
                }
            }
        }

        setListDraw();

        // The returned list is the same object the caller passed, now holding only the
        // duplicates-free leftovers that were not added.
        return listData;
    }

    // 강화 아이템 리스트에서 개별 아이템 제거
    public void DeleteEnchantItem(InventorySlotInData item)
    {
        if (m_showItemlist_Enchant != null)
        {
            int _findIndex = FindItemData(item.Iuid);

            if (0 <= _findIndex)
            {
                m_showItemlist_Enchant.RemoveAt(_findIndex);
            }

            // The redraw runs whether or not the item was found, which also re-sorts the grid.
            setListDraw();
        }
    }

    // 강화 아이템 리스트에서 아이템 데이터의 위치를 찾음
    int FindItemData(ulong Iuid)
    {
        // Linear search by Iuid; returns the first matching index, or -1, which every caller
        // treats as absent.
        if (m_showItemlist_Enchant != null)
        {
            for (int i = 0; i < m_showItemlist_Enchant.Count; i++)
            {
                if (m_showItemlist_Enchant[i].Iuid == Iuid)
                {
                    return i;
                }
            }
        }

        return -1;
    }

    // 강화 분해 리스트 draw
    void setListDraw()
    {
        // Sorting before paging keeps slot indices in callbackPaging aligned with the sorted
        // order.
        sortEnchantList();

        int _paging_count = 0;
        // At least 30 slots are always requested. Example: 7 items give 30 slots, 23 of them empty
        // placeholders.
        _paging_count = defaultItemCount > m_showItemlist_Enchant.Count ? defaultItemCount : m_showItemlist_Enchant.Count;
        
        if (enchant_paging == null)
        {
            // The first draw builds the paging panel from the slot prefab with 6 columns and
            // callbackPaging as the per-slot filler.
            enchant_paging = ObjectPaging.CreatePagingPanel(enchantScrollView.gameObject, enchantGrid.gameObject, Resources.Load("UI/Administer/InventorySlot/InventorySlot") as GameObject, itemColumCnt, defaultItemCount, _paging_count, 0, callbackPaging);
        }
        else
        {
            // Later draws stop any scroll motion and move the panel back to the top before
            // rebuilding, so the view starts at the first row.
            enchantScrollView.currentMomentum = Vector3.zero;
            enchantScrollView.DisableSpring();
            enchantScrollView.SetPanelPos(Vector3.zero);
            enchant_paging.NowCreate(_paging_count);
        }

        // Scrolling is enabled only when the slots exceed four rows of six (24); with the 30-slot
        // minimum this holds for every list.
        enchantScrollView.enabled = (_paging_count > itemColumCnt * 4) ? true : false;
    }

    //강화 좌측 아이템들 정렬
    private void sortEnchantList()
    {
        // Orders by higher enchant first, then higher tier, then lower item table ID, then lower
        // Iuid. Example: a +5 tier 2 item comes before a +5 tier 1 item, which comes before a +3
        // tier 3 item. Entries without EquipData compare equal to everything.
        Comparison<InventorySlotInData> comp = delegate(InventorySlotInData slot1, InventorySlotInData slot2)
        {
            if (slot1.EquipData != null && slot2.EquipData != null)
            {
                if (slot1.EquipData.nEnchant > slot2.EquipData.nEnchant)
                {
                    return -1;
                }
                else if (slot1.EquipData.nEnchant < slot2.EquipData.nEnchant)
                {
                    return 1;
                }

                if (slot1.Tier > slot2.Tier)
                {
                    return -1;
                }
                else if (slot1.Tier < slot2.Tier)
                {
                    return 1;
                }

                if (slot1.EquipData.EquipmenTable.itemId < slot2.EquipData.EquipmenTable.itemId)
                {
                    return -1;
                }
                else if (slot1.EquipData.EquipmenTable.itemId > slot2.EquipData.EquipmenTable.itemId)
                {
                    return 1;
                }

                //id로 부터 만들어지는 uid를 이용
                return slot1.EquipData.nIuid.CompareTo(slot2.EquipData.nIuid);
            }
            else
            {
                return 0;
            }
        };

        // List.Sort is not a stable sort, so entries that compare equal may change places between
        // draws.
        m_showItemlist_Enchant.Sort(comp);
    }

    /// <summary>
    /// Fills one grid slot by index: an index inside the list shows that item with click and
    /// long-touch handlers, an index past the list but below 30 shows an empty placeholder, and any
    /// higher index hides the slot's center.
    /// </summary>
    void callbackPaging(int nIdx, GameObject go)
    {
        InventorySlot slot = go.GetComponent<InventorySlot>();

        if (m_showItemlist_Enchant.Count <= nIdx)
        {
            if (nIdx < defaultItemCount)
            {
                slot.SetActiveCenter(true);

                slot.SetData(null, 0.9f, false, true);
            }
            else
            {
                slot.SetActiveCenter(false);
            }
            // Empty slots get EndTween so no enchant tween stays on them.
            slot.EndTween();
            return;
        }

        slot.SetActiveCenter(true);
        slot.SetUseEquipMark(true);       // 착용장비 표시 여부

        slot.SetData(m_showItemlist_Enchant[nIdx], 0.9f, false, true,EnchantSlotOnclick, EnchantSlotLongtouchStart, EnchantSlotLongtouchEnd);
    }

    /// <summary>
    /// The order matters: the running effect is stopped first, then texts, icons and counts are
    /// updated for the new tab, and only then is the list emptied and redrawn.
    /// </summary>
    public void changeInventoryTab(eInvenTabType eInvenTab)
    {
        eEnchantTab = eInvenTab;

        // Stopping first keeps a running effect from later calling endEffect, which would re-add
        // items into the cleared list.
        StopEffect();
        
        updateUI();
        updateMaterialCount();        
        ClearEnchantItem();
        setListDraw();
    }    

    /// <summary>
    /// 일반 강화 버튼 UI 처리
    /// </summary>
    void btnNormalEnchantOnclick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        // An empty list only gets a toast; nothing else is checked.
        if (m_showItemlist_Enchant == null || m_showItemlist_Enchant.Count <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70358).title);
            return;
        }
        // Presses are ignored while the result effect plays, so no second request goes out while
        // the list is still being animated and rebuilt.
        if (bStartEffect) return;

        bool _returnCheck = false;
        // CheckEnchant shows its own toast or popup when it fails, so a false result just ends the
        // handler here.
        _returnCheck = CheckEnchant(true);
        if (!_returnCheck) return;

        // Checked in this order: an item at the configured max level blocks with a toast, then a
        // locked protected item blocks with an OK-only popup, then items at or above SAFE_ENCHANT
        // get a confirm popup whose OK continues to CheckEquipWarringWithSendProtocall and whose
        // cancel does nothing.
        if (bMaxEnchantPopup == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70357).title);
            return;
        }

        if (bLockEquip == true)
        {
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70356).title, () => { }, null, string.Empty, string.Empty, false, true);
            return;
        }

        if (bWarringPopup == true)
        {
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(20006).title, CheckEquipWarringWithSendProtocall, () => { }, string.Empty, string.Empty, false, true);
            return;
        }

        // The tutorial steps below are completed only on this direct path, not when the request
        // goes out after a confirm popup.
        sendProtocall();

        Immortal<TutorialMgr>.instance.TutorialComplete(0, 100904);
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 100905);
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 100906);
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 100907);
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 100908);
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 100909);
    }

    /// <summary>
    /// 희귀 강화 버튼 UI 처리
    /// </summary>
    void btnRareEnchantOnclick(GameObject go)
    {
        // The rare enchant is refused while the prologue runs, before any sound or check;
        // otherwise it follows the same checks as the normal button, without the tutorial steps.
        if (PrologueMgr.PrologueActive())
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        if (m_showItemlist_Enchant == null || m_showItemlist_Enchant.Count <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70358).title);
            return;
        }
        if (bStartEffect) return;

        bool _returnCheck = false;
        _returnCheck = CheckEnchant(false);
        if (!_returnCheck) return;

        if (bMaxEnchantPopup == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70357).title);
            return;
        }

        if (bLockEquip == true)
        {
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70356).title, () => { }, null, string.Empty, string.Empty, false, true);
            return;
        }

        if (bWarringPopup == true)
        {
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(20006).title, CheckEquipWarringWithSendProtocall, () => { }, string.Empty, string.Empty, false, true);
            return;
        }

        sendProtocall();
    }

    void OnClick_ShowPercentage( GameObject go )
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        // Opens a separate panel by resource path; nothing on this screen changes.
        UIMgr.Open( "Administer/EnchantPercentagePanel" );
    }

    /// <summary>
    /// UI 강화 처리를 위한 체크, 서버가 retrun 값을 안줘서 유니티에서 처리해줌
    /// 그리고 상시 체크에는 부담스러우니 강화 버튼 누른상태에서 처리한다.
    /// </summary>
    bool CheckEnchant(bool isNormalEnchant)
    {
        // Flags are reset on every call so results of an earlier press don't carry over.
        bWarringPopup = false;
        bEquipWarringPopup = false;
        bMaxEnchantPopup = false;
        bLockEquip = false;

        // On an early false return listIuid may hold only part of the list.
        listIuid.Clear();

        // Max stays only if the loop never runs, which then falls to the default case and returns
        // false.
        eEquipGroupType _enchantEquipGroup = eEquipGroupType.Max;
        
        for (int i = 0; i < m_showItemlist_Enchant.Count; i++)
        {
            // The max-level check only sets a flag; the loop goes on so listIuid is still built.
            if (m_showItemlist_Enchant[i].EquipData.nEnchant >= Immortal<LowDataMgr>.instance.GetConfigValue("EnchantMaxValue"))
            {
                bMaxEnchantPopup = true;
            }

            if (m_showItemlist_Enchant[i].EquipData.isLock && m_showItemlist_Enchant[i].EquipData.nEnchant >= GameDefine.SAFE_ENCHANT)
            {
                bLockEquip = true;
            }

            if (m_showItemlist_Enchant[i].EquipData == null)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(20007).title);
                return false;
            }

            // The first item fixes the equipment group, and any item of another group fails the
            // whole check. Example: a weapon followed by an armor piece fails at the second item
            // with a toast.
            if (i == 0)
            {
                _enchantEquipGroup = m_showItemlist_Enchant[i].EquipData.EquipGroup;
            }
            else
            {
                if (_enchantEquipGroup != m_showItemlist_Enchant[i].EquipData.EquipGroup)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(20007).title);
                    return false;
                }
            }

            // Items at or above SAFE_ENCHANT trigger the confirm popup, and such items that are
            // worn (eSlot not NONE) also trigger the second worn-item popup.
            if (m_showItemlist_Enchant[i].EquipData.nEnchant >= GameDefine.SAFE_ENCHANT)
            {
                bWarringPopup = true;

                // 장착 중인 아이템인지 처리
                if (m_showItemlist_Enchant[i].EquipData.eSlot != eWornSlotType.NONE)
                {
                    bEquipWarringPopup = true;
                }
            }

            listIuid.Add(m_showItemlist_Enchant[i].Iuid);
        }

        nUseItemIdx = 0;
        // The store tab is picked together with the material: ETC for normal and HONOR for rare
        // weapon or armor scrolls, ACHIEV and EVENT for accessories; it is used only by the
        // shortage popup.
        eNorStoreType _directStoreTabType = eNorStoreType.HONOR;

        switch (_enchantEquipGroup)
        {
            case eEquipGroupType.Weapon:
                {
                    if (isNormalEnchant)
                    {
                        nUseItemIdx = weaponEnchant_normal_TableIdx;
                        _directStoreTabType = eNorStoreType.ETC;
                    }
                    else
                    {
                        nUseItemIdx = weaponEnchant_rare_TableIdx;
                        _directStoreTabType = eNorStoreType.HONOR;
                    }
                }
                break;
            case eEquipGroupType.Armor:
                {
                    if (isNormalEnchant)
                    {
                        nUseItemIdx = armorEnchant_normal_TableIdx;
                        _directStoreTabType = eNorStoreType.ETC;
                    }
                    else
                    {
                        nUseItemIdx = armorEnchant_rare_TableIdx;
                        _directStoreTabType = eNorStoreType.HONOR;
                    }
                }
                break;
            case eEquipGroupType.Accessories:
                {
                    if (isNormalEnchant)
                    {
                        nUseItemIdx = accessoriesrEnchant_normal_TableIdx;
                        _directStoreTabType = eNorStoreType.ACHIEV;
                    }
                    else
                    {
                        nUseItemIdx = accessoriesrEnchant_rare_TableIdx;
                        _directStoreTabType = eNorStoreType.EVENT;
                    }
                }
                break;
            default:
                return false;
        }

        bool _useItemCheck = false;
        
        // One material is needed per listed item. Each inventory entry with the material ID is
        // checked on its own, and the check passes if any single entry holds at least as many as
        // there are items. Example: 4 items with 3 scrolls fails.
        for (int j = 0; j < Immortal<NetData>.instance.ItemDatas.Count; j++)
        {
            if (Immortal<NetData>.instance.ItemDatas[j].nItemId == nUseItemIdx)
            {
                if (Immortal<NetData>.instance.ItemDatas[j].nCount >= m_showItemlist_Enchant.Count)
                {
                    _useItemCheck = true;
                    break;
                }
            }
        }

        if (!_useItemCheck)
        {            
            // 강화 아이템이 {0} 아이템 부족 메시지
            LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
            // The shortage message puts the material's localized name into a localized format
            // string.
            string _enchantItemName = _lowData.GetLocale(_lowData.GetItemData(nUseItemIdx).itemName).title;
            string _showMsg = string.Format(_lowData.GetLocale(70025).title, _enchantItemName);
            
            // OK jumps to the store product of the same group and material rank through
            // parentPanel; cancel does nothing. The method returns false either way.
            UIMgr.OpenPopup(string.Empty, _showMsg,
                () =>
                {
                    switch (_enchantEquipGroup)
                    {
                        case eEquipGroupType.Weapon:
                            {
                                if (!isNormalEnchant)
                                {
                                    parentPanel.MovetoNormalStore(_directStoreTabType, weaponHighRankEnchantScroll_StoreId);
                                }
                                else
                                {
                                    parentPanel.MovetoNormalStore(_directStoreTabType, weaponEnchantScroll_StoreId);
                                }
                            }
                            break;
                        case eEquipGroupType.Armor:
                            {
                                if (!isNormalEnchant)
                                {
                                    parentPanel.MovetoNormalStore(_directStoreTabType, armorHighRankEnchantScroll_StoreId);
                                }
                                else
                                {
                                    parentPanel.MovetoNormalStore(_directStoreTabType, armorEnchantScroll_StoreId);
                                }
                            }
                            break;
                        case eEquipGroupType.Accessories:
                            {
                                if (!isNormalEnchant)
                                {
                                    parentPanel.MovetoNormalStore(_directStoreTabType, accessoryHighRankScroll_StoreId);
                                }
                                else
                                {
                                    parentPanel.MovetoNormalStore(_directStoreTabType, accessoryEnchantScroll_StoreId);
                                }
                            }
                            break;
                    }
                },
                () =>
                {
                },
            string.Empty, string.Empty, false, true);

            return false;
        }

        // True means listIuid and nUseItemIdx are ready, but the caller must still read the
        // warning flags before sending.
        return true;
    }

    /// <summary>
    /// 장착중인 아이템 경고창이 나왔을 시 체크, 강화진행
    /// </summary>
    void CheckEquipWarringWithSendProtocall()
    {
        // Checked again because this is also reached from a confirm popup.
        if (PrologueMgr.PrologueActive())
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }
        // When a worn item is among the list, the request is sent only after OK on this second
        // popup.
        if (bEquipWarringPopup == true)
        {
            //팝업떠서 닫히고 다시 다음팝업이 띄워지는 현상을 해결하기 위해서 coroutine으로 풀어줌
            TempCoroutine.instance.NextFrame( () => 
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70280).title, sendProtocall, () => { }, string.Empty, string.Empty, false, true));
        }
        else
        {
            sendProtocall();
        }
    }

    /// <summary>
    /// 강화 요청 프로토콜
    /// </summary>
    void sendProtocall()
    {
        // The indicator is shown before the request and hidden at the end of the reply callback in
        // both branches.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        // Sends listIuid and nUseItemIdx exactly as the last CheckEnchant left them.
        Immortal<MClient>.instance.EnchantItem(listIuid, nUseItemIdx, (object message) =>
            {
                // An error reply only shows a popup with the error enum name; the list and the
                // effect are left untouched.
                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "아이템 강화 에러 : " + (message as darkload_common_info.ResError).eError.ToString(),
                        () =>
                        {},
                        null, string.Empty, string.Empty, false, true);
                }
                else
                {
                    // Any other reply is read as ResEnchantItem, and its extra gained items are
                    // summed per item ID for the message.
                    quarotor.ResEnchantItem info = message as quarotor.ResEnchantItem;
                    LowDataMgr _lowData = Immortal<LowDataMgr>.instance;
                    List<KeyValuePair<ItemLowData.DataInfo, uint>> _listOtherViewItem = new List<KeyValuePair<ItemLowData.DataInfo, uint>>();

                    for (int i = 0; i < info.listGetOtherItems.Count; i++)
                    {
                        // Entries with no item ID or no positive count are skipped.
                        if (info.listGetOtherItems[i].nItemId <= 0 || info.listGetOtherItems[i].nInvenCount <= 0)
                        {
                            continue;
                        }

                        // Find returns a default pair when absent, whose Key is null, which marks
                        // the first occurrence of an item ID.
                        KeyValuePair<ItemLowData.DataInfo, uint > _findOtherInItem = _listOtherViewItem.Find(delegate(KeyValuePair<ItemLowData.DataInfo, uint > indata)
                        {
                            return indata.Key.itemId == info.listGetOtherItems[i].nItemId;
                        });

                        if (_findOtherInItem.Key != null)
                        {
                            // A repeated ID is merged: a new pair with the summed count is added
                            // and the old one removed. Example: item X with 2 and then 3 becomes
                            // one entry of 5.
                            _listOtherViewItem.Add(new KeyValuePair<ItemLowData.DataInfo, uint >(_lowData.GetItemData(info.listGetOtherItems[i].nItemId), _findOtherInItem.Value + (uint)info.listGetOtherItems[i].nInvenCount));
                            _listOtherViewItem.Remove(_findOtherInItem);
                        }
                        else
                        {
                            _listOtherViewItem.Add(new KeyValuePair<ItemLowData.DataInfo, uint >(_lowData.GetItemData(info.listGetOtherItems[i].nItemId), (uint)info.listGetOtherItems[i].nInvenCount));
                        }
                    }

                    // 티어순으로 정렬
                    _listOtherViewItem.Sort(
                        delegate(KeyValuePair<ItemLowData.DataInfo, uint> data1, KeyValuePair<ItemLowData.DataInfo, uint> data2)
                        {
                            // Comparing data2 with data1 puts the highest tier first.
                            return data2.Key.itemTier.CompareTo(data1.Key.itemTier);
                        });

                    System.Text.StringBuilder _getItemInfo = new System.Text.StringBuilder();
                    for (int i = 0; i < _listOtherViewItem.Count; i++)
                    {
                        // Each gained item adds a new line built from a localized format with the
                        // item name and its count.
                        _getItemInfo.AppendFormat("\n{0}", string.Format(_lowData.GetLocale(20029).title, _lowData.GetLocale(_listOtherViewItem[i].Key.itemName).title, _listOtherViewItem[i].Value));
                    }

                    int _getMithrilCnt = info.infoChangeMoney.nMithril;
                                        
                    if (_getMithrilCnt > 0)
                    {
                        if (_getItemInfo.Length > 0)
                        {
                            // A positive mithril amount adds its own line, separated by a blank
                            // line when item lines come before it.
                            _getItemInfo.AppendFormat("\n\n{0}\n", string.Format(_lowData.GetLocale(20029).title, UIHelper.GetCostTypeName(eCostType.MITHRIL), _getMithrilCnt));
                        }
                        else
                        {
                            _getItemInfo.AppendFormat("\n{0}\n", string.Format(_lowData.GetLocale(20029).title, UIHelper.GetCostTypeName(eCostType.MITHRIL), _getMithrilCnt));
                        }
                    }


                    // Stays empty when nothing was gained, so StartEnchantEffect then shows no
                    // toast.
                    string _showGetItem = string.Empty;
                    if(_getItemInfo.Length > 0)
                    {
                        _showGetItem = string.Format(_lowData.GetLocale(20011).title,  _getItemInfo.ToString());
                    }

                    // Any earlier effect is stopped before the new one starts.
                    StopEffect();

                    effectCoroutine = StartCoroutine(StartEnchantEffect(_showGetItem));
                }

                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            }
        );
    }

    /// <summary>
    /// The loop body runs once because it ends in yield break. Timeline: result effects on every
    /// slot, 0.2 s wait, position tweens and the gained-items toast, 0.65 s wait, tweens ended,
    /// then endEffect, about 0.85 s in all.
    /// </summary>
    IEnumerator StartEnchantEffect(string strMessage)
    {
        NetData _netdata = Immortal<NetData>.instance;
        ulong _nIuid = 0;

        while (true)
        {
            // Set here and cleared by endEffect or StopEffect; while it is set, both enchant
            // buttons ignore presses.
            bStartEffect = true;

            Immortal<SoundHelper>.instance.PlaySound("ui_itemupgrade_01");

            for (int i = 0; i < m_showItemlist_Enchant.Count; i++)
            {
                _nIuid = m_showItemlist_Enchant[i].Iuid;

                // Items keyed in dicEnchantList_Conserv were kept: a value above 1 uses one
                // localized format and any other value another, and the value is passed to
                // StartEffect as an int. Items missing from it get the broken effect with 0.
                if (_netdata.dicEnchantList_Conserv.ContainsKey(_nIuid) == true)
                {
                    // 강화 성공

                    if (_netdata.dicEnchantList_Conserv[_nIuid] > 1)
                    {
                        m_showItemlist_Enchant[i].StartEffect(string.Format(Immortal<LowDataMgr>.instance.GetLocale(20026).title, _netdata.dicEnchantList_Conserv[_nIuid]), (int)_netdata.dicEnchantList_Conserv[_nIuid]);
                    }
                    else
                    {
                        m_showItemlist_Enchant[i].StartEffect(string.Format(Immortal<LowDataMgr>.instance.GetLocale(20009).title, _netdata.dicEnchantList_Conserv[_nIuid]), (int)_netdata.dicEnchantList_Conserv[_nIuid]);
                    }
                }
                else
                {
                    // 강화가 파괴됨
                    m_showItemlist_Enchant[i].StartEffect(Immortal<LowDataMgr>.instance.GetLocale(20010).title, 0);
                }
            }

            yield return new WaitForSeconds(0.2f);

            for (int i = 0; i < m_showItemlist_Enchant.Count; i++)
            {
                m_showItemlist_Enchant[i].StartTweenPos();
            }

            if (!string.IsNullOrEmpty(strMessage))
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(strMessage);
            }

            yield return new WaitForSeconds(0.65f);

            for (int i = 0; i < m_showItemlist_Enchant.Count; i++)
            {
                m_showItemlist_Enchant[i].EndTween();
            }

            endEffect();

            yield break;
        }
    }

    /// <summary>
    /// Applies the result to the list: broken Iuids are removed (first match each), kept Iuids are
    /// re-added without redraw so existing entries refresh their equip data, then counts and the
    /// grid are redrawn once, the parent refreshes the inventory for the sent IDs, and presses are
    /// allowed again.
    /// </summary>
    void endEffect()
    {   
        NetData _netdata = Immortal<NetData>.instance;
        
        // 강화 실패한 아이템 리스트에서 제거
        for (int i = 0; i < _netdata.listEnchantList_Broken.Count; i++)
        {
            for (int j = 0; j < m_showItemlist_Enchant.Count; j++)
            {
                if (m_showItemlist_Enchant[j].Iuid == _netdata.listEnchantList_Broken[i])
                {
                    m_showItemlist_Enchant.RemoveAt(j);
                    break;
                }
            }
        }

        // 강화 성공 아이템 리스트에 다시 추가
        foreach (var item in _netdata.dicEnchantList_Conserv)
        {
            // A kept Iuid that is no longer listed is added anew and is subject to the lock and
            // 30-item rules.
            AddEnchantItem(item.Key, false);
        }

        updateMaterialCount();
        setListDraw();

        parentPanel.InventoryRefresh(listIuid);

        bStartEffect = false;
    }

    // 강화 실행 중지
    void StopEffect()
    {
        // Acts only when a coroutine was started; tweens are ended so slots don't stay
        // mid-animation, and endEffect is not run, so the list stays as it was before the reply.
        // The flag is cleared in every case.
        if (effectCoroutine != null)
        {
            StopCoroutine(effectCoroutine);
            for (int i = 0; i < m_showItemlist_Enchant.Count; i++)
            {
                m_showItemlist_Enchant[i].EndTween();
            }

        }

        bStartEffect = false;
    }

    /// <summary>
    /// The parent is notified with the slot object first, then the slot's item is removed from the
    /// list and the grid redrawn.
    /// </summary>
    void EnchantSlotOnclick(GameObject go)
    {
        InventorySlot slot = go.GetComponent<InventorySlot>();
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        parentPanel.EnchantItemSlotOnclick(go);

        DeleteEnchantItem(slot.InData);
    }

    /// <summary>
    /// Long touch is forwarded to the parent; only the start plays a sound.
    /// </summary>
    void EnchantSlotLongtouchStart(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        parentPanel.EnchantItemSlotLongTouchStart(go);
    }

    void EnchantSlotLongtouchEnd(GameObject go)
    {
        parentPanel.EnchantItemSlotLongTouchEnd(go);
    }
}
