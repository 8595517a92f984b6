/*
 * Declares shared protobuf-net data records that other messages embed: positions, level and
 * experience, several sizes of guild record, raid and boss damage rows, stage timers, store buff
 * counters and a character summary. They hold no logic, and data flows only by nesting. For
 * example, PositionInfo wraps an mVector, CharDefaultInfo embeds a GuildSmallInfo and
 * GuildNoticeBoardInfo embeds a whole GuildMemberInfo. Each field is located by its ProtoMember
 * number, so numbers must stay fixed once peers use them. Each type keeps unknown fields in its
 * extension object so they round-trip.
 */
using ProtoBuf;
namespace landario
{
    /// <summary>
    /// Three floats written under tags 1 to 3. A component that was not sent reads back as 0, so
    /// after decoding an omitted component and an explicit zero look the same.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"mVector")]
    public class mVector : IExtensible
    {
        [ProtoMember(1, Name = @"x")] public float x { get; set; }
        [ProtoMember(2, Name = @"y")] public float y { get; set; }
        [ProtoMember(3, Name = @"z")] public float z { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"PositionInfo")]
    public class PositionInfo : IExtensible
    {
        /// <summary>
        /// This is null after a read when the sender omitted it, so check it before touching x, y
        /// or z. A set fAngle does not imply that a position is present.
        /// </summary>
        [ProtoMember(1, Name = @"infoPosition")] public mVector infoPosition { get; set; }
        [ProtoMember(2, Name = @"fAngle")] public float fAngle { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Paired with CharDefaultInfo in ResGuildDungeonMemberInfo, where it supplies level and
    /// accumulated experience separately from the nLv that CharDefaultInfo also carries.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CharLvInfo")]
    public class CharLvInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nLv")] public uint nLv { get; set; }
        [ProtoMember(2, Name = @"nTotalExp")] public ulong nTotalExp { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A compact guild reference embedded in CharDefaultInfo and in ResGuildAddMember. It repeats
    /// the guild's identity and appearance from GuildInfo and adds a position type, which GuildInfo
    /// does not carry.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GuildSmallInfo")]
    public class GuildSmallInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        [ProtoMember(2, Name = @"strName")] public string strName { get; set; }
        /// <summary>
        /// An enum field, which protobuf-net writes as its integer value. Reordering or renumbering
        /// the GuildPositionType members changes what an existing number means to the peer.
        /// </summary>
        [ProtoMember(3, Name = @"ePositionType")] public GuildPositionType ePositionType { get; set; }
        [ProtoMember(4, Name = @"nEmblem")] public uint nEmblem { get; set; }
        [ProtoMember(5, Name = @"nBackground")] public uint nBackground { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // No caller reads a field of it (only the guild war list carries it).
    [global::System.Serializable, ProtoContract(Name = @"GuildSmallInfo2")]
    public class GuildSmallInfo2 : IExtensible
    {
        /// <summary>
        /// With no ProtoMember at all, every field of an incoming GuildSmallInfo2 is stored here,
        /// and serializing the object writes those fields back unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares property names with GuildInfo but not tag numbers (nEmblem is tag 3 here and tag 10
    /// there). Bytes of one type must therefore never be decoded as the other.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GuildLoginUserInfo")]
    public class GuildLoginUserInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        [ProtoMember(2, Name = @"strName")] public string strName { get; set; }
        [ProtoMember(3, Name = @"nEmblem")] public uint nEmblem { get; set; }
        [ProtoMember(4, Name = @"nBackground")] public uint nBackground { get; set; }
        [ProtoMember(5, Name = @"nTodaydonation")] public uint nTodaydonation { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The full guild record. ResGuildCreate returns it, the search and standby-join replies list
    /// it, and NotiGuildMyInfo carries it. Its 19 tags make it the largest field set among the
    /// guild types here.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GuildInfo")]
    public class GuildInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        [ProtoMember(2, Name = @"nSeedId")] public uint nSeedId { get; set; }
        [ProtoMember(3, Name = @"strName")] public string strName { get; set; }
        [ProtoMember(4, Name = @"strNotice")] public string strNotice { get; set; }
        [ProtoMember(5, Name = @"strMasterName")] public string strMasterName { get; set; }
        [ProtoMember(6, Name = @"strCreateDate")] public string strCreateDate { get; set; }
        [ProtoMember(7, Name = @"nLv")] public uint nLv { get; set; }
        [ProtoMember(8, Name = @"nExp")] public uint nExp { get; set; }
        [ProtoMember(9, Name = @"nGold")] public uint nGold { get; set; }
        [ProtoMember(10, Name = @"nEmblem")] public uint nEmblem { get; set; }
        [ProtoMember(11, Name = @"nBackGround")] public uint nBackGround { get; set; }
        [ProtoMember(12, Name = @"nMemberCount")] public uint nMemberCount { get; set; }
        [ProtoMember(13, Name = @"nRank")] public uint nRank { get; set; }
        [ProtoMember(14, Name = @"nWeekScore")] public uint nWeekScore { get; set; }
        /// <summary>
        /// nTotalScore is 64-bit here but 32-bit in GuildMemberInfo, so a guild total cannot be
        /// assigned to a member total without a narrowing cast.
        /// </summary>
        [ProtoMember(15, Name = @"nTotalScore")] public ulong nTotalScore { get; set; }
        [ProtoMember(16, Name = @"nYesterDayAttendance")] public uint nYesterDayAttendance { get; set; }
        /// <summary>
        /// eAcceptCase and nCheckLv form the guild's join setting. ReqGuildCreate sends the same
        /// pair and ResGuildJoinCheckUpdate returns it, each under its own tag numbers.
        /// </summary>
        [ProtoMember(17, Name = @"eAcceptCase")] public GuildAcceptCaseType eAcceptCase { get; set; }
        [ProtoMember(18, Name = @"nCheckLv")] public uint nCheckLv { get; set; }
        [ProtoMember(19, Name = @"nMemberOrderOutCount")] public uint nMemberOrderOutCount { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One member row. It carries both a 64-bit nCuid and a 32-bit nCid, and GuildNoticeBoardInfo
    /// embeds a whole instance to describe a notice's author.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GuildMemberInfo")]
    public class GuildMemberInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nGuildID")] public ulong nGuildID { get; set; }
        [ProtoMember(2, Name = @"nCuid")] public ulong nCuid { get; set; }
        [ProtoMember(3, Name = @"nCid")] public uint nCid { get; set; }
        [ProtoMember(4, Name = @"nLv")] public uint nLv { get; set; }
        [ProtoMember(5, Name = @"strMemberName")] public string strMemberName { get; set; }
        [ProtoMember(6, Name = @"ePosition")] public GuildPositionType ePosition { get; set; }
        [ProtoMember(7, Name = @"isConnecting")] public bool isConnecting { get; set; }
        /// <summary>
        /// Dates travel as strings, not timestamps, so parsing and time zone are left to whoever
        /// reads them. An absent date reads back as null.
        /// </summary>
        [ProtoMember(8, Name = @"strConnectedDate")] public string strConnectedDate { get; set; }
        [ProtoMember(9, Name = @"strJoinDate")] public string strJoinDate { get; set; }
        [ProtoMember(10, Name = @"nTodayDonation")] public uint nTodayDonation { get; set; }
        [ProtoMember(11, Name = @"nTotalScore")] public uint nTotalScore { get; set; }
        [ProtoMember(12, Name = @"nWeekScore")] public uint nWeekScore { get; set; }
        /// <summary>
        /// These flags read back as false when absent, which cannot be told apart from an explicit
        /// false.
        /// </summary>
        [ProtoMember(13, Name = @"isDonationRefresh")] public bool isDonationRefresh { get; set; }
        [ProtoMember(14, Name = @"isAttendance")] public bool isAttendance { get; set; }
        [ProtoMember(15, Name = @"isAlreadyAttendanceReward")] public bool isAlreadyAttendanceReward { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoContract(Name = @"GuildNoticeBoardInfo")]
    public class GuildNoticeBoardInfo : IExtensible
    {
        /// <summary>
        /// nCuid and stMemberInfo.nCuid both identify the author, and nothing here keeps them
        /// equal, so code reading one cannot assume the other matches.
        /// </summary>
        [ProtoMember(1, Name = @"nNoticeId")] public ulong nNoticeId { get; set; }
        [ProtoMember(2, Name = @"nGuildId")] public ulong nGuildId { get; set; }
        [ProtoMember(3, Name = @"nCuid")] public ulong nCuid { get; set; }
        [ProtoMember(4, Name = @"strNotice")] public string strNotice { get; set; }
        [ProtoMember(5, Name = @"strNoticeDate")] public string strNoticeDate { get; set; }
        [ProtoMember(6, Name = @"stMemberInfo")] public GuildMemberInfo stMemberInfo { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One damage row per character. totaldamage is 32-bit, so its range on the wire is 0 to
    /// 4,294,967,295.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GuildRaidDamageInfo")]
    public class GuildRaidDamageInfo : IExtensible
    {
        [ProtoMember(1, Name = @"cuid")] public uint cuid { get; set; }
        [ProtoMember(2, Name = @"totaldamage")] public uint totaldamage { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ranking row that carries the guild's name and appearance (Emblem, BackGround) alongside
    /// contentsid_i and clear_bi. Each row therefore stands alone, without a separate GuildInfo
    /// lookup.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GuildRaidRankingInfo")]
    public class GuildRaidRankingInfo : IExtensible
    {
        [ProtoMember(1, Name = @"guildid")] public uint guildid { get; set; }
        [ProtoMember(2, Name = @"strGuildName")] public string strGuildName { get; set; }
        [ProtoMember(3, Name = @"Emblem")] public uint Emblem { get; set; }
        [ProtoMember(4, Name = @"BackGround")] public uint BackGround { get; set; }
        [ProtoMember(5, Name = @"contentsid_i")] public uint contentsid_i { get; set; }
        [ProtoMember(6, Name = @"clear_bi")] public uint clear_bi { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Like GuildRaidDamageInfo, but keyed by cid and also carrying level and nickname, so a row is
    /// readable without a separate character lookup.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"WorldBossDamageInfo")]
    public class WorldBossDamageInfo : IExtensible
    {
        [ProtoMember(1, Name = @"cid")] public uint cid { get; set; }
        [ProtoMember(2, Name = @"lv")] public uint lv { get; set; }
        [ProtoMember(3, Name = @"nickName")] public string nickName { get; set; }
        [ProtoMember(4, Name = @"totaldamage")] public uint totaldamage { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three independent counters. A zero in any of them is also what an omitted field reads as.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"SingleStageInfo")]
    public class SingleStageInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nRemainTimeMSec")] public uint nRemainTimeMSec { get; set; }
        [ProtoMember(2, Name = @"nPayRemainCount")] public uint nPayRemainCount { get; set; }
        [ProtoMember(3, Name = @"nPayRemainTimeMSec")] public uint nPayRemainTimeMSec { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // No caller reads a field of it (ResSelectChar.infoDaily, NotiDailyInfo).
    [global::System.Serializable, ProtoContract(Name = @"DailyInfo")]
    public class DailyInfo : IExtensible
    {
        /// <summary>
        /// As with GuildSmallInfo2, every incoming field lands in the extension object and is
        /// written back on serialize.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Each instance describes one buff, identified by nStoreBuffId. Both a remaining count and a
    /// remaining time are sent, and nothing here says which of them limits the buff.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"StoreBuffUseInfo")]
    public class StoreBuffUseInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nStoreBuffId")] public uint nStoreBuffId { get; set; }
        [ProtoMember(2, Name = @"nUseRemainCount")] public uint nUseRemainCount { get; set; }
        [ProtoMember(3, Name = @"nUseRemainSec")] public uint nUseRemainSec { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A character summary used by ResGuildDungeonMemberInfo. It carries the guild twice, as the
    /// infoGuildSmall sub-message and as the bare nGuildid at tag 10, and nothing here keeps the
    /// two in step.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CharDefaultInfo")]
    public class CharDefaultInfo : IExtensible
    {
        [ProtoMember(1, Name = @"nCuid")] public ulong nCuid { get; set; }
        [ProtoMember(2, Name = @"nCid")] public uint nCid { get; set; }
        [ProtoMember(3, Name = @"strNick")] public string strNick { get; set; }
        [ProtoMember(4, Name = @"nLv")] public uint nLv { get; set; }
        [ProtoMember(5, Name = @"strCreateDate")] public string strCreateDate { get; set; }
        /// <summary>
        /// This is null after a read when omitted, so check it before reading its fields.
        /// </summary>
        [ProtoMember(6, Name = @"infoGuildSmall")] public GuildSmallInfo infoGuildSmall { get; set; }
        [ProtoMember(7, Name = @"nEquipCostumeId")] public uint nEquipCostumeId { get; set; }
        [ProtoMember(8, Name = @"nWeaponId")] public uint nWeaponId { get; set; }
        [ProtoMember(9, Name = @"nWeaponEnchantCount")] public uint nWeaponEnchantCount { get; set; }
        [ProtoMember(10, Name = @"nGuildid")] public ulong nGuildid { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
