// Stand-in for the game's servers: the replies about dungeons, PvP, world boss, fields and combat.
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
    /// <summary>Monsters get server ids from here up, out of the players' range (their auid).</summary>
    const uint FirstMobSuid = 100000;

    /// <summary>Seconds before a monster killed in a field comes back; seconds between two recovery ticks.</summary>
    const int MonsterRespawnSeconds = 5, TickSeconds = 3;

    /// <summary>The client's unit states a room reports: standing, and dead.</summary>
    const uint IdleState = 1, DyingState = 4;

    /// <summary>A monster of a fight: its Monster_BaseData row, hit points, group and grade; hidden ones wait for their respawn time.</summary>
    class Mob
    {
        public JsonNode row;
        public uint cid, group;
        public int hp, max;
        public MonsterGradeType grade;
        public bool visible = true;
        public DateTime respawn = DateTime.MaxValue;
    }

    /// <summary>The dungeon, field stage or room an account is in: its monsters by suid.</summary>
    class Fight
    {
        public uint id;
        public DungeonType type;
        public StageType stage;
        public RoomType room;
        public Dictionary<uint, Mob> mobs = new Dictionary<uint, Mob>();
        public DateTime start = DateTime.Now;
    }

    /// <summary>A character in play: hit and mana points, total exp, death and buffs (by id, with their end).</summary>
    class Hero
    {
        public int hp, mp;
        public ulong exp;
        public bool dead;
        public DateTime diedAt;
        public Dictionary<uint, DateTime> buffs = new Dictionary<uint, DateTime>();
        public DateTime nextTick;
    }

    readonly Dictionary<Account, Fight> fights = new Dictionary<Account, Fight>();
    readonly Dictionary<Account, Hero> heroes = new Dictionary<Account, Hero>();

    /// <summary>The hit points left of each world boss, by its Contents_WorldBossRaid id; of each guild's raid boss, by guild id.</summary>
    readonly Dictionary<uint, uint> worldBossHp = new Dictionary<uint, uint>();
    readonly Dictionary<ulong, uint> raidBossHp = new Dictionary<ulong, uint>();

    /// <summary>Each raid's damage by character (cuid), by guild id.</summary>
    readonly Dictionary<ulong, Dictionary<ulong, uint>> raidDamage = new Dictionary<ulong, Dictionary<ulong, uint>>();

    /// <summary>By guild id: when its raid took its first damage; for a raid whose boss fell, its Contents_Guildraid id and the seconds from that first damage.</summary>
    readonly Dictionary<ulong, DateTime> raidStart = new Dictionary<ulong, DateTime>();
    readonly Dictionary<ulong, (uint contents, uint seconds)> raidClear = new Dictionary<ulong, (uint, uint)>();

    /// <summary>Entries of each account by ticket: the free ones left and the paid ones left to buy.</summary>
    readonly Dictionary<(Account, TicketType), (uint free, uint pay)> tickets = new Dictionary<(Account, TicketType), (uint, uint)>();

    /// <summary>The last cleared floor, story chapter, gold cave and dream wood of each account; the infinite tower rewards left today.</summary>
    readonly Dictionary<(Account, DungeonType), uint> lastClear = new Dictionary<(Account, DungeonType), uint>();
    readonly Dictionary<Account, uint> towerRewards = new Dictionary<Account, uint>();

    /// <summary>Monster kills by account and field stage; mirror stages opened by rubies; the mirror stage's elite gauge and time.</summary>
    readonly Dictionary<(Account, uint), uint> stageKills = new Dictionary<(Account, uint), uint>();
    readonly HashSet<(Account, uint)> rubyOpened = new HashSet<(Account, uint)>();
    readonly Dictionary<Account, float> elitePercent = new Dictionary<Account, float>();
    readonly Dictionary<Account, (DateTime end, uint charges)> mirrorTime = new Dictionary<Account, (DateTime, uint)>();

    /// <summary>The dungeon type each ticket opens, and the content group or contest row that counts its entries.</summary>
    static readonly Dictionary<TicketType, int> TicketGroups = new Dictionary<TicketType, int>
    {
        { TicketType.GoldDungeon_Ticket, 1 }, { TicketType.GuildDungeon_Ticket, 5 }, { TicketType.IllusionDungeon_Ticket, 6 },
        { TicketType.Abyss_Ticket, 101 }, { TicketType.ChampionBridge_Ticket, 102 }, { TicketType.Colosseum_Ticket, 103 }, { TicketType.BlizzardField_Ticket, 104 },
    };

    /// <summary>The row that counts a ticket's entries: Contents_ContentsGroup for dungeons (enterCount_s, enterAddCostValue_j), Contest_BaseInfo for PvP (enterCount_s, ticketPrice_j).</summary>
    static (uint free, List<uint> prices, int costType) TicketRow(TicketType type)
    {
        int group = TicketGroups.GetValueOrDefault(type);
        JsonNode row = group > 100 ? Rows("Contest_BaseInfo").FirstOrDefault(x => (int)x["contentsType_s"] == group)
            : Rows("Contents_ContentsGroup").FirstOrDefault(x => (int)x["contentsType_s"] == group);
        if (row == null)
            return (0, new List<uint>(), 0);
        JsonNode prices = group > 100 ? row["ticketPrice_j"] : row["enterAddCostValue_j"];
        return ((uint)(int)row["enterCount_s"], prices.AsArray().Select(p => (uint)p).ToList(), group > 100 ? 2 : (int)row["enterAddCostType_s"]);
    }

    /// <summary>The entries of a ticket left: at first its row's free entries, and as many paid ones as it has prices.</summary>
    (uint free, uint pay) Ticket(Account account, TicketType type)
    {
        if (!tickets.TryGetValue((account, type), out var t))
        {
            var row = TicketRow(type);
            tickets[(account, type)] = t = (row.free, (uint)row.prices.Count);
        }
        return t;
    }

    GoldDungeonInfo GoldDungeon(Account account)
    {
        var t = Ticket(account, TicketType.GoldDungeon_Ticket);
        return new GoldDungeonInfo { nFreeRemainCount = t.free, nPayRemainCount = t.pay, nLastClearId = lastClear.GetValueOrDefault((account, DungeonType.DT_GoldDungeon)) };
    }

    IllusionDungeonInfo IllusionDungeon(Account account)
    {
        var t = Ticket(account, TicketType.IllusionDungeon_Ticket);
        return new IllusionDungeonInfo { nFreeRemainCount = t.free, nPayRemainCount = t.pay, nLastClearId = lastClear.GetValueOrDefault((account, DungeonType.DT_Illusion)) };
    }

    GuildDungeonInfo GuildDungeon(Account account)
    {
        var t = Ticket(account, TicketType.GuildDungeon_Ticket);
        return new GuildDungeonInfo { nFreeRemainCount = t.free, nPayRemainCount = t.pay };
    }

    /// <summary>The last cleared floor, and one daily reward once a floor is cleared.</summary>
    InfinityDungeonInfo InfinityDungeon(Account account)
    {
        return new InfinityDungeonInfo { nLastClearId = lastClear.GetValueOrDefault((account, DungeonType.DT_Infinity)), nRewardRemainCount = towerRewards.GetValueOrDefault(account, 1u) };
    }

    StoryDungeonInfo StoryDungeon(Account account) => new StoryDungeonInfo { nLastClearId = lastClear.GetValueOrDefault((account, DungeonType.DT_Story)) };

    /// <summary>The stage and channel (from 0) each account is in.</summary>
    readonly Dictionary<Account, (uint stage, uint channel)> places = new Dictionary<Account, (uint, uint)>();

    /// <summary>Puts the account in the channel an EnterStage asks for (from 1; 0 is the first) and returns its number from 0.</summary>
    uint EnterChannel(Account account, ReqEnterStage r)
    {
        places[account] = (r.nStageId, r.nChannelNo == 0 ? 0 : r.nChannelNo - 1);
        return places[account].channel;
    }

    /// <summary>The character's suid in every stage, dungeon and room: its account's id, apart from the monsters' range.</summary>
    static uint Suid(Account account) => (uint)account.auid;

    Hero HeroOf(Account account)
    {
        if (!heroes.TryGetValue(account, out Hero h))
        {
            HpMpInfo full = HpMp();
            uint lv = account.selected?.nLv ?? 1;
            heroes[account] = h = new Hero { hp = (int)full.nMaxHp, mp = (int)full.nMaxMp,
                exp = Rows("Character_Exp").Where(x => (uint)x["level_s"] == lv).Select(x => (ulong)x["totalExp_ul"]).FirstOrDefault() };
        }
        return h;
    }

    HpMpInfo HpMpOf(Account account)
    {
        HpMpInfo info = HpMp();
        info.nCurrentHp = (uint)HeroOf(account).hp;
        info.nCurrentMp = (uint)HeroOf(account).mp;
        return info;
    }

    GuildSmallInfo GuildSmall(Account account)
    {
        lock (guilds)
        {
            var g = guilds.FirstOrDefault(x => x.members.Any(m => m.nCuid == account.selected?.nCuid && m.ePosition > GuildPositionType.StandByJoin));
            if (g.info == null)
                return new GuildSmallInfo();
            return new GuildSmallInfo { nGuildId = g.info.nGuildId, strName = g.info.strName, nEmblem = g.info.nEmblem, nBackground = g.info.nBackGround,
                ePositionType = g.members.First(m => m.nCuid == account.selected.nCuid).ePosition };
        }
    }

    MyCharInfo MyChar(Account account)
    {
        var me = new MyCharInfo
        {
            nMySuid = Suid(account), infoLevel = new CharLvInfo { nLv = account.selected?.nLv ?? 1, nTotalExp = HeroOf(account).exp }, infoStatPVE = Stats(account), infoStatPVP = Stats(account),
            infoMoney = Wallet(account), infoHpMp = HpMpOf(account), infoPosition = new PositionInfo { infoPosition = new mVector() }, infoGuildSmall = GuildSmall(account.selected),
            nEquipCostume = wornCostumes.GetValueOrDefault(account),
        };
        me.listMyBuff.AddRange(Buffs(account));
        return me;
    }

    /// <summary>The character as the others of a room see it: beside the boss (which stands at the room's centre), standing (Idle) or dead (Dying).</summary>
    BaseCharInfo BaseChar(Account account)
    {
        var c = new BaseCharInfo { nSuid = Suid(account), nCharId = account.selected.nCid, nCuid = account.selected.nCuid, strNick = account.selected.strNick, nLevel = account.selected.nLv,
            eCharType = CharacterType.Player, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMpOf(account), infoGuildSmall = GuildSmall(account.selected),
            infoPosition = new PositionInfo { infoPosition = new mVector { x = 1 } }, nState = HeroOf(account).dead ? DyingState : IdleState };
        c.listBuff.AddRange(Buffs(account));
        return c;
    }

    List<BuffInfo> Buffs(Account account) => HeroOf(account).buffs.Select(b => new BuffInfo { nBuffId = b.Key, nRemainMSec = (uint)Math.Max(0, (b.Value - DateTime.Now).TotalMilliseconds), isSuccess = true }).ToList();

    static JsonNode Monster(uint cid) => Rows("Monster_BaseData").FirstOrDefault(x => (uint)x["monsterId_ui"] == cid);

    /// <summary>A monster of its Monster_BaseData row; an elite has the row's elite share (%) of its hit points.</summary>
    static Mob NewMob(uint cid, uint group, MonsterGradeType grade)
    {
        JsonNode row = Monster(cid);
        int hp = (int)(uint)row["monsterHp_ui"] * (grade == MonsterGradeType.MGT_Elite ? (int)row["eliteHp_s"] / 100 : 1);
        return new Mob { row = row, cid = cid, group = group, grade = grade, hp = hp, max = hp };
    }

    /// <summary>The monsters the Monster_Respawn rows of a dungeon or stage name, maxNum_ui of each, by grade: 0 normal, 3 a region boss, 1 the elite.</summary>
    static void Spawn(Fight fight, uint stage, Func<int, bool> grades)
    {
        uint suid = FirstMobSuid + (uint)fight.mobs.Count;
        foreach (JsonNode row in Rows("Monster_Respawn").Where(x => (uint)x["stage_ui"] == stage && grades((int)x["gradeType_b"])))
            for (uint i = 0; i < (uint)row["maxNum_ui"]; i++)
                fight.mobs[suid++] = NewMob((uint)row["monsterId_ui"], (uint)row["monsterGroup_us"], (int)row["gradeType_b"] == 0 ? MonsterGradeType.MGT_Normal
                    : (int)row["gradeType_b"] == 3 ? MonsterGradeType.MGT_Region_Boss : MonsterGradeType.MGT_Elite);
    }

    static NetMonsterInfo Net(uint suid, Mob m) => new NetMonsterInfo { nSuid = suid, nCid = m.cid, eGrade = m.grade, nMonsterGroup = m.group, nCurrentHp = (uint)Math.Max(0, m.hp),
        isVisible = m.visible && m.hp > 0, infoPosition = new PositionInfo { infoPosition = new mVector() } };

    /// <summary>Leaves the fight or room the account is in; the others of a room see it go.</summary>
    void Leave(Account account)
    {
        if (fights.TryGetValue(account, out Fight old) && old.room != RoomType.RT_None)
            foreach (Account other in RoomMates(account))
                Push(other, MessageType.noti_LeaveRoomChar, new NotiLeaveRoomChar { nSuid = Suid(account) });
        fights.Remove(account);
    }

    /// <summary>Enters a town, a field (its normal monsters, the region boss and event box when their time comes) or a mirror stage (normal monsters, the elite gauge and the stage time).</summary>
    ResEnterStage EnterStage(Account account, ReqEnterStage r)
    {
        Leave(account);
        Hero hero = HeroOf(account);
        if (r.eStageType == StageType.StageType_Town && hero.dead)
        {
            hero.dead = false;
            hero.hp = (int)HpMp().nMaxHp;
        }
        var res = new ResEnterStage { nStageId = r.nStageId, eStageType = r.eStageType, nChannelNo = EnterChannel(account, r), infoMyChar = MyChar(account) };
        JsonNode stage = Rows("StageInfo_Data").FirstOrDefault(x => (uint)x["stage_ui"] == r.nStageId);
        if (r.eStageType == StageType.StageType_Town || stage == null)
            return res;
        var fight = fights[account] = new Fight { id = r.nStageId, stage = r.eStageType };
        Spawn(fight, r.nStageId, g => g == 0 || (g == 3 && r.eStageType == StageType.StageType_Multi));
        foreach (var boss in fight.mobs.Values.Where(m => m.grade == MonsterGradeType.MGT_Region_Boss))
        {
            boss.visible = false;
            boss.respawn = DateTime.Now.AddSeconds((int)stage["resgionBossCool_s"]);
        }
        // a field's event box (bigBoxIdx_ui) comes after the first time its bigBoxRespawn_j lists
        if (r.eStageType == StageType.StageType_Multi && (uint)stage["bigBoxIdx_ui"] != 0)
        {
            Mob box = NewMob((uint)stage["bigBoxIdx_ui"], 0, MonsterGradeType.MGT_Box);
            box.visible = false;
            box.respawn = DateTime.Now.AddSeconds((int)stage["bigBoxRespawn_j"][0]);
            fight.mobs[FirstMobSuid + (uint)fight.mobs.Count] = box;
            res.nBoxRemainTime = (uint)(int)stage["bigBoxRespawn_j"][0];
        }
        res.listMonster.AddRange(fight.mobs.Select(m => Net(m.Key, m.Value)));
        res.nRegionBossRemainTime = (uint)(int)stage["resgionBossCool_s"];
        ticker ??= new System.Threading.Timer(_ => { lock (this) Tick(); }, null, 1000, 1000);
        if (r.eStageType == StageType.StageType_Single)
        {
            res.fElitePercent = elitePercent.GetValueOrDefault(account);
            res.infoSingleStage = SingleStage(account);
        }
        return res;
    }

    /// <summary>The mirror stage's time left today and the recharges left (Config MirrorDungeonChargeCount); a day starts with one recharge's time.</summary>
    SingleStageInfo SingleStage(Account account)
    {
        if (!mirrorTime.TryGetValue(account, out var t))
            mirrorTime[account] = t = (DateTime.Now.AddMilliseconds(Config("MirrorDungeonChargeTimeValue")), Config("MirrorDungeonChargeCount"));
        return new SingleStageInfo { nRemainTimeMSec = (uint)Math.Max(0, (t.end - DateTime.Now).TotalMilliseconds), nPayRemainCount = t.charges };
    }

    /// <summary>The other players in the account's room.</summary>
    IEnumerable<Account> RoomMates(Account account)
    {
        Fight mine = fights.GetValueOrDefault(account);
        return mine == null || mine.room == RoomType.RT_None ? Enumerable.Empty<Account>()
            : fights.Where(f => f.Key != account && f.Value.room == mine.room && f.Value.id == mine.id && places.GetValueOrDefault(f.Key) == places.GetValueOrDefault(account)).Select(f => f.Key).ToList();
    }

    /// <summary>The replies to a request about dungeons, PvP, world boss, fields and combat, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> DungeonReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_EnterDungeon:
                return EnterDungeon(account, (ReqEnterDungeon)req);
            case MessageType.req_ChannelInfo:
            {
                var r = (ReqChannelInfo)req;
                var res = new ResChannelInfo { nStageId = r.nStageId, eStageType = (uint)r.eStageType };
                for (uint ch = 0; ch < 3; ch++)
                    res.listChannel.Add(new landario.ChannelInfo { nChannelId = ch, nMaxUser = 100, nCurrentUser = (uint)places.Values.Count(p => p == (r.nStageId, ch)) });
                return new[] { (MessageType.res_ChannelInfo, (object)res) };
            }
            case MessageType.req_WorldBossInfo:
            {
                uint id = ((ReqWorldBossInfo)req).contentsid;
                uint max = WorldBossMax(id);
                if (max == 0) return new[] { Error(MessageType.res_WorldBossInfo, NetError.WrongData) };
                return new[] { (MessageType.res_WorldBossInfo, (object)new ResWorldBossInfo { contentsid = id, maxhp = max, currenthp = worldBossHp[id] }) };
            }
            case MessageType.req_WorldBossChannel:
            {
                var res = new ResWorldBossChannel();
                for (uint ch = 0; ch < 3; ch++) res.listChannel.Add(new landario.ChannelInfo { nChannelId = ch, nMaxUser = 100, nCurrentUser = (uint)fights.Count(f => f.Value.room == RoomType.RT_WorldRaid && places.GetValueOrDefault(f.Key).channel == ch) });
                return new[] { (MessageType.res_WorldBossChannel, (object)res) };
            }
            case MessageType.req_Ranking:
            {
                // the level board ranks every character by level (of a class where asked), with the total exp of that level; no PvP records are kept, so the PvP boards are empty
                var r = (ReqRanking)req;
                var res = new ResRanking { eRankingType = r.eRankingType, nSubData = r.nSubData, infoMyReanking = new MyRankInfo() };
                if (r.eRankingType == RankingType.Rank_Exp)
                {
                    var ranked = accountsById.Values.SelectMany(a => a.chars).Where(c => r.nSubData == 0 || c.nCid / 1000 * 1000 == r.nSubData).OrderByDescending(c => c.nLv).ToList();
                    for (int i = 0; i < ranked.Count; i++)
                        res.listRankingInfo.Add(new RankInfo { nRanking = (uint)i + 1, nCid = ranked[i].nCid, strNickName = ranked[i].strNick, strGuildName = "", nValue = ranked[i].nLv,
                            nExp = Rows("Character_Exp").Where(x => (uint)x["level_s"] == ranked[i].nLv).Select(x => (ulong)x["totalExp_ul"]).FirstOrDefault() });
                    res.infoMyReanking.nRanking = (uint)ranked.IndexOf(account.selected) + 1;
                    res.infoMyReanking.nTotalRanking = (uint)ranked.Count;
                }
                return new[] { (MessageType.res_Ranking, (object)res) };
            }
            case MessageType.req_UseSkill:
                return UseSkill(account, (ReqUseSkill)req);
            case MessageType.req_RemoveBuff:
                return RemoveBuff(account, ((ReqRemoveBuff)req).nRemoveBuffIdx);
            case MessageType.req_RewardInfinityDungeon:
            {
                // the day's reward of the last floor cleared: its dayClearRewardValue in dia
                JsonNode floor = Rows("Contents_InfinityData").FirstOrDefault(x => (uint)x["contentsIdx_ui"] == lastClear.GetValueOrDefault((account, DungeonType.DT_Infinity)));
                if (floor == null || InfinityDungeon(account).nRewardRemainCount == 0)
                    return new[] { Error(type, NetError.WrongData) };
                towerRewards[account] = 0;
                Wallet(account).nDia += (uint)floor["dayClearRewardValue_ui"];
                return new[] { (MessageType.res_RewardInfinityDungeon, (object)new ResRewardInfinityDungeon { nInfinityRewardRemainCount = 0, infoChangeMoney = new ChangeMoneyInfo { nDia = (int)(uint)floor["dayClearRewardValue_ui"] } }) };
            }
            case MessageType.req_EnterDungeonFreeTicketBuy:
            {
                // one more entry (for the colosseum a day's time, its time left in place of the free count), at the price its row lists for the paid entries bought so far
                var r = (ReqEnterDungeonFreeTicketBuy)req;
                var row = TicketRow(r.eType);
                var t = Ticket(account, r.eType);
                var change = new ChangeMoneyInfo();
                if (t.pay == 0 || !TicketGroups.ContainsKey(r.eType))
                    return new[] { Error(type, NetError.WrongData) };
                if (!Pay(account, row.costType, row.prices[row.prices.Count - (int)t.pay], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                tickets[(account, r.eType)] = t = (t.free + 1, t.pay - 1);
                return new[] { (MessageType.res_EnterDungeonFreeTicketBuy, (object)new ResEnterDungeonFreeTicketBuy { eType = r.eType, nRemainFreeCount = r.eType == TicketType.Colosseum_Ticket ? BuyColosseumTime(account) : t.free, nRemainPayCount = t.pay, infoChangeMoney = change }) };
            }
            case MessageType.req_Revival:
                return Revival(account, (ReqRevival)req);
            case MessageType.req_EnterRoom:
                return EnterRoom(account, (ReqEnterRoom)req);
            case MessageType.req_LoadingComplete:
                return new[] { (MessageType.res_LoadingComplete, (object)new ResLoadingComplete()) };
            case MessageType.req_GetEnterRoomData:
                return new (MessageType, object)[0];
            case MessageType.req_LeaveRoom:
                Leave(account);
                return new[] { (MessageType.res_LeaveRoom, (object)new ResLeaveRoom()) };
            case MessageType.req_GuildRaidInfo:
            {
                GuildSmallInfo guild = GuildSmall(account.selected);
                JsonNode raid = GuildRaid(account);
                if (guild.nGuildId == 0 || raid == null)
                    return new[] { Error(type, NetError.WrongData) };
                var res = new ResGuildRaidInfo { contentsid = (uint)raid["contentsIdx_ui"], monsterid = (uint)raid["bossId_ui"], currenthp = RaidBossHp(guild.nGuildId, raid) };
                res.listMonster.AddRange(raidDamage.GetValueOrDefault(guild.nGuildId, new Dictionary<ulong, uint>()).Select(d => new GuildRaidDamageInfo { cuid = (uint)d.Key, totaldamage = d.Value }));
                return new[] { (MessageType.res_GuildRaidInfo, (object)res) };
            }
            case MessageType.req_GuildRaidRankingInfo:
            {
                // the guilds whose raid boss fell, each under its raid with the time its members took
                var res = new ResGuildRaidRankingInfo();
                lock (guilds)
                    foreach (GuildInfo g in guilds.Select(x => x.info).Where(x => raidClear.ContainsKey(x.nGuildId)))
                        res.listRankings.Add(new GuildRaidRankingInfo { guildid = (uint)g.nGuildId, strGuildName = g.strName, Emblem = g.nEmblem, BackGround = g.nBackGround,
                            contentsid_i = raidClear[g.nGuildId].contents, clear_bi = raidClear[g.nGuildId].seconds });
                return new[] { (MessageType.res_GuildRaidRankingInfo, (object)res) };
            }
            case MessageType.req_StageMonsterKillCount:
            {
                uint stage = ((ReqStageMonsterKillCount)req).nStageId;
                return new[] { (MessageType.res_StageMonsterKillCount, (object)new ResStageMonsterKillCount { infoStageMonsterKill = new StageMonsterKillInfo { nStageId = stage, nMonsterKillCount = stageKills.GetValueOrDefault((account, stage)) } }) };
            }
            case MessageType.req_OpenEliteStageByRuby:
            {
                // the third value of the stage's mirrorOpen_j is its price in rubies
                uint stage = ((ReqOpenEliteStageByRuby)req).nStageId;
                JsonNode row = Rows("StageInfo_Data").FirstOrDefault(x => (uint)x["stage_ui"] == stage);
                var change = new ChangeMoneyInfo();
                if (row == null || row["mirrorOpen_j"].AsArray().Count < 3)
                    return new[] { Error(type, NetError.WrongData) };
                if (!Pay(account, (int)CostType.Ruby, (uint)row["mirrorOpen_j"][2], change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                rubyOpened.Add((account, stage));
                return new[] { (MessageType.res_OpenEliteStageByRuby, (object)new ResOpenEliteStageByRuby { nStageId = stage, infoChangeMoney = change }) };
            }
            case MessageType.req_ChargeSingleStageTime:
            {
                // Config MirrorDungeonChargeTimeValue (ms) more for MirrorDungeonChargeTimePrice rubies, MirrorDungeonChargeCount times a day
                SingleStageInfo now = SingleStage(account);
                var change = new ChangeMoneyInfo();
                if (now.nPayRemainCount == 0)
                    return new[] { Error(type, NetError.WrongData) };
                if (!Pay(account, (int)CostType.Ruby, Config("MirrorDungeonChargeTimePrice"), change))
                    return new[] { Error(type, NetError.NotEnoughMoney) };
                var t = mirrorTime[account];
                mirrorTime[account] = ((t.end > DateTime.Now ? t.end : DateTime.Now).AddMilliseconds(Config("MirrorDungeonChargeTimeValue")), t.charges - 1);
                return new[] { (MessageType.res_ChargeSingleStageTime, (object)new ResChargeSingleStageTime { infoUseChargePay = change, infoSingleStage = SingleStage(account) }) };
            }
            case MessageType.req_SummonSingleElite:
            {
                // a full gauge in a mirror stage calls one elite of the stage (its gradeType 1 respawn row)
                Fight fight = fights.GetValueOrDefault(account);
                if (fight == null || fight.stage != StageType.StageType_Single || elitePercent.GetValueOrDefault(account) < 100)
                    return new[] { Error(type, NetError.WrongData) };
                JsonNode elite = Rows("Monster_Respawn").FirstOrDefault(x => (uint)x["stage_ui"] == fight.id && (int)x["gradeType_b"] == 1);
                if (elite == null)
                    return new[] { Error(type, NetError.WrongData) };
                elitePercent[account] = 0;
                uint suid = fight.mobs.Keys.Max() + 1;
                fight.mobs[suid] = NewMob((uint)elite["monsterId_ui"], (uint)elite["monsterGroup_us"], MonsterGradeType.MGT_Elite);
                return new[] { (MessageType.res_SummonSingleElite, (object)new ResSummonSingleElite { nEliteSuid = suid, nEliteCid = fight.mobs[suid].cid }) };
            }
            case MessageType.req_SavePosition:
                return new (MessageType, object)[0];
            case MessageType.req_ChangeCharState:
            {
                // a state of the character for the others in its room or stage; no reply
                var r = (ReqChangeCharState)req;
                var noti = new NotiChangeCharState { nSuid = Suid(account), nState = r.nState, infoPosition = r.infoPosition };
                noti.listData.AddRange(r.listData);
                foreach (Account other in RoomMates(account).Concat(StageMates(account)).Distinct().ToList())
                    Push(other, MessageType.noti_ChangeCharState, noti);
                return new (MessageType, object)[0];
            }
            case MessageType.req_TeleportCharacter:
            {
                // a move within the stage: the account and the others there see it at the place asked, the others under the suid they know it by (its room's or the stage's)
                PositionInfo at = ((ReqTeleportCharacter)req).infoPosition ?? new PositionInfo { infoPosition = new mVector() };
                bool room = fights.TryGetValue(account, out Fight f) && f.room != RoomType.RT_None;
                if (!room)
                    positions[account] = at;
                var seen = new NotiTeleportCharacter { nSuid = room ? Suid(account) : StageSuid(account), infoPosition = at };
                foreach (Account other in room ? RoomMates(account) : SamePlace(account))
                    Push(other, MessageType.noti_TeleportCharacter, seen);
                return new[] { (MessageType.noti_TeleportCharacter, (object)new NotiTeleportCharacter { nSuid = Suid(account), infoPosition = at }) };
            }
            default:
                return null;
        }
    }

    /// <summary>Enters a dungeon: its monsters from Monster_Respawn; a dungeon that counts entries takes one (free ones first).</summary>
    IEnumerable<(MessageType, object)> EnterDungeon(Account account, ReqEnterDungeon r)
    {
        Leave(account);
        bool Has(string table, string key = "contentsIdx_ui") => Rows(table).Any(x => (uint)x[key] == r.nDungeonId);
        DungeonType type = Has("Contents_InfinityData") ? DungeonType.DT_Infinity : Has("Contents_GoldDungeonData") ? DungeonType.DT_GoldDungeon
            : Has("Contents_IllusionlDungeon") ? DungeonType.DT_Illusion : Has("Contents_GuildDungeonData") ? DungeonType.DT_Guild
            : Has("Story_StoryInfo", "chapter_ui") ? DungeonType.DT_Story : DungeonType.DT_None;
        TicketType ticket = type == DungeonType.DT_GoldDungeon ? TicketType.GoldDungeon_Ticket : type == DungeonType.DT_Illusion ? TicketType.IllusionDungeon_Ticket
            : type == DungeonType.DT_Guild ? TicketType.GuildDungeon_Ticket : 0;
        if (type == DungeonType.DT_None)
            return new[] { Error(MessageType.res_EnterDungeon, NetError.WrongData) };
        var replies = new List<(MessageType, object)>();
        if (ticket != 0)
        {
            var t = Ticket(account, ticket);
            if (t.free == 0)
                return new[] { Error(MessageType.res_EnterDungeon, NetError.WrongData) };
            tickets[(account, ticket)] = (t.free - 1, t.pay);
        }
        Hero hero = HeroOf(account);
        hero.dead = false;
        hero.hp = Math.Max(hero.hp, 1);
        var fight = fights[account] = new Fight { id = r.nDungeonId, type = type };
        LeaveWorld(account);
        Spawn(fight, r.nDungeonId, g => true);
        var res = new ResEnterDungeon { nDungeonId = r.nDungeonId, eType = type, infoMyChar = MyChar(account) };
        res.listMonster.AddRange(fight.mobs.Select(m => new MonsterInfo { nSuid = m.Key, nCid = m.Value.cid, nMaxHp = (uint)m.Value.max, nMonsterGroup = m.Value.group,
            eGrade = m.Value.grade == MonsterGradeType.MGT_Normal ? MonsterGradeType.MGT_Normal : MonsterGradeType.MGT_Elite }));
        replies.Add((MessageType.res_EnterDungeon, res));
        if (ticket == TicketType.GoldDungeon_Ticket)
            replies.Add((MessageType.noti_TicketUpdate, new NotiTicketUpdate { nGoldDungeonFreeEnterRemainCount = GoldDungeon(account).nFreeRemainCount }));
        if (ticket == TicketType.IllusionDungeon_Ticket)
            replies.Add((MessageType.noti_TicketUpdate, new NotiTicketUpdate { nIllusionDungeonFreeEnterRemainCount = IllusionDungeon(account).nFreeRemainCount }));
        if (ticket == TicketType.GuildDungeon_Ticket)
            replies.Add((MessageType.noti_TicketUpdate, new NotiTicketUpdate { nGuildDungeonFreeEnterRemainCount = GuildDungeon(account).nFreeRemainCount }));
        return replies;
    }

    /// <summary>The guild raid the guild's level opens: the Contents_Guildraid row of the highest openLevel the character has reached.</summary>
    JsonNode GuildRaid(Account account) => Rows("Contents_Guildraid").Where(x => (int)x["openLevel_s"] <= (account.selected?.nLv ?? 0)).OrderByDescending(x => (int)x["openLevel_s"]).FirstOrDefault();

    uint RaidBossHp(ulong guild, JsonNode raid)
    {
        if (!raidBossHp.ContainsKey(guild))
            raidBossHp[guild] = (uint)Monster((uint)raid["bossId_ui"])["monsterHp_ui"];
        return raidBossHp[guild];
    }

    uint WorldBossMax(uint id)
    {
        uint boss = Rows("Contents_WorldBossRaid").Where(x => (uint)x["contentsIdx_ui"] == id).Select(x => (uint)x["bossId_ui"]).FirstOrDefault();
        uint max = boss == 0 ? 0 : (uint)Monster(boss)["monsterHp_ui"];
        if (max > 0 && !worldBossHp.ContainsKey(id))
            worldBossHp[id] = max;
        return max;
    }

    /// <summary>Enters the world boss room of a channel, or the guild's raid room: the boss with the hit points it has left, the players already there.</summary>
    IEnumerable<(MessageType, object)> EnterRoom(Account account, ReqEnterRoom r)
    {
        JsonNode row;
        uint boss, hp, id;
        if (r.eRoomType == RoomType.RT_WorldRaid)
        {
            row = Rows("Contents_WorldBossRaid").FirstOrDefault(x => (uint)x["contentsIdx_ui"] == r.nContentsId);
            if (row == null || WorldBossMax(r.nContentsId) == 0)
                return new[] { Error(MessageType.res_EnterRoom, NetError.WrongData) };
            (id, boss, hp) = (r.nContentsId, (uint)row["bossId_ui"], worldBossHp[r.nContentsId]);
        }
        else if (r.eRoomType == RoomType.RT_GuildRaid)
        {
            row = GuildRaid(account);
            ulong guild = GuildSmall(account.selected).nGuildId;
            if (row == null || guild == 0)
                return new[] { Error(MessageType.res_EnterRoom, NetError.WrongData) };
            (id, boss, hp) = ((uint)guild, (uint)row["bossId_ui"], RaidBossHp(guild, row));
        }
        else
            return new[] { Error(MessageType.res_EnterRoom, NetError.WrongData) };
        if (Wallet(account).nGold < (uint)row["enterCost_ui"])
            return new[] { Error(MessageType.res_EnterRoom, NetError.NotEnoughMoney) };
        Leave(account);
        var change = new ChangeMoneyInfo();
        Pay(account, (int)CostType.Gold, (uint)row["enterCost_ui"], change);
        Hero hero = HeroOf(account);
        hero.dead = false;
        hero.hp = Math.Max(hero.hp, 1);
        LeaveStage(account);
        places[account] = (r.eRoomType == RoomType.RT_WorldRaid ? r.nContentsId : (uint)row["contentsIdx_ui"], r.nChannelNo);
        var fight = fights[account] = new Fight { id = id, room = r.eRoomType };
        Mob mob = NewMob(boss, 1, MonsterGradeType.MGT_Region_Boss);
        mob.hp = (int)hp;
        fight.mobs[FirstMobSuid] = mob;
        var res = new ResEnterRoom { infoMyRoomCharInfo = new RoomCharInfo { infoBaseChar = BaseChar(account) } };
        res.listMonster.Add(Net(FirstMobSuid, mob));
        foreach (Account other in RoomMates(account))
        {
            res.listRoomCharInfo.Add(new RoomCharInfo { infoBaseChar = BaseChar(other) });
            Push(other, MessageType.noti_EnterRoomChar, new NotiEnterRoomChar { infoRoomCharInfo = new RoomCharInfo { infoBaseChar = BaseChar(account) } });
        }
        return new[] { (MessageType.res_EnterRoom, (object)res), (MessageType.noti_ChangeMoney, new NotiChangeMoney { infoChangeMoney = change }) };
    }

    /// <summary>
    /// A skill of the character on monsters, or of a monster the client plays (the gold dungeon's dragon) on the character.
    /// A hit does rate x (class strength + equipped attack + buffs) less the monster's defence; a monster's, its attack less the
    /// equipped defence. Each monster hit that lives strikes back with its skill (SkillTables_Ability of its id, skill number 1).
    /// A kill counts for quests; in a field it gives the monster's exp, the stage's drops and a respawn; a dungeon ends when all
    /// its monsters are dead (won) or the character is (lost).
    /// </summary>
    IEnumerable<(MessageType, object)> UseSkill(Account account, ReqUseSkill r)
    {
        Fight fight;
        Hero hero = HeroOf(account);
        if (!fights.TryGetValue(account, out fight) || hero.dead)
            return new (MessageType, object)[0];
        var replies = new List<(MessageType, object)>();
        uint me = Suid(account);
        if (fight.mobs.TryGetValue(r.nCasterSuid, out Mob caster))
        {
            if (caster.hp > 0 && r.listTargetSuid.Contains(me))
                replies.AddRange(Strike(account, fight, r.nCasterSuid, caster, r.nSkillId, r.nNotiId));
            return replies.Concat(End(account, fight));
        }
        if (r.nCasterSuid != me)
            return replies;
        JsonNode ability = Rows("SkillTables_Ability").FirstOrDefault(x => (uint)x["skillIdx_ui"] == r.nSkillId && (uint)x["notiIdx_ui"] == r.nNotiId);
        float rate = ability != null ? (float)ability["factorRate_f"] : 1f;
        uint cid = account.selected?.nCid ?? 0;
        float strength = Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid / 1000 * 1000).Select(x => (float)(uint)x["baseStr_ui"]).FirstOrDefault();
        float buff = hero.buffs.Keys.Sum(b => Rows("SkillTables_Buff").Where(x => (uint)x["buffIndex_ui"] == b).Select(x => (float)x["factorRate_f"]).FirstOrDefault());
        var noti = new NotiUseSkill { nCasterSuid = me, nSkillId = r.nSkillId, nNotiId = r.nNotiId, nCasterCurrentMp = (uint)hero.mp };
        JsonNode buffRow = ability == null || (int)ability["skillType_b"] != 3 ? null : Rows("SkillTables_Buff").FirstOrDefault(x => (uint)x["buffIndex_ui"] == (uint)ability["callBuffIdx_ui"]);
        if (buffRow != null && r.listTargetSuid.Contains(me))
        {
            // a buff on the caster: it lasts its row's time and the skill's added time a level
            uint buffId = (uint)buffRow["buffIndex_ui"];
            JsonNode info = Rows("SkillTables_Info").FirstOrDefault(x => (uint)x["skillIdx_ui"] == r.nSkillId);
            hero.buffs[buffId] = DateTime.Now.AddMilliseconds((uint)buffRow["buffDurationTime_ui"] + (info == null ? 0 : (uint)info["addBuffDurationTime_ui"]));
            var add = new NotiAddBuff { nSuid = me, nCasterSuid = me, infoStatPVE = Stats(account), infoStatPVP = Stats(account) };
            add.listBuffInfo.AddRange(Buffs(account).Where(b => b.nBuffId == buffId));
            replies.Add((MessageType.noti_AddBuff, add));
        }
        var hit = new List<(uint, Mob)>();
        var after = new List<(MessageType, object)>();
        foreach (uint suid in r.listTargetSuid.Where(s => fight.mobs.ContainsKey(s) && fight.mobs[s].hp > 0 && fight.mobs[s].visible))
        {
            Mob mob = fight.mobs[suid];
            int damage = (int)(rate * (strength + Stats(account).fAtk) * (1 + buff)) - (int)(uint)mob.row["monsterDefense_ui"];
            damage = Math.Min(Math.Max(damage, 1), mob.hp);
            mob.hp -= damage;
            noti.listTargetInfo.Add(new SkillTargetInfo { nSuid = suid, nDamage = -damage, eType = DamageType.Hit, nCurrentHp = mob.hp, nCurrentMp = 100, isDie = mob.hp == 0 });
            after.AddRange(Hurt(account, fight, suid, mob, damage));
            if (mob.hp == 0)
                after.AddRange(Kill(account, fight, suid, mob));
            else
                hit.Add((suid, mob));
        }
        replies.Add((MessageType.noti_UseSkill, noti));
        replies.AddRange(after);
        foreach (var (suid, mob) in hit)
            if (!hero.dead)
                replies.AddRange(Strike(account, fight, suid, mob, 0, 1));
        return replies.Concat(End(account, fight));
    }

    /// <summary>A buff the player ends early (a held skill left): gone from the hero, told by its removal notice.</summary>
    IEnumerable<(MessageType, object)> RemoveBuff(Account account, uint buffId)
    {
        if (!HeroOf(account).buffs.Remove(buffId))
            yield break;
        var removed = new NotiRemoveBuff { nSuid = Suid(account), infoStatPVE = Stats(account), infoStatPVP = Stats(account) };
        removed.listBuffInfo.Add(new BuffInfo { nBuffId = buffId, isSuccess = true });
        yield return (MessageType.noti_RemoveBuff, removed);
    }

    /// <summary>A hit on a room's boss: its hit points shared by the room, the damage noted for the guild's ranking.</summary>
    IEnumerable<(MessageType, object)> Hurt(Account account, Fight fight, uint suid, Mob mob, int damage)
    {
        if (fight.room == RoomType.RT_None)
            yield break;
        if (fight.room == RoomType.RT_WorldRaid)
            worldBossHp[fight.id] = (uint)mob.hp;
        else
        {
            raidBossHp[fight.id] = (uint)mob.hp;
            if (!raidDamage.ContainsKey(fight.id))
                raidDamage[fight.id] = new Dictionary<ulong, uint>();
            raidDamage[fight.id][account.selected.nCuid] = raidDamage[fight.id].GetValueOrDefault(account.selected.nCuid) + (uint)damage;
            if (!raidStart.ContainsKey(fight.id))
                raidStart[fight.id] = DateTime.Now;
            if (mob.hp == 0 && !raidClear.ContainsKey(fight.id))
                raidClear[fight.id] = ((uint)GuildRaid(account)["contentsIdx_ui"], (uint)(DateTime.Now - raidStart[fight.id]).TotalSeconds);
        }
        var data = new NotiWorldBossData { nSuid = suid, nCurrentHp = (uint)mob.hp };
        foreach (Account other in RoomMates(account))
        {
            fights[other].mobs[suid].hp = mob.hp;
            Push(other, MessageType.noti_WorldBossData, data);
        }
        yield return (MessageType.noti_WorldBossData, data);
    }

    /// <summary>A monster's strike on the character: its attack less the equipped defence, with the monster's skill; at 0 hit points the character dies.</summary>
    IEnumerable<(MessageType, object)> Strike(Account account, Fight fight, uint suid, Mob mob, uint skill, uint noti)
    {
        Hero hero = HeroOf(account);
        if (skill == 0)
        {
            JsonNode ability = Rows("SkillTables_Ability").FirstOrDefault(x => (uint)x["unitIdx_ui"] == mob.cid && (int)x["skillNumber_b"] == 1);
            if (ability == null)
                yield break;
            (skill, noti) = ((uint)ability["skillIdx_ui"], (uint)ability["notiIdx_ui"]);
        }
        int damage = Math.Min(Math.Max((int)(uint)mob.row["monsterAttack_ui"] - (int)Stats(account).fDef, 1), hero.hp);
        hero.hp -= damage;
        hero.dead = hero.hp == 0;
        hero.diedAt = DateTime.Now;
        var strike = new NotiUseSkill { nCasterSuid = suid, nSkillId = skill, nNotiId = noti, nCasterCurrentMp = 0 };
        strike.listTargetInfo.Add(new SkillTargetInfo { nSuid = Suid(account), nDamage = -damage, eType = DamageType.Hit, nCurrentHp = hero.hp, nCurrentMp = hero.mp, isDie = hero.dead,
            nRemainRevivalTimeSec = hero.dead ? RevivalSeconds(fight) : 0 });
        yield return (MessageType.noti_UseSkill, strike);
        if (!hero.dead)
            yield break;
        var die = new NotiDieCharacter();
        die.listSuid.Add(Suid(account));
        foreach (Account other in RoomMates(account))
            Push(other, MessageType.noti_DieCharacter, die);
        yield return (MessageType.noti_DieCharacter, die);
    }

    /// <summary>The wait before a free revival: the stage's respawnTime_ui, or the room's (ms).</summary>
    uint RevivalSeconds(Fight fight)
    {
        if (fight.room == RoomType.RT_WorldRaid)
            return Rows("Contents_WorldBossRaid").Where(x => (uint)x["contentsIdx_ui"] == fight.id).Select(x => (uint)x["respawnTime_ui"] / 1000).FirstOrDefault();
        if (fight.room == RoomType.RT_GuildRaid)
            return Rows("Contents_Guildraid").Select(x => (uint)x["respawnTime_ui"] / 1000).FirstOrDefault();
        return Rows("StageInfo_Data").Where(x => (uint)x["stage_ui"] == fight.id).Select(x => (uint)x["respawnTime_ui"] / 1000).FirstOrDefault();
    }

    /// <summary>
    /// A monster killed: counted for quests; in a field or mirror stage it gives its exp (and a level from Character_Exp), the
    /// stage's drops, its dieBuffId buff, the mirror gauge, and comes back later; a region boss's death is told to the stage.
    /// </summary>
    IEnumerable<(MessageType, object)> Kill(Account account, Fight fight, uint suid, Mob mob)
    {
        foreach (var q in QuestKill(account, mob.cid))
            yield return q;
        if (fight.stage == StageType.StageType_None)
            yield break;
        stageKills[(account, fight.id)] = stageKills.GetValueOrDefault((account, fight.id)) + 1;
        JsonNode stage = Rows("StageInfo_Data").First(x => (uint)x["stage_ui"] == fight.id);
        var reward = new NotiRewardSingle { nDieSuid = suid, nAddExp = (uint)mob.row["monsterExp_ui"] * (mob.grade == MonsterGradeType.MGT_Elite ? (uint)(int)mob.row["eliteExp_s"] / 100 : 1) };
        reward.nAddLevel = GainExp(account, reward.nAddExp);
        if (reward.nAddLevel > 0)
        {
            reward.infoStatPVE = Stats(account);
            reward.infoStatPVP = Stats(account);
            reward.infoHpMp = HpMpOf(account);
        }
        // the stage's drop items in turn, one a kill
        JsonArray drops = stage["dropItem_j"].AsArray();
        if (drops.Count > 0)
        {
            JsonNode item = ItemRow((uint)drops[(int)(stageKills[(account, fight.id)] % drops.Count)]);
            var drop = new IntergrationItemInfo { eItemType = (ItemType)(int)item["itemType_b"], nItemGroup = (uint)(int)item["itemGroup_b"], nItemId = (uint)item["itemId_ui"], nCount = 1 };
            Give(account, drop);
            reward.listDropItem.Add(drop);
        }
        if (fight.stage == StageType.StageType_Single && mob.grade == MonsterGradeType.MGT_Normal)
        {
            float per = 100f / Rows("Monster_Respawn").Where(x => (uint)x["stage_ui"] == fight.id && (int)x["gradeType_b"] == 0).Sum(x => (int)(uint)x["maxNum_ui"]);
            elitePercent[account] = Math.Min(100f, elitePercent.GetValueOrDefault(account) + per);
        }
        reward.fElitePercent = elitePercent.GetValueOrDefault(account);
        reward.nCurrentWeight = Weight(BagOf(account));
        yield return (MessageType.noti_RewardSingle, reward);
        uint buff = Rows("Monster_Respawn").Where(x => (uint)x["stage_ui"] == fight.id && (uint)x["monsterId_ui"] == mob.cid).Select(x => (uint)x["dieBuffId_ui"]).FirstOrDefault();
        JsonNode buffRow = Rows("SkillTables_Buff").FirstOrDefault(x => (uint)x["buffIndex_ui"] == buff);
        if (buffRow != null)
        {
            HeroOf(account).buffs[buff] = DateTime.Now.AddMilliseconds((uint)buffRow["buffDurationTime_ui"]);
            var add = new NotiAddBuff { nSuid = Suid(account), nCasterSuid = suid, infoStatPVE = Stats(account), infoStatPVP = Stats(account) };
            add.listBuffInfo.AddRange(Buffs(account).Where(b => b.nBuffId == buff));
            yield return (MessageType.noti_AddBuff, add);
        }
        if (mob.grade == MonsterGradeType.MGT_Elite)
            fight.mobs.Remove(suid);
        else
        {
            mob.visible = false;
            mob.respawn = DateTime.Now.AddSeconds(mob.grade == MonsterGradeType.MGT_Region_Boss ? (int)stage["resgionBossCool_s"]
                : mob.grade == MonsterGradeType.MGT_Box ? (int)stage["bigBoxRespawn_j"][0] : MonsterRespawnSeconds);
        }
        if (mob.grade == MonsterGradeType.MGT_Box)
            yield return (MessageType.noti_BoxRemainTime, new NotiBoxRemainTime { nRemainTime = (uint)(int)stage["bigBoxRespawn_j"][0] });
        if (mob.grade == MonsterGradeType.MGT_Region_Boss)
        {
            var told = new NotiBroadcastingRegionBossReward { nRegionBossRemainTime = (uint)(int)stage["resgionBossCool_s"] };
            foreach (Account other in StageMates(account))
                Push(other, MessageType.noti_BroadcastingRegionBossReward, told);
            yield return (MessageType.noti_BroadcastingRegionBossReward, told);
            var notice = new NotiNotice { nKeepSecond = 5, strNoticeMessage = string.Format("{0} defeated {1}.", account.selected.strNick, Locale((uint)mob.row["monsterName_ui"])) };
            foreach (Account other in online.Keys.Where(a => a != account).ToList())
                Push(other, MessageType.noti_Notice, notice);
            yield return (MessageType.noti_Notice, notice);
        }
    }

    static string Locale(uint id) => Rows("Locale_Data").Where(x => (uint)x["id_ui"] == id).Select(x => (string)x["title_c"]).FirstOrDefault() ?? "";

    /// <summary>The other players in the account's stage and channel.</summary>
    IEnumerable<Account> StageMates(Account account) =>
        online.Keys.Where(a => a != account && places.TryGetValue(a, out var p) && p == places.GetValueOrDefault(account)).ToList();

    /// <summary>Exp to the character; each level its Character_Exp row's total reaches is gained. Returns the levels gained.</summary>
    uint GainExp(Account account, ulong exp)
    {
        Hero hero = HeroOf(account);
        hero.exp += exp;
        uint gained = 0;
        while (Rows("Character_Exp").FirstOrDefault(x => (uint)x["level_s"] == account.selected.nLv + 1) is JsonNode next && hero.exp >= (ulong)next["totalExp_ul"])
        {
            account.selected.nLv++;
            gained++;
        }
        if (gained > 0)
            hero.hp = (int)HpMp().nMaxHp;
        return gained;
    }

    /// <summary>A dungeon's end: won when no monster lives, lost when the character has died.</summary>
    IEnumerable<(MessageType, object)> End(Account account, Fight fight)
    {
        Hero hero = HeroOf(account);
        bool lost = hero.dead;
        if (fight.type == DungeonType.DT_None || !(lost || fight.mobs.Values.All(m => m.hp == 0)))
            yield break;
        fights.Remove(account);
        var res = new NotiResultDungeon { isWin = !lost, eType = fight.type, nLastClearDungeonId = lost ? 0 : fight.id, nPlayTimeSec = (uint)(DateTime.Now - fight.start).TotalSeconds };
        if (lost)
        {
            hero.dead = false;
            hero.hp = (int)HpMp().nMaxHp;
            yield return (MessageType.noti_ResultDungeon, res);
            yield break;
        }
        uint first = lastClear.GetValueOrDefault((account, fight.type));
        if (fight.type != DungeonType.DT_Story || fight.id > first)
            lastClear[(account, fight.type)] = Math.Max(first, fight.id);
        switch (fight.type)
        {
            case DungeonType.DT_GoldDungeon:
                res.nBonusGold = Rows("Contents_GoldDungeonData").Where(x => (uint)x["contentsIdx_ui"] == fight.id).Select(x => (uint)x["clearBonusValue_ui"]).FirstOrDefault();
                Wallet(account).nGold += res.nBonusGold;
                break;
            case DungeonType.DT_Story:
            {
                // the first clear of a chapter gives its firstRewardExp, a later one its loopRewardExp
                JsonNode chapter = Rows("Story_StoryInfo").First(x => (uint)x["chapter_ui"] == fight.id);
                res.nAddExp = fight.id > first ? (uint)chapter["firstRewardExp_ui"] : (uint)chapter["loopRewardExp_ui"];
                res.nAddLevel = GainExp(account, res.nAddExp);
                res.infoStatPVE = Stats(account);
                res.infoStatPVP = Stats(account);
                res.infoHpMp = HpMpOf(account);
                break;
            }
            case DungeonType.DT_Illusion:
            case DungeonType.DT_Guild:
            {
                // the row's itemClearValue_ui (dream wood) or itemValue_ui (guild gate) of its cost type (itemGroup_b)
                JsonNode row = fight.type == DungeonType.DT_Illusion ? Rows("Contents_IllusionlDungeon").First(x => (uint)x["contentsIdx_ui"] == fight.id)
                    : Rows("Contents_GuildDungeonData").First(x => (uint)x["contentsIdx_ui"] == fight.id);
                var item = new IntergrationItemInfo { eItemType = ItemType.Cost, nItemGroup = (uint)(int)row["itemGroup_b"], nItemId = 0,
                    nCount = (int)(uint)row[fight.type == DungeonType.DT_Illusion ? "itemClearValue_ui" : "itemValue_ui"] };
                MoneyInfo wallet = Wallet(account);
                if (item.nItemGroup == 1) wallet.nGold += (uint)item.nCount;
                if (item.nItemGroup == 2) wallet.nRuby += (uint)item.nCount;
                if (item.nItemGroup == 3) wallet.nDia += (uint)item.nCount;
                res.listItem.Add(item);
                break;
            }
        }
        yield return (MessageType.noti_ResultDungeon, res);
    }

    /// <summary>
    /// Revival: free once the wait (RevivalSeconds) has passed, else for the stage's or room's respawnPrice_ui in rubies or that
    /// times Config EmeraldRevivalValue in dia. The character stands again with full hit points where it fell; the others see it.
    /// </summary>
    IEnumerable<(MessageType, object)> Revival(Account account, ReqRevival r)
    {
        Hero hero = HeroOf(account);
        Fight fight = fights.GetValueOrDefault(account);
        if (!hero.dead || fight == null)
            return new[] { Error(MessageType.res_Revival, NetError.WrongData) };
        var change = new ChangeMoneyInfo();
        if (r.eType == RevivalType.Revival_Free && DateTime.Now < hero.diedAt.AddSeconds(RevivalSeconds(fight)))
            return new[] { Error(MessageType.res_Revival, NetError.WrongData) };
        if (r.eType == RevivalType.Revival_Cost)
        {
            uint price = fight.room == RoomType.RT_WorldRaid ? Rows("Contents_WorldBossRaid").Where(x => (uint)x["contentsIdx_ui"] == fight.id).Select(x => (uint)x["respawnPrice_ui"]).FirstOrDefault()
                : fight.room == RoomType.RT_GuildRaid ? Rows("Contents_Guildraid").Select(x => (uint)x["respawnPrice_ui"]).FirstOrDefault()
                : Rows("StageInfo_Data").Where(x => (uint)x["stage_ui"] == fight.id).Select(x => (uint)x["respawnPrice_ui"]).FirstOrDefault();
            if (!PayRevival(account, r.eCostType, price, change))
                return new[] { Error(MessageType.res_Revival, NetError.NotEnoughMoney) };
        }
        hero.dead = false;
        hero.hp = (int)HpMp().nMaxHp;
        var revived = new NotiRevival { infoRevivalChar = BaseChar(account) };
        foreach (Account other in RoomMates(account).Concat(StageMates(account)).Distinct())
            Push(other, MessageType.noti_Revival, revived);
        return new[] { (MessageType.res_Revival, (object)new ResRevival { infoChangeMoney = change }), (MessageType.noti_Revival, revived) };
    }

    /// <summary>A bought revival's price: in rubies as the row gives it, in dia that times Config EmeraldRevivalValue.</summary>
    bool PayRevival(Account account, CostType cost, uint price, ChangeMoneyInfo change) =>
        Pay(account, (int)cost, cost == CostType.Dia ? price * Config("EmeraldRevivalValue") : price, change);

    System.Threading.Timer ticker;

    /// <summary>
    /// Once a second, for each account in a field or mirror stage: dead monsters come back (a region boss or event box is told to every player),
    /// buffs run out, and a living character short of hit points recovers its class's baseCon each TickSeconds.
    /// </summary>
    void Tick()
    {
        DateTime now = DateTime.Now;
        foreach (var (account, fight) in fights.Where(f => online.ContainsKey(f.Key)).ToList())
        {
            foreach (var (suid, mob) in fight.mobs.Where(m => !m.Value.visible && m.Value.respawn <= now).ToList())
            {
                mob.visible = true;
                mob.hp = mob.max;
                mob.respawn = DateTime.MaxValue;
                Push(account, MessageType.noti_RespawnMulti, new NotiRespawnMulti { nSuid = suid, isVisible = true, infoPosition = new PositionInfo { infoPosition = new mVector() } });
                if (mob.grade == MonsterGradeType.MGT_Region_Boss)
                    foreach (Account a in online.Keys.ToList())
                        Push(a, MessageType.noti_BroadcastingRegionBoss, new NotiBroadcastingRegionBoss { nStageId = fight.id, nMonsterId = mob.cid });
                if (mob.grade == MonsterGradeType.MGT_Box)
                    foreach (Account a in online.Keys.ToList())
                        Push(a, MessageType.noti_BroadcastingBox, new NotiBroadcastingBox { nStageId = fight.id, nMonsterId = mob.cid });
            }
            Hero hero = HeroOf(account);
            foreach (uint buff in hero.buffs.Where(b => b.Value <= now).Select(b => b.Key).ToList())
            {
                hero.buffs.Remove(buff);
                var removed = new NotiRemoveBuff { nSuid = Suid(account), infoStatPVE = Stats(account), infoStatPVP = Stats(account) };
                removed.listBuffInfo.Add(new BuffInfo { nBuffId = buff, isSuccess = true });
                Push(account, MessageType.noti_RemoveBuff, removed);
            }
            if (!hero.dead && hero.hp < HpMp().nMaxHp && hero.nextTick <= now)
            {
                uint cid = account.selected.nCid / 1000 * 1000;
                hero.hp = Math.Min((int)HpMp().nMaxHp, hero.hp + Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid).Select(x => (int)(uint)x["baseCon_ui"]).FirstOrDefault());
                hero.nextTick = now.AddSeconds(TickSeconds);
                Push(account, MessageType.noti_TickRecovery, new NotiTickRecovery { infoHpMp = HpMpOf(account) });
            }
        }
    }
}
