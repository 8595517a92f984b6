/*
 * Runs two operations on one equipment item: upgrade, which spends mithril and a cost currency,
 * and blessing, which spends holy water and a cost currency. LateInit takes the item and the mode
 * from the panel parameters and creates the two inventory slots once. initPanel then looks up the
 * upgrade table row by item group and tier and fills the mode's labels. The start button runs the
 * mode's local checks and sends a request through MClient only if all of them pass. A successful
 * upgrade hands off to an effect panel and closes this one; a successful blessing plays effects
 * and lists stat gains in place.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 장비 강화/성수 부여 UI
/// </summary>
public class UpgradePanel : UIBasePanel
{
    public UILabel label_Title;
    public UILabel label_ResultDesc;
    public UILabel label_MainDesc;
    public UILabel label_MyItemDesc;
    public UILabel label_btn_Upgrade;
    /// <summary>
    /// Indexed by eItemSlot: My is the item being worked on, Result is the previewed outcome.
    /// </summary>
    public UILabel[] label_ItemName;

    public UILabel label_MaterialName;
    public UILabel label_MaterialCount;
    public UILabel label_NeedGold;

    public UISprite sprite_MaterialIcon;
    public UISprite spr_NeedGold;

    /// <summary>
    /// The prediction group shows before the request and the result group after a successful
    /// blessing. initPanel resets them to the prediction view.
    /// </summary>
    public GameObject go_PreditGroup;
    public GameObject go_ResultGroup;

    public GameObject go_btn_StartUpgrade;
    public GameObject go_btn_Close;
    public GameObject go_btn_Ok;

    public GameObject exampleInventorySlotPref;

    /// <summary>
    /// slot has eItemSlot.Max (2) entries, with My at 0 and Result at 1, and one InventorySlot is
    /// created under each parent. slotParent[1] also supplies the render queue limit for the
    /// blessing effects.
    /// </summary>
    public GameObject[] slotParent;
    InventorySlot[] slot;

    InventorySlotInData inData;

    public UIGrid grid_ResultStatus;
    public UILabel[] label_BlessResult_Title;
    public UILabel[] label_BlessResult_Value;

    /// <summary>
    /// Stays at its previous value when LateInit gets fewer than two parameters; on a fresh
    /// instance it is Upgrade (0).
    /// </summary>
    eUpgradeType ePopupType;
    public enum eUpgradeType
    {
        Upgrade = 0,
        Blessing,
    }

    /// <summary>
    /// Filled by initPanel from one table row. Both modes read the same row but use different cost
    /// and material columns.
    /// </summary>
    ItemLowData.UpgradeInfo upgradeTable;
    eCostType eCostUpgrade;
    eCostType eCostBless;
    uint nCostUpgrade;
    uint nCostBless;

    /// <summary>
    /// Tracked so StopEffect can cancel a running blessing sequence and destroy its two effect
    /// objects before another starts.
    /// </summary>
    Coroutine            effectCoroutine = null;
    GameObject          go_ComposeEff = null;
    GameObject          go_ComposeEff_Sub = null;

    private enum eItemSlot
    {
        My = 0,
        Result,
        Max,
    }

    // 초기화 / 진입
    public override void Init()
    {
        base.Init();


        label_ResultDesc.text = "예상 결과 아이템";

        // Ok and Close share a handler, so both close the panel and mark the same tutorial step.
        UIEventListener.Get(go_btn_StartUpgrade).onClick = onClickUpgrade;
        UIEventListener.Get(go_btn_Close).onClick = onClickClose;
        UIEventListener.Get(go_btn_Ok).onClick = onClickClose;
    }
    public override void LateInit()
    {
        base.LateInit();

        // 프리팹 할당
        if (slot == null)
        {
            // Slots are built only on the first LateInit; later openings reuse them and just
            // rebind data.
            slot = new InventorySlot[(int)eItemSlot.Max];
            for (int i = 0; i < slotParent.Length; i++)
            {
                slot[i] = UIHelper.CreateChildObject<InventorySlot>(slotParent[i], exampleInventorySlotPref);
            }
        }

        // 파라메터 초기화
        inData = null;
        // parameters[0] must be an InventorySlotInData and parameters[1] an eUpgradeType, or the
        // casts throw.
        if (parameters.Length > 0)
        {
            inData = (InventorySlotInData)parameters[0];
        }
        if(parameters.Length > 1)
        {
            ePopupType = (eUpgradeType)parameters[1];
        }

        initPanel();
    }
    public override void Hide()
    {
        // Hide closes the panel through the base Close rather than only hiding it.
        base.Close();
    }

    void initPanel()
    {
        go_PreditGroup.SetActive(true);
        go_ResultGroup.SetActive(false);

        // Every blessing result row is hidden, so a reopened panel shows none of a previous
        // blessing's rows.
        for (int i = 0; i < label_BlessResult_Title.Length; i++)
            label_BlessResult_Title[i].transform.parent.gameObject.SetActive(false);

        // 강화 재료 당
        slot[(int)eItemSlot.My].SetData(inData, 0.9f, false, true);

        // The row key is the item's group cast to eEquipSlotType plus its tier, read back from the
        // slot that was just bound.
        upgradeTable = Immortal<LowDataMgr>.instance.GetUpgradeData((eEquipSlotType)slot[(int)eItemSlot.My].InData.getItemGroup, slot[(int)eItemSlot.My].InData.Tier);

        eCostUpgrade = (eCostType)upgradeTable.upgradeCostType;
        eCostBless = (eCostType)upgradeTable.blessCostType;
        nCostUpgrade = upgradeTable.upgradeCostValue;
        nCostBless = upgradeTable.blessCostValue;

        // Any value other than Upgrade or Blessing leaves the mode-specific labels untouched.
        if (ePopupType == eUpgradeType.Upgrade)
        {
            initUpgradePanel();
        }
        else if (ePopupType == eUpgradeType.Blessing)
        {
            initBlessingPanel();
        }
    }

    /// <summary>
    /// 강화 컨텐츠 초기화
    /// </summary>
    void initUpgradePanel()
    {
        label_ItemName[(int)eItemSlot.My].text = inData.strName;

        // The preview is a new item built from the upgrade target index with a second argument of
        // 0, so it shows what the item becomes rather than the current item.
        uint nUpgrade_Idx = inData.EquipData.EquipmenTable.upgradeIdx;
        NetData.EquipItemData itemData = new NetData.EquipItemData();
        itemData.SetTables(nUpgrade_Idx, 0);

        InventorySlotInData item = new InventorySlotInData(itemData);
        slot[(int)eItemSlot.Result].SetData(item, 0.9f, false, true);

        // The note turns red when the enchant level is under the configured minimum. For example,
        // enchant 3 against a minimum of 5 prints the requirement wrapped in "[FF0000]" and "[-]",
        // which is color markup for the label.
        uint minValue = Immortal<LowDataMgr>.instance.GetConfigValue("EquipmentUpgradeMinValue");
        string red = string.Empty;
        if (inData.EquipData.nEnchant < minValue)
            red = "[FF0000]";
        else
            red = string.Empty;

        label_MyItemDesc.gameObject.SetActive(true);
        label_MyItemDesc.text = red + string.Format("{0}강화 이상 필요", minValue) + "[-]";
        label_ItemName[(int)eItemSlot.Result].text = item.strName;

        uint needMeterial = upgradeTable.needMithril;         // 필요 미스릴
        long nMyAssetValue = Immortal<NetData>.instance._AssetData.nMithril;

        label_MaterialName.text = UIHelper.GetCostTypeName(eCostType.MITHRIL);
        sprite_MaterialIcon.spriteName = UIHelper.GetCostTypeIcon(eCostType.MITHRIL);
        sprite_MaterialIcon.MakePixelPerfect();

        // With 1200 mithril held and 1500 needed, the count reads "( 1,200/1,500 )" in red.
        if (nMyAssetValue < needMeterial)
            red = "[FF0000]";
        else
            red = string.Empty;
        
        label_MaterialCount.text = red + string.Format("( {0}/{1} )", nMyAssetValue.ToString("N0"), needMeterial.ToString("N0")) + "[-]";

        label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(20014).title;
        label_MainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(20017).title;
        label_btn_Upgrade.text = Immortal<LowDataMgr>.instance.GetLocale(20014).title;

        // The cost icon follows the table's currency type, so it is not fixed to gold.
        spr_NeedGold.spriteName = UIHelper.GetCostTypeIcon(eCostUpgrade);
        spr_NeedGold.MakePixelPerfect();
        spr_NeedGold.transform.localScale = Vector3.one * 0.7f;
        label_NeedGold.text = nCostUpgrade.ToString("N0");
    }

    /// <summary>
    /// 성수 컨텐츠 초기화
    /// </summary>
    void initBlessingPanel()
    {
        label_ItemName[(int)eItemSlot.My].text = inData.strName;

        uint nItem_Idx = inData.itemIdx;
        NetData.EquipItemData itemData = new NetData.EquipItemData();
        // The preview copies the same item index and current enchant level and sets the blessing
        // flag, all before SetTables is called.
        itemData.nEnchant = inData.EquipData.nEnchant;
        itemData.isBlessing = true;                     // 성수 설정
        itemData.SetTables(nItem_Idx, 0);

        InventorySlotInData item = new InventorySlotInData(itemData);
        slot[(int)eItemSlot.Result].SetData(item, 0.9f, false, true);

        string red = string.Empty;
        
        label_MyItemDesc.gameObject.SetActive(false);

        label_ItemName[(int)eItemSlot.Result].text = item.strName;

        uint needHolyWater = upgradeTable.needHolywater;  // 필요 성수
        long nHolywater = Immortal<NetData>.instance._AssetData.nHolyWater;
        Debug.Log("보유 성수량 : " + Immortal<NetData>.instance._AssetData.nHolyWater);

        // The holy water name and icon come from the item table entry for this id, unlike mithril,
        // which uses the cost-type helpers.
        ItemLowData.DataInfo   hw_Info = Immortal<LowDataMgr>.instance.GetItemData(1601007);

        label_MaterialName.text = Immortal<LowDataMgr>.instance.GetLocale(hw_Info.itemName).title;
        sprite_MaterialIcon.spriteName = hw_Info.icon;
        sprite_MaterialIcon.MakePixelPerfect();

        if (nHolywater < needHolyWater)
            red = "[FF0000]";       // 부족한 경우 레드
        else
            red = string.Empty;

        label_MaterialCount.text = red + string.Format("( {0}/{1} )", nHolywater.ToString("N0"), needHolyWater.ToString("N0")) + "[-]";

        label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(20015).title;
        label_MainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(20018).title;
        label_btn_Upgrade.text = Immortal<LowDataMgr>.instance.GetLocale(20015).title;

        spr_NeedGold.spriteName = UIHelper.GetCostTypeIcon(eCostBless);
        spr_NeedGold.MakePixelPerfect();
        spr_NeedGold.transform.localScale = Vector3.one * 0.7f;
        label_NeedGold.text = nCostBless.ToString("N0");
    }


    /// <summary>
    /// 강화 시도
    /// </summary>
    /// <param name="go"></param>
    void onClickUpgrade(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        // Both tutorial steps are marked complete on every click, before the checks run, so they
        // complete even when the attempt is rejected.
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 101104);
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 101904);

        //need check condition
        bool handle = checkCondition();

        // A failed check has already shown its own message, so the click just ends here.
        if (!handle)
            return;

        SendProtocall();
    }

    /// <summary>
    /// 강화/성수 조건 확인
    /// </summary>
    /// <returns></returns>
    bool checkCondition()
    {
        if (ePopupType == eUpgradeType.Upgrade)
        {
            return checkUpgradeCondition();
        }
        else if (ePopupType == eUpgradeType.Blessing)
        {
            return checkBlessingCondition();
        }

        // Any mode other than the two known ones is refused.
        return false;
    }

    /// <summary>
    /// 강화 조건 확인
    /// </summary>
    /// <returns></returns>
    bool checkUpgradeCondition()
    {
        uint needLevel = 0;

        // Checks run in a fixed order and the first failure decides the message: upgrade target,
        // tier, enchant, mithril, cost currency, then lock. A locked item with too little mithril
        // therefore reports the mithril shortfall.
        needLevel = Immortal<LowDataMgr>.instance.GetConfigValue("EquipmentUpgradeMinValue");
        uint needMeterial = upgradeTable.needMithril;       // 필요 미스릴

        // 강화 가능한 아이템 정보인가
        if(slot[(int)eItemSlot.My].InData.EquipData.EquipmenTable.upgradeIdx == 0)
        {
            // An upgradeIdx of 0 marks an item with no upgrade target.
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(20022).title);
            return false;
        }

        // 아이템의 티어가 7이상이면 강화할수 없음. 서버에서 체크하지만 여기서 일단 체크.
        if(slot[(int)eItemSlot.My].InData.Tier >= 7)
        {
            // Tier 7 and above is refused here before any request is made.
            Immortal<UIMgr>.instance.ShowToastMessagePanel("승급할 수 없습니다.");
            return false;
        }
        // 강화 가능 레벨인가
        if (slot[(int)eItemSlot.My].InData.EquipData.nEnchant < needLevel)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel( string.Format(Immortal<LowDataMgr>.instance.GetLocale(20019).title, needLevel));
            return false;
        }

        // 미스릴이 충분한가
        if (Immortal<NetData>.instance._AssetData.nMithril < needMeterial)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel( string.Format(Immortal<LowDataMgr>.instance.GetLocale(20020).title, needMeterial));
            return false;
        }

        // 강화에 필요한 골드가 충분한가?
        if (!UIHelper.IsEnoughAsset(nCostUpgrade, eCostUpgrade))
        {
            // When the cost currency is short, a lack popup opens. Its callback hides
            // AdministerPanel if that UI is found and then closes this panel.
            UIMgr.OpenGoodsLackPopup(eCostUpgrade, () =>
            {
                GameObject administerUI = UIMgr.GetUI("Administer/AdministerPanel");
                if (administerUI != null)
                    administerUI.GetComponent<AdministerPanel>().Hide();

                closePanel();
            });
            return false;
        }

        if (slot[(int)eItemSlot.My].InData.EquipData.isLock)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352).title);
            return false;
        }

        return true;
    }

    /// <summary>
    /// 성수 조건 확인
    /// </summary>
    /// <returns></returns>
    bool checkBlessingCondition()
    {
        // The blessing path checks only three things: already blessed, holy water, and cost
        // currency. Unlike the upgrade path, it checks neither lock nor tier.
        uint needHolyWater = upgradeTable.needHolywater;   // 필요 성수

        // 이미 성수 적용인가
        if(slot[(int)eItemSlot.My].InData.EquipData.isBlessing)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel( Immortal<LowDataMgr>.instance.GetLocale(20023).title);
            return false;
        }

        // 성수가 충분한가
        if (Immortal<NetData>.instance._AssetData.nHolyWater < needHolyWater)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(20021).title, needHolyWater));
            return false;
        }

        // 성수 부여에 필요한 골드가 충분한가
        if ( !UIHelper.IsEnoughAsset(nCostBless, eCostBless))
        {
            UIMgr.OpenGoodsLackPopup(eCostBless,()=> {

                GameObject administerUI = UIMgr.GetUI("Administer/AdministerPanel");
                if (administerUI != null)
                    administerUI.GetComponent<AdministerPanel>().Hide();

                closePanel();
            });
            return false;
        }

        return true;
    }

    void SendProtocall()
    {
        if (ePopupType == eUpgradeType.Upgrade)
        {
            SendProtocall_Upgrade();
        }
        else if (ePopupType == eUpgradeType.Blessing)
        {
            SendProtocall_Blessing();
        }
    }



    /// <summary>
    /// 강화 시도
    /// </summary>
    void SendProtocall_Upgrade()
    {
        // The indicator is shown before the request and hidden first thing in the callback,
        // whatever the outcome.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        ulong mUID = slot[(int)eItemSlot.My].InData.Iuid;

        Immortal<MClient>.instance.UpgradeItem(mUID, message =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            // On an error reply the error's enum name is shown in a popup and this panel stays
            // open.
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "장비 제련 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                {
                }, null, string.Empty, string.Empty, false, true);
            }
            else
            {
                // The two events let other listeners reload items and user info. slot[0] is the My
                // slot, so the effect panel receives the item that was sent.
                Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
                Singleton<EventListner>.instance.TriggerEvent("refreshUserinfo");

                UIMgr.Open("Administer/Refine/UpgradeEffectPanel", slot[0].InData);
                closePanel();
            }
        });
    }
    /// <summary>
    /// 성수 시도
    /// </summary>
    void SendProtocall_Blessing()
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        ulong mUID = slot[(int)eItemSlot.My].InData.Iuid;

        Immortal<MClient>.instance.BlessItem(mUID, message =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "장비 제련 에러 : " + (message as darkload_common_info.ResError).eError.ToString(), () =>
                {
                }, null, string.Empty, string.Empty, false, true);
            }
            else
            {
                Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
                Singleton<EventListner>.instance.TriggerEvent("refreshUserinfo");

                // Any earlier effect is stopped before a new run starts, so effects never pile up.
                // The groups switch at once, and StartBlessEffect switches them again after 0.4
                // seconds.
                StopEffect();
                effectCoroutine = StartCoroutine(StartBlessEffect());

                go_PreditGroup.SetActive(false);
                go_ResultGroup.SetActive(true);
            }
        });
    }


    /// <summary>
    /// 강화창 닫기
    /// </summary>
    /// <param name="go"></param>
    void onClickClose(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        closePanel();
        // The tutorial step is completed after the close request.
        Immortal<TutorialMgr>.instance.TutorialComplete(0, 101905);
    }

    public void closePanel()
    {
        Close();
    }

    IEnumerator StartBlessEffect()
    {
        // Render queue limits are derived from two panels. If this panel starts at 3000 and the
        // result slot's panel at 3100, the background effect gets 3099 and 3001, and the front
        // effect gets 3149 and -1.
        int nMinRenderQueue = GetComponent<UIPanel>().startingRenderQueue + 1;
        int nMaxRenderQueue = slotParent[1].GetComponent<UIPanel>().startingRenderQueue - 1;

        Immortal<UIMgr>.instance.GetEffect("fx_item_blessing_bg", transform, (go) =>
        {
            go_ComposeEff = go;
        }, 0, nMaxRenderQueue, nMinRenderQueue);

        Immortal<UIMgr>.instance.GetEffect("fx_item_blessing", transform, (go) =>
        {
            go_ComposeEff_Sub = go;
        }, 0, nMaxRenderQueue + 50, -1);

        Immortal<SoundHelper>.instance.PlaySound("ui_itemblessing_01");

        yield return new WaitForSeconds(0.4f);

        go_PreditGroup.SetActive(false);
        go_ResultGroup.SetActive(true);

        // The stats are computed with the flag set to true and to false, and each array is indexed
        // by AbilityType. Only abilities whose true value is higher get a row, for example 120
        // against 100 shows "20". nStatusCnt fills the rows from the top, so
        // label_BlessResult_Title needs an entry for every increased ability.
        float[] Status_Result = UIHelper.GetEquipmentStatus(inData.EquipData.EquipmenTable, true);
        float[] Status_Prev = UIHelper.GetEquipmentStatus(inData.EquipData.EquipmenTable, false);

        int nStatusCnt = 0;
        for (int i = 0; i < Status_Result.Length; ++i)
        {
            if (Status_Result[i] <= Status_Prev[i])
                continue;

            // 강화 수치가 +1 이상 증가했을때만
            label_BlessResult_Title[nStatusCnt].transform.parent.gameObject.SetActive(true);
            label_BlessResult_Title[nStatusCnt].text = UIHelper.GetAbilityName((AbilityType)i);
            label_BlessResult_Value[nStatusCnt].text = (Status_Result[i] - Status_Prev[i]).ToString("N0");
            ++nStatusCnt;
        }
        // Reposition lays out the rows that were just enabled in the grid.
        grid_ResultStatus.Reposition();

        yield return new WaitForSeconds(0.8f);
        // This toast appears about 1.2 seconds after the effects start, counting both waits.
        Immortal <UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(20024).title);  
    }

    void StopEffect()
    {
        // Unity's overloaded null check treats destroyed effects as null, and every field is
        // cleared afterwards so a second call does nothing.
        if (effectCoroutine != null)
        {
            StopCoroutine(effectCoroutine);
        }
        effectCoroutine = null;

        if (go_ComposeEff != null)
        {
            Object.Destroy(go_ComposeEff);
        }
        go_ComposeEff = null;

        if (go_ComposeEff_Sub != null)
        {
            Object.Destroy(go_ComposeEff_Sub);
        }
        go_ComposeEff_Sub = null;
    }
}
