/*
 * Handles the in-game HUD's button input: SettingBtns binds each HUD button to a click handler,
 * and most handlers play a UI sound, call IngameHud_ClosePanelCheck, open a panel through UIMgr
 * and then hide the HUD. The quick-slot bar is the most involved part. UpdateQuickSlotData and
 * UpdateQuickSlotCooltime redraw the slots from NetData's _quickSlotDic, while OnClick_QuickSlot
 * does one of three things: offers to unlock the lowest closed slot for rubies, opens the slot
 * editor, or uses the linked potion and tells the server. callbackOnPress and the LongTouchCheck
 * coroutine share isQuickSlotLongTouch, nSelectQuickSlotIdx and ftotalTime, so a press held past
 * half a second opens the editor and the click that follows the release is ignored. Several
 * handlers are gated on prologue state, game mode, level or story progress and show a toast
 * instead of opening their panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class InGameHudPanel : UIBasePanel
{
    /// <summary>
    /// Redraws every quick slot from NetData. Each slot's four widgets are first reset to the empty
    /// look (plus sign only), and only slots with a linked item are switched to icon, count and
    /// grade. This way a slot whose item was removed does not keep stale visuals. The loop indexes
    /// _quickSlotDic by array position, so the dictionary must hold keys 0 through
    /// spr_QuickSlotIcon.Length - 1, or the lookup throws.
    /// </summary>
    private void UpdateQuickSlotData(object obj)
    {
        for (uint i = 0; i < spr_QuickSlotIcon.Length; i++)
        {
            spr_QuickSlotIcon[i].gameObject.SetActive(false);
            label_QuickSlotCnt[i].gameObject.SetActive(false);
            spr_QuickSlotPlus[i].gameObject.SetActive(true);
            spr_QuickSlotGradeIcon[i].gameObject.SetActive(false);

            NetData.ItemData ItemLink = Immortal<NetData>.instance._quickSlotDic[i].ItemLink;
            if (ItemLink != null)
            {
                spr_QuickSlotIcon[i].gameObject.SetActive(true);
                spr_QuickSlotIcon[i].spriteName = ItemLink.ItemTable.icon;
                spr_QuickSlotIcon[i].MakePixelPerfect();

                label_QuickSlotCnt[i].gameObject.SetActive(true);
                // "N0" formats the count with group separators and no decimals, e.g. 1234 shows as
                // "1,234" under an English culture.
                label_QuickSlotCnt[i].text = ItemLink.nCount.ToString("N0");

                spr_QuickSlotPlus[i].gameObject.SetActive(false);

                spr_QuickSlotGradeIcon[i].gameObject.SetActive(true);
                spr_QuickSlotGradeIcon[i].spriteName = UIHelper.GetProductionGradeIcon(ItemLink.ItemTable.itemTier);
                spr_QuickSlotGradeIcon[i].MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// Sets each slot's cooldown overlay fill from NetData's potion cooldown for the linked item.
    /// Empty slots are forced to 0 so no leftover overlay remains. Dictionary keys are used
    /// directly as indexes into spr_QuickSlotCoolTime, so every key must be within that array.
    /// </summary>
    private void UpdateQuickSlotCooltime()
    {
        foreach (KeyValuePair<uint, NetData.QuickSlotData> item in Immortal<NetData>.instance._quickSlotDic)
        {
            if (item.Value.ItemLink != null)
            {
                spr_QuickSlotCoolTime[item.Key].fillAmount = Immortal<NetData>.instance.GetPotionCoolTime(item.Value.ItemLink.nItemId, true);
            }
            else
            {
                spr_QuickSlotCoolTime[item.Key].fillAmount = 0;
            }
        }
    }

    // 퀵슬롯 사용 코드 ect.
    private void OnClick_QuickSlot(GameObject go)
    {
        // 롱터치
        if (isQuickSlotLongTouch == true)
            return;

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        int nIdx = UIParameter.Get(go).intValue;

        // The slot index comes from the UIParameter on the tapped button and doubles as the
        // dictionary key and the index into the add-slot table list.
        bool isSlotOpen = Immortal<NetData>.instance._quickSlotDic[(uint)nIdx].isOpen;
        List<AddSlotDataLowData.DataInfo> _QuickSlotTable = null;
        _QuickSlotTable = Immortal<LowDataMgr>.instance.GetAddSlotInfoList();

        // 슬롯이 닫혀 있다면
        if (isSlotOpen == false)
        {
            // Slots can only be unlocked in town; elsewhere a toast is shown and nothing else
            // happens.
            if (G_GameInfo.GameMode != GAME_MODE.TOWN)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70424).title);
                return;
            }


            // Finds the smallest key among closed slots, so unlocking always proceeds in order
            // regardless of which closed slot was tapped. For example, with slots 0–3 open and 4
            // and 5 closed, tapping 5 offers slot 4. At least one closed slot exists here because
            // the tapped one was closed, so the uint.MaxValue start value is always replaced.
            uint openSlotIdx = uint.MaxValue;
            foreach (var itr in Immortal<NetData>.instance._quickSlotDic)
            {
                if (itr.Value.isOpen == false)
                {
                    if (openSlotIdx > itr.Key)
                        openSlotIdx = itr.Key;
                }
            }

            // nIdx is reassigned before the popup lambdas capture it, so the message, the ruby
            // check and the request all use the lowest closed slot rather than the tapped one.
            nIdx = (int)openSlotIdx;

            UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70271).title, _QuickSlotTable[nIdx].slotOpenLv, _QuickSlotTable[nIdx].slotOpenValue.ToString("N0")),
            () =>
            {
                // 취소
            },
            () =>
            {
                // 확인
                bool isEnough = UIHelper.IsEnoughAsset(_QuickSlotTable[nIdx].slotOpenValue, eCostType.RUBY);
                // Without enough rubies, the goods-lack popup is shown; its callback closes
                // HUD-owned panels and hides the HUD. Otherwise the unlock request goes to the
                // server.
                if (isEnough == false)
                {
                    UIMgr.OpenGoodsLackPopup(eCostType.RUBY,
                    () =>
                    {
                        IngameHud_ClosePanelCheck();
                        this.Hide();
                    });
                }
                else
                {
                    SendProtocall_RubySlotOpen((uint)nIdx);
                }
            },
            Immortal<LowDataMgr>.instance.GetLocale(70005).title,
            Immortal<LowDataMgr>.instance.GetLocale(11607).title);
        }
        // 슬롯은 열려있는데 아이템이 등록이 안되어 있을시
        else if (Immortal<NetData>.instance._quickSlotDic[((uint)nIdx)].ItemLink == null)
        {
            // Remembers which empty slot was tapped and opens the quick-slot editor on that slot
            // index.
            nSelectQuickSlotIdx = nIdx;
            IngameHud_ClosePanelCheck();
            UIMgr.Open("Production/Production_QuickSlot", (uint)nSelectQuickSlotIdx);
            Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.QUICK_SLOT_TOUCH_SHORT);
        }
        // 슬롯도 있고 아이템도 등록되어 있을시 
        else
        {
            NetData.ItemData useItem = Immortal<NetData>.instance._quickSlotDic[((uint)nIdx)].ItemLink;
            Debug.Log("퀵슬롯에 등록된 아이템 사용");

            Immortal<TutorialMgr>.instance.TutorialComplete(80001017, eEventTutorial.QUICK_SLOT_USE);
            
            // Two guards run before anything is consumed: a zero count and an active cooldown each
            // show a toast and return.
            if (useItem.GetItemCount <= 0)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel("포션이 부족합니다");
                return;
            }
            if (Immortal<NetData>.instance.UsePotionCoolTimeCheck(useItem.nItemId) == false)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel("아직 사용할 수 없습니다.");
                return;
            }

            // Picks the effect prefab by item group. Both heal potion types return early without
            // using anything when current HP is already at or above max HP. Unlisted groups fall
            // back to the basic heal effect.
            string strEffName = string.Empty;
            // 힐팩이면 체력 만땅일때 예외 처리만
            eETC_Usable nEnum = (eETC_Usable)useItem.ItemTable.itemGroup;
            switch (nEnum)
            {
                case eETC_Usable.HealPotion:
                    if (Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nCurrentHp >= Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nMaxHp)
                        return;

                    strEffName = "Fx_heal_01";
                    break;
                case eETC_Usable.SpeedPotion:
                    strEffName = "Fx_speedup_01";
                    break;
                case eETC_Usable.Alchemy_HealPotion:
                    if (Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nCurrentHp >= Immortal<CharacterMgr>.instance.Leader.MainUnitData.infoHpMp.nMaxHp)
                        return;

                    strEffName = "Fx_potion_red_01";
                    break;
                case eETC_Usable.Alchemy_DefPotion:
                    strEffName = "Fx_potion_yellow_01";
                    break;
                case eETC_Usable.Alchemy_AttPotion:
                    strEffName = "Fx_potion_violet_01";
                    break;
                case eETC_Usable.Alchemy_AttHitPotion:
                    strEffName = "Fx_potion_green_01";
                    break;
                case eETC_Usable.Alchemy_MPTickPotion:
                    strEffName = "Fx_potion_blue_01";
                    break;
                default:
                    strEffName = "Fx_heal_01";
                    break;
            }
            
            // The potion is applied to NetData locally before the server call is made. The server
            // callback does nothing on ResError, so the local use is not rolled back there.
            Immortal<NetData>.instance.UsePotion(useItem.nItemId);
            Immortal<MClient>.instance.UsePotion((uint)Immortal<CharacterMgr>.instance.Leader.nSuid, Immortal<NetData>.instance._quickSlotDic[(uint)nIdx].ItemLink.nItemId, 0, 1,
                message =>
                {

                    if (message is darkload_common_info.ResError)
                    {

                    }
                    else
                    {
                        // On success the slots are redrawn, the drink sound plays, an "ItemUpdate"
                        // event is raised and the chosen effect is spawned on the leader.
                        // strEffName and useItem are captured from the click.
                        UpdateQuickSlotData(null);
                        Immortal<SoundHelper>.instance.PlaySound("potion_drink", "UI");
                        
                        Singleton<EventListner>.instance.TriggerEvent("ItemUpdate");
                        Immortal<CharacterMgr>.instance.Leader.SpawnEffect(strEffName, Immortal<CharacterMgr>.instance.Leader.cachedTransform,
                        effect =>
                        {
                            // For item groups below 51, the spawned effect is moved to the
                            // leader's box collider center instead of staying at the transform
                            // origin.
                            if (useItem.ItemTable.itemGroup < 51)
                            {
                                effect.transform.localPosition = Immortal<CharacterMgr>.instance.Leader._BoxCollider.center;
                            }
                        });
                    }
                });
        }
    }


    /// <summary>
    /// Opens the quick-slot editor starting at slot 0, regardless of which slot was pressed.
    /// </summary>
    private void OnClick_QuickSlotEdit(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Production/Production_QuickSlot", (uint)0);
    }

    /// <summary>
    /// Sends the slot-unlock request while showing the busy indicator. The indicator is turned off
    /// first in the callback, so it clears on both error and success.
    /// </summary>
    private void SendProtocall_RubySlotOpen(uint nSlotIdx)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.QuickSlotAdd(nSlotIdx,
          message =>
          {
              Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

              if (message is darkload_common_info.ResError)
              {
                  UIMgr.OpenPopup(string.Empty, "퀵슬롯 오픈 에러", () =>
                  {

                  }, null, string.Empty, string.Empty);
              }
              else
              {
                  // The success text shows the slot number 1-based, so unlocking slot index 4
                  // reports slot 5.
                  string strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70286).title, nSlotIdx + 1);

                  UIMgr.OpenPopup(string.Empty, strMessage, () =>
                  {
                     
                  }, null, string.Empty, string.Empty);
              }
          });
    }

    /// <summary>
    /// Press and release handler for quick-slot buttons. It records the pressed slot in
    /// nSelectQuickSlotIdx for LongTouchCheck and drives the button's TweenScale.
    /// </summary>
    private void callbackOnPress(GameObject go, bool bState)
    {
        nSelectQuickSlotIdx = UIParameter.Get(go).intValue;

        TweenScale tween = go.GetComponent<TweenScale>();

        // 눌렀을때
        if (bState == true)
        {
            // On press, the scale tween is rewound and disabled so the button holds its start
            // scale, the long-touch flag is cleared, and the timer restarts. The stop before the
            // start keeps only one timer running.
            tween.ResetToBeginning();
            tween.tweenFactor = 0f;
            tween.enabled = false;

            isQuickSlotLongTouch = false;
            StopCoroutine("LongTouchCheck");
            StartCoroutine("LongTouchCheck");
        }
        // 땠을때
        else
        {
            // On release, the tween plays forward and the timer stops, so a release before half a
            // second cancels the long touch. Stopping by name works only because the coroutine was
            // started by name.
            tween.PlayForward();

            StopCoroutine("LongTouchCheck");
        }
    }

    /// <summary>
    /// Adds each frame's Time.deltaTime to ftotalTime. Once the total passes 0.5 seconds, it sets
    /// the long-touch flag, opens the editor for the pressed slot and ends.
    /// </summary>
    private IEnumerator LongTouchCheck()
    {
        ftotalTime = 0f;

        while (true)
        {
            ftotalTime += Time.deltaTime;
            if (ftotalTime > 0.5f)
            {
                isQuickSlotLongTouch = true;
                IngameHud_ClosePanelCheck();
                UIMgr.Open("Production/Production_QuickSlot", (uint)nSelectQuickSlotIdx);

                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Binds NGUI click delegates. Each uses plain assignment, so calling this again replaces
    /// handlers rather than stacking them.
    /// </summary>
    private void SettingBtns()
    {
        // 월드 오브젝트
        UIEventListener.Get(go_btn_Portal).onClick               = PortalClick;                      // 시험
        UIEventListener.Get(go_btn_MirrorCondition).onClick      = OnClick_MirrorCondition;          // 거울 조건 버튼
        UIEventListener.Get(go_btn_Storage).onClick              = StorageClick;                     // 저장고

        // IngameHud
        UIEventListener.Get(PkBtn).onClick                       = OnClickPkBtn;                     // PkBtn  
        UIEventListener.Get(go_btn_MainMenu).onClick             = MenuShowClick;                    // 메뉴버튼
        UIEventListener.Get(go_btn_Inven).onClick                = InvenClick;                       // 인벤토리버튼
        UIEventListener.Get(go_btn_Store).onClick                = StoreClick;                       // 상점버튼
        UIEventListener.Get(go_btn_Mail).onClick                 = MailClick;                        // 메일버튼
        UIEventListener.Get(go_btn_Asset).onClick                = AssetsShowClick;                  // 내정보
        UIEventListener.Get(go_btn_Skill).onClick                = SkillClick;                       // 스킬버튼
        UIEventListener.Get(go_btn_Pet).onClick                  = PetClick;                         // 펫버튼
        UIEventListener.Get(go_btn_Battle).onClick               = BattleClick;                      // 인던 버튼
        UIEventListener.Get(go_btn_Dungeon).onClick              = DungeonClick;                     // 던전 선택 버튼
        UIEventListener.Get(go_btn_RunePage).onClick             = OnClick_RunePage;                 // 인게임 룬 버튼
        UIEventListener.Get(go_btn_Production).onClick           = OnClick_Production;               // 인게임 생산 버튼
        UIEventListener.Get(go_btn_AuctionButton).onClick        = OnClock_AuctionButton;            // 바자
        UIEventListener.Get(go_btn_MainAuctionButton).onClick    = OnClock_MainAuctionButton;        // 큐리오
        UIEventListener.Get(go_btn_DungeonInfo).onClick          = OnClick_LevelAlert;               // 미궁정보
        UIEventListener.Get(go_btn_Event).onClick                = EventClick;                       // 이벤트 버튼
        UIEventListener.Get(go_btn_Quest).onClick                = QuestBtnClick;                    // 퀘스트
        UIEventListener.Get(go_btn_Guild).onClick                = GuildClick;                       // 길드
        UIEventListener.Get(go_btn_Option).onClick               = OptionClick;                      // 설정 => 옵션창
        UIEventListener.Get(go_btn_Ranking).onClick              = OnClickRanking;                   // 랭킹 버튼
        UIEventListener.Get(go_btn_FAQBtn).onClick               = OnClickFAQ;                       // FAQ 버튼
        UIEventListener.Get(EnchantBookButton).onClick           = OnClickEnchantBook;               // 강화 버튼
        UIEventListener.Get(go_btn_ChatGroup).onClick            = ChatClick;                        // 채팅
        UIEventListener.Get(menuMask).onClick                    = MenuMaskClick;                    // 메뉴 Mask Blank 할당

        // The buff detail button, the "closeBtn" child of the detail panel and the first buff icon
        // all share one handler. The child must exist, because the FindChild result is
        // dereferenced directly.
        UIEventListener.Get(go_BuffDetailBtn).onClick = OnClickBuffDetail;
        UIEventListener.Get(goBuffDetailPanel.transform.FindChild("closeBtn").gameObject).onClick = OnClickBuffDetail;
        UIEventListener.Get(BuffIcons[0].gameObject).onClick = OnClickBuffDetail;
    }

    /// <summary>
    /// Plays the menu sound and calls changeMenuSwap(false), the same call the menu mask makes.
    /// </summary>
    private void ResetAssets()
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        changeMenuSwap(false);
    }

    private void AssetsShowClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Administer/AdministerPanel", AdministerPanel.AdministerMainTab.Asset);
        this.Hide();
    }

    /// <summary>
    /// Closes HUD-owned panels before calling changeMenuSwap(true), and completes the menu-button
    /// tutorial step.
    /// </summary>
    private void MenuShowClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();
        changeMenuSwap(true);

        Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.MENU_BTN_TOUCH);
    }

    private void MenuMaskClick(GameObject go)
    {
        changeMenuSwap(false);
    }

    /// <summary>
    /// GoldAddClick, RubyAddClick and DiaAdd differ only in the premium store tab they open: gold,
    /// ruby, or pet and ticket.
    /// </summary>
    private void GoldAddClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.OpenStorePremium(ePreStoreType.GOLD);
    }

    private void RubyAddClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.OpenStorePremium(ePreStoreType.RUBY);
    }

    private void DiaAdd(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.OpenStorePremium(ePreStoreType.PET_N_TICKET);
    }

    /// <summary>
    /// The three quest handlers only play the sound and log the clicked object's name as a warning.
    /// </summary>
    private void QuestClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        Debug.LogWarning("DEV : ClickEvent - " + go.name, go);
    }

    private void QuestCloseClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        Debug.LogWarning("DEV : ClickEvent - " + go.name, go);
    }

    private void QuestMoveClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        Debug.LogWarning("DEV : ClickEvent - " + go.name, go);
    }


    /// <summary>
    /// Opens the event panel without closing HUD panels or hiding the HUD.
    /// </summary>
    private void EventClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        UIMgr.Open("Event/EventPanel");
    }

    private void StorageClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        IngameHud_ClosePanelCheck();
        UIMgr.Open("Storage/StoragePanel");
        this.Hide();
    }

    /// <summary>
    /// Flips the static PvP targeting flag and then redraws the button from the new value.
    /// </summary>
    private void OnClickPkBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        GameInfoBase.PvpTargeting = !GameInfoBase.PvpTargeting;

        SetPvpTergetingBtn(null);
    }

    /// <summary>
    /// Label text comes from the localization table. The on state uses the "icon_on" sprite tinted
    /// orange-red (255, 69, 0), and the off state uses "icon_off" in white. Only the icon lookup is
    /// null-checked; the "name" child must exist.
    /// </summary>
    private void SetPvpTergetingBtn(object param)
    {
        if (GameInfoBase.PvpTargeting == true)
        {
            PkBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40025).title;

            UISprite spr_PkOnOff = PkBtn.transform.FindChild("pkOnOffIcon").GetComponent<UISprite>();
            if (spr_PkOnOff != null)
            {
                spr_PkOnOff.spriteName = "icon_on";
                spr_PkOnOff.color = new Color32(255, 69, 0, 255);
            }
        }
        else
        {
            PkBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(40024).title;
            UISprite spr_PkOnOff = PkBtn.transform.FindChild("pkOnOffIcon").GetComponent<UISprite>();
            if (spr_PkOnOff != null)
            {
                spr_PkOnOff.spriteName = "icon_off";
                spr_PkOnOff.color = Color.white;
            }
        }
    }

    /// <summary>
    /// The portal tutorial step completes on every tap, before branching. In town the portal panel
    /// opens. In abyss mode only a toast appears. Anywhere else the return-delay panel opens and
    /// the HUD stays visible.
    /// </summary>
    private void PortalClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_advanture", "UI");

        Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.PORTAL_BTN_TOUCH);

        if(Immortal<SceneManagerCustom>.instance.CurrState() == _STATE.TOWN)
        {
            IngameHud_ClosePanelCheck();
            UIMgr.Open("Portal/PortalPanel");
            this.Hide();
        }
        else if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(65011).title);
        }
        else
        {
            IngameHud_ClosePanelCheck();
            UIMgr.Open("ReturnDelayPanel/ReturnDelayPanel");
        }
    }

    /// <summary>
    /// Requests a move to the town stage. A stunned leader blocks the request with a toast.
    /// Otherwise the leader is forced to Idle unless dying or ended, before the request is sent, so
    /// the state change stands even if the server answers with an error. With no leader, the
    /// request is still sent.
    /// </summary>
    public void GoTown()
    {
        Unit unit = Immortal<CharacterMgr>.instance.Leader;
        if (unit != null)
        {
            if (unit.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                return;
            }
            else
            {
                if (unit.CurrentState != UnitState.Dying &&
                    unit.CurrentState != UnitState.End)
                    unit.ChangeState(UnitState.Idle);
            }
        }

        Immortal<MClient>.instance.EnterStage(7001000, landario.StageType.StageType_Town, 0, message =>
        {
            // On ResError the error code is turned into a message popup; on success the scene
            // manager runs the GO_TOWN action.
            if (message is darkload_common_info.ResError)
            {
                string Msg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                UIMgr.OpenPopup(string.Empty, Msg, () =>
                {

                }, null, string.Empty, string.Empty);
            }
            else
                Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_TOWN);
        });
    }

    /// <summary>
    /// Opens the normal store on its ETC tab and hides the HUD.
    /// </summary>
    private void StoreClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.OpenStoreNormal(eNorStoreType.ETC);
        this.Hide();
    }

    /// <summary>
    /// Opens the administer panel on the inventory tab, then marks four tutorial events as complete
    /// in sequence.
    /// </summary>
    private void InvenClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Administer/AdministerPanel", AdministerPanel.AdministerMainTab.Inventory);
        this.Hide();

        /// 강제튜토리얼
        Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.INVENTORY_TOUCH);
        Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.INVEN_PAGE_ALL_PAGE );                 
        Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.INVEN_INGAME_USE_ITEM);                // 인벤 애기해쥼
        Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.SKILL_POINT_ADD);
    }

    private void UserinfoClick(GameObject go)
    {
        // Does nothing at all while the inventory button is inactive.
        if (go_btn_Inven.activeSelf == false) return;

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // 프롤로그에서는 인벤토리가 잠겨있다.
        if (PrologueMgr.PrologueActive() == true && Immortal<PrologueMgr>.instance.NowChapter() < 11)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("아직 이용할수 없습니다");
            return;
        }

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Administer/AdministerPanel", AdministerPanel.AdministerMainTab.Inventory);
        this.Hide();
    }

    private void MailClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // Mail is blocked for the whole prologue; QuestBtnClick uses the same check and message.
        if (PrologueMgr.PrologueActive() == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }

        IngameHud_ClosePanelCheck();
        UIMgr.Open("MailBox/MailboxPanel");
        this.Hide();
    }

    private void DungeonClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        IngameHud_ClosePanelCheck();
        UIMgr.Open("SelectDungeonPanel");
        this.Hide();
    }

    private void PetClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();

        UIMgr.Open("Pet/PetPurchasePanel");
        this.Hide();
    }

    private void GuildClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Guild/Guildpanel");
        this.Hide();
    }

    private void BattleClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        IngameHud_ClosePanelCheck();
        UIMgr.Open("RealTimePvpPanel");
        this.Hide();
    }

    private void SkillClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Administer/AdministerPanel", AdministerPanel.AdministerMainTab.Skill);
        this.Hide();
    }

    private void QuestBtnClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (PrologueMgr.PrologueActive() == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70291).title);
            return;
        }

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Quest/QuestPanel");
        this.Hide();
    }

    private void OptionClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        IngameHud_ClosePanelCheck();
        UIMgr.Open("OptionPanel");
    }

    /// <summary>
    /// The chat panel is opened without hiding the HUD and is registered in UIMgr's in-game HUD
    /// close-panel list. OnClick_UserMacPanel does the same for the macro panel.
    /// </summary>
    private void ChatClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        IngameHud_ClosePanelCheck();
        ChattingPanel instance = UIMgr.Open("Chatting/ChattingPanel").GetComponent<ChattingPanel>();
        Immortal<UIMgr>.instance.AddIngameHudClosePanelList(instance);
    }

    private void OnClickRanking(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        UIMgr.Open("Ranking/RankingPanel");
    }

    private void OnClickFAQ(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        Application.OpenURL("http://community.example/ArticleList.nhn?search.clubid=00000000&search.menuid=42&search.boardtype=L");
    }

    private void OnClickEnchantBook(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        UIMgr.Open("EnchantBookPanel");
    }

    private void OnClick_UserMacPanel(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        IngameHud_ClosePanelCheck();
        UserMacroPanel instance = UIMgr.Open("Chatting/UserMacroPanel").GetComponent<UserMacroPanel>();
        Immortal<UIMgr>.instance.AddIngameHudClosePanelList(instance);
    }

    private void OnClick_RunePage(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // The rune page unlocks once the last cleared story chapter ID reaches the configured
        // value. For example, with a config value of 5, an ID of 4 is blocked and 5 opens the
        // page. When blocked, the toast names the chapter of the required story entry.
        uint nRuneOpenValue = Immortal<LowDataMgr>.instance.GetConfigValue("RuneOpenStoryClearId");
        if (Immortal<NetData>.instance.nLastClearStoryChapterId < nRuneOpenValue)
        {
            string strMessage = string.Empty;
            StoryLowData.StoryInfoInfo OpenStoryInfo = Immortal<LowDataMgr>.instance.GetStoryInfo(nRuneOpenValue);
            strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70317).title, Immortal<LowDataMgr>.instance.GetStoryLocal(OpenStoryInfo.chapterNum).title);

            Immortal<UIMgr>.instance.ShowToastMessagePanel(strMessage);
            return;
        }

        IngameHud_ClosePanelCheck();
        UIMgr.Open("RunePage/RunePage");
        this.Hide();
    }

    private void OnClick_Production(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        IngameHud_ClosePanelCheck();
        UIMgr.Open("Production/ProductionPanel");
        this.Hide();

        Immortal<TutorialMgr>.instance.TutorialComplete(0, eEventTutorial.PRODUCTION_BTN_TOUCH);

    }
    
    private void OnClock_AuctionButton(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (PrologueMgr.PrologueActive() == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70406).title);
            return;
        }

        // The exchange opens when the main unit's level is at or above the configured limit. With
        // a limit of 20, level 20 opens it and level 19 gets the toast. The prologue check runs
        // first.
        if(Immortal<NetData>.instance.MainUnit.nLv >= Immortal<LowDataMgr>.instance.GetConfigValue("TradeLimitLevelValue"))
        {
            UIMgr.Open("ExChange/ExChangePanel");
        }
        else
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70422).title);
        }
    }

    /// <summary>
    /// The main auction panel is gated only on the prologue, not on level.
    /// </summary>
    private void OnClock_MainAuctionButton(GameObject obj)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        if (PrologueMgr.PrologueActive() == true)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70406).title);
            return;
        }

        UIMgr.Open("MainAuctionPanel");
    }
    
    /// <summary>
    /// Opens the content alert panel without closing other panels or hiding the HUD.
    /// </summary>
    private void OnClick_LevelAlert(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        UIMgr.Open("LevelUpPanel/ContentAlertPanel");
    }
}
