/*
 * Applies server responses and notifications to client state for tick recovery, potion use, buffs,
 * enchanting, equipment upgrades, skill levels, blessing, elite summons and dungeon entry, start
 * and respawn. Each handler casts the incoming object to its message type. It writes the result
 * into the shared Immortal<NetData> store (main unit, items, equipment, money, weight, buff and
 * spawn tables) and into live units found through Immortal<CharacterMgr>. Named events are then
 * raised on Singleton<EventListner> so listeners can react. Dungeon entry clears and refills
 * StartBuffDic and EnemySpawnInfoDic, which the buff-removal and elite-summon handlers later trim
 * or extend.
 */
using System.Collections.Generic;
using Fun;

public partial class RecvHandler
{
    #region 아이템
    /// <summary>
    /// Does nothing while the prologue is active; otherwise the notification's HP/MP replaces the
    /// main unit's values.
    /// </summary>
    private void OnNotifyTickRecovery_Game(object obj) {  // - 틱당회복  (0x0c20)
        if (PrologueMgr.PrologueActive())
            return;
        FunDebug.Log("OnNotifyTickRecovery_Game");
        quarotor.NotiTickRecovery Noti = obj as quarotor.NotiTickRecovery;
        FunDebug.Log("Tick Recovery - Current Hp : {0}, Current Mp : {1}", Noti.infoHpMp.nCurrentHp, Noti.infoHpMp.nCurrentMp);

        // The main unit's HP is read before it is overwritten, so a main unit at 0 HP keeps its
        // values and a recovery tick cannot bring it back.
        if(Immortal<NetData>.instance.MainUnit.infoHpMp.nCurrentHp > 0)
        Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(Noti.infoHpMp);
    }
    /// <summary>
    /// Inventory and weight are updated only when the potion user is the main unit. HP/MP are
    /// updated for whichever live unit matches the suid, so another player's potion changes only
    /// that unit's HP/MP.
    /// </summary>
    private void OnResponseUsePotion_Game(object obj) { FunDebug.Log("OnResponseUsePotion_Game");  // - 포션 사용  (0x0c22)
        quarotor.ResUsePotion Res = obj as quarotor.ResUsePotion;
        FunDebug.Log("Use Potion - Item Id : {0}, Use Count : {1}, Suid : {2}", Res.nItemId, Res.nUseCount, Res.nSuid);

        if (Immortal<NetData>.instance.MainUnit.nSuid == (long)Res.nSuid)
        {
            // nUseCount is added rather than assigned, so it acts as a signed change: a stack of 5
            // with nUseCount -1 becomes 4. If the item is not in the inventory, the count is
            // skipped.
            NetData.ItemData Item = Immortal<NetData>.instance.GetItem(Res.nItemId);
            if (Item != null)
                Item.nCount += Res.nUseCount;
            Immortal<NetData>.instance._nCurrentWeight = Res.nCurrentWeight;

            // The three dungeon potion counts live in nDummyCount on fixed item ids, separate from
            // nCount. A missing entry is created first. AddItem is called in both cases, so the
            // entry is stored whether it was found or new.
            NetData.ItemData ItemHp = Immortal<NetData>.instance.GetItem(1501001);
            if (ItemHp == null) { ItemHp = new NetData.ItemData(); ItemHp.nItemId = 1501001; }
            ItemHp.nDummyCount = (int)Res.nDungeonHpPotion;
            Immortal<NetData>.instance.AddItem(ItemHp);

            NetData.ItemData ItemSpeed = Immortal<NetData>.instance.GetItem(1501002);
            if (ItemSpeed == null) { ItemSpeed = new NetData.ItemData(); ItemSpeed.nItemId = 1501002; }
            ItemSpeed.nDummyCount = (int)Res.nDungeonSpeedPotion;
            Immortal<NetData>.instance.AddItem(ItemSpeed);

            NetData.ItemData ItemTrans = Immortal<NetData>.instance.GetItem(1501003);
            if (ItemTrans == null) { ItemTrans = new NetData.ItemData(); ItemTrans.nItemId = 1501003; }
            ItemTrans.nDummyCount = (int)Res.nDungeonTransformPotion;
            Immortal<NetData>.instance.AddItem(ItemTrans);

            // Item here is the entry looked up above and can be null when the inventory has no
            // such item.
            Singleton<EventListner>.instance.TriggerEvent("USE_POTION");
            Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", Item);
        }

        Unit unit = Immortal<CharacterMgr>.instance.GetUnit(Res.nSuid);
        if (unit != null && unit.Usable)
        {
            // Each value is written only when its Specified flag is set, so a field absent from
            // the response leaves the unit's current HP or MP unchanged.
            if (Res.nCurrentHpSpecified)
                unit.MainUnitData.infoHpMp.nCurrentHp = Res.nCurrentHp;

            if (Res.nCurrentMpSpecified)
                unit.MainUnitData.infoHpMp.nCurrentMp = Res.nCurrentMp;
        }
    }
    #endregion

