// Stand-in for the game's servers: the replies to each request, with accounts and characters kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using darkload_auth_info;
using darkload_auth_messages;
using darkload_common_info;
using Fun;
using landario;
using ProtoBuf;
using quarotor;

public partial class Game
{
    const uint TownStageId = 7001000;

    public class Session
    {
        public Account account;
        /// <summary>Writes a message to this session's game connection (null for auth over HTTP).</summary>
        public Action<FunMessage> send;
    }

    /// <summary>The accounts whose character plays the prologue, alone: selected without it cleared (false), then in it from its first entry (true).</summary>
    readonly Dictionary<Account, bool> prologue = new Dictionary<Account, bool>();

    /// <summary>Each logged-in account's open game connection.</summary>
    readonly Dictionary<Account, Session> online = new Dictionary<Account, Session>();

    /// <summary>A notice to another account's open game connection; none if it is offline.</summary>
    void Push(Account to, MessageType type, object payload)
    {
        Session s;
        if (to != null && online.TryGetValue(to, out s))
            s.send(FunapiMessage.CreateFunMessage(payload, type));
    }

    public void Offline(Session session)
    {
        lock (this)
            if (session.account != null && online.TryGetValue(session.account, out Session s) && s == session)
            {
                LeaveStage(session.account);
                LogOutOfParty(session.account);
                online.Remove(session.account);
                GuildConnection(session.account.selected, false);
            }
    }

    public class Account
    {
        public ulong auid;
        public string id;
        public string authKey;
        public List<CharDefaultInfo> chars = new List<CharDefaultInfo>();
        public CharDefaultInfo selected;
    }

    /// <summary>The level a new character starts at unless a test set one for its name (--start-level, for trying level-gated jobs by hand).</summary>
    public static uint StartLevelDefault = 1;

    /// <summary>The level a character starts at: StartLevelDefault, or the level a test set for its name before creating it.</summary>
    public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, uint> LevelForTest = new System.Collections.Concurrent.ConcurrentDictionary<string, uint>();

    static uint StartLevel(string nick) => nick != null && LevelForTest.TryGetValue(nick, out uint level) ? level : StartLevelDefault;

    /// <summary>The character's level with the exp that level starts at (no exp is kept beyond the level).</summary>
    static CharLvInfo LevelInfo(Account account)
    {
        uint lv = account.selected?.nLv ?? 1;
        return new CharLvInfo { nLv = lv, nTotalExp = Rows("Character_Exp").Where(x => (uint)x["level_s"] == lv).Select(x => (ulong)x["totalExp_ul"]).FirstOrDefault() };
    }

    readonly int gamePort;
    readonly Dictionary<string, Account> accountsById = new Dictionary<string, Account>();
    ulong nextAuid = 1, nextCuid = 1, nextPaymentId = 1;

    public Game(int gamePort) { this.gamePort = gamePort; running = this; }

