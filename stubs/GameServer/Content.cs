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

    const uint ExchangeBoughtMail = 601, ExchangeSoldMail = 602, ExchangeRecoveredMail = 603;

    /// <summary>A system mail carrying one item or an amount of money: kept in the account's box, and the notice that tells its client.</summary>
    (MessageType, object) Mail(Account to, uint content, ItemType type, uint group, uint id, uint count, uint enchant = 0)
    {
        var mail = new MailInfo
        {
            nMailid = nextMailId++, eTabType = MailTabType.TabType_ItemBox, nContentType = content, eSenderType = MailSenderType.SenderType_System,
            eItemType = type, nItemGroup = group, nItemId = id, nItemCount = count, nEnchant = enchant, eStateType = MailStateType.Exist,
            strRegDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strExpireDate = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss"),
        };
        Mailbox(to).Add(mail);
        return (MessageType.noti_MailAdd, new NotiMailAdd { stMailInfo = mail });
    }

    /// <summary>A listed item sent by mail: bought, or taken back by its seller.</summary>
    (MessageType, object) ExchangeMail(Account to, uint content, IntergrationItemInfo item) =>
        Mail(to, content, item.eItemType, item.nItemGroup, item.nItemId, (uint)item.nCount, item.nEnchant);

    /// <summary>An account's open quests: at first every Quest_QuestData row but the tutorials', its goal the row's flagValue02.</summary>
    List<QuestInfo> Quests(Account account)
    {
        List<QuestInfo> list;
        if (!quests.TryGetValue(account, out list))
            quests[account] = list = Rows("Quest_QuestData").Where(r => (int)r["questType_b"] != TutorialQuestType).Select(r => new QuestInfo { nQuestId = (uint)r["questId_ui"], nGoalCount = (uint)r["flagValue02_ui"] }).ToList();
        return list;
    }

    readonly Dictionary<Account, List<QuestDailyInfo>> dailyQuests = new Dictionary<Account, List<QuestDailyInfo>>();
    readonly Dictionary<Account, List<MissionDailyInfo>> missions = new Dictionary<Account, List<MissionDailyInfo>>();
    readonly Dictionary<Account, List<QuestScrollInfo>> scrollQuests = new Dictionary<Account, List<QuestScrollInfo>>();
    readonly Dictionary<Account, QuestScrollDailyInfo> scrollsIssued = new Dictionary<Account, QuestScrollDailyInfo>();
    ulong nextQuid = 1;

    /// <summary>An account's daily quests: every Quest_QuestDailyData row whose acceptLevel [min, max] holds the character's level.</summary>
    List<QuestDailyInfo> DailyQuests(Account account)
    {
        List<QuestDailyInfo> list;
        uint lv = account.selected?.nLv ?? 1;
        if (!dailyQuests.TryGetValue(account, out list))
            dailyQuests[account] = list = Rows("Quest_QuestDailyData").Where(r => (uint)r["acceptLevel_j"][0] <= lv && lv <= (uint)r["acceptLevel_j"][1])
                .Select(r => new QuestDailyInfo { nQuid = nextQuid++, nQuestId = (uint)r["questId_ui"], nGoalCount = (uint)r["flagValue02_ui"] }).ToList();
        return list;
    }

    /// <summary>An account's daily missions: every Quest_MissionDailyData row.</summary>
    List<MissionDailyInfo> Missions(Account account)
    {
        List<MissionDailyInfo> list;
        if (!missions.TryGetValue(account, out list))
            missions[account] = list = Rows("Quest_MissionDailyData").Select(r => new MissionDailyInfo { nMuid = nextQuid++, nMissionId = (uint)r["questId_ui"], nGoalCount = (uint)r["flagValue02_ui"] }).ToList();
        return list;
    }

    /// <summary>An account's scroll quests: none until a quest scroll is used.</summary>
    List<QuestScrollInfo> ScrollQuests(Account account)
    {
        List<QuestScrollInfo> list;
        if (!scrollQuests.TryGetValue(account, out list))
            scrollQuests[account] = list = new List<QuestScrollInfo>();
        return list;
    }

    QuestScrollDailyInfo ScrollsIssued(Account account)
    {
        QuestScrollDailyInfo issued;
        if (!scrollsIssued.TryGetValue(account, out issued))
            scrollsIssued[account] = issued = new QuestScrollDailyInfo { nQuestScrollFreeIssuedCnt = 0, nQuestScrollChargedIssuedCnt = 0 };
        return issued;
    }

    JsonNode QuestRow(string table, uint questId) => Rows(table).FirstOrDefault(r => (uint)r["questId_ui"] == questId);

    /// <summary>Counts a kill for each open quest of the table whose flagValue01 names the monster, up to its goal; returns those counted.</summary>
    List<T> CountKill<T>(IEnumerable<T> open, string table, uint monsterId, Func<T, uint> id, Func<T, bool> unfinished, Action<T> count)
    {
        var counted = open.Where(q => unfinished(q) && (uint?)QuestRow(table, id(q))?["flagValue01_ui"] == monsterId).ToList();
        counted.ForEach(count);
        return counted;
    }

    /// <summary>A kill the combat replies report, counted for the main, daily, mission and scroll quests that hunt the monster.</summary>
    IEnumerable<(MessageType, object)> QuestKill(Account account, uint monsterId)
    {
        var replies = new List<(MessageType, object)>();
        var main = new NotiUpdateQuest();
        main.listNewQuestInfo.AddRange(CountKill(Quests(account), "Quest_QuestData", monsterId, q => q.nQuestId, q => q.nCurrentCount < q.nGoalCount, q => q.nCurrentCount++));
        if (main.listNewQuestInfo.Count > 0)
            replies.Add((MessageType.noti_UpdateQuest, main));
        var daily = new NotiUpdateQuestDaily();
        daily.listNewQuestDailyInfo.AddRange(CountKill(DailyQuests(account), "Quest_QuestDailyData", monsterId, q => q.nQuestId, q => q.nCurrentCount < q.nGoalCount, q => q.nCurrentCount++));
        if (daily.listNewQuestDailyInfo.Count > 0)
            replies.Add((MessageType.noti_UpdateQuestDaily, daily));
        var mission = new NotiUpdateMissionDaily();
        mission.listNewMissionDailyInfo.AddRange(CountKill(Missions(account), "Quest_MissionDailyData", monsterId, q => q.nMissionId, q => q.nCurrentCount < q.nGoalCount, q => q.nCurrentCount++));
        if (mission.listNewMissionDailyInfo.Count > 0)
            replies.Add((MessageType.noti_UpdateMissionDaily, mission));
        var scroll = new NotiUpdateQuestScroll();
        scroll.listNewScrollQuestInfo.AddRange(CountKill(ScrollQuests(account), "Quest_ScrollQuest", monsterId, q => q.nQuestId, q => q.nCurrentCount < q.nGoalCount, q => q.nCurrentCount++));
        if (scroll.listNewScrollQuestInfo.Count > 0)
            replies.Add((MessageType.noti_UpdateQuestScroll, scroll));
        return replies;
    }

    /// <summary>A finished quest's reward from its table row: the row's rewardExp, and its rewardItem's Quest_QuestReward rows given.</summary>
    uint QuestRewards(Account account, JsonNode row, List<IntergrationItemInfo> drops)
    {
        foreach (JsonNode p in Rows("Quest_QuestReward").Where(x => (uint)x["rewardIndex_ui"] == (uint)row["rewardItem_ui"]))
            drops.Add(Give(account, new MailInfo { eItemType = (ItemType)(int)p["itemType_b"], nItemGroup = (uint)p["itemGroup_b"], nItemId = (uint)p["itemLink_ui"], nItemCount = (uint)p["rewardValue_ui"] }));
        return (uint)row["rewardExp_ui"];
    }

    /// <summary>A reward's exp gained as a kill's is (GainExp): the levels it gives, with the stats and hit points a reply carries for them.</summary>
    (uint, CharStatInfo, CharStatInfo, HpMpInfo) Gain(Account account, uint exp) => (GainExp(account, exp), Stats(account), Stats(account), HpMpOf(account));

    /// <summary>The refusal of a quest reward: none open (already rewarded), or its goal not reached.</summary>
    static NetError? RewardRefusal(bool open, uint current, uint goal) => !open ? NetError.AlreadyRewardQuest : current < goal ? NetError.NotEnoughQuestCurrentCount : (NetError?)null;

    /// <summary>The relay event the relay table holds, if Event_EventManager runs it.</summary>
    uint RelayEvent() => Rows("Event_EventRelay").Select(r => (uint)r["index_ui"]).Where(id => Rows("Event_EventManager").Any(m => (uint)m["eventIndex_ui"] == id)).FirstOrDefault();

    const uint RelayAllClear = 29;
    static readonly TimeSpan RelayStepWait = TimeSpan.FromDays(1);
    readonly Dictionary<Account, (uint step, DateTime next)> relays = new Dictionary<Account, (uint, DateTime)>();

    /// <summary>An account's place in the relay event: the step it claims next (from 1; 29 when all are claimed) and the time it may.</summary>
    EventRelayInfo RelayInfo(Account account)
    {
        (uint step, DateTime next) r;
        if (!relays.TryGetValue(account, out r))
            relays[account] = r = (1, DateTime.Now);
        return new EventRelayInfo { nEventId = RelayEvent(), nStep = r.step, nRemainTime = (uint)Math.Max(0, (r.next - DateTime.Now).TotalMilliseconds) };
    }

    /// <summary>The Event_EventReward rows of a reward index, each sent as a mail of the event's reward.</summary>
    IEnumerable<(MessageType, object)> EventRewardMails(Account account, uint rewardIndex, uint times = 1) =>
        Rows("Event_EventReward").Where(x => (uint)x["rewardIndex_ui"] == rewardIndex).ToList()
            .Select(p => Mail(account, EventRewardMail, (ItemType)(int)p["itemType_b"], (uint)p["itemGroup_b"], (uint)p["itemLink_ui"], (uint)p["rewardValue_ui"] * times));

    const uint EventRewardMail = 604;
    readonly Dictionary<Account, Dictionary<uint, uint>> combinations = new Dictionary<Account, Dictionary<uint, uint>>();

    /// <summary>How many times an account was rewarded for each letter recipe of the alphabet event.</summary>
    Dictionary<uint, uint> Combinations(Account account)
    {
        Dictionary<uint, uint> done;
        if (!combinations.TryGetValue(account, out done))
            combinations[account] = done = new Dictionary<uint, uint>();
        return done;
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

    /// <summary>An attachment or reward given: money goes to the wallet, equipment (a new piece) and other items to the bag.</summary>
    IntergrationItemInfo Give(Account account, MailInfo item)
    {
        PropertyInfo money = item.eItemType == ItemType.Cost ? typeof(MoneyInfo).GetProperty("n" + (CostType)item.nItemGroup, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
        money?.SetValue(Wallet(account), (uint)money.GetValue(Wallet(account)) + item.nItemCount);
        OtherItemInfo other = BagOf(account).others.FirstOrDefault(o => o.nItemId == item.nItemId);
        ulong iuid = item.eItemType == ItemType.Equip ? nextIuid++ : 0;
        if (iuid != 0)
            BagOf(account).equips.Add(new EquipItemInfo { nIuid = iuid, nItemId = item.nItemId, nEnchant = item.nEnchant, eSlot = EquipSlot.ESlot_Empty });
        else if (other != null)
            other.nInvenCount += (int)item.nItemCount;
        else if (item.eItemType != ItemType.Cost)
            BagOf(account).others.Add(new OtherItemInfo { nItemId = item.nItemId, nInvenCount = (int)item.nItemCount });
        return new IntergrationItemInfo { eItemType = item.eItemType, nItemGroup = item.nItemGroup, nItemId = item.nItemId, nIuid = iuid, nCount = (int)item.nItemCount, nEnchant = item.nEnchant, isHoly = item.isHoly };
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
                NetError? refusal = RewardRefusal(q != null, q?.nCurrentCount ?? 0, q?.nGoalCount ?? 0);
                if (refusal != null)
                    return new[] { Error(type, refusal.Value) };
                Quests(account).Remove(q);
                var res = new ResQuestReward { nQuestId = q.nQuestId };
                res.nAddExp = QuestRewards(account, QuestRow("Quest_QuestData", q.nQuestId), res.listDropItem);
                (res.nAddLevel, res.infoStatPVE, res.infoStatPVP, res.infoHpMp) = Gain(account, res.nAddExp);
                res.nCurrentWeight = Weight(BagOf(account));
                return new[] { ((MessageType, object))(MessageType.res_QuestReward, res) };
            }
            case MessageType.req_QuestDailyReward:
            {
                var r = (ReqQuestDailyReward)req;
                QuestDailyInfo q = DailyQuests(account).FirstOrDefault(x => x.nQuid == r.nQuid);
                NetError? refusal = RewardRefusal(q != null, q?.nCurrentCount ?? 0, q?.nGoalCount ?? 0);
                if (refusal != null)
                    return new[] { Error(type, refusal.Value) };
                DailyQuests(account).Remove(q);
                var res = new ResQuestDailyReward { nQuid = q.nQuid, nQuestId = q.nQuestId };
                res.nAddExp = QuestRewards(account, QuestRow("Quest_QuestDailyData", q.nQuestId), res.listDropItem);
                (res.nAddLevel, res.infoStatPVE, res.infoStatPVP, res.infoHpMp) = Gain(account, res.nAddExp);
                res.nCurrentWeight = Weight(BagOf(account));
                return new[] { ((MessageType, object))(MessageType.res_QuestDailyReward, res) };
            }
            case MessageType.req_MissionDailyReward:
            {
                var r = (ReqMissionDailyReward)req;
                MissionDailyInfo q = Missions(account).FirstOrDefault(x => x.nMuid == r.nMuid);
                NetError? refusal = RewardRefusal(q != null, q?.nCurrentCount ?? 0, q?.nGoalCount ?? 0);
                if (refusal != null)
                    return new[] { Error(type, refusal.Value) };
                Missions(account).Remove(q);
                var res = new ResMissionDailyReward { nMuid = q.nMuid, nMissionId = q.nMissionId };
                res.nAddExp = QuestRewards(account, QuestRow("Quest_MissionDailyData", q.nMissionId), res.listDropItem);
                (res.nAddLevel, res.infoStatPVE, res.infoStatPVP, res.infoHpMp) = Gain(account, res.nAddExp);
                res.nCurrentWeight = Weight(BagOf(account));
                return new[] { ((MessageType, object))(MessageType.res_MissionDailyReward, res) };
            }
            case MessageType.req_ScrollQuestReward:
            {
                var r = (ReqScrollQuestReward)req;
                QuestScrollInfo q = ScrollQuests(account).FirstOrDefault(x => x.nQuestId == r.nQuestId);
                NetError? refusal = RewardRefusal(q != null, q?.nCurrentCount ?? 0, q?.nGoalCount ?? 0);
                if (refusal != null)
                    return new[] { Error(type, refusal.Value) };
                ScrollQuests(account).Remove(q);
                var res = new ResScrollQuestReward { nQuestId = q.nQuestId };
                res.nAddExp = QuestRewards(account, QuestRow("Quest_ScrollQuest", q.nQuestId), res.listDropItem);
                (res.nAddLevel, res.infoStatPVE, res.infoStatPVP, res.infoHpMp) = Gain(account, res.nAddExp);
                res.nCurrentWeight = Weight(BagOf(account));
                return new[] { ((MessageType, object))(MessageType.res_ScrollQuestReward, res) };
            }
            case MessageType.req_CancelQuestScroll:
            {
                var r = (ReqCancelQuestScroll)req;
                if (ScrollQuests(account).RemoveAll(x => x.nQuestId == r.nQuestId) == 0)
                    return new[] { Error(type, NetError.WrongData) };
                return new[] { ((MessageType, object))(MessageType.res_CancelQuestScroll, new ResCancelQuestScroll { nQuestId = r.nQuestId }) };
            }
            case MessageType.req_UseQuestScroll:
            {
                // a scroll gives one of the Quest_ScrollQuest rows of its item (scrollIndex) and the chosen kind (scrollType), drawn by probability
                var r = (ReqUseQuestScroll)req;
                OtherItemInfo scroll = BagOf(account).others.FirstOrDefault(o => o.nItemId == r.nItemId && o.nInvenCount > 0);
                var rows = Rows("Quest_ScrollQuest").Where(x => (uint)x["scrollIndex_ui"] == r.nItemId && (int)x["scrollType_b"] == (int)r.eQuestScrollType
                    && !ScrollQuests(account).Any(q => q.nQuestId == (uint)x["questId_ui"])).ToList();
                if (scroll == null)
                    return new[] { Error(type, NetError.NotEnoughItemCount) };
                if (rows.Count == 0)
                    return new[] { Error(type, NetError.WrongData) };
                long roll = dice.NextInt64(rows.Sum(x => (long)(uint)x["probability_ui"]));
                JsonNode pick = rows.First(x => (roll -= (uint)x["probability_ui"]) < 0);
                var quest = new QuestScrollInfo { nQuestId = (uint)pick["questId_ui"], nCurrentCount = 0, nGoalCount = (uint)pick["flagValue02_ui"] };
                ScrollQuests(account).Add(quest);
                if ((scroll.nInvenCount -= 1) == 0)
                    BagOf(account).others.Remove(scroll);
                QuestScrollDailyInfo issued = ScrollsIssued(account);
                if (r.eQuestScrollType == QuestScrollType.A_FREE_QUTEST)
                    issued.nQuestScrollFreeIssuedCnt++;
                else
                    issued.nQuestScrollChargedIssuedCnt++;
                return new[] { ((MessageType, object))(MessageType.res_UseQuestScroll, new ResUseQuestScroll { nQuestId = quest.nQuestId, nItemId = r.nItemId, nUseCount = 1, nGoalCount = quest.nGoalCount, infoToDayIssuedQuest = issued }) };
            }
            case MessageType.req_EventRelayInfo:
                return new[] { ((MessageType, object))(MessageType.res_EventRelayInfo, new ResEventRelayInfo { infoEventRelay = RelayInfo(account) }) };
            case MessageType.req_EventRelayReward:
            {
                // the current step's reward comes by mail; the next step opens a day later
                EventRelayInfo info = RelayInfo(account);
                JsonNode step = Rows("Event_EventRelay").FirstOrDefault(x => (uint)x["index_ui"] == info.nEventId && (uint)x["step_us"] == info.nStep);
                if (step == null || info.nRemainTime > 0)
                    return new[] { Error(type, NetError.EVENT_REWARD_TIME_NO) };
                var replies = new List<(MessageType, object)>();
                replies.AddRange(EventRewardMails(account, (uint)step["rewardIndex_ui"]));
                relays[account] = (info.nStep + 1 < RelayAllClear ? info.nStep + 1 : RelayAllClear, DateTime.Now + RelayStepWait);
                replies.Insert(0, (MessageType.res_EventRelayReward, new ResEventRelayReward { infoNextEventRelay = RelayInfo(account) }));
                return replies;
            }
            case MessageType.req_EventRelayAllReward:
            {
                // every step from the current one, paid in rubies (each step's rubyCmpleteValue); their rewards come by mail
                EventRelayInfo info = RelayInfo(account);
                var steps = Rows("Event_EventRelay").Where(x => (uint)x["index_ui"] == info.nEventId && (uint)x["step_us"] >= info.nStep).ToList();
                if (steps.Count == 0)
                    return new[] { Error(type, NetError.EVENT_REWARD_TIME_NO) };
                var res = new ResEventRelayAllReward { infoChangeMoney = new ChangeMoneyInfo() };
                if (!Pay(account, (int)CostType.Ruby, steps.Sum(x => (long)(uint)x["rubyCmpleteValue_ui"]), res.infoChangeMoney))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                var replies = new List<(MessageType, object)>();
                foreach (var group in steps.GroupBy(x => (uint)x["rewardIndex_ui"]))
                    replies.AddRange(EventRewardMails(account, group.Key, (uint)group.Count()));
                relays[account] = (RelayAllClear, DateTime.Now);
                res.infoNextEventRelay = RelayInfo(account);
                replies.Insert(0, (MessageType.res_EventRelayAllReward, res));
                return replies;
            }
            case MessageType.req_EventCombinationReward:
            {
                // the recipe's letters leave the bag, its reward comes by mail, up to rewardMaxNum times
                var r = (ReqEventCombinationReward)req;
                JsonNode recipe = Rows("Event_EventCombination").FirstOrDefault(x => (uint)x["recipeIdx_ui"] == r.nRecipeId);
                if (recipe == null || r.nCount == 0)
                    return new[] { Error(type, NetError.WrongData) };
                Combinations(account).TryGetValue(r.nRecipeId, out uint done);
                var letters = recipe["combination_j"].AsArray().GroupBy(x => (uint)x).Select(g => (id: g.Key, count: (int)(g.Count() * r.nCount))).ToList();
                Bag bag = BagOf(account);
                if (done + r.nCount > (uint)recipe["rewardMaxNum_ui"])
                    return new[] { Error(type, NetError.StoreItemLimitCountOver) };
                if (letters.Any(l => (bag.others.FirstOrDefault(o => o.nItemId == l.id)?.nInvenCount ?? 0) < l.count))
                    return new[] { Error(type, NetError.NotEnoughItemCount) };
                var res = new ResEventCombinationReward();
                foreach (var l in letters)
                {
                    OtherItemInfo held = bag.others.First(o => o.nItemId == l.id);
                    if ((held.nInvenCount -= l.count) == 0)
                        bag.others.Remove(held);
                    res.listDeleteItem.Add(new IntergrationItemInfo { eItemType = ItemType.Event, nItemId = l.id, nCount = l.count });
                }
                Combinations(account)[r.nRecipeId] = done + r.nCount;
                res.listRewardCount.Add(new EventCombinationRewardCountInfo { nRecipeId = r.nRecipeId, nCount = done + r.nCount });
                res.nCurrentWeight = Weight(bag);
                var replies = new List<(MessageType, object)> { (MessageType.res_EventCombinationReward, res) };
                replies.AddRange(EventRewardMails(account, (uint)recipe["rewardIndex_ui"], r.nCount));
                return replies;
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
                var sold = new ExchangeInfo
                {
                    nIdx = l.info.nIdx, nSellerCuid = l.info.nSellerCuid, eType = l.info.eType, eCostType = l.info.eCostType, nCostValue = (int)price, nItemClass = l.info.nItemClass, nItemLv = l.info.nItemLv, strDate = l.info.strDate,
                    infoExchangeItem = new IntergrationItemInfo { eItemType = item.eItemType, nItemGroup = item.nItemGroup, nItemId = item.nItemId, nIuid = item.nIuid, nCount = (int)count, nEnchant = item.nEnchant },
                };
                if ((item.nCount -= (int)count) == 0)
                    listings.Remove(l);
                ExchangeNote(account, sold, ExchangeHistoryType.EH_Buy);
                ExchangeNote(l.seller, sold, ExchangeHistoryType.EH_Sold);
                res.infoBuyExchange = sold;
                // the goods reach the buyer, and the price the seller, by mail
                var (noticeType, notice) = Mail(l.seller, ExchangeSoldMail, ItemType.Cost, (uint)l.info.eCostType, 0, (uint)price);
                Push(l.seller, MessageType.noti_ExchangeItemSold, new NotiExchangeItemSold { infoSoldExchange = sold, nExchangeCurCount = ExchangeCount(l.seller) });
                Push(l.seller, noticeType, notice);
                return new[] { ((MessageType, object))(MessageType.res_ExchangeItemBuy, res), ExchangeMail(account, ExchangeBoughtMail, sold.infoExchangeItem) };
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
                    return new[] { Error(type, NetError.ExchangeItemAlreadyBuyOrReturn) };
                listings.Remove(l);
                ExchangeNote(account, l.info, ExchangeHistoryType.EH_Recovery);
                return new[] { ((MessageType, object))(MessageType.res_ExchangeMyItemRecovery, new ResExchangeMyItemRecovery { infoRecoveryExchange = l.info, nExchangeCurCount = ExchangeCount(account) }),
                    ExchangeMail(account, ExchangeRecoveredMail, l.info.infoExchangeItem) };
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
                    if (outbid != null)
                    {
                        var refund = new ChangeMoneyInfo();
                        Earn(outbid, (int)(uint)g["itemBuyType_ui"], lot.TenderValue, refund);
                        Push(outbid, MessageType.noti_ChangeMoney, new NotiChangeMoney { infoChangeMoney = refund });
                    }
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
