// Stand-in for the game's servers: the replies about the account and its characters (login queue, forced logout, tutorials, passive skills, class, awakening, pets, profiles).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using darkload_common_info;
using Fun;
using landario;
using quarotor;

public partial class Game
{
    /// <summary>The places in the login queue each log-in starts at (--login-queue, for trying the queue by hand).</summary>
    public static uint LoginQueueDefault = 0;

    /// <summary>The place in the login queue a test set for an account id; StartLevelDefault's like for the queue.</summary>
    public static readonly ConcurrentDictionary<string, uint> LoginQueueForTest = new ConcurrentDictionary<string, uint>();

    /// <summary>Names of characters a test starts past the prologue (its chapters and the panels' first guides recorded as cleared).</summary>
    public static readonly ConcurrentDictionary<string, bool> PastPrologueForTest = new ConcurrentDictionary<string, bool>();

    const uint FirstPrologueChapter = 80001001, LastPrologueChapter = 80001018, FirstPanelGuide = 80002001, LastPanelGuide = 80002005, TutorialQuestType = 7;

    /// <summary>The running game: the one a test's call reaches.</summary>
    static Game running;

    /// <summary>The tutorials each character has cleared, by character id.</summary>
    readonly Dictionary<ulong, List<uint>> tutorials = new Dictionary<ulong, List<uint>>();

    List<uint> Tutorials(CharDefaultInfo c)
    {
        List<uint> list;
        if (!tutorials.TryGetValue(c.nCuid, out list))
        {
            tutorials[c.nCuid] = list = new List<uint>();
            if (PastPrologueForTest.ContainsKey(c.strNick ?? ""))
                list.AddRange(Enumerable.Range((int)FirstPrologueChapter, (int)(LastPrologueChapter - FirstPrologueChapter + 1))
                    .Concat(Enumerable.Range((int)FirstPanelGuide, (int)(LastPanelGuide - FirstPanelGuide + 1))).Select(id => (uint)id));
        }
        return list;
    }

    /// <summary>A log-in on a game connection: a second one on the same account drops the first with a notice; a queue place counts down by pushes, one a second.</summary>
    uint LogIn(Session session)
    {
        Session old;
        if (online.TryGetValue(session.account, out old) && old != session)
        {
            online.Remove(session.account);
            old.send(FunapiMessage.CreateFunMessage(new NotiDuplicateLogin(), MessageType.noti_DuplicateLogin));
        }
        if (session.send != null)
            online[session.account] = session;
        uint queue = LoginQueueForTest.TryGetValue(session.account.id ?? "", out uint q) ? q : LoginQueueDefault;
        if (queue > 0 && session.send != null)
            Task.Run(async () =>
            {
                for (uint left = queue; left > 0;)
                {
                    await Task.Delay(1000);
                    lock (this)
                        session.send(FunapiMessage.CreateFunMessage(new NotiWaitingCountRefresh { nWaitingCount = --left }, MessageType.noti_WaitingCountRefresh));
                }
            });
        return queue;
    }

    /// <summary>The server drops the account's player: its connection gets the exit notice (a server check) and no more replies.</summary>
    void Drop(Account account)
    {
        Session s;
        if (online.TryGetValue(account, out s))
        {
            online.Remove(account);
            s.send(FunapiMessage.CreateFunMessage(new NotiExitServer { eType = ServerExitType.Exit_ServerCheck }, MessageType.noti_ExitServer));
        }
    }

    /// <summary>Every player online is dropped (the stand-in stops).</summary>
    public void DropAll()
    {
        lock (this)
            foreach (Account a in online.Keys.ToList())
                try { Drop(a); } catch (Exception) { }
    }

    /// <summary>A test's call: the server drops the player of this account id.</summary>
    public static void DropForTest(string accountId)
    {
        lock (running)
            foreach (Account a in running.online.Keys.Where(a => a.id == accountId).ToList())
                running.Drop(a);
    }

