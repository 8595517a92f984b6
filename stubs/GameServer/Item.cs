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
            foreach (JsonNode r in Rows("Character_BaseProvide#1.json").Where(r => (uint)r["classId_ui"] == cid))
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
                bag.others.RemoveAll(o => o.nInvenCount <= 0);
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
                bag.others.RemoveAll(o => o.nInvenCount <= 0);
                HpMpInfo full = HpMp();
                return new[] { ((MessageType, object))(MessageType.res_UsePotion, new ResUsePotion { nSuid = r.nSuid, nItemId = r.nItemId, nUseCount = -(int)n, nCurrentHp = full.nCurrentHp, nCurrentMp = full.nCurrentMp, nCurrentWeight = Weight(bag) }) };
            }
            default:
                return null;
        }
    }

    static int Count(Bag bag, uint itemId) => bag.others.Where(o => o.nItemId == itemId).Sum(o => o.nInvenCount);

    static JsonNode ItemRow(uint id) => Rows("Item_Data#1.json").First(x => (uint)x["itemId_ui"] == id);

    static JsonNode EquipRow(uint id) => Rows("Item_Equipment#1.json").First(x => (uint)x["itemId_ui"] == id);

    static int Weight(Bag bag) => bag.others.Sum(o => (int)(uint)ItemRow(o.nItemId)["weight_ui"] * o.nInvenCount) + bag.equips.Sum(e => (int)EquipRow(e.nItemId)["weight_s"]);

    static HpMpInfo HpMp() => new HpMpInfo { nCurrentHp = 100, nMaxHp = 100, nCurrentMp = 100, nMaxMp = 100 };

    /// <summary>Attack and defence: the sums of the mounted equipment's rows; max weight: the class's row.</summary>
    CharStatInfo Stats(Account account)
    {
        List<JsonNode> rows = BagOf(account).equips.Where(e => e.eSlot != EquipSlot.ESlot_Empty).Select(e => EquipRow(e.nItemId)).ToList();
        uint cid = account.selected?.nCid ?? account.chars.Select(c => c.nCid).FirstOrDefault();
        float weight = Rows("Character_BaseData#1.json").Where(x => (uint)x["classId_ui"] == cid).Sum(x => (float)(uint)x["maxWeight_ui"]);
        return new CharStatInfo { fAtk = rows.Sum(x => (float)x["attack_f"]), fDef = rows.Sum(x => (float)x["defense_f"]), fWeight = weight };
    }
}
