/*
 * Runs the equipment awakening screen. Init wires the clicks, and LateInit hides the detail groups
 * before LeftSlotUpdate draws the left slot icons from CharacterAwakeInfos and marks slots that
 * have awakenable inventory items. A slot click goes through EquipItemClk to SelectEquip, which
 * resets the selection and shows any pending roll through OptionSetup. Otherwise the player picks
 * an item in the mini inventory (MiniInvenSlotOnClick), awakens it for gold (AwakeButtonClk), and
 * confirms one of three rolled options (ChoiceButtonClk). SelectItemGroup/SelectItemSlot,
 * SelectEquipSlotObject and the option cell list carry the selection between these steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Panel whose Prev returns Close, so back navigation closes it rather than returning to a previous
/// panel.
/// </summary>
public class CharAwakePanel : UIBasePanel
{
    public GameObject SelectGroup;
    public GameObject OptionGroup;
    public GameObject NeedGoldGroup;
    public GameObject CloseButton;

    /// <summary>
    /// Left slot anchors, indexed as in LeftSlotUpdate: groups 1 to 9 at 0 to 8, rings at 9 to 12,
    /// belt at 13, earrings at 14 to 15; the code indexes them up to 15.
    /// </summary>
    public GameObject[] EquipItemCenters;
    public UILabel ItemNameLabel;
    public UILabel ItemInfoLabel;
    public UILabel ItemGroupLabel;
    public UILabel NeedGoldLabel;
    public UILabel NowOptionLabel;

    public GameObject SelectSlot;
    public GameObject AwakeButton;
    public GameObject ChoiceButton;
    public UILabel MainStatusTypeLabel;
    public UIGrid ChoiceOptionGrid;

    public UILabel InfoLabel_1;
    public UILabel InfoLabel_2;

    /// <summary>
    /// "ChoiceSprite" children of EquipItemCenters at the same indices, used as the highlight for
    /// the clicked slot.
    /// </summary>
    List<GameObject> EquipItemChoiceSprite = new List<GameObject>();
    /// <summary>
    /// Slot icons at the same indices as EquipItemCenters; entries stay null until LeftSlotUpdate
    /// first meets an awake info for that index.
    /// </summary>
    List<EquipSlotObject> LeftEquipSlotObjects = new List<EquipSlotObject>();
    /// <summary>
    /// Option cells of the roll now on screen; while this list is not empty, SelectSlotButtonClk
    /// refuses to open the item picker.
    /// </summary>
    List<CharAwakeChoiceOptionObject> CreateCharAwakeChoiceOptionObjects = new List<CharAwakeChoiceOptionObject>();
    
    NetData.EquipItemData SelectEquipItemData = null;
    /// <summary>
    /// Equip group of the clicked slot (1 to 12 as passed by EquipItemClk); 0 until a slot is
    /// clicked.
    /// </summary>
    uint SelectItemGroup = 0;
    /// <summary>
    /// Sub slot within the group: 0 to 3 for rings, 0 to 1 for earrings, otherwise 0.
    /// </summary>
    uint SelectItemSlot = 0;
    /// <summary>
    /// Icon of the chosen or pending item under SelectSlot; created lazily, and destroyed by
    /// SelectEquip when the slot has no pending roll.
    /// </summary>
    EquipSlotObject SelectEquipSlotObject = null;
    /// <summary>
    /// Kept so MiniInvenSlotOnClick can close the picker that SelectSlotButtonClk opened.
    /// </summary>
    MiniInventoryPanel miniInvenPanel;

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Close;
    }

    public override void Init()
    {
        base.Init();

        // Each slot gets the same click handler, which tells slots apart by GameObject name, and
        // its highlight starts hidden.
        for (int n = 0; n < EquipItemCenters.Length; ++n)
        {
            UIEventListener.Get(EquipItemCenters[n]).onClick = this.EquipItemClk;
            EquipItemChoiceSprite.Add(EquipItemCenters[n].transform.Find("ChoiceSprite").gameObject);
            EquipItemChoiceSprite[EquipItemChoiceSprite.Count - 1].SetActive(false);
        }
        
        UIEventListener.Get(SelectSlot).onClick = this.SelectSlotButtonClk;
        UIEventListener.Get(AwakeButton).onClick = this.AwakeButtonClk;
        UIEventListener.Get(ChoiceButton).onClick = this.ChoiceButtonClk;

        UIEventListener.Get(CloseButton).onClick = (obj) =>
        {
            Close();
        };

        // Pads the icon list with nulls so LeftSlotUpdate can assign by index without adding.
        for (int n = 0; n < EquipItemCenters.Length; ++n)
        {
            LeftEquipSlotObjects.Add(null);
        }

        InfoLabel_1.text = Immortal<LowDataMgr>.instance.GetLocale(8100045).title;
        InfoLabel_2.text = Immortal<LowDataMgr>.instance.GetLocale(8100046).title;
    }

    public override void LateInit()
    {
        base.LateInit();

        // Details stay hidden until a slot is clicked.
        SelectGroup.SetActive(false);
        OptionGroup.SetActive(false);
        NeedGoldGroup.SetActive(false);

        LeftSlotUpdate();
    }

    /// <summary>
    /// Two passes: first builds or refreshes an icon for each awake info, then sets each slot's add
    /// marker from the unlocked inventory items.
    /// </summary>
    void LeftSlotUpdate()
    {
        for (int n = 0; n < Immortal<NetData>.instance.CharacterAwakeInfos.Count; ++n)
        {
            uint SetIndex = 0;
            // Maps equip type and slot to an anchor index, e.g. ring slot 2 gives 9 + 2 = 11,
            // earring slot 1 gives 15, and type 4 gives 3.
            switch (Immortal<NetData>.instance.CharacterAwakeInfos[n].equiptype)
            {
                case 10:
                    ////링 - 10, 슬롯 - 0~3
                    SetIndex = 9 + Immortal<NetData>.instance.CharacterAwakeInfos[n].slot;
                    break;
                case 11:
                    ////벨트 - 11, 슬롯 - 0
                    SetIndex = 13;
                    break;
                case 12:
                    ////귀걸이 - 12, 슬롯 - 0~1
                    SetIndex = 14 + Immortal<NetData>.instance.CharacterAwakeInfos[n].slot;
                    break;
                default:
                    SetIndex = Immortal<NetData>.instance.CharacterAwakeInfos[n].equiptype - 1;
                    break;
            }

            // Icons are instantiated once per index and reused; later calls only re-run Init with
            // the fresh awake info.
            if (LeftEquipSlotObjects[(int)SetIndex] == null)
            {
                LeftEquipSlotObjects[(int)SetIndex] = (UnityEngine.Object.Instantiate(Resources.Load("UI/EquipSlotObject") as GameObject) as GameObject).GetComponent<EquipSlotObject>();
                LeftEquipSlotObjects[(int)SetIndex].transform.parent = EquipItemCenters[SetIndex].transform;
                LeftEquipSlotObjects[(int)SetIndex].transform.localPosition = Vector3.zero;
                LeftEquipSlotObjects[(int)SetIndex].transform.localScale = Vector3.one;
            }

            LeftEquipSlotObjects[(int)SetIndex].Init(Immortal<NetData>.instance.CharacterAwakeInfos[n]);
        }

        // Second pass reverses the index mapping to find the slot's equip group.
        for (int n = 0; n < EquipItemCenters.Length; ++n)
        {
            EquipItemCenters[n].transform.Find("AddSprite").gameObject.SetActive(false);
            uint EquipItemGroup = 0;
            // For example, n = 11 is a ring slot, giving group 10; n = 4 gives group 5.
            switch (n)
            {
                default:
                    EquipItemGroup = (uint)(n + 1);
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    EquipItemGroup = 10;
                    break;
                case 13:
                    EquipItemGroup = 11;
                    break;
                case 14:
                case 15:
                    EquipItemGroup = 12;
                    break;
            }

            for (int i = 0; i < Immortal<NetData>.instance.EquipItemDatas.Count; ++i)
            {
                // Locked items and items sitting in an equipment slot are skipped; only free
                // inventory items count.
                if (Immortal<NetData>.instance.EquipItemDatas[i].isLock == true ||
                    Immortal<NetData>.instance.EquipItemDatas[i].eSlot != e_equip_slot.eEquipSlot_Inventory)
                    continue;

                if (Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemGroup == EquipItemGroup)
                {
                    // Items with no awake table entry for their tier, group and category cannot be
                    // awakened, so they do not light the marker.
                    if(Immortal<LowDataMgr>.instance.GetCharacterAwakeData(Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemTier, Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemGroup, Immortal<NetData>.instance.EquipItemDatas[i].EquipmenTable.itemCategory) == null)
                        continue;

                    EquipItemCenters[n].transform.Find("AddSprite").gameObject.SetActive(true);
                    // One qualifying item is enough to show the marker.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Clears every highlight, then maps the clicked slot's name to a group and sub slot and
    /// highlights the matching index; a name not listed leaves all highlights off and the selection
    /// unchanged.
    /// </summary>
    void EquipItemClk(object obj)
    {
        for (int n = 0; n < EquipItemChoiceSprite.Count; ++n)
        {
            EquipItemChoiceSprite[n].SetActive(false);
        }

        switch ((obj as GameObject).name)
        {
            case "slot_weapon_1":
                SelectEquip(1);
                EquipItemChoiceSprite[0].SetActive(true);
                break;
            case "slot_weapon_2":
                SelectEquip(2);
                EquipItemChoiceSprite[1].SetActive(true);
                break;
            case "slot_helmet":
                SelectEquip(3);
                EquipItemChoiceSprite[2].SetActive(true);
                break;
            case "slot_armor":
                SelectEquip(4);
                EquipItemChoiceSprite[3].SetActive(true);
                break;
            case "slot_pant":
                SelectEquip(5);
                EquipItemChoiceSprite[4].SetActive(true);
                break;
            case "slot_glove":
                SelectEquip(6);
                EquipItemChoiceSprite[5].SetActive(true);
                break;
            case "slot_cloak":
                SelectEquip(7);
                EquipItemChoiceSprite[6].SetActive(true);
                break;
            case "slot_shoes":
                SelectEquip(8);
                EquipItemChoiceSprite[7].SetActive(true);
                break;
            case "slot_necklace":
                SelectEquip(9);
                EquipItemChoiceSprite[8].SetActive(true);
                break;
            case "slot_ring_1":
                SelectEquip(10);
                EquipItemChoiceSprite[9].SetActive(true);
                break;
            case "slot_ring_2":
                SelectEquip(10, 1);
                EquipItemChoiceSprite[10].SetActive(true);
                break;
            case "slot_ring_3":
                SelectEquip(10, 2);
                EquipItemChoiceSprite[11].SetActive(true);
                break;
            case "slot_ring_4":
                SelectEquip(10, 3);
                EquipItemChoiceSprite[12].SetActive(true);
                break;
            case "slot_belt":
                SelectEquip(11);
                EquipItemChoiceSprite[13].SetActive(true);
                break;
            case "slot_earing_1":
                SelectEquip(12);
                EquipItemChoiceSprite[14].SetActive(true);
                break;
            case "slot_earing_2":
                SelectEquip(12, 1);
                EquipItemChoiceSprite[15].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Resets the detail area for the given group and slot, clears any option cells, and then
    /// either restores a pending roll or empties the chosen item.
    /// </summary>
    void SelectEquip(uint ItemGroup, uint Slot = 0)
    {
        SelectGroup.SetActive(true);
        NeedGoldGroup.SetActive(false);
        OptionGroup.SetActive(false);
        AwakeButton.SetActive(false);

        // Placeholder name and zero cost until an item is chosen or a pending roll is found.
        ItemNameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(8100044).title;
        ItemInfoLabel.text = string.Empty;
        NeedGoldLabel.text = "0";
        NowOptionLabel.text = "없음";
        ItemGroupLabel.text = UIMgr.GetEquipGroupName(ItemGroup);

        SelectEquipItemData = null;
        SelectItemGroup = ItemGroup;
        SelectItemSlot = Slot;
        SelectSlot.GetComponent<UISprite>().spriteName = UIMgr.GetEquipSpriteName(SelectItemGroup);

        // DestroyImmediate removes the old cells at once, before new ones may be added to the grid
        // in this frame.
        for (int n = 0; n < CreateCharAwakeChoiceOptionObjects.Count; ++n)
        {
            if (CreateCharAwakeChoiceOptionObjects[n] != null)
                DestroyImmediate(CreateCharAwakeChoiceOptionObjects[n].gameObject);
        }
        CreateCharAwakeChoiceOptionObjects = new List<CharAwakeChoiceOptionObject>();

        // Looks for the awake info of this group and slot; its current status goes into
        // NowOptionLabel.
        for (int n = 0; n < Immortal<NetData>.instance.CharacterAwakeInfos.Count; ++n)
        {
            if (Immortal<NetData>.instance.CharacterAwakeInfos[n].equiptype == ItemGroup &&
                Immortal<NetData>.instance.CharacterAwakeInfos[n].slot == Slot)
            {
                ///////////////////////옵션
                NowOptionLabel.text = UIHelper.GetStatusStr(Immortal<NetData>.instance.CharacterAwakeInfos[n].status_type, Immortal<LowDataMgr>.instance.GetCharacterAwakeGachaStatusValue(Immortal<NetData>.instance.CharacterAwakeInfos[n].status_targetidx, Immortal<NetData>.instance.CharacterAwakeInfos[n].status_value));

                // A non-null first ready status means a roll is waiting for a choice, so the item
                // icon, info and option cells are restored and the method returns early, keeping
                // SelectEquipSlotObject.
                if (Immortal<NetData>.instance.CharacterAwakeInfos[n].ready_status_type1 != (uint)e_StatusType.e_StatusType_NULL)
                {
                    //각성능력치 선택중
                    if (SelectEquipSlotObject == null)
                    {
                        SelectEquipSlotObject = (UnityEngine.Object.Instantiate(Resources.Load("UI/EquipSlotObject") as GameObject) as GameObject).GetComponent<EquipSlotObject>();
                        SelectEquipSlotObject.transform.parent = SelectSlot.transform;
                        SelectEquipSlotObject.transform.localPosition = Vector3.zero;
                        SelectEquipSlotObject.transform.localScale = Vector3.one;
                        SelectSlot.transform.Find("AddSprite").gameObject.SetActive(false);
                    }

                    SelectEquipSlotObject.Init(Immortal<NetData>.instance.CharacterAwakeInfos[n]);
                    ItemNameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(SelectEquipSlotObject._EquipmentInfo.itemName).title;
                    ItemInfoLabel.text = Immortal<LowDataMgr>.instance.GetCharacterAwakeStatusInfo(Immortal<NetData>.instance.CharacterAwakeInfos[n].ready_status_targetidx1);

                    OptionSetup(Immortal<NetData>.instance.CharacterAwakeInfos[n]);
                    return;
                }
                // Only the first matching info is used; without a pending roll, control falls
                // through to clear the chosen item.
                break;
            }
        }

        // No pending roll: any item chosen for a previous slot is discarded and the add sprite
        // invites a new pick.
        if (SelectEquipSlotObject != null)
        {
            GameObject.Destroy(SelectEquipSlotObject.gameObject);
        }
        SelectEquipSlotObject = null;
        SelectSlot.transform.Find("AddSprite").gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens the mini inventory for the selected group, unless option cells are on screen.
    /// </summary>
    void SelectSlotButtonClk(object obj)
    {
        if (CreateCharAwakeChoiceOptionObjects.Count > 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(8100043).title);
            return;
        }

        // Filters and the callback are set on the picker before initInventoryList fills it.
        miniInvenPanel = UIMgr.Open("MiniInventory/MiniInventoryPanel", new object[] { eInventoryFilter.Equip_isNotEqualSlotType }).GetComponent<MiniInventoryPanel>();
        miniInvenPanel.setFilter(1067009, 0);
        miniInvenPanel.MinTier = 4;
        miniInvenPanel.MaxGrade = 4;
        miniInvenPanel.setCallback(MiniInvenSlotOnClick);

        eEquipGroupType GroupType;
        // Groups 1 to 2 count as weapon, 3 to 8 as armor, and 9 or higher as accessories; 0,
        // before any slot is clicked, also falls under weapon.
        if (SelectItemGroup < 3)
            GroupType = eEquipGroupType.Weapon;
        else if (SelectItemGroup < 9)
            GroupType = eEquipGroupType.Armor;
        else
            GroupType = eEquipGroupType.Accessories;

        // Armor, or a GroupType equal to the enum's zero value, shows the Equip tab; accessories
        // show the Accessories tab; any other type sets no tab here.
        if (GroupType == eEquipGroupType.Armor || GroupType == 0)
            miniInvenPanel.SetInvenTabType(new eInvenTabType[] { eInvenTabType.Equip });
        else if (GroupType == eEquipGroupType.Accessories)
            miniInvenPanel.SetInvenTabType(new eInvenTabType[] { eInvenTabType.Accessories });

        // If the picker lists no items, a toast is shown and the picker is closed again.
        int ItemCount = miniInvenPanel.initInventoryList(null, UIMgr.getEquipAbleSlotType(SelectItemGroup));
        if (ItemCount <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("선택할수 있는 장비가 없습니다");
            miniInvenPanel.Close();
        }
    }

    /// <summary>
    /// Picker callback: closes the picker, shows the picked item under SelectSlot with the current
    /// sub slot, and fills the name, info and cost.
    /// </summary>
    public void MiniInvenSlotOnClick(InventorySlotInData inData, int nCnt)
    {
        miniInvenPanel.Close();

        if (SelectEquipSlotObject == null)
        {
            SelectEquipSlotObject = (UnityEngine.Object.Instantiate(Resources.Load("UI/EquipSlotObject") as GameObject) as GameObject).GetComponent<EquipSlotObject>();
            SelectEquipSlotObject.transform.parent = SelectSlot.transform;
            SelectEquipSlotObject.transform.localPosition = Vector3.zero;
            SelectEquipSlotObject.transform.localScale = Vector3.one;
            SelectSlot.transform.Find("AddSprite").gameObject.SetActive(false);
        }

        SelectEquipSlotObject.Init(inData.EquipData, SelectItemSlot);
        ItemNameLabel.text = Immortal<LowDataMgr>.instance.GetLocale(inData.EquipData.EquipmenTable.itemName).title;
        ItemInfoLabel.text = Immortal<LowDataMgr>.instance.GetCharacterAwakeStatusInfo((uint)inData.EquipData.EquipmenTable.itemTier, (uint)inData.EquipData.EquipmenTable.itemGroup, (uint)inData.EquipData.EquipmenTable.itemCategory);

        CharacterAwakeLowData.DataInfo data = Immortal<LowDataMgr>.instance.GetCharacterAwakeData(inData.EquipData.EquipmenTable.itemTier, inData.EquipData.EquipmenTable.itemGroup, inData.EquipData.EquipmenTable.itemCategory);
        // Without awake data, the cost reads "999,999,999" and the awake button stays hidden,
        // since SelectEquip hid it.
        if (data == null)
        {
            NeedGoldLabel.text = "999,999,999";
            return;
        }
        AwakeButton.SetActive(true);
        NeedGoldGroup.SetActive(true);
        // Cost with thousands separators, e.g. 1500000 becomes "1,500,000".
        NeedGoldLabel.text = string.Format("{0:#,##0}", data.needGoldValue);
    }

    /// <summary>
    /// Checks that an item is chosen, that it has awake data and that gold covers the cost, then
    /// asks for confirmation and sends the awake request.
    /// </summary>
    void AwakeButtonClk(object obj)
    {
        if (SelectEquipSlotObject == null)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(10001043).title);
            return;
        }

        // Cost is looked up again from the icon's equipment table rather than from what the label
        // shows.
        CharacterAwakeLowData.DataInfo data = Immortal<LowDataMgr>.instance.GetCharacterAwakeData(SelectEquipSlotObject._EquipmentInfo.itemTier, SelectEquipSlotObject._EquipmentInfo.itemGroup, SelectEquipSlotObject._EquipmentInfo.itemCategory);
        if (data == null)
        {
            //각성실패
            Immortal<UIMgr>.instance.ShowToastMessagePanel("Error -30");
            // Missing data here shows an error toast and closes the whole panel.
            Close();
            return;
        }

        // Gold is checked on the client before any request; too little gold only shows a toast.
        if (data.needGoldValue > Immortal<NetData>.instance._AssetData.nGold)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70464).title);
            return;
        }

        // Slot is read before the popup opens, so the request uses the sub slot of the item picked
        // now.
        var Slot = SelectEquipSlotObject.Slot;

        UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title, Immortal<LowDataMgr>.instance.GetLocale(8100040).title, () =>
        {
            // The indicator is shown while the request runs and hidden again when the reply
            // arrives, error or not.
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.CharacterAwake(SelectEquipSlotObject.EquipIuid, Slot, (message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                // On error, the message is shown in a popup and logged, and the panel state stays
                // as it was.
                if (message is darkload_common_info.ResError)
                {
                    string strMessage = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, strMessage, () =>
                    {

                    }, null);
                    Debug.Log((message as darkload_common_info.ResError).eError);
                    return;
                }

                // On success, the three option cells are built from the returned awake info and
                // the left icons are refreshed.
                quarotor.ResCharacterAwake recvData = message as quarotor.ResCharacterAwake;

                OptionSetup(new NetData.CharacterAwakeInfo(recvData.infoCharacterAwake));
                LeftSlotUpdate();
            });
        }, null);
    }

    /// <summary>
    /// Sends the highlighted option's index; if none is highlighted, index 0 is sent.
    /// </summary>
    void ChoiceButtonClk(object obj)
    {
        int SelectIdx = 0;
        for (int n = 0; n < CreateCharAwakeChoiceOptionObjects.Count; ++n)
        {
            if (CreateCharAwakeChoiceOptionObjects[n].SelectSprite.activeSelf)
            {
                SelectIdx = n;
                break;
            }
        }

        UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title, string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100041).title, CreateCharAwakeChoiceOptionObjects[SelectIdx].OptionLabel.text), () =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            // Index 0 to 2 matches the ready status order used in OptionSetup, with the equip type
            // and slot of that cell's data.
            Immortal<MClient>.instance.CharacterAwakeSelectOption((uint)SelectIdx, CreateCharAwakeChoiceOptionObjects[SelectIdx].MainData.equiptype, CreateCharAwakeChoiceOptionObjects[SelectIdx].MainData.slot, (message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (message is darkload_common_info.ResError)
                {
                    string strMessage = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, strMessage, () =>
                    {

                    }, null);
                    Debug.Log((message as darkload_common_info.ResError).eError);
                    return;
                }

                // The SelectEquip arguments are read from the cells before SelectEquip replaces
                // the cell list; any cells left after that call are then destroyed, so no choice
                // remains on screen.
                LeftSlotUpdate();
                SelectEquip(CreateCharAwakeChoiceOptionObjects[SelectIdx].MainData.equiptype, CreateCharAwakeChoiceOptionObjects[SelectIdx].MainData.slot);

                for (int n = 0; n < CreateCharAwakeChoiceOptionObjects.Count; ++n)
                {
                    if (CreateCharAwakeChoiceOptionObjects[n] != null)
                        DestroyImmediate(CreateCharAwakeChoiceOptionObjects[n].gameObject);
                }
                CreateCharAwakeChoiceOptionObjects = new List<CharAwakeChoiceOptionObject>();

                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(8100042).title);
            });
        }, () => { });
    }

    /// <summary>
    /// Shows the option area with three newly created cells, one per ready status, after removing
    /// the previous cells.
    /// </summary>
    void OptionSetup(NetData.CharacterAwakeInfo Data)
    {
        NeedGoldGroup.SetActive(false);
        OptionGroup.SetActive(true);
        AwakeButton.SetActive(false);

        for (int n = 0; n < CreateCharAwakeChoiceOptionObjects.Count; ++n)
        {
            if (CreateCharAwakeChoiceOptionObjects[n] != null)
                DestroyImmediate(CreateCharAwakeChoiceOptionObjects[n].gameObject);
        }
        CreateCharAwakeChoiceOptionObjects = new List<CharAwakeChoiceOptionObject>();

        // The main label shows the current status, or a locale text when the status type is null.
        if (Data.status_type != (uint)e_StatusType.e_StatusType_NULL)
            MainStatusTypeLabel.text = UIHelper.GetStatusStr(Data.status_type, Immortal<LowDataMgr>.instance.GetCharacterAwakeGachaStatusValue(Data.status_targetidx, Data.status_value));
        else
            MainStatusTypeLabel.text = Immortal<LowDataMgr>.instance.GetLocale(102010).title;

        for (int n = 0; n < 3; ++n)
        {
            CharAwakeChoiceOptionObject cell = (UnityEngine.Object.Instantiate(Resources.Load("UI/CharAwakeChoiceOptionObject")) as GameObject).GetComponent<CharAwakeChoiceOptionObject>();
            cell.transform.parent = ChoiceOptionGrid.transform;
            cell.transform.localPosition = Vector3.zero;
            cell.transform.localScale = Vector3.one;

            // The first cell starts highlighted, so ChoiceButtonClk always finds a selection after
            // this runs.
            if (n == 0)
            {
                cell.Init(this, Data, Data.ready_status_type1, Immortal<LowDataMgr>.instance.GetCharacterAwakeGachaStatusValue(Data.ready_status_targetidx1, Data.ready_status_value1));
                cell.SelectSprite.SetActive(true);
            }
            else if (n == 1)
            {
                cell.Init(this, Data, Data.ready_status_type2, Immortal<LowDataMgr>.instance.GetCharacterAwakeGachaStatusValue(Data.ready_status_targetidx2, Data.ready_status_value2));
            }
            else if (n == 2)
            {
                cell.Init(this, Data, Data.ready_status_type3, Immortal<LowDataMgr>.instance.GetCharacterAwakeGachaStatusValue(Data.ready_status_targetidx3, Data.ready_status_value3));
            }

            CreateCharAwakeChoiceOptionObjects.Add(cell);
        }

        // Asks the grid to lay out the new cells.
        ChoiceOptionGrid.repositionNow = true;
    }

    /// <summary>
    /// Receives a cell and highlights only that one among the current cells; ChoiceButtonClk reads
    /// this highlight to pick the index.
    /// </summary>
    public void SelectOptionObject(CharAwakeChoiceOptionObject obj)
    {
        for (int n = 0; n < CreateCharAwakeChoiceOptionObjects.Count; ++n)
        {
            CreateCharAwakeChoiceOptionObjects[n].SelectSprite.SetActive(CreateCharAwakeChoiceOptionObjects[n] == obj);
        }
    }
}
