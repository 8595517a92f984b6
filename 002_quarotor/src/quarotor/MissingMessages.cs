/*
 * Declares the request, response and notification contracts for guild management, guild dungeons
 * and quests, parties, chat and tutorial skipping. Each is a protobuf-net message whose
 * ProtoMember numbers define the wire layout. Requests named Req pair with replies named Res, and
 * several replies reuse the landario records, so a GuildInfo or ChangeMoneyInfo read here has the
 * same layout wherever else it appears. Many messages declare no fields, so their serialized body
 * is empty. ResSkipTutorial alone tracks field presence, using nullable backing fields and
 * ShouldSerialize methods, and eCustomSkillType is the only enum declared here.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace quarotor
{
    /// <summary>
    /// Sends the name, appearance and join setting of a new guild. The ResGuildCreate reply returns
    /// the resulting GuildInfo plus a ChangeMoneyInfo.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqGuildCreate")]
    public class ReqGuildCreate : IExtensible
    {
        [ProtoMember(1, Name = @"strName")] public string strName { get; set; }
        [ProtoMember(2, Name = @"nEmblem")] public uint nEmblem { get; set; }
        [ProtoMember(3, Name = @"nBackGround")] public uint nBackGround { get; set; }
        /// <summary>
        /// Typed with landario's enum, so the value travels as its integer. Both sides must share
        /// the same GuildAcceptCaseType numbering.
        /// </summary>
        [ProtoMember(4, Name = @"eAcceptCase")] public landario.GuildAcceptCaseType eAcceptCase { get; set; }
        [ProtoMember(5, Name = @"nCheckLv")] public uint nCheckLv { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildCreate")]
    public class ResGuildCreate : IExtensible
    {
        /// <summary>
        /// Either sub-message is null after a read if the sender omitted it, so check both before
        /// use.
        /// </summary>
        [ProtoMember(1, Name = @"infoGuild")] public landario.GuildInfo infoGuild { get; set; }
        [ProtoMember(2, Name = @"infoChangeMoney")] public landario.ChangeMoneyInfo infoChangeMoney { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildAddMember")]
    public class ReqGuildAddMember : IExtensible
    {
        /// <summary>
        /// Names only a guild; the joining character is not part of this body.
        /// </summary>
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildAddMember")]
    public class ResGuildAddMember : IExtensible
    {
        /// <summary>
        /// Echoes the guild id and adds the member's cuid, a GuildSmallInfo and nStandByJoinTime.
        /// Only nGuildId overlaps with the request.
        /// </summary>
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        [ProtoMember(2, Name = @"nMemberCuid")] public ulong nMemberCuid { get; set; }
        [ProtoMember(3, Name = @"infoGuildSmall")] public landario.GuildSmallInfo infoGuildSmall { get; set; }
        [ProtoMember(4, Name = @"nStandByJoinTime")] public uint nStandByJoinTime { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildDelete")]
    public class ReqGuildDelete : IExtensible
    {
        /// <summary>
        /// Carries only the id, which ResGuildDelete echoes back under the same tag 1.
        /// </summary>
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildDelete")]
    public class ResGuildDelete : IExtensible
    {
        /// <summary>
        /// The reply adds an activity type and a money change to the echoed id. An omitted
        /// infoChangeMoney reads back as null.
        /// </summary>
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        [ProtoMember(2, Name = @"eGuildActivityType")] public landario.GuildActivityType eGuildActivityType { get; set; }
        [ProtoMember(3, Name = @"infoChangeMoney")] public landario.ChangeMoneyInfo infoChangeMoney { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildMemberOrderOut")]
    public class ReqGuildMemberOrderOut : IExtensible
    {
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        /// <summary>
        /// Identifies the member by the same kind of 64-bit cuid that GuildMemberInfo.nCuid
        /// carries.
        /// </summary>
        [ProtoMember(2, Name = @"nMemberCuid")] public ulong nMemberCuid { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildJoinCheckUpdate")]
    public class ResGuildJoinCheckUpdate : IExtensible
    {
        /// <summary>
        /// The same eAcceptCase and nCheckLv pair that GuildInfo holds at tags 17 and 18, carried
        /// here under tags 1 and 2.
        /// </summary>
        [ProtoMember(1, Name = @"eAcceptCase")] public landario.GuildAcceptCaseType eAcceptCase { get; set; }
        [ProtoMember(2, Name = @"nCheckLv")] public uint nCheckLv { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildStandByJoin")]
    public class ReqGuildStandByJoin : IExtensible
    {
        /// <summary>
        /// No fields, so the serialized body is empty unless extension data was attached.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildStandByJoin")]
    public class ResGuildStandByJoin : IExtensible
    {
        /// <summary>
        /// Returns full GuildInfo records, and an empty list puts nothing on the wire. protobuf-net
        /// fills this get-only list by appending, so decode into a fresh instance to avoid mixing
        /// in old entries.
        /// </summary>
        private readonly List<landario.GuildInfo> _listGuildStandByJoin = new List<landario.GuildInfo>();
        [ProtoMember(1, Name = @"listGuildStandByJoin")] public List<landario.GuildInfo> listGuildStandByJoin { get { return _listGuildStandByJoin; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildSearchByName")]
    public class ReqGuildSearchByName : IExtensible
    {
        /// <summary>
        /// The name is sent exactly as given. Results come back in
        /// ResGuildSearchByName.listGuildInfo.
        /// </summary>
        [ProtoMember(1, Name = @"strName")] public string strName { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildSearchByName")]
    public class ResGuildSearchByName : IExtensible
    {
        private readonly List<landario.GuildInfo> _listGuildInfo = new List<landario.GuildInfo>();
        [ProtoMember(1, Name = @"listGuildInfo")] public List<landario.GuildInfo> listGuildInfo { get { return _listGuildInfo; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildDungeonMemberInfo")]
    public class ReqGuildDungeonMemberInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nMemberCuid")] public ulong nMemberCuid { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Answers a lookup by nMemberCuid with a character summary, its level record, its equipped
    /// items and a rank id. The sub-messages are null when omitted, and the item list is then
    /// empty.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResGuildDungeonMemberInfo")]
    public class ResGuildDungeonMemberInfo : IExtensible
    {
        [ProtoMember(1, Name = @"infoCharDef")] public landario.CharDefaultInfo infoCharDef { get; set; }
        [ProtoMember(2, Name = @"infoCharLv")] public landario.CharLvInfo infoCharLv { get; set; }
        /// <summary>
        /// A get-only list filled by appending on read. When building a reply, add items to it,
        /// because it cannot be replaced.
        /// </summary>
        private readonly List<landario.EquipItemInfo> _listEquipItem = new List<landario.EquipItemInfo>();
        [ProtoMember(3, Name = @"listEquipItem")] public List<landario.EquipItemInfo> listEquipItem { get { return _listEquipItem; } }
        [ProtoMember(4, Name = @"nChampionBridgeRankId")] public uint nChampionBridgeRankId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildDungeonSimpleClear")]
    public class ReqGuildDungeonSimpleClear : IExtensible
    {
        [ProtoMember(1, Name = @"nDungeonId")] public uint nDungeonId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildDungeonSimpleClear")]
    public class ResGuildDungeonSimpleClear : IExtensible
    {
        /// <summary>
        /// Echoes the dungeon id from ReqGuildDungeonSimpleClear and adds a ChangeMoneyInfo.
        /// </summary>
        [ProtoMember(1, Name = @"nDungeonId")] public uint nDungeonId { get; set; }
        [ProtoMember(2, Name = @"infoChangeMoney")] public landario.ChangeMoneyInfo infoChangeMoney { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildQuestInfo")]
    public class ReqGuildQuestInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildQuestInfo")]
    public class ResGuildQuestInfo : IExtensible
    {
        /// <summary>
        /// Answers the field-less ReqGuildQuestInfo with a list of GuildQuestInfo entries.
        /// </summary>
        private readonly List<landario.GuildQuestInfo> _listGuildQuest = new List<landario.GuildQuestInfo>();
        [ProtoMember(1, Name = @"listGuildQuest")] public List<landario.GuildQuestInfo> listGuildQuest { get { return _listGuildQuest; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqGuildQuestReward")]
    public class ReqGuildQuestReward : IExtensible
    {
        /// <summary>
        /// Identifies one quest by id. ResGuildQuestReward answers with a single GuildQuestInfo
        /// rather than the whole list.
        /// </summary>
        [ProtoMember(1, Name = @"nQuestId")] public uint nQuestId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResGuildQuestReward")]
    public class ResGuildQuestReward : IExtensible
    {
        [ProtoMember(1, Name = @"infoGuildQuest")] public landario.GuildQuestInfo infoGuildQuest { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Bundles a management type, a character cuid, a position type, the full GuildInfo and a money
    /// change in one message. Any unsent sub-message reads back as null and any unsent number as
    /// zero.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiGuildMyInfo")]
    public class NotiGuildMyInfo : IExtensible
    {
        [ProtoMember(1, Name = @"eType")] public landario.GuildManagementType eType { get; set; }
        [ProtoMember(2, Name = @"nCuid")] public ulong nCuid { get; set; }
        [ProtoMember(3, Name = @"ePositionType")] public landario.GuildPositionType ePositionType { get; set; }
        [ProtoMember(4, Name = @"infoGuild")] public landario.GuildInfo infoGuild { get; set; }
        [ProtoMember(5, Name = @"infoChangeMoney")] public landario.ChangeMoneyInfo infoChangeMoney { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"NotiStandByJoinGuildMemberNickChange")]
    public class NotiStandByJoinGuildMemberNickChange : IExtensible
    {
        /// <summary>
        /// Declares no fields, so everything the peer sends for this message is kept only in the
        /// extension object.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqPartyCreate")]
    public class ReqPartyCreate : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResPartyCreate")]
    public class ResPartyCreate : IExtensible
    {
        /// <summary>
        /// Returns the new party id, the auto-join flag and the member list. The same flag is later
        /// changed through ReqPartyAutoJoinOption, whose reply carries no fields.
        /// </summary>
        [ProtoMember(1, Name = @"nPartyId")] public ulong nPartyId { get; set; }
        [ProtoMember(2, Name = @"isAutoJoinOption")] public bool isAutoJoinOption { get; set; }
        private readonly List<landario.PartyCharInfo> _listMember = new List<landario.PartyCharInfo>();
        [ProtoMember(3, Name = @"listMember")] public List<landario.PartyCharInfo> listMember { get { return _listMember; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqPartyStageChoice")]
    public class ReqPartyStageChoice : IExtensible
    {
        [ProtoMember(1, Name = @"nStageId")] public uint nStageId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResPartyStageChoice")]
    public class ResPartyStageChoice : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"NotiPartyStageChoice")]
    public class NotiPartyStageChoice : IExtensible
    {
        /// <summary>
        /// Uses the same tag 1 for nStageId as ReqPartyStageChoice, while ResPartyStageChoice has
        /// no fields of its own.
        /// </summary>
        [ProtoMember(1, Name = @"nStageId")] public uint nStageId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqPartyAutoJoinOption")]
    public class ReqPartyAutoJoinOption : IExtensible
    {
        /// <summary>
        /// A false isAutoJoin reads back the same as an absent one, so the receiver cannot tell the
        /// two apart.
        /// </summary>
        [ProtoMember(1, Name = @"isAutoJoin")] public bool isAutoJoin { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResPartyAutoJoinOption")]
    public class ResPartyAutoJoinOption : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqPersonChatList")]
    public class ReqPersonChatList : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResPersonChatList")]
    public class ResPersonChatList : IExtensible
    {
        /// <summary>
        /// Nicknames only, as plain strings. Each entry is a separate repeated string on the wire,
        /// and duplicates are kept as sent.
        /// </summary>
        private readonly List<string> _listNickName = new List<string>();
        [ProtoMember(1, Name = @"listNickName")] public List<string> listNickName { get { return _listNickName; } }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqWorldChatingCountBuy")]
    public class ReqWorldChatingCountBuy : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ResWorldChatingCountBuy")]
    public class ResWorldChatingCountBuy : IExtensible
    {
        /// <summary>
        /// Pairs the chat count with a ChangeMoneyInfo. The request has no fields, so it states no
        /// quantity to buy.
        /// </summary>
        [ProtoMember(1, Name = @"nChatingCount")] public uint nChatingCount { get; set; }
        [ProtoMember(2, Name = @"infoChangeMoney")] public landario.ChangeMoneyInfo infoChangeMoney { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"NotiBlockListChangeState")]
    public class NotiBlockListChangeState : IExtensible
    {
        /// <summary>
        /// Like the other field-less notifications, these three decode to an object holding only
        /// extension data.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"NotiSenderNickChange")]
    public class NotiSenderNickChange : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"NotiRecverNickChange")]
    public class NotiRecverNickChange : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"ReqSkipTutorial")]
    public class ReqSkipTutorial : IExtensible
    {
        /// <summary>
        /// Names one tutorial to skip. The reply returns a list of ids, which can hold more than
        /// this one.
        /// </summary>
        [ProtoMember(1, Name = @"nTutorialId")] public uint nTutorialId { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns tutorial ids, reward items, optional level and experience gains, fresh PVE and PVP
    /// stats, hit and mana points and the current weight.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResSkipTutorial")]
    public class ResSkipTutorial : IExtensible
    {
        private readonly List<uint> _listTutorialId = new List<uint>();
        [ProtoMember(1, Name = @"listTutorialId")] public List<uint> listTutorialId { get { return _listTutorialId; } }
        private readonly List<landario.IntergrationItemInfo> _listRewardItem = new List<landario.IntergrationItemInfo>();
        [ProtoMember(2, Name = @"listRewardItem")] public List<landario.IntergrationItemInfo> listRewardItem { get { return _listRewardItem; } }
        /// <summary>
        /// Nullable backing field: null means tag 3 was absent, so the getter returns 0 while
        /// nAddLevelSpecified stays false. A read that finds tag 3 goes through the setter, which
        /// marks the value present even when it is 0.
        /// </summary>
        private uint? _nAddLevel;
        [ProtoMember(3, Name = @"nAddLevel")] public uint nAddLevel { get { return _nAddLevel ?? 0; } set { _nAddLevel = value; } }
        /// <summary>
        /// Setting this acts only when it changes presence. True on an absent value stores 0 (the
        /// getter's fallback), and false clears the value to null. For example, setting nAddLevel
        /// to 5 and then nAddLevelSpecified to false makes the getter return 0 and drops tag 3 from
        /// output.
        /// </summary>
        public bool nAddLevelSpecified { get { return _nAddLevel != null; } set { if (value == (_nAddLevel == null)) _nAddLevel = value ? nAddLevel : (uint?)null; } }
        /// <summary>
        /// protobuf-net finds this method by its naming pattern and uses it to decide whether to
        /// write tag 3, so an explicit 0 is sent while an unset value is left out.
        /// </summary>
        private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
        /// <summary>
        /// The same presence pattern as nAddLevel, applied to the 64-bit tag 4.
        /// </summary>
        private ulong? _nAddExp;
        [ProtoMember(4, Name = @"nAddExp")] public ulong nAddExp { get { return _nAddExp ?? 0; } set { _nAddExp = value; } }
        public bool nAddExpSpecified { get { return _nAddExp != null; } set { if (value == (_nAddExp == null)) _nAddExp = value ? nAddExp : (ulong?)null; } }
        private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
        /// <summary>
        /// Separate PVE and PVP stat sets under tags 5 and 6. Either one is null after a read if it
        /// was omitted.
        /// </summary>
        [ProtoMember(5, Name = @"infoStatPVE")] public landario.CharStatInfo infoStatPVE { get; set; }
        [ProtoMember(6, Name = @"infoStatPVP")] public landario.CharStatInfo infoStatPVP { get; set; }
        [ProtoMember(7, Name = @"infoHpMp")] public landario.HpMpInfo infoHpMp { get; set; }
        /// <summary>
        /// nCurrentWeight is a plain uint, so unlike nAddLevel, an absent value and a sent 0 look
        /// alike.
        /// </summary>
        [ProtoMember(8, Name = @"nCurrentWeight")] public uint nCurrentWeight { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Values are written as their integers, 1 to 3. There is no zero member, so a
    /// default-initialized eCustomSkillType holds 0, which matches no named value.
    /// </summary>
    [ProtoContract(Name = @"eCustomSkillType")]
    public enum eCustomSkillType
    {
        [ProtoEnum(Name = @"Attach", Value = 1)] Attach = 1,
        [ProtoEnum(Name = @"Position", Value = 2)] Position = 2,
        [ProtoEnum(Name = @"Detach", Value = 3)] Detach = 3
    }
}
