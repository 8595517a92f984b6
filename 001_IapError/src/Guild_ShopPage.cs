/*
 * Guild shop page with a normal tab and a premium tab that share one filtered list of store
 * entries. SetInfoTab picks the tab, switches the tab sprites and pages, and rebuilds the list and
 * its paged scroll view. A normal item opens the buy popup, and a premium item opens a text
 * confirmation. Both paths end in SendProtocall_BuyShopContent, which checks the shop permission
 * and the currency held, then starts an in-app payment or a server purchase. While the component
 * is enabled, guild level and store count events redraw the current tab.
 */
using System.Collections.Generic;
using UnityEngine;
using darkload_common_info;

public class Guild_ShopPage : MonoBehaviour
{
    #region 탭 UI
    public GameObject[] goTabBtns;
    public UISprite[] sprTabBtns;
    public UISprite[] sprTabBtns_Focus;
    public UILabel[] labelTabBtns;
    #endregion

    #region 노멀상점 UI
    public UnityEngine.GameObject[] goTabInfoObjects;

    public UILabel label_GuildGoldTitle;
    public UILabel label_GuildGoldValue;
    public UISprite spr_GuildGold;

    public UIScrollView scrollview_Normal;
    public UIGrid Grid_Normal;
    private ObjectPaging paging_Normal;
    public UnityEngine.GameObject guildShop_NormalPref;
    #endregion

    #region 프리미엄 UI
    public UIScrollView scrollview_Premium;
    public UIGrid Grid_Premium;
    private ObjectPaging paging_Premium;
    public UnityEngine.GameObject guildShop_PremiumPref;
    #endregion

    private List<StoreLowData.DataInfo> list_ShopContentData = new List<StoreLowData.DataInfo>();

    /// <summary>
    /// Filled only in lateInitNormal from the member's guild position; the purchase check reads its
    /// gShop field.
    /// </summary>
    private GuildLowData.PositionInfo eMemberPower; //길드관리권한;
    private GuildLowData.ConfigInfo guildConfig;

    /// <summary>
    /// Its int value is also used as the index into the tab sprite arrays and the page objects, so
    /// enum order must match array order.
    /// </summary>
    private eGUILDSHOP_MAIN_TAB eCurrentShopTab = eGUILDSHOP_MAIN_TAB.NORMAL;

    public void SetInfoTab(eGUILDSHOP_MAIN_TAB eTab)
    {
        // In closed beta a request for the premium tab falls back to normal, which matches Init
        // hiding the premium tab button.
        if (GameDefine.isCloseBeta == true)
        {
            if (eTab == eGUILDSHOP_MAIN_TAB.PREMIUM)
            {
                eTab = eGUILDSHOP_MAIN_TAB.NORMAL;
            }
        }
        eCurrentShopTab = eTab;
        changeInfoTabBtn();
        changeInfoTabPage();
    }

    private void changeInfoTabBtn()
    {
        for (int n = 0; n < sprTabBtns.Length; n++)
        {
            // Each slot shows either its plain sprite or its focus sprite, never both; with tab 1
            // selected, slot 0 shows plain and slot 1 shows focus.
            sprTabBtns[n].gameObject.SetActive((int)eCurrentShopTab != n);
            sprTabBtns_Focus[n].gameObject.SetActive((int)eCurrentShopTab == n);
        }
    }

