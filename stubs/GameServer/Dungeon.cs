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
                    type = Rows("Contents_InfinityData#1.json").Any(x => (uint)x["contentsIdx_ui"] == r.nDungeonId) ? DungeonType.DT_Infinity
                        : Rows("Contents_GoldDungeonData#1.json").Any(x => (uint)x["contentsIdx_ui"] == r.nDungeonId) ? DungeonType.DT_GoldDungeon : DungeonType.DT_Story,
                };
                var res = new ResEnterDungeon { nDungeonId = r.nDungeonId, eType = fight.type, infoMyChar = MyChar(account) };
                // the monsters the dungeon's Monster_Respawn rows name, each with the hit points of its Monster_BaseData row
                uint suid = 1000;
                foreach (JsonNode row in Rows("Monster_Respawn#1.json").Where(x => (uint)x["stage_ui"] == r.nDungeonId))
                {
                    uint cid = (uint)row["monsterId_ui"];
                    int hp = Rows("Monster_BaseData#1.json").Where(x => (uint)x["monsterId_ui"] == cid).Select(x => (int)x["monsterHp_ui"]).FirstOrDefault();
                    for (uint i = 0; i < (uint)row["maxNum_ui"]; i++, suid++)
                    {
                        fight.hp[suid] = hp;
                        res.listMonster.Add(new MonsterInfo { nSuid = suid, nCid = cid, nMaxHp = (uint)hp, nMonsterGroup = (uint)row["monsterGroup_us"],
                            eGrade = (int)row["gradeType_b"] == 0 ? MonsterGradeType.MGT_Normal : MonsterGradeType.MGT_Elite });
                    }
                }
                return new[] { (MessageType.res_EnterDungeon, (object)res) };
            }
            default:
                return null;
        }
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
