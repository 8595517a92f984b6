// Stand-in for the game's servers: the replies about the store, purchases and VIP.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    readonly Dictionary<Account, MoneyInfo> wallets = new Dictionary<Account, MoneyInfo>();
    readonly Dictionary<Account, HashSet<string>> coupons = new Dictionary<Account, HashSet<string>>();
    readonly Dictionary<(Account, uint), uint> blessings = new Dictionary<(Account, uint), uint>();

    /// <summary>The account's money, starting with the gold Character_BaseProvide gives its first character's class.</summary>
    MoneyInfo Wallet(Account account)
    {
        MoneyInfo m;
        if (!wallets.TryGetValue(account, out m))
        {
            uint cid = account.chars.Select(c => c.nCid).FirstOrDefault();
            wallets[account] = m = new MoneyInfo { nGold = (uint)Rows("Character_BaseProvide")
                .Where(r => (uint)r["classId_ui"] == cid && (int)r["itemType_b"] == (int)ItemType.Cost && (int)r["itemGroup_b"] == 1).Sum(r => (int)r["value_i"]) };
        }
        return m;
    }

    /// <summary>The rows of a table, by its name without the stamp ("Item_Data" reads "Item_Data#N.json").</summary>
    static IEnumerable<JsonNode> Rows(string table)
    {
        return JsonNode.Parse(File.ReadAllText(Directory.GetFiles(Program.DataDir, table + "#*.json").Single())).AsArray();
    }

    /// <summary>The replies to a request about the store, purchases and VIP, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> StoreReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_BuyStoreItem:
                return new[] { BuyStoreItem(account, (ReqBuyStoreItem)req) };
            case MessageType.req_UseCoupon:
            {
                // The stand-in knows no coupon rewards: each code is taken once per account and gives nothing.
                HashSet<string> used;
                if (!coupons.TryGetValue(account, out used))
                    coupons[account] = used = new HashSet<string>();
                return new[] { used.Add(((ReqUseCoupon)req).strCoupon ?? "") ? (MessageType.res_UseCoupon, new ResUseCoupon()) : Error(type, NetError.AlreadyUseCoupon) };
            }
            case MessageType.req_EllaBlessBuy:
            {
                JsonNode row = Rows("EllaBless_EllaBlessInfo").FirstOrDefault(x => (uint)x["index_ui"] == ((ReqEllaBlessBuy)req).nBlessId);
                var res = new ResEllaBlessBuy { infoChangeMoney = new ChangeMoneyInfo() };
                if (row == null)
                    return new[] { Error(type, NetError.WrongData) };
                if (!Pay(account, (int)row["costType_b"], (uint)row["costValue_ui"], res.infoChangeMoney))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                var key = (account, (uint)row["optionGroup_us"]);
                blessings[key] = blessings.GetValueOrDefault(key) + (uint)row["value_ui"];
                res.infoEllaBless = new EllaBlessInfo { nGroup = key.Item2, nBlessTotalValue = blessings[key] };
                return new[] { ((MessageType, object))(MessageType.res_EllaBlessBuy, res) };
            }
            default:
                return null;
        }
    }

    /// <summary>Takes the cost in gold (1), ruby (2) or dia (3) from the wallet and notes it in change; false when the wallet lacks it.</summary>
    bool Pay(Account account, int costType, long cost, ChangeMoneyInfo change)
    {
        MoneyInfo m = Wallet(account);
        switch (costType)
        {
            case 1 when m.nGold >= cost: m.nGold -= (uint)cost; change.nGold -= (int)cost; return true;
            case 2 when m.nRuby >= cost: m.nRuby -= (uint)cost; change.nRuby -= (int)cost; return true;
            case 3 when m.nDia >= cost: m.nDia -= (uint)cost; change.nDia -= (int)cost; return true;
            default: return false;
        }
    }

    /// <summary>A store row bought with game money: the cost is taken from the wallet, the row's package items are given.</summary>
    (MessageType, object) BuyStoreItem(Account account, ReqBuyStoreItem r)
    {
        JsonNode row = Rows("Store_Data").FirstOrDefault(x => (uint)x["storeId_ui"] == r.nStoreId);
        if (row == null || r.nCount == 0)
            return Error(MessageType.res_BuyStoreItem, NetError.WrongData);
        var change = new ChangeMoneyInfo();
        if (!Pay(account, (int)row["costType_b"], (long)(uint)row["costValue_ui"] * r.nCount, change))
            return Error(MessageType.res_BuyStoreItem, NetError.NotEnoughMoney);
        var res = new ResBuyStoreItem { infoChangeMoney = change, nBuyCount = (int)r.nCount };
        foreach (JsonNode p in Rows("Store_PackageData").Where(x => (uint)x["storeId_ui"] == r.nStoreId))
            res.listItem.AddRange(OneEntryARune(new IntergrationItemInfo { eItemType = (ItemType)(int)p["itemType_b"], nItemGroup = (uint)p["itemGroup_b"], nItemId = (uint)p["itemLink_ui"], nCount = (int)((uint)p["rewardValue_ui"] * r.nCount) }));
        res.listItem.ForEach(i => Give(account, i));
        res.nCurrentWeight = Weight(BagOf(account));
        return (MessageType.res_BuyStoreItem, res);
    }
}
