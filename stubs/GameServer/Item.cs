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
                NetError e = Make(account, "ItemMaking_ComposeInfo", r.nComposeMakeId, 1, r.nIuid, res.listDeleteItem, res.listAddItem, res.infoChangeMoney);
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
                foreach (EquipItemInfo e in items)
                    res.listEnchantInfo.Add(new EnchantInfo { nIuid = e.nIuid, nEnchant = ++e.nEnchant, nUpgradeCount = 1 });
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
                uint slot = ((ReqQuickSlotAdd)req).nSlotNum;
                JsonNode row = Rows("AddSlotData_Data").FirstOrDefault(x => (uint)x["slotNumber_b"] == slot);
                var change = new ChangeMoneyInfo();
                if (row == null)
                    return new[] { Error(type, NetError.WrongData) };
                if ((uint)row["slotOpenValue_ui"] > 0 && !Pay(account, 2, (uint)row["slotOpenValue_ui"], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                return new[] { ((MessageType, object))(MessageType.res_QuickSlotAdd, new ResQuickSlotAdd { infoQuickSlot = new QuickSlotInfo { nSlotNum = slot }, infoChangeMoney = change }) };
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

    /// <summary>Attack and defence: the sums of the mounted equipment's rows and their enchant rows; max weight and move speed: the class's row.</summary>
    CharStatInfo Stats(Account account)
    {
        List<EquipItemInfo> worn = BagOf(account).equips.Where(e => e.eSlot != EquipSlot.ESlot_Empty).ToList();
        List<JsonNode> rows = worn.Select(e => EquipRow(e.nItemId)).Concat(worn.SelectMany(e => Rows("Item_Enchant")
            .Where(x => (uint)x["enchantId_ui"] == (uint)EquipRow(e.nItemId)["callEnchantIdx_ui"] && (uint)x["enchantValue_ui"] == e.nEnchant))).ToList();
        uint cid = account.selected?.nCid ?? account.chars.Select(c => c.nCid).FirstOrDefault();
        float weight = Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid).Sum(x => (float)(uint)x["maxWeight_ui"]);
        float speed = Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid / 1000 * 1000).Sum(x => (float)x["moveSpeed_f"]);
        return new CharStatInfo { fAtk = rows.Sum(x => (float)x["attack_f"]), fDef = rows.Sum(x => (float)x["defense_f"]), fWeight = weight, fMoveSpeed = speed };
    }
}