    /// <summary>The replies to a request about the account and its characters, or null where another area answers.</summary>
    IEnumerable<(MessageType, object)> CharacterReply(Account account, MessageType type, object req)
    {
        switch (type)
        {
            case MessageType.req_TutorialComplete:
                return new[] { TutorialComplete(account, ((ReqTutorialComplete)req).nTutorialId) };
            case MessageType.req_UpgradeSkillPassiveLv:
                return new[] { UpgradePassive(account, ((ReqUpgradeSkillPassiveLv)req).nSkillPassiveId) };
            case MessageType.req_UpgradeClass:
                return UpgradeClass(account, ((ReqUpgradeClass)req).nUpgradeClassId);
            case MessageType.req_UsePetItem:
                return new[] { UsePetItem(account, ((ReqUsePetItem)req).nItemId) };
            case MessageType.req_FirstPetUpdate:
            {
                uint pet = ((ReqFirstPetUpdate)req).nPetId;
                if (!PetsOf(account).TryGetValue(pet, out DateTime until) || until <= DateTime.Now)
                    return new[] { Error(MessageType.noti_FirstPetUpdate, NetError.WrongData) };
                leaderPets[account.selected.nCuid] = pet;
                return new[] { ((MessageType, object))(MessageType.noti_FirstPetUpdate, new NotiFirstPetUpdate { nPetId = pet, nCuid = account.selected.nCuid }) };
            }
            case MessageType.req_CharacterAwake:
                return new[] { Awake(account, (ReqCharacterAwake)req) };
            case MessageType.req_CharacterAwakeSelectOption:
                return new[] { AwakeChoice(account, (ReqCharacterAwakeSelectOption)req) };
            case MessageType.req_NickNameChange:
                return new[] { RenameWithRubies(account, ((ReqNickNameChange)req).strChangeNick) };
            case MessageType.req_GuildDungeonMemberInfo:
                return new[] { GuildMemberProfile(account, ((ReqGuildDungeonMemberInfo)req).nMemberCuid) };
            default:
                return null;
        }
    }

    /// <summary>A tutorial recorded as cleared, with its reward: the Quest_QuestData row of the same id (its exp, gained, and Quest_QuestReward items); a tutorial cleared before gives nothing again.</summary>
    (MessageType, object) TutorialComplete(Account account, uint id)
    {
        List<uint> done = Tutorials(account.selected);
        var res = new ResTutorialComplete { nTutorialId = id };
        if (done.Contains(id))
            return (MessageType.res_TutorialComplete, res);
        done.Add(id);
        JsonNode row = Rows("Quest_QuestData").FirstOrDefault(x => (uint)x["questId_ui"] == id && (int)x["questType_b"] == TutorialQuestType);
        if (row != null)
        {
            res.nAddExp = (uint)row["rewardExp_ui"];
            (res.nAddLevel, res.infoStatPVE, res.infoStatPVP, res.infoHpMp) = Gain(account, res.nAddExp);
            foreach (JsonNode p in Rows("Quest_QuestReward").Where(x => (uint)x["rewardIndex_ui"] == (uint)row["rewardItem_ui"]))
                res.listRewardItem.Add(Give(account, new MailInfo { eItemType = (ItemType)(int)p["itemType_b"], nItemGroup = (uint)p["itemGroup_b"], nItemId = (uint)p["itemLink_ui"], nItemCount = (uint)p["rewardValue_ui"] }));
        }
        res.nCurrentWeight = (uint)Weight(BagOf(account));
        return (MessageType.res_TutorialComplete, res);
    }

    const uint ClassChangeFlag = 2;

    /// <summary>A base class (its id a multiple of 1000) becomes one of its own upgrades (a Character_BaseData row of the same thousand) from the config's ClassUpgradeLevel; the class-change quests (flag type 2) are done.</summary>
    IEnumerable<(MessageType, object)> UpgradeClass(Account account, uint classId)
    {
        CharDefaultInfo c = account.selected;
        if (c.nCid % 1000 != 0 || classId / 1000 != c.nCid / 1000 || classId == c.nCid || !Rows("Character_BaseData").Any(x => (uint)x["classId_ui"] == classId))
        {
            yield return Error(MessageType.res_UpgradeClass, NetError.WrongData);
            yield break;
        }
        if (c.nLv < Config("ClassUpgradeLevel"))
        {
            yield return Error(MessageType.res_UpgradeClass, NetError.LevelCheckFail);
            yield break;
        }
        c.nCid = classId;
        var res = new ResUpgradeClass { nUpgradeClassId = classId, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMp() };
        res.listSkill.AddRange(Skills(account));
        yield return (MessageType.res_UpgradeClass, res);
        var noti = new NotiUpdateQuest();
        foreach (QuestInfo q in Quests(account).Where(q => q.nCurrentCount < q.nGoalCount && Rows("Quest_QuestData").Any(r => (uint)r["questId_ui"] == q.nQuestId && (uint)r["flagType_us"] == ClassChangeFlag)))
        {
            q.nCurrentCount = q.nGoalCount;
            noti.listNewQuestInfo.Add(q);
        }
        if (noti.listNewQuestInfo.Count > 0)
            yield return (MessageType.noti_UpdateQuest, noti);
    }

