// Stand-in for the game's servers: the replies about guilds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    /// <summary>A guild: its info and members, and what the server keeps of it.</summary>
    class Guild
    {
        public GuildInfo info;
        public List<GuildMemberInfo> members;
        public List<GuildHistoryInfo> history = new List<GuildHistoryInfo>();
        /// <summary>The level of each buff (Guild_Buff gskillIdx) raised above its first.</summary>
        public Dictionary<uint, uint> buffs = new Dictionary<uint, uint>();
        /// <summary>The levels claimed of each achievement (Guild_Achievement id).</summary>
        public Dictionary<uint, uint> claimed = new Dictionary<uint, uint>();
        /// <summary>What the members did, by the achievement flagType counting it: 1 check-ins, 2 donations.</summary>
        public Dictionary<int, uint> counts = new Dictionary<int, uint>();
        /// <summary>The guild day its attendance, donations and kicks are of, and the days a test moved it on.</summary>
        public long day, shift;
    }

    /// <summary>Guilds are shared by every account of the server.</summary>
    static readonly List<Guild> guilds = new List<Guild>();
    static ulong nextGuildId = 1, nextPostId = 1;
    static readonly Dictionary<ulong, List<GuildNoticeBoardInfo>> boards = new Dictionary<ulong, List<GuildNoticeBoardInfo>>();

    /// <summary>How long a guild day lasts (attendance, donation caps, kicks, the wait to join again after leaving); --guild-day-seconds shortens it for trying them by hand.</summary>
    public static long GuildDaySeconds = 24 * 60 * 60;

    const int CheckIns = 1, Donations = 2;
    const uint GuildRenameTicket = 1870002;

    /// <summary>A guild founded by a master who is no account's character (tests only: founding needs level 20).</summary>
    public static GuildInfo FoundGuildForTest(string name, GuildAcceptCaseType acceptCase)
    {
        lock (guilds)
            return Found(name, 1, 1, acceptCase, 0, new GuildMemberInfo { nLv = 20, strMemberName = "Founder", strConnectedDate = Now() }).info;
    }

    /// <summary>Sets when the named member was last connected (tests only: a master away longer than GuildMasterOffTime).</summary>
    public static void LastConnectionForTest(string nick, DateTime when)
    {
        lock (guilds)
            guilds.SelectMany(g => g.members).Where(m => m.strMemberName == nick).ToList().ForEach(m => m.strConnectedDate = when.ToString("yyyy-MM-dd HH:mm:ss"));
    }

    /// <summary>Moves the named guild on to its next day (tests only: yesterday's attendance gives today's reward).</summary>
    public static void NextGuildDayForTest(string name)
    {
        lock (guilds)
            guilds.Where(g => g.info.strName == name).ToList().ForEach(g => g.shift++);
    }

    static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

    static Guild Found(string name, uint emblem, uint background, GuildAcceptCaseType acceptCase, uint checkLv, GuildMemberInfo master)
    {
        var info = new GuildInfo { nGuildId = nextGuildId, nSeedId = (uint)nextGuildId++, strName = name, strNotice = "", strMasterName = master.strMemberName, strCreateDate = Now(),
            nLv = 1, nEmblem = emblem, nBackGround = background, nMemberCount = 1, eAcceptCase = acceptCase, nCheckLv = checkLv };
        master.nGuildID = info.nGuildId;
        master.ePosition = GuildPositionType.Master;
        master.strJoinDate = info.strCreateDate;
        var g = new Guild { info = info, members = new List<GuildMemberInfo> { master } };
        g.day = Today(g);
        History(g, 1, master.strMemberName, name);
        guilds.Add(g);
        return g;
    }

    static GuildMemberInfo Member(CharDefaultInfo c, GuildPositionType position, ulong guildId = 0)
    {
        return new GuildMemberInfo { nGuildID = guildId, nCuid = c.nCuid, nCid = c.nCid, nLv = c.nLv, strMemberName = c.strNick, ePosition = position, isConnecting = true, strConnectedDate = Now(), strJoinDate = Now() };
    }

    /// <summary>When each character left its guild, by character id.</summary>
    static readonly Dictionary<ulong, DateTime> leftGuild = new Dictionary<ulong, DateTime>();

    /// <summary>The guild time since the character left its guild, in milliseconds (a guild day lasts GuildDaySeconds); none when it never left.</summary>
    static ulong SinceLeaving(ulong cuid) => leftGuild.TryGetValue(cuid, out DateTime left) ? (ulong)((DateTime.Now - left).TotalSeconds * 86400000 / GuildDaySeconds) : ulong.MaxValue;

    static long Today(Guild g) => DateTime.Now.Ticks / TimeSpan.FromSeconds(GuildDaySeconds).Ticks + g.shift;

    /// <summary>On a new guild day: yesterday's check-ins are counted, and each member's check-in, reward, donations and refresh start again.</summary>
    static void Roll(Guild g)
    {
        long today = Today(g);
        if (g.day == today)
            return;
        g.info.nYesterDayAttendance = today == g.day + 1 ? (uint)g.members.Count(m => m.isAttendance) : 0;
        g.info.nMemberOrderOutCount = 0;
        foreach (GuildMemberInfo m in g.members)
        {
            m.isAttendance = m.isAlreadyAttendanceReward = m.isDonationRefresh = false;
            m.nTodayDonation = 0;
        }
        g.day = today;
    }

    /// <summary>Points a member earns, to its week's and its total and to its guild's; returns the member's week's.</summary>
    static uint Earn(Guild g, GuildMemberInfo m, uint points)
    {
        m.nTotalScore += points;
        g.info.nTotalScore += points;
        g.info.nWeekScore += points;
        return m.nWeekScore += points;
    }

    /// <summary>Guild ranks: by level, then exp, then weekly score, then founding.</summary>
    static void Rank()
    {
        int rank = 1;
        foreach (Guild g in guilds.OrderByDescending(x => x.info.nLv).ThenByDescending(x => x.info.nExp).ThenByDescending(x => x.info.nWeekScore).ThenBy(x => x.info.nGuildId))
            g.info.nRank = (uint)rank++;
    }

    /// <summary>An event of the guild's history (Guild_History row id, its tab the row's type).</summary>
    static void History(Guild g, uint id, string arg0, string arg1 = null, string arg2 = null)
    {
        uint type = Rows("Guild_History").Where(x => (uint)x["ghistoryIdx_ui"] == id).Select(x => (uint)x["ghistoryType_b"]).FirstOrDefault();
        g.history.Add(new GuildHistoryInfo { nHistoryId = id, nHistoryType = type, strRegDate = Now(), strTemp1 = arg0, strTemp2 = arg1, strTemp3 = arg2 });
    }

    /// <summary>The power of a position in its Guild_Position row (0 when it has none).</summary>
    static int Power(GuildPositionType position, string power) => Rows("Guild_Position").Where(x => (int)x["gpositonType_b"] == (int)position).Select(x => (int)x[power]).FirstOrDefault();

    static JsonNode BuffRow(uint id, uint level) => Rows("Guild_Buff").FirstOrDefault(x => (uint)x["gskillIdx_ui"] == id && (uint)x["gbuffLevel_b"] == level);

    /// <summary>Every buff of Guild_Buff at the guild's level of it (its first level until raised).</summary>
    static List<GuildBuffInfo> Buffs(Guild g) => Rows("Guild_Buff").GroupBy(x => (uint)x["gskillIdx_ui"])
        .Select(b => new GuildBuffInfo { nGuildId = g.info.nGuildId, nGBuffId = b.Key, nGBuffLV = g.buffs.TryGetValue(b.Key, out uint lv) ? lv : b.Min(x => (uint)x["gbuffLevel_b"]) }).ToList();

    /// <summary>The guild's achievements: those of Guild_Achievement its level accepts (up to its Guild_Level count), each at its next level to claim.</summary>
    static List<GuildQuestInfo> Quests(Guild g)
    {
        int accepted = Rows("Guild_Level").Where(x => (uint)x["glevel_b"] == g.info.nLv).Select(x => (int)x["gacceptachievementCount_b"]).FirstOrDefault();
        var list = new List<GuildQuestInfo>();
        foreach (JsonNode a in Rows("Guild_Achievement").Where(x => (uint)x["acceptLevel_j"][0] <= g.info.nLv && g.info.nLv <= (uint)x["acceptLevel_j"][1]).Take(accepted))
        {
            uint id = (uint)a["achievementIdx_ui"], claimed = g.claimed.GetValueOrDefault(id);
            List<JsonNode> levels = Rows("Guild_Achievementsub").Where(x => (uint)x["achievementsubIdx_ui"] == id).ToList();
            JsonNode next = levels.FirstOrDefault(x => (uint)x["achievementLevel_b"] == claimed + 1), shown = next ?? levels.First(x => (uint)x["achievementLevel_b"] == claimed);
            list.Add(new GuildQuestInfo { nQuestId = id, nQuestLv = (uint)shown["achievementLevel_b"], nCurrentCount = g.counts.GetValueOrDefault((int)(uint)a["flagType_us"]), nGoalCount = (uint)shown["achievementCount_ui"],
                eItemType = (ItemType)(int)shown["itemType_b"], nItemId = (uint)shown["achievementReward_ui"], nRewardCount = (uint)shown["rewardCount_ui"], nRewardGuildExp = (uint)shown["achievementGexp_ui"], isComplete = next == null });
        }
        return list;
    }

    static Guild GuildOf(ulong cuid) => guilds.FirstOrDefault(g => g.members.Any(m => m.nCuid == cuid && m.ePosition > GuildPositionType.StandByJoin));

    Account AccountOf(ulong cuid) => accountsById.Values.FirstOrDefault(a => a.chars.Any(c => c.nCuid == cuid));

    /// <summary>Each member's connection state: connected while its account plays it.</summary>
    void Fresh(Guild g)
    {
        foreach (GuildMemberInfo m in g.members)
        {
            Account a = AccountOf(m.nCuid);
            m.isConnecting = a != null && online.ContainsKey(a) && a.selected?.nCuid == m.nCuid;
        }
    }

    /// <summary>A notice to the guild's members who are connected, but one (and only those whose position has the power named, where one is).</summary>
    void ToMembers(Guild g, MessageType type, object payload, ulong but, string power = null)
    {
        foreach (GuildMemberInfo m in g.members.Where(m => m.ePosition > GuildPositionType.StandByJoin && m.nCuid != but && (power == null || Power(m.ePosition, power) > 0)).ToList())
            Push(AccountOf(m.nCuid), type, payload);
    }

    /// <summary>The guild of a character, as its info and the character list carry it (empty when it is in none).</summary>
    static GuildSmallInfo GuildSmall(CharDefaultInfo c)
    {
        lock (guilds)
        {
            Guild g = c == null ? null : GuildOf(c.nCuid);
            return g == null ? new GuildSmallInfo() : new GuildSmallInfo { nGuildId = g.info.nGuildId, strName = g.info.strName, ePositionType = g.members.First(m => m.nCuid == c.nCuid).ePosition, nEmblem = g.info.nEmblem, nBackground = g.info.nBackGround };
        }
    }

    /// <summary>The character's connection noted in its guild (told to the members connected), and its guild for the select reply (null when it is in none).</summary>
    GuildLoginUserInfo GuildConnection(CharDefaultInfo c, bool connected)
    {
        lock (guilds)
        {
            Guild g = c == null ? null : GuildOf(c.nCuid);
            if (g == null)
                return null;
            Roll(g);
            GuildMemberInfo self = g.members.First(m => m.nCuid == c.nCuid);
            self.strConnectedDate = Now();
            ToMembers(g, MessageType.noti_GuildMemberConnectUpdate, new NotiGuildMemberConnectUpdate { nMemberId = c.nCuid, isConnect = connected, strConnectedDate = self.strConnectedDate }, c.nCuid);
            return new GuildLoginUserInfo { nGuildId = g.info.nGuildId, strName = g.info.strName, nEmblem = g.info.nEmblem, nBackground = g.info.nBackGround, nTodaydonation = self.nTodayDonation };
        }
    }

    /// <summary>The replies to a request about guilds, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> GuildReply(Account account, MessageType type, object req)
    {
        CharDefaultInfo me = account.selected ?? account.chars.FirstOrDefault();
        lock (guilds)
        {
            Rank();
            Guild mine = me == null ? null : GuildOf(me.nCuid);
            if (mine != null)
            {
                Roll(mine);
                Fresh(mine);
            }
            switch (type)
            {
                case MessageType.req_GuildCreate:
                {
                    var r = (ReqGuildCreate)req;
                    MoneyInfo wallet = Wallet(account);
                    uint cost = Config("GuildFoundNeedGold");
                    if (mine != null)
                        return new[] { Error(MessageType.res_GuildCreate, NetError.AlreadyGuildJoin) };
                    if (string.IsNullOrEmpty(r.strName) || guilds.Any(g => g.info.strName == r.strName))
                        return new[] { Error(MessageType.res_GuildCreate, NetError.WrongData) };
                    if (wallet.nGold < cost)
                        return new[] { Error(MessageType.res_GuildCreate, NetError.NotEnoughMoney) };
                    wallet.nGold -= cost;
                    GuildInfo info = Found(r.strName, r.nEmblem, r.nBackGround, r.eAcceptCase, r.nCheckLv, Member(me, GuildPositionType.Master)).info;
                    Rank();
                    return new (MessageType, object)[]
                    {
                        (MessageType.res_GuildCreate, new ResGuildCreate { infoGuild = info, infoChangeMoney = new ChangeMoneyInfo { nGold = -(int)cost } }),
                        (MessageType.noti_GuildMyInfo, new NotiGuildMyInfo { eType = GuildManagementType.GuildManagement_Create, nCuid = me.nCuid, ePositionType = GuildPositionType.Master, infoGuild = info }),
                    };
                }
                case MessageType.req_GuildRecommendation:
                {
                    var res = new ResGuildRecommendation();
                    res.listGuildRecommendation.AddRange(guilds.Where(g => g.info.nSeedId > ((ReqGuildRecommendation)req).nLastSeedCount).Select(g => g.info).Take(20));
                    return new[] { (MessageType.res_GuildRecommendation, (object)res) };
                }
                case MessageType.req_GuildRanking:
                {
                    var res = new ResGuildRanking();
                    res.listGuildRanking.AddRange(guilds.Where(g => g.info.nSeedId > ((ReqGuildRanking)req).nLastSeedCount).Select(g => g.info).OrderBy(i => i.nRank).Take(20));
                    return new[] { (MessageType.res_GuildRanking, (object)res) };
                }
                case MessageType.req_GuildSearchByName:
                {
                    var res = new ResGuildSearchByName();
                    res.listGuildInfo.AddRange(guilds.Where(g => g.info.strName.Contains(((ReqGuildSearchByName)req).strName ?? "")).Select(g => g.info));
                    return new[] { (MessageType.res_GuildSearchByName, (object)res) };
                }
                case MessageType.req_GuildStandByJoin:
                {
                    var res = new ResGuildStandByJoin();
                    res.listGuildStandByJoin.AddRange(guilds.Where(g => g.members.Any(m => m.nCuid == me.nCuid && m.ePosition == GuildPositionType.StandByJoin)).Select(g => g.info));
                    return new[] { (MessageType.res_GuildStandByJoin, (object)res) };
                }
                case MessageType.req_GuildAddMember:
                {
                    Guild g = guilds.FirstOrDefault(x => x.info.nGuildId == ((ReqGuildAddMember)req).nGuildId);
                    if (mine != null)
                        return new[] { Error(MessageType.res_GuildAddMember, NetError.AlreadyGuildJoin) };
                    if (g == null || me.nLv < g.info.nCheckLv)
                        return new[] { Error(MessageType.res_GuildAddMember, NetError.WrongData) };
                    // within the wait after leaving (Config GuildJoinLimit) the reply tells the time waited, naming no guild: none is joined or applied to
                    if (SinceLeaving(me.nCuid) < Config("GuildJoinLimit"))
                        return new[] { (MessageType.res_GuildAddMember, (object)new ResGuildAddMember { nMemberCuid = me.nCuid, nStandByJoinTime = (uint)Math.Max(1, SinceLeaving(me.nCuid)) }) };
                    bool automatic = g.info.eAcceptCase == GuildAcceptCaseType.Automatic;
                    g.members.RemoveAll(m => m.nCuid == me.nCuid);
                    GuildMemberInfo joined = Member(me, automatic ? GuildPositionType.GeneralMember : GuildPositionType.StandByJoin, g.info.nGuildId);
                    g.members.Add(joined);
                    g.info.nMemberCount = (uint)g.members.Count(m => m.ePosition > GuildPositionType.StandByJoin);
                    // a join is told to every member, an application to those who may accept it
                    ToMembers(g, MessageType.noti_GuildMemberUpdate, new NotiGuildMemberUpdate { eType = GuildMemberUpdateType.MemberUpdateType_In, infoMember = joined }, me.nCuid, automatic ? null : "gJoing_b");
                    var replies = new List<(MessageType, object)> { (MessageType.res_GuildAddMember, new ResGuildAddMember { nGuildId = g.info.nGuildId, nMemberCuid = me.nCuid }) };
                    if (automatic)
                    {
                        History(g, 2, me.strNick);
                        replies.Add((MessageType.noti_GuildMyInfo, new NotiGuildMyInfo { eType = GuildManagementType.GuildManagement_Create, nCuid = me.nCuid, ePositionType = GuildPositionType.GeneralMember, infoGuild = g.info }));
                    }
                    return replies;
                }
                case MessageType.req_GuildMemberInfo:
                {
                    var res = new ResGuildMemberInfo();
                    foreach (Guild g in guilds.Where(g => g.info.nGuildId == ((ReqGuildMemberInfo)req).nGuildId))
                    {
                        Fresh(g);
                        res.listGuildMember.AddRange(g.members);
                    }
                    return new[] { (MessageType.res_GuildMemberInfo, (object)res) };
                }
                case MessageType.req_GuildStandByJoinCancle:
                {
                    ulong id = ((ReqGuildStandByJoinCancle)req).nGuildId;
                    foreach (Guild g in guilds.Where(g => g.info.nGuildId == id && g.members.RemoveAll(m => m.nCuid == me.nCuid && m.ePosition == GuildPositionType.StandByJoin) > 0).ToList())
                        ToMembers(g, MessageType.noti_GuildStandByJoinCancle, new NotiGuildStandByJoinCancle { nCancleCuid = me.nCuid }, me.nCuid, "gJoing_b");
                    return new[] { (MessageType.res_GuildStandByJoinCancle, (object)new ResGuildStandByJoinCancle { nGuildId = id }) };
                }
            }
            if (mine == null)
                return type == MessageType.req_GuildMainInfo ? new[] { Error(MessageType.res_GuildMainInfo, NetError.WrongData) } : null;
            GuildMemberInfo self = mine.members.First(m => m.nCuid == me.nCuid);
            switch (type)
            {
                case MessageType.req_GuildMainInfo:
                {
                    var res = new ResGuildMainInfo { infoGuild = mine.info };
                    res.listGuildMember.AddRange(mine.members);
                    return new[] { (MessageType.res_GuildMainInfo, (object)res) };
                }
                case MessageType.req_GuildNotice:
                    mine.info.strNotice = ((ReqGuildNotice)req).strNotice;
                    return new[] { (MessageType.res_GuildNotice, (object)new ResGuildNotice { nGuildId = mine.info.nGuildId, strNotice = mine.info.strNotice }) };
                case MessageType.req_GuildMemberAttendance:
                {
                    if (!self.isAttendance)
                    {
                        self.isAttendance = true;
                        Earn(mine, self, (uint)Rows("Guild_Config").First()["GuildWeeklypointAttendance_ui"]);
                        mine.counts[CheckIns] = mine.counts.GetValueOrDefault(CheckIns) + 1;
                    }
                    var res = new ResGuildMemberAttendance { nTodayAttendanceCount = (uint)mine.members.Count(m => m.isAttendance), nYesterdayAttendanceCount = mine.info.nYesterDayAttendance };
                    res.listGuildMember.AddRange(mine.members);
                    return new[] { (MessageType.res_GuildMemberAttendance, (object)res) };
                }
                case MessageType.req_GuildAttendanceReward:
                {
                    JsonNode row = Rows("Guild_Attendance").FirstOrDefault(x => (uint)x["gattendanceDay_b"] == mine.info.nYesterDayAttendance);
                    if (row == null || self.isAlreadyAttendanceReward)
                        return new[] { Error(type, NetError.WrongData) };
                    self.isAlreadyAttendanceReward = true;
                    var item = new IntergrationItemInfo { eItemType = (ItemType)(int)row["itemType_b"], nItemGroup = (uint)row["itemGroup_b"], nItemId = (uint)row["gattendanceReward_ui"], nCount = (int)row["grewardcount_s"] };
                    Give(account, item);
                    mine.info.nExp += (uint)row["grewardGExp_ui"];
                    var res = new ResGuildAttendanceReward { nExp = mine.info.nExp };
                    res.listRewardItem.Add(item);
                    return new[] { (MessageType.res_GuildAttendanceReward, (object)res) };
                }
                case MessageType.req_GuildDonation:
                {
                    JsonNode config = Rows("Guild_Config").First();
                    uint gold = ((ReqGuildDonation)req).nGold, steps = gold / 10000, cap = Config("GuildDonationMaxGold") * (self.isDonationRefresh ? 2u : 1u);
                    MoneyInfo wallet = Wallet(account);
                    if (steps == 0 || self.nTodayDonation + gold > cap)
                        return new[] { Error(type, NetError.WrongData) };
                    if (wallet.nGold < gold)
                        return new[] { Error(type, NetError.NotEnoughMoney) };
                    uint guildMoney = steps * Config("GuildDonationGmoney");
                    wallet.nGold -= gold;
                    wallet.nGuildMoney += guildMoney;
                    self.nTodayDonation += gold;
                    Earn(mine, self, (uint)config["GuildWeeklypointDonation_ui"]);
                    mine.info.nGold += gold;
                    mine.info.nExp += steps * (uint)config["gdonationexp_ui"];
                    mine.counts[Donations] = mine.counts.GetValueOrDefault(Donations) + 1;
                    History(mine, 6, me.strNick, gold.ToString());
                    // the members online see the guild's gold, exp and the donor's points as they are now
                    ToMembers(mine, MessageType.noti_GuildGoldUpdate, new NotiGuildGoldUpdate { nGold = mine.info.nGold }, me.nCuid);
                    ToMembers(mine, MessageType.noti_GuildLvUp, new NotiGuildLvUp { nLv = mine.info.nLv, nExp = mine.info.nExp }, me.nCuid);
                    ToMembers(mine, MessageType.noti_GuildMemberWeekScoreUpdate, new NotiGuildMemberWeekScoreUpdate { nMemberId = me.nCuid, nWeekScore = self.nWeekScore }, me.nCuid);
                    return new[] { (MessageType.res_GuildDonation, (object)new ResGuildDonation { nTodayDonationGold = self.nTodayDonation, isDonationRefresh = self.isDonationRefresh, nGuildGold = mine.info.nGold, nExp = mine.info.nExp,
                        nGuildWeekScore = mine.info.nWeekScore, nMemberWeekScore = self.nWeekScore, infoChangeMoney = new ChangeMoneyInfo { nGold = -(int)gold, nGuildMoney = (int)guildMoney } }) };
                }
                case MessageType.req_GuildMaxDonationRefresh:
                {
                    var res = new ResGuildMaxDonationRefresh { infoChangeMoney = new ChangeMoneyInfo() };
                    if (self.isDonationRefresh)
                        return new[] { Error(type, NetError.GuildAlreadyMaxDonationRefresh) };
                    if (!Pay(account, (int)CostType.Ruby, Config("GuildDonationAddcostvalue"), res.infoChangeMoney))
                        return new[] { Error(type, NetError.NotEnoughMoney) };
                    self.isDonationRefresh = true;
                    return new[] { (MessageType.res_GuildMaxDonationRefresh, (object)res) };
                }
                case MessageType.req_GuildHistory:
                {
                    var res = new ResGuildHistory();
                    res.listHistoryInfo.AddRange(mine.history);
                    return new[] { (MessageType.res_GuildHistory, (object)res) };
                }
                case MessageType.req_GuildBuffList:
                {
                    var res = new ResGuildBuffList();
                    res.listGuildBuffLvInfo.AddRange(Buffs(mine));
                    return new[] { (MessageType.res_GuildBuffList, (object)res) };
                }
                case MessageType.req_GuildBuffLvUp:
                {
                    uint id = ((ReqGuildBuffLvUp)req).nBuffId;
                    GuildBuffInfo buff = Buffs(mine).FirstOrDefault(b => b.nGBuffId == id);
                    JsonNode row = buff == null ? null : BuffRow(id, buff.nGBuffLV), next = buff == null ? null : BuffRow(id, buff.nGBuffLV + 1);
                    if (next == null || Power(self.ePosition, "gbuffLevelup_b") == 0 || mine.info.nLv < (uint)next["gbuffOpneLevel_b"] || mine.info.nGold < (uint)row["gbuffupCostLinkvalue_ui"])
                        return new[] { Error(type, NetError.GuildBuffLvUpFail) };
                    mine.info.nGold -= (uint)row["gbuffupCostLinkvalue_ui"];
                    mine.buffs[id] = buff.nGBuffLV + 1;
                    History(mine, 10, me.strNick, mine.buffs[id].ToString());
                    var buffs = new NotiGuildBuffLvUp();
                    buffs.listGuildBuffLvInfo.AddRange(Buffs(mine));
                    var gold = new NotiGuildGoldUpdate { nGold = mine.info.nGold };
                    ToMembers(mine, MessageType.noti_GuildBuffLvUp, buffs, me.nCuid);
                    ToMembers(mine, MessageType.noti_GuildGoldUpdate, gold, me.nCuid);
                    return new (MessageType, object)[]
                    {
                        (MessageType.noti_GuildBuffLvUp, buffs), (MessageType.noti_GuildGoldUpdate, gold),
                        (MessageType.res_GuildBuffLvUp, new ResGuildBuffLvUp { nBuffId = id, nBuffLv = mine.buffs[id], nGuildGold = mine.info.nGold }),
                    };
                }
                case MessageType.req_GuildBuffBuy:
                {
                    uint id = ((ReqGuildBuffBuy)req).nBuffId;
                    GuildBuffInfo buff = Buffs(mine).FirstOrDefault(b => b.nGBuffId == id);
                    var res = new ResGuildBuffBuy { nBuffId = id, infoChangeMoney = new ChangeMoneyInfo() };
                    if (buff == null || Power(self.ePosition, "gbuffBuy_b") == 0)
                        return new[] { Error(type, NetError.GuildBuffBuyFail) };
                    JsonNode row = BuffRow(id, buff.nGBuffLV);
                    if (!Pay(account, (int)(uint)row["gbuffbuyCostLtype_ui"], (uint)row["gbuffbuyCostvaluecount_ui"], res.infoChangeMoney))
                        return new[] { Error(type, NetError.NotEnoughMoney) };
                    uint points = Config("GuildWeeklypointBuffbuy");
                    res.nMemberWeekScore = Earn(mine, self, points);
                    res.nGuildWeekScore = mine.info.nWeekScore;
                    return new[] { (MessageType.res_GuildBuffBuy, (object)res) };
                }
                case MessageType.req_GuildQuestInfo:
                {
                    var res = new ResGuildQuestInfo();
                    res.listGuildQuest.AddRange(Quests(mine));
                    return new[] { (MessageType.res_GuildQuestInfo, (object)res) };
                }
                case MessageType.req_GuildQuestReward:
                {
                    GuildQuestInfo quest = Quests(mine).FirstOrDefault(q => q.nQuestId == ((ReqGuildQuestReward)req).nQuestId);
                    if (quest == null || quest.isComplete || Power(self.ePosition, "gAchivement_b") == 0)
                        return new[] { Error(type, NetError.AlreadyRewardQuest) };
                    if (quest.nCurrentCount < quest.nGoalCount)
                        return new[] { Error(type, NetError.NotEnoughQuestCurrentCount) };
                    Give(account, new IntergrationItemInfo { eItemType = quest.eItemType, nItemId = quest.nItemId, nCount = (int)quest.nRewardCount,
                        nItemGroup = (uint)ItemRow(quest.nItemId)["itemGroup_b"] });
                    mine.claimed[quest.nQuestId] = quest.nQuestLv;
                    mine.info.nExp += quest.nRewardGuildExp;
                    History(mine, 7, quest.nQuestId.ToString(), quest.nQuestLv.ToString());
                    var update = new NotiGuildQuestUpdate();
                    update.listGuildQuest.AddRange(Quests(mine).Where(q => q.nQuestId == quest.nQuestId));
                    var level = new NotiGuildLvUp { nLv = mine.info.nLv, nExp = mine.info.nExp };
                    ToMembers(mine, MessageType.noti_GuildQuestUpdate, update, me.nCuid);
                    ToMembers(mine, MessageType.noti_GuildLvUp, level, me.nCuid);
                    return new (MessageType, object)[]
                    {
                        (MessageType.res_GuildQuestReward, new ResGuildQuestReward { infoGuildQuest = quest }),
                        (MessageType.noti_GuildQuestUpdate, update), (MessageType.noti_GuildLvUp, level),
                    };
                }
                case MessageType.req_GuildNoticeBoardSelect:
                case MessageType.req_GuildNoticeBoardAdd:
                case MessageType.req_GuildNoticeBoardUpdate:
                case MessageType.req_GuildNoticeBoardDelete:
                {
                    List<GuildNoticeBoardInfo> board = boards.TryGetValue(mine.info.nGuildId, out var b) ? b : boards[mine.info.nGuildId] = new List<GuildNoticeBoardInfo>();
                    var res = new ResGuildNoticeBoard { eBoardType = GuildNoticeBoardType.GuildBoardType_Select };
                    if (req is ReqGuildNoticeBoardAdd add)
                    {
                        res.eBoardType = GuildNoticeBoardType.GuildBoardType_Add;
                        res.listNoticeBoardInfo.Add(new GuildNoticeBoardInfo { nNoticeId = nextPostId++, nGuildId = mine.info.nGuildId, nCuid = me.nCuid, strNotice = add.strNotice, strNoticeDate = Now(), stMemberInfo = self });
                        board.Add(res.listNoticeBoardInfo[0]);
                    }
                    else if (req is ReqGuildNoticeBoardUpdate || req is ReqGuildNoticeBoardDelete)
                    {
                        ulong id = (req as ReqGuildNoticeBoardUpdate)?.nNoticeId ?? ((ReqGuildNoticeBoardDelete)req).nNoticeId;
                        GuildNoticeBoardInfo post = board.FirstOrDefault(x => x.nNoticeId == id && x.nCuid == me.nCuid);
                        if (post == null)
                            return new[] { Error(MessageType.res_GuildNoticeBoard, NetError.WrongData) };
                        res.eBoardType = req is ReqGuildNoticeBoardUpdate ? GuildNoticeBoardType.GuildBoardType_Update : GuildNoticeBoardType.GuildBoardType_Delete;
                        if (req is ReqGuildNoticeBoardUpdate u)
                            post.strNotice = u.strNotice;
                        else
                            board.Remove(post);
                        res.listNoticeBoardInfo.Add(post);
                    }
                    else
                        res.listNoticeBoardInfo.AddRange(board);
                    return new[] { (MessageType.res_GuildNoticeBoard, (object)res) };
                }
                case MessageType.req_GuildMemberManagement:
                {
                    var r = (ReqGuildMemberManagement)req;
                    GuildMemberInfo m = mine.members.FirstOrDefault(x => x.nCuid == r.nMemberId);
                    if (m == null || self.ePosition < GuildPositionType.SecondMaster || r.eChangePosition >= self.ePosition || m.ePosition >= self.ePosition)
                        return new[] { Error(type, NetError.GuildPositionFail) };
                    bool accepted = m.ePosition == GuildPositionType.StandByJoin && r.eChangePosition > GuildPositionType.StandByJoin;
                    m.ePosition = r.eChangePosition;
                    if (m.ePosition == GuildPositionType.NotMember)
                        mine.members.Remove(m);
                    else if (accepted)
                    {
                        History(mine, 2, m.strMemberName);
                        Push(AccountOf(m.nCuid), MessageType.noti_GuildMyInfo, new NotiGuildMyInfo { eType = GuildManagementType.GuildManagement_Create, nCuid = m.nCuid, ePositionType = m.ePosition, infoGuild = mine.info });
                    }
                    else
                    {
                        History(mine, 4, m.strMemberName, ((int)m.ePosition).ToString());
                        var noti = new NotiGuildPositionUpdate();
                        noti.listGuildPositionInfo.Add(new GuildPositionInfo { nMemberId = m.nCuid, eType = m.ePosition });
                        ToMembers(mine, MessageType.noti_GuildPositionUpdate, noti, me.nCuid);
                    }
                    mine.info.nMemberCount = (uint)mine.members.Count(x => x.ePosition > GuildPositionType.StandByJoin);
                    var res = new ResGuildMemberManagement { isSuccess = true };
                    res.listGuildMember.Add(m);
                    return new[] { (MessageType.res_GuildMemberManagement, (object)res) };
                }
                case MessageType.req_GuildMemberOrderOut:
                {
                    GuildMemberInfo m = mine.members.FirstOrDefault(x => x.nCuid == ((ReqGuildMemberOrderOut)req).nMemberCuid);
                    if (m == null || m.ePosition >= self.ePosition || Power(self.ePosition, "gDeport_b") == 0 || mine.info.nMemberOrderOutCount >= Config("GuildDailyKickCount"))
                        return new[] { Error(type, NetError.GuildPositionFail) };
                    mine.members.Remove(m);
                    mine.info.nMemberCount = (uint)mine.members.Count(x => x.ePosition > GuildPositionType.StandByJoin);
                    History(mine, 8, m.strMemberName);
                    Push(AccountOf(m.nCuid), MessageType.noti_GuildMyInfo, new NotiGuildMyInfo { eType = GuildManagementType.ManagementType_OderOut, nCuid = m.nCuid, ePositionType = GuildPositionType.NotMember, infoGuild = mine.info, infoChangeMoney = new ChangeMoneyInfo() });
                    return new[] { (MessageType.res_GuildMemberOrderOut, (object)new ResGuildMemberOrderOut { nGuildId = mine.info.nGuildId, nMemberCuid = m.nCuid, ePosition = m.ePosition, nMemberOrderOutCount = ++mine.info.nMemberOrderOutCount }) };
                }
                case MessageType.req_GuildLeave:
                    if (self.ePosition == GuildPositionType.Master)
                        return new[] { Error(type, NetError.WrongData) };
                    mine.members.Remove(self);
                    leftGuild[me.nCuid] = DateTime.Now;
                    mine.info.nMemberCount = (uint)mine.members.Count(x => x.ePosition > GuildPositionType.StandByJoin);
                    History(mine, 3, me.strNick);
                    ToMembers(mine, MessageType.noti_GuildMemberUpdate, new NotiGuildMemberUpdate { eType = GuildMemberUpdateType.MemberUpdateType_Out, infoMember = self }, me.nCuid);
                    return new[] { (MessageType.res_GuildLeave, (object)new ResGuildLeave { nGuildId = mine.info.nGuildId, infoChangeMoney = new ChangeMoneyInfo() }) };
                case MessageType.req_GuildDelete:
                    if (self.ePosition != GuildPositionType.Master || mine.info.nMemberCount > 1)
                        return new[] { Error(type, NetError.RemainingGuildMember) };
                    guilds.Remove(mine);
                    return new[] { (MessageType.res_GuildDelete, (object)new ResGuildDelete { nGuildId = mine.info.nGuildId, infoChangeMoney = new ChangeMoneyInfo() }) };
                case MessageType.req_GuildJoinCheckUpdate:
                {
                    var r = (ReqGuildJoinCheckUpdate)req;
                    mine.info.nCheckLv = r.nCheckLv;
                    mine.info.eAcceptCase = r.eAcceptCase;
                    return new[] { (MessageType.res_GuildJoinCheckUpdate, (object)new ResGuildJoinCheckUpdate { nCheckLv = r.nCheckLv, eAcceptCase = r.eAcceptCase }) };
                }
                case MessageType.req_GuildIconChange:
                {
                    var r = (ReqGuildIconChange)req;
                    if (Rows("Guild_Emblem").Any(x => ((uint)x["giconIdx_ui"] == r.nEmblem || (uint)x["giconIdx_ui"] == r.nBackGround) && (uint)x["giconneedLevel_b"] > mine.info.nLv))
                        return new[] { Error(type, NetError.GuildIconLvCheckFail) };
                    mine.info.nEmblem = r.nEmblem;
                    mine.info.nBackGround = r.nBackGround;
                    return new[] { (MessageType.res_GuildIconChange, (object)new ResGuildIconChange { nEmblem = r.nEmblem, nBackGround = r.nBackGround }) };
                }
                case MessageType.req_GuildNameChangeUseItem:
                {
                    string name = ((ReqGuildNameChangeUseItem)req).strGuildName;
                    OtherItemInfo ticket = BagOf(account).others.FirstOrDefault(o => o.nItemId == GuildRenameTicket && o.nInvenCount > 0);
                    if (self.ePosition != GuildPositionType.Master || string.IsNullOrEmpty(name))
                        return new[] { Error(type, NetError.WrongData) };
                    if (guilds.Any(g => g.info.strName == name))
                        return new[] { Error(type, NetError.DuplicateGuildName) };
                    if (ticket == null)
                        return new[] { Error(type, NetError.NotEnoughItemCount) };
                    if (--ticket.nInvenCount == 0)
                        BagOf(account).others.Remove(ticket);
                    mine.info.strName = name;
                    History(mine, 12, name);
                    var renamed = new NotiGuildNameChange { nGuildIdx = mine.info.nGuildId, strGuildName = name };
                    ToMembers(mine, MessageType.noti_GuildNameChange, renamed, me.nCuid);
                    return new (MessageType, object)[]
                    {
                        (MessageType.res_GuildNameChangeUseItem, new ResGuildNameChangeUseItem { infoDeleteItem = new IntergrationItemInfo { eItemType = ItemType.Use, nItemGroup = (uint)ItemRow(GuildRenameTicket)["itemGroup_b"], nItemId = GuildRenameTicket, nCount = -1 } }),
                        (MessageType.noti_GuildNameChange, renamed),
                    };
                }
                case MessageType.req_TakeGuildMaster:
                {
                    GuildMemberInfo master = mine.members.First(m => m.ePosition == GuildPositionType.Master);
                    uint offTime = Config("GuildMasterOffTime");
                    bool away(GuildMemberInfo m) => !m.isConnecting && !string.IsNullOrEmpty(m.strConnectedDate) && (DateTime.Now - DateTime.Parse(m.strConnectedDate)).TotalSeconds > offTime;
                    var res = new ResTakeGuildMaster { infoChangeMoney = new ChangeMoneyInfo() };
                    if (self.ePosition < GuildPositionType.EliteMember || self == master || !away(master)
                        || (self.ePosition == GuildPositionType.EliteMember && mine.members.Any(m => m.ePosition >= GuildPositionType.SecondMaster && !away(m))))
                        return new[] { Error(type, NetError.GuildPositionFail) };
                    if (!Pay(account, (int)CostType.Gold, Config("GuildTakeOverCost"), res.infoChangeMoney))
                        return new[] { Error(type, NetError.NotEnoughMoney) };
                    master.ePosition = self.ePosition;
                    self.ePosition = GuildPositionType.Master;
                    mine.info.strMasterName = self.strMemberName;
                    History(mine, 5, self.strMemberName, master.strMemberName);
                    var noti = new NotiGuildPositionUpdate();
                    noti.listGuildPositionInfo.Add(new GuildPositionInfo { nMemberId = self.nCuid, eType = self.ePosition });
                    noti.listGuildPositionInfo.Add(new GuildPositionInfo { nMemberId = master.nCuid, eType = master.ePosition });
                    ToMembers(mine, MessageType.noti_GuildPositionUpdate, noti, me.nCuid);
                    return new (MessageType, object)[] { (MessageType.res_TakeGuildMaster, res), (MessageType.noti_GuildPositionUpdate, noti) };
                }
                case MessageType.req_GuildLvUp:
                {
                    JsonNode level = Rows("Guild_Level").FirstOrDefault(x => (uint)x["glevel_b"] == mine.info.nLv);
                    if (level == null || mine.info.nExp < (uint)level["gexp_ui"] || Power(self.ePosition, "glevelup_b") == 0 || !Rows("Guild_Level").Any(x => (uint)x["glevel_b"] == mine.info.nLv + 1))
                        return new[] { Error(type, NetError.GuildLvUpFail) };
                    mine.info.nExp -= (uint)level["gexp_ui"];
                    mine.info.nLv++;
                    History(mine, 11, mine.info.nLv.ToString());
                    ToMembers(mine, MessageType.noti_GuildLvUp, new NotiGuildLvUp { nLv = mine.info.nLv, nExp = mine.info.nExp }, me.nCuid);
                    return new[] { (MessageType.res_GuildLvUp, (object)new ResGuildLvUp { nLv = mine.info.nLv, nExp = mine.info.nExp }) };
                }
                default:
                    return null;
            }
        }
    }
}
