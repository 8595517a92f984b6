/*
 * Drives a character info panel: the main unit's class, name, guild, PvP rank, level, experience
 * and stats, a grid of equipment slots, a sliding detail-stat panel and a picker for ring or
 * earring slots. Awake adds the unit model board, Start builds the equipment slots, detail labels
 * and picker, and OnEnable/OnDisable subscribe the refresh handlers to EventListner events.
 * Displayed data is read from the NetData and LowDataMgr singletons, and net_MainUnitData is
 * cached by refreshAllInfo. The PVE/PVP toggle in _eStatusType chooses which entry of
 * _CharStatInfo every stat label shows. Equipment slot index i always stands for mount slot i + 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Administer_UserInfo : MonoBehaviour 
{
    public AdministerPanel parentPanel;
    public UILabel label_AtkTitle;
    public UILabel label_DefTitle;
    public UILabel label_HpTitle;
    public UILabel label_MpTitle;
    public UILabel label_ExpTitle;
    public UILabel label_pvpGrade;
    public UILabel label_Lv;
    public UILabel label_Name;
    public UILabel label_GuildName;
    public UILabel label_Atk;
    public UILabel label_Def;
    public UILabel label_Hp;
    public UILabel label_Mp;
    public UILabel label_CurExp;
    public UILabel ClassNameLbl;
    public UISprite spr_pvpGrade;
    public UISprite ClassIcon;
    public UISlider slider_Exp;
    public GameObject[] goEquipSlot;
    public TweenAlpha[] goEquipSlotEff;
    public GameObject exampleInventorySlotPref;
    /// <summary>
    /// One InventorySlot per goEquipSlot entry, created in initEquipSlot; index i holds mount slot
    /// i + 1, so setEquipInfo reaches a slot through (int)eSlot - 1.
    /// </summary>
    InventorySlot[] EquipInInvenSlot;
    public GameObject go_CostumeMask;
    public UILabel label_CostumeBtn;
    UIUnitBoard uiUnitBoard;

    public GameObject detailInfoPanel;
    /// <summary>
    /// Tracks whether the detail panel is open; setDetailPanel compares against it and returns
    /// early when nothing would change.
    /// </summary>
    bool isActiveDetailPanel;

    /// <summary>
    /// Indexed by DetailStatusType; an entry stays null when detailInfoPanel has no matching
    /// "status_{n}" child.
    /// </summary>
    UILabel[] label_DetailTitle;
    UILabel[] label_DetailValue;

    // Left Panel Tween
    public TweenPosition detailTweenPosition;
    public GameObject DetailBtnIcon;
    public GameObject btn_Detail;
    public GameObject btn_StatusTypeChange;

    public UISprite sprTopBG;                  // 상단 반투명 투명도 조절이미지
    public UISprite spr_StatusType;             // pve, pvp 표시

    /// <summary>
    /// Each member's integer value is both the index into the detail label arrays and the n in the
    /// "status_{n}" child name, so the order must match the scene; Max is the array length.
    /// </summary>
    public enum DetailStatusType
    {
        Str,
        Dex,
        Int,
        Wis,
        Con,
        Attack,
        Deffence,
        Hp,
        Mp,

        HPTick,
        MPTick,
        AtkAdd,
        Hit,
        magicAttack,
        magicDefense,
        decDamage,
        potionRecover,
        holyAttack,
        holyDefense,
        grassDefense,
        poisonDefense,
        waterDefense,
        groundDefense,
        fireDefense,
        stunResist,
        Max,
    }

    /// <summary>
    /// Cached by refreshAllInfo and filled lazily by setStatusInfo, then read by setUserInfo,
    /// setExp and setDetailInfo.
    /// </summary>
    NetData.UnitData net_MainUnitData = null;
    NetData.AccountInfo net_Accountinfo = null;
    /// <summary>
    /// Key into _CharStatInfo that selects whether the PVE or the PVP stat set is shown;
    /// onclick_ChangestatusType flips it.
    /// </summary>
    eStatusType _eStatusType = eStatusType.PVE;

    // Select Accessary Panel
    public GameObject goSelectAccPanel;
    public GameObject goSelectAccRingGroup;
    public GameObject goSelectAccEarringGroup;
    /// <summary>
    /// Picker buttons filled in initSelectAccPanel; each child carries the mount slot value it
    /// hands back to slotSelectCallBack.
    /// </summary>
    GameObject[] goSelectAccRing;
    GameObject[] goSelectAccEaring;

    /// <summary>
    /// Set by ActiveSelectAccSlotPanel and called once per pick in onclickSlotSelect with the
    /// chosen mount slot.
    /// </summary>
    Action<eEquipMountSlot> slotSelectCallBack;

    /// <summary>
    /// Icon scale given to every InventorySlot.SetData call made by this panel.
    /// </summary>
    float fEquipIconScale = 0.9f;
    //--------------------------------------------------------------------------
    // Interface
    //--------------------------------------------------------------------------
    #region Interface
    void Awake()
    {
        // The detail button toggles the slide-out panel, and the status button switches between
        // PVE and PVP stats.
        UIEventListener.Get(btn_Detail).onClick                = callbackDetailBtn;
        UIEventListener.Get(btn_StatusTypeChange).onClick      = onclick_ChangestatusType;

        // The board is loaded from Resources once and parented under this panel; setCharAlign puts
        // the character on the left.
        if (uiUnitBoard == null)
        {
            uiUnitBoard = (Instantiate(Resources.Load("UI/UIUnitBoard/UIUnitBoard")) as GameObject).GetComponent<UIUnitBoard>();
            uiUnitBoard.transform.parent = transform;
            uiUnitBoard.transform.localScale = Vector3.one;
            uiUnitBoard.transform.localPosition = new Vector3(314f, 35, 50);
            uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Left, true);
        }

        // The costume mask starts out visible; LeftSlotAddSprite hides it again unless no costume
        // is equipped and none is owned.
        go_CostumeMask.SetActive(true);
        label_CostumeBtn.text = Immortal<LowDataMgr>.instance.GetLocale(70170).title;
    }

    void Start()
    {
        // The tween is reset first so the detail panel starts closed before the labels and slots
        // are filled in.
        initDetailPanelTween();

        initEquipSlot();
        initDetaillabels();

        initSelectAccPanel();

        // Unity runs OnEnable before Start, so the refreshAllInfo call made there finds the slot
        // and label arrays still null, and setEquipInfo and setDetailInfo return early; this call
        // fills them once the arrays exist.
        refreshAllInfo();
        
        LeftSlotAddSprite();
    }

    void OnEnable()
    {
        // Every handler registered here is removed in OnDisable under the same event name, so a
        // disabled panel receives no refreshes.
        Singleton<EventListner>.instance.RegisterListner("refreshUserinfo", refreshUserinfo);
        Singleton<EventListner>.instance.RegisterListner("refreshEXP", refreshEXP);
        Singleton<EventListner>.instance.RegisterListner("refreshUserStatus", refreshStatusInfo);
        Singleton<EventListner>.instance.RegisterListner("UpdateChampionsBridgeRank", UpdateChampionsBridgeRank);
        Singleton<EventListner>.instance.RegisterListner("RefreshEuipSlot", RefreshEuipSlot);
        Singleton<EventListner>.instance.RegisterListner("GuildNameChange", GuildNameChange);
        refreshAllInfo();
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("refreshUserinfo", refreshUserinfo);
        Singleton<EventListner>.instance.RemoveEvent("refreshEXP", refreshEXP);
        Singleton<EventListner>.instance.RemoveEvent("refreshUserStatus", refreshStatusInfo);
        Singleton<EventListner>.instance.RemoveEvent("UpdateChampionsBridgeRank", UpdateChampionsBridgeRank);
        Singleton<EventListner>.instance.RemoveEvent("RefreshEuipSlot", RefreshEuipSlot);
        Singleton<EventListner>.instance.RemoveEvent("GuildNameChange", GuildNameChange);
    }

    void refreshUserinfo(System.Object obj)
    {
        refreshAllInfo();

        LeftSlotAddSprite();
    }

    void refreshEXP(System.Object obj)
    {
        setExp();
    }

    void refreshStatusInfo(System.Object obj)
    {
        // Refreshes only values: title labels, class icon and name keep their text.
        setStatusInfo(true);
    }

    void UpdateChampionsBridgeRank(System.Object obj)
    {
        // Same rank label and icon logic as in setUserInfo, run when only the rank changed.
        label_pvpGrade.text = UIHelper.GetChampionBridgeRankName(Immortal<NetData>.instance.nChampionBridgeRankId);
        string tempstr = UIHelper.GetChampionBridgeIconName(Immortal<NetData>.instance.nChampionBridgeRankId);

        // With no icon name for the rank the sprite is hidden; otherwise it is resized to its
        // native pixels and then scaled to 0.7.
        if (string.IsNullOrEmpty(tempstr))
        {
            spr_pvpGrade.gameObject.SetActive(false);
        }
        else
        {
            spr_pvpGrade.gameObject.SetActive(true);
            spr_pvpGrade.spriteName = tempstr;
            spr_pvpGrade.MakePixelPerfect();
            spr_pvpGrade.transform.localScale = Vector3.one * 0.7f;
        }
    }

    #endregion

    // =========================================================================
    // Select Accessary Panel
    // - 귀걸이, 반지 착용시 빈 부위 중 선택해 줄 수 있는 판낼 함수
    // =========================================================================
    void initSelectAccPanel()
    {
        // Ring buttons map to mount slot 10 + child index, so the second child returns slot 11;
        // earring buttons below start at 15.
        int nCnt = goSelectAccRingGroup.transform.childCount;
        goSelectAccRing = new GameObject[nCnt];
        for (int i = 0; i < goSelectAccRing.Length; i++)
        {
            goSelectAccRing[i]          = goSelectAccRingGroup.transform.GetChild(i).gameObject;
            UIParameter.Get(goSelectAccRing[i]).intValue    = 10 + i;
            UIEventListener.Get(goSelectAccRing[i]).onClick = onclickSlotSelect;
        }

        nCnt = goSelectAccEarringGroup.transform.childCount;
        goSelectAccEaring = new GameObject[nCnt];
        for (int i = 0; i < goSelectAccEaring.Length; i++)
        {
            goSelectAccEaring[i]          = goSelectAccEarringGroup.transform.GetChild(i).gameObject;
            UIParameter.Get(goSelectAccEaring[i]).intValue    = 15 + i;
            UIEventListener.Get(goSelectAccEaring[i]).onClick = onclickSlotSelect;
        }

        // The picker stays hidden until ActiveSelectAccSlotPanel opens it.
        goSelectAccPanel.SetActive(false);
    }

    /// <summary>
    /// Stores the callback, closes the detail panel so it does not cover the picker, and shows only
    /// the group for the slot type; for a type other than Ring or Earring both groups keep their
    /// last active state.
    /// </summary>
    public void ActiveSelectAccSlotPanel(Action<eEquipMountSlot> callback, eEquipSlotType eAccSlotType)
    {
        slotSelectCallBack = callback;
        setDetailPanel(false);
        goSelectAccPanel.gameObject.SetActive(true);

        if (eAccSlotType == eEquipSlotType.Ring)
        {
            goSelectAccRingGroup.SetActive(true);
            goSelectAccEarringGroup.SetActive(false);
        }
        else if (eAccSlotType == eEquipSlotType.Earring)
        {
            goSelectAccRingGroup.SetActive(false);
            goSelectAccEarringGroup.SetActive(true);
        }
    }

    void onclickSlotSelect(GameObject go)
    {
        UIParameter param = UIParameter.Get(go);

        // The picker closes before the callback runs, so it is already hidden if the callback
        // opens other UI.
        goSelectAccPanel.SetActive(false);

        if (slotSelectCallBack != null)
        {
            slotSelectCallBack((eEquipMountSlot)param.intValue);
        }
    }

    // =========================================================================
    // DeatilPanel 관련 함수
    // =========================================================================
    void initDetaillabels()
    {
        Transform curTransform = null;
        label_DetailTitle = new UILabel[(int)DetailStatusType.Max];
        label_DetailValue = new UILabel[(int)DetailStatusType.Max];
        for (int i = 0; i < (int)DetailStatusType.Max; i ++)
        {
            // Looks up child "status_0" through "status_{Max-1}"; a missing child is skipped
            // rather than treated as an error.
            curTransform = detailInfoPanel.transform.FindChild(string.Format("status_{0}", i));
            if (curTransform != null)
            {
                label_DetailTitle[i] = curTransform.FindChild("Title").GetComponent<UILabel>();
                label_DetailValue[i] = curTransform.FindChild("Value").GetComponent<UILabel>();
            }
        }
    }

    void initDetailPanelTween()
    {
        // Clearing onFinished and resetting puts the tween at its start with no leftover
        // callbacks.
        detailTweenPosition.onFinished.Clear();
        detailTweenPosition.ResetToBeginning();
        // Setting the flag to true first gets past the equality guard in setDetailPanel, so the
        // closing branch really runs and sets the closed alpha and icon rotation.
        isActiveDetailPanel = true;
        setDetailPanel(false);
    }


    public void callbackDetailBtn(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_slide", "UI", 1);

        setDetailPanel(!isActiveDetailPanel);
    }

    /// <summary>
    /// Opening plays the tween forward, makes the top background fully opaque and leaves the button
    /// icon unrotated; closing reverses the tween, dims the background and turns the icon 180
    /// degrees.
    /// </summary>
    void setDetailPanel(bool bActive)
    {
        if (isActiveDetailPanel == bActive)     return;
        
        if(bActive)
        {
            detailTweenPosition.PlayForward();
            sprTopBG.alpha = 1f;
            DetailBtnIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            detailTweenPosition.PlayReverse();
            sprTopBG.alpha = 0.67058823529411764705882352941176f;
            DetailBtnIcon.transform.localRotation = Quaternion.Euler(0, 0, 180);
        }

        isActiveDetailPanel = bActive;
    }

    void onclick_ChangestatusType(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

        // Switches between the two values; any other value is left unchanged.
        if (_eStatusType == eStatusType.PVE) _eStatusType = eStatusType.PVP;
        else if(_eStatusType == eStatusType.PVP) _eStatusType = eStatusType.PVE;
        
        setStatusBtn();
        setStatusInfo(true);
    }
    
    // =========================================================================
    // left EquipSlot 관련 함수
    // =========================================================================
    /// <summary>
    /// 장착 슬롯 생성
    /// </summary>
    void initEquipSlot()
    {
        // Reuses the array if it already exists, but a new slot object is created under each
        // goEquipSlot on every call.
        if (EquipInInvenSlot == null)
        {
            EquipInInvenSlot = new InventorySlot[goEquipSlot.Length];
        }

        for (int i = 0; i < goEquipSlot.Length; i++)
        {
            EquipInInvenSlot[i] = UIHelper.CreateChildObject<InventorySlot>(goEquipSlot[i], exampleInventorySlotPref);
            // The parameter stores the mount slot number (i + 1), which the click handlers passed
            // to parentPanel can read.
            UIParameter.Get(EquipInInvenSlot[i].gameObject).intValue = 1 + i;
            if(i == 0)
            {
                // Only the first slot carries this tag, so it alone can be located as a tutorial
                // target.
                EquipInInvenSlot[i].tag = "TUTORIAL_TARGET_PANEL";
            }

            EquipInInvenSlot[i].SetUseEquipMark(true);
        }
    }

    public void CreateUnitModel( uint nInputResourceId = 0)
    {
        // Passes the main unit's current weapon id and enchant count with the given resource id to
        // the unit board.
        uiUnitBoard.CreateUnitModel(nInputResourceId, Immortal<NetData>.instance.MainUnit.WeaponId, Immortal<NetData>.instance.MainUnit.WeaponEnchantCount );
    }

   
    /// <summary>
    /// Re-reads the main unit and account from NetData, then redraws everything, titles included.
    /// </summary>
    public void refreshAllInfo()
    {
        net_MainUnitData = Immortal<NetData>.instance.MainUnit;
        net_Accountinfo = Immortal<NetData>.instance.accountInfo;

        setStatusBtn();
        setUserInfo(false);
        setEquipInfo();
        setDetailInfo();
    }

    public void setStatusInfo(bool bJustValue = false)
    {
        // Fills the cache only when empty, so a refresh through this method keeps using the unit
        // cached earlier.
        if( net_MainUnitData == null )              net_MainUnitData = Immortal<NetData>.instance.MainUnit;
        if( net_Accountinfo == null )               net_Accountinfo = Immortal<NetData>.instance.accountInfo;

        setStatusBtn();
        setUserInfo(bJustValue);
        setDetailInfo(bJustValue);
    }

    public void setStatusBtn()
    {
        if (_eStatusType == eStatusType.PVE)
        {
            spr_StatusType.spriteName  = "rune_toggle_pve";
        }
        else if (_eStatusType == eStatusType.PVP)
        {
            spr_StatusType.spriteName  = "rune_toggle_pvp";
        }
    }

    /// <summary>
    /// With bJustValue true the class icon, class name, nickname and title labels are left
    /// unchanged; guild, PvP rank, stats, level and experience are always updated.
    /// </summary>
    public void setUserInfo(bool bJustValue = false)
    {
        if (!bJustValue)
        {
            ClassIcon.spriteName = UIHelper.GetClassSymbolName(net_MainUnitData.nCid);
            ClassIcon.MakePixelPerfect();
            ClassIcon.transform.localScale = Vector3.one * 0.8f;
            ClassNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)net_MainUnitData.nCid).title;
            label_Name.text = net_MainUnitData.strNick;
            label_pvpGrade.text = Immortal<LowDataMgr>.instance.GetLocale(38023).title;
            label_ExpTitle.text = Immortal<LowDataMgr>.instance.GetLocale(36017).title;
            label_AtkTitle.text = Immortal<LowDataMgr>.instance.GetLocale(36006).title;
            label_DefTitle.text = Immortal<LowDataMgr>.instance.GetLocale(36007).title; ;
            label_HpTitle.text = Immortal<LowDataMgr>.instance.GetLocale(36008).title; ;
            label_MpTitle.text = Immortal<LowDataMgr>.instance.GetLocale(36009).title; ;
        }

        // A guild id above zero shows the guild name after a fixed prefix; otherwise a locale text
        // is shown.
        if (Immortal<NetData>.instance._userGuildData.nGuildId > 0)
        {
            label_GuildName.text = string.Format("길드 : {0}", Immortal<NetData>.instance._userGuildData.strName);
        }
        else
        {
            label_GuildName.text = Immortal<LowDataMgr>.instance.GetLocale(100001).title;
        }

        label_pvpGrade.text = UIHelper.GetChampionBridgeRankName(Immortal<NetData>.instance.nChampionBridgeRankId);
        string tempstr = UIHelper.GetChampionBridgeIconName(Immortal<NetData>.instance.nChampionBridgeRankId);
        if (string.IsNullOrEmpty(tempstr))
        {
            spr_pvpGrade.gameObject.SetActive(false);
        }
        else
        {
            spr_pvpGrade.gameObject.SetActive(true);
            spr_pvpGrade.spriteName = tempstr;

            spr_pvpGrade.MakePixelPerfect();
            spr_pvpGrade.transform.localScale = Vector3.one * 0.7f;
        }

        // The four headline stats come from the stat set chosen by _eStatusType.
        float fAtk = net_MainUnitData._CharStatInfo[_eStatusType].fAtk;
        float fDef = net_MainUnitData._CharStatInfo[_eStatusType].fDef;
        float fHp = net_MainUnitData._CharStatInfo[_eStatusType].fHp;
        float fMp = net_MainUnitData._CharStatInfo[_eStatusType].fMp;
        float fLv = net_MainUnitData.nLv;

        // Attack and defence show at most two decimals, for example 12.5 as "12.5"; HP and MP use
        // N0, so 1234.6 shows as "1,235" in a culture that uses a comma for grouping.
        label_Atk.text = fAtk.ToString("0.##");
        label_Def.text = fDef.ToString("0.##");
        label_Hp.text = fHp.ToString("N0");
        label_Mp.text = fMp.ToString("N0");
        label_Lv.text = string.Format("Lv. {0}", fLv);

        setExp();
    }

    void setExp()
    {
        // Progress within the level is total experience minus the level's starting total, clamped
        // to the level's requirement; for example nExp 1500, totalExp 1000 and nextExp 2000 give
        // 500 / 2000 = 0.25, shown as "25.00%".
        CharacterLowData.ExpInfo expInfo = Immortal<LowDataMgr>.instance.GetExpData((short)net_MainUnitData.nLv);
        ulong curUserExp = net_MainUnitData.nExp - expInfo.totalExp;
        ulong nextLevelExp = expInfo.nextExp;
        if (curUserExp < 0)
        {
            curUserExp = 0;
        }

        // The clamp keeps the rate at 1 or below, so the slider never goes past full.
        if (curUserExp >= nextLevelExp)
        {
            curUserExp = nextLevelExp;
        }
        float fRate = (float)curUserExp / nextLevelExp;

        label_CurExp.text = (fRate * 100).ToString("N2") + "%";
        slider_Exp.value = fRate;
    }

    void RefreshEuipSlot(System.Object obj)
    {
        setEquipInfo();
    }

    void GuildNameChange(System.Object obj)
    {
        // Same guild label rule as in setUserInfo, run when only the guild changed.
        if (Immortal<NetData>.instance._userGuildData.nGuildId > 0)
        {
            label_GuildName.text = string.Format("길드 : {0}", Immortal<NetData>.instance._userGuildData.strName);
        }
        else
        {
            label_GuildName.text = Immortal<LowDataMgr>.instance.GetLocale(100001).title;
        }
    }

    /// <summary>
    /// 장비 슬롯의 정보 갱신
    /// </summary>
    public void setEquipInfo(bool bAllRefresh = true, eEquipMountSlot eSlot = eEquipMountSlot.Empty)
    {
        // The parent's left detail panel is refreshed before the early return, so it runs even
        // when the slots do not exist yet.
        if (parentPanel != null)
        {
            parentPanel.RefreshLeftDetailPanel();
        }

        NetData.EquipItemData curEquipItemData = null;
        InventorySlotInData curInData = null;
        if (EquipInInvenSlot == null || EquipInInvenSlot.Length <= 0)          return;

        // A full refresh rebuilds every slot; otherwise only the slot named by eSlot is redrawn,
        // and that path alone plays the slot's highlight tween.
        if (bAllRefresh)
        {
            for (int i = 0; i < EquipInInvenSlot.Length; i++)
            {
                curInData = new InventorySlotInData();
                curInData.Clear();

                // 코스춤 체크
                if (1 + i == (int)eEquipMountSlot.Costume)
                {
                    // The costume slot is filled from the unit's nEquipCostume id through the
                    // equipment table rather than from GetMountItem; an id of 0 means no costume.
                    if (Immortal<NetData>.instance.MainUnit.nEquipCostume == 0)
                    {
                        EquipInInvenSlot[i].SetData(null, fEquipIconScale, false, false, EquipSlotOnclick);
                    }
                    else
                    {
                        ItemLowData.EquipmentInfo costumeInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(Immortal<NetData>.instance.MainUnit.nEquipCostume);
                        EquipInInvenSlot[i].SetData(new InventorySlotInData((eItemType)costumeInfo.itemType, (uint)costumeInfo.itemGroup, costumeInfo.itemId), fEquipIconScale, false, false, EquipSlotOnclick, EquipSlotLongtouchStart, EquipSlotLongtouchEnd);
                    }
                }
                else
                {
                    curEquipItemData = Immortal<NetData>.instance.GetMountItem((eEquipMountSlot)(1 + i));
                    if (curEquipItemData != null)
                    {
                        curInData.setEquipData(curEquipItemData);
                        EquipInInvenSlot[i].SetData(curInData, fEquipIconScale, false, true, EquipSlotOnclick, EquipSlotLongtouchStart, EquipSlotLongtouchEnd);
                    }
                    else
                    {
                        // Empty slots get only a click handler and no long-touch handlers.
                        EquipInInvenSlot[i].SetData(null, fEquipIconScale, false, false, EquipSlotOnclick);
                    }
                }
            }
        }
        else
        {
            // With bAllRefresh false and eSlot Empty, no slot is redrawn.
            if (eSlot != eEquipMountSlot.Empty)
            {
                curInData = new InventorySlotInData();
                curInData.Clear();
                curEquipItemData = Immortal<NetData>.instance.GetMountItem(eSlot);
                if (curEquipItemData != null)
                {
                    curInData.setEquipData(curEquipItemData);
                    EquipInInvenSlot[(int)eSlot - 1].SetData(curInData, fEquipIconScale, false, true, EquipSlotOnclick, EquipSlotLongtouchStart, EquipSlotLongtouchEnd);
                    // The effect tween is reset before playing so it replays from the start even
                    // when it ran before.
                    goEquipSlotEff[(int)eSlot -1].ResetToBeginning();
                    goEquipSlotEff[(int)eSlot -1].PlayForward();
                }
                else
                {
                    EquipInInvenSlot[(int)eSlot - 1].SetData(null, fEquipIconScale, false, false, EquipSlotOnclick);
                }
            }
        }

        LeftSlotAddSprite();
    }

    public void LeftSlotAddSprite()
    {
        // For each empty slot, the AddSprite marker shows if any bag item is unequipped, not in
        // storage, within the unit's level, allowed for its class, and has an item group equal to
        // the slot's equip-able type.
        for (int i = 0; i < goEquipSlot.Length; i++)
        {
            UISprite objSpriet = goEquipSlot[i].transform.FindChild("AddSprite").GetComponent<UISprite>();
            if (objSpriet != null)
            {
                objSpriet.gameObject.SetActive(false);

                // Index 16 is skipped here; the costume marker is set in the block after this
                // loop.
                if (EquipInInvenSlot[i] == null || i == 16)             continue;

                List<NetData.EquipItemData> listBagItem = Immortal<NetData>.instance.EquipItemDatas;
                for (int j = 0; j < listBagItem.Count; j++)
                {
                    if (listBagItem[j].eSlot != eEquipMountSlot.Empty)                                  continue;
                    if (listBagItem[j].isStorage == true)                                               continue;
                    if (listBagItem[j].EquipmenTable.reqLevel > Immortal<NetData>.instance.MainUnit.nLv)continue;
                    if (UIHelper.ClassTypeCheck( (eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)(byte)listBagItem[j].EquipmenTable.classType ) == false)        continue;

                    eEquipSlotType eSlotType = UIMgr.getEquipAbleSlotType( (eEquipMountSlot)(i+1) );
                    ItemLowData.EquipmentInfo equipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(listBagItem[j].nItemId);

                    if (equipInfo != null && EquipInInvenSlot[i].InData == null && equipInfo.itemGroup == (int)eSlotType )
                    {
                        objSpriet.gameObject.SetActive(true);                        

                        // One matching item is enough, so the search stops at the first.
                        break;
                    }                    
                }
            }
        }

        // The mask is hidden by default and shown again only when no costume is equipped and none
        // is owned.
        go_CostumeMask.SetActive(false);

        //코스튬 슬롯 (17번) 은 따로
        if (Immortal<NetData>.instance.MainUnit.nEquipCostume == 0)
        {
            GameObject objSpriet = goEquipSlot[(int)eEquipMountSlot.Costume-1].transform.FindChild("AddSprite").gameObject;
            if (Immortal<NetData>.instance.costumeIdxList.Count > 0) //가지고 있는게 하나라도 있으면 표시
            {
                objSpriet.gameObject.SetActive(true);
            }
            else
            {
                go_CostumeMask.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 스탯 라벨 갱신
    /// </summary>
    public void setDetailInfo(bool bJustValue = false)
    {
        // Returns when Start has not yet built the label arrays, such as during the first
        // OnEnable.
        if (label_DetailTitle == null || label_DetailTitle.Length <= 0)     return;
        if (label_DetailValue == null || label_DetailValue.Length <= 0)     return;

        LowDataMgr lowMgr = Immortal<LowDataMgr>.instance;

        if (!bJustValue)
        {
            // The first nine titles come from locale ids, the rest from UIHelper.GetAbilityName
            // for the matching ability type.
            label_DetailTitle[(int)DetailStatusType.Str].text = lowMgr.GetLocale(36001).title;
            label_DetailTitle[(int)DetailStatusType.Dex].text = lowMgr.GetLocale(36002).title;
            label_DetailTitle[(int)DetailStatusType.Int].text = lowMgr.GetLocale(36003).title;
            label_DetailTitle[(int)DetailStatusType.Wis].text = lowMgr.GetLocale(36004).title;
            label_DetailTitle[(int)DetailStatusType.Con].text = lowMgr.GetLocale(36005).title;
            label_DetailTitle[(int)DetailStatusType.Attack].text = lowMgr.GetLocale(36006).title;
            label_DetailTitle[(int)DetailStatusType.Deffence].text = lowMgr.GetLocale(36007).title;
            label_DetailTitle[(int)DetailStatusType.Hp].text = lowMgr.GetLocale(36008).title;
            label_DetailTitle[(int)DetailStatusType.Mp].text = lowMgr.GetLocale(36009).title;
            label_DetailTitle[(int)DetailStatusType.HPTick].text = UIHelper.GetAbilityName(AbilityType.hpRecover);
            label_DetailTitle[(int)DetailStatusType.MPTick].text = UIHelper.GetAbilityName(AbilityType.mpRecover); ;
            label_DetailTitle[(int)DetailStatusType.AtkAdd].text = UIHelper.GetAbilityName(AbilityType.attackAdd); ;
            label_DetailTitle[(int)DetailStatusType.Hit].text = UIHelper.GetAbilityName(AbilityType.hit); ;
            label_DetailTitle[(int)DetailStatusType.magicAttack].text = UIHelper.GetAbilityName(AbilityType.magicAttack); ;
            label_DetailTitle[(int)DetailStatusType.magicDefense].text = UIHelper.GetAbilityName(AbilityType.magicDefense); ;
            label_DetailTitle[(int)DetailStatusType.decDamage].text = UIHelper.GetAbilityName(AbilityType.decDamage); ;
            label_DetailTitle[(int)DetailStatusType.potionRecover].text = UIHelper.GetAbilityName(AbilityType.potionRecover); ;
            label_DetailTitle[(int)DetailStatusType.holyAttack].text = UIHelper.GetAbilityName(AbilityType.holyAttack);
            label_DetailTitle[(int)DetailStatusType.holyDefense].text = UIHelper.GetAbilityName(AbilityType.holyDefense);
            label_DetailTitle[(int)DetailStatusType.grassDefense].text = UIHelper.GetAbilityName(AbilityType.grassDefense);
            label_DetailTitle[(int)DetailStatusType.poisonDefense].text = UIHelper.GetAbilityName(AbilityType.poisonDefense);
            label_DetailTitle[(int)DetailStatusType.waterDefense].text = UIHelper.GetAbilityName(AbilityType.waterDefense);
            label_DetailTitle[(int)DetailStatusType.groundDefense].text = UIHelper.GetAbilityName(AbilityType.groundDefense);
            label_DetailTitle[(int)DetailStatusType.fireDefense].text = UIHelper.GetAbilityName(AbilityType.fireDefense);
            label_DetailTitle[(int)DetailStatusType.stunResist].text = UIHelper.GetAbilityName(AbilityType.stunResist);
        }

        // Every value is read from the stat set chosen by _eStatusType; HP and MP use N0 and the
        // other stats show at most two decimals.
        label_DetailValue[(int)DetailStatusType.Str].text = net_MainUnitData._CharStatInfo[_eStatusType].fStr.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Dex].text = net_MainUnitData._CharStatInfo[_eStatusType].fDex.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Int].text = net_MainUnitData._CharStatInfo[_eStatusType].fInt.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Wis].text = net_MainUnitData._CharStatInfo[_eStatusType].fWiz.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Con].text = net_MainUnitData._CharStatInfo[_eStatusType].fCon.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Attack].text = net_MainUnitData._CharStatInfo[_eStatusType].fAtk.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Deffence].text = net_MainUnitData._CharStatInfo[_eStatusType].fDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Hp].text = net_MainUnitData._CharStatInfo[_eStatusType].fHp.ToString("N0");
        label_DetailValue[(int)DetailStatusType.Mp].text = net_MainUnitData._CharStatInfo[_eStatusType].fMp.ToString("N0");
        label_DetailValue[(int)DetailStatusType.HPTick].text = net_MainUnitData._CharStatInfo[_eStatusType].fTickHpRecovery.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.MPTick].text = net_MainUnitData._CharStatInfo[_eStatusType].fTickMpRecovery.ToString("0.##");

        label_DetailValue[(int)DetailStatusType.AtkAdd].text = net_MainUnitData._CharStatInfo[_eStatusType].fAddAtk.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.Hit].text = net_MainUnitData._CharStatInfo[_eStatusType].fHit.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.magicAttack].text = net_MainUnitData._CharStatInfo[_eStatusType].fMagicAtk.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.magicDefense].text = net_MainUnitData._CharStatInfo[_eStatusType].fMagicDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.decDamage].text = net_MainUnitData._CharStatInfo[_eStatusType].fDamageDown.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.potionRecover].text = net_MainUnitData._CharStatInfo[_eStatusType].fPotionRate.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.holyAttack].text = net_MainUnitData._CharStatInfo[_eStatusType].fHolyAtk.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.holyDefense].text = net_MainUnitData._CharStatInfo[_eStatusType].fHolyDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.grassDefense].text = net_MainUnitData._CharStatInfo[_eStatusType].fGrassDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.poisonDefense].text = net_MainUnitData._CharStatInfo[_eStatusType].fPoisonDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.waterDefense].text = net_MainUnitData._CharStatInfo[_eStatusType].fWaterDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.groundDefense].text = net_MainUnitData._CharStatInfo[_eStatusType].fGroundDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.fireDefense].text = net_MainUnitData._CharStatInfo[_eStatusType].fFireDef.ToString("0.##");
        label_DetailValue[(int)DetailStatusType.stunResist].text = net_MainUnitData._CharStatInfo[_eStatusType].fStunResist.ToString("0.##");
    }

    void EquipSlotOnclick(GameObject go)
    {
        // Ignores clicks from objects without an InventorySlot; otherwise a sound plays and the
        // click goes to parentPanel.
        InventorySlot curSlot = go.GetComponent<InventorySlot>();
        if (curSlot == null)                            return;

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

        parentPanel.EquipSlotOnclick(go);
    }

    void EquipSlotLongtouchStart(GameObject go)
    {
        InventorySlot curSlot = go.GetComponent<InventorySlot>();
        if (curSlot == null)                            return;
        parentPanel.EquipSlotLongTouchStart(go);
    }

    void EquipSlotLongtouchEnd(GameObject go)
    {
        InventorySlot curSlot = go.GetComponent<InventorySlot>();
        if (curSlot == null)                            return;
        parentPanel.EquipSlotLongTouchEnd(go);
    }
}
