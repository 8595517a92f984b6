// Stand-in for the game's servers: the replies about mail, exchange, auction, quests, events, attendance and settings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    const uint WelcomeMailContent = 1, WelcomeGold = 1000;
    readonly Dictionary<Account, List<MailInfo>> mailboxes = new Dictionary<Account, List<MailInfo>>();
    ulong nextMailId = 1;
    readonly Dictionary<Account, List<QuestInfo>> quests = new Dictionary<Account, List<QuestInfo>>();
    const uint ExchangeBaseSlots = 5;
    readonly List<(Account seller, ExchangeInfo info)> listings = new List<(Account, ExchangeInfo)>();
    readonly Dictionary<Account, List<ExchangeHistoryInfo>> exchangeHistory = new Dictionary<Account, List<ExchangeHistoryInfo>>();
    readonly Dictionary<Account, uint> exchangeSlots = new Dictionary<Account, uint>();
    ulong nextExchangeIdx = 1;

    uint ExchangeMax(Account account) => exchangeSlots.TryGetValue(account, out uint n) ? n : ExchangeBaseSlots;

    readonly Dictionary<uint, MainAuctionInfo> lots = new Dictionary<uint, MainAuctionInfo>();
    readonly Random dice = new Random();

    /// <summary>The auction house's lots: one per Auction_AuctionGroup row, its item drawn by dice from the row's Auction_AuctionGacha rows (the opening bid their costValue), ending at the next hour of the day its endTime lists.</summary>
    List<MainAuctionInfo> Lots()
    {
        foreach (JsonNode g in Rows("Auction_AuctionGroup"))
        {
            uint idx = (uint)g["auctionIdx_ui"];
            DateTime now = DateTime.Now;
            if (lots.TryGetValue(idx, out MainAuctionInfo lot) && DateTime.Parse(lot.EndTime_dt) > now)
                continue;
            var gachas = Rows("Auction_AuctionGacha").Where(x => (uint)x["gachaIdx_ui"] == (uint)g["gachaIdx_ui"]).ToList();
            long roll = dice.NextInt64(gachas.Sum(x => (long)(uint)x["dice_ui"]));
            JsonNode pick = gachas.First(x => (roll -= (uint)x["dice_ui"]) < 0);
            DateTime end = g["endTime_j"].AsArray().Select(h => now.Date.AddHours((int)h)).Select(t => t > now ? t : t.AddDays(1)).Min();
            lots[idx] = new MainAuctionInfo
            {
                AuctionIdx = idx, TenderValue = (uint)pick["costValue_ui"], EndTime_dt = end.ToString("yyyy-MM-dd HH:mm:ss"),
                ItemType = (uint)pick["itemType_b"], ItemGroup = (uint)pick["itemGroup_b"], ItemId = (uint)pick["itemLink_ui"], ItemValue = (uint)(int)pick["itemValue_i"],
            };
        }
        foreach (MainAuctionInfo lot in lots.Values)
            lot.EndTime_Second = (float)(DateTime.Parse(lot.EndTime_dt) - DateTime.Now).TotalSeconds;
        return lots.Values.OrderBy(l => l.AuctionIdx).ToList();
    }

    uint Config(string key) => (uint)Rows("Config_Data").First(x => (string)x["key_c"] == key)["value_ui"];

    uint ExchangeCount(Account account) => (uint)listings.Count(l => l.seller == account);

    List<ExchangeInfo> ListingsOf(Account account) => listings.Where(l => l.seller == account).Select(l => l.info).ToList();

    /// <summary>Notes a trade in the account's history.</summary>
    void ExchangeNote(Account account, ExchangeInfo info, ExchangeHistoryType type)
    {
        if (!exchangeHistory.ContainsKey(account))
            exchangeHistory[account] = new List<ExchangeHistoryInfo>();
        exchangeHistory[account].Insert(0, new ExchangeHistoryInfo
        {
            nIdx = info.nIdx, nCuid = account.selected?.nCuid ?? 0, eType = type, eCostType = info.eCostType, nCostValue = (uint)info.nCostValue,
            nItemClass = info.nItemClass, nItemLv = info.nItemLv, infoExchangeItem = info.infoExchangeItem, strDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
        });
    }

    /// <summary>A listed item handed back to a bag: equipment whole, other items added to their stack.</summary>
    void ExchangeGive(Account account, IntergrationItemInfo item)
    {
        if (item.eItemType == ItemType.Equip)
            BagOf(account).equips.Add(new EquipItemInfo { nIuid = item.nIuid, nItemId = item.nItemId, nEnchant = item.nEnchant, eSlot = EquipSlot.ESlot_Empty });
        else
            Give(account, new MailInfo { eItemType = item.eItemType, nItemGroup = item.nItemGroup, nItemId = item.nItemId, nItemCount = (uint)item.nCount });
    }

    /// <summary>An account's open quests: at first every Quest_QuestData row but the tutorials', its goal the row's flagValue02.</summary>
    List<QuestInfo> Quests(Account account)
    {
        List<QuestInfo> list;
        if (!quests.TryGetValue(account, out list))
            quests[account] = list = Rows("Quest_QuestData").Where(r => (int)r["questType_b"] != TutorialQuestType).Select(r => new QuestInfo { nQuestId = (uint)r["questId_ui"], nGoalCount = (uint)r["flagValue02_ui"] }).ToList();
        return list;
    }

    /// <summary>A kill the combat replies report: each open quest whose flagValue01 names the monster counts it, up to its goal.</summary>
    IEnumerable<(MessageType, object)> QuestKill(Account account, uint monsterId)
    {
        var noti = new NotiUpdateQuest();
        foreach (QuestInfo q in Quests(account).Where(q => q.nCurrentCount < q.nGoalCount && Rows("Quest_QuestData").Any(r => (uint)r["questId_ui"] == q.nQuestId && (uint)r["flagValue01_ui"] == monsterId)))
        {
            q.nCurrentCount++;
            noti.listNewQuestInfo.Add(q);
        }
        return noti.listNewQuestInfo.Count > 0 ? new[] { ((MessageType, object))(MessageType.noti_UpdateQuest, noti) } : new (MessageType, object)[0];
    }

    const uint NormalAttendance = 3, AttendanceBoard = 1;
    readonly Dictionary<Account, (uint days, DateTime last)> attendance = new Dictionary<Account, (uint, DateTime)>();

    /// <summary>A character select on a new day counts one more day of the normal attendance board and gives that day's DailyCheck reward.</summary>
    IEnumerable<(MessageType, object)> Attendance(Account account)
    {
        (uint days, DateTime last) a;
        attendance.TryGetValue(account, out a);
        JsonNode day = Rows("DailyCheck_DailyCheckNormal").FirstOrDefault(r => (uint)r["checkType_b"] == NormalAttendance && (uint)r["index_ui"] == AttendanceBoard && (uint)r["progressCnt_b"] == a.days + 1);
        if (a.last != DateTime.Today && day != null)
        {
            attendance[account] = a = (a.days + 1, DateTime.Today);
            foreach (JsonNode p in Rows("DailyCheck_DailyCheckReward").Where(x => (uint)x["rewardIndex_ui"] == (uint)day["rewardIdx_ui"]))
                Give(account, new MailInfo { eItemType = (ItemType)(int)p["itemType_b"], nItemId = (uint)p["itemLink_ui"], nItemCount = (uint)p["rewardValue_ui"] });
        }
        return a.days == 0 ? new (MessageType, object)[0]
            : new[] { ((MessageType, object))(MessageType.noti_NormalAttendance, new NotiNormalAttendance { nType = NormalAttendance, nAttendanceId = AttendanceBoard, nCount = a.days }) };
    }

    /// <summary>An account's mail; a new account's box holds the welcome gift.</summary>
    List<MailInfo> Mailbox(Account account)
    {
        List<MailInfo> box;
        if (!mailboxes.TryGetValue(account, out box))
            mailboxes[account] = box = new List<MailInfo>
            {
                new MailInfo
                {
                    nMailid = nextMailId++, eTabType = MailTabType.TabType_ItemBox, nContentType = WelcomeMailContent, eSenderType = MailSenderType.SenderType_System,
                    eItemType = ItemType.Cost, nItemGroup = (uint)CostType.Gold, nItemCount = WelcomeGold, eStateType = MailStateType.Exist,
                    strRegDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strExpireDate = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss"),
                },
            };
        return box;
    }

    /// <summary>The mail set to the new state (taken or deleted), and its attachment when taken.</summary>
    IntergrationItemInfo UpdateMail(Account account, List<MailInfo> box, MailInfo mail, MailStateType state)
    {
        bool take = state == MailStateType.Take && mail.nItemCount > 0;
        mail.eStateType = take ? MailStateType.Take : MailStateType.Delete;
        box.Remove(mail);
        return take ? Give(account, mail) : null;
    }

    /// <summary>An attachment or reward given: money goes to the wallet, other items (not equipment) to the bag.</summary>
    IntergrationItemInfo Give(Account account, MailInfo item)
    {
        PropertyInfo money = item.eItemType == ItemType.Cost ? typeof(MoneyInfo).GetProperty("n" + (CostType)item.nItemGroup, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
        money?.SetValue(Wallet(account), (uint)money.GetValue(Wallet(account)) + item.nItemCount);
        OtherItemInfo other = BagOf(account).others.FirstOrDefault(o => o.nItemId == item.nItemId);
        if (other != null)
            other.nInvenCount += (int)item.nItemCount;
        else if (item.eItemType != ItemType.Cost && item.eItemType != ItemType.Equip)
            BagOf(account).others.Add(new OtherItemInfo { nItemId = item.nItemId, nInvenCount = (int)item.nItemCount });
        return new IntergrationItemInfo { eItemType = item.eItemType, nItemGroup = item.nItemGroup, nItemId = item.nItemId, nCount = (int)item.nItemCount, nEnchant = item.nEnchant, isHoly = item.isHoly };
    }

    /// <summary>The replies to a request about mail, exchange, auction, quests, events, attendance and settings, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> ContentReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_MailInfoUpdate:
            {
                var r = (ReqMailInfoUpdate)req;
                var box = Mailbox(account);
                MailInfo mail = box.FirstOrDefault(m => m.nMailid == r.nMailid);
                if (mail == null)
                    return new[] { Error(MessageType.res_MailInfoUpdate, NetError.WrongData) };
                IntergrationItemInfo item = UpdateMail(account, box, mail, r.eUpdateStateType);
                var replies = new List<(MessageType, object)> { (MessageType.res_MailInfoUpdate, new ResMailInfoUpdate { stMailInfo = mail }) };
                if (item != null)
                    replies.Add((MessageType.noti_MailTakeItemBox, new NotiMailTakeItemBox { stTakeItem = item }));
                return replies;
            }
            case MessageType.req_MailInfoAllUpdate:
            {
                var r = (ReqMailInfoAllUpdate)req;
                var box = Mailbox(account);
                var res = new ResMailInfoAllUpdate();
                var noti = new NotiMailTakeAllItemBox();
                foreach (MailInfo mail in box.Where(m => m.eTabType == MailTabType.TabType_ItemBox).ToList())
                {
                    IntergrationItemInfo item = UpdateMail(account, box, mail, r.eUpdateStateType);
                    res.listMailInfo.Add(mail);
                    if (item != null)
                        noti.listTakeItem.Add(item);
                }
                var replies = new List<(MessageType, object)> { (MessageType.res_MailInfoAllUpdate, res) };
                if (noti.listTakeItem.Count > 0)
                    replies.Add((MessageType.noti_MailTakeAllItemBox, noti));
                return replies;
            }
            case MessageType.req_QuestReward:
            {
                var r = (ReqQuestReward)req;
                QuestInfo q = Quests(account).FirstOrDefault(x => x.nQuestId == r.nQuestId);
                if (q == null)
                    return new[] { Error(type, NetError.AlreadyRewardQuest) };
                if (q.nCurrentCount < q.nGoalCount)
                    return new[] { Error(type, NetError.NotEnoughQuestCurrentCount) };
                Quests(account).Remove(q);
                JsonNode row = Rows("Quest_QuestData").First(x => (uint)x["questId_ui"] == q.nQuestId);
                var res = new ResQuestReward { nQuestId = q.nQuestId, nAddExp = (uint)row["rewardExp_ui"] };
                foreach (JsonNode p in Rows("Quest_QuestReward").Where(x => (uint)x["rewardIndex_ui"] == (uint)row["rewardItem_ui"]))
                {
                    var item = new MailInfo { eItemType = (ItemType)(int)p["itemType_b"], nItemGroup = (uint)p["itemGroup_b"], nItemId = (uint)p["itemLink_ui"], nItemCount = (uint)p["rewardValue_ui"] };
                    res.listDropItem.Add(Give(account, item));
                }
                res.nCurrentWeight = Weight(BagOf(account));
                return new[] { ((MessageType, object))(MessageType.res_QuestReward, res) };
            }
            case MessageType.req_ExchangeItemRegister:
            {
                var r = (ReqExchangeItemRegister)req;
                Bag bag = BagOf(account);
                EquipItemInfo equip = bag.equips.FirstOrDefault(e => r.nItemIuid != 0 && e.nIuid == r.nItemIuid && e.eSlot == EquipSlot.ESlot_Empty);
                OtherItemInfo other = bag.others.FirstOrDefault(o => r.nItemIuid == 0 && o.nItemId == r.nItemId && r.nCount > 0 && o.nInvenCount >= r.nCount);
                if (equip == null && other == null || r.nCostValue == 0)
                    return new[] { Error(type, NetError.WrongData) };
                if (ExchangeCount(account) >= ExchangeMax(account))
                    return new[] { Error(type, NetError.ExchangeMaxCountOver) };
                JsonNode row = Rows(equip != null ? "Item_Equipment" : "Item_Data").FirstOrDefault(x => (uint)x["itemId_ui"] == r.nItemId);
                var item = new IntergrationItemInfo { eItemType = r.eItemType, nItemGroup = (uint?)row?["itemGroup_b"] ?? 0, nItemId = r.nItemId, nIuid = r.nItemIuid, nCount = equip != null ? 1 : (int)r.nCount, nEnchant = equip?.nEnchant ?? 0 };
                if (equip != null)
                    bag.equips.Remove(equip);
                else if ((other.nInvenCount -= (int)r.nCount) == 0)
                    bag.others.Remove(other);
                var info = new ExchangeInfo
                {
                    nIdx = nextExchangeIdx++, nSellerCuid = account.selected?.nCuid ?? 0, eType = r.eType, eCostType = r.eCostType, nCostValue = (int)r.nCostValue,
                    nItemClass = (uint?)row?["classType_ui"] ?? 0, nItemLv = (uint?)row?["reqLevel_b"] ?? 1, infoExchangeItem = item, strDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                };
                listings.Add((account, info));
                ExchangeNote(account, info, ExchangeHistoryType.EH_Register);
                var res = new ResExchangeItemRegister
                {
                    infoDeleteItem = new IntergrationItemInfo { eItemType = item.eItemType, nItemId = item.nItemId, nIuid = item.nIuid, nCount = -item.nCount },
                    nExchangeCurCount = ExchangeCount(account),
                };
                res.listRegisterItems.AddRange(ListingsOf(account));
                return new[] { ((MessageType, object))(MessageType.res_ExchangeItemRegister, res) };
            }
            case MessageType.req_ExchangeItemSelect:
            {
                var r = (ReqExchangeItemSelect)req;
                var res = new ResExchangeItemSelect();
                res.listRegisterItems.AddRange(listings.Select(l => l.info).Where(i => i.infoExchangeItem.eItemType == r.eItemType && i.infoExchangeItem.nItemGroup == r.nItemGroup && (r.nItemClass == 0 || i.nItemClass == r.nItemClass)
                    && (r.nItemId == 0 || i.infoExchangeItem.nItemId == r.nItemId) && (r.nEnchant == 0 || i.infoExchangeItem.nEnchant == r.nEnchant)).OrderBy(i => i.nCostValue));
                return new[] { ((MessageType, object))(MessageType.res_ExchangeItemSelect, res) };
            }
            case MessageType.req_ExchangeItemBuy:
            {
                var r = (ReqExchangeItemBuy)req;
                var l = listings.FirstOrDefault(x => x.info.nIdx == r.nExchangeIdx);
                if (l.info == null)
                    return new[] { Error(type, NetError.ExchangeItemAlreadyBuyOrReturn) };
                IntergrationItemInfo item = l.info.infoExchangeItem;
                uint count = l.info.eType == ExchangeType.Exchange_Division && r.nCount > 0 ? Math.Min(r.nCount, (uint)item.nCount) : (uint)item.nCount;
                var res = new ResExchangeItemBuy { infoChangeMoney = new ChangeMoneyInfo() };
                long price = l.info.eType == ExchangeType.Exchange_Division ? (long)l.info.nCostValue * count : l.info.nCostValue;
                if (!Pay(account, (int)l.info.eCostType, price, res.infoChangeMoney))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                PropertyInfo money = typeof(MoneyInfo).GetProperty("n" + l.info.eCostType, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                money?.SetValue(Wallet(l.seller), (uint)money.GetValue(Wallet(l.seller)) + (uint)price);
                var sold = new ExchangeInfo
                {
                    nIdx = l.info.nIdx, nSellerCuid = l.info.nSellerCuid, eType = l.info.eType, eCostType = l.info.eCostType, nCostValue = (int)price, nItemClass = l.info.nItemClass, nItemLv = l.info.nItemLv, strDate = l.info.strDate,
                    infoExchangeItem = new IntergrationItemInfo { eItemType = item.eItemType, nItemGroup = item.nItemGroup, nItemId = item.nItemId, nIuid = item.nIuid, nCount = (int)count, nEnchant = item.nEnchant },
                };
                if ((item.nCount -= (int)count) == 0)
                    listings.Remove(l);
                ExchangeGive(account, sold.infoExchangeItem);
                ExchangeNote(account, sold, ExchangeHistoryType.EH_Buy);
                ExchangeNote(l.seller, sold, ExchangeHistoryType.EH_Sold);
                res.infoBuyExchange = sold;
                Push(l.seller, MessageType.noti_ExchangeItemSold, new NotiExchangeItemSold { infoSoldExchange = sold, nExchangeCurCount = ExchangeCount(l.seller) });
                return new[] { ((MessageType, object))(MessageType.res_ExchangeItemBuy, res) };
            }
            case MessageType.req_ExchangeMyItemList:
            {
                var res = new ResExchangeMyItemList { nCurPageNum = 1, nMaxPageNum = 1 };
                res.listRegisterItems.AddRange(ListingsOf(account));
                return new[] { ((MessageType, object))(MessageType.res_ExchangeMyItemList, res) };
            }
            case MessageType.req_ExchangeMyItemRecovery:
            {
                var l = listings.FirstOrDefault(x => x.seller == account && x.info.nIdx == ((ReqExchangeMyItemRecovery)req).nExchangeIdx);
                if (l.info == null)
                    return new[] { Error(type, NetError.WrongData) };
                listings.Remove(l);
                ExchangeGive(account, l.info.infoExchangeItem);
                ExchangeNote(account, l.info, ExchangeHistoryType.EH_Recovery);
                return new[] { ((MessageType, object))(MessageType.res_ExchangeMyItemRecovery, new ResExchangeMyItemRecovery { infoRecoveryExchange = l.info, nExchangeCurCount = ExchangeCount(account) }) };
            }
            case MessageType.req_ExchangeMyHistory:
            {
                var r = (ReqExchangeMyHistory)req;
                var res = new ResExchangeMyHistory { nCurPageNum = 1, nMaxPageNum = 1 };
                if (exchangeHistory.TryGetValue(account, out var notes))
                    res.listItems.AddRange(notes.Where(n => n.eType == r.eType));
                return new[] { ((MessageType, object))(MessageType.res_ExchangeMyHistory, res) };
            }
            case MessageType.req_ExchangeMaxCountUp:
            {
                var res = new ResExchangeMaxCountUp { infoChangeMoney = new ChangeMoneyInfo() };
                if (!Pay(account, (int)CostType.Ruby, Config("TradeMaxRowCountAddRubyPrice"), res.infoChangeMoney))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                res.nMaxCount = exchangeSlots[account] = ExchangeMax(account) + Config("TradeMaxRowCountAddRubyAddCount");
                return new[] { ((MessageType, object))(MessageType.res_ExchangeMaxCountUp, res) };
            }
            case MessageType.req_AuctionInfo:
            {
                var res = new ResAuctionInfo();
                res.listAuction.AddRange(Lots());
                return new[] { ((MessageType, object))(MessageType.res_AuctionInfo, res) };
            }
            case MessageType.req_AuctionTender:
            {
                var r = (ReqAuctionTender)req;
                var res = new ResAuctionTender { mChangeMoneyInfo = new ChangeMoneyInfo() };
                MainAuctionInfo lot = Lots().FirstOrDefault(l => l.AuctionIdx == r.AuctionId);
                JsonNode g = Rows("Auction_AuctionGroup").FirstOrDefault(x => (uint)x["auctionIdx_ui"] == r.AuctionId);
                if (lot == null || g == null)
                    res.Status = -1;
                else if (r.TenderValue <= lot.TenderValue || r.AuctionCuid != lot.AuctionCuid)
                    res.Status = -2;
                else if (!Pay(account, (int)(uint)g["itemBuyType_ui"], r.TenderValue, res.mChangeMoneyInfo))
                    res.Status = -3;
                else
                {
                    Account outbid = accountsById.Values.FirstOrDefault(a => lot.AuctionCuid != 0 && a.chars.Any(c => c.nCuid == lot.AuctionCuid));
                    PropertyInfo money = typeof(MoneyInfo).GetProperty("n" + (CostType)(uint)g["itemBuyType_ui"], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (outbid != null)
                        money.SetValue(Wallet(outbid), (uint)money.GetValue(Wallet(outbid)) + lot.TenderValue);
                    lot.TenderValue = r.TenderValue;
                    lot.AuctionCuid = account.selected?.nCuid ?? 0;
                }
                res.listAuction.AddRange(Lots());
                return new[] { ((MessageType, object))(MessageType.res_AuctionTender, res) };
            }
            default:
                return null;
        }
    }
}
