// Stand-in for the game's servers: the replies about guilds.
using System;
using System.Collections.Generic;
using System.Linq;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    /// <summary>Guilds are shared by every account of the server: each guild with its members.</summary>
    static readonly List<(GuildInfo info, List<GuildMemberInfo> members)> guilds = new List<(GuildInfo, List<GuildMemberInfo>)>();
    static ulong nextGuildId = 1;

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
        CharDefaultInfo me = account.chars.FirstOrDefault();
        lock (guilds)
        {
            var mine = guilds.FirstOrDefault(g => g.members.Any(m => m.nCuid == me?.nCuid && m.ePosition > GuildPositionType.StandByJoin));
            switch (type)
            {
                case MessageType.req_GuildCreate:
                {
                    var r = (ReqGuildCreate)req;
                    MoneyInfo wallet = Wallet(account);
                    uint cost = (uint)Rows("Config_Data#1.json").First(x => (string)x["key_c"] == "GuildFoundNeedGold")["value_ui"];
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
                default:
                    return null;
            }
        }
    }
}
