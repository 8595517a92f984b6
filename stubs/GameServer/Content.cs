// Stand-in for the game's servers: the replies about mail, exchange, auction, quests, events, attendance and settings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    const uint WelcomeMailContent = 1, WelcomeGold = 1000;
    readonly Dictionary<Account, List<MailInfo>> mailboxes = new Dictionary<Account, List<MailInfo>>();
    ulong nextMailId = 1;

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

    /// <summary>The mail set to the new state (taken or deleted), and its attachment when taken: money goes to the wallet.</summary>
    IntergrationItemInfo UpdateMail(Account account, List<MailInfo> box, MailInfo mail, MailStateType state)
    {
        bool take = state == MailStateType.Take && mail.nItemCount > 0;
        mail.eStateType = take ? MailStateType.Take : MailStateType.Delete;
        box.Remove(mail);
        PropertyInfo money = take && mail.eItemType == ItemType.Cost ? typeof(MoneyInfo).GetProperty("n" + (CostType)mail.nItemGroup, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
        money?.SetValue(Wallet(account), (uint)money.GetValue(Wallet(account)) + mail.nItemCount);
        return take ? new IntergrationItemInfo { eItemType = mail.eItemType, nItemGroup = mail.nItemGroup, nItemId = mail.nItemId, nCount = (int)mail.nItemCount, nEnchant = mail.nEnchant, isHoly = mail.isHoly } : null;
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
            default:
                return null;
        }
    }
}
