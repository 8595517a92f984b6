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
    /// <summary>Guilds are shared by every account of the server: each guild with its members.</summary>
    static readonly List<(GuildInfo info, List<GuildMemberInfo> members)> guilds = new List<(GuildInfo, List<GuildMemberInfo>)>();
    static ulong nextGuildId = 1, nextPostId = 1;
    static readonly Dictionary<ulong, List<GuildNoticeBoardInfo>> boards = new Dictionary<ulong, List<GuildNoticeBoardInfo>>();

    /// <summary>A guild founded by a master who is no account's character (tests only: founding needs level 20).</summary>
    public static GuildInfo FoundGuildForTest(string name, GuildAcceptCaseType acceptCase)
    {
        lock (guilds)
            return Found(name, 1, 1, acceptCase, 0, new GuildMemberInfo { nLv = 20, strMemberName = "Founder" });
    }

    static GuildInfo Found(string name, uint emblem, uint background, GuildAcceptCaseType acceptCase, uint checkLv, GuildMemberInfo master)
    {
        var info = new GuildInfo { nGuildId = nextGuildId, nSeedId = (uint)nextGuildId++, strName = name, strNotice = "", strMasterName = master.strMemberName, strCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
            nLv = 1, nEmblem = emblem, nBackGround = background, nMemberCount = 1, eAcceptCase = acceptCase, nCheckLv = checkLv };
        master.nGuildID = info.nGuildId;
        master.ePosition = GuildPositionType.Master;
        master.strJoinDate = info.strCreateDate;
        guilds.Add((info, new List<GuildMemberInfo> { master }));
        return info;
    }

    static GuildMemberInfo Member(CharDefaultInfo c, GuildPositionType position)
    {
        return new GuildMemberInfo { nCuid = c.nCuid, nCid = c.nCid, nLv = c.nLv, strMemberName = c.strNick, ePosition = position, isConnecting = true, strJoinDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
    }

    /// <summary>The replies to a request about guilds, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> GuildReply(Account account, MessageType type, object req)
    {
        CharDefaultInfo me = account.selected ?? account.chars.FirstOrDefault();
        lock (guilds)
        {
            var mine = guilds.FirstOrDefault(g => g.members.Any(m => m.nCuid == me?.nCuid && m.ePosition > GuildPositionType.StandByJoin));
            switch (type)
            {
                case MessageType.req_GuildCreate:
                {
                    var r = (ReqGuildCreate)req;
                    MoneyInfo wallet = Wallet(account);
                    uint cost = (uint)Rows("Config_Data").First(x => (string)x["key_c"] == "GuildFoundNeedGold")["value_ui"];
                    if (mine.info != null)
                        return new[] { Error(MessageType.res_GuildCreate, NetError.AlreadyGuildJoin) };
                    if (string.IsNullOrEmpty(r.strName) || guilds.Any(g => g.info.strName == r.strName))
                        return new[] { Error(MessageType.res_GuildCreate, NetError.WrongData) };
                    if (wallet.nGold < cost)
                        return new[] { Error(MessageType.res_GuildCreate, NetError.NotEnoughMoney) };
                    wallet.nGold -= cost;
                    GuildInfo info = Found(r.strName, r.nEmblem, r.nBackGround, r.eAcceptCase, r.nCheckLv, Member(me, GuildPositionType.Master));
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
                    res.listGuildRanking.AddRange(guilds.Where(g => g.info.nSeedId > ((ReqGuildRanking)req).nLastSeedCount).Select(g => g.info).Take(20));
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
                    var g = guilds.FirstOrDefault(x => x.info.nGuildId == ((ReqGuildAddMember)req).nGuildId);
                    if (mine.info != null)
                        return new[] { Error(MessageType.res_GuildAddMember, NetError.AlreadyGuildJoin) };
                    if (g.info == null || me.nLv < g.info.nCheckLv)
                        return new[] { Error(MessageType.res_GuildAddMember, NetError.WrongData) };
                    bool automatic = g.info.eAcceptCase == GuildAcceptCaseType.Automatic;
                    g.members.RemoveAll(m => m.nCuid == me.nCuid);
                    g.members.Add(Member(me, automatic ? GuildPositionType.GeneralMember : GuildPositionType.StandByJoin));
                    g.info.nMemberCount = (uint)g.members.Count(m => m.ePosition > GuildPositionType.StandByJoin);
                    var replies = new List<(MessageType, object)> { (MessageType.res_GuildAddMember, new ResGuildAddMember { nGuildId = g.info.nGuildId, nMemberCuid = me.nCuid }) };
                    if (automatic)
                        replies.Add((MessageType.noti_GuildMyInfo, new NotiGuildMyInfo { eType = GuildManagementType.GuildManagement_Create, nCuid = me.nCuid, ePositionType = GuildPositionType.GeneralMember, infoGuild = g.info }));
                    return replies;
                }
                case MessageType.req_GuildMainInfo:
                {
                    if (mine.info == null)
                        return new[] { Error(MessageType.res_GuildMainInfo, NetError.WrongData) };
                    var res = new ResGuildMainInfo { infoGuild = mine.info };
                    res.listGuildMember.AddRange(mine.members);
                    return new[] { (MessageType.res_GuildMainInfo, (object)res) };
                }
                case MessageType.req_GuildMemberInfo:
                {
                    var res = new ResGuildMemberInfo();
                    res.listGuildMember.AddRange(guilds.Where(g => g.info.nGuildId == ((ReqGuildMemberInfo)req).nGuildId).SelectMany(g => g.members));
                    return new[] { (MessageType.res_GuildMemberInfo, (object)res) };
                }
                case MessageType.req_GuildStandByJoinCancle:
                {
                    ulong id = ((ReqGuildStandByJoinCancle)req).nGuildId;
                    guilds.Where(g => g.info.nGuildId == id).ToList().ForEach(g => g.members.RemoveAll(m => m.nCuid == me.nCuid && m.ePosition == GuildPositionType.StandByJoin));
                    return new[] { (MessageType.res_GuildStandByJoinCancle, (object)new ResGuildStandByJoinCancle { nGuildId = id }) };
                }
            }
            if (mine.info == null)
                return null;
            GuildMemberInfo self = mine.members.First(m => m.nCuid == me.nCuid);
            switch (type)
            {
                case MessageType.req_GuildNotice:
                    mine.info.strNotice = ((ReqGuildNotice)req).strNotice;
                    return new[] { (MessageType.res_GuildNotice, (object)new ResGuildNotice { nGuildId = mine.info.nGuildId, strNotice = mine.info.strNotice }) };
                case MessageType.req_GuildMemberAttendance:
                {
                    self.isAttendance = true;
                    var res = new ResGuildMemberAttendance { nTodayAttendanceCount = (uint)mine.members.Count(m => m.isAttendance), nYesterdayAttendanceCount = mine.info.nYesterDayAttendance };
                    res.listGuildMember.AddRange(mine.members);
                    return new[] { (MessageType.res_GuildMemberAttendance, (object)res) };
                }
                case MessageType.req_GuildDonation:
                {
                    uint gold = ((ReqGuildDonation)req).nGold, guildMoney = gold / 10000 * (uint)Rows("Config_Data").First(x => (string)x["key_c"] == "GuildDonationGmoney")["value_ui"];
                    MoneyInfo wallet = Wallet(account);
                    if (gold == 0 || wallet.nGold < gold)
                        return new[] { Error(type, NetError.NotEnoughMoney) };
                    wallet.nGold -= gold;
                    self.nTodayDonation += gold;
                    mine.info.nGold += gold;
                    return new[] { (MessageType.res_GuildDonation, (object)new ResGuildDonation { nTodayDonationGold = self.nTodayDonation, nGuildGold = mine.info.nGold, nExp = mine.info.nExp,
                        infoChangeMoney = new ChangeMoneyInfo { nGold = -(int)gold, nGuildMoney = (int)guildMoney } }) };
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
                        res.listNoticeBoardInfo.Add(new GuildNoticeBoardInfo { nNoticeId = nextPostId++, nGuildId = mine.info.nGuildId, nCuid = me.nCuid, strNotice = add.strNotice, strNoticeDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), stMemberInfo = self });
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
                    if (m == null || self.ePosition < GuildPositionType.SecondMaster || r.eChangePosition >= self.ePosition)
                        return new[] { Error(type, NetError.WrongData) };
                    m.ePosition = r.eChangePosition;
                    mine.info.nMemberCount = (uint)mine.members.Count(x => x.ePosition > GuildPositionType.StandByJoin);
                    var res = new ResGuildMemberManagement { isSuccess = true };
                    res.listGuildMember.Add(m);
                    return new[] { (MessageType.res_GuildMemberManagement, (object)res) };
                }
                case MessageType.req_GuildMemberOrderOut:
                {
                    GuildMemberInfo m = mine.members.FirstOrDefault(x => x.nCuid == ((ReqGuildMemberOrderOut)req).nMemberCuid);
                    if (m == null || m.ePosition >= self.ePosition || self.ePosition < GuildPositionType.SecondMaster)
                        return new[] { Error(type, NetError.WrongData) };
                    mine.members.Remove(m);
                    mine.info.nMemberCount = (uint)mine.members.Count(x => x.ePosition > GuildPositionType.StandByJoin);
                    return new[] { (MessageType.res_GuildMemberOrderOut, (object)new ResGuildMemberOrderOut { nGuildId = mine.info.nGuildId, nMemberCuid = m.nCuid, ePosition = m.ePosition, nMemberOrderOutCount = ++mine.info.nMemberOrderOutCount }) };
                }
                case MessageType.req_GuildLeave:
                    if (self.ePosition == GuildPositionType.Master)
                        return new[] { Error(type, NetError.WrongData) };
                    mine.members.Remove(self);
                    mine.info.nMemberCount = (uint)mine.members.Count(x => x.ePosition > GuildPositionType.StandByJoin);
                    return new[] { (MessageType.res_GuildLeave, (object)new ResGuildLeave { nGuildId = mine.info.nGuildId, infoChangeMoney = new ChangeMoneyInfo() }) };
                case MessageType.req_GuildDelete:
                    if (self.ePosition != GuildPositionType.Master || mine.info.nMemberCount > 1)
                        return new[] { Error(type, NetError.WrongData) };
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
                    mine.info.nEmblem = r.nEmblem;
                    mine.info.nBackGround = r.nBackGround;
                    return new[] { (MessageType.res_GuildIconChange, (object)new ResGuildIconChange { nEmblem = r.nEmblem, nBackGround = r.nBackGround }) };
                }
                case MessageType.req_GuildLvUp:
                {
                    JsonNode level = Rows("Guild_Level").FirstOrDefault(x => (uint)x["glevel_b"] == mine.info.nLv);
                    if (level == null || mine.info.nExp < (uint)level["gexp_ui"] || self.ePosition < GuildPositionType.SecondMaster)
                        return new[] { Error(type, NetError.WrongData) };
                    mine.info.nExp -= (uint)level["gexp_ui"];
                    mine.info.nLv++;
                    return new[] { (MessageType.res_GuildLvUp, (object)new ResGuildLvUp { nLv = mine.info.nLv, nExp = mine.info.nExp }) };
                }
                default:
                    return null;
            }
        }
    }
}