    #region 라운지 버프
    /// <summary>
    /// For a known unit, PVP/PVE stats are applied first (each only when present), then HP/MP. The
    /// buffs are attached after that. The UI refresh events fire last and only when the target is
    /// the main unit.
    /// </summary>
    private void OnNotifyAddBuff_Game(object obj) { FunDebug.Log("OnNotifyAddBuff_Game");  // - 버프 등록  (0x0c23)
        quarotor.NotiAddBuff Noti = obj as quarotor.NotiAddBuff;

        Unit unit = Immortal<CharacterMgr>.instance.GetUnit(Noti.nSuid);
        if (unit != null && unit.MainUnitData != null)
        {
            if (Noti.infoStatPVP != null)
                unit.MainUnitData.SetStat(Noti.infoStatPVP, eStatusType.PVP);

            if (Noti.infoStatPVE != null)
                unit.MainUnitData.SetStat(Noti.infoStatPVE, eStatusType.PVE);

            if (Noti.nCurrentHpSpecified)
            {
                unit.MainUnitData.infoHpMp.nCurrentHp = Noti.nCurrentHp;
                // A buff that leaves HP at 0 or below puts the unit into its death state
                // immediately, e.g. HP set to -30 calls SetDie.
                if (unit.MainUnitData.infoHpMp.nCurrentHp <= 0)
                    unit.SetDie();
            }

            if (Noti.nCurrentMpSpecified)
                unit.MainUnitData.infoHpMp.nCurrentMp = Noti.nCurrentMp;
        }

        // The loop still runs and logs when no unit with that suid exists. Entries with isSuccess
        // false are skipped. Successful ones are attached with the caster's suid.
        for (int i = 0; i < Noti.listBuffInfo.Count; ++i)
        {
            FunDebug.Log("Add Buff - Suid : {0}, Buff Id : {1}, CalValue : {2}, Remain Milli Second : {3}", Noti.nSuid, Noti.listBuffInfo[i].nBuffId, Noti.listBuffInfo[i].nCalcBaseFacterVal, Noti.listBuffInfo[i].nRemainMSec);
            if (Noti.listBuffInfo[i].isSuccess == false)
                continue;

            if (unit != null)
            {
                unit._BuffController.AttachBuff(Noti.listBuffInfo[i], Noti.nCasterSuid);
            }
        }
        // MainUnit is null-checked here before its suid is compared.
        if(Immortal<NetData>.instance.MainUnit != null && (long)Noti.nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
        {
            Singleton<EventListner>.instance.TriggerEvent("SetActiveBuffDetail");
            Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus");
        }
    }

    /// <summary>
    /// When the unit exists, both stat blocks are overwritten from the notification before any buff
    /// is detached.
    /// </summary>
    private void OnNotifyRemoveBuff_Game(object obj) { FunDebug.Log("OnNotifyRemoveBuff_Game");    // - 버프 제거  (0x0c24)
        quarotor.NotiRemoveBuff Noti = obj as quarotor.NotiRemoveBuff;

        Unit unit = Immortal<CharacterMgr>.instance.GetUnit(Noti.nSuid);
        if (unit != null)
        {
            unit.MainUnitData.SetStat(Noti.infoStatPVP, eStatusType.PVP);
            unit.MainUnitData.SetStat(Noti.infoStatPVE, eStatusType.PVE);
        }

        // Each removed buff is detached from the live unit, if there is one, and also struck from
        // the stored start-buff list for that suid, which dungeon entry fills.
        for (int i = 0; i < Noti.listBuffInfo.Count; ++i)
        {
            FunDebug.Log("Remove Buff - Suid : {0}, Buff Id : {1}", Noti.nSuid, Noti.listBuffInfo[i].nBuffId);
            if (unit != null)
            {
                unit._BuffController.DetachBuff(Noti.listBuffInfo[i].nBuffId);
            }

            if (Immortal<NetData>.instance.StartBuffDic.ContainsKey(Noti.nSuid))
            {
                // Only the first matching entry is removed per buff id. The break also stops the
                // loop right after RemoveAt, so the shifted indices are never read. For example,
                // list [7, 9, 7] with buff 7 removed leaves [9, 7].
                for(int j = 0; j < Immortal<NetData>.instance.StartBuffDic[Noti.nSuid].Count; ++j)
                {
                    if(Immortal<NetData>.instance.StartBuffDic[Noti.nSuid][j].nBuffId == Noti.listBuffInfo[i].nBuffId)
                    {
                        Immortal<NetData>.instance.StartBuffDic[Noti.nSuid].RemoveAt(j);
                        break;
                    }
                }
            }

        }
        // UI refresh events fire only when the target is the main unit.
        if ((long)Noti.nSuid == Immortal<NetData>.instance.MainUnit.nSuid)
        {
            Singleton<EventListner>.instance.TriggerEvent("SetActiveBuffDetail");
            Singleton<EventListner>.instance.TriggerEvent("refreshUserStatus");
        }
    }
    #endregion

    #region 강화
    /// <summary>
    /// Clears the kept-item dictionary and the broken-item list at the start, so after this handler
    /// they describe only this response's enchant outcome.
    /// </summary>
    private void OnResponseEnchantItem_Game(object obj) { FunDebug.Log("OnResponseEnchantItem_Game");    // - 아이템 강화  (0x0c40)
        Immortal<NetData>.instance.dicEnchantList_Conserv.Clear();
        Immortal<NetData>.instance.listEnchantList_Broken.Clear();
        quarotor.ResEnchantItem Res = obj as quarotor.ResEnchantItem;
        for (int i=0; i<Res.listEnchantInfo.Count; ++i)
        {
            FunDebug.Log("Enchant Item - Iuid : {0}, Upgrade Count : {1}, Current Count : {2}", Res.listEnchantInfo[i].nIuid, Res.listEnchantInfo[i].nUpgradeCount, Res.listEnchantInfo[i].nEnchant);
            // A result enchant of 0 counts as destroyed. The item is recorded in the broken list
            // and removed from equipment. Any other value updates the equipment's enchant and
            // upgrade count, and its iuid is recorded with the upgrade count.
            if(Res.listEnchantInfo[i].nEnchant != 0)
            {
                NetData.EquipItemData equipitem = Immortal<NetData>.instance.GetEquipitem(Res.listEnchantInfo[i].nIuid);
                equipitem.nEnchant = Res.listEnchantInfo[i].nEnchant;
                equipitem.nUpgradeCount = Res.listEnchantInfo[i].nUpgradeCount;
                Immortal<NetData>.instance.AddEquipItem(equipitem);
                Immortal<NetData>.instance.dicEnchantList_Conserv.Add(Res.listEnchantInfo[i].nIuid, Res.listEnchantInfo[i].nUpgradeCount);
            }
            else
            {
                Immortal<NetData>.instance.listEnchantList_Broken.Add(Res.listEnchantInfo[i].nIuid);

                Immortal<NetData>.instance.RemoveEquipItem(Res.listEnchantInfo[i].nIuid);
            }
        }
        for (int i = 0; i < Res.listGetOtherItems.Count; ++i)
        {
            FunDebug.Log("Get Stone Item - nItemId:{0}, nInvenCount:{1}", Res.listGetOtherItems[i].nItemId, Res.listGetOtherItems[i].nInvenCount);
            // Entries with an item id or count of 0 or less are ignored. A valid entry adds to an
            // existing stack, or creates a new item with that count.
            if (Res.listGetOtherItems[i].nItemId <= 0 || Res.listGetOtherItems[i].nInvenCount <= 0)
                continue;

            NetData.ItemData itemStone = Immortal<NetData>.instance.GetItem(Res.listGetOtherItems[i].nItemId);

            if (itemStone != null)
                itemStone.nCount += Res.listGetOtherItems[i].nInvenCount;
            else
            {
                itemStone = new NetData.ItemData();
                itemStone.nItemId = Res.listGetOtherItems[i].nItemId;
                itemStone.nCount = Res.listGetOtherItems[i].nInvenCount;
                Immortal<NetData>.instance.AddItem(itemStone);
            }

            // The inventory event is raised for every valid entry, both for an existing stack and
            // for a new item.
            Singleton<EventListner>.instance.TriggerEvent("AddItemToInven", itemStone);
        }

        // Each enchant book entry from the response is passed to AddEnchantBookInfo; what that
        // does with duplicates is decided there.
        for (int i = 0; i < Res.listEnchantBookInfos.Count; ++i)
        {
            Immortal<NetData>.instance.AddEnchantBookInfo(new NetData.EnchantBookInfo(Res.listEnchantBookInfos[i].itemgroup, Res.listEnchantBookInfos[i].itemgrade, Res.listEnchantBookInfos[i].ehchant, Res.listEnchantBookInfos[i].tier));
        }

        FunDebug.Log("Enchant Item - Use Scroll Item Id : {0}, Use Count : {1}", Res.nEnchantItemId, Res.nEnchantItemUseCount);
        // The scroll count is adjusted by nEnchantItemUseCount as a signed change, in the same way
        // as potion use.
        Immortal<NetData>.instance.GetItem(Res.nEnchantItemId).nCount += Res.nEnchantItemUseCount;

        // The holy water branch only logs; the money change, holy water included, is applied by
        // SetChange below.
        if(Res.infoChangeMoney.nHolyWaterSpecified)
        {
            FunDebug.Log("Enchant Item - Get HolyWater : {0}", Res.infoChangeMoney.nHolyWater);
        }
        Immortal<NetData>.instance._AssetData.SetChange(Res.infoChangeMoney);

        Immortal<NetData>.instance._nCurrentWeight = Res.nCurrentWeight;
        // The main unit's stats are replaced only when the server flags a stat change.
        if(Res.isStatChange)
        {
            FunDebug.Log("Enchant Item - Change Stat");
            Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVP, eStatusType.PVP);
            Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVE, eStatusType.PVE);
        }
    }
    #endregion

    #region 아이템 성장
    /// <summary>
    /// Evolves the equipment in place under the same iuid. It swaps the item id, sets enchant and
    /// blessing, reloads the equipment's tables for the new id and enchant, then applies stats,
    /// HP/MP, money and weight from the response.
    /// </summary>
    private void OnResponseUpgradeItem_Game(object obj) { FunDebug.Log("OnResponseUpgradeItem_Game");     // - 장비 진화  (0x0c42)

        quarotor.ResUpgradeItem Res = obj as quarotor.ResUpgradeItem;
        FunDebug.Log("Upgrade Item - Iuid : {0}, Upgrade Item Id : {1}, Enchant : {2}, IsHoly : {3}", Res.nIuid, Res.nUpgradeItemId, Res.nEnchant, Res.isHoly);
        NetData.EquipItemData equip = Immortal<NetData>.instance.GetEquipitem(Res.nIuid);
        equip.nItemId = Res.nUpgradeItemId;

        equip.nEnchant = Res.nEnchant;
        equip.isBlessing = Res.isHoly;
        // SetTables runs after nItemId and nEnchant are assigned and receives the same new id and
        // enchant.
        equip.SetTables(Res.nUpgradeItemId, Res.nEnchant);

        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVP, eStatusType.PVP);
        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVE, eStatusType.PVE);
        Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(Res.infoHpMp);
        Immortal<NetData>.instance._AssetData.SetChange(Res.infoChangeMoney);
        Immortal<NetData>.instance._nCurrentWeight = Res.nCurrentWeight;

        // The Contains check keeps ListGetEquipId free of duplicates, so an id already obtained
        // before is not added twice.
        if (!Immortal<NetData>.instance.ListGetEquipId.Contains(Res.nUpgradeItemId))
            Immortal<NetData>.instance.ListGetEquipId.Add(Res.nUpgradeItemId);
    }
    #endregion

    #region 스킬 성장
    /// <summary>
    /// Both scroll counts are adjusted by their signed use counts, each only if that item is in the
    /// inventory. The skill level is written only when the main unit already has that skill id. An
    /// unknown active skill id is not added.
    /// </summary>
    private void OnResponseUpgradeSkillLv_Game(object obj) { FunDebug.Log("OnResponseUpgradeSkillLv_Game");   // - 액티브 스킬 강화  (0x0c44)
        quarotor.ResUpgradeSkillLv Res = obj as quarotor.ResUpgradeSkillLv;
        FunDebug.Log("Upgrade Skill - Skill Id : {0}, Current Skill Level : {1}, Use Scroll Item Id : {2}, User Scroll Item Count : {3}, Use Trade Scroll Item Id : {4}, User Trade Scroll Item Count : {5}", Res.nSkillId, Res.nSkillLevel, Res.nScrollItemId, Res.nUseCount, Res.nTradeScrollItemId, Res.nTradeUseCount);
        NetData.ItemData usescrollitem = Immortal<NetData>.instance.GetItem(Res.nScrollItemId);
        if (usescrollitem != null)
            usescrollitem.nCount += Res.nUseCount;

        usescrollitem = Immortal<NetData>.instance.GetItem(Res.nTradeScrollItemId);
        if (usescrollitem != null)
            usescrollitem.nCount += Res.nTradeUseCount;

        if (Immortal<NetData>.instance.MainUnit.SkillLevelDic.ContainsKey(Res.nSkillId))
        {
            Immortal<NetData>.instance.MainUnit.SkillLevelDic[Res.nSkillId] = Res.nSkillLevel;

            // The leader unit keeps its own SkillLevelDic, so it gets the new level separately,
            // and only if it has the skill.
            if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.MainUnitData.SkillLevelDic.ContainsKey(Res.nSkillId))
                Immortal<CharacterMgr>.instance.Leader.MainUnitData.SkillLevelDic[Res.nSkillId] = Res.nSkillLevel;
        }
    }

    /// <summary>
    /// Besides applying the stats, the handler also stores the PVP/PVE stat blocks in
    /// MainUnitInfoPVP/PVE. Unlike the active skill handler, it adds the passive skill id when it
    /// is missing.
    /// </summary>
    private void OnResponseUpgradeSkillPassiveLv_Game(object obj) { FunDebug.Log("OnResponseUpgradeSkillPassiveLv_Game");   // - 패시브 스킬 강화  (0x0c49)
        quarotor.ResUpgradeSkillPassiveLv Res = obj as quarotor.ResUpgradeSkillPassiveLv;

        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVP, eStatusType.PVP); Immortal<NetData>.instance.MainUnitInfoPVP = Res.infoStatPVP;
        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVE, eStatusType.PVE); Immortal<NetData>.instance.MainUnitInfoPVE = Res.infoStatPVE;
        Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(Res.infoHpMp);
        Immortal<NetData>.instance._AssetData.SetChange(Res.infoChangeMoney);

        if (Immortal<NetData>.instance.MainUnit.SkillLevelDic.ContainsKey(Res.nSkillPassiveId))
            Immortal<NetData>.instance.MainUnit.SkillLevelDic[Res.nSkillPassiveId] = Res.nSkillPassiveLevel;
        else
            Immortal<NetData>.instance.MainUnit.SkillLevelDic.Add(Res.nSkillPassiveId, Res.nSkillPassiveLevel);
    }

    /// <summary>
    /// Sets the blessing flag on the equipment with that iuid and stores it again through
    /// AddEquipItem. It then applies the new stats and money change.
    /// </summary>
    private void OnResponseBlessItem_Game(object obj) { FunDebug.Log("OnResponseBlessItem_Game");  // - 아이템 축복  (0x0c46)
        quarotor.ResBlessItem Res = obj as quarotor.ResBlessItem;
        FunDebug.Log("Bless Item - Iuid : {0}, isHoly : {1}", Res.nIuid, Res.isHoly);

        NetData.EquipItemData equip = Immortal<NetData>.instance.GetEquipitem(Res.nIuid);
        equip.isBlessing = Res.isHoly;
        Immortal<NetData>.instance.AddEquipItem(equip);

        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVP, eStatusType.PVP);
        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoStatPVE, eStatusType.PVE);
        Immortal<NetData>.instance._AssetData.SetChange(Res.infoChangeMoney);
    }
    #endregion

    #region 소환
    /// <summary>
    /// The elite is registered as a Boss only when its suid is not already in EnemySpawnInfoDic, so
    /// an existing entry keeps its data. BossSpawn is raised in both cases.
    /// </summary>
    private void OnResponseSummonSingleElite_Game(object obj) { FunDebug.Log("OnResponseSummonSingleElite_Game");    // - 스킬로 정예 소환  (0x0c50)
        quarotor.ResSummonSingleElite Res = obj as quarotor.ResSummonSingleElite;
        FunDebug.Log("Elite Info - Suid : {0}, Cid : {1}", Res.nEliteSuid, Res.nEliteCid);

        if(Immortal<NetData>.instance.EnemySpawnInfoDic.ContainsKey(Res.nEliteSuid) == false)
        {
            NetData.EnemySpawnData enemyData = new NetData.EnemySpawnData();
            enemyData.enemyType = eUnitType.Boss;
            enemyData.nCid = Res.nEliteCid;
            Immortal<NetData>.instance.EnemySpawnInfoDic.Add(Res.nEliteSuid, enemyData);
        }
        Singleton<EventListner>.instance.TriggerEvent("BossSpawn", Res.nEliteSuid);

    }
    #endregion

    #region 던전
    /// <summary>
    /// Rebuilds the client's dungeon state from the entry response. First comes the main unit:
    /// suid, level, stats, HP/MP, start position, money and potion counts. Then the unit list and
    /// controllers, the start buffs and the monster spawn table are rebuilt.
    /// </summary>
    private void OnResponseEnterDungeon_Game(object obj) { FunDebug.Log("OnResponseEnterDungeon_Game");  // - 던전 입장  (0x0c52)
        quarotor.ResEnterDungeon Res = obj as quarotor.ResEnterDungeon;
        UnityEngine.Debug.Log(string.Format("Enter Stage - eType : {0}, nDungeonId : {1}, ", Res.eType, Res.nDungeonId));

        // The suid is set first because the controller creation, start-buff entries and
        // member-skip check below all use MainUnit.nSuid.
        Immortal<NetData>.instance.MainUnit.SetSuid(Res.infoMyChar.nMySuid);
        Immortal<NetData>.instance.MainUnit.SetLevelInfo(Res.infoMyChar.infoLevel);
        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoMyChar.infoStatPVP, eStatusType.PVP); Immortal<NetData>.instance.MainUnitInfoPVP = Res.infoMyChar.infoStatPVP;
        Immortal<NetData>.instance.MainUnit.SetStat(Res.infoMyChar.infoStatPVE, eStatusType.PVE); Immortal<NetData>.instance.MainUnitInfoPVE = Res.infoMyChar.infoStatPVE;
        Immortal<NetData>.instance.MainUnit.SetCurrentHpMp(Res.infoMyChar.infoHpMp);
        Immortal<NetData>.instance.MainUnit.StartPos = new UnityEngine.Vector3(Res.infoMyChar.infoPosition.infoPosition.x, Res.infoMyChar.infoPosition.infoPosition.y, Res.infoMyChar.infoPosition.infoPosition.z);
        // Money is stored with Set instead of the SetChange used by the other handlers here.
        Immortal<NetData>.instance._AssetData.Set(Res.infoMyChar.infoMoney);

        NetData.ItemData ItemHp = Immortal<NetData>.instance.GetItem(1501001);
        if (ItemHp == null) { ItemHp = new NetData.ItemData(); ItemHp.nItemId = 1501001; }
        ItemHp.nDummyCount = (int)Res.nHpPotionCount;
        Immortal<NetData>.instance.AddItem(ItemHp);

        NetData.ItemData ItemSpeed = Immortal<NetData>.instance.GetItem(1501002);
        if (ItemSpeed == null) { ItemSpeed = new NetData.ItemData(); ItemSpeed.nItemId = 1501002; }
        ItemSpeed.nDummyCount = (int)Res.nSpeedPotionCount;
        Immortal<NetData>.instance.AddItem(ItemSpeed);

        NetData.ItemData ItemTrans = Immortal<NetData>.instance.GetItem(1501003);
        if (ItemTrans == null) { ItemTrans = new NetData.ItemData(); ItemTrans.nItemId = 1501003; }
        ItemTrans.nDummyCount = (int)Res.nTransformPotionCount;
        Immortal<NetData>.instance.AddItem(ItemTrans);

        Immortal<NetData>.instance.MainUnit.nGuildId = Res.infoMyChar.infoGuildSmall.nGuildId;
        Immortal<NetData>.instance.MainUnit.nBackGround = (int)Res.infoMyChar.infoGuildSmall.nBackground;
        Immortal<NetData>.instance.MainUnit.nEmeblem = (int)Res.infoMyChar.infoGuildSmall.nEmblem;
        Immortal<NetData>.instance.MainUnit.strGuildName = Res.infoMyChar.infoGuildSmall.strName;
        // Champion bridge grade and rank come from values already held in NetData, not from this
        // response.
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeGrade = Immortal<NetData>.instance.nChampionBridgeRankId;
        Immortal<NetData>.instance.MainUnit._realTimeBattleData.ChampionBridgeRank = Immortal<NetData>.instance.nChampionBridgeRanking; ;
        Immortal<NetData>.instance.MainUnit.nPartyId = Res.infoMyChar.nPartyId;
        Immortal<NetData>.instance.MainUnit.nEquipCostume = Res.infoMyChar.nEquipCostume;
        Immortal<NetData>.instance.MainUnit.WeaponEnchantCount = Res.infoMyChar.nWeaponEnchantCount;
        Immortal<NetData>.instance.MainUnit.WeaponId = Res.infoMyChar.nWeaponId;

        // All unit data is cleared before the main unit is re-added. The main unit's controller is
        // created with true, and member controllers further down are created with false.
        Immortal<NetData>.instance.AllRemoveGameUnitData();
        Immortal<NetData>.instance.AddGameUnitData(Immortal<NetData>.instance.MainUnit);
        Immortal<NetData>.instance.CreatePlayerController("메인", 0, Immortal<NetData>.instance.MainUnit.nSuid, true);

        // StartBuffDic is cleared before the main unit's buffs are stored under its suid; member
        // buffs follow in the member loop.
        Immortal<NetData>.instance.StartBuffDic.Clear();
        for (int i=0; i<Res.infoMyChar.listMyBuff.Count; ++i)
        {
            FunDebug.Log("Enter Dungeon - Current Buff ID : {0}, Buff Data : {1}, Remain Milli Second : {2}", Res.infoMyChar.listMyBuff[i].nBuffId, Res.infoMyChar.listMyBuff[i].nBuffData, Res.infoMyChar.listMyBuff[i].nRemainMSec);
            Immortal<NetData>.instance.AddStartBuffData(Res.infoMyChar.nMySuid, Res.infoMyChar.listMyBuff[i]);
        }

        for (int i = 0; i < Res.listMember.Count; ++i)
        {
            // The main unit also appears in the member list and is skipped, so it is not added
            // twice.
            if (Immortal<NetData>.instance.MainUnit.nSuid == (long)Res.listMember[i].infoBaseChar.nSuid)
                continue;

            NetData.UnitData otherUnit = new NetData.UnitData();
            otherUnit.Set(Res.listMember[i]);
            Immortal<NetData>.instance.AddGameUnitData(otherUnit);
            Immortal<NetData>.instance.CreatePlayerController("던전멤버", 0, otherUnit.nSuid, false);

            for (int j = 0; j < Res.listMember[i].infoBaseChar.listBuff.Count; ++j)
            {
                Immortal<NetData>.instance.AddStartBuffData(Res.listMember[i].infoBaseChar.nSuid, Res.listMember[i].infoBaseChar.listBuff[j]);
            }
        }
        // 몬스터 소환 정보
        Immortal<NetData>.instance.EnemySpawnInfoDic.Clear();
        // Builds one spawn entry per monster, keyed by monster suid. Whether the monster counts as
        // Enemy or Boss depends on the dungeon type, and in table-driven types a failed lookup
        // drops the monster entirely.
        for (int i = 0; i < Res.listMonster.Count; ++i)
        {
            NetData.EnemySpawnData enemyData = new NetData.EnemySpawnData();

            enemyData.nCid = Res.listMonster[i].nCid;
            enemyData.MonsterGroup = Res.listMonster[i].nMonsterGroup;

            // In normal dungeons any grade other than MGT_Normal makes the monster a Boss.
            if (Res.eType == landario.DungeonType.NORMAL)
            {
                enemyData.enemyType = (Res.listMonster[i].eGrade != landario.MonsterGradeType.MGT_Normal ? eUnitType.Boss : eUnitType.Enemy);
            }
            else if (Res.eType == landario.DungeonType.DT_Infinity)
            {
                // Infinity dungeons look up the spawn table for the selected stage. The monster
                // group must exist and its monsterId must equal nCid, otherwise a warning is
                // logged and the monster is left out of EnemySpawnInfoDic. A gradeType of 0 means
                // Enemy; any other value means Boss.
                Dictionary<uint, MonsterLowData.RespawnInfo> dic = Immortal<LowDataMgr>.instance.GetMonsterSpawnDic(InfiniteDungeonState.SelectStageIdx);
                if (dic == null || !dic.ContainsKey(enemyData.MonsterGroup) || dic[enemyData.MonsterGroup].monsterId != enemyData.nCid)
                {
                    UnityEngine.Debug.LogWarning(string.Format("해당 몬스터정보를 찾을수 없습니다. 탑아이디 {0}, 몬스터 아이디 {1}", InfiniteDungeonState.SelectStageIdx, enemyData.nCid));
                    continue;
                }

                enemyData.enemyType = dic[enemyData.MonsterGroup].gradeType == 0 ? eUnitType.Enemy : eUnitType.Boss;
            }
            else if (Res.eType == landario.DungeonType.DT_Story)
            {
                // Story dungeons apply the same group and monsterId check to the selected
                // chapter's spawn table.
                Dictionary<uint, MonsterLowData.RespawnInfo> dic = Immortal<LowDataMgr>.instance.GetMonsterSpawnDic(StoryGameState.SelectStoryChapter);
                if (dic == null || !dic.ContainsKey(enemyData.MonsterGroup) || dic[enemyData.MonsterGroup].monsterId != enemyData.nCid)
                {
                    UnityEngine.Debug.LogWarning(string.Format("해당 몬스터정보를 찾을수 없습니다. 챕터아이디 {0}, 몬스터 아이디 {1}", StoryGameState.SelectStoryChapter, enemyData.nCid));
                    continue;
                }
                enemyData.enemyType = Immortal<LowDataMgr>.instance.GetMonsterSpawnDic(StoryGameState.SelectStoryChapter)[enemyData.MonsterGroup].gradeType == 0 ? eUnitType.Enemy : eUnitType.Boss;
            }
            else if (Res.eType == landario.DungeonType.DT_Guild)
            {
                // Guild dungeons check only that the monster group exists in the selected stage's
                // table. A monsterId that differs from nCid is still accepted.
                Dictionary<uint, MonsterLowData.RespawnInfo> dic = Immortal<LowDataMgr>.instance.GetMonsterSpawnDic(GuildDungeonState.SelectStageIdx);
                if (dic == null || !dic.ContainsKey(enemyData.MonsterGroup))
                {
                    UnityEngine.Debug.LogWarning(string.Format("해당 몬스터정보를 찾을수 없습니다. 스테이지idx {0}, 몬스터 그룹 {1}, 몬스터 아이디 {2}", GuildDungeonState.SelectStageIdx, enemyData.MonsterGroup, enemyData.nCid));
                    continue;
                }
                enemyData.enemyType = Immortal<LowDataMgr>.instance.GetMonsterSpawnDic(GuildDungeonState.SelectStageIdx)[enemyData.MonsterGroup].gradeType == 0 ? eUnitType.Enemy : eUnitType.Boss;
            }
            else
            {
                // Every other dungeon type treats all monsters as ordinary enemies.
                enemyData.enemyType = eUnitType.Enemy;
            }

            Immortal<NetData>.instance.EnemySpawnInfoDic.Add(Res.listMonster[i].nSuid, enemyData);
        }
    }
    void OnResponseStartDungeon_Game(object obj)
    {
        FunDebug.Log("OnResponseStartDungeon_Game");  // - 던전 시작  (0x0c54)
        // Dungeon start only casts the response and logs its type; no state is changed.
        quarotor.ResStartDungeon Res = obj as quarotor.ResStartDungeon;
        FunDebug.Log("Start Dungeon Info - Dungeon Type : {0}", Res.eType);
    }
    /// <summary>
    /// Raises one spawn event per suid, in list order. In story mode the event is StoryEnemySpawn;
    /// in every other mode it is EnemySpawn.
    /// </summary>
    private void OnNotifyRespawnDungeon_Game(object obj) {  // - 던전 리스폰  (0x0c58)
        UnityEngine.Debug.Log("OnNotifyRespawnDungeon_Game");
        quarotor.NotiRespawnDungeon Noti = obj as quarotor.NotiRespawnDungeon;
        FunDebug.Log("Respawn Dungeon - Respawn Group : {0}", Noti.nSpawnGroup);
        for (int i = 0; i < Noti.listSuid.Count; ++i)
        {
            FunDebug.Log("Respawn Mob Suid : {0}", Noti.listSuid[i]);

            if(G_GameInfo.GameMode == GAME_MODE.STORY)
                Singleton<EventListner>.instance.TriggerEvent("StoryEnemySpawn", Noti.listSuid[i]);
            else
                Singleton<EventListner>.instance.TriggerEvent("EnemySpawn", Noti.listSuid[i]);
        }
    }
    #endregion
}
