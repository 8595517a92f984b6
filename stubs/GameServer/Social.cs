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
                partyOf.Remove(account);
                return new[] { (MessageType.res_PartyOut, (object)new ResPartyOut { nPartyId = id }) };
            }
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
            skillLevels[c.nCuid] = levels = Rows("SkillTables_Info#1.json").Where(x => (uint)x["unitIdx_ui"] == c.nCid).ToDictionary(x => (uint)x["skillIdx_ui"], x => 1u);
        return levels.Select(l => new SkillInfo { nSkillId = l.Key, nLv = l.Value });
    }

    /// <summary>One level up for as many of the skill's cost items as the new level.</summary>
    (MessageType, object) UpgradeSkill(Account account, uint skillId)
    {
        Dictionary<uint, uint> levels = skillLevels[account.selected.nCuid];
        JsonNode row = Rows("SkillTables_Info#1.json").FirstOrDefault(x => (uint)x["skillIdx_ui"] == skillId);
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
        yield return (MessageType.res_Chating, new ResChating());
        var noti = new NotiChating();
        noti.listChatInfo.Add(new ChatInfo { eChatType = r.eChatType, strMessage = r.strMessage, nSenderCuid = me.nCuid, strSenderNickName = me.strNick, strRecverNickName = r.strRecverNickName, nLv = me.nLv, nRegDate = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
        yield return (MessageType.noti_Chating, noti);
    }

    /// <summary>The party each account is in.</summary>
    readonly Dictionary<Account, ulong> partyOf = new Dictionary<Account, ulong>();
    ulong nextPartyId = 1;

    /// <summary>A new party led by the selected character, refused while the account is in one.</summary>
    (MessageType, object) PartyCreate(Account account)
    {
        if (partyOf.ContainsKey(account))
            return Error(MessageType.res_PartyCreate, NetError.WrongData);
        CharDefaultInfo me = account.selected;
        var res = new ResPartyCreate { nPartyId = partyOf[account] = nextPartyId++ };
        res.listMember.Add(new PartyCharInfo { nCuid = me.nCuid, nCid = me.nCid, strNick = me.strNick, nLevel = me.nLv, nStageId = TownStageId, nChannelNo = 1 });
        return (MessageType.res_PartyCreate, res);
    }
}
