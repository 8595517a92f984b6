// Stand-in for the game's servers: the replies about dungeons, PvP, world boss, fields and combat.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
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
                return new[] { (MessageType.res_EnterDungeon, (object)res) };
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
                foreach (uint suid in r.listTargetSuid.Where(fight.hp.ContainsKey))
                {
                    int damage = caster != null ? (int)(uint)caster["monsterAttack_ui"]
                        : (int)(rate * (Rows("Character_BaseData").Where(x => (uint)x["classId_ui"] == cid / 1000 * 1000).Select(x => (float)(uint)x["baseStr_ui"]).FirstOrDefault() + Stats(account).fAtk))
                          - (int)(uint)(MonsterRow(fight, suid)?["monsterDefense_ui"] ?? 0);
                    damage = System.Math.Min(System.Math.Max(damage, 1), fight.hp[suid]);
                    fight.hp[suid] -= damage;
                    noti.listTargetInfo.Add(new SkillTargetInfo { nSuid = suid, nDamage = -damage, eType = DamageType.Hit, nCurrentHp = fight.hp[suid], nCurrentMp = 100, isDie = fight.hp[suid] == 0 });
                }
                var replies = new List<(MessageType, object)> { (MessageType.noti_UseSkill, noti) };
                bool lost = fight.hp[1] == 0;
                if (lost || fight.hp.All(x => x.Key == 1 || x.Value == 0))
                {
                    fights.Remove(account);
                    replies.Add((MessageType.noti_ResultDungeon, new NotiResultDungeon { isWin = !lost, eType = fight.type, nLastClearDungeonId = lost ? 0 : fight.id,
                        nBonusGold = lost ? 0 : Rows("Contents_GoldDungeonData").Where(x => (uint)x["contentsIdx_ui"] == fight.id).Select(x => (uint)x["clearBonusValue_ui"]).FirstOrDefault() }));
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
            nMySuid = 1, infoLevel = new CharLvInfo { nLv = 1 }, infoStatPVE = new CharStatInfo(), infoStatPVP = new CharStatInfo(),
            infoMoney = Wallet(account), infoHpMp = new HpMpInfo { nCurrentHp = 100, nMaxHp = 100, nCurrentMp = 100, nMaxMp = 100 },
            infoPosition = new PositionInfo { infoPosition = new mVector() }, infoGuildSmall = new GuildSmallInfo(),
        };
    }
}