    /// <summary>Each character's passive skill levels by SkillTables_OptionPassive index.</summary>
    readonly Dictionary<ulong, Dictionary<uint, uint>> passiveLevels = new Dictionary<ulong, Dictionary<uint, uint>>();

    Dictionary<uint, uint> Passives(CharDefaultInfo c) => passiveLevels.TryGetValue(c.nCuid, out var d) ? d : passiveLevels[c.nCuid] = new Dictionary<uint, uint>();

    IEnumerable<SkillPassiveInfo> PassiveSkills(Account account) => Passives(account.selected).Select(p => new SkillPassiveInfo { nSkillPassiveId = p.Key, nLv = p.Value });

    /// <summary>The stats with the passive skills added: each learnt passive adds its level's factor times its rate to attack (type 1) or defence (type 2).</summary>
    CharStatInfo WithPassives(Account account, CharStatInfo stat)
    {
        if (account.selected == null)
            return stat;
        foreach (var p in Passives(account.selected))
        {
            JsonNode row = Rows("SkillTables_OptionPassive").First(x => (uint)x["passiveIndex_ui"] == p.Key);
            JsonNode cost = PassiveCost((uint)row["passiveGroup_ui"], p.Value);
            float add = (uint)cost["levelupFactorVal_b"] * (uint)row["factorRate_ui"];
            if ((uint)row["passiveType_ui"] == 1)
                stat.fAtk += add;
            else if ((uint)row["passiveType_ui"] == 2)
                stat.fDef += add;
        }
        return stat;
    }

    static JsonNode PassiveCost(uint group, uint level) => Rows("SkillTables_PassiveCostTable").FirstOrDefault(x => (uint)x["passiveGroup_b"] == group && (uint)x["passiveIndex_b"] == level);

    /// <summary>One level more of a passive skill, paid with the cost its group's SkillTables_PassiveCostTable row gives for the new level.</summary>
    (MessageType, object) UpgradePassive(Account account, uint id)
    {
        JsonNode row = Rows("SkillTables_OptionPassive").FirstOrDefault(x => (uint)x["passiveIndex_ui"] == id);
        Dictionary<uint, uint> levels = Passives(account.selected);
        uint lv = levels.GetValueOrDefault(id);
        if (row == null || lv >= (uint)row["maxLevel_ui"])
            return Error(MessageType.res_UpgradeSkillPassiveLv, NetError.WrongData);
        JsonNode cost = PassiveCost((uint)row["passiveGroup_ui"], lv + 1);
        var change = new ChangeMoneyInfo();
        if (!PayOther(account, (int)cost["levelupCostType_b"], (uint)cost["levelupCostValue_ui"], change))
            return Error(MessageType.res_UpgradeSkillPassiveLv, NetError.NotEnoughMoney);
        levels[id] = lv + 1;
        return (MessageType.res_UpgradeSkillPassiveLv, new ResUpgradeSkillPassiveLv { nSkillPassiveId = id, nSkillPassiveLevel = lv + 1, infoChangeMoney = change, infoStatPVE = Stats(account), infoStatPVP = Stats(account), infoHpMp = HpMp() });
    }

