// Stand-in for the game's servers: the replies about mail, exchange, auction, quests, events, attendance and settings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    const uint WelcomeMailContent = 1, WelcomeGold = 1000;
    readonly Dictionary<Account, List<MailInfo>> mailboxes = new Dictionary<Account, List<MailInfo>>();
    ulong nextMailId = 1;
    readonly Dictionary<Account, List<QuestInfo>> quests = new Dictionary<Account, List<QuestInfo>>();

    /// <summary>An account's open quests: at first every Quest_QuestData row, its goal the row's flagValue02.</summary>
    List<QuestInfo> Quests(Account account)
    {
        List<QuestInfo> list;
        if (!quests.TryGetValue(account, out list))
            quests[account] = list = Rows("Quest_QuestData").Select(r => new QuestInfo { nQuestId = (uint)r["questId_ui"], nGoalCount = (uint)r["flagValue02_ui"] }).ToList();
        return list;
    }

    /// <summary>A kill the combat replies report: each open quest whose flagValue01 names the monster counts it, up to its goal.</summary>
    IEnumerable<(MessageType, object)> QuestKill(Account account, uint monsterId)
    {
        var noti = new NotiUpdateQuest();
        foreach (QuestInfo q in Quests(account).Where(q => q.nCurrentCount < q.nGoalCount && Rows("Quest_QuestData").Any(r => (uint)r["questId_ui"] == q.nQuestId && (uint)r["flagValue01_ui"] == monsterId)))
        {
            q.nCurrentCount++;
            noti.listNewQuestInfo.Add(q);
        }
        return noti.listNewQuestInfo.Count > 0 ? new[] { ((MessageType, object))(MessageType.noti_UpdateQuest, noti) } : new (MessageType, object)[0];
    }

    /// <summary>An account's mail; a new account's box holds the welcome gift.</summary>
    List<MailInfo> Mailbox(Account account)
    {
        List<MailInfo> box;
        if (!mailboxes.TryGetValue(account, out box))
            mailboxes[account] = box = new List<MailInfo>
            {
                new MailInfo
                {
                    nMailid = nextMailId++, eTabType = MailTabType.TabType_ItemBox, nContentType = WelcomeMailContent, eSenderType = MailSenderType.SenderType_System,
                    eItemType = ItemType.Cost, nItemGroup = (uint)CostType.Gold, nItemCount = WelcomeGold, eStateType = MailStateType.Exist,
                    strRegDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strExpireDate = DateTime.Now.AddDays(7).ToString("yyyy-MM-dd HH:mm:ss"),
                },
            };
        return box;
    }

    /// <summary>The mail set to the new state (taken or deleted), and its attachment when taken.</summary>
    IntergrationItemInfo UpdateMail(Account account, List<MailInfo> box, MailInfo mail, MailStateType state)
    {
        bool take = state == MailStateType.Take && mail.nItemCount > 0;
        mail.eStateType = take ? MailStateType.Take : MailStateType.Delete;
        box.Remove(mail);
        return take ? Give(account, mail) : null;
    }

    /// <summary>An attachment or reward given: money goes to the wallet, other items (not equipment) to the bag.</summary>
    IntergrationItemInfo Give(Account account, MailInfo item)
    {
        PropertyInfo money = item.eItemType == ItemType.Cost ? typeof(MoneyInfo).GetProperty("n" + (CostType)item.nItemGroup, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
        money?.SetValue(Wallet(account), (uint)money.GetValue(Wallet(account)) + item.nItemCount);
        OtherItemInfo other = BagOf(account).others.FirstOrDefault(o => o.nItemId == item.nItemId);
        if (other != null)
            other.nInvenCount += (int)item.nItemCount;
        else if (item.eItemType != ItemType.Cost && item.eItemType != ItemType.Equip)
            BagOf(account).others.Add(new OtherItemInfo { nItemId = item.nItemId, nInvenCount = (int)item.nItemCount });
        return new IntergrationItemInfo { eItemType = item.eItemType, nItemGroup = item.nItemGroup, nItemId = item.nItemId, nCount = (int)item.nItemCount, nEnchant = item.nEnchant, isHoly = item.isHoly };
    }

    /// <summary>The replies to a request about mail, exchange, auction, quests, events, attendance and settings, or null where the generic reply serves.</summary>
    IEnumerable<(MessageType, object)> ContentReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_MailInfoUpdate:
            {
                var r = (ReqMailInfoUpdate)req;
                var box = Mailbox(account);
                MailInfo mail = box.FirstOrDefault(m => m.nMailid == r.nMailid);
                if (mail == null)
                    return new[] { Error(MessageType.res_MailInfoUpdate, NetError.WrongData) };
                IntergrationItemInfo item = UpdateMail(account, box, mail, r.eUpdateStateType);
                var replies = new List<(MessageType, object)> { (MessageType.res_MailInfoUpdate, new ResMailInfoUpdate { stMailInfo = mail }) };
                if (item != null)
                    replies.Add((MessageType.noti_MailTakeItemBox, new NotiMailTakeItemBox { stTakeItem = item }));
                return replies;
            }
            case MessageType.req_MailInfoAllUpdate:
            {
                var r = (ReqMailInfoAllUpdate)req;
                var box = Mailbox(account);
                var res = new ResMailInfoAllUpdate();
                var noti = new NotiMailTakeAllItemBox();
                foreach (MailInfo mail in box.Where(m => m.eTabType == MailTabType.TabType_ItemBox).ToList())
                {
                    IntergrationItemInfo item = UpdateMail(account, box, mail, r.eUpdateStateType);
                    res.listMailInfo.Add(mail);
                    if (item != null)
                        noti.listTakeItem.Add(item);
                }
                var replies = new List<(MessageType, object)> { (MessageType.res_MailInfoAllUpdate, res) };
                if (noti.listTakeItem.Count > 0)
                    replies.Add((MessageType.noti_MailTakeAllItemBox, noti));
                return replies;
            }
            case MessageType.req_QuestReward:
            {
                var r = (ReqQuestReward)req;
                QuestInfo q = Quests(account).FirstOrDefault(x => x.nQuestId == r.nQuestId);
                if (q == null)
                    return new[] { Error(type, NetError.AlreadyRewardQuest) };
                if (q.nCurrentCount < q.nGoalCount)
                    return new[] { Error(type, NetError.NotEnoughQuestCurrentCount) };
                Quests(account).Remove(q);
                JsonNode row = Rows("Quest_QuestData").First(x => (uint)x["questId_ui"] == q.nQuestId);
                var res = new ResQuestReward { nQuestId = q.nQuestId, nAddExp = (uint)row["rewardExp_ui"] };
                foreach (JsonNode p in Rows("Quest_QuestReward").Where(x => (uint)x["rewardIndex_ui"] == (uint)row["rewardItem_ui"]))
                {
                    var item = new MailInfo { eItemType = (ItemType)(int)p["itemType_b"], nItemGroup = (uint)p["itemGroup_b"], nItemId = (uint)p["itemLink_ui"], nItemCount = (uint)p["rewardValue_ui"] };
                    res.listDropItem.Add(Give(account, item));
                }
                res.nCurrentWeight = Weight(BagOf(account));
                return new[] { ((MessageType, object))(MessageType.res_QuestReward, res) };
            }
            default:
                return null;
        }
    }
}
