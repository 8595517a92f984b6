/*
 * Runs the equipment and inventory management screen, with tab buttons that switch between
 * inventory, skill, enchant, extraction, sell and asset views and that hand off to the store and
 * production panels. Init wires each tab button to its enum value and registers a refresh
 * listener, and LateInit resolves the sub-panel components from m_InfoGroup before selecting the
 * starting tab. Every tab change goes through SetMainTab, which updates the button highlight and
 * then shows the matching info groups. Slot clicks are routed by the current tab (m_eSelectTabIdx)
 * into the enchant, extraction or sell lists, and the inventory's selection marks are kept in step
 * with what those lists accepted. Item use sends requests through MClient, and each reply callback
 * clears the indicator and then shows a toast, a popup or a follow-up panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using darkCommon = darkload_common_info;
using darkGame = landario;
using darkMessage = quarotor;
using ResError = darkload_common_info.ResError;

/// <summary>
/// Lifecycle runs Init first and LateInit second; LateInit is where the sub-panels become usable,
/// so most handlers below assume it has already run.
/// </summary>
public class AdministerPanel : UIBasePanel
{
    /// <summary>
    /// Init gives each button in m_mainTab the value Inventory + i, so the buttons must be ordered
    /// exactly as this enum; Max is a count and never a real tab.
    /// </summary>
    public enum AdministerMainTab
    {
        Inventory,
		Skill,
        Enchant,
        Extraction,
        Sell,
        Store,
		Asset,
        Production,
        Max,
    }

    /// <summary>
    /// Indexes m_InfoGroup; UserInfo sits at 1 here, so from Skill onward the values differ from
    /// AdministerMainTab (Skill is 1 there, 2 here) and the two enums can't be cast into each
    /// other.
    /// </summary>
    public enum InfoGroup
    {
        Inventory = 0,
		UserInfo,
		Skill,
        Enchant,
        Extraction,
        Sell,
		Asset,
        Max,
    }

    /// <summary>
    /// Back button; Init hooks it to onclickPrev.
    /// </summary>
    public GameObject prev;
    /// <summary>
    /// Tab buttons in AdministerMainTab order; each needs a child named "FocusOn", a child named
    /// "icon" with a UISprite, and a UILabel somewhere below it.
    /// </summary>
    public GameObject[] m_mainTab;
    /// <summary>
    /// Parallel to m_mainTab, index for index; built in Init from each button's children.
    /// </summary>
    GameObject[] m_focusOn_mainTab;
    UISprite[] m_MainTabIcon;
    UILabel[] m_MainTabLabel;
    /// <summary>
    /// Only Init and refreshTabBtns assign this, so Store and Production, which skip
    /// refreshTabBtns, never become the selected tab.
    /// </summary>
    AdministerMainTab m_eSelectTabIdx = AdministerMainTab.Inventory;

    /// <summary>
    /// Info group roots, indexed by InfoGroup; refreshInfo turns them all off and then turns on the
    /// ones a tab needs.
    /// </summary>
    public GameObject[] m_InfoGroup;
    /// <summary>
    /// Sub-panel components cached from m_InfoGroup in LateInit and looked up only while still
    /// null.
    /// </summary>
    Administer_UserInfo userinfoPanel = null;
    Administer_Inventory inventoryPanel = null;
	Administer_Skill skillPanel = null;
    Administer_Enchant enchantPanel = null;
    Administer_Extraction extractionPanel = null;
    Administer_Sell     sellpanel = null;
	Administer_Asset	assetPanel = null;

    /// <summary>
    /// Parent and prefab for ItemDetailPanel, which SetLeftDetailPanel instantiates once on first
    /// use.
    /// </summary>
    public GameObject ItemDetailPanelParent = null;
    public GameObject DetailPanelPref = null;
    Administer_ItemDetailPanel ItemDetailPanel = null;
    /// <summary>
    /// Set by EquipSlotOnclick when an empty equip slot is clicked; tab changes and equip refreshes
    /// close it.
    /// </summary>
    MiniInventoryPanel miniInvenPanel = null;

    // 인벤에서 사용할 수 있는 매인탭에 따른 인벤토리
    private eInvenTabType[] eInvenTypeArr_Inventory = new eInvenTabType[]{ eInvenTabType.All, eInvenTabType.Equip, eInvenTabType.Etc };
    /// <summary>
    /// Each array is the set of inventory sub-tabs handed to inventoryPanel.SetInvenTabType when
    /// its main tab opens; the Enchant set's returned tab is also passed to the enchant panel.
    /// </summary>
    private eInvenTabType[] eInvenTypeArr_Enchant = new eInvenTabType[]{ eInvenTabType.Weapon, eInvenTabType.Armor, eInvenTabType.Accessories};
    private eInvenTabType[] eInvenTypeArr_Extraction = new eInvenTabType[]{ eInvenTabType.Equip, eInvenTabType.NonEquip };
    private eInvenTabType[] eInvenTypeArr_Sell = new eInvenTabType[]{ eInvenTabType.Etc};

    // 채우기 뽑기에서 사용할 티켓아이템 아이디 저장
    private uint nUseTicketItemIdx = 0;

    // 매인탭 프로퍼티
    /// <summary>
    /// Only Getter
    /// </summary>
    public AdministerMainTab selectMainTabIdx
    {
        get { return m_eSelectTabIdx; }
    }

    #region UIBasePanel
    /// <summary>
    /// Resets the selected tab to Inventory and wires every tab button, then sets the localized tab
    /// labels and registers the equip refresh listener.
    /// </summary>
    public override void Init()
    {
        base.Init();

        m_eSelectTabIdx = AdministerMainTab.Inventory;

        LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;
        if (m_mainTab != null && m_mainTab.Length > 0)
        {
            UIParameter paramComponent = null;
            m_focusOn_mainTab = new GameObject[m_mainTab.Length];
            m_MainTabIcon = new UISprite[m_mainTab.Length];
            m_MainTabLabel = new UILabel[m_mainTab.Length];

            for (int i = 0; i < m_mainTab.Length; i++ )
            {
                // The stored int is what callbackMainTab casts back to AdministerMainTab, which is
                // why button order must follow the enum.
                paramComponent = UIParameter.Get(m_mainTab[i]);
                paramComponent.m_eType = Parameter.Int32;
                paramComponent.intValue = (int)AdministerMainTab.Inventory + i;
                UIEventListener.Get(m_mainTab[i]).onClick = callbackMainTab;
                m_focusOn_mainTab[i] = m_mainTab[i].transform.FindChild("FocusOn").gameObject;
                m_MainTabIcon[i] = m_mainTab[i].transform.FindChild("icon").GetComponent<UISprite>();
                m_MainTabLabel[i] = m_mainTab[i].transform.GetComponentInChildren<UILabel>();
            }

			// Labels are indexed by enum value up to Production (7), so m_mainTab needs at least 8
			// buttons or these lines throw IndexOutOfRangeException.
			m_MainTabLabel[(int)AdministerMainTab.Inventory].transform.GetComponentInChildren<UILabel>().text	= lowDataMgr.GetLocale(38001u).title;
			m_MainTabLabel[(int)AdministerMainTab.Skill].transform.GetComponentInChildren<UILabel>().text		= lowDataMgr.GetLocale(38002u).title;
			m_MainTabLabel[(int)AdministerMainTab.Enchant].transform.GetComponentInChildren<UILabel>().text		= lowDataMgr.GetLocale(38003u).title;
			m_MainTabLabel[(int)AdministerMainTab.Extraction].transform.GetComponentInChildren<UILabel>().text  = lowDataMgr.GetLocale(38004u).title;
			m_MainTabLabel[(int)AdministerMainTab.Sell].transform.GetComponentInChildren<UILabel>().text        = lowDataMgr.GetLocale(38005u).title;
			m_MainTabLabel[(int)AdministerMainTab.Production].transform.GetComponentInChildren<UILabel>().text  = lowDataMgr.GetLocale(81002u).title;
        }

        UIEventListener.Get(prev).onClick = onclickPrev;

		// Paired with RemoveEvent in OnDestroy; both must use the same name and handler, or the
		// listener outlives this panel.
		Singleton<EventListner>.instance.RegisterListner("RefreshEquipWithInven", RefreshEquipWithInven);
    }

	public override void OnDestroy ()
	{
		Singleton<EventListner>.instance.RemoveEvent("RefreshEquipWithInven", RefreshEquipWithInven);
		base.OnDestroy();
	}

    /// <summary>
    /// Caches the sub-panels and opens the tab passed as the first open parameter, falling back to
    /// m_eSelectTabIdx.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        AdministerMainTab mainTab = m_eSelectTabIdx;
        if (parameters.Length > 0)
        {
            // The parameter is unboxed to int before the enum cast, so it must be a boxed int or
            // an int-based enum; any other boxed type throws InvalidCastException.
            mainTab = (AdministerMainTab)(int)parameters[0];
        }

        // panel 찾기 
        if (inventoryPanel == null)
        {
            inventoryPanel = m_InfoGroup[(int)InfoGroup.Inventory].GetComponent<Administer_Inventory>();
        }

        if (userinfoPanel == null)
        {
            userinfoPanel = m_InfoGroup[(int)InfoGroup.UserInfo].GetComponent<Administer_UserInfo>();
        }

		if(skillPanel == null)
		{
			skillPanel = m_InfoGroup[(int)InfoGroup.Skill].GetComponent<Administer_Skill>();
		}

        if (enchantPanel == null)
        {
            enchantPanel = m_InfoGroup[(int)InfoGroup.Enchant].GetComponent<Administer_Enchant>();
        }

        if (extractionPanel == null)
        {
            extractionPanel = m_InfoGroup[(int)InfoGroup.Extraction].GetComponent<Administer_Extraction>();
        }

        if (sellpanel == null)
        {
            sellpanel = m_InfoGroup[(int)InfoGroup.Sell].GetComponent<Administer_Sell>();
        }

		if( assetPanel == null )
		{
			assetPanel = m_InfoGroup[ (int)InfoGroup.Asset ].GetComponent< Administer_Asset >();
		}

        // Called even when mainTab equals the current tab, unlike callbackMainTab, so opening the
        // panel always rebuilds the info groups.
        SetMainTab(mainTab);
    }

    #endregion

    #region CloseAdminPanel

    /// <summary>
    /// Asks UIMgr to step back one panel; the item-use paths call this before opening another
    /// panel.
    /// </summary>
    public void closeAdminPanel()
    {
        Immortal<UIMgr>.instance.Prev(1);
    }

    /// <summary>
    /// Plays the cancel sound and closes the panel, then reports four tutorial steps as complete;
    /// TutorialComplete is called for each of them whether or not that tutorial is running.
    /// </summary>
    public void onclickPrev(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");

        closeAdminPanel();

		Immortal<TutorialMgr>.instance.TutorialComplete(0u, 100405, null);
        Immortal<TutorialMgr>.instance.TutorialComplete(0u, 100910, null);
        Immortal<TutorialMgr>.instance.TutorialComplete(0u, 101107, null);
		Immortal<TutorialMgr>.instance.TutorialComplete(0u, 101906, null);
    }
    #endregion

    #region MainTabButton

    /// <summary>
    /// Reads the tab value that Init stored on the clicked button.
    /// </summary>
    public void callbackMainTab(GameObject go)
    {
        UIParameter paramComponent = UIParameter.Get(go);
        AdministerMainTab eAdminTab = (AdministerMainTab)paramComponent.intValue;

        // The sound is picked and played before the same-tab check, so clicking the current tab
        // still plays it but changes nothing.
        if (eAdminTab == AdministerMainTab.Asset || eAdminTab == AdministerMainTab.Store)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI");
        }
        else
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        }

        if (m_eSelectTabIdx == eAdminTab)
            return;

        SetMainTab(eAdminTab);
		
		// Reached only on an actual tab change, so the tutorial step is not completed by
		// re-clicking the open tab.
		Immortal<TutorialMgr>.instance.TutorialComplete(0u, 100902, null);
    }

    /// <summary>
    /// 매인탭 바꾸기
    /// 매인탭안에 세부탭 초기화
    /// </summary>
    /// <param name="eTab"></param>
    public void SetMainTab(AdministerMainTab eTab)
    {
        AdministerMainTab eBeforeTab = m_eSelectTabIdx;

        if (eTab != AdministerMainTab.Store && eTab != AdministerMainTab.Production)
        {
            refreshTabBtns(eTab);
        }

		refreshInfo(eTab);
    }

    /// <summary>
    /// The old highlight must be cleared before m_eSelectTabIdx is overwritten, otherwise the
    /// previous tab's button would stay focused.
    /// </summary>
    private void refreshTabBtns(AdministerMainTab eTab)
    {
        // tab 버튼 원본 위치로 되돌림
        m_focusOn_mainTab[(int)m_eSelectTabIdx].SetActive(false);
        m_MainTabLabel[(int)m_eSelectTabIdx].color = UIHelper.BtnDisableColor;
        m_MainTabIcon[(int)m_eSelectTabIdx].color = UIHelper.BtnDisableColor;

        m_eSelectTabIdx = eTab;

        // 선택한 tab 버튼 변경
        m_focusOn_mainTab[(int)m_eSelectTabIdx].SetActive(true);
        m_MainTabLabel[(int)m_eSelectTabIdx].color = Color.white;
        m_MainTabIcon[(int)m_eSelectTabIdx].color = Color.white;
    }

    /// <summary>
    /// Closes the floating detail and mini-inventory panels, resets the inventory filter, hides
    /// every info group, and then shows only the groups the chosen tab uses.
    /// </summary>
    private void refreshInfo( AdministerMainTab eTab )
    {
        if (ItemDetailPanel != null)
        {
            ItemDetailPanel.Close();
        }

        if (miniInvenPanel != null)
        {
            miniInvenPanel.Close();
        }

        if (inventoryPanel != null)
        {
            // The filter value is passed through as it stands, so the inventory opens unfiltered
            // from any tab-specific choice made earlier.
            inventoryPanel.setFilter(344064);
        }

        // 일단 다끔
        for (int i = 0; i < m_InfoGroup.Length; ++i)
        {
            m_InfoGroup[i].SetActive(false);
        }

        // Stays All unless a case calls SetInvenTabType; only the Enchant case reads it
        // afterwards.
        eInvenTabType eInvenTab = eInvenTabType.All;

        switch (eTab)
        {
            case AdministerMainTab.Inventory:
                // 인벤용으로 thumbTick 세팅 및 스크롤뷰 reset
                eInvenTab = inventoryPanel.SetInvenTabType(eInvenTypeArr_Inventory);

                m_InfoGroup[(int)InfoGroup.Inventory].SetActive(true);
                m_InfoGroup[(int)InfoGroup.UserInfo].SetActive(true);
                // Runs after the UserInfo group is activated, so the model is built on an active
                // object.
                userinfoPanel.CreateUnitModel();
                break;
			case AdministerMainTab.Skill:
				m_InfoGroup[(int)InfoGroup.Skill].SetActive(true);
				// The skill panel's LateInit is called on every visit to this tab, not just the
				// first.
				skillPanel.LateInit();
				break;
			case AdministerMainTab.Enchant:
                // 인벤용으로 thumbTick 세팅 및 스크롤뷰 reset
                eInvenTab = inventoryPanel.SetInvenTabType(eInvenTypeArr_Enchant);

                m_InfoGroup[(int)InfoGroup.Inventory].SetActive(true);
                m_InfoGroup[(int)InfoGroup.Enchant].SetActive(true);
                // The enchant panel is told which inventory sub-tab is showing so its list matches
                // the Weapon, Armor or Accessories view.
                enchantPanel.changeInventoryTab(eInvenTab);
                
                break;
            case AdministerMainTab.Extraction:
                // 인벤용으로 thumbTick 세팅 및 스크롤뷰 reset
                eInvenTab = inventoryPanel.SetInvenTabType(eInvenTypeArr_Extraction);

                m_InfoGroup[(int)InfoGroup.Inventory].SetActive(true);
                m_InfoGroup[(int)InfoGroup.Extraction].SetActive(true);
                break;
            case AdministerMainTab.Sell:
                // 인벤용으로 thumbTick 세팅 및 스크롤뷰 reset
                eInvenTab = inventoryPanel.SetInvenTabType(eInvenTypeArr_Sell);

                m_InfoGroup[(int)InfoGroup.Inventory].SetActive(true);
                m_InfoGroup[(int)InfoGroup.Sell].SetActive(true);
                break;
			case AdministerMainTab.Store:
				//상점 - normal
				MovetoNormalStore(eNorStoreType.ETC);
                break;
			case AdministerMainTab.Asset:
				m_InfoGroup[ (int)InfoGroup.Asset ].SetActive(true);
				assetPanel.LateInit();
				break;
            case AdministerMainTab.Production:
                // This panel is hidden before the production panel opens, and m_eSelectTabIdx
                // keeps the previous tab.
                Hide();
                UIMgr.Open("Production/ProductionPanel");
                break;
        }
    }

    #endregion

    #region MainTab

    /// <summary>
    /// 디테일 정보 세팅
    /// 우측 상단 상세정보 오픈
    /// </summary>
    /// <param name="go"></param>
    public void SetLeftDetailPanel(GameObject go)
    {
        InventorySlot Comp = go.GetComponent<InventorySlot>();
        if (Comp != null && Comp.InData != null)
            SetLeftDetailPanel(Comp.InData);
    }

    /// <summary>
    /// The detail panel is created once and reused; passing this lets it call back into the panel.
    /// </summary>
    private void SetLeftDetailPanel(InventorySlotInData inData)
    {
        if (inData == null)
            return;

        if (ItemDetailPanel == null)
        {
            ItemDetailPanel = UIHelper.CreateChildObject<Administer_ItemDetailPanel>(ItemDetailPanelParent, DetailPanelPref);
        }

        ItemDetailPanel.SetDetailInfo(inData, this);
    }

    /// <summary>
    /// Only refreshes a detail panel that exists and is active; a closed one is left as it is.
    /// </summary>
    public void RefreshLeftDetailPanel()
    {
        if (ItemDetailPanel != null && ItemDetailPanel.gameObject.activeSelf)
        {
            ItemDetailPanel.RefreshPanel();
        }
    }

    /// <summary>
    /// 인벤 슬롯이 눌렸을 때 처리하는 인벤구분 시스템
    /// </summary>
    /// <param name="eInvenTab"></param>
    public void InvenSlotOnclick(eInvenTabType eInvenTab)
    {        
        if (m_eSelectTabIdx == AdministerMainTab.Enchant)
        {
            enchantPanel.changeInventoryTab(eInvenTab);
        }
        else if( m_eSelectTabIdx == AdministerMainTab.Extraction )
        {
            List<InventorySlotInData> list = extractionPanel.getExtractionList;

            if( list != null )
            {
                for( int i=0; i< list.Count; i++ )
                {
                    inventoryPanel.SetInvenSlotSelect_Equip( list[i].Iuid, true );
                }
            }
        }
    }

    /// <summary>
    /// 파기팝업에서 확인을 눌러 파기처리를 시작하려 할 때 판매리스트에 아이템을 추가하기 전에 확인해야될 것들이 있는 함수
    /// </summary>
    private void callbackAddSellItem(InventorySlotInData inData, int nCount)
    {
        if (inData == null)
            return;

        if (nCount <= 0)
        {
            inventoryPanel.SetInvenSlotSelect_Item(inData.itemIdx, false);
            sellpanel.DeleteSellItem(inData);
        }
        else
        {
            bool bAdd = false;
            bAdd = sellpanel.AddSellItem(inData, nCount, true);
            inventoryPanel.SetInvenSlotSelect_Item(inData.itemIdx, bAdd);
        }
    }

    /// <summary>
    /// Popup cancel only clears the slot's mark; anything already in the sell list stays.
    /// </summary>
    private void callbackCancelSellItem(InventorySlotInData inData)
    {
        if (inData == null)
            return;

        inventoryPanel.SetInvenSlotSelect_Item(inData.itemIdx, false);
    }

    /// <summary>
    /// 아이템 사용 프로토콜
    /// </summary>
    /// <param name="inData"></param>
    public void callbackItemUse(InventorySlotInData inData)
    {
        if (inData == null || inData.ItemData == null)
            return;

        if ((eItemType)inData.getItemType != eItemType.ETC_Usable)
            return;

        switch ((eETC_Usable)inData.getItemGroup)
        {
            case eETC_Usable.HealPotion:
			case eETC_Usable.SpeedPotion:
            case eETC_Usable.Alchemy_HealPotion:
			case eETC_Usable.Alchemy_DefPotion:
			case eETC_Usable.Alchemy_AttPotion:
			case eETC_Usable.Alchemy_AttHitPotion:
			case eETC_Usable.Alchemy_MPTickPotion:
                {
                    // All seven potion groups share one path; sendProtocall_usePotion chooses the
                    // effect and checks HP and cooldown.
                    sendProtocall_usePotion(inData.ItemData);
                    break;
                }
            case eETC_Usable.TransPotion:
                {
                    // Using this potion requires a nonzero count of item 1501003; only then is
                    // this panel closed and the transformation panel opened.
                    if (Immortal<NetData>.instance.GetItemCount(1501003) == 0)
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70163u).title);
                        return;
                    }

                    closeAdminPanel();
                    UIMgr.Open("Transformation/TransformationPanel", TransformationPanel.PanelType.UnitTransfomaion);
                    break;
                }
            case eETC_Usable.GachaTicket:
                {
                    // UseTicketItem reads the ticket from the field rather than from its
                    // parameter, so the field has to be set first.
                    nUseTicketItemIdx = inData.itemIdx;
                    UseTicketItem(null);
                    break;
                }
			case eETC_Usable.EllaBless:
				{
                    // The bless data is looked up by the item table's callIndex; if no entry is
                    // found, nothing happens and no message is shown.
                    EllaBlessLowData.EllaBlessInfoInfo tempInfo = Immortal<LowDataMgr>.instance.GetEllaBlessInfo(inData.ItemData.ItemTable.callIndex);
					if( tempInfo == null )
						return;

                    if (tempInfo.optionGroup == 1)
                    {
                        // Integer division of current plus added value by the configured rate;
                        // with a current value of 900, an added value of 200 and a rate of 100 the
                        // result is 11, and with a configured maximum of 10 the toast is shown and
                        // nothing is sent.
                        uint nPercent = (Immortal<NetData>.instance.ellaBlessData.EllaBless + tempInfo.value) / Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessPercentRate");

                        if (nPercent > Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessMaxPercent"))
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70102u).title, Immortal<LowDataMgr>.instance.GetConfigValue("EllaBlessMaxPercent")));
                            return;
                        }
                    }

					sendProtocall_useEllaBless(inData.itemIdx, tempInfo.optionGroup);
					break;
				}
			case eETC_Usable.MakingDesign:
				{
					// A design whose index is already in ListMakeDesignId is refused with a toast.
					if(Immortal<NetData>.instance.ListMakeDesignId.Contains(inData.itemIdx) == true)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70292u).title);
						return;
					}

					// The design's class type must match the main unit's class for ClassTypeCheck
					// to pass.
					if(UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, Immortal<LowDataMgr>.instance.GetItemDesignClassType(inData.itemIdx), true) == false)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70436u).title);
						return;
					}

					// Requests one use; an error reply returns without any message, and success
					// shows a toast.
					Immortal<MClient>.instance.UseMakeDesign(inData.itemIdx, 1, delegate(object message)
						                                     {
						if (message is ResError)
						{
						    return;
						}

							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70281u).title);
					});
				}
				break;
			case eETC_Usable.NickNameChange:
				{
					// Checks the held count of this item id and shows the shortage toast if none
					// are left.
					if(Immortal<NetData>.instance.GetItemCount(inData.ItemData.nItemId) <= 0)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70164u).title); // 보유갯수 부족 메세지.
						return;
					}
					Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
                    // This panel is closed before the MainUnit check, so if that check fails only
                    // the toast remains on screen.
                    closeAdminPanel();

					if( Immortal<NetData>.instance.MainUnit == null )
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70421u).title);
						return;
					}
					
					UIMgr.Open("Administer/NickNameChangePanel");
				}
				break;
			case eETC_Usable.GuildNameChange:
				{
					// Only the master of an existing guild (guild id above 0) can rename it;
					// everyone else gets a popup whose OK does nothing.
					if(Immortal<NetData>.instance._userGuildData == null || 
					   Immortal<NetData>.instance._userGuildData.nGuildId <= 0 ||
					   Immortal<NetData>.instance._userGuildMemberData == null ||
					   Immortal<NetData>.instance._userGuildMemberData.ePosition != landario.GuildPositionType.Master)
					{
						UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(70437u).title, () => { /*OK*/ });
						return;
					}

					if(Immortal<NetData>.instance.GetItemCount(inData.ItemData.nItemId) <= 0)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70164u).title); // 보유갯수 부족 메세지.
						return;
					}

					UIMgr.Open("Administer/GuildNameChangePanel");
				}
				break;
            case eETC_Usable.PetItemScroll:
                {
                    sendProtocall_usePet(inData.ItemData);
                    break;
                }
            case eETC_Usable.QuestScroll:
                {
                    if (inData == null)
                        return;
                    else if (inData.ItemData != null && inData.ItemData.ItemTable != null && inData.ItemData.ItemTable.reqLevel > Immortal<NetData>.instance.MainUnit.nLv)
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70468u).title); //사용할수있는 레벨이 아닙니다.
                        return;
                    }

                    // A three-button popup shows the free and paid counts from
                    // _scrollQuestManager; each button opens its own confirm popup and then sends
                    // UseQuestScroll with that button's scroll type.
                    UIMgr.OpenPopupThreeBtn(Immortal<LowDataMgr>.instance.GetLocale(10020u).title,
                                            string.Format(Immortal<LowDataMgr>.instance.GetLocale(10024u).title, Immortal<NetData>.instance._scrollQuestManager.FreeCnt, Immortal<NetData>.instance._scrollQuestManager.PayCnt),
                    () =>
                    {//일일퀘스트 선택
                        {//팝업 생성
                            // Confirm popup for the daily quest; only its use button sends the
                            // request, and the other button does nothing.
                            UIMgr.OpenPopup(string.Empty,//팝업 내용
                            string.Format(Immortal<LowDataMgr>.instance.GetLocale(10026u).title, Immortal<LowDataMgr>.instance.GetLocale(10021u).title),
                            () =>
                            {//사용하기
                                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                                // The indicator stays up until the reply arrives, and the first
                                // line of the callback clears it.
                                Immortal<MClient>.instance.UseQuestScroll(inData.itemIdx, darkGame.QuestScrollType.A_FREE_QUTEST, (object message) =>
                                {
                                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                                    // On an error reply, a popup shows the mapped network error
                                    // and the rest of the callback is skipped.
                                    if (message is darkCommon.ResError)
                                    {
                                        UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage((message as darkCommon.ResError).eError), () => { }, null);
                                        return;
                                    }

                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(10028u).title,
                                                                                                    inData.strName, Immortal<LowDataMgr>.instance.GetLocale(10021u).title));

                                    // If the reply carries a quest id that NetData already knows,
                                    // the quest panel opens on that quest and this panel is
                                    // hidden; otherwise only the toast is shown.
                                    if (message is darkMessage.ResUseQuestScroll)
                                    {
                                        darkMessage.ResUseQuestScroll resUseQuest = (message as darkMessage.ResUseQuestScroll);
                                        if (resUseQuest != null)
                                        {
                                            NetData.QuestData newQuest = Immortal<NetData>.instance.GetQuestData(resUseQuest.nQuestId);
                                            if (newQuest != null)
                                            {
                                                QuestPanel questPanel = UIMgr.Open("Quest/QuestPanel").GetComponent<QuestPanel>();
                                                if (questPanel != null)
                                                {
                                                    questPanel.SetTab(newQuest.QuestId, newQuest.QuestType);
                                                }
                                                Hide();
                                            }
                                        }
                                    }
                                });
                            }, () => {}, Immortal<LowDataMgr>.instance.GetLocale(10012u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
                        }
                    },
                    ()=>
                    {//3일퀘스트 선택
                        {//팝업 생성
                            // Same flow as the daily branch, with the three-day scroll type and
                            // its own label.
                            UIMgr.OpenPopup(string.Empty,//팝업 내용
                            string.Format(Immortal<LowDataMgr>.instance.GetLocale(10026u).title, Immortal<LowDataMgr>.instance.GetLocale(10022u).title),
                            () =>
                            {//사용하기
                                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                                Immortal<MClient>.instance.UseQuestScroll(inData.itemIdx, darkGame.QuestScrollType.B_3DAY_QUEST, (object message) =>
                                {
                                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                                    if (message is darkCommon.ResError)
                                    {
                                        UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage((message as darkCommon.ResError).eError), () => { }, null);
                                        return;
                                    }

                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(10028u).title,
                                                                                                    inData.strName, Immortal<LowDataMgr>.instance.GetLocale(10022u).title));

                                    if (message is darkMessage.ResUseQuestScroll)
                                    {
                                        darkMessage.ResUseQuestScroll resUseQuest = (message as darkMessage.ResUseQuestScroll);
                                        if (resUseQuest != null)
                                        {
                                            NetData.QuestData newQuest = Immortal<NetData>.instance.GetQuestData(resUseQuest.nQuestId);
                                            if (newQuest != null)
                                            {
                                                QuestPanel questPanel = UIMgr.Open("Quest/QuestPanel").GetComponent<QuestPanel>();
                                                if (questPanel != null)
                                                {
                                                    questPanel.SetTab(newQuest.QuestId, newQuest.QuestType);
                                                }
                                                Hide();
                                            }
                                        }
                                    }
                                });
                            }, () => { }, Immortal<LowDataMgr>.instance.GetLocale(10012u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
                        }
                    },
                    ()=>
                    {//업적 선택
                        {//팝업 생성
                            // Same flow again, using the C_BILLING scroll type and the third
                            // label.
                            UIMgr.OpenPopup(string.Empty,//팝업 내용
                            string.Format(Immortal<LowDataMgr>.instance.GetLocale(10026u).title, Immortal<LowDataMgr>.instance.GetLocale(10023u).title),
                            () =>
                            {//사용하기
                                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                                Immortal<MClient>.instance.UseQuestScroll(inData.itemIdx, darkGame.QuestScrollType.C_BILLING, (object message) =>
                                {
                                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                                    if (message is darkCommon.ResError)
                                    {
                                        UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage((message as darkCommon.ResError).eError), () => { }, null);
                                        return;
                                    }

                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(10028u).title,
                                                                                                    inData.strName, Immortal<LowDataMgr>.instance.GetLocale(10023u).title));

                                    if (message is darkMessage.ResUseQuestScroll)
                                    {
                                        darkMessage.ResUseQuestScroll resUseQuest = (message as darkMessage.ResUseQuestScroll);
                                        if (resUseQuest != null)
                                        {
                                            NetData.QuestData newQuest = Immortal<NetData>.instance.GetQuestData(resUseQuest.nQuestId);
                                            if (newQuest != null)
                                            {
                                                QuestPanel questPanel = UIMgr.Open("Quest/QuestPanel").GetComponent<QuestPanel>();
                                                if (questPanel != null)
                                                {
                                                    questPanel.SetTab(newQuest.QuestId, newQuest.QuestType);
                                                }
                                                Hide();
                                            }
                                        }
                                    }
                                });
                            }, () => { }, Immortal<LowDataMgr>.instance.GetLocale(10012u).title, Immortal<LowDataMgr>.instance.GetLocale(70005u).title, false, true);
                        }
                    },
                    Immortal<LowDataMgr>.instance.GetLocale(10021u).title,
                    Immortal<LowDataMgr>.instance.GetLocale(10022u).title,
                    Immortal<LowDataMgr>.instance.GetLocale(10023u).title, true);
                }
                break;
        }
    }

    #region Potion
    
    /// <summary>
    /// Picks the visual effect for the potion group and returns silently for the two heal types
    /// when HP is already full. It then checks the cooldown and sends the request; the effect is
    /// spawned only after a successful reply.
    /// </summary>
    private void sendProtocall_usePotion(NetData.ItemData itemData)
    {
		string strEffName = string.Empty;
        switch ((eETC_Usable)itemData.ItemTable.itemGroup)
        {
            case eETC_Usable.HealPotion:
				{
					if( Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nCurrentHp >= Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nMaxHp )
					{
						return;
					}

					strEffName = "Fx_heal_01";
					break;
				}
			case eETC_Usable.SpeedPotion:
				{
					strEffName = "Fx_speedup_01";
					break;
				}
			case eETC_Usable.Alchemy_HealPotion:
				{
					if( Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nCurrentHp >= Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nMaxHp )
					{
						return;
					}

					strEffName = "Fx_potion_red_01";
				}break;
			case eETC_Usable.Alchemy_DefPotion:
				{
					strEffName = "Fx_potion_yellow_01";
				}
				break;
			case eETC_Usable.Alchemy_AttPotion:
				{
					strEffName = "Fx_potion_violet_01";
				}
				break;
			case eETC_Usable.Alchemy_AttHitPotion:
				{
					strEffName = "Fx_potion_green_01";
				}
				break;
			case eETC_Usable.Alchemy_MPTickPotion:
				{
					strEffName = "Fx_potion_blue_01";
				}
				break;
			default:
				{
					strEffName = "Fx_heal_01";
				}
				break;
        }
        // A zero count shows the shortage toast.
        if (itemData.GetItemCount == 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70163u).title);
        }
        
        // A potion still on cooldown gets a toast and no request.
        if (Immortal<NetData>.instance.UsePotionCoolTimeCheck(itemData.nItemId)==false)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("아직 사용할 수 없습니다.");
            return;
        }

        // Recorded in NetData before the server request goes out, so this step runs even if the
        // request later fails.
        Immortal<NetData>.instance.UsePotion(itemData.nItemId);

        // Both branches send the same request and handle the reply the same way; a change to one
        // has to be made in the other as well.
        if(G_GameInfo.GameMode == GAME_MODE.ARENA)
        {
            Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, itemData.nItemId, 0, 1, delegate(object message)
	        {
                if (message is ResError)
                {
                    return;
                }

                // ItemUpdate is fired before the effect spawns so that listeners refresh counts;
                // strEffName is captured from the switch above.
                Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
				Immortal<CharacterMgr>.instance.Leader.SpawnEffect(strEffName, Immortal<CharacterMgr>.instance.Leader.cachedTransform, delegate(Transform effect)
				                                                   	{
				// For item groups below 51 the effect is moved to the leader's collider center;
				// other groups keep the position they spawned at.
				if( itemData.ItemTable.itemGroup < 51 )
				{
	                effect.transform.localPosition = Immortal<CharacterMgr>.instance.Leader._BoxCollider.center;
				}
			});
	        });
        }
        else
        {
            Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, itemData.nItemId, 0, 1, delegate(object message)
	        {
		        if (message is ResError)
		        {
			        return;
		        }

                Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
		        Immortal<CharacterMgr>.instance.Leader.SpawnEffect(strEffName, Immortal<CharacterMgr>.instance.Leader.cachedTransform, delegate(Transform effect)
		        {
					if( itemData.ItemTable.itemGroup < 51 ) 
					{
						effect.transform.localPosition = Immortal<CharacterMgr>.instance.Leader._BoxCollider.center;
					}
		        });
	        });
        }
    }

    #endregion

    #region PetItem
    /// <summary>
    /// 펫 동물 아이템 사용
    /// </summary>
    /// <param name="itemData"></param>
    private void sendProtocall_usePet(NetData.ItemData itemData)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.UsePetItem(itemData.nItemId, delegate(object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is ResError)
            {
                string error = UIHelper.GetNetErrorMessage((message as ResError).eError);
                UIMgr.OpenPopup(string.Empty, error, () => { }, null);
                return;
            }

            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60149u).title);
        });
    }
    #endregion

    #region ticket

    /// <summary>
    /// 티켓으로 구서 권한을 사용하기
    /// </summary>
    /// <param name="go"></param>
    private void UseTicketItem(GameObject go)
    {
        if (Immortal<NetData>.instance.GetItemCount(nUseTicketItemIdx) == 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70164u).title);
            // If the ticket count is zero, the panel is shown again when it was hidden for the
            // gacha panel, so the toast does not leave the screen empty.
            if (!this.gameObject.activeSelf)
            {
                Show();
            }
            return;
        }

        // Searches store category 2 for the first entry that passes the class check and whose
        // costLink equals the ticket index; if nothing matches, no request is sent.
        List<StoreLowData.DataInfo> listStoreInfo = Immortal<LowDataMgr>.instance.GetStoreByCategory(2);
        for (int i = 0; i < listStoreInfo.Count; i++)
        {
            if (UIHelper.ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, listStoreInfo[i].classType, true) &&
                listStoreInfo[i].costLink == nUseTicketItemIdx)
            {
                sendProtocall_BuyStoreItem(listStoreInfo[i]);
                break;
            }
        }
    }

    #endregion

    #region Gacha
    /// <summary>
    /// 티켓으로 뽑기를 뽑는 프로토콜
    /// </summary>
    /// <param name="storeItem"></param>
    private void sendProtocall_BuyStoreItem(StoreLowData.DataInfo storeItem)
    {
        if (storeItem == null)
        {
            return;
        }
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.BuyStoreItem(storeItem.storeId, 1, delegate(object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (storeItem == null)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel("정상적으로 구매 되었습니다");
            }
            else if (message is ResError)
            {
                // Error popup made of a localized prefix plus the error enum's name.
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(60114u).title + " : " + (message as ResError).eError.ToString(), () => { });
            }
            else if (storeItem.groupTab == 2004)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60115u).title);
            }
            else if (storeItem.groupTab == 2001)//일반상점의 뽑기
            {
                if (storeItem.sellType == 104)
                {
                    UIMgr.OpenPopupRewardItem("보상", string.Empty);
                }
                else if (Immortal<NetData>.instance._gachaDataList != null && Immortal<NetData>.instance._gachaDataList.Count > 0)
                {
                    Hide();
                    // The gacha panel receives the store entry, UseTicketItem for another draw,
                    // and a close action that shows this panel again if it is hidden.
                    UIMgr.Open("ItemGachaPanel", storeItem, new System.Action<GameObject>(UseTicketItem), new System.Action(() => 
                    {
                        if (!this.gameObject.activeSelf)
                        {
                            Show();
                        }
                    }), false);
                }
            }
            else if (storeItem.groupTab == 3001)//프리미엄 상점의 뽑기
            {
                // In this group only sellType 101 with gacha results opens the gacha panel; every
                // other case falls back to the toast.
                if (storeItem.sellType == 101 &&
                     Immortal<NetData>.instance._gachaDataList != null && Immortal<NetData>.instance._gachaDataList.Count > 0)
                {
                    Hide();
                    UIMgr.Open("ItemGachaPanel", storeItem, new System.Action<GameObject>(UseTicketItem), new System.Action(() =>
                    {
                        // Unity's overloaded null comparison makes this false once the panel has
                        // been destroyed, so Show is not called on a destroyed panel.
                        if (this != null && !this.gameObject.activeSelf)
                        {
                            Show();
                        }
                    }), false);
                }
                else
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60115u).title);
                }
            }
            else if (storeItem.groupTab == 3002)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(60115u).title);
            }
            else
            {
                // Any other group opens the received-items list; if the reply has no item list,
                // that panel is closed again.
                darkMessage.ResBuyStoreItem BuyMsg = message as darkMessage.ResBuyStoreItem;
                RecvItemListPanel panel = UIMgr.Open("RecvItemList/RecvItemListPanel", Immortal<LowDataMgr>.instance.GetLocale(60122u).title,
                    Immortal<LowDataMgr>.instance.GetLocale(60123u).title).GetComponent<RecvItemListPanel>();

                if (panel != null && BuyMsg != null && BuyMsg.listItem != null)
                {
                    panel.SetDataList(BuyMsg.listItem);
                }
                else if (panel != null)
                {
                    panel.Close();
                }
            }
        });
    }
    #endregion

    #region EllaBless

	/// <summary>
	/// Sends one use of the item; optionGroup is accepted but not passed on. The reply shows an
	/// error popup with the enum name or a success toast.
	/// </summary>
	private void sendProtocall_useEllaBless(uint nItemIdx, UInt16 optionGroup)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.UseEllaBlessItem(nItemIdx, 1, delegate(object message)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is ResError)
            {
                UIMgr.OpenPopup(string.Empty, "아이템 사용 실패 : " + (message as ResError).eError.ToString(), () => { });
                return;
            }

			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70098u).title);
        });
    }
    #endregion
    #endregion

    #region callbackMount
	/// <summary>
	/// Event listener for "RefreshEquipWithInven"; the payload is unboxed as int before the cast,
	/// so senders must pass a boxed int or an int-based enum.
	/// </summary>
	public void RefreshEquipWithInven( object obj ) // 이벤트 리스너.
	{
		eEquipMountSlot slot = (eEquipMountSlot)(int)obj;

		callbackRefreshMount(slot);
	}

    /// <summary>
    /// The user-info side (equipment, stats, details) is refreshed only on the Inventory tab, after
    /// closing any floating panels; the inventory list is rebuilt on every tab.
    /// </summary>
    public void callbackRefreshMount(eEquipMountSlot eMountSlot)
    {
        if (m_eSelectTabIdx == AdministerMainTab.Inventory)
        {
            if (ItemDetailPanel != null)
            {
                ItemDetailPanel.Close();
            }

            if (miniInvenPanel != null)
            {
                miniInvenPanel.Close();
            }

            // Empty, an unequip's slot, and Weapon refresh every slot. The other slots refresh
            // only their own.
            bool bEquipTabClick = (eMountSlot == eEquipMountSlot.Empty || eMountSlot == eEquipMountSlot.Weapon)
                                    ? true : false;
            userinfoPanel.setEquipInfo(bEquipTabClick, eMountSlot);
            userinfoPanel.setUserInfo(true);
            userinfoPanel.setDetailInfo(true);
        }

        inventoryPanel.initInventoryList();
    }

    /// <summary>
    /// 인벤토리 리프레시
    /// </summary>
    /// <param name="listIuid">인벤에 슬롯으로 바꿀 데이터</param>
    public void InventoryRefresh(List<UInt64> listIuid = null)
    {
        inventoryPanel.initInventoryList(listIuid);
    }
    #endregion

    #region callback_EquipDetailInfo
    /// <summary>
    /// 악세서리 슬롯 선택하기
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="eAccSlotType"></param>
	public void selectAccSlot(Action<eEquipMountSlot> callback, eEquipSlotType eAccSlotType)
	{
        if (ItemDetailPanel != null)
        {
            ItemDetailPanel.Close();
        }

        if (miniInvenPanel != null)
        {
            miniInvenPanel.Close();
        }

		userinfoPanel.ActiveSelectAccSlotPanel(callback, eAccSlotType);
	}

    #endregion

    #region  Inventory Event Refresh info
    /// <summary>
    /// 인벤토리에 데이터를 추가하기 좋은 함수
    /// </summary>
    /// <param name="listSlotInData"></param>
    /// <returns></returns>
    public List<InventorySlotInData> selectDataList( List<InventorySlotInData> listSlotInData )
    {
        // 데이터 추가
        if (listSlotInData == null || listSlotInData.Count <= 0)
        {
            return listSlotInData;
        }

        switch (m_eSelectTabIdx)
        {
            case AdministerMainTab.Enchant:
                {
                    listSlotInData = enchantPanel.AddEnchantItem(listSlotInData, true);
                    break;
                }
            case AdministerMainTab.Extraction:
                {
                    listSlotInData = extractionPanel.AddExtractionItem(listSlotInData, true);
                    break;
                }
            case AdministerMainTab.Sell:
                {
                    listSlotInData = sellpanel.AddSellItem(listSlotInData, true);
                    break;
                }
        }

        return listSlotInData;
    }

    /// <summary>
    /// 매인 탭 강제이동
    /// </summary>
    /// <param name="eTab"></param>
    /// <param name="eInvenTab"></param>
    public void DirectMainTabChange(AdministerMainTab eTab, eInvenTabType eInvenTab)
    {
        StartCoroutine(_DirectMainTabChange(eTab, eInvenTab));
    }

    /// <summary>
    /// Waits two frames before switching, then looks up inventoryPanel if it is still null, because
    /// this path does not go through LateInit.
    /// </summary>
    private IEnumerator _DirectMainTabChange(AdministerMainTab eTab, eInvenTabType eInvenTab)
    {
        yield return null;

        yield return null;

        if (inventoryPanel == null)
        {
            inventoryPanel = m_InfoGroup[(int)InfoGroup.Inventory].GetComponent<Administer_Inventory>();
        }

        if (m_eSelectTabIdx != eTab)
        {
            SetMainTab(eTab);
        }

        // The inventory sub-tab is changed even when the main tab was already eTab.
        inventoryPanel.changeInvenTab(eInvenTab);
    }
	
	/// <summary>
	/// 매인탭과 스킬창에 강제이동으로 강제 이동
	/// </summary>
	/// <param name="eTab"></param>
	/// <param name="eSkillTab"></param>
	public void DirectmainTabChange(AdministerMainTab eTab, Administer_Skill.eSkillTabType eSkillTab = Administer_Skill.eSkillTabType.Skill)
	{
		if (m_eSelectTabIdx != eTab)
		{
			SetMainTab(eTab);
		}

		if(skillPanel == null)
		{
			skillPanel = m_InfoGroup[(int)InfoGroup.Skill].GetComponent<Administer_Skill>();
		}

		skillPanel.changeTab(eSkillTab);
	}

    /// <summary>
    /// 인벤, 분해 : 인벤 강제이동과 해당 슬롯 데이터 추가
    /// </summary>
    /// <param name="eTab"></param>
    /// <param name="inData"></param>
    public void DirectMainTabChange( AdministerMainTab eTab, InventorySlotInData inData = null )
    {
        if (m_eSelectTabIdx != eTab)
        {
            SetMainTab(eTab);
        }
        
        bool bAdded = false;

        if (inData != null)
        {
            // Switches on m_eSelectTabIdx after SetMainTab, so the case reflects the tab that is
            // actually selected.
            switch (m_eSelectTabIdx)
            {
                case AdministerMainTab.Enchant:
                    {
                        // Enchant needs equipment data; without it the method returns after the
                        // tab switch and adds nothing.
                        if (inData.EquipData == null)
                        {
                            return;
                        }

                        // The inventory is moved to the sub-tab matching the item's equip group
                        // before the add, so its slot is on screen when it gets marked.
                        if (inData.EquipData.EquipGroup == eEquipGroupType.Weapon)
                        {
                            inventoryPanel.changeInvenTab(eInvenTabType.Weapon);
                        }
                        else if (inData.EquipData.EquipGroup == eEquipGroupType.Armor)
                        {
                            inventoryPanel.changeInvenTab(eInvenTabType.Armor);
                        }
                        else if (inData.EquipData.EquipGroup == eEquipGroupType.Accessories)
                        {
                            inventoryPanel.changeInvenTab(eInvenTabType.Accessories);
                        }

                        bAdded = false;
                        bAdded = enchantPanel.AddEnchantItem(inData, true);
                        // The mark follows the add result, so a rejected item stays unmarked.
                        inventoryPanel.SetInvenSlotSelect_Equip( inData.Iuid, bAdded);

                        break;
                    }
                case AdministerMainTab.Extraction:
                    {
                        bAdded = false;
                        bAdded = extractionPanel.AddExtractionItem(inData, true);
                        inventoryPanel.SetInvenSlotSelect_Equip( inData.Iuid, bAdded);
                        break;
                    }
                case AdministerMainTab.Sell:
                    {
                        // Sell takes a count, so the quantity popup decides the outcome through
                        // callbackAddSellItem or callbackCancelSellItem.
                        GameObject panel = UIMgr.OpenItemDevidePopup(callbackAddSellItem, callbackCancelSellItem, inData,
                                                              true, "수량 선택", Immortal<LowDataMgr>.instance.GetLocale(70004u).title,
                                                              Immortal<LowDataMgr>.instance.GetLocale(70012u).title);
                        if (panel != null)
                        {
                            ItemDevidePanel itemDevidePanel = panel.GetComponent<ItemDevidePanel>();
                            itemDevidePanel.SetPanelType(ItemDevidePanel.PanelType.Sell);
                        }
                        break;
                    }
            }
        }
    }
    #endregion

    #region Store

	/// <summary>
	/// Both store shortcuts hide this panel before opening the store; storeId 0 is passed straight
	/// through to OpenStoreNormal.
	/// </summary>
	public void MovetoNormalStore( eNorStoreType eTab, uint storeId = 0 )
	{
		Hide();
		UIMgr.OpenStoreNormal( eTab, storeId );
	}

	public void MovetoPremiumStore( ePreStoreType eTab )
	{
		Hide();
		UIMgr.OpenStorePremium( eTab );
	}

    #endregion

    #region Slot Event;

    #region Inventory
    /// <summary>
    /// 인벤토리의 아이템슬롯 각 탭에서 클릭했을때 처리됩니다 
    /// </summary>
    /// <param name="go"></param>
    public void InvenSlotOnclick(GameObject go)
    {
        InventorySlot Comp = go.GetComponent<InventorySlot>();
        if (Comp == null)
            return;

        bool ret = false;

        switch (m_eSelectTabIdx)
        {
            case AdministerMainTab.Inventory:
                {
					inventoryPanel.SetInvenDetailPanel( Comp );
                    break;
                }
            case AdministerMainTab.Enchant:
                {
                    if (Comp.isSelected)
                    {
                        // Locked items at enchant level 6 or higher are refused with a toast and
                        // unmarked.
                        if (Comp.InData.EquipData.nEnchant >= 6 && Comp.InData.EquipData.isLock)
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352u).title);
                            inventoryPanel.SetInvenSlotSelect_Equip(Comp.InData.Iuid, false);
                            return;
                        }

                        ret = false;
                        ret = enchantPanel.AddEnchantItem(Comp.InData, true);
                        // A failed add, for example when the enchant list refuses the item, shows
                        // a toast and clears the mark that the tap set.
                        if (ret == false)
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70355u).title);
                            inventoryPanel.SetInvenSlotSelect_Equip(Comp.InData.Iuid, false);
                        }
                    }
                    else
                    {
                        enchantPanel.DeleteEnchantItem(Comp.InData);
                    }
                    break;
                }
            case AdministerMainTab.Extraction:
                {
					// Equipped items (eSlot not Empty) are refused before the selected state is
					// checked, so they are unmarked on any tap.
					if( Comp.InData.EquipData.eSlot != eEquipMountSlot.Empty )
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel( Immortal<LowDataMgr>.instance.GetLocale(20001u).title );
						inventoryPanel.SetInvenSlotSelect_Equip( Comp.InData.Iuid, false );
						return;
					}

                    if (Comp.isSelected)
                    {
                        // Unlike Enchant, extraction refuses every locked item, at any enchant
                        // level.
                        if (Comp.InData.EquipData.isLock)
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70352u).title);
                            inventoryPanel.SetInvenSlotSelect_Equip(Comp.InData.Iuid, false);
                            return;
                        }

                        ret = false;
                        ret = extractionPanel.AddExtractionItem(Comp.InData, true);
                        if (ret == false)
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70355u).title);
                            inventoryPanel.SetInvenSlotSelect_Equip(Comp.InData.Iuid, ret);
                        }
                    }
                    else
                    {
                        extractionPanel.DeleteExtractionItem(Comp.InData);
                    }
                    break;
                }
            case AdministerMainTab.Sell:
                {
                    if (Comp.isSelected)
                    {
                        // Selecting only opens the quantity popup; the item joins the sell list
                        // only when the popup's add callback accepts it.
                        GameObject panel = UIMgr.OpenItemDevidePopup(callbackAddSellItem, callbackCancelSellItem, Comp.InData,
                                                              true, "수량 선택", Immortal<LowDataMgr>.instance.GetLocale(70004u).title,
                                                              Immortal<LowDataMgr>.instance.GetLocale(70012u).title);

                        if (panel != null)
                        {
                            ItemDevidePanel itemDevidePanel = panel.GetComponent<ItemDevidePanel>();
                            itemDevidePanel.SetPanelType(ItemDevidePanel.PanelType.Sell);
                        }
                    }
                    else
                    {
                        sellpanel.DeleteSellItem(Comp.InData);
                    }
                    break;
                }
            case AdministerMainTab.Store:
            case AdministerMainTab.Asset:
            default:
                break;
        }
    }

    public void InvenSlotLongTouchStart(GameObject go)
	{
        InventorySlot Comp = go.GetComponent<InventorySlot>();

		switch( m_eSelectTabIdx )
		{
			case AdministerMainTab.Enchant:
			case AdministerMainTab.Extraction:
			case AdministerMainTab.Sell:
				break;
			default:
				break;
		}
	}

    public void InvenSlotLongTouchEnd(GameObject go)
    {
    }
    #endregion

    #region MiniInventory
    /// <summary>
    /// nCnt is ignored; the chosen mini-inventory item opens in the inventory detail view.
    /// </summary>
    public void MiniInvenSlotOnClick( InventorySlotInData inData, int nCnt )
    {
        inventoryPanel.SetInvenDetailPanel(inData);
    }

    #endregion

    #region Equip
    /// <summary>
    /// Handles a tap on an equip slot, with the slot read from the button's UIParameter. Costume
    /// opens its own panel when allowed, an occupied slot opens the detail panel, and an empty slot
    /// opens a mini inventory of items that fit it.
    /// </summary>
    public void EquipSlotOnclick(GameObject go)
    {
        InventorySlot Comp = go.GetComponent<InventorySlot>();
        eEquipMountSlot eSlot = (eEquipMountSlot)UIParameter.Get(go).intValue;

        if (eSlot == eEquipMountSlot.Costume)
        {
			// Without AdultVersion the costume slot only shows a toast.
			if (!GameDefine.AdultVersion)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70351u).title);
				return;
			}
            Hide();
            UIMgr.Open("Costume/CostumePanel");
		}
		else if( Comp != null && Comp.InData != null )
		{
            SetLeftDetailPanel(go);
        }
        else
        {
			// Turns the mount slot into an equip slot type and group; the group picks the mini
			// inventory's sub-tab, and nSlot limits the listed items.
			eEquipSlotType nSlot = UIMgr.getEquipAbleSlotType( eSlot );
			eEquipGroupType group = UIMgr.EquipGroup( nSlot );
            
			// The filter values are passed through as they stand; MiniInvenSlotOnClick receives
			// the item the user picks.
			miniInvenPanel = UIMgr.Open("MiniInventory/MiniInventoryPanel", eInventoryFilter.Equip_isNotEqualSlotType).GetComponent<MiniInventoryPanel>();
            miniInvenPanel.setFilter(1075201, 0u);
            miniInvenPanel.setCallback(MiniInvenSlotOnClick);

            if (group == eEquipGroupType.Armor ||
                group == eEquipGroupType.Weapon)
            {
                miniInvenPanel.SetInvenTabType( eInvenTabType.Equip );
            }
            else if(group == eEquipGroupType.Accessories)
            {
                miniInvenPanel.SetInvenTabType( eInvenTabType.Accessories );
            }
            int nCount = miniInvenPanel.initInventoryList(null, nSlot);
            // If no item fits the slot, a toast is shown and the mini inventory is closed right
            // away.
            if (nCount <= 0)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70020u).title);
                miniInvenPanel.Close();
            }
        }
    }

    public void EquipSlotLongTouchStart(GameObject go)
    {
    }

    public void EquipSlotLongTouchEnd(GameObject go)
    {
    }
    #endregion

    #region Enchant
	/// <summary>
	/// Tapping an item in the enchant list clears its inventory mark by Iuid; this method makes no
	/// direct change to the enchant list.
	/// </summary>
	public void EnchantItemSlotOnclick(GameObject go)
	{
        InventorySlot Comp = go.GetComponent<InventorySlot>();
        if (Comp != null && Comp.InData != null && Comp.InData.EquipData != null)
		{
			inventoryPanel.SetInvenSlotSelect_Equip( Comp.InData.Iuid, false );
		}
    }

    /// <summary>
    /// A long press on an enchant, extraction or sell list item opens the detail panel for that
    /// slot.
    /// </summary>
    public void EnchantItemSlotLongTouchStart(GameObject go)
	{
        SetLeftDetailPanel(go);
    }

    public void EnchantItemSlotLongTouchEnd(GameObject go)
    {
    }
    #endregion

    #region Extraction
    // 분해 아이템 슬롯 클릭
    public void ExtractionItemSlotOnclick(GameObject go)
    {
        // Same as the enchant handler: the slot's inventory mark is cleared by Iuid.
        InventorySlot Comp = go.GetComponent<InventorySlot>();
        if (Comp != null && Comp.InData != null && Comp.InData.EquipData != null)
        {
            inventoryPanel.SetInvenSlotSelect_Equip( Comp.InData.Iuid, false );
        }
    }

    public void ExtractionItemSlotLongTouchStart(GameObject go)
    {
        SetLeftDetailPanel(go);
    }

    public void ExtractionItemSlotLongTouchEnd(GameObject go)
    {
    }
    #endregion

    #region Sell
    // 판매 아이템 슬롯 클릭
    public void SellItemSlotOnclick(GameObject go)
    {
        // Sell list items are marked by itemIdx, while enchant and extraction items are marked by
        // Iuid.
        InventorySlot Comp = go.GetComponent<InventorySlot>();
        if (Comp != null && Comp.InData != null && Comp.InData.ItemData != null)
        {
            inventoryPanel.SetInvenSlotSelect_Item(Comp.InData.itemIdx, false);
        }
    }

    public void SellItemSlotLongTouchStart(GameObject go)
    {
        SetLeftDetailPanel(go);
    }

    public void SellItemSlotLongTouchEnd(GameObject go)
    {
    }
    #endregion

    #endregion  Slot Event
}
