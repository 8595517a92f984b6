// Stand-in for the game's servers: the replies about chat, whispers, blocks, friends, party and character jobs.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    /// <summary>The replies to a request about chat, whispers, blocks, friends, party and character jobs, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> SocialReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_UpgradeSkillLv:
                return new[] { UpgradeSkill(account, ((ReqUpgradeSkillLv)req).nSkillId) };
            case MessageType.req_NickNameChangeUseItem:
                return new[] { Rename(account, ((ReqNickNameChangeUseItem)req).strChangeNick) };
            case MessageType.req_Chating:
                return Chat(account, (ReqChating)req);
            case MessageType.req_PartyCreate:
                return new[] { PartyCreate(account) };
            case MessageType.req_PartyOut:
            {
                ulong id;
                if (!partyOf.TryGetValue(account, out id))
                    return new[] { Error(MessageType.res_PartyOut, NetError.PartyNotExist) };
                LeaveParty(account);
                return new[] { (MessageType.res_PartyOut, (object)new ResPartyOut { nPartyId = id }) };
            }
            case MessageType.req_PartyInvitation:
                return new[] { PartyInvite(account, ((ReqPartyInvitation)req).nInvitationCuid) };
            case MessageType.req_PartyInvitationApply:
                return new[] { PartyAnswer(account, (ReqPartyInvitationApply)req) };
            case MessageType.req_PartyMemberOrderOut:
            {
                ulong cuid = ((ReqPartyMemberOrderOut)req).nMemberCuid;
                Account member = Members(account).FirstOrDefault(a => a.selected.nCuid == cuid);
                if (Members(account).FirstOrDefault() != account || member == null || member == account)
                    return new[] { Error(MessageType.res_PartyMemberOrderOut, NetError.NonePartyManager) };
                ulong id = partyOf[member];
                LeaveParty(member);
                Push(member, MessageType.noti_PartyOrderOut, new NotiPartyOrderOut { nPartyId = id });
                return new[] { (MessageType.res_PartyMemberOrderOut, (object)new ResPartyMemberOrderOut { nMemberCuid = cuid }) };
            }
            case MessageType.req_PartyManagerChange:
            {
                ulong cuid = ((ReqPartyManagerChange)req).nCuid;
                List<Account> members = Members(account);
                Account member = members.FirstOrDefault(a => a.selected.nCuid == cuid);
                if (members.FirstOrDefault() != account)
                    return new[] { Error(MessageType.res_PartyManagerChange, NetError.NonePartyManager) };
                if (member == null || member == account)
                    return new[] { Error(MessageType.res_PartyManagerChange, NetError.NotPartyMember) };
                members.Remove(member);
                members.Insert(0, member);
                PushLeader(partyOf[account]);
                return new[] { (MessageType.res_PartyManagerChange, (object)new ResPartyManagerChange { nCuid = cuid }) };
            }
            case MessageType.req_PartyStageChoice:
            case MessageType.req_PartyAutoJoinOption:
            {
                if (Members(account).FirstOrDefault() != account)
                    return new[] { Error(ReplyName(type), NetError.NonePartyManager) };
                ulong id = partyOf[account];
                if (type == MessageType.req_PartyStageChoice)
                {
                    uint stage = partyStage[id] = ((ReqPartyStageChoice)req).nStageId;
                    parties[id].ForEach(a => Push(a, MessageType.noti_PartyStageChoice, new NotiPartyStageChoice { nStageId = stage }));
                    return new[] { (MessageType.res_PartyStageChoice, (object)new ResPartyStageChoice()) };
                }
                bool auto = ((ReqPartyAutoJoinOption)req).isAutoJoin;
                if (auto) autoJoin.Add(id); else autoJoin.Remove(id);
                parties[id].ForEach(a => Push(a, MessageType.noti_PartyAutoJoinOption, new NotiPartyAutoJoinOption { isAutoJoin = auto }));
                return new[] { (MessageType.res_PartyAutoJoinOption, (object)new ResPartyAutoJoinOption()) };
            }
            case MessageType.req_PersonChatSearch:
            {
                string nick = ((ReqPersonChatSearch)req).strNickName;
                bool known = accountsById.Values.Any(a => a.chars.Any(c => c.strNick == nick));
                return new[] { (MessageType.res_PersonChatSearch, (object)new ResPersonChatSearch { isExistUser = known, strNickName = nick }) };
            }
            case MessageType.req_ChatingGetPartyId:
            {
                Account other = OnlineByNick(((ReqChatingGetPartyId)req).strNick);
                ulong id = 0;
                if (other != null)
                    partyOf.TryGetValue(other, out id);
                return new[] { (MessageType.res_ChatingGetPartyId, (object)new ResChatingGetPartyId { nPartyId = id }) };
            }
            case MessageType.req_PartyInvitationOption:
            {
                bool allow = ((ReqPartyInvitationOption)req).isApply;
                if (allow) refusesInvites.Remove(account); else refusesInvites.Add(account);
                return new[] { (MessageType.res_PartyInvitationOption, (object)new ResPartyInvitationOption { isApply = allow }) };
            }
            case MessageType.req_BlockListAdd:
            case MessageType.req_BlockListDelete:
                return new[] { Block(account, type, req) };
            case MessageType.req_WorldChatingCountBuy:
            {
                var res = new ResWorldChatingCountBuy { infoChangeMoney = new ChangeMoneyInfo() };
                if (!Pay(account, (int)Config("WorldChatCost"), Config("WorldChatPrice"), res.infoChangeMoney))
                    return new[] { Error(MessageType.res_WorldChatingCountBuy, NetError.NotEnoughMoney) };
                res.nChatingCount = worldChats[account] = worldChats.GetValueOrDefault(account) + Config("WordlChatCharge");
                return new[] { ((MessageType, object))(MessageType.res_WorldChatingCountBuy, res) };
            }
            case MessageType.req_ChatingRoomOut:
            {
                var noti = new NotiChatingRoomOut();
                noti.listDeleteChatInfo.Add(new ChatInfo { eChatType = ChatType.Chat_Person, nSenderCuid = account.selected.nCuid, strSenderNickName = account.selected.strNick, strRecverNickName = ((ReqChatingRoomOut)req).strRecverNickName });
                return new[] { ((MessageType, object))(MessageType.noti_ChatingRoomOut, noti) };
            }
            case MessageType.req_CostumeEquip:
            case MessageType.req_CostumeUnEquip:
            {
                uint id = type == MessageType.req_CostumeEquip ? ((ReqCostumeEquip)req).nItemId : ((ReqCostumeUnEquip)req).nItemId;
                if (!CostumesOf(account).Contains(id))
                    return new[] { Error(MessageType.noti_Costume, NetError.WrongData) };
                wornCostumes[account] = type == MessageType.req_CostumeEquip ? id : 0;
                return new[] { ((MessageType, object))(MessageType.noti_Costume, new NotiCostume { nSuid = Suid(account), nItemId = type == MessageType.req_CostumeEquip ? id : 0, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMp() }) };
            }
            case MessageType.req_PartySearch:
                return new[] { PartySearch(account, (ReqPartySearch)req) };
            case MessageType.req_PartyJoin:
                return new[] { PartyJoin(account, ((ReqPartyJoin)req).nPartyId) };
            case MessageType.req_PartyJoinAckUserAccept:
            case MessageType.req_PartyJoinAckUserReject:
                return new[] { PartyJoinAck(account, type == MessageType.req_PartyJoinAckUserAccept, type == MessageType.req_PartyJoinAckUserAccept ? ((ReqPartyJoinAckUserAccept)req).nCuid : ((ReqPartyJoinAckUserReject)req).nCuid) };
            default:
                return null;
        }
    }

    /// <summary>Each character's skill levels by skill id.</summary>
    readonly Dictionary<ulong, Dictionary<uint, uint>> skillLevels = new Dictionary<ulong, Dictionary<uint, uint>>();
    const uint RenameTicketId = 1870001;

    /// <summary>The selected character's skills: its class's rows of SkillTables_Info, from level 1.</summary>
    IEnumerable<SkillInfo> Skills(Account account)
    {
        CharDefaultInfo c = account.selected;
        Dictionary<uint, uint> levels;
        if (!skillLevels.TryGetValue(c.nCuid, out levels))
            skillLevels[c.nCuid] = levels = Rows("SkillTables_Info").Where(x => (uint)x["unitIdx_ui"] == c.nCid).ToDictionary(x => (uint)x["skillIdx_ui"], x => 1u);
        return levels.Select(l => new SkillInfo { nSkillId = l.Key, nLv = l.Value });
    }

    /// <summary>One level up for as many of the skill's cost items as the new level.</summary>
    (MessageType, object) UpgradeSkill(Account account, uint skillId)
    {
        Dictionary<uint, uint> levels = skillLevels[account.selected.nCuid];
        JsonNode row = Rows("SkillTables_Info").FirstOrDefault(x => (uint)x["skillIdx_ui"] == skillId);
        uint lv;
        if (row == null || !levels.TryGetValue(skillId, out lv) || lv >= (uint)row["maxLevel_ui"])
            return Error(MessageType.res_UpgradeSkillLv, NetError.WrongData);
        uint book = (uint)row["skillupCostLink_ui"];
        Bag bag = BagOf(account);
        if (Count(bag, book) < lv + 1)
            return Error(MessageType.res_UpgradeSkillLv, NetError.NotEnoughItemCount);
        bag.others.First(o => o.nItemId == book).nInvenCount -= (int)lv + 1;
        bag.others.RemoveAll(o => o.nInvenCount <= 0);
        levels[skillId] = lv + 1;
        return (MessageType.res_UpgradeSkillLv, new ResUpgradeSkillLv { nSkillId = skillId, nSkillLevel = lv + 1, nScrollItemId = book, nUseCount = -(int)(lv + 1) });
    }

    /// <summary>A new name for the selected character, paid with a rename ticket.</summary>
    (MessageType, object) Rename(Account account, string nick)
    {
        Bag bag = BagOf(account);
        if (Count(bag, RenameTicketId) < 1)
            return Error(MessageType.res_NickNameChangeUseItem, NetError.NotEnoughItemCount);
        if (string.IsNullOrEmpty(nick) || accountsById.Values.Any(a => a.chars.Any(c => c.strNick == nick)))
            return Error(MessageType.res_NickNameChangeUseItem, NetError.DuplicateNickName);
        bag.others.First(o => o.nItemId == RenameTicketId).nInvenCount--;
        bag.others.RemoveAll(o => o.nInvenCount <= 0);
        account.selected.strNick = nick;
        return (MessageType.res_NickNameChangeUseItem, new ResNickNameChangeUseItem { strChangeNick = nick });
    }

    /// <summary>A chat line: accepted, and sent back as the notice every listener gets (the only listener here is the sender).</summary>
    IEnumerable<(MessageType, object)> Chat(Account account, ReqChating r)
    {
        if (string.IsNullOrEmpty(r.strMessage))
        {
            yield return Error(MessageType.res_Chating, NetError.WrongData);
            yield break;
        }
        CharDefaultInfo me = account.selected;
        Account to = r.eChatType == ChatType.Chat_Person ? OnlineByNick(r.strRecverNickName) : null;
        if (r.eChatType == ChatType.Chat_Person && to == null)
        {
            yield return Error(MessageType.res_Chating, NetError.NoneConnectUser);
            yield break;
        }
        if (r.eChatType == ChatType.Chat_World)
        {
            if (worldChats.GetValueOrDefault(account) == 0)
            {
                yield return Error(MessageType.res_Chating, NetError.NotEnoughMoney);
                yield break;
            }
            yield return (MessageType.noti_ChatingCount, new NotiChatingCount { nChatingCount = --worldChats[account] });
        }
        yield return (MessageType.res_Chating, new ResChating());
        var noti = new NotiChating();
        noti.listChatInfo.Add(new ChatInfo { eChatType = r.eChatType, strMessage = r.strMessage, nSenderCuid = me.nCuid, strSenderNickName = me.strNick, strRecverNickName = r.strRecverNickName, nLv = me.nLv, nCid = me.nCid, strGuildName = GuildSmall(me).strName, nRegDate = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
        IEnumerable<Account> listeners = r.eChatType == ChatType.Chat_Person ? new[] { to } : r.eChatType == ChatType.Chat_Party ? Members(account)
            : r.eChatType == ChatType.Chat_Guild ? GuildMates(me) : online.Keys.Where(a => a.selected != null);
        foreach (Account a in listeners.Where(a => a != account && !BlockList(a).ContainsKey(me.nCuid)).ToList())
            Push(a, MessageType.noti_Chating, noti);
        yield return (MessageType.noti_Chating, noti);
    }

    /// <summary>The characters in town of the guild the character is a member of; none when it has no guild.</summary>
    List<Account> GuildMates(CharDefaultInfo me)
    {
        lock (guilds)
        {
            var members = guilds.FirstOrDefault(g => g.members.Any(m => m.nCuid == me.nCuid && m.ePosition > GuildPositionType.StandByJoin)).members ?? new List<GuildMemberInfo>();
            return online.Keys.Where(a => a.selected != null && members.Any(m => m.nCuid == a.selected.nCuid && m.ePosition > GuildPositionType.StandByJoin)).ToList();
        }
    }

    const uint CostumeGroup = 14;

    /// <summary>The costumes each account has bought.</summary>
    readonly Dictionary<Account, HashSet<uint>> costumes = new Dictionary<Account, HashSet<uint>>();

    HashSet<uint> CostumesOf(Account a) => costumes.TryGetValue(a, out HashSet<uint> set) ? set : costumes[a] = new HashSet<uint>();

    /// <summary>The world chat lines each account has bought and not yet sent.</summary>
    readonly Dictionary<Account, uint> worldChats = new Dictionary<Account, uint>();

    /// <summary>The character of this name in town on an open game connection, or null.</summary>
    Account OnlineByNick(string nick) => online.Keys.FirstOrDefault(a => a.selected != null && a.selected.strNick == nick);

    /// <summary>The names each account has blocked, by character id; their chat does not reach it.</summary>
    readonly Dictionary<Account, Dictionary<ulong, string>> blocks = new Dictionary<Account, Dictionary<ulong, string>>();

    Dictionary<ulong, string> BlockList(Account a)
    {
        Dictionary<ulong, string> list;
        if (!blocks.TryGetValue(a, out list))
            blocks[a] = list = new Dictionary<ulong, string>();
        return list;
    }

    /// <summary>Adds or removes a character, found by name, on the account's block list.</summary>
    (MessageType, object) Block(Account account, MessageType type, object req)
    {
        bool add = type == MessageType.req_BlockListAdd;
        string nick = add ? ((ReqBlockListAdd)req).strNickName : ((ReqBlockListDelete)req).strNickName;
        CharDefaultInfo other = accountsById.Values.SelectMany(a => a.chars).FirstOrDefault(c => c.strNick == nick);
        if (other == null || other == account.selected)
            return Error(ReplyName(type), NetError.WrongData);
        var info = new BlockInfo { nBlockCuid = other.nCuid, strBlockNickName = nick };
        if (!add)
            return BlockList(account).Remove(other.nCuid) ? (MessageType.res_BlockListDelete, new ResBlockListDelete { InfoBlock = info }) : Error(MessageType.res_BlockListDelete, NetError.WrongData);
        BlockList(account)[other.nCuid] = nick;
        return (MessageType.res_BlockListAdd, new ResBlockListAdd { InfoBlock = info });
    }

    /// <summary>The party each account is in.</summary>
    readonly Dictionary<Account, ulong> partyOf = new Dictionary<Account, ulong>();
    ulong nextPartyId = 1;

    /// <summary>The members of each party, leader first.</summary>
    readonly Dictionary<ulong, List<Account>> parties = new Dictionary<ulong, List<Account>>();

    /// <summary>The area each party chose (0: none chosen), and the parties that take whoever asks to join.</summary>
    readonly Dictionary<ulong, uint> partyStage = new Dictionary<ulong, uint>();
    readonly HashSet<ulong> autoJoin = new HashSet<ulong>();

    /// <summary>Accounts that refuse party invitations (the option).</summary>
    readonly HashSet<Account> refusesInvites = new HashSet<Account>();

    /// <summary>The party id each invited account was asked into.</summary>
    readonly Dictionary<Account, List<ulong>> invitesOf = new Dictionary<Account, List<ulong>>();

    /// <summary>The members of the account's party, leader first; none when it has no party.</summary>
    List<Account> Members(Account account)
    {
        ulong id;
        return partyOf.TryGetValue(account, out id) ? parties[id] : new List<Account>();
    }

    PartyCharInfo Member(Account a, bool leader)
    {
        CharDefaultInfo c = a.selected;
        var (stage, channel) = places.GetValueOrDefault(a, (TownStageId, 0u));
        return new PartyCharInfo { nCuid = c.nCuid, nCid = c.nCid, strNick = c.strNick, nLevel = c.nLv, nStageId = stage, nChannelNo = channel, nModeState = ModeState(stage), eClassType = leader ? PartyClassType.PCT_Manager : PartyClassType.PCT_Member };
    }

    /// <summary>The mode a member is in by its stage: 1 town, 2 a field.</summary>
    static uint ModeState(uint stage) => stage == TownStageId ? 1u : 2u;

    /// <summary>After the account entered a stage: the other members of its party learn where it is.</summary>
    void TellPartyOfPlace(Account account)
    {
        PartyCharInfo me = Member(account, false);
        foreach (Account a in Members(account).Where(a => a != account))
            Push(a, MessageType.noti_PartyMemberChangeArea, new NotiPartyMemberChangeArea { nCuid = me.nCuid, nStageId = me.nStageId, nChannelNo = me.nChannelNo, nModeState = me.nModeState });
    }

    /// <summary>Every member learns the party's members, the first one leading.</summary>
    void PushLeader(ulong id)
    {
        var change = new NotiPartyManagerChange { nPartyId = id };
        change.listMember.AddRange(parties[id].Select((a, i) => Member(a, i == 0)));
        foreach (Account a in parties[id])
            Push(a, MessageType.noti_PartyManagerChange, change);
    }

    /// <summary>A new party led by the selected character, refused while the account is in one.</summary>
    (MessageType, object) PartyCreate(Account account)
    {
        if (partyOf.ContainsKey(account))
            return Error(MessageType.res_PartyCreate, NetError.AlreadyPartyUser);
        var res = new ResPartyCreate { nPartyId = partyOf[account] = nextPartyId++ };
        parties[res.nPartyId] = new List<Account> { account };
        res.listMember.Add(Member(account, true));
        return (MessageType.res_PartyCreate, res);
    }

    /// <summary>Takes the account out of its party; the others are told, the next in line leads.</summary>
    void LeaveParty(Account account)
    {
        ulong id = partyOf[account];
        bool wasLeader = Members(account)[0] == account;
        PartyCharInfo info = Member(account, wasLeader);
        partyOf.Remove(account);
        List<Account> rest = parties[id];
        rest.Remove(account);
        foreach (Account a in rest)
            Push(a, MessageType.noti_PartyMemberOut, new NotiPartyMemberOut { nPartyId = id, infoOutMember = info });
        if (wasLeader && rest.Count > 0)
            PushLeader(id);
    }

    /// <summary>A character logging out (its connection closed, or back at character select) leaves its party, the others told; its invitations and requests to join lapse.</summary>
    void LogOutOfParty(Account account)
    {
        if (partyOf.ContainsKey(account))
            LeaveParty(account);
        invitesOf.Remove(account);
        foreach (List<Account> waiting in joinRequests.Values)
            waiting.Remove(account);
    }

    /// <summary>The leader invites a character in town; it gets the invitation as a notice naming the party's area.</summary>
    (MessageType, object) PartyInvite(Account account, ulong cuid)
    {
        Account other = online.Keys.FirstOrDefault(a => a.selected != null && a.selected.nCuid == cuid);
        List<Account> members = Members(account);
        if (members.FirstOrDefault() != account)
            return Error(MessageType.res_PartyInvitation, NetError.NonePartyManager);
        if (other == null)
            return Error(MessageType.res_PartyInvitation, NetError.NoneConnectUser);
        if (partyOf.ContainsKey(other))
            return Error(MessageType.res_PartyInvitation, NetError.AlreadyPartyUser);
        if (refusesInvites.Contains(other))
            return Error(MessageType.res_PartyInvitation, NetError.PartyInvitationOptionFalseUser);
        if (members.Count >= 4)
            return Error(MessageType.res_PartyInvitation, NetError.PartyFullMember);
        ulong id = partyOf[account];
        if (!invitesOf.ContainsKey(other))
            invitesOf[other] = new List<ulong>();
        invitesOf[other].Add(id);
        var invite = new PartyInvitationInfo { nPartyId = id, nStageId = partyStage.GetValueOrDefault(id), nStandByMSec = 30000 };
        invite.listMember.AddRange(members.Select((a, i) => new PartySmallCharInfo { strNick = a.selected.strNick, nLevel = a.selected.nLv, nCid = a.selected.nCid, eClassType = i == 0 ? PartyClassType.PCT_Manager : PartyClassType.PCT_Member }));
        var noti = new NotiPartyInvitation();
        noti.listParty.Add(invite);
        Push(other, MessageType.noti_PartyInvitation, noti);
        return (MessageType.res_PartyInvitation, new ResPartyInvitation { nInvitationCuid = cuid });
    }

    /// <summary>An invited account joins the party or refuses; the members are told either way.</summary>
    (MessageType, object) PartyAnswer(Account account, ReqPartyInvitationApply r)
    {
        List<ulong> invites;
        if (!invitesOf.TryGetValue(account, out invites) || !invites.Remove(r.nPartyId) || !parties.TryGetValue(r.nPartyId, out List<Account> members) || members.Count == 0)
            return Error(MessageType.res_PartyInvitationApply, NetError.PartyNotExist);
        var res = new ResPartyInvitationApply { nPartyId = r.nPartyId, isApply = r.isApply, nStageId = TownStageId };
        if (!r.isApply)
        {
            Push(members[0], MessageType.noti_PartyInvitationApply, new NotiPartyInvitationApply { isApply = false, strNick = account.selected.strNick });
            return (MessageType.res_PartyInvitationApply, res);
        }
        if (partyOf.ContainsKey(account))
            return Error(MessageType.res_PartyInvitationApply, NetError.AlreadyPartyUser);
        if (members.Count >= 4)
            return Error(MessageType.res_PartyInvitationApply, NetError.PartyFullMember);
        res.listMember.AddRange(Join(account, r.nPartyId).listMember);
        return (MessageType.res_PartyInvitationApply, res);
    }

    /// <summary>Puts the account in the party: the members are told, the newcomer gets the party as a notice.</summary>
    NotiPartyJoin Join(Account account, ulong id)
    {
        List<Account> members = parties[id];
        foreach (Account a in members)
            Push(a, MessageType.noti_PartyJoinMember, new NotiPartyJoinMember { nPartyId = id, infoNewMember = Member(account, false) });
        partyOf[account] = id;
        members.Add(account);
        var join = new NotiPartyJoin { nPartyId = id, nStageId = partyStage.GetValueOrDefault(id), isAutoJoinOption = autoJoin.Contains(id) };
        join.listMember.AddRange(members.Select((a, i) => Member(a, i == 0)));
        Push(account, MessageType.noti_PartyJoin, join);
        return join;
    }

    /// <summary>The accounts asking to join each party, in the order they asked.</summary>
    readonly Dictionary<ulong, List<Account>> joinRequests = new Dictionary<ulong, List<Account>>();
    const int PartiesPerPage = 5;

    /// <summary>A page of the parties with room, a leader online and the area asked for (0: every area), the asker's own left out.</summary>
    (MessageType, object) PartySearch(Account account, ReqPartySearch r)
    {
        var found = parties.Where(p => p.Value.Count > 0 && p.Value.Count < 4 && online.ContainsKey(p.Value[0]) && !p.Value.Contains(account) && (r.nStageId == 0 || r.nStageId == partyStage.GetValueOrDefault(p.Key))).ToList();
        uint last = (uint)System.Math.Max(0, (found.Count - 1) / PartiesPerPage);
        if (r.nPageNum > last)
            return Error(MessageType.res_PartySearch, NetError.PartyOverPage);
        var res = new ResPartySearch { nStageId = r.nStageId, nCurPageNum = r.nPageNum, nMaxPageNum = last };
        foreach (var p in found.Skip((int)r.nPageNum * PartiesPerPage).Take(PartiesPerPage))
        {
            var info = new PartySearchInfo { nPartyId = p.Key, nStageId = partyStage.GetValueOrDefault(p.Key), isAutoJoin = autoJoin.Contains(p.Key) };
            info.listMember.AddRange(p.Value.Select((a, i) => new PartySmallCharInfo { strNick = a.selected.strNick, nLevel = a.selected.nLv, nCid = a.selected.nCid, eClassType = i == 0 ? PartyClassType.PCT_Manager : PartyClassType.PCT_Member }));
            res.listParty.Add(info);
        }
        return (MessageType.res_PartySearch, res);
    }

    /// <summary>Asks to join a party; its leader gets the list of those waiting.</summary>
    (MessageType, object) PartyJoin(Account account, ulong id)
    {
        if (partyOf.ContainsKey(account))
            return Error(MessageType.res_PartyJoin, NetError.AlreadyPartyUser);
        if (!parties.TryGetValue(id, out List<Account> members) || members.Count == 0)
            return Error(MessageType.res_PartyJoin, NetError.PartyNotExist);
        if (members.Count >= 4)
            return Error(MessageType.res_PartyJoin, NetError.PartyFullMember);
        if (autoJoin.Contains(id))
        {
            Join(account, id);
            return (MessageType.res_PartyJoin, new ResPartyJoin { nPartyId = id });
        }
        if (!joinRequests.ContainsKey(id))
            joinRequests[id] = new List<Account>();
        if (!joinRequests[id].Contains(account))
            joinRequests[id].Add(account);
        PushJoinRequests(id);
        return (MessageType.res_PartyJoin, new ResPartyJoin { nPartyId = id });
    }

    void PushJoinRequests(ulong id)
    {
        var noti = new NotiPartyJoinAck();
        noti.listStandByUsers.AddRange(joinRequests[id].Select(a => new PartyJoinAckInfo { nCuid = a.selected.nCuid, strNick = a.selected.strNick, nLevel = a.selected.nLv, nCid = a.selected.nCid, nStandByMSec = 30000 }));
        Push(parties[id][0], MessageType.noti_PartyJoinAck, noti);
    }

    /// <summary>The leader takes a waiting character into the party, or turns it away (it is told).</summary>
    (MessageType, object) PartyJoinAck(Account account, bool accept, ulong cuid)
    {
        MessageType resType = accept ? MessageType.res_PartyJoinAckUserAccept : MessageType.res_PartyJoinAckUserReject;
        List<Account> members = Members(account);
        if (members.FirstOrDefault() != account)
            return Error(resType, NetError.NonePartyManager);
        ulong id = partyOf[account];
        List<Account> waiting = joinRequests.GetValueOrDefault(id) ?? new List<Account>();
        Account other = waiting.FirstOrDefault(a => a.selected.nCuid == cuid);
        if (other == null)
            return Error(resType, NetError.NotPartyJoinAckUser);
        if (accept && members.Count >= 4)
            return Error(resType, NetError.PartyFullMember);
        waiting.Remove(other);
        if (!accept)
        {
            Push(other, MessageType.noti_PartyJoinReject, new NotiPartyJoinReject { nPartyId = id });
            return (resType, new ResPartyJoinAckUserReject { nCuid = cuid });
        }
        if (partyOf.ContainsKey(other))
            return Error(resType, NetError.AlreadyPartyUser);
        Join(other, id);
        return (resType, new ResPartyJoinAckUserAccept { nCuid = cuid });
    }
}
