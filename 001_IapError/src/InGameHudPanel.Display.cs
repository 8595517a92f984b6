/*
 * Sets what the in-game HUD panel shows and keeps it current while the panel is enabled.
 * SetUIShowOrHide first hides widgets that only some modes use, then turns groups on for the
 * current G_GameInfo.GameMode, and ends by calling SetOpenTopBtns, which lays out the active
 * right-top buttons as a grid through RightTopBtn_Reposition. Each frame, Update refreshes the
 * battle-mode sprite, quick slot cooltimes, HP/MP and EXP bars, buff icons and mode timers.
 * OnEnable and OnDisable register and remove the same named EventListner callbacks, so handlers
 * such as ActiveChatPanel, RewardGoldUpdate and OnMyTakeDamage only run while the panel is
 * enabled, each casting its boxed object argument.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static FunMessage;

public partial class InGameHudPanel : UIBasePanel
{
    /// <summary>
    /// Works as reset-then-enable. The first block hides every mode-specific widget, and each mode
    /// branch below turns back on only what it uses. A widget added to the HUD should be hidden
    /// here as well, or it will stay visible after a change to a mode that never touches it.
    /// </summary>
    private void SetUIShowOrHide()
    {
        _partyGroup_MyTeam.gameObject.SetActive(false);
        _partyGroup_Enemy.gameObject.SetActive(false);
        AbyssNotiGroup.SetActive(false);
        AbyssScoreGroup.SetActive(false);
        AbyssBossTimeGroup.SetActive(false);
        EllaBlessBtn.SetActive(false);
        HighEllaBlessBtn.SetActive(false);

        BossHpBase.SetActive(false);
        TweenSubMenu.gameObject.SetActive(false);
        go_btn_QuickSlotEdit.SetActive(false);
        go_FieldBossState.SetActive(false);
        go_FieldEventBoxState.SetActive(false);
        ChannelChangeBtn.SetActive(false);
        OpenBtn.SetActive(false);
        PkBtn.SetActive(false);
        go_SingleStageTimeInfoGroup.SetActive(false);

        // Turns on the own-team party group for GUILD_DUNGEON. That mode falls into the final else
        // below, which does not touch this group, so the setting stays.
        if (G_GameInfo.GameMode == GAME_MODE.GUILD_DUNGEON)
            _partyGroup_MyTeam.gameObject.SetActive(true);

        // PROLOGUE and STORY replace the quest group with the story group and hide chat and the
        // user button. PROLOGUE also shows the story step info, and STORY also hides the five top
        // menu buttons.
        if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE)
        {
            TweenQuestGroup.gameObject.SetActive(false);
            QuestQuickArrowBtn.SetActive(false);
            StoryGroup.SetActive(true);
            QuestStoryInfo(null);
            UserMacBtn.SetActive(false);
            go_btn_ChatGroup.SetActive(false);
            PartyDetailBtn.SetActive(false);
            go_btn_Portal.SetActive(false);
            StroryStepInfo.SetActive(true);
        }
        else if (G_GameInfo.GameMode == GAME_MODE.STORY)
        {
            TweenQuestGroup.gameObject.SetActive(false);
            QuestQuickArrowBtn.SetActive(false);
            StoryGroup.SetActive(true);
            QuestStoryInfo(null);
            UserMacBtn.SetActive(false);
            go_btn_ChatGroup.SetActive(false);
            go_btn_Store.SetActive(false);
            go_btn_Inven.SetActive(false);
            go_btn_MainMenu.SetActive(false);
            go_btn_Asset.SetActive(false);
            go_btn_Mail.SetActive(false);
        }
        else
        {
            // The party detail button and the abyss notice group are shown only for ABYSS,
            // COLOSSEUM and BLIZZARD_FIELD.
            PartyDetailBtn.SetActive(G_GameInfo.GameMode == GAME_MODE.ABYSS ||
                                     G_GameInfo.GameMode == GAME_MODE.COLOSSEUM ||
                                     G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD);
            AbyssNotiGroup.SetActive(G_GameInfo.GameMode == GAME_MODE.ABYSS ||
                                     G_GameInfo.GameMode == GAME_MODE.COLOSSEUM ||
                                     G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD);
            TobBtns.SetActive(true);
            UserMacBtn.SetActive(true);
            go_btn_ChatGroup.SetActive(true);
            TweenQuestGroup.gameObject.SetActive(false);
            QuestQuickArrowBtn.SetActive(false);
            StoryGroup.SetActive(false);
            AutoSetBtn.SetActive(true);
            // These five top buttons follow IsTopBtnsOpen here. The mode branches below may force
            // them off, and SetOpenTopBtns at the end sets them again for TOWN, SINGLE and
            // OPENSTAGE.
            go_btn_Store.SetActive(IsTopBtnsOpen);
            go_btn_Inven.SetActive(IsTopBtnsOpen);
            go_btn_MainMenu.SetActive(IsTopBtnsOpen);
            go_btn_Asset.SetActive(IsTopBtnsOpen);
            go_btn_Mail.SetActive(IsTopBtnsOpen);
            go_btn_Joystick.SetActive(true);

            // TOWN, SINGLE and OPENSTAGE are the field modes that get the full HUD. Within them,
            // quick slot edit is shown for TOWN only, field boss and event box state for OPENSTAGE
            // only, channel change for TOWN and OPENSTAGE, and the stage time group for SINGLE
            // only.
            if ((G_GameInfo.GameMode == GAME_MODE.TOWN) ||
                (G_GameInfo.GameMode == GAME_MODE.SINGLE) ||
                (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE))
            {
                TopAnchor.SetActive(true);
                LeftAnchor.SetActive(true);
                RightAnchor.SetActive(true);
                BottomAnchor.SetActive(true);
                BottomSubGroup.SetActive(true);
                go_btn_ChatGroup.SetActive(true);
                OpenBtn.SetActive(true);

                TweenQuestGroup.gameObject.SetActive(true);
                QuestQuickArrowBtn.SetActive(true);
                _partyGroup_MyTeam.gameObject.SetActive(true);
                TweenSubMenu.gameObject.SetActive(true);
                EllaBlessBtn.SetActive(true);
                HighEllaBlessBtn.SetActive(true);
                PkBtn.SetActive(true);
                go_btn_QuickSlotEdit.SetActive(G_GameInfo.GameMode == GAME_MODE.TOWN);
                go_FieldBossState.SetActive(G_GameInfo.GameMode == GAME_MODE.OPENSTAGE);
                go_FieldEventBoxState.SetActive(G_GameInfo.GameMode == GAME_MODE.OPENSTAGE);
                ChannelChangeBtn.SetActive(G_GameInfo.GameMode == GAME_MODE.TOWN ||
                                           G_GameInfo.GameMode == GAME_MODE.OPENSTAGE);
                SetPvpTergetingBtn(null);
                go_SingleStageTimeInfoGroup.SetActive(G_GameInfo.GameMode == GAME_MODE.SINGLE);
            }
            else if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
            {
                _partyGroup_MyTeam.gameObject.SetActive(true);
                _partyGroup_Enemy.gameObject.SetActive(true);

                AbyssScoreGroup.SetActive(true);
                AbyssBossTimeGroup.SetActive(true);

                go_btn_Store.SetActive(false);
                go_btn_Inven.SetActive(false);
                go_btn_MainMenu.SetActive(false);
                go_btn_Asset.SetActive(false);
                go_btn_Mail.SetActive(false);
            }
            else if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
            {
                _partyGroup_MyTeam.gameObject.SetActive(true);
                _partyGroup_Enemy.gameObject.SetActive(true);

                go_btn_Store.SetActive(false);
                go_btn_Inven.SetActive(false);
                go_btn_MainMenu.SetActive(false);
                go_btn_Asset.SetActive(false);
                go_btn_Mail.SetActive(false);
            }
            else if (G_GameInfo.GameMode == GAME_MODE.ARENA)
            {
                go_btn_Store.SetActive(false);
                go_btn_Inven.SetActive(false);
                go_btn_MainMenu.SetActive(false);
                go_btn_Asset.SetActive(false);
                go_btn_Mail.SetActive(false);

                // Arena also hides the auto button and the joystick button. This happens before
                // SetJoyStickBtn runs below.
                AutoSetBtn.SetActive(false);
                go_btn_Joystick.SetActive(false);
            }
            else if (G_GameInfo.GameMode == GAME_MODE.GUILD_RAID ||
                     G_GameInfo.GameMode == GAME_MODE.WORLD_BOSS)
            {
                go_btn_Store.SetActive(false);
                go_btn_Inven.SetActive(false);
                go_btn_MainMenu.SetActive(false);
                go_btn_Asset.SetActive(false);
                go_btn_Mail.SetActive(false);

                // The boss HP bar, hidden at the top, is shown again only in GUILD_RAID and
                // WORLD_BOSS.
                BossHpBase.SetActive(true);
            }
            else
            {
                go_btn_Store.SetActive(false);
                go_btn_Inven.SetActive(false);
                go_btn_MainMenu.SetActive(false);
                go_btn_Asset.SetActive(false);
                go_btn_Mail.SetActive(false);
            }
        }
        // These calls run after the mode branches so they see the final active states.
        // SetOpenTopBtns re-lays out the right-top grid, which counts only active children.
        SetJoyStickBtn();
        SetOpenTopBtns();

        ViewDropItemObjectUI(null);
    }

    /// <summary>
    /// Lays out the active children of go_RightTopBtns in rows of four. Each step goes 80 units
    /// left from the parent origin, and each new row goes 80 units down. Inactive children are
    /// skipped and keep their old position, so the grid closes any gaps.
    /// </summary>
    private void RightTopBtn_Reposition()
    {
        var tr = go_RightTopBtns.transform;

        List<Transform> list = new List<Transform>();
        for (int i = 0; i < tr.childCount; i++)
        {
            var temp = tr.GetChild(i);
            // Only children that are currently active are collected, so this method must run after
            // any SetActive change to these buttons.
            if (temp != null && NGUITools.GetActive(temp.gameObject))
                list.Add(temp);
        }

        int cnt = 4; // 한줄에 4개씩
        float x = 0;
        float y = 0;
        float w = 80;
        float h = 80;

        // This is the number of rows, rounded up. Example: with 6 active buttons, 6 / 4 = 1 with
        // remainder 2, so num = 2. Button index 5 then gets i = 1 and j = 1, giving position (-80,
        // -80).
        int num = list.Count / cnt;
        if (list.Count % cnt != 0)
            num++;

        for (var i = 0; i < num; i++)
        {
            for (var j = 0; j < cnt; j++)
            {
                // This guard stops the last, partly filled row from indexing past the list.
                if ((i * cnt) + j < list.Count)
                {
                    x = j * (-w);
                    y = i * (-h);

                    list[(i * cnt) + j].localPosition = new Vector3(x, y, 0);
                }
            }
        }
    }

    /// <summary>
    /// In the field modes, sets the open/close toggle's icon and label text from the locale table
    /// and shows or hides the five top menu buttons to match IsTopBtnsOpen. In every mode it
    /// re-lays out the right-top grid. In other modes the buttons keep whatever state
    /// SetUIShowOrHide gave them.
    /// </summary>
    private void SetOpenTopBtns()
    {
        if ((G_GameInfo.GameMode == GAME_MODE.TOWN) ||
            (G_GameInfo.GameMode == GAME_MODE.SINGLE) ||
            (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE))
        {
            if (IsTopBtnsOpen)
            {
                OpenBtn.GetComponent<UISprite>().spriteName = "icon_zoom_out";
                OpenBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83052).title;
                go_btn_MainMenu.SetActive(true);
                go_btn_Inven.SetActive(true);
                go_btn_Mail.SetActive(true);
                go_btn_Asset.SetActive(true);
                go_btn_Store.SetActive(true);
            }
            else
            {
                OpenBtn.GetComponent<UISprite>().spriteName = "icon_zoom";
                OpenBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(83051).title;
                go_btn_MainMenu.SetActive(false);
                go_btn_Inven.SetActive(false);
                go_btn_Mail.SetActive(false);
                go_btn_Asset.SetActive(false);
                go_btn_Store.SetActive(false);
            }

            RightTopBtn_Reposition();
        }
        else
        {
            RightTopBtn_Reposition();
        }
    }
    /// <summary>
    /// Runs when the top-button group's tween finishes. If the group is now closed, the five menu
    /// buttons are hidden first and then the grid is re-laid out, so the remaining buttons fill the
    /// freed slots. If it is open, only the re-layout runs.
    /// </summary>
    private void TopBtnGroupTweenEnd()
    {
        if (!IsTopBtnsOpen)
        {
            go_btn_MainMenu.SetActive(false);
            go_btn_Inven.SetActive(false);
            go_btn_Mail.SetActive(false);
            go_btn_Asset.SetActive(false);
            go_btn_Store.SetActive(false);
            RightTopBtn_Reposition();
        }
        else
        {
            RightTopBtn_Reposition();
        }
    }
    public void IngameHud_ClosePanelCheck()
    {
        Immortal<UIMgr>.instance.IngameHud_ClosePanelCheck();
    }

    public void SetActiveMinimap(bool isActive)
    {
        goMinimapRenderer.SetActive(isActive);
    }

    /// <summary>
    /// Blanks every chat line label. The loop runs over label_chatUserName, so label_chatMessage
    /// must have at least as many entries.
    /// </summary>
    void ClearChat()
    {
        for (int i = 0; i < label_chatUserName.Length; i++)
        {
            label_chatUserName[i].text = string.Empty;
            label_chatMessage[i].text = string.Empty;
        }
    }

    /// <summary>
    /// Clears the lines first, so a null or shorter list leaves no stale text. It then fills lines
    /// from the chat list for the chat tab and selection currently chosen in ChattingPanel.
    /// </summary>
    void RefreshChat()
    {
        ClearChat();
        List<ChatData> list = ChatMgr.GetChatList(ChattingPanel.m_eChatType, ChattingPanel.m_nSelectChat);
        if (list == null)
        {
            return;
        }

        for (int i = 0; i < list.Count; ++i)
        {
            // Shows at most as many messages as there are label rows and drops the rest of the
            // list.
            if (label_chatUserName.Length <= i)
            {
                break;
            }

            label_chatUserName[i].text = list[i].strUserName;
            // Encoding (markup) is turned on only for system, item broadcast and area-boss item
            // broadcast messages, so text from ordinary users is shown without markup processing.
            label_chatMessage[i].supportEncoding = ((list[i].eType == eChatType.Chat_System) || (list[i].eType == eChatType.Chat_BroadCast_GetItem) || (list[i].eType == eChatType.Chat_BroadCast_AreaBossGetItem));
            label_chatMessage[i].text = list[i].strMessage;
            Color color = ChatMgr.getChatLabelColor(list[i].eType);
            label_chatUserName[i].color = label_chatMessage[i].color = color;
        }
    }

    /// <summary>
    /// Refreshes only when the message belongs to the tab that is selected now and its check flag
    /// is set in the m_nSelectChat bit mask. Example: if m_nSelectChat has the World bit cleared, a
    /// World message causes no refresh.
    /// </summary>
    void refreshChatMessage(ChattingMainTab eMainTab, eChatCheckMessage eCheckType = eChatCheckMessage.World)
    {
        if (ChattingPanel.m_eChatType != eMainTab)
        {
            return;
        }
        if ((ChattingPanel.m_nSelectChat & (int)eCheckType) == 0)
        {
            return;
        }

        RefreshChat();
    }

    /// <summary>
    /// Event handler whose argument must be a boxed bool. The cast throws on any other type. True
    /// hides every object in go_ChatHideList, false shows them again, and a null list does nothing.
    /// </summary>
    public void ActiveChatPanel(System.Object go)
    {
        bool isActive = (bool)go;
        if (isActive)
        {
            if (go_ChatHideList != null)
            {
                for (int i = 0; i < go_ChatHideList.Length; i++)
                {
                    go_ChatHideList[i].SetActive(false);
                }
            }
        }
        else
        {
            if (go_ChatHideList != null)
            {
                for (int i = 0; i < go_ChatHideList.Length; i++)
                {
                    go_ChatHideList[i].SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// BossSpawnCheck is a flag shared through GameInfoBase that blocks a second summon request
    /// while one is pending. On success the flag is cleared in the callback. On an error it is
    /// cleared only when the error popup's callback runs, so the player cannot retry before that.
    /// </summary>
    public void BossSpawn()
    {
        if (GameInfoBase.BossSpawnCheck == true)
            return;

        GameInfoBase.BossSpawnCheck = true;

        // The indicator is shown for the length of the request, and the response callback hides it
        // first on both paths.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.SummonSingleElite((message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "정예 보스 소환 에러", () =>
                {
                    GameInfoBase.BossSpawnCheck = false;
                });
                return;
            }
            // Clearing SingleBossSpawnActive makes Update hide BossSpawnButton on the next frame
            // in SINGLE mode.
            Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnActive = false;
            GameInfoBase.BossSpawnCheck = false;
        });
    }

    private void SetAutoButton()
    {
        // Turns the auto-play button effect on or off to match NetData.AutoGameMode.
        if (Immortal<NetData>.instance.AutoGameMode == true)
        {
            AutoButton_Effect.SetActive(true);
        }
        else
        {
            AutoButton_Effect.SetActive(false);
        }
    }

    private void SetMainJobIcon()
    {
        // Runs the transform handler with a null argument before the job icon is set from the main
        // unit's class id.
        TransformMainUnitChar(null);
        MainJobIcon.spriteName = UIHelper.GetClassIconName(Immortal<NetData>.instance.MainUnit.nCid);
    }

    /// <summary>
    /// Per-frame refresh. It returns early while there is no CharacterMgr or no leader, so none of
    /// the HUD updates below run before the leader exists.
    /// </summary>
    void Update()
    {
        if (Immortal<CharacterMgr>.instance == null)
            return;
        if (Immortal<CharacterMgr>.instance.Leader == null)
            return;
        // PrevBattleMode caches the last state, so the sprite swap and the MakePixelPerfect resize
        // run only on the frame when battle mode changes.
        if (PrevBattleMode != Immortal<CharacterMgr>.instance.Leader.BattleMode())
        {
            PrevBattleMode = Immortal<CharacterMgr>.instance.Leader.BattleMode();
            BattleModeSprite.spriteName = (
                Immortal<CharacterMgr>.instance.Leader.BattleMode()
                ? "icon_battle"
                : "icon_peace");
            BattleModeSprite.MakePixelPerfect();
        }
        UpdateQuickSlotCooltime();
        SetHpMp();
        SetExp();

        if (G_GameInfo.GameMode == GAME_MODE.SINGLE)
        {
            // SetActive is called only when the state differs from the flag, so nothing is done on
            // the other frames.
            if (BossSpawnButton.activeSelf != Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnActive)
                BossSpawnButton.SetActive(Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnActive);
        }
        if (Immortal<CharacterMgr>.instance.Leader != null &&
            Immortal<CharacterMgr>.instance.Leader._BuffController != null)
        {
            // buffIconCounter counts the visible icon slots used so far. Buffs whose table icon is
            // "0" use no slot, so the visible icons stay packed from the start of the list.
            int buffIconCounter = 0;

            List<Buff> buffList = Immortal<CharacterMgr>.instance.Leader._BuffController.Buffs;
            for (int i = 0; i < buffList.Count; i++)
            {
                // When there are more buffs than icon slots, a new slot is cloned from
                // BuffIcons[0] under the same parent and scale. Its cooltime child sprite and
                // click handler are registered, so BuffIcons and BuffCoolTimeIcons grow together
                // and keep the same indexes. BuffIcons must hold at least one entry for the clone.
                if (BuffIcons.Count <= i)
                {
                    for (int j = 0; j < BuffIcons.Count; j++)
                    {
                        BuffIcons[j].gameObject.SetActive(true);
                    }

                    BuffIcons.Add(Instantiate(BuffIcons[0].gameObject).GetComponent<UISprite>());
                    BuffIcons[BuffIcons.Count - 1].transform.parent = BuffIcons[0].transform.parent;
                    BuffIcons[BuffIcons.Count - 1].transform.localPosition = Vector3.zero;
                    BuffIcons[BuffIcons.Count - 1].transform.localScale = BuffIcons[0].transform.localScale;
                    BuffGrid.Reposition();
                    BuffCoolTimeIcons.Add(BuffIcons[BuffIcons.Count - 1].transform.FindChild("CoolTimeSprite").GetComponent<UISprite>());
                    UIEventListener.Get(BuffIcons[BuffIcons.Count - 1].gameObject).onClick = OnClickBuffDetail;

                }

                //db에 icon값 0이면 띄우지 않음.
                if (buffList[i].BuffTable.Icon != "0")
                {
                    BuffIcons[buffIconCounter].gameObject.SetActive(true);
                    BuffIcons[buffIconCounter].spriteName = buffList[i].BuffTable.Icon;
                    // The cooltime overlay fill comes from the buff's remaining lifetime ratio.
                    BuffCoolTimeIcons[buffIconCounter].fillAmount = buffList[i].GetBuffLifeTimePencent();
                    buffIconCounter++;
                }
                else
                {
                    //위에서 켜진 BuffIcon들을 다시 끈다.
                    BuffIcons[i].gameObject.SetActive(false);
                }

                // An inventory weight debuff turns on the weight mark through setWeightDebuff, and
                // only when the mark is not already showing.
                if (buffList[i].BuffTable.buffType == (int)eBuffType.BuffType_Inven_weight_debuff)
                {
                    if (!goInvenWeightDebuffMark.activeSelf)
                        setWeightDebuff(true);
                }
            }
            // Hides every slot past the last one filled this frame, so icons for buffs that ended
            // or are hidden disappear.
            if (buffIconCounter < BuffIcons.Count)
            {
                for (int i = buffIconCounter; i < BuffIcons.Count; i++)
                {
                    BuffIcons[i].gameObject.SetActive(false);
                }
            }
        }

        ViewPlayTime();
        // 필드정예 보스 스폰 코드
        if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
        {
            // In OPENSTAGE, fCurRemain builds up frame time, and once it reaches fDelay the field
            // boss and event box spawn-limit displays are updated.
            fCurRemain += Time.deltaTime;
            if (fCurRemain >= fDelay)
            {
                fCurRemain -= Time.deltaTime;
                UpdateBossSpawnLimitTime();
                UpdateEventBoxSpawnLimitTime();
            }
        }

        if (JoystickActive)
        {
            JoystickUpdate();
        }

        // Abyss messages are updated each frame in ABYSS and COLOSSEUM.
        if (G_GameInfo.GameMode == GAME_MODE.ABYSS || G_GameInfo.GameMode == GAME_MODE.COLOSSEUM)
        {
            abyssMessageUpdate();
        }

        Immortal<AddEquipMgr>.instance.checkDirectEquipPanel();
    }

    /// <summary>
    /// Event handler whose argument must be a boxed int. It adds the amount to the shared gold
    /// dungeon total and shows it, but only while the game has not ended, so gold events after the
    /// end are ignored.
    /// </summary>
    void RewardGoldUpdate(object _value)
    {
        if (!G_GameInfo._GameInfo.isEnd)
        {
            Immortal<NetData>.instance.GoldDuneonValue += (int)_value;
            RewardGoldLabel.text = Immortal<NetData>.instance.GoldDuneonValue.ToString();
        }
    }

    /// <summary>
    /// Sets HP/MP bars as current/max ratios and the matching "current/max" labels. Nothing changes
    /// unless the owner, its leader, the leader's CharInfo and MainUnitData all exist.
    /// </summary>
    private void SetHpMp()
    {
        if (OwnerCtrl != null && OwnerCtrl.Leader != null && OwnerCtrl.Leader.CharInfo != null && OwnerCtrl.Leader.MainUnitData != null)
        {
            HpbarSprite.value = (float)(((float)OwnerCtrl.Leader.CharInfo.Hp) / OwnerCtrl.Leader.CharInfo.MaxHP);
            MpbarSprite.value = (float)(((float)OwnerCtrl.Leader.CharInfo.Mp) / OwnerCtrl.Leader.CharInfo.MaxMP);
            HpValueLbl.text = string.Format("{0:N0}/{1:N0}", OwnerCtrl.Leader.CharInfo.Hp.ToString("N0"), OwnerCtrl.Leader.CharInfo.MaxHP.ToString("N0"));
            MpValueLbl.text = string.Format("{0:N0}/{1:N0}", OwnerCtrl.Leader.CharInfo.Mp.ToString("N0"), OwnerCtrl.Leader.CharInfo.MaxMP.ToString("N0"));
        }
    }

    /// <summary>
    /// Returns the EXP percent shown, or 0 when there is no main unit or EXP has not changed since
    /// the last call, since PrevExp caches it. The EXP table row is fetched again only when there
    /// is none yet or the level has changed.
    /// </summary>
    private float SetExp()
    {
        var nData = Immortal<NetData>.instance.MainUnit;
        if (nData == null)
            return 0f;
        if (PrevExp == nData.nExp)
            return 0f;
        PrevExp = nData.nExp;
        if (expTable == null || nLevel != nData.nLv)
        {
            expTable = Immortal<LowDataMgr>.instance.GetExpData((short)nData.nLv);
        }
        nLevel = nData.nLv;
        // Progress within the level is total EXP minus the level's starting total, divided by the
        // EXP needed for the next level. Example: nExp 1500, totalExp 1000, nextExp 2000 gives 500
        // / 2000 = 0.25, so the label shows "25.00%".
        ulong curExp = nData.nExp - expTable.totalExp;
        ulong nextExp = expTable.nextExp;
        // A nextExp of 0 is treated as a full bar, 100 / 100, which also avoids dividing by zero.
        if (expTable.nextExp == 0)
        {
            nextExp = 100;
            curExp = 100;
        }
        if (curExp < 0)
        {
            curExp = 0;
        }
        // Clamps progress so the bar never goes past full.
        if (curExp >= nextExp)
        {
            curExp = nextExp;
        }

        var per = (float)curExp / (float)nextExp;
        ExpbarSprite.value = ((float)curExp / (float)nextExp);
        ExpPerValueLbl.text = (per * 100).ToString("N2") + "%";
        // In test mode the raw EXP total is added in parentheses after the percent.
        if (GameDefine.TestMode)
        {
            ExpPerValueLbl.text += "(" + nData.nExp.ToString() + ")";
        }
        return per * 100f;
    }

    /// <summary>
    /// Every listener registered here has a matching RemoveEvent in OnDisable. A new event needs to
    /// be added to both lists, or its handler keeps running or is registered twice after the panel
    /// is toggled.
    /// </summary>
    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("MainUnitDie", MainUnitDie);
        Singleton<EventListner>.instance.RegisterListner("USE_POTION", PotionUpdate);
        Singleton<EventListner>.instance.RegisterListner("UserinfoUpdate", UserinfoUpdate);
        Singleton<EventListner>.instance.RegisterListner("RewardGoldUpdate", RewardGoldUpdate);


        Singleton<EventListner>.instance.RegisterListner("AbyssInitScore", AbyssInitScore);
        Singleton<EventListner>.instance.RegisterListner("AbyssUpdateScore", AbyssUpdateScore);
        Singleton<EventListner>.instance.RegisterListner("AbyssBossSpawnTime", AbyssBossSpawnTime);
        Singleton<EventListner>.instance.RegisterListner("AbyssBossMessage", AbyssBossMessage);

        Singleton<EventListner>.instance.RegisterListner("ActiveChatPanel", ActiveChatPanel);
        Singleton<EventListner>.instance.RegisterListner("changeMenuSwap", changeMenuSwap);
        Singleton<EventListner>.instance.RegisterListner("setMinimapBtnSpr", setMinimapBtnSpr);
        Singleton<EventListner>.instance.RegisterListner("SetQuestQuickSlotData", SetQuestQuickSlotData);
        Singleton<EventListner>.instance.RegisterListner("QuestStoryInfo", QuestStoryInfo);
        Singleton<EventListner>.instance.RegisterListner("OnNewPersonMessage", OnNewPersonMessage);
        Singleton<EventListner>.instance.RegisterListner("OnEllaBless", OnEllaBless);
        Singleton<EventListner>.instance.RegisterListner("OnHighEllaBless", OnHighEllaBless);
        Singleton<EventListner>.instance.RegisterListner("ViewDropItemObjectUI", ViewDropItemObjectUI);
        Singleton<EventListner>.instance.RegisterListner("OnGameCountDown", OnGameCountDown);
        Singleton<EventListner>.instance.RegisterListner("SetSlotData", SetSlotData);
        Singleton<EventListner>.instance.RegisterListner("setWeightDebuff", setWeightDebuff);
        Singleton<EventListner>.instance.RegisterListner("SetActiveBuffDetail", SetActiveBuffDetail);
        Singleton<EventListner>.instance.RegisterListner("OnBossSpawnPercent", OnBossSpawnPercent);
        Singleton<EventListner>.instance.RegisterListner("MailUpdate", OnMailUpdate);
        Singleton<EventListner>.instance.RegisterListner("OnCountDown", OnCountDown);
        Singleton<EventListner>.instance.RegisterListner("UpdataQuickSlotLockInfo", UpdataQuickSlotLockInfo);
        Singleton<EventListner>.instance.RegisterListner("UpdateQuickSlotData", UpdateQuickSlotData);
        Singleton<EventListner>.instance.RegisterListner("AreaBossSpawnAlert", AreaBossSpawnAlert);
        Singleton<EventListner>.instance.RegisterListner("AreaEventBoxAlert", AreaEventBoxAlert);
        Singleton<EventListner>.instance.RegisterListner("SetPartyInfo", SetPartyInfo);
        Singleton<EventListner>.instance.RegisterListner("SetPartyNotiPopup", SetPartyNotiPopup);
        Singleton<EventListner>.instance.RegisterListner("TransformMainUnitChar", TransformMainUnitChar);
        Singleton<EventListner>.instance.RegisterListner("LoadedMainUnit", LoadedMainUnit);
        Singleton<EventListner>.instance.RegisterListner("SetPvpTergetingBtn", SetPvpTergetingBtn);
        Singleton<EventListner>.instance.RegisterListner("OnTakeDamage", OnTakeDamage);
        Singleton<EventListner>.instance.RegisterListner("OnNewHudPvpInfoIcon", OnNewHudPvpInfoIcon);
        Singleton<EventListner>.instance.RegisterListner("OnBossHpProgress", OnBossHpProgress);
        Singleton<EventListner>.instance.RegisterListner("RefreshGuildMenuDot", RefreshGuildMenuDot);
        Singleton<EventListner>.instance.RegisterListner("OnTergetCheck", OnTergetCheck);
        Singleton<EventListner>.instance.RegisterListner("OnMyTakeDamage", OnMyTakeDamage);

        UIHelper.SetCameraActive(true);


        // In ABYSS, each enable stops any previous boss spawn-time coroutine before starting a new
        // one, so only one runs at a time.
        if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
        {
            if (AbyssBossSpawnTimeCor != null)
                StopCoroutine(AbyssBossSpawnTimeCor);
            AbyssBossSpawnTimeCor = null;
            AbyssBossSpawnTimeCor = StartCoroutine(_AbyssBossSpawnTime());
        }
    }

    /// <summary>
    /// Undoes OnEnable. It removes the same listeners, turns the UI camera off, clears UIMgr's
    /// close list, and stops the single-stage time coroutine if it was started.
    /// </summary>
    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("MainUnitDie", MainUnitDie);
        Singleton<EventListner>.instance.RemoveEvent("USE_POTION", PotionUpdate);
        Singleton<EventListner>.instance.RemoveEvent("UserinfoUpdate", UserinfoUpdate);
        Singleton<EventListner>.instance.RemoveEvent("RewardGoldUpdate", RewardGoldUpdate);

        Singleton<EventListner>.instance.RemoveEvent("AbyssInitScore", AbyssInitScore);
        Singleton<EventListner>.instance.RemoveEvent("AbyssUpdateScore", AbyssUpdateScore);
        Singleton<EventListner>.instance.RemoveEvent("AbyssBossSpawnTime", AbyssBossSpawnTime);
        Singleton<EventListner>.instance.RemoveEvent("AbyssBossMessage", AbyssBossMessage);

        Singleton<EventListner>.instance.RemoveEvent("ActiveChatPanel", ActiveChatPanel);
        Singleton<EventListner>.instance.RemoveEvent("changeMenuSwap", changeMenuSwap);
        Singleton<EventListner>.instance.RemoveEvent("setMinimapBtnSpr", setMinimapBtnSpr);
        Singleton<EventListner>.instance.RemoveEvent("SetQuestQuickSlotData", SetQuestQuickSlotData);
        Singleton<EventListner>.instance.RemoveEvent("QuestStoryInfo", QuestStoryInfo);
        Singleton<EventListner>.instance.RemoveEvent("OnNewPersonMessage", OnNewPersonMessage);
        Singleton<EventListner>.instance.RemoveEvent("OnEllaBless", OnEllaBless);
        Singleton<EventListner>.instance.RemoveEvent("OnHighEllaBless", OnHighEllaBless);
        Singleton<EventListner>.instance.RemoveEvent("ViewDropItemObjectUI", ViewDropItemObjectUI);
        Singleton<EventListner>.instance.RemoveEvent("OnGameCountDown", OnGameCountDown);
        Singleton<EventListner>.instance.RemoveEvent("SetSlotData", SetSlotData);
        Singleton<EventListner>.instance.RemoveEvent("setWeightDebuff", setWeightDebuff);
        Singleton<EventListner>.instance.RemoveEvent("SetActiveBuffDetail", SetActiveBuffDetail);
        Singleton<EventListner>.instance.RemoveEvent("OnBossSpawnPercent", OnBossSpawnPercent);
        Singleton<EventListner>.instance.RemoveEvent("MailUpdate", OnMailUpdate);
        Singleton<EventListner>.instance.RemoveEvent("OnCountDown", OnCountDown);
        Singleton<EventListner>.instance.RemoveEvent("UpdataQuickSlotLockInfo", UpdataQuickSlotLockInfo);
        Singleton<EventListner>.instance.RemoveEvent("UpdateQuickSlotData", UpdateQuickSlotData);
        Singleton<EventListner>.instance.RemoveEvent("AreaBossSpawnAlert", AreaBossSpawnAlert);
        Singleton<EventListner>.instance.RemoveEvent("AreaEventBoxAlert", AreaEventBoxAlert);
        Singleton<EventListner>.instance.RemoveEvent("SetPartyInfo", SetPartyInfo);
        Singleton<EventListner>.instance.RemoveEvent("SetPartyNotiPopup", SetPartyNotiPopup);
        Singleton<EventListner>.instance.RemoveEvent("TransformMainUnitChar", TransformMainUnitChar);
        Singleton<EventListner>.instance.RemoveEvent("LoadedMainUnit", LoadedMainUnit);
        Singleton<EventListner>.instance.RemoveEvent("SetPvpTergetingBtn", SetPvpTergetingBtn);
        Singleton<EventListner>.instance.RemoveEvent("OnTakeDamage", OnTakeDamage);
        Singleton<EventListner>.instance.RemoveEvent("OnNewHudPvpInfoIcon", OnNewHudPvpInfoIcon);
        Singleton<EventListner>.instance.RemoveEvent("OnBossHpProgress", OnBossHpProgress);
        Singleton<EventListner>.instance.RemoveEvent("RefreshGuildMenuDot", RefreshGuildMenuDot);
        Singleton<EventListner>.instance.RemoveEvent("OnTergetCheck", OnTergetCheck);
        Singleton<EventListner>.instance.RemoveEvent("OnMyTakeDamage", OnMyTakeDamage);

        UIHelper.SetCameraActive(false);

        if (Immortal<UIMgr>.instance.list_goCloseList != null)
            Immortal<UIMgr>.instance.list_goCloseList.Clear();

        if (cor_SingleStageTime != null)
            StopCoroutine(cor_SingleStageTime);
    }

    /// <summary>
    /// Event handler whose argument must be a boxed uint holding a unit id. When CharacterMgr finds
    /// the unit, the "hit by" target group is shown with that unit's name. An unknown id changes
    /// nothing.
    /// </summary>
    void OnMyTakeDamage(System.Object obj)
    {
        Unit hitByUnit = Immortal<CharacterMgr>.instance.GetUnit((uint)obj);
        if (hitByUnit == null)
        {
            return;
        }
        MyTakeTargetBase.SetActive(true);
        MyTakeTargetLabel.text = hitByUnit.UnitName;
    }
}