    public List<FunMessage> Handle(Session session, FunMessage msg)
    {
        var replies = new List<FunMessage>();
        MessageType type;
        if (!Enum.TryParse(msg.msgtype, out type))
        {
            Console.WriteLine("unknown message type {0}", msg.msgtype);
            return replies;
        }
        object req = FunapiMessage.GetMessage(msg, type);
        Console.WriteLine("<- {0}", type);
        lock (this)
        {
            try
            {
                foreach (var (replyType, payload) in Reply(session, type, req))
                {
                    Console.WriteLine("-> {0}", replyType);
                    replies.Add(FunapiMessage.CreateFunMessage(payload, replyType));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                var (errorType, error) = Error(ReplyName(type), NetError.GameServerError);
                replies.Add(FunapiMessage.CreateFunMessage(error, errorType));
            }
        }
        return replies;
    }

    IEnumerable<(MessageType, object)> Reply(Session session, MessageType type, object req)
    {
        Account account = session.account;
        switch (type)
        {
            case MessageType.req_Authentication:
            {
                var r = (ReqAuthentication)req;
                Account a;
                if (!accountsById.TryGetValue(r.strId ?? "", out a))
                    accountsById[r.strId ?? ""] = a = new Account { auid = nextAuid++, id = r.strId };
                a.authKey = Guid.NewGuid().ToString("N");
                var res = new ResAuthentication { isNormalPushAgree = r.isPushAgree, isNightPushAgree = r.isPushAgree, nAuid = a.auid, strAuthKey = a.authKey, nLastConnectedServerId = 1, strSeed = Guid.NewGuid().ToString("N") };
                res.listServer.Add(Server());
                yield return (MessageType.res_Authentication, res);
                break;
            }
            case MessageType.req_ServerListRefresh:
            {
                var res = new ResServerListRefresh();
                res.listServer.Add(Server());
                yield return (MessageType.res_ServerListRefresh, res);
                break;
            }
            case MessageType.req_GetSeed:
                yield return (MessageType.res_GetSeed, new ResGetSeed { strSeed = Guid.NewGuid().ToString("N") });
                break;
            case MessageType.req_Login:
            {
                var r = (ReqLogin)req;
                session.account = accountsById.Values.FirstOrDefault(a => a.auid == r.nAuid && a.authKey == r.strAuthkey);
                if (session.account == null)
                    yield return Error(MessageType.res_Login, NetError.NotMatchingAuthKey);
                else
                {
                    yield return (MessageType.res_Login, new ResLogin { nWaitingCount = LogIn(session) });
                }
                break;
            }
            case MessageType.req_Ping:
                yield return (MessageType.res_Pong, new ResPong());
                break;
            default:
                if (account == null && type.ToString().StartsWith("req_"))
                {
                    yield return Error(ReplyName(type), NetError.NotMatchingAuthKey);
                    break;
                }
                foreach (var reply in GameReply(account, type, req))
                    yield return reply;
                break;
        }
    }

    /// <summary>Requests of a logged-in game connection.</summary>
    IEnumerable<(MessageType, object)> GameReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_CharList:
            {
                LeaveWorld(account);
                LogOutOfParty(account);
                prologue.Remove(account);
                var res = new ResCharList();
                account.chars.ForEach(c => c.infoGuildSmall = GuildSmall(c));
                res.listChar.AddRange(account.chars);
                yield return (MessageType.res_CharList, res);
                break;
            }
            case MessageType.req_CreateChar:
            {
                var r = (ReqCreateChar)req;
                if (string.IsNullOrEmpty(r.strNick) || accountsById.Values.Any(a => a.chars.Any(c => c.strNick == r.strNick)))
                {
                    yield return Error(MessageType.res_CreateChar, NetError.DuplicateNickName);
                    break;
                }
                var info = new CharDefaultInfo { nCuid = nextCuid++, nCid = r.nCid, strNick = r.strNick, nLv = StartLevel(r.strNick), strCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), infoGuildSmall = new GuildSmallInfo() };
                account.chars.Add(info);
                yield return (MessageType.res_CreateChar, new ResCreateChar { infoChar = info });
                break;
            }
            case MessageType.req_DeleteChar:
            {
                var r = (ReqDeleteChar)req;
                account.chars.RemoveAll(c => c.nCuid == r.nCuid);
                yield return (MessageType.res_DeleteChar, new ResDeleteChar { nCuid = r.nCuid });
                break;
            }
            case MessageType.req_SelectChar:
            {
                var r = (ReqSelectChar)req;
                if (!account.chars.Any(c => c.nCuid == r.nCuid))
                {
                    yield return Error(MessageType.res_SelectChar, NetError.WrongData);
                    break;
                }
                var res = new ResSelectChar
                {
                    nCuid = r.nCuid, nStageId = TownStageId, eStageType = StageType.StageType_Town,
                    infoDaily = new DailyInfo(), infoGoldDungeon = GoldDungeon(account), infoIllusionDungeon = IllusionDungeon(account),
                    infoInfinityDungeon = InfinityDungeon(account), infoGuildDungeon = GuildDungeon(account), infoStoryDungeon = StoryDungeon(account),
                    infoColosseumRemain = new ColosseumRemainInfo(), infoAbyssRemain = new AbyssRemainInfo(),
                    infoBlizzardFieldRemain = new BlizzardFieldRemainInfo(), infoChampionBridgeRemain = new ChampionBridgeRemainInfo(),
                };
                account.selected = account.chars.First(c => c.nCuid == r.nCuid);
                if (!Tutorials(account.selected).Contains(LastPrologueChapter))
                    prologue[account] = false;
                var storeNotices = StoreAtSelect(account, res);
                res.listCompleteTutorial.AddRange(Tutorials(account.selected));
                res.listSkillPassive.AddRange(PassiveSkills(account));
                res.listStoreBuff.AddRange(StoreBuffs(account));
                res.nFirstPetId = LeaderPet(account);
                res.infoCharacterAwakes.AddRange(Awakenings(account.selected));
                res.listSkill.AddRange(Skills(account));
                res.listEquipItem.AddRange(BagOf(account).equips);
                var attended = Attendance(account).ToList();
                res.listOtherItem.AddRange(BagOf(account).others);
                res.listQuickSlot.AddRange(QuickSlots(account));
                res.listRuneItem.AddRange(RunesOf(account));
                res.listRuneSlotInfo.AddRange(RunePagesOf(account));
                res.infoEnchantBooks.AddRange(EnchantBooksOf(account));
                res.listQuestInfo.AddRange(Quests(account));
                res.listQuestDailyInfo.AddRange(DailyQuests(account));
                res.listMissionDailyInfo.AddRange(Missions(account));
                res.listQuestScrollInfo.AddRange(ScrollQuests(account));
                res.infoQuestScrollDailyInfo = ScrollsIssued(account);
                if (RelayEvent() != 0)
                    res.infoRelay = RelayInfo(account);
                res.listCombinationReward.AddRange(Combinations(account).Select(c => new EventCombinationRewardCountInfo { nRecipeId = c.Key, nCount = c.Value }));
                res.nCurrentWeight = Weight(BagOf(account));
                res.nExchangeCurCount = ExchangeCount(account);
                res.nExchangeMaxCount = ExchangeMax(account);
                res.infoGuildLoginUser = GuildConnection(account.selected, true);
                res.isPartyInvitationOption = !refusesInvites.Contains(account);
                res.nWorldChatingCount = worldChats.GetValueOrDefault(account);
                PvpRemain(account, res);
                yield return (MessageType.res_SelectChar, res);
                foreach (var noti in attended)
                    yield return noti;
                foreach (var noti in storeNotices)
                    yield return noti;
                break;
            }
            case MessageType.req_EnterStage:
            {
                foreach (var left in LeaveColosseum(account))
                    yield return left;
                LeaveStage(account);
                // the prologue is played alone; its client reads the reply of the entry that ends it while still in the prologue, and the players present then come as arrivals
                bool endsPrologue = prologue.TryGetValue(account, out bool playing) && playing;
                if (endsPrologue)
                    prologue.Remove(account);
                else if (prologue.ContainsKey(account))
                    prologue[account] = true;
                var entered = EnterStage(account, (ReqEnterStage)req);
                JoinStage(account, entered);
                yield return (MessageType.res_EnterStage, entered);
                if (endsPrologue)
                    foreach (StageCharInfo other in entered.listStageChar)
                        yield return (MessageType.noti_EnterStageChar, new NotiEnterStageChar { infoStageCharInfo = other });
                TellPartyOfPlace(account);
                break;
            }
            case MessageType.req_MailInfo:
            {
                var mail = new ResMailInfo();
                mail.listMailInfo.AddRange(Mailbox(account));
                yield return (MessageType.res_MailInfo, mail);
                break;
            }
            case MessageType.req_ChangeCharState:
            case MessageType.req_SavePosition:
                Relay(account, type, req);
                break;
            default:
                IEnumerable<(MessageType, object)> replies = ItemReply(account, type, req) ?? StoreReply(account, type, req) ?? SocialReply(account, type, req)
                    ?? GuildReply(account, type, req) ?? ContentReply(account, type, req) ?? PvpReply(account, type, req) ?? DungeonReply(account, type, req)
                    ?? CharacterReply(account, type, req);
                if (replies != null)
                {
                    foreach (var reply in replies)
                        yield return reply;
                    break;
                }
                yield return Generic(type, req);
                break;
        }
    }

    /// <summary>req_X answered by res_X carrying the request's fields of the same name, or by res_Error naming res_X.</summary>
    static (MessageType, object) Generic(MessageType type, object req)
    {
        MessageType replyType = ReplyName(type);
        Type cls = FunapiMessage.PayloadType(replyType);
        if (replyType == type || cls == null)
            return Error(replyType, NetError.WrongData);
        object res = Copy(req, Activator.CreateInstance(cls));
        // a nested message of the reply gets the request's fields of the same name too (ResQuickSlotAdd.infoQuickSlot.nSlotNum)
        foreach (PropertyInfo to in cls.GetProperties())
            if (to.CanWrite && to.GetValue(res) == null && to.PropertyType.IsDefined(typeof(ProtoContractAttribute)))
                to.SetValue(res, Copy(req, Activator.CreateInstance(to.PropertyType)));
        cls.GetProperty("isSuccess")?.SetValue(res, true);
        return (replyType, res);
    }

    /// <summary>The request's fields copied into the message's fields of the same name and type.</summary>
    static object Copy(object req, object to)
    {
        foreach (PropertyInfo p in to.GetType().GetProperties())
        {
            PropertyInfo from = req?.GetType().GetProperty(p.Name);
            if (p.CanWrite && from != null && p.IsDefined(typeof(ProtoMemberAttribute)) && p.PropertyType.IsAssignableFrom(from.PropertyType))
                p.SetValue(to, from.GetValue(req));
        }
        return to;
    }

    /// <summary>The reply a request's name gives: req_X -> res_X; the request itself when MessageType has no res_X.</summary>
    static MessageType ReplyName(MessageType type)
    {
        string name = type.ToString();
        MessageType reply;
        if (name.StartsWith("req_") && Enum.TryParse("res_" + name.Substring(4), out reply))
            return reply;
        return type;
    }

    static (MessageType, object) Error(MessageType expected, NetError error)
    {
        string name = expected.ToString();
        if (name.StartsWith("req_"))
            name = "res_" + name.Substring(4);
        return (MessageType.res_Error, new ResError { eError = error, strPacketType = name });
    }

    ServerInfo Server()
    {
        return new ServerInfo { nId = 1, strName = "Local", strIp = "127.0.0.1", nPort = (uint)gamePort, nCurrentUserCnt = (uint)accountsById.Count, nMaxUserCnt = 1000, strCreateDate = DateTime.Now.ToString("yyyy-MM-dd"), isCheck = false };
    }
}