    private void changeInfoTabPage()
    {
        for (int n = 0; n < goTabInfoObjects.Length; n++)

        {
            goTabInfoObjects[n].gameObject.SetActive((int)eCurrentShopTab == n);
        }
        // Each tab switch reloads that tab's data with the scroll reset to the start.
        switch (eCurrentShopTab)
        {
            case eGUILDSHOP_MAIN_TAB.NORMAL:
                lateInitNormal();
                break;
            case eGUILDSHOP_MAIN_TAB.PREMIUM:
                lateInitPremium();
                break;
            default:
                break;
        }
    }
    private void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("GuildLvUpdate", GuildLvUpdate);    //길드 레벨 변동 이벤트.
        Singleton<EventListner>.instance.RegisterListner("StoreItemCountUpdate", StoreItemCountUpdate);    //상점구매 로우데이터 갱신 이벤트.

    }

    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("GuildLvUpdate", GuildLvUpdate);    //길드 레벨 변동 이벤트.
        Singleton<EventListner>.instance.RemoveEvent("StoreItemCountUpdate", StoreItemCountUpdate);    //상점구매 로우데이터 갱신 이벤트.
    }

    void GuildLvUpdate(object obj)
    {
        // A guild level change reruns the full page load, which rereads the member permission and
        // guild coin label and resets the scroll.
        changeInfoTabPage();
    }

    void StoreItemCountUpdate(object obj)
    {
        // A store count update rebuilds the list but redraws without resetting the scroll, so the
        // player keeps their place after a purchase.
        SetShotContentList();
        DrawScroll(false);
    }

    public void Init()
    {
        for (int n = 0; n < goTabBtns.Length; ++n)
        {
            // The button index is stored in the button's UIParameter, so OnClick_ShopMainTab can
            // turn it back into a tab; button order must follow the enum.
            int nTag = n;
            UIParameter.Get(goTabBtns[n]).intValue = nTag;
            UIEventListener.Get(goTabBtns[n]).onClick = OnClick_ShopMainTab;
        }

        labelTabBtns[0].text = Immortal<LowDataMgr>.instance.GetLocale(60001).title;    //노말
        labelTabBtns[1].text = Immortal<LowDataMgr>.instance.GetLocale(60002).title;     //프리미엄

        label_GuildGoldTitle.text = UIHelper.GetCostTypeName(eCostType.GUILDCOIN).ToString();
        spr_GuildGold.spriteName = UIHelper.GetCostTypeIcon(eCostType.GUILDCOIN);
        // The currency icon is drawn at half size next to the guild coin value.
        spr_GuildGold.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        if (GameDefine.isCloseBeta == true)
        {
            goTabBtns[1].SetActive(false);
        }
    }

    public void LateInit(object eTab)
    {
        // A null argument falls back to the normal tab; otherwise the boxed value is unboxed as an
        // int and cast to the tab enum.
        if (eTab != null)
        {
            eCurrentShopTab = (eGUILDSHOP_MAIN_TAB)(int)eTab;
        }
        else
        {
            eCurrentShopTab = eGUILDSHOP_MAIN_TAB.NORMAL;
        }

        SetInfoTab(eCurrentShopTab);
    }

    public void lateInitNormal()
    {
        NetData.GuildMemberData memData = Immortal<NetData>.instance._userGuildMemberData;
        eMemberPower = Immortal<LowDataMgr>.instance.GetGuildMemeberPower(memData.ePosition);

        // "N0" adds group separators and no decimals, e.g. 12345 shows as "12,345" under an
        // English culture.
        label_GuildGoldValue.text = Immortal<NetData>.instance._AssetData.nGuildCoin.ToString("N0");

        SetShotContentList();
        DrawScroll(true);
    }

    public void lateInitPremium()
    {
        SetShotContentList();
        DrawScroll(true);
    }

    /// 성정상점의 아이템 목록을 검색후 리스트에 저장한다.
    private void SetShotContentList()
    {
        // The list is rebuilt from scratch. An entry is kept only if it is within its sale time,
        // matches the main character's class, and is visible. Its groupTab must also fit the
        // current tab: 5001 for normal, 5002 for premium. Entries keep the order of the category
        // query.
        list_ShopContentData.Clear();
        List<StoreLowData.DataInfo> listStoreDataAll = Immortal<LowDataMgr>.instance.GetStoreByCategory(5);    //로컬락 5

        for (int n = 0; n < listStoreDataAll.Count; n++)
        {
            if (UIHelper.IsStoreItemTimeCheck(listStoreDataAll[n]) == false)
                continue;

            if (UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, listStoreDataAll[n].classType, true) == false)
                continue;

            if (listStoreDataAll[n].visibleType == false)
                continue;

            switch (eCurrentShopTab)
            {
                case eGUILDSHOP_MAIN_TAB.NORMAL:
                    if (listStoreDataAll[n].groupTab == 5001)
                    {
                        list_ShopContentData.Add(listStoreDataAll[n]);
                    }
                    break;
                case eGUILDSHOP_MAIN_TAB.PREMIUM:
                    if (listStoreDataAll[n].groupTab == 5002)
                    {
                        list_ShopContentData.Add(listStoreDataAll[n]);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// 스크롤뷰를 그린다.
    private void DrawScroll(bool isReset)
    {
        // Each tab has its own scroll view and paging panel, so drawing goes only to the one for
        // the current tab.
        switch (eCurrentShopTab)
        {
            case eGUILDSHOP_MAIN_TAB.NORMAL:
                DrawScroll_Normal(isReset);
                break;
            case eGUILDSHOP_MAIN_TAB.PREMIUM:
                DrawScroll_Premium(isReset);
                break;
            default:
                break;
        }
    }

    private void DrawScroll_Normal(bool isReset)
    {
        // The normal tab counts 12 entries as visible; the paging panel is built on the first draw
        // and reused after that.
        int nShowCnt = 12;
        if (paging_Normal == null)
        {
            paging_Normal = ObjectPaging.CreatePagingPanel(scrollview_Normal.gameObject, Grid_Normal.gameObject, guildShop_NormalPref, 2, (nShowCnt + 6), list_ShopContentData.Count, 0f, callbackPaging_Normal, ObjectPaging.eScrollType.Horizontal);
        }
        else
        {
            // Any spring motion is stopped before a redraw; on reset, momentum is also cleared and
            // the panel returns to its start position.
            scrollview_Normal.DisableSpring();
            if (isReset == true)
            {
                scrollview_Normal.currentMomentum = Vector3.zero;
                scrollview_Normal.DisableSpring();
                scrollview_Normal.SetPanelPos(Vector3.zero);
            }

            // NowCreate refreshes the existing paging panel with the new list count instead of
            // building it again.
            paging_Normal.NowCreate(list_ShopContentData.Count);
        }

        // Scrolling turns on only when the list holds more than the visible count: 12 normal
        // entries leave it off, 13 turn it on.
        scrollview_Normal.enabled = (nShowCnt < list_ShopContentData.Count);
    }

    private void DrawScroll_Premium(bool isReset)
    {
        // The premium tab counts 4 entries as visible, so a fifth entry turns scrolling on.
        int nShowCnt = 4;

        if (paging_Premium == null)
        {
            paging_Premium = ObjectPaging.CreatePagingPanel(scrollview_Premium.gameObject, Grid_Premium.gameObject, guildShop_PremiumPref, 1, (nShowCnt + 3), list_ShopContentData.Count, 0f, callbackPaging_Premium, ObjectPaging.eScrollType.Horizontal);
        }
        else
        {
            scrollview_Premium.DisableSpring();
            if (isReset == true)
            {
                scrollview_Premium.currentMomentum = Vector3.zero;
                scrollview_Premium.DisableSpring();
                scrollview_Premium.SetPanelPos(Vector3.zero);
            }

            paging_Premium.NowCreate(list_ShopContentData.Count);
        }

        scrollview_Premium.enabled = (nShowCnt < list_ShopContentData.Count);
    }

    ///노멀 스크롤 콜백
    private void callbackPaging_Normal(int nIdx, GameObject go)
    {
        GuildShop_NormalPref pref = go.GetComponent<GuildShop_NormalPref>();

        // The paging panel calls this for each slot it fills; an index past the list end hides the
        // slot, e.g. with 7 entries, indexes 7 and up are hidden.
        if (nIdx >= list_ShopContentData.Count)
        {
            pref.SetActiveCenter(false);
            return;
        }
        pref.SetActiveCenter(true);
        pref.SetData(list_ShopContentData[nIdx], OnClick_SelectContent);
    }

    ///프리미엄 스크롤 콜백
    private void callbackPaging_Premium(int nIdx, GameObject go)
    {
        GuildShop_PremiumPref pref = go.GetComponent<GuildShop_PremiumPref>();

        // Same slot rule as the normal callback, but premium slots send clicks to
        // OnClick_SelectPremium.
        if (nIdx >= list_ShopContentData.Count)
        {
            pref.SetActiveCenter(false);
            return;
        }
        pref.SetActiveCenter(true);
        pref.SetData(list_ShopContentData[nIdx], OnClick_SelectPremium);
    }

    //=================================================================================================================================================================

    /// 탭 클릭
    private void OnClick_ShopMainTab(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // The tab comes from the index Init stored on the clicked button.
        eGUILDSHOP_MAIN_TAB eTab = (eGUILDSHOP_MAIN_TAB)UIParameter.Get(go).intValue;
        SetInfoTab(eTab);
    }

    /// 노멀 선택
    private void OnClick_SelectContent(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        GuildShop_NormalPref listData = go.GetComponent<GuildShop_NormalPref>();
        if (listData != null)
        {
            // A level-locked item shows a message with its required level, and a sold-out item
            // shows a sold-out message; neither opens the buy popup.
            if (listData.isLvLock == true)
            {
                UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(100026).title, listData.inData.gneedLevel),
                    delegate { },
                    null);
                return;
            }
            if (listData.isSoldOut == true)
            {
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100123).title,
                    delegate { },
                    null);
                return;
            }
            else
            {
                // The popup receives the entry and this page's purchase method, which it calls
                // with the store id and a count of 1 when OK is pressed.
                UIMgr.Open("Guild/GuildShop_NormalBuyPopup", new object[] { listData.inData, new System.Action<uint, uint>(SendProtocall_BuyShopContent) });
            }
        }
    }

    /// 프리미엄 선택
    private void OnClick_SelectPremium(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        GuildShop_PremiumPref PremiumPref = go.GetComponent<GuildShop_PremiumPref>();
        LowDataMgr lowDataTable = Immortal<LowDataMgr>.instance;
        string strPopupText = string.Empty;
        if (PremiumPref != null)
        {
            // Premium items go through the same level-lock and sold-out checks as normal items
            // before any confirmation text.
            if (PremiumPref.isLvLock == true)
            {
                UIMgr.OpenPopup(string.Empty, string.Format(lowDataTable.GetLocale(100026).title, PremiumPref.inData.gneedLevel),
                    delegate { },
                    null);
                return;
            }
            if (PremiumPref.isSoldOut == true)
            {
                UIMgr.OpenPopup(string.Empty, lowDataTable.GetLocale(100123).title,
                    delegate { },
                    null);
                return;
            }
            // When ggiftType is 0, the message names only the product. Otherwise it also gives
            // rewardValue, the currency named by ggiftType, and ggiftValue.
            if (PremiumPref.inData.ggiftType == 0)
            {
                strPopupText = string.Format(lowDataTable.GetLocale(100124).title, lowDataTable.GetLocale(PremiumPref.inData.productName).title);
            }
            else
            {
                strPopupText = string.Format(lowDataTable.GetLocale(100125).title,
                    lowDataTable.GetLocale(PremiumPref.inData.productName).title,
                    PremiumPref.inData.rewardValue,
                    UIHelper.GetCostTypeName((eCostType)PremiumPref.inData.ggiftType),
                    PremiumPref.inData.ggiftValue);
            }
            // The purchase starts only from the confirm button of this popup, always with a buy
            // count of 1.
            UIMgr.OpenPopup(string.Empty, strPopupText,
                delegate { SendProtocall_BuyShopContent(PremiumPref.inData.storeId, 1); },
                delegate { });
        }
    }

    /// 아이템 구매
    private void SendProtocall_BuyShopContent(uint nStoreId, uint nBuyCnt)
    {
        // The permission check comes first: a gShop of 0 stops any purchase before prices or
        // currencies are looked at.
        if (eMemberPower.gShop == 0)
        {
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100126).title,
            delegate { },
            null);
            return;
        }

        // The entry is looked up by store id in the current tab's filtered list, so the id must
        // come from an entry shown on that tab.
        StoreLowData.DataInfo DataTable = list_ShopContentData.Find((StoreLowData.DataInfo indata) => indata.storeId == nStoreId);
        long nHave = 0;
        // Maps the entry's cost type to the amount the player holds; CASH and any type not listed
        // leave nHave at 0.
        switch ((eCostType)DataTable.costType)
        {
            case eCostType.CASH:
                break;
            case eCostType.GOLD:
                nHave = Immortal<NetData>.instance._AssetData.nGold;
                break;
            case eCostType.RUBY:
                nHave = Immortal<NetData>.instance._AssetData.nRuby;
                break;
            case eCostType.DIA:
                nHave = Immortal<NetData>.instance._AssetData.nDia;
                break;
            case eCostType.MITHRIL:
                nHave = Immortal<NetData>.instance._AssetData.nMithril;
                break;
            case eCostType.ACHIEVEMENT:
                nHave = Immortal<NetData>.instance._AssetData.nAchievement;
                break;
            case eCostType.HONOR:
                nHave = Immortal<NetData>.instance._AssetData.nHonor;
                break;
            case eCostType.HOLYWATER:
                nHave = Immortal<NetData>.instance._AssetData.nHolyWater;
                break;
            case eCostType.KINGDOMSCOIN:
                nHave = Immortal<NetData>.instance._AssetData.nKingdomsCoin;
                break;
            case eCostType.GUILDCOIN:
                nHave = Immortal<NetData>.instance._AssetData.nGuildCoin;
                break;
        }

        if (DataTable.costType == 0)
        {
            // A cost type of 0 goes straight to in-app payment with an empty completion callback,
            // with no currency check and no BuyStoreItem call.
            Immortal<UIMgr>.instance.IapRequestPayment(nStoreId, () => { });
        }
        else if (nHave < DataTable.costValue &&
            DataTable.costType != 0)
        {
            // Not enough currency shows a message naming it, e.g. holding 80 guild coins for an
            // entry costing 100 stops here.
            string strLocale = string.Format(
                Immortal<LowDataMgr>.instance.GetLocale(100023).title,
                UIHelper.GetCostTypeName((eCostType)DataTable.costType));
            UIMgr.OpenPopup(string.Empty, strLocale,
            delegate { },
            null);
            return;
        }
        else
        {
            // The loading indicator stays up until the server replies. An error reply shows the
            // error name. A success reply opens the received item list and refreshes the guild
            // coin label.
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.BuyStoreItem(nStoreId, nBuyCnt, (message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (message is ResError)
                {
                    UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(60114).title + " : " + (message as ResError).eError.ToString(),
                        delegate { }, null);
                }
                else
                {
                    quarotor.ResBuyStoreItem resData = (message as quarotor.ResBuyStoreItem);
                    RecvItemListPanel panel = UIMgr.Open("RecvItemList/RecvItemListPanel", new object[] { Immortal<LowDataMgr>.instance.GetLocale(60122).title, Immortal<LowDataMgr>.instance.GetLocale(60123).title }).GetComponent<RecvItemListPanel>();
                    panel.SetDataList(resData.listItem);

                    label_GuildGoldValue.text = Immortal<NetData>.instance._AssetData.nGuildCoin.ToString("N0");
                }
            });
        }
    }
}
