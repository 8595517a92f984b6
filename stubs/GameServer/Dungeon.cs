// Stand-in for the game's servers: the replies about dungeons, PvP, world boss, fields and combat.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    /// <summary>A dungeon an account is in: its monsters' hit points by suid.</summary>
    class Fight
    {
        public uint id;
        public DungeonType type;
        public Dictionary<uint, int> hp = new Dictionary<uint, int>();
        public Dictionary<uint, uint> cid = new Dictionary<uint, uint>();
    }

    readonly Dictionary<Account, Fight> fights = new Dictionary<Account, Fight>();

    /// <summary>The hit points left of each world boss, by its Contents_WorldBossRaid id.</summary>
    readonly Dictionary<uint, uint> worldBossHp = new Dictionary<uint, uint>();

    /// <summary>The gold dungeon entries each account has used.</summary>
    readonly Dictionary<Account, uint> goldEntries = new Dictionary<Account, uint>();

    /// <summary>The gold dungeon entries left: the free entries of its Contents_ContentsGroup row (type 1) less those used.</summary>
    GoldDungeonInfo GoldDungeon(Account account)
    {
        uint free = Rows("Contents_ContentsGroup").Where(x => (int)x["contentsType_s"] == 1).Select(x => (uint)x["enterCount_s"]).FirstOrDefault();
        goldEntries.TryGetValue(account, out uint used);
        return new GoldDungeonInfo { nFreeRemainCount = free > used ? free - used : 0 };
    }

    /// <summary>The stage and channel (from 0) each account is in.</summary>
    readonly Dictionary<Account, (uint stage, uint channel)> places = new Dictionary<Account, (uint, uint)>();

    /// <summary>Puts the account in the channel an EnterStage asks for (from 1; 0 is the first) and returns its number from 0.</summary>
    uint EnterChannel(Account account, ReqEnterStage r)
    {
        places[account] = (r.nStageId, r.nChannelNo == 0 ? 0 : r.nChannelNo - 1);
        return places[account].channel;
    }

    /// <summary>The replies to a request about dungeons, PvP, world boss, fields and combat, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> DungeonReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_EnterDungeon:
            {
                var r = (ReqEnterDungeon)req;
                var fight = fights[account] = new Fight
                {
                    id = r.nDungeonId,
                    type = Rows("Contents_InfinityData").Any(x => (uint)x["contentsIdx_ui"] == r.nDungeonId) ? DungeonType.DT_Infinity
                        : Rows("Contents_GoldDungeonData").Any(x => (uint)x["contentsIdx_ui"] == r.nDungeonId) ? DungeonType.DT_GoldDungeon : DungeonType.DT_Story,
                };
                if (fight.type == DungeonType.DT_GoldDungeon)
                {
                    if (GoldDungeon(account).nFreeRemainCount == 0 && fights.Remove(account)) return new[] { Error(MessageType.res_EnterDungeon, NetError.WrongData) };
                    goldEntries[account] = goldEntries.GetValueOrDefault(account) + 1;
                }
                var res = new ResEnterDungeon { nDungeonId = r.nDungeonId, eType = fight.type, infoMyChar = MyChar(account) };
                fight.hp[1] = (int)res.infoMyChar.infoHpMp.nCurrentHp;
                // the monsters the dungeon's Monster_Respawn rows name, each with the hit points of its Monster_BaseData row
                uint suid = 1000;
                foreach (JsonNode row in Rows("Monster_Respawn").Where(x => (uint)x["stage_ui"] == r.nDungeonId))
                {
                    uint cid = (uint)row["monsterId_ui"];
                    int hp = Rows("Monster_BaseData").Where(x => (uint)x["monsterId_ui"] == cid).Select(x => (int)x["monsterHp_ui"]).FirstOrDefault();
                    for (uint i = 0; i < (uint)row["maxNum_ui"]; i++, suid++)
                    {
                        fight.hp[suid] = hp;
                        fight.cid[suid] = cid;
                        res.listMonster.Add(new MonsterInfo { nSuid = suid, nCid = cid, nMaxHp = (uint)hp, nMonsterGroup = (uint)row["monsterGroup_us"],
                            eGrade = (int)row["gradeType_b"] == 0 ? MonsterGradeType.MGT_Normal : MonsterGradeType.MGT_Elite });
                    }
                }
                if (fight.type != DungeonType.DT_GoldDungeon) return new[] { (MessageType.res_EnterDungeon, (object)res) };
                return new[] { (MessageType.res_EnterDungeon, (object)res),
                    (MessageType.noti_TicketUpdate, new NotiTicketUpdate { nGoldDungeonFreeEnterRemainCount = GoldDungeon(account).nFreeRemainCount }) };
            }
            case MessageType.req_ChannelInfo:
            {
                var r = (ReqChannelInfo)req;
                var res = new ResChannelInfo { nStageId = r.nStageId, eStageType = (uint)r.eStageType };
                for (uint ch = 0; ch < 3; ch++)
                    res.listChannel.Add(new ChannelInfo { nChannelId = ch, nMaxUser = 100, nCurrentUser = (uint)places.Values.Count(p => p == (r.nStageId, ch)) });
                return new[] { (MessageType.res_ChannelInfo, (object)res) };
            }
            case MessageType.req_WorldBossInfo:
            {
                uint id = ((ReqWorldBossInfo)req).contentsid;
                uint boss = Rows("Contents_WorldBossRaid").Where(x => (uint)x["contentsIdx_ui"] == id).Select(x => (uint)x["bossId_ui"]).FirstOrDefault();
                uint max = Rows("Monster_BaseData").Where(x => (uint)x["monsterId_ui"] == boss).Select(x => (uint)x["monsterHp_ui"]).FirstOrDefault();
                if (max == 0) return new[] { Error(MessageType.res_WorldBossInfo, NetError.WrongData) };
                if (!worldBossHp.ContainsKey(id)) worldBossHp[id] = max;
                return new[] { (MessageType.res_WorldBossInfo, (object)new ResWorldBossInfo { contentsid = id, maxhp = max, currenthp = worldBossHp[id] }) };
            }
            case MessageType.req_WorldBossChannel:
            {
                var res = new ResWorldBossChannel();
                for (uint ch = 0; ch < 3; ch++) res.listChannel.Add(new ChannelInfo { nChannelId = ch, nMaxUser = 100, nCurrentUser = 0 });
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
            {
                var r = (ReqUseSkill)req;
                Fight fight;
                if (!fights.TryGetValue(account, out fight)) return new (MessageType, object)[0];
                JsonNode ability = Rows("SkillTables_Ability").FirstOrDefault(x => (uint)x["skillIdx_ui"] == r.nSkillId && (uint)x["notiIdx_ui"] == r.nNotiId);
                float rate = ability != null ? (float)ability["factorRate_f"] : 1f;
                // a hit of the player: rate x (class strength + equipped attack) less the monster's defence; of a monster: its attack
                JsonNode caster = MonsterRow(fight, r.nCasterSuid);
                uint cid = account.selected?.nCid ?? 0;
                var noti = new NotiUseSkill { nCasterSuid = r.nCasterSuid, nSkillId = r.nSkillId, nNotiId = r.nNotiId, nCasterCurrentMp = 100 };
                var kills = new List<(MessageType, object)>();
                foreach (uint suid in r.listTargetSuid.Where(fight.hp.ContainsKey))
                {
                    int damage = caster != null ? (int)(uint)caster["monsterAttack_ui"]
                        : (int)(rate * (Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid / 1000 * 1000).Select(x => (float)(uint)x["baseStr_ui"]).FirstOrDefault() + Stats(account).fAtk))
                          - (int)(uint)(MonsterRow(fight, suid)?["monsterDefense_ui"] ?? 0);
                    damage = System.Math.Min(System.Math.Max(damage, 1), fight.hp[suid]);
                    fight.hp[suid] -= damage;
                    noti.listTargetInfo.Add(new SkillTargetInfo { nSuid = suid, nDamage = -damage, eType = DamageType.Hit, nCurrentHp = fight.hp[suid], nCurrentMp = 100, isDie = fight.hp[suid] == 0 });
                    if (caster == null && damage > 0 && fight.hp[suid] == 0)
                        kills.AddRange(QuestKill(account, fight.cid[suid]));
                }
                var replies = new List<(MessageType, object)> { (MessageType.noti_UseSkill, noti) };
                replies.AddRange(kills);
                bool lost = fight.hp[1] == 0;
                if (lost || fight.hp.All(x => x.Key == 1 || x.Value == 0))
                {
                    fights.Remove(account);
                    uint bonus = lost ? 0 : Rows("Contents_GoldDungeonData").Where(x => (uint)x["contentsIdx_ui"] == fight.id).Select(x => (uint)x["clearBonusValue_ui"]).FirstOrDefault();
                    Wallet(account).nGold += bonus;
                    replies.Add((MessageType.noti_ResultDungeon, new NotiResultDungeon { isWin = !lost, eType = fight.type, nLastClearDungeonId = lost ? 0 : fight.id, nBonusGold = bonus }));
                }
                return replies;
            }
            default:
                return null;
        }
    }

    /// <summary>The Monster_BaseData row of a monster of the fight, or null for the player.</summary>
    JsonNode MonsterRow(Fight fight, uint suid)
    {
        uint cid;
        return fight.cid.TryGetValue(suid, out cid) ? Rows("Monster_BaseData").FirstOrDefault(x => (uint)x["monsterId_ui"] == cid) : null;
    }

    MyCharInfo MyChar(Account account)
    {
        return new MyCharInfo
        {
            nMySuid = 1, infoLevel = LevelInfo(account), infoStatPVE = new CharStatInfo(), infoStatPVP = new CharStatInfo(),
            infoMoney = Wallet(account), infoHpMp = new HpMpInfo { nCurrentHp = 100, nMaxHp = 100, nCurrentMp = 100, nMaxMp = 100 },
            infoPosition = new PositionInfo { infoPosition = new mVector() }, infoGuildSmall = new GuildSmallInfo(),
        };
    }
}