    /// <summary>Takes a cost in a currency other than gold, ruby and dia (honor 6, achievement 5, holy water 7, kingdom coin 8, guild coin 9) and notes it in change; false when the wallet lacks it.</summary>
    bool PayOther(Account account, int costType, uint cost, ChangeMoneyInfo change)
    {
        string name = costType switch { 5 => "Achievement", 6 => "Honor", 7 => "HolyWater", 8 => "KingdomsCoin", 9 => "GuildMoney", _ => null };
        if (name == null)
            return Pay(account, costType, cost, change);
        var have = typeof(MoneyInfo).GetProperty("n" + name);
        MoneyInfo m = Wallet(account);
        if ((uint)have.GetValue(m) < cost)
            return false;
        have.SetValue(m, (uint)have.GetValue(m) - cost);
        typeof(ChangeMoneyInfo).GetProperty("n" + name).SetValue(change, -(int)cost);
        return true;
    }

    /// <summary>The pets (Store_Buff rows) each account has, with the time each lasts until.</summary>
    readonly Dictionary<Account, Dictionary<uint, DateTime>> pets = new Dictionary<Account, Dictionary<uint, DateTime>>();

    /// <summary>Each character's leader pet.</summary>
    readonly Dictionary<ulong, uint> leaderPets = new Dictionary<ulong, uint>();

    Dictionary<uint, DateTime> PetsOf(Account a) => pets.TryGetValue(a, out var d) ? d : pets[a] = new Dictionary<uint, DateTime>();

    IEnumerable<StoreBuffInfo> StoreBuffs(Account account) => PetsOf(account).Where(p => p.Value > DateTime.Now).Select(p => new StoreBuffInfo { nStoreBuffId = p.Key, nRemainSec = (uint)(p.Value - DateTime.Now).TotalSeconds });

    uint LeaderPet(Account account) => leaderPets.GetValueOrDefault(account.selected.nCuid);

    /// <summary>A pet scroll (an item whose callIndex names a Store_Buff row) used: the pet is had, or kept, for its row's expireDate days more.</summary>
    (MessageType, object) UsePetItem(Account account, uint itemId)
    {
        Bag bag = BagOf(account);
        JsonNode item = Rows("Item_Data").FirstOrDefault(x => (uint)x["itemId_ui"] == itemId);
        JsonNode buff = item == null ? null : Rows("Store_Buff").FirstOrDefault(x => (uint)x["storeBuffId_ui"] == (uint)item["callIndex_ui"]);
        if (buff == null)
            return Error(MessageType.res_UsePetItem, NetError.WrongData);
        if (Count(bag, itemId) < 1) // the client's count is behind the bag's: the error names the item, whose count the client then asks for
            return (MessageType.res_Error, new ResError { eError = NetError.USE_ITEM_STORE_BUFF_1, strPacketType = MessageType.res_UsePetItem.ToString(), nData = itemId });
        Take(bag, itemId, 1);
        uint id = (uint)buff["storeBuffId_ui"];
        Dictionary<uint, DateTime> had = PetsOf(account);
        DateTime from = had.TryGetValue(id, out DateTime until) && until > DateTime.Now ? until : DateTime.Now;
        had[id] = from.AddDays((int)buff["expireDate_s"]);
        return (MessageType.res_UsePetItem, new ResUsePetItem { nStoreBuffId = id, nRemainSec = (uint)(had[id] - DateTime.Now).TotalSeconds, nItemId = itemId, nUseItemCount = -1, nCurrentWeight = Weight(bag) });
    }

    /// <summary>Each character's awakenings by equipment group and slot.</summary>
    readonly Dictionary<ulong, List<CharacterAwakeInfo>> awakenings = new Dictionary<ulong, List<CharacterAwakeInfo>>();

    List<CharacterAwakeInfo> Awakenings(CharDefaultInfo c) => awakenings.TryGetValue(c.nCuid, out var l) ? l : awakenings[c.nCuid] = new List<CharacterAwakeInfo>();

    /// <summary>The stat each awakening status type adds to, as UIHelper.GetStatusStr names the types; the percent types (24, 26, 27, 34) have none.</summary>
    static readonly Dictionary<uint, string> AwakeStats = new Dictionary<uint, string> { [6] = "fHp", [7] = "fMp", [8] = "fTickHpRecovery", [9] = "fTickMpRecovery",
        [10] = "fPotionRate", [11] = "fAtk", [12] = "fAddAtk", [13] = "fHit", [17] = "fDef", [18] = "fDamageDown", [21] = "fStunResist", [23] = "fCritical" };

