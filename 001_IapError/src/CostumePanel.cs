/*
 * Shows the main unit's costumes for its class in a paged list, previews the selected one on a
 * unit model, and sends equip, unequip and buy requests. Init builds the costume list and the
 * model board. LateInit then picks the equipped costume as the selection and draws the panel.
 * selectCostumeData is the shared state. Row clicks change it, the equip and unequip handlers
 * check it against the unit's equipped id and owned list, and each successful server reply redraws
 * the list and the current-costume area.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CostumePanel : UIBasePanel
{
    public UILabel label_MainTitle;
    public UILabel label_CurrentTitle, label_CurrentValue;
    public UILabel label_Btn_Equip, label_Btn_UnEquip;
    public UILabel label_Current_None;
    public GameObject go_Btn_Equip, go_Btn_UnEquip, go_Btn_Close;
    public GameObject go_CurrentCostumeGroup;
    public GameObject go_Btn_Transform;
    public UISprite spr_CurrentIcon;
    public UISprite spr_TierBG;

    public UIScrollView ScrollView_Costume;
    public UIGrid Grid_Costume;
    public GameObject CostumeListPref;
    /// <summary>
    /// Created on the first setListDraw call and reused afterwards; later calls only rebuild its
    /// rows.
    /// </summary>
    private ObjectPaging Paging_Costume;

    private UIUnitBoard uiUnitBoard;

    /// <summary>
    /// One entry per costume equipment row for the main unit's class, rebuilt by
    /// initCostumeDataList; the pager's row indices index into it.
    /// </summary>
    private List<NetData.CostumeData> List_AllCostumeData = new List<NetData.CostumeData>();

    /// <summary>
    /// The costume shown in the current-costume area and highlighted in the list; null means none,
    /// which setEquipInfo shows as the empty state. Row clicks set it and a successful unequip
    /// clears it.
    /// </summary>
    private NetData.CostumeData selectCostumeData = null;

    public override void Init()
    {
        base.Init();

        // Must run before LateInit, which searches this list for the equipped costume.
        initCostumeDataList(Immortal<NetData>.instance.MainUnit.nCid);

        // The board is created only once and kept, so reopening the panel reuses it.
        if (uiUnitBoard == null)
        {
            GameObject obj = Instantiate(Resources.Load("UI/UIUnitBoard/UIUnitBoard")) as GameObject;
            uiUnitBoard = obj.GetComponent<UIUnitBoard>();
            uiUnitBoard.transform.parent = transform;
            uiUnitBoard.transform.localScale = Vector3.one;
            uiUnitBoard.transform.localPosition = new Vector3(0f, 0f, 0f);

            uiUnitBoard.UseAutoTranform = false;
            uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Left, false);
        }

        label_MainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70170).title;
        label_Btn_Equip.text = Immortal<LowDataMgr>.instance.GetLocale(70172).title;
        label_Btn_UnEquip.text = Immortal<LowDataMgr>.instance.GetLocale(70173).title;
        label_CurrentTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70174).title;
        label_Current_None.text = "장착중인 코스튬이 없습니다.";

        UIEventListener.Get(go_Btn_Equip).onClick = OnClick_Equip;
        UIEventListener.Get(go_Btn_UnEquip).onClick = OnClick_UnEquip;
        UIEventListener.Get(go_Btn_Close).onClick = OnClick_Close;

        go_Btn_Transform.GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70260).title;
        // This panel is closed first, then the transformation panel is opened in the unit
        // transformation mode.
        UIEventListener.Get(go_Btn_Transform).onClick = delegate (GameObject go)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

            Close();

            UIMgr.Open("Transformation/TransformationPanel", TransformationPanel.PanelType.UnitTransfomaion);
        };
    }

    public override void LateInit()
    {
        base.LateInit();

        // An equipped id of 0 skips the search, so the selection keeps its earlier value; Find
        // yields null when the equipped id is not in this class's list.
        if (Immortal<NetData>.instance.MainUnit.nEquipCostume != 0)
        {
            selectCostumeData = List_AllCostumeData.Find((inData) => inData.equipInfo.itemId == Immortal<NetData>.instance.MainUnit.nEquipCostume);
        }

        setEquipInfo();
        // true resets the scroll back to the top before the rows are rebuilt.
        setListDraw(true);
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Close;
    }

    private void initCostumeDataList(int nCid)
    {
        NetData netData = Immortal<NetData>.instance;

        // Cleared first so calling Init again does not duplicate entries.
        List_AllCostumeData.Clear();

        List<ItemLowData.EquipmentInfo> costumeData = Immortal<LowDataMgr>.instance.GetEquipDataList(eEquipSlotType.Costume, nCid);

        for (int i = 0; i < costumeData.Count; i++)
        {
            NetData.CostumeData inData = new NetData.CostumeData();
            inData.Set(costumeData[i]);
            List_AllCostumeData.Add(inData);
        }
    }

    private void setListDraw(bool isReset = false)
    {
        // nCount is how many rows may show without scrolling; the pager is given nCount + 3 = 7 as
        // an argument.
        int nCount = 4;

        if (Paging_Costume == null)
        {
            Paging_Costume = ObjectPaging.CreatePagingPanel(ScrollView_Costume.gameObject,
                                                      Grid_Costume.gameObject,
                                                      CostumeListPref,
                                                      1, nCount + 3, List_AllCostumeData.Count,
                                                      0f,
                                                      CallBackPaging,
                                                      ObjectPaging.eScrollType.Vertical,
                                                      false);
        }
        else
        {
            // A reset stops momentum and springing and moves the panel back to the origin before
            // NowCreate rebuilds the rows.
            if (isReset)
            {
                ScrollView_Costume.currentMomentum = Vector3.zero;
                ScrollView_Costume.DisableSpring();
                ScrollView_Costume.SetPanelPos(Vector3.zero);
            }

            Paging_Costume.NowCreate(List_AllCostumeData.Count);
        }

        // With 3 costumes scrolling is disabled; with 5 it is enabled.
        ScrollView_Costume.enabled = List_AllCostumeData.Count > nCount;
    }

    /// <summary>
    /// Called by the pager for each row object it fills; nIdx is the row's position in
    /// List_AllCostumeData.
    /// </summary>
    private void CallBackPaging(int nIdx, GameObject go)
    {
        CostumeListInPref script = go.GetComponent<CostumeListInPref>();
        if (script == null)
        {
            return;
        }

        // Rows whose index falls past the end of the list are hidden instead of filled.
        if (List_AllCostumeData.Count <= nIdx)
        {
            script.SetActiveCenter(false);
            return;
        }

        if (selectCostumeData != null && selectCostumeData.equipInfo.itemId == List_AllCostumeData[nIdx].equipInfo.itemId)
        {
            script.SetActiveSelectLine(true);
        }
        else
        {
            script.SetActiveSelectLine(false);
        }

        // List<T>.Find returns the first owned id equal to this item's id, or 0 when none matches,
        // so a non-zero result means owned. Owned rows drop the mask and buy button, and the
        // others get both.
        if (Immortal<NetData>.instance.costumeIdxList.Find(inData => inData == List_AllCostumeData[nIdx].equipInfo.itemId) != 0)
        {
            script.SetActiveMask(false);
            script.SetButtonType(CostumeListInPref.eCostumeButtonType.None);
        }
        else
        {
            script.SetActiveMask(true);
            script.SetButtonType(CostumeListInPref.eCostumeButtonType.Buy);
        }

        // Passes the select and buy handlers; each receives a row object and reads that row's
        // CostumeListInPref.
        script.SetData(List_AllCostumeData[nIdx], (GameObject go_) => callback_Select(go_), (GameObject go_) => callback_BuyBtn(go_));
    }

    /// <summary>
    /// Fills the current-costume area from selectCostumeData, not from the unit's equipped id, and
    /// rebuilds the model to match.
    /// </summary>
    private void setEquipInfo()
    {
        if (selectCostumeData == null)
        {
            go_CurrentCostumeGroup.SetActive(false);
            label_Current_None.gameObject.SetActive(true);

            // Resource 0 is the default argument, used here when nothing is selected.
            CreateUnitModel();
        }
        else
        {
            go_CurrentCostumeGroup.SetActive(true);
            label_Current_None.gameObject.SetActive(false);

            // The costume's itemName is a locale key: title becomes the name and desc the
            // description.
            LocaleLowData.DataInfo localeInfo = Immortal<LowDataMgr>.instance.GetLocale(selectCostumeData.equipInfo.itemName);

            label_CurrentTitle.text = localeInfo.title;
            label_CurrentValue.text = localeInfo.desc;

            spr_CurrentIcon.gameObject.SetActive(true);
            spr_CurrentIcon.spriteName = selectCostumeData.equipInfo.icon;
            // The icon is sized pixel-perfect first, then scaled to 80 percent of that size.
            spr_CurrentIcon.MakePixelPerfect();
            spr_CurrentIcon.transform.localScale = Vector3.one * 0.8f;
            spr_TierBG.color = UIMgr.GetTierColor(0);

            CreateUnitModel(selectCostumeData.resourceInfo.resourceId);

            go_Btn_UnEquip.SetActive(true);
        }
    }

    /// <summary>
    /// Always passes the main unit's current weapon and enchant count, so only the costume resource
    /// changes between previews.
    /// </summary>
    private void CreateUnitModel(uint nInputResourceId = 0)
    {
        uiUnitBoard.CreateUnitModel(nInputResourceId, Immortal<NetData>.instance.MainUnit.WeaponId, Immortal<NetData>.instance.MainUnit.WeaponEnchantCount, false, null, 200f, false);
    }
    #region Send protocall
    private void SendProtocall_Equip()
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        // Sends the selection's item id. The indicator is hidden in the reply on both the error
        // and success paths, and on success the area and list are redrawn without a scroll reset.
        Immortal<MClient>.instance.CostumeEquip(selectCostumeData.equipInfo.itemId, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "코스튬 장착 실패 : " + (message as darkload_common_info.ResError).eError, () => { });
            }
            else
            {
                setEquipInfo();
                setListDraw();
            }
        });
    }

    private void SendProtocall_UnEquip()
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.CostumeUnEquip(selectCostumeData.equipInfo.itemId, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "코스튬 해제 실패 : " + (message as darkload_common_info.ResError).eError, () => { });
            }
            else
            {
                // Cleared before redrawing so setEquipInfo shows the empty state and no row stays
                // highlighted.
                selectCostumeData = null;

                setEquipInfo();
                setListDraw();
            }
        });
    }

    private void SendProtocall_Buy(CostumeListInPref script)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        // Buys one unit of the row's store entry.
        Immortal<MClient>.instance.BuyStoreItem(script.inStoreTable.storeId, 1, (object message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "코스튬 구매 실패 : " + (message as darkload_common_info.ResError).eError, () => { });
            }
            else
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70171).title);
                // Redrawn from the top so each row re-reads costumeIdxList for its mask and buy
                // button.
                setListDraw(true);
            }
        });
    }
    #endregion
    #region Button_Callback
    /// <summary>
    /// On a row click, the highlight moves by redrawing the list in place and the model previews
    /// the costume. The current-costume labels stay as they were until an equip reply calls
    /// setEquipInfo.
    /// </summary>
    void callback_Select(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        CostumeListInPref script = go.GetComponent<CostumeListInPref>();
        if (script == null)
        {
            return;
        }

        selectCostumeData = script.inData;
        setListDraw(false);

        CreateUnitModel(selectCostumeData.resourceInfo.resourceId);
    }

    void callback_BuyBtn(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        CostumeListInPref script = go.GetComponent<CostumeListInPref>();
        if (script == null)
        {
            return;
        }

        if (script.inStoreTable == null)
        {
            return;
        }

        // Stays 0 for any cost type the switch does not list, such as CASH.
        long nHaveAsset = 0;

        switch (script.inStoreTable.costType)
        {
            case (byte)eCostType.GOLD: nHaveAsset = Immortal<NetData>.instance._AssetData.nGold; break;
            case (byte)eCostType.RUBY: nHaveAsset = Immortal<NetData>.instance._AssetData.nRuby; break;
            case (byte)eCostType.DIA: nHaveAsset = Immortal<NetData>.instance._AssetData.nDia; break;
            case (byte)eCostType.MITHRIL: nHaveAsset = Immortal<NetData>.instance._AssetData.nMithril; break;
            case (byte)eCostType.ACHIEVEMENT: nHaveAsset = Immortal<NetData>.instance._AssetData.nAchievement; break;
            case (byte)eCostType.HONOR: nHaveAsset = Immortal<NetData>.instance._AssetData.nHonor; break;
            case (byte)eCostType.HOLYWATER: nHaveAsset = Immortal<NetData>.instance._AssetData.nHolyWater; break;
            case (byte)eCostType.KINGDOMSCOIN: nHaveAsset = Immortal<NetData>.instance._AssetData.nKingdomsCoin; break;
            case (byte)eCostType.GUILDCOIN: nHaveAsset = Immortal<NetData>.instance._AssetData.nGuildCoin; break;
        }

        // With a cost of 500 gold and 300 held, the shortage popup opens and its callback hides
        // this panel. CASH prices skip the check because their held amount stays 0.
        if ((nHaveAsset < script.inStoreTable.costValue) && script.inStoreTable.costType != (byte)eCostType.CASH)
        {
            UIMgr.OpenGoodsLackPopup((eCostType)script.inStoreTable.costType, () =>
            {
                Hide();
            });

            return;
        }

        // A class mismatch only shows a toast; the buy popup below still opens.
        if (UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)script.inData.equipInfo.classType, false) == false)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70175).title);
        }

        // Quantity 1 and the price cast to int; confirming sends the buy request, cancelling does
        // nothing.
        UIMgr.OpenBuyPopup(null, script.inData.equipInfo, (eCostType)script.inStoreTable.costType, 1, (int)script.inStoreTable.costValue, () =>
        {
            SendProtocall_Buy(script);
        }, () => { });
    }

    /// <summary>
    /// Guards in order: nothing selected, selection already equipped, selection not owned; the
    /// equip request is sent only when all three pass.
    /// </summary>
    public void OnClick_Equip(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (selectCostumeData == null)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70176).title);
            return;
        }

        if (Immortal<NetData>.instance.MainUnit.nEquipCostume == selectCostumeData.equipInfo.itemId)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70177).title);
            return;
        }

        if (Immortal<NetData>.instance.costumeIdxList.Find(inData => inData == selectCostumeData.equipInfo.itemId) == 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70178).title);
            return;
        }

        SendProtocall_Equip();
    }

    /// <summary>
    /// Unequip needs the selection to be the equipped costume and to be owned.
    /// </summary>
    public void OnClick_UnEquip(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (selectCostumeData == null)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70179).title);
            return;
        }

        if (Immortal<NetData>.instance.MainUnit.nEquipCostume != selectCostumeData.equipInfo.itemId)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70180).title);
            return;
        }

        if (Immortal<NetData>.instance.costumeIdxList.Find(inData => inData == selectCostumeData.equipInfo.itemId) == 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70178).title);
            return;
        }

        SendProtocall_UnEquip();
    }

    public void OnClick_Close(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

        // Goes back one step through UIMgr rather than closing the panel directly.
        Immortal<UIMgr>.instance.Prev(1);
    }
    #endregion
}
