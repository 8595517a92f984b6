// Stand-in for the game's servers: the replies about the PvP modes (champion bridge, colosseum, abyss, blizzard field), the rankings and what other players see of a character.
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
    const short AbyssContest = 101, BridgeContest = 102, ColosseumContest = 103, BlizzardContest = 104;

    /// <summary>The Contest_BaseInfo row of a mode.</summary>
    static JsonNode Contest(short type) => Rows("Contest_BaseInfo").First(x => (short)x["contentsType_s"] == type);

    /// <summary>A PvP fight: each side's hit points by suid, the account playing each suid (none for the bridge's opponent), and what ends it.</summary>
    class PvpFight
    {
        public short mode;
        public uint stage;
        public Dictionary<uint, int> hp = new Dictionary<uint, int>();
        public Dictionary<uint, Account> players = new Dictionary<uint, Account>();
        public Dictionary<uint, uint> team = new Dictionary<uint, uint>();
        public Dictionary<uint, uint> monster = new Dictionary<uint, uint>();
        public CharDefaultInfo target;
        public uint score;
        public AuctionItemInfo auction;
        public Account bidder;
        public uint bid;
        public HashSet<Account> bids = new HashSet<Account>();
        public HashSet<Account> loaded = new HashSet<Account>();
        public List<NetMonsterInfo> spawns;
    }

    readonly Dictionary<Account, PvpFight> pvp = new Dictionary<Account, PvpFight>();

    /// <summary>Each character's colosseum points, kills and deaths, once it has fought there.</summary>
    readonly Dictionary<ulong, (int score, uint kills, uint deaths)> colosseumScores = new Dictionary<ulong, (int, uint, uint)>();

    /// <summary>The entries of each mode each character has used.</summary>
    readonly Dictionary<(ulong cuid, short mode), uint> pvpEntries = new Dictionary<(ulong, short), uint>();

    uint FreeEntries(Account account, short mode)
    {
        uint free = (uint)(short)Contest(mode)["enterCount_s"];
        uint used = pvpEntries.GetValueOrDefault((account.selected.nCuid, mode));
        return free > used ? free - used : 0;
    }

    /// <summary>The PvP tickets and rankings of the select reply.</summary>
    void PvpRemain(Account account, ResSelectChar res)
    {
        res.infoAbyssRemain = new AbyssRemainInfo { nFreeRemainCount = FreeEntries(account, AbyssContest) };
        res.infoBlizzardFieldRemain = new BlizzardFieldRemainInfo { nFreeRemainCount = FreeEntries(account, BlizzardContest) };
        res.infoColosseumRemain = new ColosseumRemainInfo { nRemainTimeMSec = ColosseumLeft(account), nPayRemainCount = Ticket(account, TicketType.Colosseum_Ticket).pay };
        if (colosseumScores.TryGetValue(account.selected.nCuid, out var col))
            res.infoColosseum = new ColosseumInfo { nScore = col.score, nKillCount = col.kills, nDeadCount = col.deaths };
        res.nLastColosseumRanking = colosseumLastRank.GetValueOrDefault(account.selected.nCuid);
        res.infoColosseumRemain.nRewardRemainCount = colosseumRewards.Contains(account.selected.nCuid) ? 1u : 0u;
        res.infoChampionBridgeRemain = new ChampionBridgeRemainInfo { nFreeRemainCount = FreeEntries(account, BridgeContest), nRewardRemainCount = bridgeRewarded.Contains(account.selected.nCuid) ? 0u : 1u };
        res.nChampionBridgeRanking = BridgeRank(account.selected);
        res.nChampionBridgeRankId = BridgeRankId(BridgeRank(account.selected));
    }

    // ---- Champion Bridge: a ladder of the characters that fought on it; a win over a higher rank takes that rank ----

    readonly List<CharDefaultInfo> bridgeLadder = new List<CharDefaultInfo>();
    readonly HashSet<ulong> bridgeRewarded = new HashSet<ulong>();
    readonly Dictionary<ulong, List<(string nick, ChampionBridgeResultType type, uint rank, int change, DateTime at)>> bridgeHistory = new Dictionary<ulong, List<(string, ChampionBridgeResultType, uint, int, DateTime)>>();
    const int BridgeTargets = 3;

    uint BridgeRank(CharDefaultInfo c) => (uint)(bridgeLadder.IndexOf(c) + 1);

    /// <summary>The Contest_Bridge row whose ranks hold the ranking; 0 unranked.</summary>
    static uint BridgeRankId(uint ranking) => ranking == 0 ? 0 : Rows("Contest_Bridge")
        .Where(x => (uint)x["rankMinValue_ui"] <= ranking && ranking <= (uint)x["rankMAXValue_ui"]).Select(x => (uint)x["rankId_ui"]).FirstOrDefault();

    /// <summary>A character's hit points in PvP: its class's least hit points (Character_BaseData) for each ten levels.</summary>
    static int PvpHp(CharDefaultInfo c) => (int)(Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == c.nCid / 1000 * 1000).Select(x => (float)x["hpValueMin_f"]).FirstOrDefault() * c.nLv / 10);

    Account OwnerOf(CharDefaultInfo c) => accountsById.Values.First(a => a.chars.Contains(c));

    IEnumerable<CharDefaultInfo> AllChars => accountsById.Values.SelectMany(a => a.chars);

    /// <summary>The opponents offered: the nearest ranks above the character, then the unranked characters of other accounts nearest in level, newest first.</summary>
    List<CharDefaultInfo> BridgeTargetsOf(Account account)
    {
        CharDefaultInfo me = account.selected;
        int mine = bridgeLadder.IndexOf(me);
        var above = bridgeLadder.Take(mine < 0 ? bridgeLadder.Count : mine).Reverse().Where(c => !account.chars.Contains(c));
        var unranked = AllChars.Where(c => !account.chars.Contains(c) && !bridgeLadder.Contains(c)).OrderBy(c => Math.Abs((int)c.nLv - (int)me.nLv)).ThenByDescending(c => c.nCuid);
        return above.Concat(unranked).Take(BridgeTargets).ToList();
    }

    ChampionBridgeCharInfo BridgeChar(CharDefaultInfo c, uint suid)
    {
        Account owner = OwnerOf(c);
        CharDefaultInfo before = owner.selected;
        owner.selected = c;
        var info = new ChampionBridgeCharInfo
        {
            nSuid = suid, nCuid = c.nCuid, nCharId = c.nCid, strNick = c.strNick, nLv = c.nLv, infoStatPVE = Stats(owner), infoStatPVP = Stats(owner),
            nChampionBridgeRankId = BridgeRankId(BridgeRank(c)), infoGuildSmall = c.infoGuildSmall ?? new GuildSmallInfo(),
            infoHpMp = new HpMpInfo { nCurrentHp = (uint)PvpHp(c), nMaxHp = (uint)PvpHp(c), nCurrentMp = 100, nMaxMp = 100 },
        };
        info.listSkill.AddRange(Skills(owner));
        owner.selected = before ?? c;
        return info;
    }

    /// <summary>The bridge fight's end: an unranked side joins the ladder at its foot (the defender first); a winning challenger ranked below its target takes the target's rank.</summary>
    IEnumerable<(MessageType, object)> EndBridge(Account account, PvpFight fight, bool won, DungeonResultReason reason)
    {
        pvp.Remove(account);
        CharDefaultInfo me = account.selected, target = fight.target;
        if (!bridgeLadder.Contains(target)) bridgeLadder.Add(target);
        if (!bridgeLadder.Contains(me)) bridgeLadder.Add(me);
        uint myBefore = BridgeRank(me), targetBefore = BridgeRank(target);
        if (won && myBefore > targetBefore)
        {
            bridgeLadder.Remove(me);
            bridgeLadder.Insert((int)targetBefore - 1, me);
        }
        DateTime now = DateTime.Now;
        RecordPvp(won ? me : target, won ? target : me, (uint)Contest(BridgeContest)["stageId_ui"]);
        AddBridgeHistory(me, (target.strNick, won ? ChampionBridgeResultType.Attack_Success : ChampionBridgeResultType.Attack_Fail, BridgeRank(me), (int)myBefore - (int)BridgeRank(me), now));
        AddBridgeHistory(target, (me.strNick, won ? ChampionBridgeResultType.Defense_Fail : ChampionBridgeResultType.Defense_Success, BridgeRank(target), (int)targetBefore - (int)BridgeRank(target), now));
        Push(OwnerOf(target), MessageType.noti_ChangeChampionBridgeGrade, new NotiChangeChampionBridgeGrade { nAfterRanking = BridgeRank(target), nAfterRankId = BridgeRankId(BridgeRank(target)) });
        yield return (MessageType.noti_ResultChampionBridge, new NotiResultChampionBridge { nWinCuid = won ? me.nCuid : target.nCuid, nRanking = BridgeRank(me), nRankId = BridgeRankId(BridgeRank(me)), eReason = reason });
    }

    void AddBridgeHistory(CharDefaultInfo c, (string, ChampionBridgeResultType, uint, int, DateTime) entry)
    {
        if (!bridgeHistory.ContainsKey(c.nCuid)) bridgeHistory[c.nCuid] = new List<(string, ChampionBridgeResultType, uint, int, DateTime)>();
        bridgeHistory[c.nCuid].Add(entry);
    }

    // ---- PvP history: each fight between two players (blizzard field, colosseum, champion bridge) kept for both sides; a death can be avenged once ----

    class PvpRecord
    {
        public ulong idx;
        public PvPActionType type;
        public uint stage, revenges;
        public CharDefaultInfo other;
        public DateTime at;
    }

    readonly Dictionary<ulong, List<PvpRecord>> pvpHistory = new Dictionary<ulong, List<PvpRecord>>();
    ulong nextPvpRecord = 1;

    /// <summary>A kill: the winner's record and the loser's, each naming the other.</summary>
    void RecordPvp(CharDefaultInfo winner, CharDefaultInfo loser, uint stage)
    {
        foreach (var (c, type, other) in new[] { (winner, PvPActionType.PvP_Kill, loser), (loser, PvPActionType.PvP_Die, winner) })
        {
            if (!pvpHistory.ContainsKey(c.nCuid)) pvpHistory[c.nCuid] = new List<PvpRecord>();
            pvpHistory[c.nCuid].Add(new PvpRecord { idx = nextPvpRecord++, type = type, stage = stage, other = other, at = DateTime.UtcNow });
        }
    }

    /// <summary>The character's records, newest first, with the other player's class and guild as they are now.</summary>
    ResPvPHistory PvpHistory(Account account)
    {
        var res = new ResPvPHistory();
        foreach (PvpRecord h in Enumerable.Reverse(pvpHistory.GetValueOrDefault(account.selected.nCuid) ?? new List<PvpRecord>()))
        {
            GuildSmallInfo guild = GuildSmall(h.other);
            res.listPvPHistory.Add(new PvPHistoryInfo { eType = h.type, nStageId = h.stage, strNickName = h.other.strNick, nCid = h.other.nCid, nIdx = h.idx, nRevengeCnt = h.revenges,
                strGuildName = guild.strName ?? "", nEmblem = guild.nEmblem, nBackground = guild.nBackground, nUnixTimeStamp = (uint)new DateTimeOffset(h.at).ToUnixTimeSeconds() });
        }
        return res;
    }

    /// <summary>
    /// Revenge for a death of the history: for the cost (Config RevengeTeleportGold in gold) the character goes to the killer's town or field,
    /// channel and position. Refused for a record that is no death or is avenged, a killer offline, or one in a dungeon, room or PvP fight.
    /// </summary>
    IEnumerable<(MessageType, object)> RevengeTeleport(Account account, ReqRevengeTeleport r)
    {
        PvpRecord record = (pvpHistory.GetValueOrDefault(account.selected.nCuid) ?? new List<PvpRecord>()).FirstOrDefault(h => h.idx == r.nIdx && h.type == PvPActionType.PvP_Die);
        if (record == null || record.revenges > 0)
            return new[] { Error(MessageType.res_RevengeTeleport, NetError.WrongData) };
        Account target = online.Keys.FirstOrDefault(a => a.selected == record.other && places.ContainsKey(a));
        if (target == null)
            return new[] { Error(MessageType.res_RevengeTeleport, NetError.NoneConnectUser) };
        Fight there = fights.GetValueOrDefault(target);
        if (pvp.ContainsKey(target) || (there != null && (there.stage != StageType.StageType_Multi || there.room != RoomType.RT_None || there.type != DungeonType.DT_None)))
            return new[] { Error(MessageType.res_RevengeTeleport, NetError.WrongStageType) };
        uint price = Config("RevengeTeleportGold");
        if (r.eCostType != CostType.Gold || Wallet(account).nGold < price)
            return new[] { Error(MessageType.res_RevengeTeleport, NetError.NotEnoughMoney) };
        var replies = LeaveColosseum(account).ToList();
        LeaveStage(account);
        var (stage, channel) = places[target];
        var entered = EnterStage(account, new ReqEnterStage { nStageId = stage, eStageType = there?.stage ?? StageType.StageType_Town, nChannelNo = channel + 1 });
        if (positions.TryGetValue(target, out PositionInfo at))
            entered.infoMyChar.infoPosition = positions[account] = at;
        JoinStage(account, entered);
        // the reply's money is the wallet before the cost, which its change then takes away
        entered.infoMyChar.infoMoney = ProtoBuf.Serializer.DeepClone(Wallet(account));
        var change = new ChangeMoneyInfo();
        Pay(account, (int)CostType.Gold, price, change);
        record.revenges++;
        var res = (ResRevengeTeleport)Copy(entered, new ResRevengeTeleport { infoChangeMoney = change });
        res.listStageChar.AddRange(entered.listStageChar);
        res.listMonster.AddRange(entered.listMonster);
        res.listSkillInfo.AddRange(entered.listSkillInfo);
        replies.Add((MessageType.res_RevengeTeleport, res));
        TellPartyOfPlace(account);
        return replies;
    }

    /// <summary>The replies to a request about the PvP modes and rankings, or null where another area answers.</summary>
    IEnumerable<(MessageType, object)> PvpReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_ChampionBridgeTargetList:
            {
                var res = new ResChampionBridgeTargetList();
                foreach (CharDefaultInfo c in BridgeTargetsOf(account))
                    res.listBridgeChar.Add(new ChampionBridgeCharListInfo { nCuid = c.nCuid, nCid = c.nCid, nLv = c.nLv, strNick = c.strNick, nRanking = BridgeRank(c), nRankId = BridgeRankId(BridgeRank(c)),
                        strGuildName = GuildSmall(c).strName ?? "" });
                return new[] { (MessageType.res_ChampionBridgeTargetList, (object)res) };
            }
            case MessageType.req_ChampionBridge:
            {
                var r = (ReqChampionBridge)req;
                CharDefaultInfo target = AllChars.FirstOrDefault(c => c.nCuid == r.nTargetCuid);
                if (target == null || account.chars.Contains(target))
                    return new[] { Error(MessageType.res_ChampionBridge, NetError.CHAMPION_BRIDGE_NOT_EXIST_TARGET) };
                if (bridgeLadder.Contains(account.selected) && (!bridgeLadder.Contains(target) || BridgeRank(target) > BridgeRank(account.selected)))
                    return new[] { Error(MessageType.res_ChampionBridge, NetError.CHAMPION_BRIDGE_TARGET_MY_RANK_INVERT) };
                if ((int)(uint)Contest(BridgeContest)["activeLevel_us"] > account.selected.nLv)
                    return new[] { Error(MessageType.res_ChampionBridge, NetError.LevelCheckFail) };
                if (FreeEntries(account, BridgeContest) == 0)
                    return new[] { Error(MessageType.res_ChampionBridge, NetError.NotEnoughTicket) };
                pvpEntries[(account.selected.nCuid, BridgeContest)] = pvpEntries.GetValueOrDefault((account.selected.nCuid, BridgeContest)) + 1;
                var fight = pvp[account] = new PvpFight { mode = BridgeContest, target = target };
                LeaveWorld(account);
                var res = new ResChampionBridge { infoMyCharInfo = BridgeChar(account.selected, 1), infoEnemyCharInfo = BridgeChar(target, 2) };
                fight.hp[1] = PvpHp(account.selected);
                fight.hp[2] = PvpHp(target);
                return new[] { (MessageType.res_ChampionBridge, (object)res),
                    (MessageType.noti_TicketUpdate, new NotiTicketUpdate { nChampionBridgeFreeEnterRemainCount = FreeEntries(account, BridgeContest) }) };
            }
            case MessageType.req_ChampionBridgeHistory:
            {
                var res = new ResChampionBridgeHistory();
                DateTime now = DateTime.Now;
                foreach (var h in bridgeHistory.GetValueOrDefault(account.selected.nCuid) ?? new List<(string, ChampionBridgeResultType, uint, int, DateTime)>())
                    res.listHistory.Add(new ChampionBridgeHistoryInfo { nTargetNick = h.nick, eType = h.type, nRanking = h.rank, nChangeRanking = h.change, nAfterTimeSec = (uint)(now - h.at).TotalSeconds });
                return new[] { (MessageType.res_ChampionBridgeHistory, (object)res) };
            }
            case MessageType.req_RewardChampionBridge:
            {
                uint rank = BridgeRank(account.selected);
                if (rank == 0 || bridgeRewarded.Contains(account.selected.nCuid))
                    return new[] { Error(MessageType.res_RewardChampionBridge, NetError.NotEnoughChampionBridgeReward) };
                bridgeRewarded.Add(account.selected.nCuid);
                var money = new ChangeMoneyInfo();
                JsonNode row = Rows("Contest_Bridge").First(x => (uint)x["rankId_ui"] == BridgeRankId(rank));
                foreach (JsonNode id in row["rewardId_j"].AsArray())
                    foreach (JsonNode reward in Rows("Contest_Reward").Where(x => (uint)x["rewardId_ui"] == (uint)id))
                        GrantCost(account, (int)reward["itemGroup_b"], (uint)reward["rewardValue_ui"], money);
                return new[] { (MessageType.res_RewardChampionBridge, (object)new ResRewardChampionBridge { infoChangeMoney = money, nRewardRemainCount = 0 }) };
            }
            case MessageType.req_RewardColosseum:
                return RewardColosseum(account);
            case MessageType.req_PvPHistory:
                return new[] { (MessageType.res_PvPHistory, (object)PvpHistory(account)) };
            case MessageType.req_RevengeTeleport:
                return RevengeTeleport(account, (ReqRevengeTeleport)req);
            case MessageType.req_Ranking:
            {
                // the bridge board is its ladder (the rank row in nValue, wins and losses as mine); the colosseum board ranks its points
                var r = (ReqRanking)req;
                if (r.eRankingType == RankingType.Rank_Exp) return null;
                var res = new ResRanking { eRankingType = r.eRankingType, nSubData = r.nSubData, infoMyReanking = new MyRankInfo() };
                List<CharDefaultInfo> ranked = r.eRankingType == RankingType.Rank_Champion_Bridge ? bridgeLadder
                    : colosseumScores.Keys.Select(cuid => AllChars.First(c => c.nCuid == cuid)).OrderByDescending(c => colosseumScores[c.nCuid].score).ToList();
                for (int i = 0; i < ranked.Count; i++)
                    res.listRankingInfo.Add(new RankInfo { nRanking = (uint)i + 1, nCid = ranked[i].nCid, strNickName = ranked[i].strNick, strGuildName = ranked[i].infoGuildSmall?.strName ?? "",
                        nExp = Rows("Character_Exp").Where(x => (uint)x["level_s"] == ranked[i].nLv).Select(x => (ulong)x["totalExp_ul"]).FirstOrDefault(),
                        nValue = r.eRankingType == RankingType.Rank_Champion_Bridge ? BridgeRankId((uint)i + 1) : (uint)colosseumScores[ranked[i].nCuid].score });
                CharDefaultInfo me = account.selected;
                res.infoMyReanking.nRanking = (uint)ranked.IndexOf(me) + 1;
                res.infoMyReanking.nTotalRanking = (uint)ranked.Count;
                if (r.eRankingType == RankingType.Rank_Champion_Bridge)
                {
                    var mine = bridgeHistory.GetValueOrDefault(me.nCuid) ?? new List<(string, ChampionBridgeResultType, uint, int, DateTime)>();
                    res.infoMyReanking.nValue1 = (uint)mine.Count(h => h.type == ChampionBridgeResultType.Attack_Success || h.type == ChampionBridgeResultType.Defense_Success);
                    res.infoMyReanking.nValue2 = (uint)mine.Count - res.infoMyReanking.nValue1;
                }
                else if (colosseumScores.TryGetValue(me.nCuid, out var col))
                {
                    res.infoMyReanking.nValue1 = col.kills;
                    res.infoMyReanking.nValue2 = col.deaths;
                    res.infoMyReanking.nValue3 = (uint)col.score;
                }
                return new[] { (MessageType.res_Ranking, (object)res) };
            }
            case MessageType.req_MatchAbyss:
            {
                JsonNode row = Contest(AbyssContest);
                if ((uint)row["activeLevel_us"] > account.selected.nLv)
                    return new[] { Error(MessageType.res_MatchAbyss, NetError.LevelCheckFail) };
                if (FreeEntries(account, AbyssContest) == 0)
                    return new[] { Error(MessageType.res_MatchAbyss, NetError.NotEnoughTicket) };
                if (!abyssQueue.Contains(account)) abyssQueue.Add(account);
                var replies = new List<(MessageType, object)> { (MessageType.res_MatchAbyss, new ResMatchAbyss()) };
                var count = new NotiMatchAbyssUserCnt { nCurrentMatchingUserCnt = (uint)abyssQueue.Count };
                count.listMatchingUserNickName.AddRange(abyssQueue.Select(a => a.selected.strNick));
                foreach (Account a in abyssQueue.Where(a => a != account)) Tell(a, MessageType.noti_MatchAbyssUserCnt, count);
                replies.Add((MessageType.noti_MatchAbyssUserCnt, count));
                if (abyssQueue.Count >= (short)row["maxUser_s"])
                    replies.AddRange(StartAbyss(account, (uint)row["stageId_ui"]));
                return replies;
            }
            case MessageType.req_LoadingComplete:
            {
                PvpFight fight;
                if (!pvp.TryGetValue(account, out fight) || (fight.mode != AbyssContest && fight.mode != BlizzardContest)) return null;
                fight.loaded.Add(account);
                var replies = new List<(MessageType, object)> { (MessageType.res_LoadingComplete, new ResLoadingComplete()) };
                if (fight.mode == BlizzardContest && fight.players.Values.All(fight.loaded.Contains))
                {
                    // all loaded: the field's time starts
                    var start = new NotiStartBlizzardField { nCurrentServerTimeMSec = NowMs, nEndNormalTimeMSec = NowMs + (uint)Contest(BlizzardContest)["timeLimit_ui"] * 1000 };
                    foreach (Account a in fight.players.Values)
                        if (a == account) replies.Add((MessageType.noti_StartBlizzardField, start)); else Tell(a, MessageType.noti_StartBlizzardField, start);
                }
                else if (fight.players.Values.All(fight.loaded.Contains))
                {
                    // all loaded: the stage's time starts and its monsters appear
                    var start = new NotiStartAbyss { nCurrentServerTimeMSec = NowMs, nEndNormalTimeMSec = NowMs + (uint)Contest(AbyssContest)["timeLimit_ui"] * 1000 };
                    var spawn = new NotiMonsterSpawnAbyss();
                    spawn.listMonster.AddRange(fight.spawns);
                    foreach (Account a in fight.players.Values)
                        foreach (var (t, payload) in new (MessageType, object)[] { (MessageType.noti_LoadingCompleteAllUser, new NotiLoadingCompleteAllUser()), (MessageType.noti_StartAbyss, start), (MessageType.noti_MonsterSpawnAbyss, spawn) })
                            if (a == account) replies.Add((t, payload)); else Tell(a, t, payload);
                }
                return replies;
            }
            case MessageType.req_MatchBlizzardField:
            {
                JsonNode row = Contest(BlizzardContest);
                if ((uint)row["activeLevel_us"] > account.selected.nLv)
                    return new[] { Error(MessageType.res_MatchBlizzardField, NetError.LevelCheckFail) };
                if (FreeEntries(account, BlizzardContest) == 0)
                    return new[] { Error(MessageType.res_MatchBlizzardField, NetError.NotEnoughTicket) };
                if (!blizzardQueue.Contains(account)) blizzardQueue.Add(account);
                var replies = new List<(MessageType, object)> { (MessageType.res_MatchBlizzardField, new ResMatchBlizzardField()) };
                var count = new NotiMatchBlizzardFieldUserCnt { nCurrentMatchingUserCnt = (uint)blizzardQueue.Count };
                count.listMatchingUserNickName.AddRange(blizzardQueue.Select(a => a.selected.strNick));
                foreach (Account a in blizzardQueue.Where(a => a != account)) Tell(a, MessageType.noti_MatchBlizzardFieldUserCnt, count);
                replies.Add((MessageType.noti_MatchBlizzardFieldUserCnt, count));
                if (blizzardQueue.Count >= (short)row["maxUser_s"])
                    replies.AddRange(StartBlizzard(account, (uint)row["stageId_ui"]));
                return replies;
            }
            case MessageType.req_MatchCancelBlizzardField:
                blizzardQueue.Remove(account);
                return new (MessageType, object)[0];
            case MessageType.req_MatchCancelAbyss:
                abyssQueue.Remove(account);
                return new[] { (MessageType.res_MatchCancelAbyss, (object)new ResMatchCancelAbyss()) };
            case MessageType.req_AuctionAbyss:
            {
                var r = (ReqAuctionAbyss)req;
                PvpFight fight;
                if (!pvp.TryGetValue(account, out fight) || fight.auction == null)
                    return new[] { Error(MessageType.res_AuctionAbyss, NetError.AlreadyEndAuction) };
                if (r.nBiddingPrice < fight.auction.nCost || (fight.bidder != null && r.nBiddingPrice <= fight.bid) || Wallet(account).nGold < r.nBiddingPrice)
                    return new[] { Error(MessageType.res_AuctionAbyss, NetError.NotEnoughStartBiddingPrice) };
                fight.bidder = account;
                fight.bid = r.nBiddingPrice;
                fight.bids.Add(account);
                var replies = new List<(MessageType, object)> { (MessageType.res_AuctionAbyss, new ResAuctionAbyss { nBiddingPrice = r.nBiddingPrice }) };
                if (fight.players.Values.All(fight.bids.Contains))
                    replies.AddRange(EndAuction(account, fight));
                return replies;
            }
            case MessageType.req_EnterRoom when ((ReqEnterRoom)req).eRoomType == RoomType.RT_Colosseum:
                return EnterColosseum(account);
            case MessageType.req_Revival when colosseumSince.ContainsKey(account):
                return ColosseumRevival(account, (ReqRevival)req);
            case MessageType.req_LeaveRoom when colosseumSince.ContainsKey(account):
                return LeaveColosseum(account).Append((MessageType.res_LeaveRoom, new ResLeaveRoom()));
            case MessageType.req_UseSkill:
            {
                PvpFight fight;
                if (!pvp.TryGetValue(account, out fight)) return null;
                return PvpSkill(account, fight, (ReqUseSkill)req);
            }
            default:
                return null;
        }
    }

    /// <summary>Adds a cost item's amount (eCostType: 3 dia, 5 achievement, 6 honor) to the wallet and to the change the reply carries.</summary>
    void GrantCost(Account account, int costType, uint value, ChangeMoneyInfo change)
    {
        MoneyInfo wallet = Wallet(account);
        switch (costType)
        {
            case 1: wallet.nGold += value; change.nGold += (int)value; break;
            case 3: wallet.nDia += value; change.nDia += (int)value; break;
            case 5: wallet.nAchievement += value; change.nAchievement += (int)value; break;
            case 6: wallet.nHonor += value; change.nHonor += (int)value; break;
        }
    }

    /// <summary>A hit in a PvP fight: the caster's class strength and equipped attack times the skill's rate, against the hit points the fight keeps.</summary>
    IEnumerable<(MessageType, object)> PvpSkill(Account account, PvpFight fight, ReqUseSkill r)
    {
        // a fighter already fallen lands no hit, as in a dungeon
        if (fight.hp.GetValueOrDefault(r.nCasterSuid, 1) == 0)
            return new (MessageType, object)[0];
        JsonNode ability = Rows("SkillTables_Ability").FirstOrDefault(x => (uint)x["skillIdx_ui"] == r.nSkillId && (uint)x["notiIdx_ui"] == r.nNotiId);
        float rate = ability != null ? (float)ability["factorRate_f"] : 1f;
        Account caster = fight.players.GetValueOrDefault(r.nCasterSuid) ?? (r.nCasterSuid == 1 || fight.mode != BridgeContest ? account : OwnerOf(fight.target));
        uint cid = fight.mode == BridgeContest && r.nCasterSuid == 2 ? fight.target.nCid : caster.selected.nCid;
        var noti = new NotiUseSkill { nCasterSuid = r.nCasterSuid, nSkillId = r.nSkillId, nNotiId = r.nNotiId, nCasterCurrentMp = 100 };
        foreach (uint suid in r.listTargetSuid.Where(s => fight.hp.ContainsKey(s) && fight.hp[s] > 0 && s != r.nCasterSuid))
        {
            // a monster strikes with its attack; a player's hit on a monster is less the monster's defence
            JsonNode casterRow = fight.monster.ContainsKey(r.nCasterSuid) ? Rows("Monster_BaseData").First(x => (uint)x["monsterId_ui"] == fight.monster[r.nCasterSuid]) : null;
            JsonNode targetRow = fight.monster.ContainsKey(suid) ? Rows("Monster_BaseData").First(x => (uint)x["monsterId_ui"] == fight.monster[suid]) : null;
            int damage = casterRow != null ? (int)(uint)casterRow["monsterAttack_ui"]
                : (int)(rate * (Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid / 1000 * 1000).Select(x => (float)(uint)x["baseStr_ui"]).FirstOrDefault() + Stats(caster).fAtk))
                  - (targetRow != null ? (int)(uint)targetRow["monsterDefense_ui"] : 0);
            damage = Math.Min(Math.Max(damage, 1), fight.hp[suid]);
            fight.hp[suid] -= damage;
            noti.listTargetInfo.Add(new SkillTargetInfo { nSuid = suid, nDamage = -damage, eType = DamageType.Hit, nCurrentHp = fight.hp[suid], nCurrentMp = 100, isDie = fight.hp[suid] == 0 });
        }
        var replies = new List<(MessageType, object)> { (MessageType.noti_UseSkill, noti) };
        if (fight.mode == AbyssContest)
            replies.AddRange(AbyssHits(account, fight, noti));
        if (fight.mode == BlizzardContest)
            replies.AddRange(BlizzardHits(account, fight, noti));
        if (fight.mode == ColosseumContest)
            replies.AddRange(ColosseumHits(account, fight, noti));
        if (fight.mode == BridgeContest && (fight.hp[1] == 0 || fight.hp[2] == 0))
            replies.AddRange(EndBridge(account, fight, fight.hp[2] == 0, DungeonResultReason.Result_WinorLose));
        return replies;
    }

    // ---- What other players see: the players of a stage and channel, each known to the others by a suid of its own (its own client calls itself 1) ----

    const uint SavePositionState = 15;
    readonly Dictionary<Account, PositionInfo> positions = new Dictionary<Account, PositionInfo>();

    static uint StageSuid(Account a) => 1000000 + (uint)a.auid;

    IEnumerable<Account> SamePlace(Account account) => places.TryGetValue(account, out var place) && !Alone(account)
        ? places.Where(p => p.Key != account && p.Value == place && !Alone(p.Key) && online.ContainsKey(p.Key) && p.Key.selected != null).Select(p => p.Key).ToList() : new List<Account>();

    /// <summary>Whether the account plays where it sees no other player and none sees it: the prologue, a mirror stage.</summary>
    bool Alone(Account a) => prologue.GetValueOrDefault(a) || fights.TryGetValue(a, out Fight f) && f.stage == StageType.StageType_Single;

    StageCharInfo StageChar(Account a) => new StageCharInfo { infoBaseChar = new BaseCharInfo
    {
        nSuid = StageSuid(a), nCuid = a.selected.nCuid, nCharId = a.selected.nCid, strNick = a.selected.strNick, nLevel = a.selected.nLv, eCharType = CharacterType.Player,
        infoPosition = positions.GetValueOrDefault(a) ?? new PositionInfo { infoPosition = new mVector() }, infoStatPVE = Stats(a), infoStatPVP = Stats(a),
        infoHpMp = new HpMpInfo { nCurrentHp = 100, nMaxHp = 100, nCurrentMp = 100, nMaxMp = 100 }, infoGuildSmall = a.selected.infoGuildSmall ?? new GuildSmallInfo(),
    } };

    /// <summary>A notice to another player of the place; a connection closing meanwhile takes none.</summary>
    void Tell(Account to, MessageType type, object payload)
    {
        try { Push(to, type, payload); }
        catch (Exception e) { Console.WriteLine("notice to a closed connection: " + e.Message); }
    }

    /// <summary>The players of the place the account leaves lose its character.</summary>
    void LeaveStage(Account account)
    {
        foreach (Account other in SamePlace(account))
            Tell(other, MessageType.noti_LeaveStageChar, new NotiLeaveStageChar { nSuid = StageSuid(account) });
        positions.Remove(account);
    }

    /// <summary>Back at character select, or gone into a dungeon or a PvP fight, the account is in no place: the others lose its character and it hears of none (later arrivals too).</summary>
    void LeaveWorld(Account account)
    {
        LeaveStage(account);
        places.Remove(account);
    }

    /// <summary>The entered place's players are listed in the reply, and each of them sees the newcomer.</summary>
    void JoinStage(Account account, ResEnterStage res)
    {
        foreach (Account other in SamePlace(account))
        {
            res.listStageChar.Add(StageChar(other));
            Tell(other, MessageType.noti_EnterStageChar, new NotiEnterStageChar { infoStageCharInfo = StageChar(account) });
        }
    }

    /// <summary>A move or attack (or a saved position) goes to the other players of the place as a change of state, under the suid they know
    /// the mover by: its PvP fight's, its room's, or the stage's; the mover gets no reply.</summary>
    void Relay(Account account, MessageType type, object req)
    {
        PvpFight fight = pvp.GetValueOrDefault(account);
        bool room = fight == null && fights.TryGetValue(account, out Fight f) && f.room != RoomType.RT_None;
        uint suid = fight != null ? fight.players.First(p => p.Value == account).Key : room ? Suid(account) : StageSuid(account);
        var noti = type == MessageType.req_SavePosition
            ? new NotiChangeCharState { nSuid = suid, nState = SavePositionState, infoPosition = ((ReqSavePosition)req).infoPosition }
            : new NotiChangeCharState { nSuid = suid, nState = ((ReqChangeCharState)req).nState, infoPosition = ((ReqChangeCharState)req).infoPosition };
        noti.listData.AddRange(type == MessageType.req_SavePosition ? ((ReqSavePosition)req).listData : ((ReqChangeCharState)req).listData);
        if (fight == null && !room && noti.infoPosition != null) positions[account] = noti.infoPosition;
        foreach (Account other in fight != null ? fight.players.Values.Where(a => a != account) : room ? RoomMates(account) : SamePlace(account))
            Tell(other, MessageType.noti_ChangeCharState, noti);
    }

    // ---- Abyss: matched players against the stage's monsters; each kill scores, and the cleared stage ends with an auction of its loot among them ----

    readonly List<Account> abyssQueue = new List<Account>();
    /// <summary>The server's clock in milliseconds, as the timed notices carry it.</summary>
    static uint NowMs => (uint)(Environment.TickCount64 % int.MaxValue);

    const uint GoldItem = 1601001, AuctionSeconds = 30, AbyssLootItem = 1000001, AbyssLootPrice = 100, AbyssPointsPerKill = 10;

    /// <summary>The queue's players enter the stage together (one ticket each): their characters and the Monster_Respawn monsters of the stage.</summary>
    IEnumerable<(MessageType, object)> StartAbyss(Account account, uint stage)
    {
        var fight = new PvpFight { mode = AbyssContest, stage = stage };
        uint suid = 1;
        foreach (Account a in abyssQueue)
        {
            pvpEntries[(a.selected.nCuid, AbyssContest)] = pvpEntries.GetValueOrDefault((a.selected.nCuid, AbyssContest)) + 1;
            fight.players[suid] = a;
            fight.hp[suid] = PvpHp(a.selected);
            fight.team[suid++] = 1;
            pvp[a] = fight;
            LeaveWorld(a);
        }
        suid = 1000;
        var monsters = new List<NetMonsterInfo>();
        foreach (JsonNode row in Rows("Monster_Respawn").Where(x => (uint)x["stage_ui"] == stage))
        {
            uint cid = (uint)row["monsterId_ui"];
            uint hp = Rows("Monster_BaseData").Where(x => (uint)x["monsterId_ui"] == cid).Select(x => (uint)x["monsterHp_ui"]).FirstOrDefault();
            for (uint i = 0; i < (uint)row["maxNum_ui"]; i++, suid++)
            {
                fight.hp[suid] = (int)hp;
                fight.monster[suid] = cid;
                monsters.Add(new NetMonsterInfo { nSuid = suid, nCid = cid, nCurrentHp = hp, nMonsterGroup = (uint)row["monsterGroup_us"], eGrade = MonsterGradeType.MGT_Normal,
                    isVisible = true, infoPosition = new PositionInfo { infoPosition = new mVector() } });
            }
        }
        fight.spawns = monsters;
        var chars = fight.players.Select(p => new RoomCharInfo { infoBaseChar = StageChar(p.Value).infoBaseChar }).ToList();
        foreach (var (s, c) in fight.players.Keys.Zip(chars))
        {
            c.infoBaseChar.nSuid = s;
            c.infoBaseChar.nTeamId = fight.team[s];
            c.infoBaseChar.infoHpMp = new HpMpInfo { nCurrentHp = (uint)fight.hp[s], nMaxHp = (uint)fight.hp[s], nCurrentMp = 100, nMaxMp = 100 };
        }
        JsonNode contest = Contest(AbyssContest);
        foreach (var (s, a) in fight.players)
        {
            var complete = new NotiMatchAbyssComplete { nMySuid = s, nStageId = stage };
            complete.listCharInfo.AddRange(chars);
            complete.listMonster.AddRange(monsters);
            var ticket = new NotiTicketUpdate { nAbyssFreeEnterRemainCount = FreeEntries(a, AbyssContest) };
            if (a == account)
            {
                yield return (MessageType.noti_MatchAbyssComplete, complete);
                yield return (MessageType.noti_TicketUpdate, ticket);
            }
            else
            {
                Tell(a, MessageType.noti_MatchAbyssComplete, complete);
                Tell(a, MessageType.noti_TicketUpdate, ticket);
            }
        }
        abyssQueue.Clear();
    }

    /// <summary>A monster's hits on a player, or a player's kills: each kill scores for the team; the last one opens the auction of the stage's loot.</summary>
    IEnumerable<(MessageType, object)> AbyssHits(Account account, PvpFight fight, NotiUseSkill noti)
    {
        foreach (Account other in fight.players.Values.Where(a => a != account))
            Tell(other, MessageType.noti_UseSkill, noti);
        foreach (SkillTargetInfo t in noti.listTargetInfo.Where(t => t.isDie && fight.monster.ContainsKey(t.nSuid)))
        {
            fight.score += AbyssPointsPerKill;
            var score = new NotiChangeScoreAbyss { nTeamAScore = fight.score, nUpperTeamId = 1, nLastPangSuid = noti.nCasterSuid, nAddAbyssPoint = AbyssPointsPerKill };
            foreach (Account other in fight.players.Values.Where(a => a != account))
                Tell(other, MessageType.noti_ChangeScoreAbyss, score);
            yield return (MessageType.noti_ChangeScoreAbyss, score);
        }
        if (fight.auction != null || fight.monster.Keys.Any(s => fight.hp[s] > 0)) yield break;
        JsonNode item = Rows("Item_Equipment").First(x => (uint)x["itemId_ui"] == AbyssLootItem);
        fight.auction = new AuctionItemInfo { eCostType = CostType.Gold, nCost = AbyssLootPrice, eItemType = ItemType.Equip, nItemGroup = (uint)item["itemGroup_b"], nCount = 1, nItemId = AbyssLootItem };
        var start = new NotiStartAuctionAbyss { nCurrentServerTimeMSec = NowMs, nEndAuctionTimeMSec = NowMs + AuctionSeconds * 1000, infoAuctionItem = fight.auction, nEndScore = fight.score };
        foreach (Account other in fight.players.Values.Where(a => a != account))
            Tell(other, MessageType.noti_StartAuctionAbyss, start);
        // the auction closes when its time is up, unless every player has bid before
        new System.Threading.Timer(_ => { lock (this) if (fight.auction != null) foreach (var (type, payload) in EndAuction(null, fight)) { } }, null, (int)AuctionSeconds * 1000, System.Threading.Timeout.Infinite);
        yield return (MessageType.noti_StartAuctionAbyss, start);
    }

    /// <summary>The auction's end: the highest bidder pays and takes the loot; every player gets the stage's gold for the score.</summary>
    IEnumerable<(MessageType, object)> EndAuction(Account account, PvpFight fight)
    {
        AuctionItemInfo lot = fight.auction;
        fight.auction = null;
        if (fight.bidder != null) lot.nCost = fight.bid;
        uint bidderSuid = fight.bidder == null ? 0 : fight.players.First(p => p.Value == fight.bidder).Key;
        IntergrationItemInfo won = null;
        if (fight.bidder != null)
        {
            Wallet(fight.bidder).nGold -= fight.bid;
            won = Give(fight.bidder, new MailInfo { eItemType = lot.eItemType, nItemGroup = lot.nItemGroup, nItemId = lot.nItemId, nItemCount = (uint)lot.nCount });
        }
        foreach (var (s, a) in fight.players)
        {
            pvp.Remove(a);
            Wallet(a).nGold += fight.score;
            var result = new NotiResultAuctionAbyss { infoAuctionItem = lot, nBidderSuid = bidderSuid, infoChangeMoney = new ChangeMoneyInfo { nGold = (int)fight.score - (a == fight.bidder ? (int)fight.bid : 0) },
                infoBasicReward = new IntergrationItemInfo { eItemType = ItemType.Cost, nItemGroup = 1, nItemId = GoldItem, nCount = (int)fight.score } };
            if (a == account) yield return (MessageType.noti_ResultAuctionAbyss, result);
            else Tell(a, MessageType.noti_ResultAuctionAbyss, result);
            // the winner's bag takes the lot now, as a taken item
            if (a != fight.bidder) continue;
            var taken = new NotiMailTakeItemBox { stTakeItem = won, nCurrentWeight = Weight(BagOf(a)) };
            if (a == account) yield return (MessageType.noti_MailTakeItemBox, taken);
            else Tell(a, MessageType.noti_MailTakeItemBox, taken);
        }
    }

    // ---- Blizzard field: the matched players in two teams (0 blue, 1 red); a kill scores for the killer's team, and a team with no one standing loses ----

    readonly List<Account> blizzardQueue = new List<Account>();

    IEnumerable<(MessageType, object)> StartBlizzard(Account account, uint stage)
    {
        var fight = new PvpFight { mode = BlizzardContest, stage = stage };
        uint suid = 1;
        foreach (Account a in blizzardQueue)
        {
            pvpEntries[(a.selected.nCuid, BlizzardContest)] = pvpEntries.GetValueOrDefault((a.selected.nCuid, BlizzardContest)) + 1;
            fight.players[suid] = a;
            fight.hp[suid] = PvpHp(a.selected);
            fight.team[suid] = (suid - 1) % 2;
            pvp[a] = fight;
            LeaveWorld(a);
            suid++;
        }
        var chars = fight.players.Select(p =>
        {
            var c = new RoomCharInfo { infoBaseChar = StageChar(p.Value).infoBaseChar };
            c.infoBaseChar.nSuid = p.Key;
            c.infoBaseChar.nTeamId = fight.team[p.Key];
            c.infoBaseChar.infoHpMp = new HpMpInfo { nCurrentHp = (uint)fight.hp[p.Key], nMaxHp = (uint)fight.hp[p.Key], nCurrentMp = 100, nMaxMp = 100 };
            return c;
        }).ToList();
        foreach (var (s, a) in fight.players)
        {
            var complete = new NotiMatchBlizzardFieldComplete { nMySuid = s, nStageId = stage };
            complete.listCharInfo.AddRange(chars);
            var ticket = new NotiTicketUpdate { nBlizzardFieldFreeEnterRemainCount = FreeEntries(a, BlizzardContest) };
            if (a == account)
            {
                yield return (MessageType.noti_MatchBlizzardFieldComplete, complete);
                yield return (MessageType.noti_TicketUpdate, ticket);
            }
            else
            {
                Tell(a, MessageType.noti_MatchBlizzardFieldComplete, complete);
                Tell(a, MessageType.noti_TicketUpdate, ticket);
            }
        }
        blizzardQueue.Clear();
    }

    IEnumerable<(MessageType, object)> BlizzardHits(Account account, PvpFight fight, NotiUseSkill noti)
    {
        var replies = new List<(MessageType, object)>();
        foreach (Account other in fight.players.Values.Where(a => a != account))
            Tell(other, MessageType.noti_UseSkill, noti);
        foreach (SkillTargetInfo t in noti.listTargetInfo.Where(t => t.isDie))
        {
            fight.score += fight.team[noti.nCasterSuid] == 0 ? 1u : 0u;
            fight.bid += fight.team[noti.nCasterSuid] == 1 ? 1u : 0u;
            if (fight.players.TryGetValue(noti.nCasterSuid, out Account killer) && fight.players.TryGetValue(t.nSuid, out Account dead))
                RecordPvp(killer.selected, dead.selected, fight.stage);
            replies.Add((MessageType.noti_ChangeScoreBlizzardField, new NotiChangeScoreBlizzardField { TeamAScore = fight.score, TeamBScore = fight.bid, DieCharSuid = t.nSuid, LastAtkCharSuid = noti.nCasterSuid }));
        }
        uint? winner = null;
        foreach (uint lost in new uint[] { 0, 1 }.Where(team => fight.team.Where(x => x.Value == team).All(x => fight.hp[x.Key] == 0)))
        {
            winner = 1 - lost;
            replies.Add((MessageType.noti_EndBlizzardField, new NotiEndBlizzardField { WinTeamId = 1 - lost }));
            foreach (Account a in fight.players.Values) pvp.Remove(a);
            break;
        }
        foreach (Account other in fight.players.Values.Where(a => a != account))
            foreach (var (t, payload) in replies) Tell(other, t, payload);
        // the rewards go by mail, as the field's HUD tells: the Contest_BlizzardField row of the stage, the winners' or the losers'
        JsonNode reward = Rows("Contest_BlizzardField").FirstOrDefault(x => (uint)x["stageIdx_ui"] == fight.stage);
        if (winner != null && reward != null)
            foreach (var (s, a) in fight.players)
            {
                string side = fight.team[s] == winner ? "winTeamReward" : "loseTeamReward";
                JsonNode item = Rows("Item_Data").First(x => (uint)x["itemId_ui"] == (uint)reward[side + "_ui"]);
                var mail = Mail(a, BlizzardRewardMail, (ItemType)(int)item["itemType_b"], (uint)(int)item["itemGroup_b"], (uint)item["itemId_ui"], (uint)reward[side + "Count_ui"]);
                if (a == account) replies.Add(mail); else Tell(a, mail.Item1, mail.Item2);
            }
        return replies;
    }

    const uint BlizzardRewardMail = 701;

    // ---- Colosseum: one room the players enter while their day's time lasts (Contest_BaseInfo 103's timeLimit_ui, in seconds); each kill scores, and leaving ends their stay with its totals ----

    const uint ColosseumPointsPerKill = 10;
    readonly Dictionary<ulong, uint> colosseumUsedMs = new Dictionary<ulong, uint>();
    readonly Dictionary<Account, DateTime> colosseumSince = new Dictionary<Account, DateTime>();
    PvpFight colosseum;

    /// <summary>Accounts (by id) whose character's day of colosseum time is used up when the server next counts it (tests only: a day's time is ten minutes).</summary>
    public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, bool> ColosseumTimeUsedForTest = new System.Collections.Concurrent.ConcurrentDictionary<string, bool>();

    /// <summary>A day's colosseum time in ms (its row's timeLimit).</summary>
    uint ColosseumDayMs() => (uint)Contest(ColosseumContest)["timeLimit_ui"] * 1000;

    uint ColosseumLeft(Account account)
    {
        uint day = ColosseumDayMs();
        if (ColosseumTimeUsedForTest.TryRemove(account.id ?? "", out _))
            colosseumUsedMs[account.selected.nCuid] = day;
        uint used = colosseumUsedMs.GetValueOrDefault(account.selected.nCuid);
        return day > used ? day - used : 0;
    }

    /// <summary>A bought colosseum ticket gives a day's time more; returns the time left.</summary>
    uint BuyColosseumTime(Account account)
    {
        uint used = colosseumUsedMs.GetValueOrDefault(account.selected.nCuid);
        colosseumUsedMs[account.selected.nCuid] = used - Math.Min(used, ColosseumDayMs());
        return ColosseumLeft(account);
    }

    RoomCharInfo ColosseumChar(PvpFight fight, uint suid)
    {
        var c = new RoomCharInfo { infoBaseChar = StageChar(fight.players[suid]).infoBaseChar };
        c.infoBaseChar.nSuid = suid;
        c.infoBaseChar.nTeamId = fight.team[suid];
        c.infoBaseChar.infoHpMp = new HpMpInfo { nCurrentHp = (uint)fight.hp[suid], nMaxHp = (uint)PvpHp(fight.players[suid].selected), nCurrentMp = 100, nMaxMp = 100 };
        return c;
    }

    /// <summary>Enters the room (its stage's Monster_Respawn monsters while they live, the players in it, each a team of its own); refused below the row's level or with no time left.</summary>
    IEnumerable<(MessageType, object)> EnterColosseum(Account account)
    {
        JsonNode row = Contest(ColosseumContest);
        if ((uint)row["activeLevel_us"] > account.selected.nLv)
            return new[] { Error(MessageType.res_EnterRoom, NetError.LevelCheckFail) };
        if (ColosseumLeft(account) == 0)
            return new[] { Error(MessageType.res_EnterRoom, NetError.NotEnoughTicket) };
        if (colosseum == null)
        {
            colosseum = new PvpFight { mode = ColosseumContest, stage = (uint)row["stageId_ui"] };
            uint m = 1000;
            foreach (JsonNode spawn in Rows("Monster_Respawn").Where(x => (uint)x["stage_ui"] == colosseum.stage))
                for (uint i = 0; i < (uint)spawn["maxNum_ui"]; i++, m++)
                {
                    colosseum.monster[m] = (uint)spawn["monsterId_ui"];
                    colosseum.hp[m] = (int)Rows("Monster_BaseData").Where(x => (uint)x["monsterId_ui"] == colosseum.monster[m]).Select(x => (uint)x["monsterHp_ui"]).FirstOrDefault();
                    colosseum.team[m] = (uint)spawn["monsterGroup_us"]; // a monster's team: its group
                }
        }
        PvpFight fight = colosseum;
        uint suid = 1;
        while (fight.players.ContainsKey(suid)) suid++;
        fight.players[suid] = account;
        fight.hp[suid] = PvpHp(account.selected);
        fight.team[suid] = suid;
        pvp[account] = fight;
        LeaveWorld(account);
        colosseumSince[account] = DateTime.Now;
        var res = new ResEnterRoom { infoMyRoomCharInfo = ColosseumChar(fight, suid) };
        foreach (var (s, other) in fight.players.Where(p => p.Value != account))
        {
            res.listRoomCharInfo.Add(ColosseumChar(fight, s));
            Tell(other, MessageType.noti_EnterRoomChar, new NotiEnterRoomChar { infoRoomCharInfo = ColosseumChar(fight, suid) });
        }
        foreach (var (m, cid) in fight.monster.Where(x => fight.hp[x.Key] > 0))
            res.listMonster.Add(new NetMonsterInfo { nSuid = m, nCid = cid, nCurrentHp = (uint)fight.hp[m], nMonsterGroup = fight.team[m], eGrade = MonsterGradeType.MGT_Normal,
                isVisible = true, infoPosition = new PositionInfo { infoPosition = new mVector() } });
        return new[] { (MessageType.res_EnterRoom, (object)res) };
    }

    /// <summary>A kill in the room: the killer scores, a fallen player counts a death and hears who killed it; everyone in the room sees it.</summary>
    IEnumerable<(MessageType, object)> ColosseumHits(Account account, PvpFight fight, NotiUseSkill noti)
    {
        var replies = new List<(MessageType, object)>();
        foreach (Account other in fight.players.Values.Where(a => a != account))
            Tell(other, MessageType.noti_UseSkill, noti);
        foreach (SkillTargetInfo t in noti.listTargetInfo.Where(t => t.isDie))
        {
            if (fight.players.TryGetValue(noti.nCasterSuid, out Account killer))
            {
                var k = colosseumScores.GetValueOrDefault(killer.selected.nCuid);
                colosseumScores[killer.selected.nCuid] = (k.score + (int)ColosseumPointsPerKill, k.kills + 1, k.deaths);
            }
            if (fight.players.TryGetValue(t.nSuid, out Account dead))
            {
                var d = colosseumScores.GetValueOrDefault(dead.selected.nCuid);
                colosseumScores[dead.selected.nCuid] = (d.score, d.kills, d.deaths + 1);
                HeroOf(dead).diedAt = DateTime.Now;
                if (killer != null) RecordPvp(killer.selected, dead.selected, fight.stage);
                var died = new NotiColosseumDead { strKillerName = killer?.selected.strNick ?? Locale((uint)Rows("Monster_BaseData").First(x => (uint)x["monsterId_ui"] == fight.monster[noti.nCasterSuid])["monsterName_ui"]) };
                if (dead == account) replies.Add((MessageType.noti_ColosseumDead, died)); else Tell(dead, MessageType.noti_ColosseumDead, died);
            }
            var kill = new NotiColosseumKill { nKillerSuid = noti.nCasterSuid, nDeadSuid = t.nSuid, nBasicsScore = killer != null ? ColosseumPointsPerKill : 0 };
            foreach (Account a in fight.players.Values)
                if (a == account) replies.Add((MessageType.noti_ColosseumKill, kill)); else Tell(a, MessageType.noti_ColosseumKill, kill);
        }
        return replies;
    }

    /// <summary>A revival in the room: free once the row's respawnTime (ms) has passed since the death, else bought for its respawnPrice. The character stands again with full hit points; everyone in the room sees it.</summary>
    IEnumerable<(MessageType, object)> ColosseumRevival(Account account, ReqRevival r)
    {
        JsonNode row = Contest(ColosseumContest);
        uint suid = colosseum.players.First(p => p.Value == account).Key;
        if (colosseum.hp[suid] > 0 || r.eType == RevivalType.Revival_Free && DateTime.Now < HeroOf(account).diedAt.AddMilliseconds((uint)row["respawnTime_ui"]))
            return new[] { Error(MessageType.res_Revival, NetError.WrongData) };
        var change = new ChangeMoneyInfo();
        if (r.eType == RevivalType.Revival_Cost && !PayRevival(account, r.eCostType, (uint)row["respawnPrice_ui"], change))
            return new[] { Error(MessageType.res_Revival, NetError.NotEnoughMoney) };
        colosseum.hp[suid] = PvpHp(account.selected);
        var revived = new NotiRevival { infoRevivalChar = ColosseumChar(colosseum, suid).infoBaseChar };
        foreach (Account other in colosseum.players.Values.Where(a => a != account))
            Tell(other, MessageType.noti_Revival, revived);
        return new[] { (MessageType.res_Revival, (object)new ResRevival { infoChangeMoney = change }), (MessageType.noti_Revival, revived) };
    }

    /// <summary>The characters that fought in the colosseum, most points first.</summary>
    List<ulong> ColosseumBoard() => colosseumScores.Keys.OrderByDescending(c => colosseumScores[c].score).ToList();

    /// <summary>Each character's place on the board when its last stay ended; the characters whose reward for it is unclaimed.</summary>
    readonly Dictionary<ulong, uint> colosseumLastRank = new Dictionary<ulong, uint>();
    readonly HashSet<ulong> colosseumRewards = new HashSet<ulong>();

    /// <summary>The reward of the last place: the Contest_Colosseum row of places (rankType 1) that holds it, else the row of
    /// percentiles of the board (rankType 2); its Contest_Reward goes to the wallet. Refused with nothing to claim.</summary>
    IEnumerable<(MessageType, object)> RewardColosseum(Account account)
    {
        ulong cuid = account.selected.nCuid;
        if (!colosseumRewards.Remove(cuid))
            return new[] { Error(MessageType.res_RewardColosseum, NetError.ColosseumNotExistReward) };
        uint rank = colosseumLastRank[cuid], percent = (uint)Math.Ceiling(rank * 100.0 / colosseumScores.Count);
        JsonNode row = Rows("Contest_Colosseum").OrderBy(x => (byte)x["rankType_b"]).First(x =>
            (byte)x["rankType_b"] == 1 ? (uint)x["rankMinValue_ui"] <= rank && rank <= (uint)x["rankMaxValue_ui"] : (uint)x["rankMinValue_ui"] <= percent && percent <= (uint)x["rankMaxValue_ui"]);
        JsonNode reward = Rows("Contest_Reward").First(x => (uint)x["rewardId_ui"] == (uint)row["rewardId_ui"]);
        var money = new ChangeMoneyInfo();
        GrantCost(account, (int)reward["itemGroup_b"], (uint)reward["rewardValue_ui"], money);
        var res = new ResRewardColosseum { eRankRewardType = (CostType)(int)reward["itemGroup_b"], nRankRewardValue = (uint)reward["rewardValue_ui"], nRewardRemainCount = 0 };
        return new (MessageType, object)[] { (MessageType.res_RewardColosseum, res), (MessageType.noti_ChangeMoney, new NotiChangeMoney { infoChangeMoney = money }) };
    }

    /// <summary>Leaving the room (or going elsewhere): the stay's time is used up from the day's, and the character's totals end it.</summary>
    IEnumerable<(MessageType, object)> LeaveColosseum(Account account)
    {
        if (!colosseumSince.TryGetValue(account, out DateTime since))
            return new (MessageType, object)[0];
        colosseumSince.Remove(account);
        pvp.Remove(account);
        ulong cuid = account.selected.nCuid;
        colosseumUsedMs[cuid] = colosseumUsedMs.GetValueOrDefault(cuid) + (uint)Math.Min((DateTime.Now - since).TotalMilliseconds, ColosseumLeft(account));
        uint suid = colosseum.players.First(p => p.Value == account).Key;
        colosseum.players.Remove(suid);
        foreach (Account other in colosseum.players.Values)
            Tell(other, MessageType.noti_LeaveRoomChar, new NotiLeaveRoomChar { nSuid = suid });
        if (colosseum.players.Count == 0)
            colosseum = null;
        var totals = colosseumScores.GetValueOrDefault(cuid);
        var replies = new List<(MessageType, object)>
        {
            (MessageType.noti_ColosseumEnd, new NotiColosseumEnd { nScore = totals.score, nKillCount = totals.kills, nDeadCount = totals.deaths }),
            (MessageType.noti_TicketUpdate, new NotiTicketUpdate { nColosseumRemainTimeMSec = ColosseumLeft(account) }),
        };
        if (colosseumScores.ContainsKey(cuid))
        {
            // the stay ends the character's season: its place on the points board, whose reward it may claim once; the client hears both now
            colosseumLastRank[cuid] = (uint)ColosseumBoard().IndexOf(cuid) + 1;
            colosseumRewards.Add(cuid);
            replies.Add((MessageType.noti_ColosseumInfoClear, new NotiColosseumInfoClear { nScore = totals.score, nKill = totals.kills, nDeath = totals.deaths, nLastRanking = colosseumLastRank[cuid] }));
            replies.Add((MessageType.noti_DailyDungeonInfoRefresh, DailyDungeons(account)));
        }
        return replies;
    }

    /// <summary>The day's dungeon and PvP counts, as the select reply carries them.</summary>
    NotiDailyDungeonInfoRefresh DailyDungeons(Account account)
    {
        var counts = new ResSelectChar();
        PvpRemain(account, counts);
        return new NotiDailyDungeonInfoRefresh { infoGoldDungeon = GoldDungeon(account), infoInfinityDungeon = InfinityDungeon(account), infoStoryDungeon = StoryDungeon(account), infoGuildDungeon = GuildDungeon(account),
            infoIllusionDungeon = IllusionDungeon(account), infoChampionBridgeRemain = counts.infoChampionBridgeRemain, infoAbyssRemain = counts.infoAbyssRemain, infoColosseumRemain = counts.infoColosseumRemain };
    }
}