    /// <summary>The stats with each chosen awakening added: its value times its CharacterAwake_Gacha row's targetvalue, as the panel shows it.</summary>
    CharStatInfo WithAwakenings(Account account, CharStatInfo stat)
    {
        if (account.selected == null)
            return stat;
        foreach (CharacterAwakeInfo a in Awakenings(account.selected).Where(a => AwakeStats.ContainsKey(a.status_type)))
        {
            var field = typeof(CharStatInfo).GetProperty(AwakeStats[a.status_type]);
            uint times = Rows("CharacterAwake_Gacha").Where(x => (uint)x["Id_ui"] == a.status_targetidx).Select(x => (uint)x["targetvalue_ui"]).FirstOrDefault();
            field.SetValue(stat, (float)field.GetValue(stat) + (uint)(times * a.status_value));
        }
        return stat;
    }

    /// <summary>An unworn, unlocked piece of equipment awakened in a slot of its group: its CharacterAwake_Data row (tier, group, category) takes the gold and the piece, and three options are drawn from the row's CharacterAwake_Gacha rows to choose from.</summary>
    (MessageType, object) Awake(Account account, ReqCharacterAwake r)
    {
        Bag bag = BagOf(account);
        EquipItemInfo item = bag.equips.FirstOrDefault(e => e.nIuid == r.EquipIuid && e.eSlot == EquipSlot.ESlot_Empty && !e.isLock && !e.isStroage);
        if (item == null)
            return Error(MessageType.res_CharacterAwake, NetError.NotGetEquipItem);
        JsonNode equip = EquipRow(item.nItemId);
        JsonNode row = Rows("CharacterAwake_Data").FirstOrDefault(x => (uint)x["tier_b"] == (uint)equip["itemTier_b"] && (uint)x["itemGroup_b"] == (uint)equip["itemGroup_b"] && (uint)x["itemGrade_b"] == (uint)equip["itemCategory_b"]);
        List<JsonNode> options = row == null ? new List<JsonNode>() : Rows("CharacterAwake_Gacha").Where(x => (uint)x["gachaIdx_ui"] == (uint)row["optionGachaIdx_ui"]).ToList();
        if (options.Count == 0)
            return Error(MessageType.res_CharacterAwake, NetError.WrongData);
        var pay = new ChangeMoneyInfo();
        if (!Pay(account, (int)CostType.Gold, (uint)row["needGoldValue_ui"], pay))
            return Error(MessageType.res_CharacterAwake, NetError.NotEnoughMoney);
        bag.equips.Remove(item);
        uint group = (uint)equip["itemGroup_b"];
        List<CharacterAwakeInfo> list = Awakenings(account.selected);
        CharacterAwakeInfo info = list.FirstOrDefault(a => a.equiptype == group && a.slot == r.Slot);
        if (info == null)
            list.Add(info = new CharacterAwakeInfo { equiptype = group, slot = r.Slot });
        info.equipid = item.nItemId;
        var drawn = Enumerable.Range(0, 3).Select(n => Draw(options)).ToList();
        (info.ready_status_type1, info.ready_status_value1, info.ready_status_targetidx1) = drawn[0];
        (info.ready_status_type2, info.ready_status_value2, info.ready_status_targetidx2) = drawn[1];
        (info.ready_status_type3, info.ready_status_value3, info.ready_status_targetidx3) = drawn[2];
        return (MessageType.res_CharacterAwake, new ResCharacterAwake { infoCharacterAwake = info, DeleteEquipIuid = (uint)item.nIuid, infoUsePay = pay });
    }

    /// <summary>One option of a gacha group, by its rows' rates: its status type, a value between its min and max, its row id.</summary>
    (uint, float, uint) Draw(List<JsonNode> options)
    {
        int roll = dice.Next(options.Sum(x => (int)(uint)x["groupRate_ui"]));
        JsonNode o = options.First(x => (roll -= (int)(uint)x["groupRate_ui"]) < 0);
        float min = (float)o["minValue_f"], max = (float)o["maxValue_f"];
        return ((uint)o["statusType_ui"], (float)Math.Round(min + (float)dice.NextDouble() * (max - min)), (uint)o["Id_ui"]);
    }

