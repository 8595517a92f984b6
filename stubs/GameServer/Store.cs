// Stand-in for the game's servers: the replies about the store, purchases and VIP.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    readonly Dictionary<Account, MoneyInfo> wallets = new Dictionary<Account, MoneyInfo>();
    readonly Dictionary<Account, HashSet<string>> coupons = new Dictionary<Account, HashSet<string>>();
    const uint CouponMail = 304;

    /// <summary>The stand-in's coupons (Coupons.json): a row per good, its code, item type, group, item and count as a reward table's.</summary>
    static readonly JsonArray Coupons = JsonNode.Parse(typeof(Game).Assembly.GetManifestResourceStream("Coupons.json")).AsArray();
    readonly Dictionary<(Account, uint), uint> blessings = new Dictionary<(Account, uint), uint>();

    /// <summary>The account's money, starting with the gold Character_BaseProvide gives its first character's class.</summary>
    MoneyInfo Wallet(Account account)
    {
        MoneyInfo m;
        if (!wallets.TryGetValue(account, out m))
        {
            uint cid = account.chars.Select(c => c.nCid).FirstOrDefault();
            wallets[account] = m = new MoneyInfo { nGold = (uint)Rows("Character_BaseProvide")
                .Where(r => (uint)r["classId_ui"] == cid && (int)r["itemType_b"] == (int)ItemType.Cost && (int)r["itemGroup_b"] == (int)CostType.Gold).Sum(r => (int)r["value_i"]) };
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
            case MessageType.req_IAPIssueTID:
            {
                uint storeId = ((ReqIAPIssueTID)req).nStoreId;
                if (SoldOut(account, storeId))
                    return new[] { Error(type, NetError.StoreItemLimitCountOver) };
                string tid = IssuePayment(account, storeId, out ulong id);
                return new[] { ((MessageType, object))(MessageType.res_IAPIssueTID, new ResIAPIssueTID { nPaymentId = id, strTID = tid }) };
            }
            case MessageType.req_OneStoreCashPaymentTID:
            {
                uint storeId = ((ReqOneStoreCashPaymentTID)req).nStoreId;
                if (SoldOut(account, storeId))
                    return new[] { Error(type, NetError.StoreItemLimitCountOver) };
                string tid = IssuePayment(account, storeId, out ulong id);
                return new[] { ((MessageType, object))(MessageType.res_OneStoreCashPaymentTID, new ResOneStoreCashPaymentTID { nPaymentId = id, strTID = tid }) };
            }
            case MessageType.req_IAPVerify:
            {
                var r = (ReqIAPVerify)req;
                return VerifyPayment(account, r.nPaymentId, r.strSignData, false, MessageType.res_IAPVerify, new ResIAPVerify { strTxid = r.strTxId });
            }
            case MessageType.req_OneStoreCashPaymentVerify:
            {
                // the second market's purchase answers "order json*signature*purchase token"
                var r = (ReqOneStoreCashPaymentVerify)req;
                return VerifyPayment(account, r.nPaymentId, r.strSignData.Split('*')[0], true, MessageType.res_OneStoreCashPaymentVerify, new ResOneStoreCashPaymentVerify { strTxid = r.strTxId });
            }
            case MessageType.req_CashPayment:
                // carries an amount and no receipt: nothing to verify, nothing granted
                return new[] { Error(type, NetError.NotFoundReceipt) };
            case MessageType.req_UseCoupon:
            {
                // a code the stand-in's coupons lack does not exist; a known one is taken once per account, its goods each sent by mail
                string code = ((ReqUseCoupon)req).strCoupon ?? "";
                var goods = Coupons.Where(x => (string)x["code_c"] == code).ToList();
                if (goods.Count == 0)
                    return new[] { Error(type, NetError.NOT_EXIST) };
                HashSet<string> used;
                if (!coupons.TryGetValue(account, out used))
                    coupons[account] = used = new HashSet<string>();
                if (!used.Add(code))
                    return new[] { Error(type, NetError.AlreadyUseCoupon) };
                return new[] { ((MessageType, object))(MessageType.res_UseCoupon, new ResUseCoupon()) }
                    .Concat(goods.Select(p => Mail(account, CouponMail, (ItemType)(int)p["itemType_b"], (uint)p["itemGroup_b"], (uint)p["itemLink_ui"], (uint)p["rewardValue_ui"]))).ToList();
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

    /// <summary>The wallet's and the change's field of a cost type (1 gold, 2 ruby, 3 dia ... 9 guild money: CostType's names).</summary>
    static (PropertyInfo wallet, PropertyInfo change) MoneyField(int costType)
    {
        string name = "n" + (CostType)costType;
        const BindingFlags f = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
        return (typeof(MoneyInfo).GetProperty(name, f), typeof(ChangeMoneyInfo).GetProperty(name, f));
    }

    /// <summary>Takes the cost in the cost type's money from the wallet and notes it in change; false when the wallet lacks it.</summary>
    bool Pay(Account account, int costType, long cost, ChangeMoneyInfo change)
    {
        var (wallet, delta) = MoneyField(costType);
        if (wallet == null || (uint)wallet.GetValue(Wallet(account)) < cost)
            return false;
        wallet.SetValue(Wallet(account), (uint)((uint)wallet.GetValue(Wallet(account)) - cost));
        delta.SetValue(change, (int)delta.GetValue(change) - (int)cost);
        return true;
    }

    /// <summary>Adds the amount of the cost type's money to the wallet and notes it in change.</summary>
    void Earn(Account account, int costType, long amount, ChangeMoneyInfo change)
    {
        var (wallet, delta) = MoneyField(costType);
        wallet.SetValue(Wallet(account), (uint)((uint)wallet.GetValue(Wallet(account)) + amount));
        delta.SetValue(change, (int)delta.GetValue(change) + (int)amount);
    }

    /// <summary>In-app payments issued: payment id -> the account, its store row and the transaction id the purchase carries as its developer payload.</summary>
    readonly Dictionary<ulong, (Account account, uint storeId, string tid)> payments = new Dictionary<ulong, (Account, uint, string)>();
    readonly HashSet<ulong> verifiedPayments = new HashSet<ulong>();

    /// <summary>A transaction id "paymentId_auid_storeId" for a store row: the client reads the store row from its third part, a retried verification the payment id from its first.</summary>
    string IssuePayment(Account account, uint storeId, out ulong id)
    {
        id = nextPaymentId++;
        string tid = id + "_" + account.auid + "_" + storeId;
        payments[id] = (account, storeId, tid);
        return tid;
    }

    /// <summary>
    /// A paid purchase's order checked against the payment issued: this account's payment, not verified before, its developer payload the
    /// transaction id, its product the store row's (the second market buys the store row's id); then the row's goods are granted.
    /// </summary>
    IEnumerable<(MessageType, object)> VerifyPayment(Account account, ulong paymentId, string orderJson, bool secondMarket, MessageType resType, object res)
    {
        if (!payments.TryGetValue(paymentId, out var p) || verifiedPayments.Contains(paymentId))
            return new[] { Error(resType, NetError.NotFoundReceipt) };
        JsonNode order;
        try { order = JsonNode.Parse(orderJson); }
        catch (System.Text.Json.JsonException) { return new[] { Error(resType, NetError.NotFoundReceipt) }; }
        JsonNode row = Rows("Store_Data").FirstOrDefault(x => (uint)x["storeId_ui"] == p.storeId);
        string product = secondMarket ? p.storeId.ToString() : (string)row?["googleProductId_c"];
        if (p.account != account || row == null || (string)order?["developerPayload"] != p.tid || (string)order?["productId"] != product)
            return new[] { Error(resType, NetError.ItsNotYourReceipt) };
        verifiedPayments.Add(paymentId);
        res.GetType().GetProperty("strTid").SetValue(res, p.tid);
        return Grant(account, row).Prepend((resType, res));
    }

    const ushort PurchaseMail = 301;

    /// <summary>A paid store row's goods: money (and the row's mileage) into the wallet, told by noti_ChangeMoney; other goods by mail.</summary>
    List<(MessageType, object)> Grant(Account account, JsonNode row)
    {
        uint storeId = (uint)row["storeId_ui"];
        var change = new ChangeMoneyInfo();
        var replies = new List<(MessageType, object)>();
        foreach (JsonNode g in Rows("Store_PackageData").Where(x => (uint)x["storeId_ui"] == storeId))
        {
            uint count = (uint)g["rewardValue_ui"] + (uint)g["bonusValue_ui"];
            if ((int)g["itemType_b"] == (int)ItemType.Cost)
            {
                Earn(account, (int)g["itemGroup_b"], count, change);
                continue;
            }
            var mail = new MailInfo
            {
                nMailid = nextMailId++, eTabType = MailTabType.TabType_ItemBox, nContentType = PurchaseMail, eSenderType = MailSenderType.SenderType_System,
                eItemType = (ItemType)(int)g["itemType_b"], nItemGroup = (uint)g["itemGroup_b"], nItemId = (uint)g["itemLink_ui"], nItemCount = count, eStateType = MailStateType.Exist,
                strRegDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strExpireDate = System.DateTime.Now.AddDays(30).ToString("yyyy-MM-dd HH:mm:ss"),
            };
            Mailbox(account).Add(mail);
            replies.Add((MessageType.noti_MailAdd, new NotiMailAdd { stMailInfo = mail }));
        }
        if ((uint)row["mailage_ui"] > 0)
            Earn(account, (int)CostType.Mileage, (uint)row["mailage_ui"], change);
        replies.Insert(0, (MessageType.noti_ChangeMoney, new NotiChangeMoney { infoChangeMoney = change }));
        replies.Add(CountBuy(account, storeId));
        replies.AddRange(StartPackage(account, (uint)row["itemLink_ui"]));
        return replies;
    }

    /// <summary>A store row bought with game money: the cost is taken from the wallet, the row's package items are given.</summary>
    (MessageType, object) BuyStoreItem(Account account, ReqBuyStoreItem r)
    {
        JsonNode row = Rows("Store_Data").FirstOrDefault(x => (uint)x["storeId_ui"] == r.nStoreId);
        if (row == null || r.nCount == 0)
            return Error(MessageType.res_BuyStoreItem, NetError.WrongData);
        if ((int)row["preLimit_b"] > 0 && Bought(account, r.nStoreId) + r.nCount > (int)row["preLimit_b"])
            return Error(MessageType.res_BuyStoreItem, NetError.StoreItemLimitCountOver);
        var change = new ChangeMoneyInfo();
        if (!Pay(account, (int)row["costType_b"], (long)(uint)row["costValue_ui"] * r.nCount, change))
            return Error(MessageType.res_BuyStoreItem, NetError.NotEnoughMoney);
        var res = new ResBuyStoreItem { infoChangeMoney = change, nBuyCount = (int)r.nCount };
        foreach (JsonNode p in Rows("Store_PackageData").Where(x => (uint)x["storeId_ui"] == r.nStoreId))
            res.listItem.AddRange(OneEntryAPiece(new IntergrationItemInfo { eItemType = (ItemType)(int)p["itemType_b"], nItemGroup = (uint)p["itemGroup_b"], nItemId = (uint)p["itemLink_ui"], nCount = (int)((uint)p["rewardValue_ui"] * r.nCount) }));
        res.listItem.ForEach(i => Give(account, i));
        foreach (IntergrationItemInfo money in res.listItem.Where(i => i.eItemType == ItemType.Cost))
            Earn(account, (int)money.nItemGroup, money.nCount, change);
        res.nCurrentWeight = Weight(BagOf(account));
        for (uint i = 0; i < r.nCount; i++)
            CountBuy(account, r.nStoreId);
        return (MessageType.res_BuyStoreItem, res);
    }

    /// <summary>Each account's buys of a store row in the row's current period (buyTime 1 a day, 7 a week, 28 and more a month, 0 for good).</summary>
    readonly Dictionary<(Account, uint), (uint count, System.DateTime at)> storeBuys = new Dictionary<(Account, uint), (uint, System.DateTime)>();
    /// <summary>Each account's monthly goods and growth packages: package id, the step given, the day of the last step.</summary>
    readonly Dictionary<Account, List<(uint package, uint step, System.DateTime day)>> monthlyGoods = new Dictionary<Account, List<(uint, uint, System.DateTime)>>();
    readonly Dictionary<Account, List<(uint package, uint step)>> growths = new Dictionary<Account, List<(uint, uint)>>();
    const ushort MonthlyGoodsMail = 302, GrowthMail = 303;

    static JsonNode StoreRow(uint storeId) => Rows("Store_Data").FirstOrDefault(x => (uint)x["storeId_ui"] == storeId);

    /// <summary>The start of the period a buy at the time counts in: the day, the week (from Monday) or the month; none for a row without buyTime.</summary>
    static System.DateTime PeriodStart(int buyTime, System.DateTime t) =>
        buyTime == 1 ? t.Date : buyTime == 7 ? t.Date.AddDays(-(((int)t.DayOfWeek + 6) % 7)) : buyTime >= 28 ? new System.DateTime(t.Year, t.Month, 1) : System.DateTime.MinValue;

    uint Bought(Account account, uint storeId)
    {
        JsonNode row = StoreRow(storeId);
        return storeBuys.TryGetValue((account, storeId), out var b) && row != null && PeriodStart((int)row["buyTime_s"], b.at) == PeriodStart((int)row["buyTime_s"], System.DateTime.Now) ? b.count : 0;
    }

    bool SoldOut(Account account, uint storeId)
    {
        JsonNode row = StoreRow(storeId);
        return row != null && (int)row["preLimit_b"] > 0 && Bought(account, storeId) >= (int)row["preLimit_b"];
    }

    /// <summary>One more buy of the row in its period, told by res_StoreBuyCount.</summary>
    (MessageType, object) CountBuy(Account account, uint storeId)
    {
        uint count = Bought(account, storeId) + 1;
        storeBuys[(account, storeId)] = (count, System.DateTime.Now);
        return (MessageType.res_StoreBuyCount, new ResStoreBuyCount { nStoreId = storeId, nBuyCount = count });
    }

    /// <summary>A package's goods row (monthly goods or growth step) into the mailbox, told by noti_MailAdd.</summary>
    (MessageType, object) MailGoods(Account account, ushort content, JsonNode g)
    {
        var mail = new MailInfo
        {
            nMailid = nextMailId++, eTabType = MailTabType.TabType_ItemBox, nContentType = content, eSenderType = MailSenderType.SenderType_System,
            eItemType = (ItemType)(int)g["itemType_b"], nItemGroup = (uint)g["itemGroup_b"], nItemId = (uint)g["itemLink_ui"], nItemCount = (uint)g["rewardValue_ui"], eStateType = MailStateType.Exist,
            strRegDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strExpireDate = System.DateTime.Now.AddDays(30).ToString("yyyy-MM-dd HH:mm:ss"),
        };
        Mailbox(account).Add(mail);
        return (MessageType.noti_MailAdd, new NotiMailAdd { stMailInfo = mail });
    }

    /// <summary>A bought package row linking monthly goods (Store_MonthlyManager) or a growth package (Store_GrowthManager) starts it.</summary>
    IEnumerable<(MessageType, object)> StartPackage(Account account, uint package)
    {
        var replies = new List<(MessageType, object)>();
        if (Rows("Store_MonthlyManager").Any(x => (uint)x["packageIdx_ui"] == package))
        {
            if (!monthlyGoods.ContainsKey(account))
                monthlyGoods[account] = new List<(uint, uint, System.DateTime)>();
            monthlyGoods[account].RemoveAll(m => m.package == package);
            monthlyGoods[account].Add((package, 0, System.DateTime.MinValue));
        }
        if (Rows("Store_GrowthManager").Any(x => (uint)x["packageIdx_ui"] == package))
        {
            if (!growths.ContainsKey(account))
                growths[account] = new List<(uint, uint)>();
            growths[account].RemoveAll(g => g.package == package);
            growths[account].Add((package, 0));
        }
        replies.AddRange(PackageSteps(account));
        return replies;
    }

    /// <summary>
    /// The packages' steps due now: a monthly goods step each new day (the day's goods by mail, the end after the last step), a growth step for
    /// each step whose achieveValue the character's level reached (the step's goods by mail, the end after the last step).
    /// </summary>
    List<(MessageType, object)> PackageSteps(Account account)
    {
        var replies = new List<(MessageType, object)>();
        List<(uint package, uint step, System.DateTime day)> months = monthlyGoods.GetValueOrDefault(account) ?? new List<(uint, uint, System.DateTime)>();
        for (int i = 0; i < months.Count; i++)
        {
            var m = months[i];
            if (m.day == System.DateTime.Today)
                continue;
            List<JsonNode> goods = Rows("Store_MonthlyGoods").Where(x => (uint)x["GoodsIdx_ui"] == m.package && (uint)x["step_b"] == m.step + 1).ToList();
            if (goods.Count == 0)
            {
                replies.Add((MessageType.noti_MonthlyGoodsEnd, new NotiMonthlyGoodsEnd { nPackageId = (int)m.package }));
                months.RemoveAt(i--);
                continue;
            }
            months[i] = (m.package, m.step + 1, System.DateTime.Today);
            replies.AddRange(goods.Select(g => MailGoods(account, MonthlyGoodsMail, g)));
            replies.Add((MessageType.noti_MonthlyGoodsUpdate, new NotiMonthlyGoodsUpdate { infoMonthlyGoods = new MonthlyGoodsInfo { nPackageId = m.package, nStep = m.step + 1 } }));
        }
        List<(uint package, uint step)> grows = growths.GetValueOrDefault(account) ?? new List<(uint, uint)>();
        for (int i = 0; i < grows.Count; i++)
        {
            var g = grows[i];
            List<JsonNode> steps = Rows("Store_GrowthData").Where(x => (uint)x["packageIdx_ui"] == g.package && (uint)x["step_b"] > g.step).OrderBy(x => (uint)x["step_b"]).ToList();
            foreach (JsonNode step in steps.TakeWhile(x => (uint)x["achieveValue_ui"] <= (account.selected?.nLv ?? 0)))
            {
                g.step = (uint)step["step_b"];
                replies.Add(MailGoods(account, GrowthMail, step));
                replies.Add((MessageType.noti_GrowthInfoUpdate, new NotiGrowthInfoUpdate { nPackageId = g.package, nStep = g.step }));
            }
            grows[i] = g;
            if (g.step > 0 && steps.All(x => (uint)x["step_b"] <= g.step))
            {
                replies.Add((MessageType.noti_GrowthEnd, new NotiGrowthEnd { nPackageId = g.package }));
                grows.RemoveAt(i--);
            }
        }
        return replies;
    }

    /// <summary>
    /// At character select: the buy counts, monthly goods and growth packages the reply carries, and the notices due since the last visit:
    /// the daily, weekly and monthly package counts started again, the packages' steps.
    /// </summary>
    List<(MessageType, object)> StoreAtSelect(Account account, ResSelectChar res)
    {
        var replies = new List<(MessageType, object)>();
        var reset = new HashSet<int>();
        foreach (var key in storeBuys.Keys.Where(k => k.Item1 == account).ToList())
        {
            int buyTime = (int)(StoreRow(key.Item2)?["buyTime_s"] ?? 0);
            if (buyTime > 0 && Bought(account, key.Item2) == 0)
            {
                storeBuys.Remove(key);
                reset.Add(buyTime == 1 ? 1 : buyTime == 7 ? 7 : 28);
            }
        }
        if (reset.Contains(1)) replies.Add((MessageType.noti_InitDailyPackage, new NotiInitDailyPackage()));
        if (reset.Contains(7)) replies.Add((MessageType.noti_InitWeeklyPackage, new NotiInitWeeklyPackage()));
        if (reset.Contains(28)) replies.Add((MessageType.noti_InitMonthlyPackage, new NotiInitMonthlyPackage()));
        replies.AddRange(PackageSteps(account).Where(r => r.Item1 != MessageType.noti_MailAdd));
        res.listStoreBuyInfo.AddRange(storeBuys.Where(b => b.Key.Item1 == account).Select(b => new StoreBuyInfo { nStoreId = b.Key.Item2, nBuyCount = b.Value.count }));
        res.listMonthlyGoods.AddRange((monthlyGoods.GetValueOrDefault(account) ?? new List<(uint, uint, System.DateTime)>()).Select(m => new MonthlyGoodsInfo { nPackageId = m.package, nStep = m.step }));
        res.listGrowth.AddRange((growths.GetValueOrDefault(account) ?? new List<(uint, uint)>()).Select(g => new GrowthInfo { nPackageId = g.package, nStep = g.step }));
        return replies;
    }
}
