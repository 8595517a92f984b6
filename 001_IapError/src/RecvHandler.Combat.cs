/*
 * Turns two server combat notifications into client state, effects and UI events.
 * OnNotifyUseSkill_Game looks up the skill's table row and walks every target in the message.
 * Depending on the skill type and the current game mode, it plays effects, applies HP/MP or
 * damage, and updates boss HP, gold, kill counts and chat lines. OnNotifyRewardSingle_Game applies
 * level, exp, bless and PvP changes, then sorts each dropped item into inventory, currency,
 * tickets or runes. Items that the auto-sell rules pick are gathered into the shared
 * ExtractionItems and SellItems lists, which are sent to the server in one batch after the loop.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using Fun;
using darkload_common_info;
using landario;
using quarotor;

public partial class RecvHandler
{
    #region NotifyMessage
    /// <summary>
    /// Handles a skill-use notice whose object is cast to NotiUseSkill. The caster and each target
    /// are resolved by suid through CharacterMgr, and a target whose unit, or whose caster, is not
    /// found locally is skipped entirely.
    /// </summary>
    private void OnNotifyUseSkill_Game( object obj )
    {
        FunDebug.Log( "OnNotifyUseSkill_Game" );
        NotiUseSkill Message = obj as NotiUseSkill;

        FunDebug.Log( "Caster suid : {0}, Use Skill Id : {1}, Noti Id : {2}, listTargetInfoCount : {3}", Message.nCasterSuid, Message.nSkillId, Message.nNotiId, Message.listTargetInfo.Count );
        Unit caster = null;
        // The caster's MP is refreshed before the skill lookup, so it is applied even when the
        // skill row is missing and the method returns early.
        caster = Immortal<CharacterMgr>.instance.GetUnit( Message.nCasterSuid, false );
        if( caster != null )
            caster.CharInfo.Mp = Message.nCasterCurrentMp;
        
        // The table row is keyed by both the skill id and the notification id, so the same skill
        // can map to different effect and type data per notification.
        SkillTablesLowData.AbilityInfo Skill = Immortal<LowDataMgr>.instance.GetSkillInfo_NotiId( Message.nSkillId, Message.nNotiId );
        if( Skill == null )
            return;

        SkillTablesLowData.InfoInfo UnitSkillInfo = null;
        if( caster != null && Skill.skillType == 2 && caster._SkillController != null && caster._SkillController.Skills != null )
        {
            for( int i = 0; i < caster._SkillController.Skills.Count; i++ )
            {
                if( caster._SkillController.Skills[i] == null || caster._SkillController.Skills[i].Actioninfo == null )
                    continue;
                if( caster._SkillController.Skills[i].Actioninfo.skillIdx == Message.nSkillId )
                {
                    UnitSkillInfo = caster._SkillController.Skills[i].Actioninfo;
                    break;
                }
            }
        }

        // The buff row is fetched once before the loop because every target shares the same skill;
        // it is only consulted for skill type 3.
        SkillTablesLowData.BuffInfo BuffInfo = Immortal<LowDataMgr>.instance.GetBuffInfo( Skill.callBuffIdx );

        Unit target = null;
        for( int i = 0; i < Message.listTargetInfo.Count; i++ )
        {
            target = Immortal<CharacterMgr>.instance.GetUnit( Message.listTargetInfo[i].nSuid, false );
            if( caster != null && target != null )
            {
                // An effectTarget of "0" means the skill has no per-target effect, so visual
                // spawning is skipped but the stat handling below still runs.
                if( Skill.effectTarget != "0" )
                {
                    // Effect names containing "Fx_" are complete effect assets and are spawned
                    // directly on the target, with no prefix from the caster's resource.
                    if( Skill.effectTarget.Contains( "Fx_" ) )
                    {
                        target.SpawnEffect( Skill.effectTarget, target.cachedTransform );
                    }
                    else
                    {
                        // Other effect names are relative to the caster's model resource. For
                        // example, a resourceFile of "X" and an effectTarget of "hit" give
                        // "X_hit".
                        string pszEffect = caster._ResourceInfo.resourceFile + "_" + Skill.effectTarget;
                        // Costume models take an extra suffix chosen by the caster's cid. For
                        // example, cid 1120 turns "X_hit" into "X_hit_swordmaster_80"; a cid not
                        // listed in the switch leaves the name unchanged.
                        if( caster.ModelName.Contains( "_cos_" ) )
                        {
                            switch( caster.MainUnitData.nCid )
                            {
                                case 1110:
                                    pszEffect += "_paladin_80";
                                    break;
                                case 1120:
                                    pszEffect += "_swordmaster_80";
                                    break;
                                case 2110:
                                    pszEffect += "_bard_80";
                                    break;
                                case 2120:
                                    pszEffect += "_bowmaster_80";
                                    break;
                                case 3110:
                                    pszEffect += "_mage_80";
                                    break;
                                case 3120:
                                    pszEffect += "_priest_80";
                                    break;
                            }
                        }
                        // The effect is owned by the caster but positioned at the target's
                        // transform, so the caster's effect handling controls its lifetime.
                        caster.SpawnSkillEffect( UnitState.End, pszEffect , null, null, 1f, 0, target.cachedTransform );
                    }
                }

                // Buff skills fall through to the damage branch below only when the buff row
                // exists, its buffType is 30 and the target's damage is nonzero; otherwise the
                // loop moves on after the effect has been shown.
                if( Skill.skillType == 3 ) /* Buff*/
                {
                    if( BuffInfo == null )
                        continue;
                    if( BuffInfo.buffType != 30 )
                        continue;
                    if( Message.listTargetInfo[i].nDamage == 0 )
                        continue;
                }
                // Type 6 forces the target to lock on to the caster. Offline it applies to every
                // target; in network mode only to the local main character, so remote players'
                // targeting is left to their own clients.
                if( Skill.skillType == 6 )
                {
                    if( GameInfoBase.NewtorkMode == false || (GameInfoBase.NewtorkMode == true && target.IsMain == true && target.UnitType == eUnitType.Main ))
                    {
                        // Both units must be usable, so a dead or disabled unit is never given or
                        // made a target.
                        if( caster.Usable == true && target.Usable == true )
                        {
                            target.SetTarget( caster );
                        }
                    }
                }
                else if( Skill.skillType == 7 ) /* MP */
                {
                    // The sign of nDamage picks which label is shown: a negative value uses the
                    // decrease text and zero or positive uses the recovery text, with the raw
                    // value printed in either case.
                    if( Message.listTargetInfo[i].nDamage < 0 )
                    {
                        UIMgr.instance.GetGameBoardPanel().ShowBuff( target.gameObject, string.Format( "MP {0} 감소", Message.listTargetInfo[ i ].nDamage ) );
                    }
                    else
                    {
                        UIMgr.instance.GetGameBoardPanel().ShowBuff( target.gameObject, string.Format( "MP {0} 회복", Message.listTargetInfo[ i ].nDamage ) );
                    }
                    // HP and MP are overwritten with the server's current values rather than
                    // adjusted by nDamage, so the client stays in step with the server even if
                    // earlier notices were missed.
                    target.CharInfo.Hp = (uint)Message.listTargetInfo[i].nCurrentHp;
                    target.CharInfo.Mp = (uint)Message.listTargetInfo[i].nCurrentMp;
                }
                else if( Skill.skillType == 4 ) /* HP */
                {
                    // HP recovery always shows the recovery label, whatever the sign of nDamage,
                    // before copying the server's HP and MP.
                    UIMgr.instance.GetGameBoardPanel().ShowBuff( target.gameObject, string.Format( "HP {0} 회복", Message.listTargetInfo[ i ].nDamage ) );
                    target.CharInfo.Hp = (uint)Message.listTargetInfo[ i ].nCurrentHp;
                    target.CharInfo.Mp = (uint)Message.listTargetInfo[ i ].nCurrentMp;
                }
                else
                {
                    // Every other skill type, including type 3 buffs that passed the checks above,
                    // is applied as damage with the server's resulting HP, MP, damage type and
                    // death flag.
                    target.TakeDamage( caster, Message.listTargetInfo[ i ].nDamage, (int)Message.listTargetInfo[ i ].nCurrentHp, (int)Message.listTargetInfo[ i ].nCurrentMp, (int)Message.listTargetInfo[ i ].eType, Message.listTargetInfo[ i ].isDie );

                    // In guild raid and world boss modes the shared boss HP is tracked separately
                    // from the unit, so the progress bar keeps working across players' hits.
                    if( G_GameInfo.GameMode == GAME_MODE.GUILD_RAID || G_GameInfo.GameMode == GAME_MODE.WORLD_BOSS )
                    {
                        if( target.UnitType == eUnitType.Boss )
                         {
                            // nDamage is added, so it is expected to be negative for HP loss here.
                            // For example, 1000 plus -300 leaves 700.
                            Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp += Message.listTargetInfo[ i ].nDamage;
                            // The shared HP is clamped to 0 when it goes below zero or when the
                            // server reports this hit killed the boss, so the bar never shows a
                            // negative or leftover value after death.
                            if( Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp < 0 || ( target.nSuid == Message.listTargetInfo[ i ].nSuid && Message.listTargetInfo[ i ].isDie == true ) )
                            {
                                Immortal<NetData>.instance._guildRaidDungeonInfo.CurrentHp = 0;
                            }
                            Singleton<EventListner>.instance.TriggerEvent( "OnBossHpProgress" );
                        }
                    }

                    if( G_GameInfo.GameMode == GAME_MODE.GOLD_DUNGEON )
                    {
                        if( target.UnitType == eUnitType.Boss )
                        {
                            // Only hits on the registered gold dragon boss count, which is
                            // identified by GoldDragon_AI.BossSuid.
                            if( GoldDragon_AI.BossSuid == Message.listTargetInfo[ i ].nSuid )
                            {
                                int result = Message.listTargetInfo[ i ].nDamage;
                                GoldDragon_AI.CurHp += result;

                                // Overkill is removed from the counted damage. For example, with
                                // CurHp 50 and nDamage -80, CurHp becomes -30 and result becomes
                                // -80 - (-30) = -50, the HP that was actually removed.
                                if( GoldDragon_AI.CurHp < 0 )
                                    result -= (int)GoldDragon_AI.CurHp;

                                // The gold rate comes from the selected stage's table row, rounded
                                // to an integer. The product is then made positive, so with a rate
                                // of 3, a result of -50 gives 150 gold.
                                int addGold = result * Mathf.RoundToInt( Immortal<LowDataMgr>.instance.GetGoldDungeonData( GoldDungeonState.SelectStageIdx ).takeGoldValue );
                                if( addGold < 0 )
                                    addGold *= -1;

                                Singleton<EventListner>.instance.TriggerEvent( "RewardGoldUpdate", addGold );
                            }
                        }
                    }
                    else if( G_GameInfo.GameMode == GAME_MODE.STORY )
                    {
                        // Story mode only reports deaths. The monster's cid comes from the enemy
                        // spawn table, and 0 is sent when the suid was never registered there.
                        if( Message.listTargetInfo[ i ].isDie == true )
                        {
                            uint cid = 0;
                            if( Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey( Message.listTargetInfo[ i ].nSuid ) == true )
                                cid = Immortal<NetData>.instance.EnemySpawnInfoDic[ Message.listTargetInfo[ i ].nSuid ].nCid;
                            Singleton<EventListner>.instance.TriggerEvent( "OnKillMonsterCheck", cid );
                        }
                    }
                    else if( G_GameInfo.GameMode == GAME_MODE.ABYSS || G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD || 
                        G_GameInfo.GameMode == GAME_MODE.COLOSSEUM)
                    {
                        if( Message.listTargetInfo[ i ].isDie == true )
                        {
                            // Colosseum announces every death, while Abyss and Blizzard Field only
                            // announce kills of one Main unit by another Main unit.
                            if( G_GameInfo.GameMode == GAME_MODE.COLOSSEUM || ( (G_GameInfo.GameMode == GAME_MODE.ABYSS || G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD) && (caster.UnitType == eUnitType.Main && target.UnitType == eUnitType.Main) ))
                            {                                    
                                string killColor = string.Empty;
                                string dieColor = string.Empty;
                                // The colors depend on the caster's team: team 0 kills use the
                                // first color pair and all other teams use the swapped pair, so
                                // each side keeps its own color whichever side scores.
                                if( caster.TeamID == 0 )
                                {
                                    killColor = "[00ffff]";
                                    dieColor = "[ff0000]";
                                }
                                else
                                {
                                    killColor = "[ff0000]";
                                    dieColor = "[00ffff]";
                                }

                                string chatMsg = string.Empty;
                                // Two message forms are used: one for killing a player character
                                // and another for killing a non-player unit.
                                if( target.UnitType == eUnitType.Main )
                                    chatMsg = string.Format( "{0}{1}[-] 님이 {2}{3}[-] 님을 처치했습니다.", killColor, caster.UnitName, dieColor, target.UnitName );
                                else
                                    chatMsg = string.Format( "{0}{1}[-] 님이 {2}{3}[-] 을(를) 처치했습니다.", killColor, caster.UnitName, dieColor, target.UnitName );
                                ChatMgr.AddIngameMessage( chatMsg );
                                // Kill and death counts are not changed when a colosseum Enemy of
                                // monster group 1, 2 or 3 dies; every other announced death
                                // updates both counts.
                                if( ( G_GameInfo.GameMode == GAME_MODE.COLOSSEUM && target.UnitType == eUnitType.Enemy &&
                                    ( target.monsterGroup == 1 || target.monsterGroup == 2 || target.monsterGroup == 3 ) ) == false )
                                {
                                    // Only Main units in AllUnits hold kill and death counts. The
                                    // first Main entry with the caster's suid gets the kill, and
                                    // the next loop likewise finds the victim to add a death.
                                    for( int j = 0; j < Immortal<CharacterMgr>.instance.AllUnits.Count; j++ )
                                    {
                                        if( Immortal<CharacterMgr>.instance.AllUnits[j].UnitType != eUnitType.Main )
                                            continue;
                                        if( caster.nSuid == Immortal<CharacterMgr>.instance.AllUnits[j].nSuid )
                                        {
                                            Immortal<CharacterMgr>.instance.AllUnits[j].KillCnt++;
                                            break;
                                        }
                                    }
                                    for( int j = 0; j < Immortal<CharacterMgr>.instance.AllUnits.Count; j++ )
                                    {
                                        if( Immortal<CharacterMgr>.instance.AllUnits[j].UnitType != eUnitType.Main )
                                            continue;
                                        if( target.nSuid == Immortal<CharacterMgr>.instance.AllUnits[j].nSuid )
                                        {
                                            Immortal<CharacterMgr>.instance.AllUnits[j].DeathCnt++;
                                            break;
                                        }
                                    }
                                }
                                // OnRefreshData fires for every announced death, whether or not
                                // the counts changed.
                                Singleton<EventListner>.instance.TriggerEvent( "OnRefreshData" );
                            }
                        }
                    }
                    else if( G_GameInfo.GameMode == GAME_MODE.OPENSTAGE )
                    {
                        if( Message.listTargetInfo[ i ].isDie == true )
                        {
                            // Kill progress is only recorded when the local main unit exists and
                            // is the caster, so kills by other players do not advance this
                            // client's stage counts.
                            if( Immortal<NetData>.instance.MainUnit != null )
                            {
                                if( caster.UnitType == eUnitType.Main && caster.nSuid == Immortal<NetData>.instance.MainUnit.nSuid )
                                {
                                    // The per-stage kill record is created lazily on the first
                                    // kill in the current stage, so the increments below never hit
                                    // a missing key.
                                    if( Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo.ContainsKey( Immortal<NetData>.instance.nStageId ) == false )
                                        Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo.Add( Immortal<NetData>.instance.nStageId, new NetData.EliteDungeon_MonsterKillInfo() );

                                    if( target.UnitType == eUnitType.Enemy )
                                    {
                                        Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo[ Immortal<NetData>.instance.nStageId ].nMonsterKillCount++;
                                    }
                                    else if( target.UnitType == eUnitType.Boss )
                                    {
                                        Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo[ Immortal<NetData>.instance.nStageId ].nRegionBossKillCount++;
                                    }
                                    // The event always passes the normal monster kill count, even
                                    // when a boss kill was the one just counted.
                                    Singleton<EventListner>.instance.TriggerEvent("UpdateMirrorCondition", 0, Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo[ Immortal<NetData>.instance.nStageId ].nMonsterKillCount);
                                }
                            }
                        }

                        if( Immortal<NetData>.instance.MainUnit != null )
                        {
                            // This second check is separate from the kill tracking: it flags a new
                            // PvP record when the local main unit was the one that died.
                            if( Message.listTargetInfo[ i ].nSuid == Immortal<NetData>.instance.MainUnit.nSuid )
                            {
                                if( Message.listTargetInfo[ i ].isDie == true )
                                {
                                    // The death counts as PvP only when the killer is another
                                    // player's character, meaning of Main type but not the local
                                    // main.
                                    if( caster.IsMain == false && caster.UnitType == eUnitType.Main )
                                    {
                                        Immortal<NetData>.instance.IsNewPvp = true;
                                        Singleton<EventListner>.instance.TriggerEvent( "OnNewHudPvpInfoIcon" );
                                        Singleton<EventListner>.instance.TriggerEvent( "OnNewPvpInfoIcon" );
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
                continue;
        }
    }

    /// <summary>
    /// Handles a single reward notice cast to NotiRewardSingle. Each part is applied only when its
    /// Specified flag or a non-null sub-message says the server sent it, and then the drop list is
    /// processed item by item.
    /// </summary>
    private void OnNotifyRewardSingle_Game( object obj )
    {
        FunDebug.Log( "OnNotifyRewardSingle_Game" );
        NotiRewardSingle Message = obj as NotiRewardSingle;

        FunDebug.Log( "Reward - Die Suid : {0}, Add Exp : {1}, Add Level : {2}, Elite Percent : {3}", Message.nDieSuid, Message.nAddExp, Message.nAddLevel, Message.fElitePercent );
        // Carry weight is taken from the server on every reward, whatever else the message
        // contains.
        Immortal<NetData>.instance._nCurrentWeight = Message.nCurrentWeight;

        if( Message.nAddLevelSpecified == true )
        {
            if( Message.nAddLevel > 0 )
            {
                // Levels are added as a delta, and the PVP and PVE stats and HP/MP are then
                // replaced with the server's values for the new level.
                Immortal<NetData>.instance.MainUnit.nLv += Message.nAddLevel;
                Immortal<NetData>.instance.MainUnit.SetStat( Message.infoStatPVP, eStatusType.PVP );
                Immortal<NetData>.instance.MainUnit.SetStat( Message.infoStatPVE, eStatusType.PVE );
                Immortal<NetData>.instance.MainUnit.SetCurrentHpMp( Message.infoHpMp );

                // The level-up effect and sound play on the current leader unit after the data is
                // updated, so the UI call below sees the new level.
                Immortal<CharacterMgr>.instance.Leader.SpawnEffect("Fx_levelup_01");
                Immortal<SoundHelper>.instance.PlaySound("levelup", "ingame");
                UIMgr.MainUnitLevelUp(Immortal<NetData>.instance.MainUnit.nLv);
            }
        }
        if( Message.nAddExpSpecified == true )
        {
            // Exp is added as a delta. A notice with no level gain only refreshes the exp bar,
            // while a level gain refreshes the whole user status.
            if( Message.nAddExp != 0 )
            {
                Immortal<NetData>.instance.MainUnit.nExp += Message.nAddExp;
                if( Message.nAddLevel == 0 )
                    Singleton<EventListner>.instance.TriggerEvent( "refreshEXP" );
                else
                {
                    Singleton<EventListner>.instance.TriggerEvent( "refreshUserStatus" );
                    Singleton<EventListner>.instance.TriggerEvent( "UserinfoUpdate" );
                }
                // The amount is formatted with "N0", which adds group separators. For example,
                // 12345 is shown as 12,345 before the localized text.
                ChatMgr.SendNormalSystemMsg( string.Format( "{0} {1}", Message.nAddExp.ToString("N0"), Immortal<LowDataMgr>.instance.GetLocale( 70099 ).title ) );
            }
        }

        if (Message.infoEllaBless != null && Message.infoEllaBless.nGroupSpecified)
        {
            // Only group 1 stores a bless total, but the bless event fires for any group once
            // nGroup is present.
            if(Message.infoEllaBless.nGroup == 1)
            {
                Immortal<NetData>.instance.ellaBlessData.EllaBless = Message.infoEllaBless.nBlessTotalValue;
            }

            Singleton<EventListner>.instance.TriggerEvent("OnEllaBless");
        }

        if (Message.nPvPTendencyLvSpecified == true)
        {
            // A PvP tendency level change can carry new stats, so each stat block is applied only
            // when present, and the character manager is told about the new level for the main
            // unit's suid.
            Immortal<NetData>.instance.MainUnit.nPvpLv = Message.nPvPTendencyLv;
            if (Message.infoStatPVP != null)
            {
                Immortal<NetData>.instance.MainUnit.SetStat(Message.infoStatPVP, eStatusType.PVP);
            }
            if (Message.infoStatPVE != null)
            {
                Immortal<NetData>.instance.MainUnit.SetStat(Message.infoStatPVE, eStatusType.PVE);
            }
            Immortal<CharacterMgr>.instance.ChangePvpLv((uint)Immortal<NetData>.instance.MainUnit.nSuid, Message.nPvPTendencyLv);
        }
        if (Message.nPvPTendencySpecified == true)
        {
            Immortal<NetData>.instance.MainUnit.nPvpTendency = Message.nPvPTendency;
            Singleton<EventListner>.instance.TriggerEvent("OnPvpInfo");
        }

        // Currency drops are collected into this change set and applied once after the loop, at
        // the SetChange call, instead of one currency update per item.
        NetData.ChangeMonyInfo_Client ChangeInfo = new NetData.ChangeMonyInfo_Client();
        // The elite boss spawn is switched on when the server's percent reaches 100 or more, and
        // the raw percent is kept for the gauge.
        Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnActive = Message.fElitePercent >= 100f;
        Immortal<NetData>.instance._EliteDungeonInfo.SingleBossSpawnValue = Message.fElitePercent;

        Singleton<EventListner>.instance.TriggerEvent("OnBossSpawnPercent");

        // Both batch lists are shared with other calls and cleared here, so the requests sent at
        // the end hold only this notice's items.
        ExtractionItems.Clear();
        SellItems.Clear();

        for( int i = 0; i < Message.listDropItem.Count; i++ )
        {
            FunDebug.Log( "Drop Item Info - Item Id : {0}, Item Type : {1}, Item Group : {2}, Count : {3}", Message.listDropItem[i].nItemId, Message.listDropItem[i].eItemType, Message.listDropItem[i].nItemGroup, Message.listDropItem[i].nCount );
            // Cost items are currencies; nItemGroup is cast to CostType to pick which currency,
            // and group 1 also adds to the HUD's running gold total.
            if( Message.listDropItem[ i ].eItemType == ItemType.Cost )
            {
                ChangeInfo.Add((CostType)(int)Message.listDropItem[ i ].nItemGroup, Message.listDropItem[ i ].nCount);
                if( Message.listDropItem[ i ].nItemGroup == 1 )
                {
                    InGameHudPanel.GetGoldValue += Message.listDropItem[ i ].nCount;
                }

                // Drop visuals need the dead unit to still exist locally; when it is gone, the
                // reward is still applied without the visual. Each drop is delayed by i * 0.2
                // seconds, so the fourth item starts at 0.6 seconds.
                Unit deadUnit = Immortal<CharacterMgr>.instance.GetUnit( Message.nDieSuid, false );
                if( deadUnit != null )
                    DropItem.DropAssets( Message.listDropItem[ i ], deadUnit.cachedTransform, Immortal<CharacterMgr>.instance.Leader.cachedTransform, i * 0.2f );
            }
            else if( Message.listDropItem[ i ].eItemType == ItemType.Equip )
            {
                bool bExtraction = false;

                ItemLowData.EquipmentInfo equipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData( Message.listDropItem[ i ].nItemId );

                byte equipTier = equipInfo.itemTier;
                eEquipCategory equipCategory = (eEquipCategory)equipInfo.itemCategory;

                // Only relic equipment can be auto-extracted. This needs an active AutoPotionBuy
                // store buff with seconds remaining and auto-sell enabled for the item's tier.
                if( equipCategory == eEquipCategory.Relic )
                {
                    if( Immortal<NetData>.instance.GetStoreBuff( eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy ).RemainSec > 0 )
                    {
                        if( Immortal<NetData>.instance.AutoBattle.AutoSellItemDic.ContainsKey(equipTier) == true 
                            && Immortal<NetData>.instance.AutoBattle.AutoSellItemDic[equipTier] == true )
                        {
                            ExtractionItems.Add( Message.listDropItem[ i ].nIuid );
                            bExtraction = true;
                        }
                    }
                }

                NetData.EquipItemData equipItemData = new NetData.EquipItemData();
                equipItemData.eSlot = eEquipMountSlot.Empty;
                equipItemData.nIuid = Message.listDropItem[ i ].nIuid;
                equipItemData.nItemId = Message.listDropItem[ i ].nItemId;

                // The item is added to inventory even when it is queued for extraction, so the
                // server's extraction result has a local item to refer to; the second argument is
                // false in that case.
                Immortal<NetData>.instance.AddEquipItem(equipItemData, !bExtraction);
                // ListGetEquipId keeps each obtained equipment id only once, however many copies
                // drop.
                if(Immortal<NetData>.instance.ListGetEquipId.Contains(equipItemData.nItemId) == false)
                {
                    Immortal<NetData>.instance.ListGetEquipId.Add( equipItemData.nItemId );
                }
                // Extracted items get no inventory event, drop visual or drop object entry, since
                // they are turned into currency on the server.
                if( bExtraction == false )
                {
                    Singleton<EventListner>.instance.TriggerEvent( "AddItemToInven", equipItemData );

                    Unit deadUnit = Immortal<CharacterMgr>.instance.GetUnit( Message.nDieSuid, false );
                    if( deadUnit != null )
                        DropItem.DropAssets( Message.listDropItem[ i ], deadUnit.cachedTransform, Immortal<CharacterMgr>.instance.Leader.cachedTransform, i * 0.2f );
                    Immortal<NetData>.instance._dropItemObjectData.AddItemObject(equipItemData);
                }
            }
            else if( Message.listDropItem[ i ].eItemType == ItemType.Event && Message.listDropItem[ i ].nItemGroup == 1 )
            {
                NetData.ItemData itemData = Immortal<NetData>.instance.GetItem( Message.listDropItem[ i ].nItemId );
                if( itemData != null )
                {
                    itemData.nCount += Message.listDropItem[ i ].nCount;
                }
                else
                {
                    itemData = new NetData.ItemData();
                    itemData.nItemId = Message.listDropItem[ i ].nItemId;
                    itemData.nCount = Message.listDropItem[ i ].nCount;
                    Immortal<NetData>.instance.AddItem( itemData );
                }
                Singleton<EventListner>.instance.TriggerEvent( "OnGetAlphabet" );
            }
            else if( Message.listDropItem[ i ].eItemType == ItemType.Ticket )
            {
                NetData.TicketData ticketData = new NetData.TicketData();
                ticketData.TicketType = (eTicket)Message.listDropItem[i].nItemGroup;
                // Ticket group 2 stores nCount as remaining time, while every other group stores
                // it as a free use count.
                if( Message.listDropItem[ i ].nItemGroup == 2 )
                {
                    ticketData.RemainTime = Message.listDropItem[i].nCount;
                }
                else
                {
                    ticketData.FreeRemainCount = (uint)Message.listDropItem[i].nCount;
                }
                Immortal<NetData>.instance.AddTicketData( ticketData );
            }
            else if( Message.listDropItem[ i ].eItemType == ItemType.Rune )
            {
                // New runes start unslotted, with no rune page and slot 0, and take their option
                // id from nAddOption.
                NetData.RuneItemData runeItemData = new NetData.RuneItemData();
                runeItemData.nItemId = Message.listDropItem[i].nItemId;
                runeItemData.nIuid = Message.listDropItem[i].nIuid;
                runeItemData.nOptionID = Message.listDropItem[i].nAddOption;
                runeItemData.eRunePage = RuneSlotType.RuneSlotType_None;
                runeItemData.nSlot = 0;

                Immortal<NetData>.instance.AddRuneItem(runeItemData);
                Singleton<EventListner>.instance.TriggerEvent("RunePageUpdate");
            }
            else
            {
                // All other items are stacked into inventory. Only Use items of group 1 can be
                // auto-sold, and only under the same buff and tier rules used for relics.
                bool bSell = false;
                // The tier is read from the general item table here, not the equipment table used
                // for the equipment branch above.
                byte equipTier = Immortal<LowDataMgr>.instance.GetItemData( Message.listDropItem[ i ].nItemId ).itemTier;

                if( Immortal<NetData>.instance.GetStoreBuff( eStoreBuffType.Pet, eStoreBuffGroup.AutoPotionBuy ).RemainSec > 0 )
                {
                    if( Immortal<NetData>.instance.AutoBattle.AutoSellItemDic.ContainsKey(equipTier) == true
                        && Immortal<NetData>.instance.AutoBattle.AutoSellItemDic[equipTier] == true && 
                        ( Message.listDropItem[ i ].eItemType == ItemType.Use && Message.listDropItem[ i ].nItemGroup == 1 ))
                    {
                        SellItemInfo sellItem = new SellItemInfo();
                        sellItem.nItemId = Message.listDropItem[ i ].nItemId;
                        sellItem.nCount = Message.listDropItem[ i ].nCount;
                        SellItems.Add( sellItem );

                        bSell = true;
                    }
                }

                // The count is added to inventory even when the item is queued for sale, so the
                // local count matches before the server's sale takes it away.
                NetData.ItemData itemData = Immortal<NetData>.instance.GetItem( Message.listDropItem[ i ].nItemId );
                if( itemData != null )
                {
                    itemData.nCount += Message.listDropItem[ i ].nCount;
                }
                else
                {
                    itemData = new NetData.ItemData();
                    itemData.nItemId = Message.listDropItem[i].nItemId;
                    itemData.nCount = Message.listDropItem[i].nCount;
                    Immortal<NetData>.instance.AddItem( itemData );
                }

                // Sold items skip the inventory event and drop visuals, just as extracted
                // equipment does.
                if( bSell == false )
                {
                    Singleton<EventListner>.instance.TriggerEvent( "AddItemToInven", itemData );

                    Unit deadUnit = Immortal<CharacterMgr>.instance.GetUnit( Message.nDieSuid, false );
                    if( deadUnit != null )
                        DropItem.DropAssets( Message.listDropItem[ i ], deadUnit.cachedTransform, Immortal<CharacterMgr>.instance.Leader.cachedTransform, i * 0.2f );

                    Immortal<NetData>.instance._dropItemObjectData.AddItemObject(itemData, Message.listDropItem[ i ].nCount);
                }
            }
        }
        // All currency changes gathered in the loop are applied together here.
        Immortal<NetData>.instance._AssetData.SetChange( ChangeInfo );

        if( ExtractionItems.Count > 0 )
        {
            // The extraction request is sent only when something was queued. The callback ignores
            // error responses, and when mithril is reported it shows the gain using locale 70100
            // as the format.
            Immortal<MClient>.instance.ExtractionItem( ExtractionItems, delegate( object message )
            {
                if( message is ResError )
                    return;

                ResExtractionItem ResMessage = message as ResExtractionItem;
                if( ResMessage.infoChangeMoney.nMithrilSpecified == true )
                {
                    ChatMgr.SendNormalSystemMsg( string.Format( Immortal<LowDataMgr>.instance.GetLocale( 70100 ).title, ResMessage.infoChangeMoney.nMithril.ToString( "N0" ) ) );
                }
            } );
        }
        if( SellItems.Count > 0 )
        {
            // Auto-sell works the same way: one request for all queued items, and when gold is
            // reported, a system message built from locale 70101.
            Immortal<MClient>.instance.SellItem( SellItems, delegate( object message )
            {
                if( message is ResError )
                    return;

                ResSellItem ResMessage = message as ResSellItem;
                if( ResMessage.infoChangeMoney.nGoldSpecified == true )
                {
                    ChatMgr.SendNormalSystemMsg( string.Format( Immortal<LowDataMgr>.instance.GetLocale( 70101 ).title, ResMessage.infoChangeMoney.nGold.ToString( "N0" ) ) );
                }
            } );
        }
    }
    #endregion
}