    /// <summary>One of the three drawn options becomes the slot's awakening.</summary>
    (MessageType, object) AwakeChoice(Account account, ReqCharacterAwakeSelectOption r)
    {
        CharacterAwakeInfo info = Awakenings(account.selected).FirstOrDefault(a => a.equiptype == r.EquipGroup && a.slot == r.Slot);
        if (info == null || info.ready_status_type1 == 0 || r.SelectOptionIdx > 2)
            return Error(MessageType.res_CharacterAwakeSelectOption, NetError.WrongData);
        (info.status_type, info.status_value, info.status_targetidx) = r.SelectOptionIdx == 0 ? (info.ready_status_type1, info.ready_status_value1, info.ready_status_targetidx1)
            : r.SelectOptionIdx == 1 ? (info.ready_status_type2, info.ready_status_value2, info.ready_status_targetidx2) : (info.ready_status_type3, info.ready_status_value3, info.ready_status_targetidx3);
        info.ready_status_type1 = info.ready_status_type2 = info.ready_status_type3 = 0;
        info.ready_status_value1 = info.ready_status_value2 = info.ready_status_value3 = 0;
        info.ready_status_targetidx1 = info.ready_status_targetidx2 = info.ready_status_targetidx3 = 0;
        return (MessageType.res_CharacterAwakeSelectOption, new ResCharacterAwakeSelectOption { infoCharacterAwake = info, infoStatPVE = Stats(account), infoStatPVP = Stats(account) });
    }

    /// <summary>When each character was last renamed with rubies.</summary>
    readonly Dictionary<ulong, DateTime> renamedWithRubies = new Dictionary<ulong, DateTime>();

    /// <summary>A new name paid with the config's NicknameChangeRubyValue rubies; within NicknameChangeDayLimit (ms) of the last such rename the reply tells the time passed and nothing changes.</summary>
    (MessageType, object) RenameWithRubies(Account account, string nick)
    {
        CharDefaultInfo c = account.selected;
        if (string.IsNullOrEmpty(nick) || accountsById.Values.Any(a => a.chars.Any(x => x.strNick == nick)))
            return Error(MessageType.res_NickNameChange, NetError.DuplicateNickName);
        if (renamedWithRubies.TryGetValue(c.nCuid, out DateTime last) && (DateTime.Now - last).TotalMilliseconds < Config("NicknameChangeDayLimit"))
            return (MessageType.res_NickNameChange, new ResNickNameChange { strChangeNick = c.strNick, nChangeRemainTime = (uint)(DateTime.Now - last).TotalMilliseconds });
        if (!Pay(account, (int)CostType.Ruby, Config("NicknameChangeRubyValue"), new ChangeMoneyInfo()))
            return Error(MessageType.res_NickNameChange, NetError.NotEnoughMoney);
        c.strNick = nick;
        renamedWithRubies[c.nCuid] = DateTime.Now;
        return (MessageType.res_NickNameChange, new ResNickNameChange { strChangeNick = nick });
    }

    /// <summary>Another member of the requester's guild, as the guild dungeon's member list shows him: his character, level and worn equipment.</summary>
    (MessageType, object) GuildMemberProfile(Account account, ulong cuid)
    {
        ulong guild = GuildSmall(account.selected).nGuildId;
        Account other = AccountOf(cuid);
        CharDefaultInfo c = other?.chars.First(x => x.nCuid == cuid);
        GuildSmallInfo small = GuildSmall(c);
        if (guild == 0 || other == null || small.nGuildId != guild)
            return Error(MessageType.res_GuildDungeonMemberInfo, NetError.WrongData);
        var res = new ResGuildDungeonMemberInfo
        {
            infoCharDef = new CharDefaultInfo { nCuid = c.nCuid, nCid = c.nCid, strNick = c.strNick, nLv = c.nLv, strCreateDate = c.strCreateDate, infoGuildSmall = small, nGuildid = small.nGuildId },
            infoCharLv = new CharLvInfo { nLv = c.nLv },
        };
        res.listEquipItem.AddRange(BagOf(other).equips.Where(e => e.eSlot != EquipSlot.ESlot_Empty));
        return (MessageType.res_GuildDungeonMemberInfo, res);
    }
}
