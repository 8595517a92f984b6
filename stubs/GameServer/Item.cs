// Stand-in for the game's servers: the replies about items, equipment, enhancement and crafting.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    class Bag
    {
        public List<EquipItemInfo> equips = new List<EquipItemInfo>();
        public List<OtherItemInfo> others = new List<OtherItemInfo>();
    }

    readonly Dictionary<Account, Bag> bags = new Dictionary<Account, Bag>();
    readonly Dictionary<Account, SortedDictionary<uint, uint>> quickSlots = new Dictionary<Account, SortedDictionary<uint, uint>>();
    readonly Dictionary<Account, List<RuneItemInfo>> runes = new Dictionary<Account, List<RuneItemInfo>>();
    readonly Dictionary<Account, List<RuneSlotInfo>> runePages = new Dictionary<Account, List<RuneSlotInfo>>();
    readonly Dictionary<Account, List<EnchantBookInfo>> enchantBooks = new Dictionary<Account, List<EnchantBookInfo>>();
    ulong nextIuid = 1;

    /// <summary>The account's items, starting with the equipment and items Character_BaseProvide gives its first character's class.</summary>
    Bag BagOf(Account account)
    {
        Bag bag;
        if (!bags.TryGetValue(account, out bag))
        {
            bags[account] = bag = new Bag();
            uint cid = account.chars.Select(c => c.nCid).FirstOrDefault();
            foreach (JsonNode r in Rows("Character_BaseProvide").Where(r => (uint)r["classId_ui"] == cid))
            {
                uint id = (uint)r["itemLink_ui"], group = (uint)r["itemGroup_b"];
                if ((int)r["itemType_b"] == (int)ItemType.Equip)
                    bag.equips.Add(new EquipItemInfo { nIuid = nextIuid++, nItemId = id, eSlot = (int)r["isEquip_b"] == 1 ? (EquipSlot)(group * 10 + 1) : EquipSlot.ESlot_Empty });
                else if ((int)r["itemType_b"] != (int)ItemType.Cost)
                    bag.others.Add(new OtherItemInfo { nItemId = id, nInvenCount = (int)r["value_i"] });
            }
        }
        return bag;
    }

    /// <summary>The replies to a request about items, equipment, enhancement and crafting, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> ItemReply(Account account, MessageType type, object req)
    {
        Bag bag = BagOf(account);
        switch (type)
        {
            case MessageType.req_Equip:
            {
                var r = (ReqEquip)req;
                EquipItemInfo item = bag.equips.FirstOrDefault(e => e.nIuid == r.nEquipIuid), old = bag.equips.FirstOrDefault(e => e.eSlot == r.eSlot);
                if (item == null)
                    return new[] { Error(type, NetError.NotGetEquipItem) };
                var res = new ResEquip { eSlot = r.eSlot, nEquipIuid = item.nIuid, infoHpMp = HpMp() };
                if (old != null && old != item)
                {
                    old.eSlot = EquipSlot.ESlot_Empty;
                    res.nUnEquipIuid = old.nIuid;
                }
                item.eSlot = r.eSlot;
                res.infoStatPVE = res.infoStatPVP = Stats(account);
                return new[] { ((MessageType, object))(MessageType.res_Equip, res) };
            }
            case MessageType.req_UnEquip:
            {
                var r = (ReqUnEquip)req;
                EquipItemInfo item = bag.equips.FirstOrDefault(e => e.nIuid == r.nUnEquipIuid && e.eSlot != EquipSlot.ESlot_Empty);
                if (item == null)
                    return new[] { Error(type, NetError.NotGetEquipItem) };
                item.eSlot = EquipSlot.ESlot_Empty;
                return new[] { ((MessageType, object))(MessageType.res_UnEquip, new ResUnEquip { nUnEquipIuid = item.nIuid, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMp() }) };
            }
            case MessageType.req_EquipLock:
            {
                var r = (ReqEquipLock)req;
                EquipItemInfo item = bag.equips.FirstOrDefault(e => e.nIuid == r.nIuid);
                if (item == null)
                    return new[] { Error(type, NetError.NotGetEquipItem) };
                item.isLock = r.isLock;
                return new[] { ((MessageType, object))(MessageType.res_EquipLock, new ResEquipLock { nIuid = r.nIuid, isLock = r.isLock }) };
            }
            case MessageType.req_SellItem:
            {
                var r = (ReqSellItem)req;
                if (r.listSellItemInfo.Any(s => s.nCount <= 0 || Count(bag, s.nItemId) < s.nCount))
                    return new[] { Error(type, NetError.NotEnoughItemCount) };
                var res = new ResSellItem { infoChangeMoney = new ChangeMoneyInfo() };
                foreach (SellItemInfo s in r.listSellItemInfo)
                {
                    bag.others.First(o => o.nItemId == s.nItemId).nInvenCount -= s.nCount;
                    res.infoChangeMoney.nGold += (int)(uint)ItemRow(s.nItemId)["sellValue_ui"] * s.nCount;
                    res.listSellItemInfo.Add(new SellItemInfo { nItemId = s.nItemId, nCount = -s.nCount });
                }
                bag.others.RemoveAll(o => o.nInvenCount + o.nStroageCount <= 0);
                Wallet(account).nGold += (uint)res.infoChangeMoney.nGold;
                res.nCurrentWeight = Weight(bag);
                return new[] { ((MessageType, object))(MessageType.res_SellItem, res) };
            }
            case MessageType.req_ExtractionItem:
            {
                var r = (ReqExtractionItem)req;
                List<EquipItemInfo> items = bag.equips.Where(e => r.listIuid.Contains(e.nIuid)).ToList();
                if (items.Count != r.listIuid.Count || items.Any(e => e.eSlot != EquipSlot.ESlot_Empty))
                    return new[] { Error(type, NetError.NotGetEquipItem) };
                if (items.Any(e => e.isLock))
                    return new[] { Error(type, NetError.ItemIsLock) };
                var res = new ResExtractionItem { infoChangeMoney = new ChangeMoneyInfo { nMithril = items.Sum(e => (int)(uint)EquipRow(e.nItemId)["dissolveValue_ui"]) } };
                bag.equips.RemoveAll(items.Contains);
                Wallet(account).nMithril += (uint)res.infoChangeMoney.nMithril;
                res.listIuid.AddRange(r.listIuid);
                res.nCurrentWeight = Weight(bag);
                return new[] { ((MessageType, object))(MessageType.res_ExtractionItem, res) };
            }
            case MessageType.req_UsePotion:
            {
                var r = (ReqUsePotion)req;
                uint n = System.Math.Max(r.nCount, 1);
                if (HeroOf(account).dead)
                    return new[] { Error(type, NetError.DieStateWrongAction) };
                if (Count(bag, r.nItemId) < n)
                    return new[] { Error(type, NetError.NotEnoughItemCount) };
                bag.others.First(o => o.nItemId == r.nItemId).nInvenCount -= (int)n;
                bag.others.RemoveAll(o => o.nInvenCount + o.nStroageCount <= 0);
                HpMpInfo full = HpMp();
                return new[] { ((MessageType, object))(MessageType.res_UsePotion, new ResUsePotion { nSuid = r.nSuid, nItemId = r.nItemId, nUseCount = -(int)n, nCurrentHp = full.nCurrentHp, nCurrentMp = full.nCurrentMp, nCurrentWeight = Weight(bag) }) };
            }
            case MessageType.req_AlchemyMakeItem:
            {
                var r = (ReqAlchemyMakeItem)req;
                var res = new ResAlchemyMakeItem { infoChangeMoney = new ChangeMoneyInfo() };
                NetError e = Make(account, "ItemMaking_AlchemyInfo", r.nAlchemyMakeId, System.Math.Max(r.nCount, 1), 0, res.listDeleteItem, res.listAddItem, res.infoChangeMoney);
                res.nCurrentWeight = Weight(bag);
                return new[] { e != NetError.Error_None ? Error(type, e) : (MessageType.res_AlchemyMakeItem, res) };
            }
            case MessageType.req_ComposeMakeItem:
            {
                var r = (ReqComposeMakeItem)req;
                var res = new ResComposeMakeItem { infoChangeMoney = new ChangeMoneyInfo() };
                // the production panel's upgrade tab sends its ItemMaking_UpgradeInfo rows here too
                string table = Rows("ItemMaking_ComposeInfo").Any(x => (uint)x["index_ui"] == r.nComposeMakeId) ? "ItemMaking_ComposeInfo" : "ItemMaking_UpgradeInfo";
                NetError e = Make(account, table, r.nComposeMakeId, 1, r.nIuid, res.listDeleteItem, res.listAddItem, res.infoChangeMoney);
                res.nCurrentWeight = Weight(bag);
                return new[] { e != NetError.Error_None ? Error(type, e) : (MessageType.res_ComposeMakeItem, res) };
            }
            case MessageType.req_EnchantItem:
            {
                var r = (ReqEnchantItem)req;
                List<EquipItemInfo> items = bag.equips.Where(e => r.listIuid.Contains(e.nIuid)).ToList();
                if (items.Count == 0 || items.Count != r.listIuid.Count)
                    return new[] { Error(type, NetError.NotGetEquipItem) };
                if (Count(bag, r.nEnchantItemId) < items.Count)
                    return new[] { Error(type, NetError.NotEnoughItemCount) };
                Take(bag, r.nEnchantItemId, items.Count);
                var res = new ResEnchantItem { nEnchantItemId = r.nEnchantItemId, nEnchantItemUseCount = -items.Count, infoChangeMoney = new ChangeMoneyInfo(), isStatChange = items.Any(e => e.eSlot != EquipSlot.ESlot_Empty) };
                // From GameDefine.SAFE_ENCHANT (7) on, where the client warns of breaking, an enchant takes with the odds panel's
                // Config Enchant_<item tier>_Percent / 10000; a failure breaks the item (enchant 0), with a rare scroll
                // (Administer_Enchant's 1301004..1301006) it keeps the item as it was.
                const uint SafeEnchant = 7;
                bool rare = r.nEnchantItemId >= 1301004 && r.nEnchantItemId <= 1301006;
                foreach (EquipItemInfo e in items)
                {
                    JsonNode row = EquipRow(e.nItemId);
                    if (e.nEnchant >= SafeEnchant && dice.NextDouble() >= (float)Config("Enchant_" + (uint)row["itemTier_b"] + "_Percent") / 10000)
                    {
                        if (!rare)
                            bag.equips.Remove(e);
                        res.listEnchantInfo.Add(new EnchantInfo { nIuid = e.nIuid, nEnchant = rare ? e.nEnchant : 0 });
                        continue;
                    }
                    res.listEnchantInfo.Add(new EnchantInfo { nIuid = e.nIuid, nEnchant = ++e.nEnchant, nUpgradeCount = 1 });
                    // the enchant book keeps the highest enchant reached per equipment group, grade and tier
                    EnchantBookInfo book = EnchantBooksOf(account).FirstOrDefault(b => b.itemgroup == (uint)row["itemGroup_b"] && b.itemgrade == (uint)row["itemCategory_b"] && b.tier == (uint)row["itemTier_b"]);
                    if (book == null)
                        EnchantBooksOf(account).Add(book = new EnchantBookInfo { itemgroup = (uint)row["itemGroup_b"], itemgrade = (uint)row["itemCategory_b"], tier = (uint)row["itemTier_b"] });
                    if (e.nEnchant > book.ehchant)
                    {
                        book.ehchant = e.nEnchant;
                        res.listEnchantBookInfos.Add(new EnchantBookInfo { itemgroup = book.itemgroup, itemgrade = book.itemgrade, tier = book.tier, ehchant = book.ehchant });
                    }
                }
                res.infoStatPVE = res.infoStatPVP = Stats(account);
                res.nCurrentWeight = Weight(bag);
                return new[] { ((MessageType, object))(MessageType.res_EnchantItem, res) };
            }
            case MessageType.req_UpgradeItem:
            case MessageType.req_BlessItem:
            {
                ulong iuid = type == MessageType.req_UpgradeItem ? ((ReqUpgradeItem)req).nIuid : ((ReqBlessItem)req).nIuid;
                EquipItemInfo item = bag.equips.FirstOrDefault(e => e.nIuid == iuid);
                if (item == null)
                    return new[] { Error(type, NetError.NotGetEquipItem) };
                JsonNode equip = EquipRow(item.nItemId), cost = Rows("Item_Upgrade").FirstOrDefault(x => (int)x["itemGroup_b"] == (int)equip["itemGroup_b"] && (int)x["tier_b"] == (int)equip["itemTier_b"]);
                bool upgrade = type == MessageType.req_UpgradeItem;
                if (cost == null || (upgrade ? (uint)equip["upgradeIdx_ui"] == 0 || item.isLock : item.isHoly))
                    return new[] { Error(type, upgrade ? NetError.WrongData : NetError.AlreadyBless) };
                var change = new ChangeMoneyInfo();
                MoneyInfo m = Wallet(account);
                uint need = (uint)cost[upgrade ? "needMithril_ui" : "needHolywater_ui"];
                if ((upgrade ? m.nMithril : m.nHolyWater) < need || !Pay(account, (int)cost[upgrade ? "upgradeCostType_b" : "blessCostType_b"], (uint)cost[upgrade ? "upgradeCostValue_ui" : "blessCostValue_ui"], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                if (upgrade)
                    change.nMithril = -(int)need;
                else
                    change.nHolyWater = -(int)need;
                m.nMithril -= upgrade ? need : 0;
                m.nHolyWater -= upgrade ? 0 : need;
                if (!upgrade)
                {
                    item.isHoly = true;
                    return new[] { ((MessageType, object))(MessageType.res_BlessItem, new ResBlessItem { nIuid = iuid, isHoly = true, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoChangeMoney = change }) };
                }
                item.nItemId = (uint)equip["upgradeIdx_ui"];
                item.nEnchant = 0;
                return new[] { ((MessageType, object))(MessageType.res_UpgradeItem, new ResUpgradeItem { nIuid = iuid, nUpgradeItemId = item.nItemId, nEnchant = 0, isHoly = item.isHoly, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMp(), infoChangeMoney = change, nCurrentWeight = Weight(bag) }) };
            }
            case MessageType.req_InStroageItem:
            case MessageType.req_OutStroageItem:
            {
                (MessageType, object) reply = Generic(type, req);
                StroageItemInfo s = (reply.Item2 as ResInStroageItem)?.infoStroageItem ?? ((ResOutStroageItem)reply.Item2).infoStroageItem;
                bool into = type == MessageType.req_InStroageItem;
                if (s.eItemType == ItemType.Equip)
                {
                    EquipItemInfo e = bag.equips.FirstOrDefault(x => x.nIuid == s.nIuid && x.isStroage != into && x.eSlot == EquipSlot.ESlot_Empty);
                    if (e == null)
                        return new[] { Error(type, NetError.NotGetEquipItem) };
                    e.isStroage = into;
                }
                else
                {
                    OtherItemInfo o = bag.others.FirstOrDefault(x => x.nItemId == s.nItemId);
                    if (s.nCount == 0 || o == null || (into ? o.nInvenCount : o.nStroageCount) < s.nCount)
                        return new[] { Error(type, NetError.NotEnoughItemCount) };
                    o.nInvenCount -= into ? (int)s.nCount : -(int)s.nCount;
                    o.nStroageCount += into ? (int)s.nCount : -(int)s.nCount;
                }
                s.nCurrentWeight = Weight(bag);
                return new[] { reply };
            }
            case MessageType.req_QuickSlotAdd:
            {
                // A slot the character's level has reached opens free; a slot above it costs its rubies.
                uint slot = ((ReqQuickSlotAdd)req).nSlotNum;
                JsonNode row = Rows("AddSlotData_Data").FirstOrDefault(x => (uint)x["slotNumber_b"] == slot);
                var change = new ChangeMoneyInfo();
                if (row == null || QuickSlotsOf(account).ContainsKey(slot))
                    return new[] { Error(type, NetError.WrongData) };
                if ((account.selected?.nLv ?? 1) < (uint)row["slotOpenLv_us"] && !Pay(account, (int)CostType.Ruby, (uint)row["slotOpenValue_ui"], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                QuickSlotsOf(account)[slot] = 0;
                return new[] { ((MessageType, object))(MessageType.res_QuickSlotAdd, new ResQuickSlotAdd { infoQuickSlot = new QuickSlotInfo { nSlotNum = slot }, infoChangeMoney = change }) };
            }
            case MessageType.req_QuickSlotItemUpdate:
            {
                QuickSlotInfo info = ((ReqQuickSlotItemUpdate)req).infoQuickSlot;
                if (info == null || !QuickSlotsOf(account).ContainsKey(info.nSlotNum))
                    return new[] { Error(type, NetError.WrongData) };
                QuickSlotsOf(account)[info.nSlotNum] = info.nItemId;
                return new[] { ((MessageType, object))(MessageType.res_QuickSlotItemUpdate, new ResQuickSlotItemUpdate { infoQuickSlot = new QuickSlotInfo { nSlotNum = info.nSlotNum, nItemId = info.nItemId } }) };
            }
            case MessageType.req_RuneEquip:
            {
                // A rune already in the slot is destroyed by the new one; taking a rune out whole costs its tier's callback price.
                var r = (ReqRuneEquip)req;
                RuneItemInfo rune = RunesOf(account).FirstOrDefault(x => x.nIuid == r.nRuneEquipIuid && x.eSlotType == RuneSlotType.RuneSlotType_None);
                if (rune == null || !RuneSlotOpen(account, r.nRuneSlotType, r.usSlot))
                    return new[] { Error(type, rune == null ? NetError.WrongData : NetError.RuneOpenCheckFail) };
                RunesOf(account).RemoveAll(x => x.eSlotType == r.nRuneSlotType && x.uiSlot == r.usSlot);
                rune.eSlotType = r.nRuneSlotType;
                rune.uiSlot = r.usSlot;
                return new[] { ((MessageType, object))(MessageType.res_RuneEquip, new ResRuneEquip { nRuneEquipIuid = rune.nIuid, nRuneSlotType = rune.eSlotType, usSlot = rune.uiSlot, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMp() }) };
            }
            case MessageType.req_UnRuneEquip:
            {
                var r = (ReqUnRuneEquip)req;
                RuneItemInfo rune = RunesOf(account).FirstOrDefault(x => x.nIuid == r.nUnRuneEquipIuid && x.eSlotType == r.nRuneSlotType && x.eSlotType != RuneSlotType.RuneSlotType_None);
                JsonNode price = rune == null ? null : Rows("Rune_Callback").FirstOrDefault(x => (int)x["tier_b"] == RuneTier(rune.nItemId));
                var change = new ChangeMoneyInfo();
                if (price == null)
                    return new[] { Error(type, NetError.WrongData) };
                if (!Pay(account, (int)price["itemGroup_b"], (uint)price["priceVal_ui"], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                rune.eSlotType = RuneSlotType.RuneSlotType_None;
                rune.uiSlot = 0;
                return new[] { ((MessageType, object))(MessageType.res_UnRuneEquip, new ResUnRuneEquip { nUnRuneEquipIuid = rune.nIuid, nBagSlot = 0, infoChangeMoney = change, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMp() }) };
            }
            case MessageType.req_RuneCompose:
            case MessageType.req_RuneChange:
            {
                // Compose: the table's count of one tier's runes makes a rune of the next tier with the first material's stat;
                // change: they make another rune of their tier. Rune_TransRate lists the runes of each tier.
                bool compose = type == MessageType.req_RuneCompose;
                List<ulong> ids = compose ? ((ReqRuneCompose)req).listMaterialIuid : ((ReqRuneChange)req).listMaterialIuid;
                List<RuneItemInfo> materials = RunesOf(account).Where(x => ids.Contains(x.nIuid) && x.eSlotType == RuneSlotType.RuneSlotType_None).ToList();
                int tier = materials.Select(x => RuneTier(x.nItemId)).FirstOrDefault();
                JsonNode row = Rows(compose ? "Rune_Compose" : "Rune_Change").FirstOrDefault(x => (int)x["tier_b"] == tier);
                if (row == null || materials.Count != ids.Count || materials.Count != (int)row["needNum_b"] || materials.Any(x => RuneTier(x.nItemId) != tier))
                    return new[] { Error(type, NetError.WrongData) };
                var change = new ChangeMoneyInfo();
                if (!Pay(account, (int)row["itemGroup_b"], (uint)row["priceVal_ui"], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                RunesOf(account).RemoveAll(materials.Contains);
                List<uint> kinds = Rows("Rune_TransRate").Where(x => (int)x["tier_b"] == (compose ? tier + 1 : tier)).Select(x => (uint)x["itemId_ui"]).ToList();
                uint first = materials[0].nItemId, made = compose ? kinds.FirstOrDefault(k => RuneStat(k) == RuneStat(first)) : kinds.FirstOrDefault(k => k != first);
                RuneItemInfo result = made == 0 ? null : NewRune(account, made);
                if (compose)
                {
                    var composed = new ResRuneCompose { isSuccess = result != null, nRuneIuid = result?.nIuid ?? 0, nItemId = made, nSlotNum = 0, infoChangeMoney = change };
                    composed.listMaterialIuid.AddRange(ids);
                    return new[] { ((MessageType, object))(MessageType.res_RuneCompose, composed) };
                }
                var changed = new ResRuneChange { nRuneIuid = result?.nIuid ?? 0, nItemId = made, infoChangeMoney = change };
                changed.listMaterialIuid.AddRange(ids);
                return new[] { ((MessageType, object))(MessageType.res_RuneChange, changed) };
            }
            case MessageType.req_RunePremiumSlotOpen:
            {
                // The n-th premium slot a page opens costs Rune_CashSocket row n (its itemGroup is the money kind).
                var r = (ReqRunePremiumSlotOpen)req;
                RuneSlotInfo page = RunePagesOf(account).FirstOrDefault(x => x.nSlotType == (uint)r.nRuneSlotType);
                bool[] open = page == null ? null : new[] { page.isOpenPremiumSlot1, page.isOpenPremiumSlot2, page.isOpenPremiumSlot3, page.isOpenPremiumSlot4 };
                if (open == null || r.nPremiumSlotNum < 1 || r.nPremiumSlotNum > 4 || open[r.nPremiumSlotNum - 1])
                    return new[] { Error(type, NetError.WrongData) };
                JsonNode price = Rows("Rune_CashSocket").First(x => (int)x["socketNum_b"] == open.Count(o => o) + 1);
                var change = new ChangeMoneyInfo();
                if (!Pay(account, (int)price["itemGroup_b"], (uint)price["priceVal_ui"], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                switch (r.nPremiumSlotNum)
                {
                    case 1: page.isOpenPremiumSlot1 = true; break;
                    case 2: page.isOpenPremiumSlot2 = true; break;
                    case 3: page.isOpenPremiumSlot3 = true; break;
                    default: page.isOpenPremiumSlot4 = true; break;
                }
                return new[] { ((MessageType, object))(MessageType.res_RunePremiumSlotOpen, new ResRunePremiumSlotOpen { nPremiumSlotNum = r.nPremiumSlotNum, nRuneSlotType = r.nRuneSlotType, infoChangeMoney = change }) };
            }
            case MessageType.req_OtherItemCountRefresh:
            {
                uint id = ((ReqOtherItemCountRefresh)req).nItemId;
                return new[] { ((MessageType, object))(MessageType.res_OtherItemCountRefresh, new ResOtherItemCountRefresh { nItemId = id, nInvenCount = (uint)Count(bag, id) }) };
            }
            case MessageType.req_UseMakeDesign:
            {
                var r = (ReqUseMakeDesign)req;
                uint n = System.Math.Max(r.nCount, 1);
                if (Count(bag, r.nDesignId) < n)
                    return new[] { Error(type, NetError.NotEnoughItemCount) };
                Take(bag, r.nDesignId, (int)n);
                return new[] { ((MessageType, object))(MessageType.res_UseMakeDesign, new ResUseMakeDesign { nDesignId = r.nDesignId, nCount = n, nCurrentWeight = Weight(bag) }) };
            }
            case MessageType.req_UseEllaBlessItem:
            {
                var r = (ReqUseEllaBlessItem)req;
                uint n = System.Math.Max(r.nCount, 1);
                JsonNode row = Rows("EllaBless_EllaBlessInfo").FirstOrDefault(x => (uint)x["index_ui"] == (uint)ItemRow(r.nItemId)["callIndex_ui"]);
                if (row == null || Count(bag, r.nItemId) < n)
                    return new[] { Error(type, row == null ? NetError.WrongData : NetError.NotEnoughItemCount) };
                Take(bag, r.nItemId, (int)n);
                var key = (account, (uint)row["optionGroup_us"]);
                blessings[key] = blessings.GetValueOrDefault(key) + (uint)row["value_ui"] * n;
                return new[] { ((MessageType, object))(MessageType.res_UseEllaBlessItem, new ResUseEllaBlessItem { nItemId = r.nItemId, nCount = n, nCurrentWeight = (uint)Weight(bag), infoEllaBless = new EllaBlessInfo { nGroup = key.Item2, nBlessTotalValue = blessings[key] } }) };
            }
            default:
                return null;
        }
    }

    /// <summary>Takes the account's items of this id out of its bag unseen by its client (tests only: the client's count is then behind the bag's).</summary>
    public static void TakeItemsForTest(string accountId, uint itemId)
    {
        lock (running)
            foreach (Account a in running.accountsById.Values.Where(a => a.id == accountId))
                Take(running.BagOf(a), itemId, Count(running.BagOf(a), itemId));
    }

    /// <summary>The account's open quick slots, each with the item id registered in it (0: none).</summary>
    SortedDictionary<uint, uint> QuickSlotsOf(Account account)
    {
        if (!quickSlots.TryGetValue(account, out var slots))
            quickSlots[account] = slots = new SortedDictionary<uint, uint>();
        return slots;
    }

    IEnumerable<QuickSlotInfo> QuickSlots(Account account) => QuickSlotsOf(account).Select(s => new QuickSlotInfo { nSlotNum = s.Key, nItemId = s.Value });

    List<EnchantBookInfo> EnchantBooksOf(Account account)
    {
        if (!enchantBooks.TryGetValue(account, out var books))
            enchantBooks[account] = books = new List<EnchantBookInfo>();
        return books;
    }

    /// <summary>The account's runes: in the bag (RuneSlotType_None) or on a page's slot.</summary>
    List<RuneItemInfo> RunesOf(Account account)
    {
        if (!runes.TryGetValue(account, out var list))
            runes[account] = list = new List<RuneItemInfo>();
        return list;
    }

    /// <summary>The PvE and PvP rune pages: their free slot groups open by level (one group, another at 20 and at 40), premium slots as bought.</summary>
    List<RuneSlotInfo> RunePagesOf(Account account)
    {
        if (!runePages.TryGetValue(account, out var pages))
            runePages[account] = pages = new[] { RuneSlotType.RuneSlotType_PvE, RuneSlotType.RuneSlotType_PvP }.Select(t => new RuneSlotInfo { nSlotType = (uint)t }).ToList();
        foreach (RuneSlotInfo page in pages)
            page.nNormalSlotLv = System.Math.Min(3u, 1 + (account.selected?.nLv ?? 1) / 20);
        return pages;
    }

    /// <summary>A page slot (group value + position + 1, as RuneSlot numbers them) that its page has opened.</summary>
    bool RuneSlotOpen(Account account, RuneSlotType pageType, uint slot)
    {
        RuneSlotInfo page = RunePagesOf(account).FirstOrDefault(x => x.nSlotType == (uint)pageType);
        uint group = slot / 10 * 10, pos = slot - group - 1;
        if (page == null || slot == 0)
            return false;
        if (slot > (uint)landario.RuneSlot.RSlot_Lv_Premium)
            return new[] { page.isOpenPremiumSlot1, page.isOpenPremiumSlot2, page.isOpenPremiumSlot3, page.isOpenPremiumSlot4 }.ElementAtOrDefault((int)(slot - 101));
        int[] counts = { 1, 4, 4 };
        return group >= 10 && group <= 30 && pos < counts[group / 10 - 1] && group <= page.nNormalSlotLv * 10;
    }

    RuneItemInfo NewRune(Account account, uint itemId)
    {
        var rune = new RuneItemInfo { nIuid = nextIuid++, nItemId = itemId, eSlotType = RuneSlotType.RuneSlotType_None };
        RunesOf(account).Add(rune);
        return rune;
    }

    static int RuneTier(uint itemId) => Rows("Item_Rune").Where(x => (uint)x["itemId_ui"] == itemId).Select(x => (int)x["itemTier_b"]).FirstOrDefault();

    static int RuneStat(uint itemId) => Rows("Item_Rune").Where(x => (uint)x["itemId_ui"] == itemId).Select(x => (int)x["attrType_b"]).FirstOrDefault();

    /// <summary>A store reward as the client takes it: runes and equipment one entry (one piece) each, anything else as it is.</summary>
    static IEnumerable<IntergrationItemInfo> OneEntryAPiece(IntergrationItemInfo info) =>
        info.eItemType != ItemType.Rune && info.eItemType != ItemType.Equip ? new[] { info } : Enumerable.Range(0, info.nCount).Select(_ => new IntergrationItemInfo { eItemType = info.eItemType, nItemGroup = info.nItemGroup, nItemId = info.nItemId, nCount = 1 });

    static void Take(Bag bag, uint itemId, int n)
    {
        bag.others.First(o => o.nItemId == itemId).nInvenCount -= n;
        bag.others.RemoveAll(o => o.nInvenCount + o.nStroageCount <= 0);
    }

    /// <summary>Makes n of a recipe row of the table: takes its cost and its RecipeList materials (an equipment material is the item iuid), gives its result.</summary>
    NetError Make(Account account, string table, uint id, uint n, ulong iuid, List<IntergrationItemInfo> deleted, List<IntergrationItemInfo> added, ChangeMoneyInfo change)
    {
        Bag bag = BagOf(account);
        JsonNode row = Rows(table).FirstOrDefault(x => (uint)x["index_ui"] == id);
        if (row == null)
            return NetError.WrongData;
        List<JsonNode> recipe = Rows("ItemMaking_RecipeList").Where(x => (uint)x["recipeIndex_ui"] == (uint)row["recipeList_ui"]).ToList();
        EquipItemInfo equip = bag.equips.FirstOrDefault(e => e.nIuid == iuid && e.eSlot == EquipSlot.ESlot_Empty);
        if (recipe.Any(x => (int)x["recipeItemType_b"] == (int)ItemType.Equip ? equip?.nItemId != (uint)x["recipeItemId_ui"] : Count(bag, (uint)x["recipeItemId_ui"]) < (uint)x["recipeValue_ui"] * n))
            return NetError.NotEnoughItemCount;
        if (!Pay(account, (int)row["costType_b"], (long)(uint)row["costValue_ui"] * n, change))
            return NetError.NotEnoughMoney;
        foreach (JsonNode x in recipe)
        {
            var d = new IntergrationItemInfo { eItemType = (ItemType)(int)x["recipeItemType_b"], nItemGroup = (uint)x["recipeItemGroup_b"], nItemId = (uint)x["recipeItemId_ui"], nCount = -(int)((uint)x["recipeValue_ui"] * n) };
            if (d.eItemType == ItemType.Equip)
            {
                bag.equips.Remove(equip);
                d.nIuid = equip.nIuid;
            }
            else
                bag.others.First(o => o.nItemId == d.nItemId).nInvenCount += d.nCount;
            deleted.Add(d);
        }
        bag.others.RemoveAll(o => o.nInvenCount + o.nStroageCount <= 0);
        var a = new IntergrationItemInfo { eItemType = (ItemType)(int)row["itemType_b"], nItemGroup = (uint)row["itemGroup_b"], nItemId = (uint)row["itemId_ui"], nCount = (int)((uint)row["resultValue_ui"] * n) };
        if (a.eItemType == ItemType.Equip)
        {
            a.nIuid = nextIuid++;
            bag.equips.Add(new EquipItemInfo { nIuid = a.nIuid, nItemId = a.nItemId, eSlot = EquipSlot.ESlot_Empty });
        }
        else if (bag.others.Any(o => o.nItemId == a.nItemId))
            bag.others.First(o => o.nItemId == a.nItemId).nInvenCount += a.nCount;
        else
            bag.others.Add(new OtherItemInfo { nItemId = a.nItemId, nInvenCount = a.nCount });
        added.Add(a);
        return NetError.Error_None;
    }

    /// <summary>Puts a given item into the account's bag: equipment gets a new iuid (written back into the info), other kinds but money and tickets stack by id.</summary>
    void Give(Account account, IntergrationItemInfo info)
    {
        Bag bag = BagOf(account);
        if (info.eItemType == ItemType.Equip && info.nItemGroup == CostumeGroup)
            CostumesOf(account).Add(info.nItemId);
        else if (info.eItemType == ItemType.Equip)
            bag.equips.Add(new EquipItemInfo { nIuid = info.nIuid = nextIuid++, nItemId = info.nItemId, eSlot = EquipSlot.ESlot_Empty });
        else if (info.eItemType == ItemType.Rune)
            info.nIuid = NewRune(account, info.nItemId).nIuid;
        else if (info.eItemType == ItemType.Normal || info.eItemType == ItemType.Use)
        {
            OtherItemInfo o = bag.others.FirstOrDefault(x => x.nItemId == info.nItemId);
            if (o == null)
                bag.others.Add(o = new OtherItemInfo { nItemId = info.nItemId });
            o.nInvenCount += info.nCount;
        }
    }

    static int Count(Bag bag, uint itemId) => bag.others.Where(o => o.nItemId == itemId).Sum(o => o.nInvenCount);

    static JsonNode ItemRow(uint id) => Rows("Item_Data").First(x => (uint)x["itemId_ui"] == id);

    static JsonNode EquipRow(uint id) => Rows("Item_Equipment").First(x => (uint)x["itemId_ui"] == id);

    static int Weight(Bag bag) => bag.others.Sum(o => (int)(uint)ItemRow(o.nItemId)["weight_ui"] * o.nInvenCount) + bag.equips.Where(e => !e.isStroage).Sum(e => (int)EquipRow(e.nItemId)["weight_s"]);

    static HpMpInfo HpMp() => new HpMpInfo { nCurrentHp = 100, nMaxHp = 100, nCurrentMp = 100, nMaxMp = 100 };

    /// <summary>The costume each account wears (its Item_Equipment id), absent when none.</summary>
    readonly Dictionary<Account, uint> wornCostumes = new Dictionary<Account, uint>();

    /// <summary>The stat each column of Item_Equipment and Item_Enchant adds to (AbilityType's names, as the bag shows an item's stats), where the stat panel reads it; a blessed piece's bless columns add to its holy attack and defence.</summary>
    static readonly Dictionary<string, string> ItemStats = new Dictionary<string, string> { ["attack_f"] = "fAtk", ["defense_f"] = "fDef", ["magicAttack_f"] = "fMagicAtk",
        ["magicDefense_f"] = "fMagicDef", ["attackAdd_f"] = "fAddAtk", ["decDamage_f"] = "fDamageDown", ["hit_f"] = "fHit", ["addStr_f"] = "fStr", ["addDex_f"] = "fDex",
        ["addCon_f"] = "fCon", ["addWiz_f"] = "fWiz", ["addInt_f"] = "fInt", ["hpRecover_f"] = "fTickHpRecovery", ["maxHpUp_f"] = "fHp", ["mpRecover_f"] = "fTickMpRecovery",
        ["maxMpUp_f"] = "fMp", ["addWeight_f"] = "fWeight", ["potionRecover_f"] = "fPotionRate", ["stunResist_f"] = "fStunResist", ["holyAttack_f"] = "fHolyAtk",
        ["holyDefense_f"] = "fHolyDef", ["grassDefense_f"] = "fGrassDef", ["poisonDefense_f"] = "fPoisonDef", ["waterDefense_f"] = "fWaterDef", ["groundDefense_f"] = "fGroundDef",
        ["fireDefense_f"] = "fFireDef", ["moveSpd_f"] = "fMoveSpeed" };

    /// <summary>The items' stats: the sums of the mounted equipment's rows (with their bless columns where blessed), their enchant rows and the worn costume's row, as ItemStats reads them, and the passive skills; the chosen awakenings; max weight and move speed: the class's row; max hp and mp as HpMp.</summary>
    CharStatInfo Stats(Account account)
    {
        List<EquipItemInfo> worn = BagOf(account).equips.Where(e => e.eSlot != EquipSlot.ESlot_Empty).ToList();
        List<JsonNode> rows = worn.Select(e => EquipRow(e.nItemId)).Concat(worn.SelectMany(e => Rows("Item_Enchant")
            .Where(x => (uint)x["enchantId_ui"] == (uint)EquipRow(e.nItemId)["callEnchantIdx_ui"] && (uint)x["enchantValue_ui"] == e.nEnchant)))
            .Concat(Rows("Item_Equipment").Where(x => (uint)x["itemId_ui"] == wornCostumes.GetValueOrDefault(account))).ToList();
        uint cid = account.selected?.nCid ?? account.chars.Select(c => c.nCid).FirstOrDefault();
        float weight = Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid).Sum(x => (float)(uint)x["maxWeight_ui"]);
        float speed = Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid / 1000 * 1000).Sum(x => (float)x["moveSpeed_f"]);
        var stat = new CharStatInfo { fWeight = weight, fHp = HpMp().nMaxHp, fMp = HpMp().nMaxMp, fMoveSpeed = speed };
        foreach (var s in ItemStats)
        {
            var field = typeof(CharStatInfo).GetProperty(s.Value);
            field.SetValue(stat, (float)field.GetValue(stat) + rows.Where(x => x[s.Key] != null).Sum(x => (float)x[s.Key]));
        }
        List<JsonNode> blessed = worn.Where(e => e.isHoly).Select(e => EquipRow(e.nItemId)).ToList();
        stat.fHolyAtk += blessed.Sum(x => (float)x["blessHolyAttack_f"]);
        stat.fHolyDef += blessed.Sum(x => (float)x["blessHolyDefense_f"]);
        return WithAwakenings(account, WithPassives(account, stat));
    }
}
