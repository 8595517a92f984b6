/*
 * Runs the exchange search screen. The left tab and sub tab pick an item type and item group, two
 * dropdowns narrow that to one item id and one enchant level, and the filters go to
 * ExchangeItemSelect, whose results fill a paged scroll list. Init must run first: it labels the
 * buttons and wires the click listeners. LateInit then resets the view and starts a search. The
 * filter fields are shared state read by SendProtocall_ExchangeSearch each time it runs. Clicking
 * a result opens a detail panel whose buy callback checks the cost, sends ExchangeItemBuy and
 * searches again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using landario;

/// <summary>
/// 거래소 검색
/// </summary>
public class ExChangeSearchPanel : MonoBehaviour
{
    /// <summary>
    /// 왼쪽탭 타입
    /// </summary>
    public enum LeftTabType
    {
        /// <summary>
        /// Values 0 and 1 are also the LeftTabGroup indexes and the number at the end of each tab
        /// object's name, which OnClickLeftTab parses.
        /// </summary>
        Normal, // 일반 
        Equip, // 장비
    }

    /// <summary>
    /// 왼쪽 Sub탭 타입
    /// </summary>
    public enum LeftSubTabType
    {
        /// <summary>
        /// Each member's number is also its button's index in LeftSubTabGroup and the number at the
        /// end of that button's name. So Alchemy to Etc (0 to 4) belong to Normal and Weapon to
        /// Earring (5 to 16) belong to Equip, and reordering members would move buttons.
        /// </summary>
        Alchemy, // 연금
        Material, // 재료
        Design, // 도안
        SkillStone, // 스킬석
        Etc, // 기타

        Weapon, // 무기
        SubWeapon, // 보조무기
        Helmat, // 투구
        Armor, // 갑옷
        Pants, // 바지
        Gloves, // 장갑
        Cape, // 망토
        Shoes, // 부츠
        Necklace, // 목걸이
        Ring, // 반지
        Belt, // 허리띠
        Earring, // 귀걸이
    }


    /// <summary>
    /// Starts as Normal, the enum default, so LateInit shows the Normal tab until a tab is clicked.
    /// </summary>
    private LeftTabType eLeftTabType; // 현재 선택한 왼쪽 탭 타입
    /// <summary>
    /// Kept in step with eLeftTabType by OnClickLeftTab, which resets it to the first sub tab of
    /// the newly chosen tab.
    /// </summary>
    private LeftSubTabType eLeftSubTabType; // 현재 선택한 왼쪽 서브 탭 타입

    private ExChangePanel _Parent;
    /// <summary>
    /// Rebuilt by SetLeftTab. It decides which LeftSubTabGroup buttons are shown, by comparing each
    /// button index cast to LeftSubTabType.
    /// </summary>
    List<LeftSubTabType> ListLeftSubTab = new List<LeftSubTabType>(); // 왼쪽 서브탭 리스트

    #region UI

    /// 왼쪽탭
    public UIGrid LeftTabGrid;
    /// <summary>
    /// Indexed by LeftTabType value; each child needs "name" and "SelectSprite" objects, which
    /// FindChild looks up.
    /// </summary>
    public GameObject[] LeftTabGroup;
    /// <summary>
    /// Indexed by LeftSubTabType value, so at least 17 entries are needed for Init's label loop.
    /// </summary>
    public GameObject[] LeftSubTabGroup;
    /// 검색 리스트
    public UIScrollView SearchScrollView;
    public UIGrid SearchGrid; // 스크롤 content
    /// <summary>
    /// Created on the first DrawScroll and reused afterwards through NowCreate.
    /// </summary>
    ObjectPaging Paging;
    public GameObject ExChangeContentPref;
    /// 중앙에 뜨는 라벨
    public GameObject Center;
    public GameObject OnlyMyClassSearchBtn;
    public GameObject OnlyMyClassSearchBase;
    public UILabel SelectTabLbl;
    public UILabel NameTitleLbl; // 품목이름
    public UILabel AllCountTitleLbl; // 개수
    public UILabel LimitLevelTitleLbl; // 제한 레벨
    public UILabel SellCostValueTitleLbl; // 판매가
    public UILabel OneSellCostValueTitleLbl; // 개당판매가
    public UILabel OnlyMyClassSearchLbl;
    public UILabel DropDownTitleLbl;
    public UILabel DropDownEnchantTitleLbl;

    /// <summary>
    /// Not reset by LateInit, so the checkmark and class filter carry over when the screen is
    /// opened again.
    /// </summary>
    private bool IsOnlyMyClassSearch;
    private ItemType _itemType;
    /// <summary>
    /// Sent as the group of the search. Its meaning depends on _itemType, so group 1 is Etc items
    /// under ETC but main weapons under Equip.
    /// </summary>
    private uint _ItemGroup;
    /// <summary>
    /// 0 comes from the first "전체" dropdown entry; any other value is an item id taken from
    /// list_itemId.
    /// </summary>
    private uint _nItemId;
    /// <summary>
    /// 0 comes from the first enchant entry or from MakeDropDownEnchantList; 1 to 15 select an
    /// enchant level.
    /// </summary>
    private byte _nEnchantId;

    //최상단 드랍다운 리스트
    public UIDropDownList dropdownList;
    /// <summary>
    /// Parallel to list_strItemName: the dropdown reports an index, and the same index here gives
    /// the item id to search.
    /// </summary>
    List<uint> list_itemId = new List<uint>();
    List<string> list_strItemName = new List<string>();

    //인첸드 드랍다운 리스트
    public UIDropDownList DropDownEnchantList;
    /// <summary>
    /// Parallel to list_strEnchantName, filled only while the Equip tab is active.
    /// </summary>
    List<byte> list_EnchantId = new List<byte>();
    List<string> list_strEnchantName = new List<string>();
    #endregion

    public GameObject ItemDetailPanelParent;
    public GameObject DetailPanelPref;
    /// <summary>
    /// Created on first use in SetLeftDetailPanel and reused after that; LateInit closes it if it
    /// exists.
    /// </summary>
    Administer_ItemDetailPanel ItemDetailPanel;

    /// <summary>
    /// Snapshot of the last search result that PagingCallBack reads by row index.
    /// </summary>
    List<NetData.ExChangeData> ListExChangeData = new List<NetData.ExChangeData>();

    /// <summary>
    /// 초기화
    /// </summary>
    public void Init(ExChangePanel parent)
    {
        // Kept for later use by the owning exchange screen; nothing else in this class reads it.
        _Parent = parent;

        OnlyMyClassSearchLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83013).title;

        // Index 0 is the Normal tab and index 1 the Equip tab, matching LeftTabType.
        LeftTabGroup[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83003).title;
        LeftTabGroup[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83004).title;

        // Sub tab labels use the same locale ids as SetSelectTabName for the same enum member, so
        // the button text and the title label match.
        LeftSubTabGroup[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83036).title;
        LeftSubTabGroup[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83037).title;
        LeftSubTabGroup[2].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83038).title;
        LeftSubTabGroup[3].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83073).title;
        LeftSubTabGroup[4].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83070).title;
        LeftSubTabGroup[5].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83039).title;
        LeftSubTabGroup[6].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83040).title;
        LeftSubTabGroup[7].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83041).title;
        LeftSubTabGroup[8].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83042).title;
        LeftSubTabGroup[9].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83043).title;
        LeftSubTabGroup[10].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83044).title;
        LeftSubTabGroup[11].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83045).title;
        LeftSubTabGroup[12].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83046).title;
        LeftSubTabGroup[13].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83047).title;
        LeftSubTabGroup[14].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83048).title;
        // Indexes 16 and 15 are written out of order here. Earring (16) gets 83049 and Belt (15)
        // gets 83050, the same pairing SetSelectTabName uses.
        LeftSubTabGroup[16].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83049).title;
        LeftSubTabGroup[15].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83050).title;

        NameTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83007).title;
        AllCountTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83030).title;
        LimitLevelTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83008).title;
        SellCostValueTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83009).title;
        OneSellCostValueTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(83010).title;

        // Every tab shares one handler, which works out the tab from the clicked object's name
        // rather than from this loop index.
        for (int i =0; i < LeftTabGroup.Length; i++)
        {
            UIEventListener.Get(LeftTabGroup[i]).onClick = OnClickLeftTab;
        }
        for(int i = 0; i < LeftSubTabGroup.Length; i++)
        {
            UIEventListener.Get(LeftSubTabGroup[i]).onClick = OnClickLeftSubTab;
        }

        UIEventListener.Get(OnlyMyClassSearchBtn).onClick = OnClickOnlyMyClassSearchBtn;
    }

    /// <summary>
    /// 처음 시작시
    /// </summary>
    public void LateInit()
    {
        // Hidden until the first search result is drawn; DrawScroll turns it back on.
        Center.SetActive(false);

        if (ItemDetailPanel != null)
        {
            ItemDetailPanel.Close();
        }

        // Rebuilds the sub tabs for the kept eLeftTabType. This sets _itemType, _ItemGroup and the
        // dropdown lists before the search below reads them.
        SetLeftTab();
        SetOnlyMyClassSearch();
        // Uses the default isScrollRepose of true, so the list opens scrolled to the top.
        SendProtocall_ExchangeSearch();
    }

    #region 왼쪽 탭 클릭

    /// <summary>
    /// 왼쪽탭 클릭
    /// </summary>
    void OnClickLeftTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        // A name such as "LeftTab1" becomes "1" and then LeftTabType.Equip. A name that does not
        // parse is ignored.
        int nIdx = 0;
        if(int.TryParse(sender.name.Replace("LeftTab", string.Empty), out nIdx) == true)
        {
            LeftTabType eTabType = (LeftTabType)nIdx;
            // Clicking the tab already shown does nothing, so the sub tab and dropdown choices
            // stay as they are.
            if(eLeftTabType != eTabType)
            {
                eLeftTabType = eTabType;

                // Switching tabs selects the first sub tab of the new tab, so eLeftSubTabType
                // never points to a sub tab of the other tab.
                if (eLeftTabType == LeftTabType.Equip)
                {
                    eLeftSubTabType = LeftSubTabType.Weapon;
                }
                else if (eLeftTabType == LeftTabType.Normal)
                {
                    eLeftSubTabType = LeftSubTabType.Alchemy;
                }

                SetLeftTab();
            }
        }
    }

    /// <summary>
    /// 왼쪽탭 셋팅
    /// </summary>
    private void SetLeftTab()
    {
        // Only the tab whose index equals eLeftTabType shows its SelectSprite.
        for (int i = 0; i < LeftTabGroup.Length; i++)
        {
            if ((int)eLeftTabType == i)
            {
                LeftTabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(true);
            }
            else
            {
                LeftTabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(false);
            }
        }

        //왼쪽 서브탭 셋팅해준다
        ListLeftSubTab.Clear();
        switch (eLeftTabType)
        {
            case LeftTabType.Normal:
                {
                    ListLeftSubTab.Add(LeftSubTabType.Alchemy);
                    ListLeftSubTab.Add(LeftSubTabType.Material);
                    ListLeftSubTab.Add(LeftSubTabType.Design);
                    ListLeftSubTab.Add(LeftSubTabType.SkillStone);
                    ListLeftSubTab.Add(LeftSubTabType.Etc);
                }
                break;
            case LeftTabType.Equip:
                {
                    ListLeftSubTab.Add(LeftSubTabType.Weapon);
                    ListLeftSubTab.Add(LeftSubTabType.SubWeapon);
                    ListLeftSubTab.Add(LeftSubTabType.Helmat);
                    ListLeftSubTab.Add(LeftSubTabType.Armor);
                    ListLeftSubTab.Add(LeftSubTabType.Pants);
                    ListLeftSubTab.Add(LeftSubTabType.Gloves);
                    ListLeftSubTab.Add(LeftSubTabType.Cape);
                    ListLeftSubTab.Add(LeftSubTabType.Shoes);
                    ListLeftSubTab.Add(LeftSubTabType.Necklace);
                    ListLeftSubTab.Add(LeftSubTabType.Ring);
                    ListLeftSubTab.Add(LeftSubTabType.Belt);
                    ListLeftSubTab.Add(LeftSubTabType.Earring);
                }
                break;
        }

        // All sub tab buttons are hidden first, then only those in ListLeftSubTab are shown again.
        // For Equip that is indexes 5 to 16.
        for (int i = 0; i < LeftSubTabGroup.Length; i++)
        {
            LeftSubTabGroup[i].SetActive(false);
        }
        // Matching works because each button index, cast to LeftSubTabType, is the member that
        // button stands for.
        for (int i = 0; i < LeftSubTabGroup.Length; i++)
        {
            if (ListLeftSubTab.Contains((LeftSubTabType)i))
                LeftSubTabGroup[i].SetActive(true);
        }

        //왼쪽 탭 이름 정렬 한번해준다
        LeftTabGrid.Reposition();

        // Applies the current sub tab, which also rebuilds the dropdowns and so refreshes the
        // search filters.
        SetLeftSubTab();
    }

    /// <summary>
    /// 왼쪽 SubTab 클릭
    /// </summary>
    void OnClickLeftSubTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        int nIdx = 0;
        // A name such as "LeftSubTab7" parses to 7, which is LeftSubTabType.Shoes. No check is
        // made that it belongs to the current tab, but only that tab's buttons are visible.
        if (int.TryParse(sender.name.Replace("LeftSubTab", string.Empty), out nIdx) == true)
        {
            LeftSubTabType eTab = (LeftSubTabType)nIdx;
            eLeftSubTabType = eTab;

            SetLeftSubTab();
        }
    }

    /// <summary>
    /// 왼쪽 SubTab 셋팅
    /// </summary>
    private void SetLeftSubTab()
    {
        // Hidden by default. Only the Weapon and SubWeapon cases below show the class filter
        // toggle.
        OnlyMyClassSearchBase.SetActive(false);

        for(int i = 0; i < LeftSubTabGroup.Length; i++)
        {
            LeftSubTabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(false);
        }
        for (int i = 0; i < LeftSubTabGroup.Length; i++)
        {
            // The highlight follows eLeftSubTabType even when that button is hidden. The visible
            // buttons stay unmarked in that case.
            if ((int)eLeftSubTabType == i)
            {
                LeftSubTabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(true);
            }
        }

        // The pair (_itemType, _ItemGroup) set here is what the server search filters on; the
        // dropdown contents are built separately from local item data.
        switch (eLeftTabType)
        {
            case LeftTabType.Normal:
                {
                    switch (eLeftSubTabType)
                    {
                        case LeftSubTabType.Alchemy:
                            _itemType = ItemType.Use;
                            // Alchemy and Design both send ItemType.Use, and Material and
                            // SkillStone both send ItemType.Normal. They are told apart only by
                            // _ItemGroup. Alchemy sends 51, which is the lower bound of the
                            // 51..100 range used to build its dropdown.
                            _ItemGroup = 51;
                            break;
                        case LeftSubTabType.Material:
                            _itemType = ItemType.Normal;
                            _ItemGroup = 4;
                            break;
                        case LeftSubTabType.Design:
                            _itemType = ItemType.Use;
                            _ItemGroup = 6;
                            break;
                        case LeftSubTabType.SkillStone:
                            _itemType = ItemType.Normal;
                            _ItemGroup = 3;
                            break;
                        case LeftSubTabType.Etc:
                            _itemType = ItemType.ETC;
                            _ItemGroup = 1;
                            break;
                    }
                }
                break;
            case LeftTabType.Equip:
                {
                    // All Equip sub tabs send ItemType.Equip. The slot is told apart by _ItemGroup
                    // 1 to 12, in the enum order from Weapon to Earring.
                    _itemType = ItemType.Equip;
                    switch (eLeftSubTabType)
                    {
                        case LeftSubTabType.Weapon:
                            // SendProtocall_ExchangeSearch adds the player's class id only for
                            // groups 1 and 2, which are these two sub tabs.
                            OnlyMyClassSearchBase.SetActive(true);
                            _ItemGroup = 1;
                            break;
                        case LeftSubTabType.SubWeapon:
                            OnlyMyClassSearchBase.SetActive(true);
                            _ItemGroup = 2;
                            break;
                        case LeftSubTabType.Helmat:
                            _ItemGroup = 3;
                            break;
                        case LeftSubTabType.Armor:
                            _ItemGroup = 4;
                            break;
                        case LeftSubTabType.Pants:
                            _ItemGroup = 5;
                            break;
                        case LeftSubTabType.Gloves:
                            _ItemGroup = 6;
                            break;
                        case LeftSubTabType.Cape:
                            _ItemGroup = 7;
                            break;
                        case LeftSubTabType.Shoes:
                            _ItemGroup = 8;
                            break;
                        case LeftSubTabType.Necklace:
                            _ItemGroup = 9;
                            break;
                        case LeftSubTabType.Ring:
                            _ItemGroup = 10;
                            break;
                        case LeftSubTabType.Belt:
                            _ItemGroup = 11;
                            break;
                        case LeftSubTabType.Earring:
                            _ItemGroup = 12;
                            break;
                    }
                }
                break;
        }

        // The item list is rebuilt on every sub tab change, and DrawDropDownList resets the
        // selection to index 0, whose callback sets _nItemId to 0 and sends the search.
        MakeDropDownListData();
        // Enchant data is rebuilt before either dropdown is drawn, so _nEnchantId is already 0
        // when a search is sent.
        MakeDropDownEnchantList();
        DrawDropDownList();
        DrawDropDownEnchantList();

        // The title label is set last and only reads eLeftSubTabType, so its place in the order
        // does not affect the search.
        SelectTabLbl.text = SetSelectTabName();
    }

    /// <summary>
    /// Label에 표현할 Text 만들기
    /// </summary>
    private string SetSelectTabName()
    {
        // Returns the same locale text Init put on the matching sub tab button; an unlisted value
        // gives an empty string.
        switch (eLeftSubTabType)
        {
            case LeftSubTabType.Alchemy:
                return Immortal<LowDataMgr>.instance.GetLocale(83036).title;
            case LeftSubTabType.Material:
                return Immortal<LowDataMgr>.instance.GetLocale(83037).title;
            case LeftSubTabType.Design:
                return Immortal<LowDataMgr>.instance.GetLocale(83038).title;
            case LeftSubTabType.SkillStone:
                return Immortal<LowDataMgr>.instance.GetLocale(83073).title;
            case LeftSubTabType.Etc:
                return Immortal<LowDataMgr>.instance.GetLocale(83070).title;
            case LeftSubTabType.Weapon:
                return Immortal<LowDataMgr>.instance.GetLocale(83039).title;
            case LeftSubTabType.SubWeapon:
                return Immortal<LowDataMgr>.instance.GetLocale(83040).title;
            case LeftSubTabType.Helmat:
                return Immortal<LowDataMgr>.instance.GetLocale(83041).title;
            case LeftSubTabType.Armor:
                return Immortal<LowDataMgr>.instance.GetLocale(83042).title;
            case LeftSubTabType.Pants:
                return Immortal<LowDataMgr>.instance.GetLocale(83043).title;
            case LeftSubTabType.Gloves:
                return Immortal<LowDataMgr>.instance.GetLocale(83044).title;
            case LeftSubTabType.Cape:
                return Immortal<LowDataMgr>.instance.GetLocale(83045).title;
            case LeftSubTabType.Shoes:
                return Immortal<LowDataMgr>.instance.GetLocale(83046).title;
            case LeftSubTabType.Necklace:
                return Immortal<LowDataMgr>.instance.GetLocale(83047).title;
            case LeftSubTabType.Ring:
                return Immortal<LowDataMgr>.instance.GetLocale(83048).title;
            case LeftSubTabType.Belt:
                // Belt uses 83050 and Earring 83049, matching the labels Init set on indexes 15
                // and 16.
                return Immortal<LowDataMgr>.instance.GetLocale(83050).title;
            case LeftSubTabType.Earring:
                return Immortal<LowDataMgr>.instance.GetLocale(83049).title;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// 내직업만 보기 버튼을 눌렀을때
    /// </summary>
    void OnClickOnlyMyClassSearchBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        // The flag flips on each click. No search is sent here directly: the dropdown redraw below
        // resets the item choice.
        IsOnlyMyClassSearch = !IsOnlyMyClassSearch;
        SetOnlyMyClassSearch();

        // The item list is rebuilt because, on the Equip tab, MakeDropDownListData passes the
        // class id to GetEquipDataList while the flag is set.
        MakeDropDownListData();
        MakeDropDownEnchantList();
        DrawDropDownList();
        DrawDropDownEnchantList();
    }

    /// <summary>
    /// 내직업만 검색 셋팅
    /// </summary>
    private void SetOnlyMyClassSearch()
    {
        // The "Check" child mirrors the flag; this only changes the display and sends nothing.
        OnlyMyClassSearchBtn.transform.FindChild("Check").gameObject.SetActive(IsOnlyMyClassSearch);
    }
    #endregion

    #region 스크롤
    void PagingCallBack(int idx, GameObject sender)
    {
        ExChangeContent content = sender.GetComponent<ExChangeContent>();
        // The pager can ask for more rows than there are results. Those slots get Init(null) so
        // they do not keep data from an earlier search.
        if (ListExChangeData.Count > idx)
        {
            // The content receives the row's data and the click handler as an object array;
            // OnClickExChangeContent reads them back from the component.
            content.Init(new object[] { ListExChangeData[idx], 
                new System.Action<GameObject>(OnClickExChangeContent)
            });
        }
        else
        {
            content.Init(null);
        }
    }

    void OnClickExChangeContent(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        ExChangeContent content = sender.GetComponent<ExChangeContent>();
        // Rows filled with null have no exchange data, so clicking them plays the sound and does
        // nothing else.
        if (content == null || content.GetExChangeData == null)
        {
            return;
        }

        // The detail panel is fed the row's inventory slot data together with its listing, which
        // carries the price, cost type and listing index.
        SetLeftDetailPanel(content.SlotData.InData, content.GetExChangeData);
    }


    public void SetLeftDetailPanel(InventorySlotInData inData, NetData.ExChangeData ExChangeData)
    {
        // Both values are needed: inData for the detail display and ExChangeData for the price and
        // listing index used when buying.
        if (inData == null || ExChangeData == null)
            return;
        if (ItemDetailPanel == null)
        {
            ItemDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(ItemDetailPanelParent, DetailPanelPref, null);
        }

        // The panel is hidden before it is filled; SetDetailInfo below is left to show it again.
        ItemDetailPanel.gameObject.SetActive(false);
        // The lambda captures this call's ExChangeData, so a later buy acts on the listing that
        // was clicked when the panel was set up.
        ItemDetailPanel.SetBuyCallback((inData2) =>
        {
            // A bundle listing is bought whole: the count sent is inData2.inInvenCount and the
            // cost checked is one CostValue, with no quantity popup.
            if (ExChangeData.eExchangeRegisterType == eExchangeRegisterType.Exchange_Bundle)
            {
                UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(83012).title, inData2.strName, UIHelper.GetCostTypeName(ExChangeData.eCostType)),
                    () =>
                    {
                        // The asset check runs on the client before the request; if it fails, a
                        // toast is shown and nothing is sent.
                        if (UIHelper.IsEnoughAsset((uint)ExChangeData.CostValue, ExChangeData.eCostType) == false)
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel("재화가 부족 합니다");
                            return;
                        }

                        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                        // The indicator is shown before the request and hidden first thing in the
                        // reply, on both the error and the success path.
                        Immortal<MClient>.instance.ExchangeItemBuy(ExChangeData.Idx, (uint)inData2.inInvenCount, (message) =>
                        {
                            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                            // Only two errors are handled. Both refresh the list without moving
                            // the scroll and show a popup; any other error just returns.
                            if (message is darkload_common_info.ResError)
                            {
                                switch ((message as darkload_common_info.ResError).eError)
                                {
                                    case darkload_common_info.NetError.ExchangeItemAlreadyBuyOrReturn:
                                        SendProtocall_ExchangeSearch(false);
                                        UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(83067).title, () => { }, null, string.Empty, string.Empty, false, true);
                                        break;
                                    case darkload_common_info.NetError.ERROR_EXCHANGE_ALREADY_CANCELED:
                                        SendProtocall_ExchangeSearch(false);
                                        UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(83068).title, () => { }, null, string.Empty, string.Empty, false, true);
                                        break;
                                }

                                return;
                            }

                            // After a successful buy the list is searched again with the scroll
                            // reset, and the result toast is shown.
                            SendProtocall_ExchangeSearch();
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(83034).title);
                        });
                    },
                    () => { }, string.Empty, string.Empty, false, true);
            }
            else
            {
                // A listing that is not a bundle asks for a quantity first. The popup's callback
                // gets the slot data and the chosen count cnt.
                GameObject itemDivide = UIMgr.OpenItemDevidePopup(
                    (inData3, cnt) =>
                    {
                        UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(83012).title, inData3.strName, UIHelper.GetCostTypeName(ExChangeData.eCostType)),
                            () =>
                            {
                                // The total cost is the unit price times the count, so 3 items at
                                // 100 each must be covered by 300 of the cost type.
                                if (UIHelper.IsEnoughAsset((uint)(ExChangeData.CostValue * cnt), ExChangeData.eCostType) == false)
                                {
                                    Immortal<UIMgr>.instance.ShowToastMessagePanel("재화가 부족 합니다");
                                    return;
                                }

                                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                                // The count chosen in the popup is sent as the buy amount. Replies
                                // are handled the same way as in the bundle branch.
                                Immortal<MClient>.instance.ExchangeItemBuy(ExChangeData.Idx, (uint)cnt, (message) =>
                                {
                                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                                    if (message is darkload_common_info.ResError)
                                    {
                                        switch ((message as darkload_common_info.ResError).eError)
                                        {
                                            case darkload_common_info.NetError.ExchangeItemAlreadyBuyOrReturn:
                                                SendProtocall_ExchangeSearch(false);
                                                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(83067).title, () => { }, null, string.Empty, string.Empty, false, true);
                                                break;
                                            case darkload_common_info.NetError.ERROR_EXCHANGE_ALREADY_CANCELED:
                                                SendProtocall_ExchangeSearch(false);
                                                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(83068).title, () => { }, null, string.Empty, string.Empty, false, true);
                                                break;
                                        }

                                        return;
                                    }

                                    SendProtocall_ExchangeSearch();
                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(83034).title);
                                });
                            },
                            () => { }, string.Empty, string.Empty, false, true);
                    },
                    null,
                    inData, true, "구매", Immortal<LowDataMgr>.instance.GetLocale(70004).title, Immortal<LowDataMgr>.instance.GetLocale(70012).title);
                // The popup is switched to exchange mode and given the unit price and cost type,
                // so it can show prices for the quantity chosen.
                if (itemDivide != null)
                {
                    itemDivide.GetComponent<ItemDevidePanel>().SetPanelType(ItemDevidePanel.PanelType.Exchange);
                    itemDivide.GetComponent<ItemDevidePanel>().SetExchangeInfo(ExChangeData.eCostType, (uint)ExChangeData.CostValue);
                }
            }
        });
        // Filling the detail view is the last step, after the buy callback is set, so the buy
        // button has a handler when the panel appears.
        ItemDetailPanel.SetDetailInfo(inData, null, true);
    }
    #endregion

    void SendProtocall_ExchangeSearch(bool isScrollRepose = true)
    {
        // 0 is sent when no class filter applies.
        uint nCID = 0;
        if (IsOnlyMyClassSearch)
        {
            if (_itemType == ItemType.Equip)
            {
                // The class id is added only for Equip groups 1 and 2, the Weapon and SubWeapon
                // sub tabs where the toggle is shown.
                if (_ItemGroup == 1 || _ItemGroup == 2)
                {
                    nCID = (uint)Immortal<NetData>.instance.MainUnit.nCid;
                }
            }
        }

        // The trade type is a fixed cast, the same for every search.
        landario.CostType eTradeType = (CostType)12;
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // All current filters are read when the request is sent, so callers must set _itemType,
        // _ItemGroup, _nItemId and _nEnchantId first.
        Immortal<MClient>.instance.ExchangeItemSelect(_itemType, _ItemGroup, nCID, eTradeType, _nItemId, _nEnchantId, (message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            // On an error the indicator is hidden and the old list stays on screen without being
            // redrawn.
            if (message is darkload_common_info.ResError)
            {
                return;
            }

            // isScrollRepose passes through to DrawScroll. The buy error paths pass false, so the
            // full scroll reset there is skipped.
            DrawScroll(isScrollRepose);
        });
    }

    private void DrawScroll(bool isRepose = true)
    {
        // The list area is hidden at LateInit and shown from the first successful search on.
        Center.SetActive(true);

        // Results are copied from NetData's exchange list into this object's own list, which
        // PagingCallBack indexes. Later changes to the shared list do not reach the rows until the
        // next draw.
        ListExChangeData.Clear();
        for (int i = 0; i < Immortal<NetData>.instance._ExChange.ListExChangeData.Count; ++i)
        {
            ListExChangeData.Add(Immortal<NetData>.instance._ExChange.ListExChangeData[i]);
        }

        // The panel position goes back to zero on every draw, including when isRepose is false.
        if (SearchScrollView.transform.localPosition != Vector3.zero)
        {
            SearchScrollView.SetPanelPos(Vector3.zero);
        }

        // The pager is built once, on the first result. After that NowCreate only resizes it to
        // the new row count.
        if (Paging == null)
        {
            Paging = ObjectPaging.CreatePagingPanel(SearchScrollView.gameObject, SearchGrid.gameObject, ExChangeContentPref, 1, 8, ListExChangeData.Count, 1.0f,
                new Action<int, GameObject>(PagingCallBack), ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            Paging.NowCreate(ListExChangeData.Count);
        }

        // When isRepose is true the scroll view is reset and released. It is then left enabled
        // only for more than 5 rows, so 5 rows cannot scroll and 6 can.
        if (isRepose == true)
        {
            SearchScrollView.enabled = true;
            SearchScrollView.ResetPosition();
            SearchScrollView.Press(false);
            SearchScrollView.enabled = ListExChangeData.Count > 5 ? true : false;
            if (SearchScrollView.transform.localPosition != Vector3.zero)
            {
                SearchScrollView.SetPanelPos(Vector3.zero);
            }
        }
    }


    // 드랍다운 인첸드 리스트 만들기
    void MakeDropDownEnchantList()
    {
        // Cleared before DrawDropDownList sends the search, so an enchant chosen on another tab
        // is not sent.
        _nEnchantId = 0;
        // On the Equip tab the list always has 16 entries: 0 for "전체" and then levels 1 to 15.
        if (eLeftTabType == LeftTabType.Equip)
        {
            DropDownEnchantList.gameObject.SetActive(true);
            list_EnchantId.Clear();
            list_strEnchantName.Clear();
            list_EnchantId.Add(0);
            list_strEnchantName.Add("전체");
            // The byte loop stops after 15, so labels run "+1" to "+15" with ids equal to the
            // level.
            for (byte i = 1; i <= 15; ++i)
            {
                list_EnchantId.Add(i);
                list_strEnchantName.Add(string.Format("+{0}", i));
            }
        }
        else
        {
            // For Normal tabs the enchant list is left as it was and only hidden.
            DropDownEnchantList.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 드랍다운 인첸드 리스트 그리기
    /// </summary>
    void DrawDropDownEnchantList()
    {
        // The Normal tab skips the redraw because its enchant dropdown is hidden and _nEnchantId
        // stays 0.
        if (eLeftTabType == LeftTabType.Equip)
            DropDownEnchantList.setDropDownList(list_strEnchantName, OnDropDownEnchantListValueChange);
    }
    void OnDropDownEnchantListValueChange(int nIdx)
    {
        // An index outside the list falls back to 0, the no-enchant entry, and the search is still
        // sent.
        if (nIdx < list_EnchantId.Count)
        {
            _nEnchantId = list_EnchantId[nIdx];
        }
        else
        {
            _nEnchantId = 0;
        }

        SendProtocall_ExchangeSearch();
    }


    /// <summary>
    /// 드랍다운 리스트 데이터 만들어 주는함수
    /// </summary>
    void MakeDropDownListData()
    {
        // Both lists are cleared and get the "전체" entry with id 0 first, so index 0 always means
        // all items.
        LowDataMgr lowData = Immortal<LowDataMgr>.instance;
        list_itemId.Clear();
        list_strItemName.Clear();
        list_itemId.Add(0);
        list_strItemName.Add("전체");
        // Normal sub tabs filter the full item table by itemType and itemGroup numbers. Equip sub
        // tabs use the equip list for the slot instead.
        if (eLeftTabType == LeftTabType.Normal)
        {
            var tmp = Immortal<LowDataMgr>.instance.GetItemDatas();
            var iter = tmp.GetEnumerator();
            switch (eLeftSubTabType)
            {
                case LeftSubTabType.Alchemy:
                    {
                        while (iter.MoveNext())
                        {
                            // Items with tradeFlag 0 are skipped in every Normal sub tab.
                            if (iter.Current.Value.tradeFlag == 0) continue;
                            if (iter.Current.Value.itemType == 5)
                            {
                                // The range includes 51 and 100 but not 101, so an itemGroup of
                                // 100 is listed and one of 101 is not.
                                if (51 <= iter.Current.Value.itemGroup && iter.Current.Value.itemGroup < 101)
                                {
                                    list_itemId.Add(iter.Current.Key);
                                    list_strItemName.Add(lowData.GetLocale(iter.Current.Value.itemName).title);
                                }
                            }
                        }
                    }
                    break;
                case LeftSubTabType.Material:
                    {
                        while (iter.MoveNext())
                        {
                            if (iter.Current.Value.tradeFlag == 0) continue;
                            if (iter.Current.Value.itemType == 4)
                            {
                                if (iter.Current.Value.itemGroup == 4)
                                {
                                    list_itemId.Add(iter.Current.Key);
                                    list_strItemName.Add(lowData.GetLocale(iter.Current.Value.itemName).title);
                                }
                            }
                        }
                    }
                    break;
                case LeftSubTabType.Design:
                    {
                        while (iter.MoveNext())
                        {
                            if (iter.Current.Value.tradeFlag == 0) continue;
                            if (iter.Current.Value.itemType == 5)
                            {
                                if (iter.Current.Value.itemGroup == 6)
                                {
                                    list_itemId.Add(iter.Current.Key);
                                    // Designs get a tier suffix only when IsEquipItemDesign is
                                    // true; other designs show the plain name.
                                    if (Immortal<LowDataMgr>.instance.IsEquipItemDesign(iter.Current.Value.itemId))
                                    {
                                        list_strItemName.Add(string.Format("{0}({1})", lowData.GetLocale(iter.Current.Value.itemName).title, UIMgr.GetTierName(iter.Current.Value.itemTier)));
                                    }
                                    else
                                    {
                                        list_strItemName.Add(lowData.GetLocale(iter.Current.Value.itemName).title);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case LeftSubTabType.SkillStone:
                    {
                        while (iter.MoveNext())
                        {
                            if (iter.Current.Value.tradeFlag == 0) continue;
                            if (iter.Current.Value.itemType == 4)
                            {
                                if (iter.Current.Value.itemGroup == 3)
                                {
                                    // Skill stones also need tradeFlag equal to 1, so a value of 2
                                    // is left out here but would be kept in the other Normal sub
                                    // tabs.
                                    if (iter.Current.Value.tradeFlag == 1)
                                    {
                                        list_itemId.Add(iter.Current.Key);
                                        list_strItemName.Add(lowData.GetLocale(iter.Current.Value.itemName).title);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case LeftSubTabType.Etc:
                    {
                        while (iter.MoveNext())
                        {
                            if (iter.Current.Value.tradeFlag == 0) continue;
                            if (iter.Current.Value.itemType == 7)
                            {
                                if (iter.Current.Value.itemGroup == 1)
                                {
                                    list_itemId.Add(iter.Current.Key);
                                    list_strItemName.Add(lowData.GetLocale(iter.Current.Value.itemName).title);
                                }
                            }
                        }
                    }
                    break;
            }
        }
        else if (eLeftTabType == LeftTabType.Equip)
        {
            // Stays None if the sub tab does not match any case below; GetEquipDataList is still
            // called with that value.
            eEquipSlotType eSlotType = eEquipSlotType.None;
            switch (eLeftSubTabType)
            {
                case LeftSubTabType.Weapon:
                    eSlotType = eEquipSlotType.Weapon_Main;
                    break;
                case LeftSubTabType.SubWeapon:
                    eSlotType = eEquipSlotType.Weapon_Sub;
                    break;
                case LeftSubTabType.Helmat:
                    eSlotType = eEquipSlotType.Helmet;
                    break;
                case LeftSubTabType.Armor:
                    eSlotType = eEquipSlotType.Armor;
                    break;
                case LeftSubTabType.Pants:
                    eSlotType = eEquipSlotType.Pants;
                    break;
                case LeftSubTabType.Gloves:
                    eSlotType = eEquipSlotType.Glove;
                    break;
                case LeftSubTabType.Cape:
                    eSlotType = eEquipSlotType.Cloak;
                    break;
                case LeftSubTabType.Shoes:
                    eSlotType = eEquipSlotType.Shoes;
                    break;
                case LeftSubTabType.Necklace:
                    eSlotType = eEquipSlotType.Necklace;
                    break;
                case LeftSubTabType.Ring:
                    eSlotType = eEquipSlotType.Ring;
                    break;
                case LeftSubTabType.Belt:
                    eSlotType = eEquipSlotType.Belt;
                    break;
                case LeftSubTabType.Earring:
                    eSlotType = eEquipSlotType.Earring;
                    break;
            }
            int cid = 0;
            // Unlike the search request, which sends the class id only for groups 1 and 2, this
            // list is filtered by class for every equip slot while the flag is set.
            if (IsOnlyMyClassSearch)
            {
                cid = Immortal<NetData>.instance.MainUnit.nCid;
            }
            var EquipDataList = Immortal<LowDataMgr>.instance.GetEquipDataList(eSlotType, cid);
            for (int i = 0; i < EquipDataList.Count; ++i)
            {
                // Equipment with tradeFlag 0, or with a tier of 8 or more, is left out. Tier 7 is
                // listed and tier 8 is not.
                if (EquipDataList[i].tradeFlag == 0 || EquipDataList[i].itemTier >= 8)
                {
                    continue;
                }

                list_itemId.Add(EquipDataList[i].itemId);
                // Equipment names always carry the tier name in brackets, so items that share a
                // name at different tiers can be told apart.
                list_strItemName.Add(string.Format("{0}({1})", lowData.GetLocale(EquipDataList[i].itemName).title, UIMgr.GetTierName(EquipDataList[i].itemTier)));
            }
        }
    }

    /// <summary>
    /// 드랍다운 리스트 그리는 함수
    /// </summary>
    void DrawDropDownList()
    {
        // Index 0 is passed as the starting selection, which points at the "전체" entry with item id
        // 0.
        dropdownList.setDropDownList(list_strItemName, OnDropDownListValueChange, 0, true, ObjectPaging.eScrollType.Vertical);
    }
    void OnDropDownListValueChange(int nIdx)
    {
        // An index past the list gives item id 0, so the search falls back to all items of the
        // current group.
        if (nIdx < list_itemId.Count)
        {
            _nItemId = list_itemId[nIdx];
        }
        else
        {
            _nItemId = 0;
        }

        // Each item choice sends a new search with the default scroll reset.
        SendProtocall_ExchangeSearch();
    }
}
