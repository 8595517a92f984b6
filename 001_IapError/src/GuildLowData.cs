/*
 * Holds the guild reference tables in memory and fills them from one of two sources. LoadLowData
 * fills nine tables in turn. For each one it either parses a JSON file row by row into new row
 * objects or, when GameDefine.LowDataBinaryLoad is set, replaces the collection with what
 * JsonLoader returns from a matching binary file. LowDataConverter writes the current collections
 * back out under those same binary file names, so it only has content to write after a load has
 * filled them, and it reports the names it wrote through a callback. In every row class one plain
 * field serves as the key and the strings are plain public fields; the other values sit behind
 * properties that send each write through an EncryptHelper SSecure method and each read through
 * the matching GSecure method.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Callers read the nine public collections directly, and nothing stops a read before LoadLowData
/// has run, when every collection is still empty.
/// </summary>
public class GuildLowData
{
    #region Json_Class
    /// <summary>
    /// One row of the guild configuration table. gfoundNeedlevel is a plain field; each other value
    /// is kept in a private backing field that is only meant to be touched through its property,
    /// because the getter hands the stored value to GSecure and expects it to be whatever SSecure
    /// produced on the way in.
    /// </summary>
    [Serializable]
    public class ConfigInfo
    {
        public short gfoundNeedlevel;
        /// <summary>
        /// Backing field for GuildNameLimit: holds the result of SSecureBYTE, not the value the
        /// caller assigned.
        /// </summary>
        private byte _GuildNameLimit;
        /// <summary>
        /// Worked path: setting GuildNameLimit to 12 stores SSecureBYTE(12) in the backing field,
        /// and a later read returns GSecureBYTE of that stored byte. Every wrapped property in this
        /// file has the same set/get shape and uses the helper pair that matches its type.
        /// </summary>
        public byte GuildNameLimit
        {
            get { return EncryptHelper.GSecureBYTE(_GuildNameLimit); }
            set { _GuildNameLimit = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _gfoundNeedgold;
        /// <summary>
        /// The UINT helpers take and return uint, so the whole 0 to 4294967295 range can pass
        /// through; the loader fills this with UInt32.Parse.
        /// </summary>
        public uint gfoundNeedgold
        {
            get { return EncryptHelper.GSecureUINT(_gfoundNeedgold); }
            set { _gfoundNeedgold = EncryptHelper.SSecureUINT(value); }
        }
        private uint _gfoundConditionlevelunit;
        public uint gfoundConditionlevelunit
        {
            get { return EncryptHelper.GSecureUINT(_gfoundConditionlevelunit); }
            set { _gfoundConditionlevelunit = EncryptHelper.SSecureUINT(value); }
        }
        private uint _gjoinlimit;
        public uint gjoinlimit
        {
            get { return EncryptHelper.GSecureUINT(_gjoinlimit); }
            set { _gjoinlimit = EncryptHelper.SSecureUINT(value); }
        }
        private short _gmaxmember;
        /// <summary>
        /// gmaxmember uses the SHORT helpers, so it can hold -32768 to 32767, and the loader reads
        /// it with Int16.Parse from a column ending in _s.
        /// </summary>
        public short gmaxmember
        {
            get { return EncryptHelper.GSecureSHORT(_gmaxmember); }
            set { _gmaxmember = EncryptHelper.SSecureSHORT(value); }
        }
        private uint _gdonationMaxgold;
        public uint gdonationMaxgold
        {
            get { return EncryptHelper.GSecureUINT(_gdonationMaxgold); }
            set { _gdonationMaxgold = EncryptHelper.SSecureUINT(value); }
        }
        private uint _gdonationexp;
        public uint gdonationexp
        {
            get { return EncryptHelper.GSecureUINT(_gdonationexp); }
            set { _gdonationexp = EncryptHelper.SSecureUINT(value); }
        }
        private uint _GuildDonationGmoney;
        public uint GuildDonationGmoney
        {
            get { return EncryptHelper.GSecureUINT(_GuildDonationGmoney); }
            set { _GuildDonationGmoney = EncryptHelper.SSecureUINT(value); }
        }
        private short _GuildDonationAddcount;
        /// <summary>
        /// Signed short like gmaxmember, while the cost that sits beside it in
        /// GuildDonationAddcostvalue is a uint.
        /// </summary>
        public short GuildDonationAddcount
        {
            get { return EncryptHelper.GSecureSHORT(_GuildDonationAddcount); }
            set { _GuildDonationAddcount = EncryptHelper.SSecureSHORT(value); }
        }
        private uint _GuildDonationAddcostvalue;
        public uint GuildDonationAddcostvalue
        {
            get { return EncryptHelper.GSecureUINT(_GuildDonationAddcostvalue); }
            set { _GuildDonationAddcostvalue = EncryptHelper.SSecureUINT(value); }
        }
        private short _GuildJoiningNeedlevel;
        /// <summary>
        /// Uses the SHORT helpers, so it has the same signed 16-bit range as the plain
        /// gfoundNeedlevel field.
        /// </summary>
        public short GuildJoiningNeedlevel
        {
            get { return EncryptHelper.GSecureSHORT(_GuildJoiningNeedlevel); }
            set { _GuildJoiningNeedlevel = EncryptHelper.SSecureSHORT(value); }
        }
        private uint _GuildWeeklypointAttendance;
        public uint GuildWeeklypointAttendance
        {
            get { return EncryptHelper.GSecureUINT(_GuildWeeklypointAttendance); }
            set { _GuildWeeklypointAttendance = EncryptHelper.SSecureUINT(value); }
        }
        private uint _GuildWeeklypointDonation;
        public uint GuildWeeklypointDonation
        {
            get { return EncryptHelper.GSecureUINT(_GuildWeeklypointDonation); }
            set { _GuildWeeklypointDonation = EncryptHelper.SSecureUINT(value); }
        }
        private uint _GuildWeeklypointBuffbuy;
        public uint GuildWeeklypointBuffbuy
        {
            get { return EncryptHelper.GSecureUINT(_GuildWeeklypointBuffbuy); }
            set { _GuildWeeklypointBuffbuy = EncryptHelper.SSecureUINT(value); }
        }
    }
    /// <summary>
    /// One row of the attendance reward table. AttendanceInfoDic stores it keyed by its plain
    /// gattendanceDay byte, so it can hold at most 256 distinct days, 0 to 255.
    /// </summary>
    [Serializable]
    public class AttendanceInfo
    {
        public byte gattendanceDay;
        private byte _itemType;
        /// <summary>
        /// itemType and itemGroup also appear in AchievementsubInfo with the same byte types; each
        /// class has its own backing fields.
        /// </summary>
        public byte itemType
        {
            get { return EncryptHelper.GSecureBYTE(_itemType); }
            set { _itemType = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _itemGroup;
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _gattendanceReward;
        public uint gattendanceReward
        {
            get { return EncryptHelper.GSecureUINT(_gattendanceReward); }
            set { _gattendanceReward = EncryptHelper.SSecureUINT(value); }
        }
        private short _grewardcount;
        /// <summary>
        /// A signed short count, unlike the uint reward and experience values around it.
        /// </summary>
        public short grewardcount
        {
            get { return EncryptHelper.GSecureSHORT(_grewardcount); }
            set { _grewardcount = EncryptHelper.SSecureSHORT(value); }
        }
        private uint _grewardGExp;
        public uint grewardGExp
        {
            get { return EncryptHelper.GSecureUINT(_grewardGExp); }
            set { _grewardGExp = EncryptHelper.SSecureUINT(value); }
        }
        private byte _grewardarray;
        public byte grewardarray
        {
            get { return EncryptHelper.GSecureBYTE(_grewardarray); }
            set { _grewardarray = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _grewardName;
        public uint grewardName
        {
            get { return EncryptHelper.GSecureUINT(_grewardName); }
            set { _grewardName = EncryptHelper.SSecureUINT(value); }
        }
    }
    /// <summary>
    /// One row of the guild level table. LevelInfoDic stores it keyed by the plain glevel byte, so
    /// a second row with the same level cannot be added.
    /// </summary>
    [Serializable]
    public class LevelInfo
    {
        public byte glevel;
        private uint _gexp;
        public uint gexp
        {
            get { return EncryptHelper.GSecureUINT(_gexp); }
            set { _gexp = EncryptHelper.SSecureUINT(value); }
        }
        private byte _gacceptachievementCount;
        public byte gacceptachievementCount
        {
            get { return EncryptHelper.GSecureBYTE(_gacceptachievementCount); }
            set { _gacceptachievementCount = EncryptHelper.SSecureBYTE(value); }
        }
    }
    /// <summary>
    /// One row of the emblem table, keyed by giconIdx. giconName is a plain string copied from the
    /// JSON cell without any parsing.
    /// </summary>
    [Serializable]
    public class EmblemInfo
    {
        public uint giconIdx;
        private byte _giconType;
        public byte giconType
        {
            get { return EncryptHelper.GSecureBYTE(_giconType); }
            set { _giconType = EncryptHelper.SSecureBYTE(value); }
        }
        public string giconName;

        private byte _giconneedLevel;
        /// <summary>
        /// Byte-typed level threshold, so it is limited to 0 to 255, whereas guild config levels
        /// use short.
        /// </summary>
        public byte giconneedLevel
        {
            get { return EncryptHelper.GSecureBYTE(_giconneedLevel); }
            set { _giconneedLevel = EncryptHelper.SSecureBYTE(value); }
        }
    }
    /// <summary>
    /// One row of the position table: a plain uint key gpositonIdx and seventeen wrapped byte
    /// values. The JSON column names repeat these property spellings with a type suffix, so
    /// renaming a property here does not rename the column the loader reads.
    /// </summary>
    [Serializable]
    public class PositionInfo
    {
        public uint gpositonIdx;
        private byte _gpositonType;
        public byte gpositonType
        {
            get { return EncryptHelper.GSecureBYTE(_gpositonType); }
            set { _gpositonType = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _glevelup;
        public byte glevelup
        {
            get { return EncryptHelper.GSecureBYTE(_glevelup); }
            set { _glevelup = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gAttendance;
        public byte gAttendance
        {
            get { return EncryptHelper.GSecureBYTE(_gAttendance); }
            set { _gAttendance = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gDonation;
        public byte gDonation
        {
            get { return EncryptHelper.GSecureBYTE(_gDonation); }
            set { _gDonation = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _giconset;
        public byte giconset
        {
            get { return EncryptHelper.GSecureBYTE(_giconset); }
            set { _giconset = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gbuffBuy;
        public byte gbuffBuy
        {
            get { return EncryptHelper.GSecureBYTE(_gbuffBuy); }
            set { _gbuffBuy = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gbuffLevelup;
        public byte gbuffLevelup
        {
            get { return EncryptHelper.GSecureBYTE(_gbuffLevelup); }
            set { _gbuffLevelup = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gAchivement;
        public byte gAchivement
        {
            get { return EncryptHelper.GSecureBYTE(_gAchivement); }
            set { _gAchivement = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gShop;
        public byte gShop
        {
            get { return EncryptHelper.GSecureBYTE(_gShop); }
            set { _gShop = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gNotice;
        public byte gNotice
        {
            get { return EncryptHelper.GSecureBYTE(_gNotice); }
            set { _gNotice = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gBoardreading;
        public byte gBoardreading
        {
            get { return EncryptHelper.GSecureBYTE(_gBoardreading); }
            set { _gBoardreading = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gBoardwriting;
        public byte gBoardwriting
        {
            get { return EncryptHelper.GSecureBYTE(_gBoardwriting); }
            set { _gBoardwriting = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gJoing;
        public byte gJoing
        {
            get { return EncryptHelper.GSecureBYTE(_gJoing); }
            set { _gJoing = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gJoingoption;
        public byte gJoingoption
        {
            get { return EncryptHelper.GSecureBYTE(_gJoingoption); }
            set { _gJoingoption = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gpositionChage;
        public byte gpositionChage
        {
            get { return EncryptHelper.GSecureBYTE(_gpositionChage); }
            set { _gpositionChage = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gpositionchagValue;
        /// <summary>
        /// Read from column gpositionchagValue_b. Its spelling differs from gpositionChage on the
        /// line above only in letter case and the Value suffix.
        /// </summary>
        public byte gpositionchagValue
        {
            get { return EncryptHelper.GSecureBYTE(_gpositionchagValue); }
            set { _gpositionchagValue = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gDeport;
        public byte gDeport
        {
            get { return EncryptHelper.GSecureBYTE(_gDeport); }
            set { _gDeport = EncryptHelper.SSecureBYTE(value); }
        }
    }
    /// <summary>
    /// One row of the buff table. BuffInfoList is a plain list, so rows that share a gskillIdx or
    /// any other value are all kept, and a lookup has to scan the list.
    /// </summary>
    [Serializable]
    public class BuffInfo
    {
        public uint gskillIdx;
        private byte _gclass;
        public byte gclass
        {
            get { return EncryptHelper.GSecureBYTE(_gclass); }
            set { _gclass = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _gbuffLevel;
        public byte gbuffLevel
        {
            get { return EncryptHelper.GSecureBYTE(_gbuffLevel); }
            set { _gbuffLevel = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _gcallBuffIdx;
        public uint gcallBuffIdx
        {
            get { return EncryptHelper.GSecureUINT(_gcallBuffIdx); }
            set { _gcallBuffIdx = EncryptHelper.SSecureUINT(value); }
        }
        private uint _buffName;
        public uint buffName
        {
            get { return EncryptHelper.GSecureUINT(_buffName); }
            set { _buffName = EncryptHelper.SSecureUINT(value); }
        }
        /// <summary>
        /// gbuffBicon is a plain string filled from the JSON cell's str value and is not wrapped by
        /// any helper.
        /// </summary>
        public string gbuffBicon;
        private uint _gbuffupCostLinkvalue;
        public uint gbuffupCostLinkvalue
        {
            get { return EncryptHelper.GSecureUINT(_gbuffupCostLinkvalue); }
            set { _gbuffupCostLinkvalue = EncryptHelper.SSecureUINT(value); }
        }
        private uint _gbuffbuyCostLtype;
        public uint gbuffbuyCostLtype
        {
            get { return EncryptHelper.GSecureUINT(_gbuffbuyCostLtype); }
            set { _gbuffbuyCostLtype = EncryptHelper.SSecureUINT(value); }
        }
        private uint _gbuffbuyCostvaluecount;
        public uint gbuffbuyCostvaluecount
        {
            get { return EncryptHelper.GSecureUINT(_gbuffbuyCostvaluecount); }
            set { _gbuffbuyCostvaluecount = EncryptHelper.SSecureUINT(value); }
        }
        private byte _gbuffOpneLevel;
        public byte gbuffOpneLevel
        {
            get { return EncryptHelper.GSecureBYTE(_gbuffOpneLevel); }
            set { _gbuffOpneLevel = EncryptHelper.SSecureBYTE(value); }
        }
    }
    /// <summary>
    /// One row of the achievement table, keyed by achievementIdx in AchievementInfoDic.
    /// </summary>
    [Serializable]
    public class AchievementInfo
    {
        public uint achievementIdx;
        private uint _achievementDice;
        public uint achievementDice
        {
            get { return EncryptHelper.GSecureUINT(_achievementDice); }
            set { _achievementDice = EncryptHelper.SSecureUINT(value); }
        }
        /// <summary>
        /// acceptLevel holds a JsonCustomData built from the raw text of its cell, so its inner
        /// structure is decided by that class and not by this loader.
        /// </summary>
        public JsonCustomData acceptLevel;
        private ushort _flagType;
        /// <summary>
        /// The only ushort property in the file. It uses the USHORT helpers and is parsed with
        /// UInt16.Parse from a column ending in _us.
        /// </summary>
        public ushort flagType
        {
            get { return EncryptHelper.GSecureUSHORT(_flagType); }
            set { _flagType = EncryptHelper.SSecureUSHORT(value); }
        }
        private uint _flagValue01;
        public uint flagValue01
        {
            get { return EncryptHelper.GSecureUINT(_flagValue01); }
            set { _flagValue01 = EncryptHelper.SSecureUINT(value); }
        }
        private uint _achievementname;
        public uint achievementname
        {
            get { return EncryptHelper.GSecureUINT(_achievementname); }
            set { _achievementname = EncryptHelper.SSecureUINT(value); }
        }
        public string achievementicon;
    }
    /// <summary>
    /// One row of the achievement sub table, stored in a list with no key, so achievementsubIdx
    /// values are not checked for uniqueness.
    /// </summary>
    [Serializable]
    public class AchievementsubInfo
    {
        public uint achievementsubIdx;
        private byte _achievementLevel;
        public byte achievementLevel
        {
            get { return EncryptHelper.GSecureBYTE(_achievementLevel); }
            set { _achievementLevel = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _achievementLastCheck;
        public byte achievementLastCheck
        {
            get { return EncryptHelper.GSecureBYTE(_achievementLastCheck); }
            set { _achievementLastCheck = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _achievementCount;
        public uint achievementCount
        {
            get { return EncryptHelper.GSecureUINT(_achievementCount); }
            set { _achievementCount = EncryptHelper.SSecureUINT(value); }
        }
        private byte _itemType;
        public byte itemType
        {
            get { return EncryptHelper.GSecureBYTE(_itemType); }
            set { _itemType = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _itemGroup;
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _achievementReward;
        public uint achievementReward
        {
            get { return EncryptHelper.GSecureUINT(_achievementReward); }
            set { _achievementReward = EncryptHelper.SSecureUINT(value); }
        }
        private uint _rewardCount;
        public uint rewardCount
        {
            get { return EncryptHelper.GSecureUINT(_rewardCount); }
            set { _rewardCount = EncryptHelper.SSecureUINT(value); }
        }
        private uint _achievementGexp;
        public uint achievementGexp
        {
            get { return EncryptHelper.GSecureUINT(_achievementGexp); }
            set { _achievementGexp = EncryptHelper.SSecureUINT(value); }
        }
    }
    /// <summary>
    /// One row of the history table, keyed by ghistoryIdx in HistoryInfoDic.
    /// </summary>
    [Serializable]
    public class HistoryInfo
    {
        public uint ghistoryIdx;
        private byte _ghistoryType;
        public byte ghistoryType
        {
            get { return EncryptHelper.GSecureBYTE(_ghistoryType); }
            set { _ghistoryType = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _ghistoryName;
        public uint ghistoryName
        {
            get { return EncryptHelper.GSecureUINT(_ghistoryName); }
            set { _ghistoryName = EncryptHelper.SSecureUINT(value); }
        }
    }
    #endregion
    /// <summary>
    /// On the JSON path rows are appended here in file order, so index 0 is the first row of the
    /// file. The binary path assigns a new list in its place.
    /// </summary>
    public List<ConfigInfo> ConfigInfoList = new List<ConfigInfo>();
    /// <summary>
    /// The dictionaries are keyed by each row's plain key field: byte for attendance days and guild
    /// levels, uint for the other tables.
    /// </summary>
    public Dictionary<byte, AttendanceInfo> AttendanceInfoDic = new Dictionary<byte, AttendanceInfo>();
    public Dictionary<byte, LevelInfo> LevelInfoDic = new Dictionary<byte, LevelInfo>();
    public Dictionary<uint, EmblemInfo> EmblemInfoDic = new Dictionary<uint, EmblemInfo>();
    public Dictionary<uint, PositionInfo> PositionInfoDic = new Dictionary<uint, PositionInfo>();
    /// <summary>
    /// Buff and achievement sub rows stay in lists because their loops add without a key; order
    /// follows the source file or the binary data.
    /// </summary>
    public List<BuffInfo> BuffInfoList = new List<BuffInfo>();
    public Dictionary<uint, AchievementInfo> AchievementInfoDic = new Dictionary<uint, AchievementInfo>();
    public List<AchievementsubInfo> AchievementsubInfoList = new List<AchievementsubInfo>();
    public Dictionary<uint, HistoryInfo> HistoryInfoDic = new Dictionary<uint, HistoryInfo>();

    /// <summary>
    /// Runs the same two-way branch for nine tables in a fixed order. The JSON path adds into the
    /// collections already present, so a second JSON load doubles the list rows and throws
    /// ArgumentException from Dictionary.Add on the first repeated key. The binary path assigns a
    /// new collection, which drops earlier contents and leaves any reference a caller kept pointing
    /// at the old object. An exception in any table stops the method, and every later table stays
    /// as it was.
    /// </summary>
    public void LoadLowData()
    {
        // A false flag selects the text path, which builds every row by hand from the JSON cells.
        if (!GameDefine.LowDataBinaryLoad)
            {
             // The loaded JSON is treated as an array: Json.list.Count gives the row count and
             // Json[i] the row object. Each numeric cell goes through ToString and then the Parse
             // matching its column suffix (_s Int16, _ui UInt32, _b Byte). Text that does not fit,
             // such as "70000" in an _s column, throws OverflowException, and non-numeric text
             // throws FormatException.
             JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Config.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        ConfigInfo tInfo = new ConfigInfo();
        // gfoundNeedlevel is the one config value assigned directly, with no SSecure step, because
        // it is a plain field.
        tInfo.gfoundNeedlevel = Int16.Parse(Json[i]["gfoundNeedlevel_s"].ToString());
        tInfo.gfoundNeedgold = UInt32.Parse(Json[i]["gfoundNeedgold_ui"].ToString());
        tInfo.gfoundConditionlevelunit = UInt32.Parse(Json[i]["gfoundConditionlevelunit_ui"].ToString());
        tInfo.gjoinlimit = UInt32.Parse(Json[i]["gjoinlimit_ui"].ToString());
        tInfo.gmaxmember = Int16.Parse(Json[i]["gmaxmember_s"].ToString());
        tInfo.gdonationMaxgold = UInt32.Parse(Json[i]["gdonationMaxgold_ui"].ToString());
        tInfo.gdonationexp = UInt32.Parse(Json[i]["gdonationexp_ui"].ToString());
        tInfo.GuildDonationGmoney = UInt32.Parse(Json[i]["GuildDonationGmoney_ui"].ToString());
        tInfo.GuildDonationAddcount = Int16.Parse(Json[i]["GuildDonationAddcount_s"].ToString());
        tInfo.GuildDonationAddcostvalue = UInt32.Parse(Json[i]["GuildDonationAddcostvalue_ui"].ToString());
        tInfo.GuildJoiningNeedlevel = Int16.Parse(Json[i]["GuildJoiningNeedlevel_s"].ToString());
        tInfo.GuildWeeklypointAttendance = UInt32.Parse(Json[i]["GuildWeeklypointAttendance_ui"].ToString());
        tInfo.GuildWeeklypointDonation = UInt32.Parse(Json[i]["GuildWeeklypointDonation_ui"].ToString());
        tInfo.GuildWeeklypointBuffbuy = UInt32.Parse(Json[i]["GuildWeeklypointBuffbuy_ui"].ToString());
        // GuildNameLimit is assigned last even though it is declared first; each property is
        // independent, so the order of assignments within a row does not change the result.
        tInfo.GuildNameLimit = Byte.Parse(Json[i]["GuildNameLimit_b"].ToString
()); ;
        // Every config row is appended; the code reads no row count limit, so a file with several
        // rows produces several entries.
        ConfigInfoList.Add(tInfo);
    }
            }
        else
        {
            // The generic type List<GuildLowData.ConfigInfo> and the file name must match the
            // BinarySaveTableData call in LowDataConverter, because that call writes this file.
            ConfigInfoList =  Singleton<JsonLoader>.instance.BinaryLoadTableData<List<GuildLowData.ConfigInfo>>("Guild_Config_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Attendance.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        AttendanceInfo tInfo = new AttendanceInfo();
        // The day is parsed as a byte and used as the dictionary key, so "300" throws
        // OverflowException before any add happens.
        tInfo.gattendanceDay = Byte.Parse(Json[i]["gattendanceDay_b"].ToString());
        tInfo.itemType = Byte.Parse(Json[i]["itemType_b"].ToString());
        tInfo.itemGroup = Byte.Parse(Json[i]["itemGroup_b"].ToString());
        tInfo.gattendanceReward = UInt32.Parse(Json[i]["gattendanceReward_ui"].ToString());
        tInfo.grewardcount = Int16.Parse(Json[i]["grewardcount_s"].ToString());
        tInfo.grewardGExp = UInt32.Parse(Json[i]["grewardGExp_ui"].ToString());
        tInfo.grewardarray = Byte.Parse(Json[i]["grewardarray_b"].ToString());
        tInfo.grewardName = UInt32.Parse(Json[i]["grewardName_ui"].ToString());
        // Example: two rows with gattendanceDay_b of "1" leave the first row in the dictionary and
        // throw ArgumentException on the second, and the level, emblem and later tables are not
        // loaded.
        AttendanceInfoDic.Add(tInfo.gattendanceDay, tInfo);
    }
            }
        else
        {
            // The binary path replaces AttendanceInfoDic as a whole, so rows added earlier on this
            // instance are discarded rather than merged.
            AttendanceInfoDic =  Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, GuildLowData.AttendanceInfo>>("Guild_Attendance_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Level.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        LevelInfo tInfo = new LevelInfo();
        // glevel is the key and is stored plain, and its Byte.Parse bounds the table to levels 0
        // to 255.
        tInfo.glevel = Byte.Parse(Json[i]["glevel_b"].ToString());
        tInfo.gexp = UInt32.Parse(Json[i]["gexp_ui"].ToString());
        tInfo.gacceptachievementCount = Byte.Parse(Json[i]["gacceptachievementCount_b"].ToString());
        // A repeated glevel throws here in the same way as a repeated attendance day.
        LevelInfoDic.Add(tInfo.glevel, tInfo);
    }
            }
        else
        {
            LevelInfoDic =  Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, GuildLowData.LevelInfo>>("Guild_Level_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Emblem.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        EmblemInfo tInfo = new EmblemInfo();
        // The uint key is parsed first so it can be used in the Add call after the row is filled.
        tInfo.giconIdx = UInt32.Parse(Json[i]["giconIdx_ui"].ToString());
        tInfo.giconType = Byte.Parse(Json[i]["giconType_b"].ToString());
        // String columns end in _c and are read from the node's str value, not through ToString
        // and Parse, so no number conversion happens.
        tInfo.giconName = (Json[i]["giconName_c"].str);
        tInfo.giconneedLevel = Byte.Parse(Json[i]["giconneedLevel_b"].ToString());
        // Emblem rows share one key space; two rows with the same giconIdx cannot both be loaded.
        EmblemInfoDic.Add(tInfo.giconIdx, tInfo);
    }
            }
        else
        {
            EmblemInfoDic =  Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, GuildLowData.EmblemInfo>>("Guild_Emblem_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Position.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        PositionInfo tInfo = new PositionInfo();
        // The position key is parsed as uint. Each of the seventeen columns that follow is a byte
        // column and throws OverflowException above 255.
        tInfo.gpositonIdx = UInt32.Parse(Json[i]["gpositonIdx_ui"].ToString());
        tInfo.gpositonType = Byte.Parse(Json[i]["gpositonType_b"].ToString());
        tInfo.glevelup = Byte.Parse(Json[i]["glevelup_b"].ToString());
        tInfo.gAttendance = Byte.Parse(Json[i]["gAttendance_b"].ToString());
        tInfo.gDonation = Byte.Parse(Json[i]["gDonation_b"].ToString());
        tInfo.giconset = Byte.Parse(Json[i]["giconset_b"].ToString());
        tInfo.gbuffBuy = Byte.Parse(Json[i]["gbuffBuy_b"].ToString());
        tInfo.gbuffLevelup = Byte.Parse(Json[i]["gbuffLevelup_b"].ToString());
        tInfo.gAchivement = Byte.Parse(Json[i]["gAchivement_b"].ToString());
        tInfo.gShop = Byte.Parse(Json[i]["gShop_b"].ToString());
        tInfo.gNotice = Byte.Parse(Json[i]["gNotice_b"].ToString());
        tInfo.gBoardreading = Byte.Parse(Json[i]["gBoardreading_b"].ToString());
        tInfo.gBoardwriting = Byte.Parse(Json[i]["gBoardwriting_b"].ToString());
        tInfo.gJoing = Byte.Parse(Json[i]["gJoing_b"].ToString());
        tInfo.gJoingoption = Byte.Parse(Json[i]["gJoingoption_b"].ToString());
        tInfo.gpositionChage = Byte.Parse(Json[i]["gpositionChage_b"].ToString());
        tInfo.gpositionchagValue = Byte.Parse(Json[i]["gpositionchagValue_b"].ToString());
        tInfo.gDeport = Byte.Parse(Json[i]["gDeport_b"].ToString());
        // Keyed by gpositonIdx; a duplicate index throws ArgumentException and stops the load
        // before the buff table.
        PositionInfoDic.Add(tInfo.gpositonIdx, tInfo);
    }
            }
        else
        {
            PositionInfoDic =  Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, GuildLowData.PositionInfo>>("Guild_Position_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Buff.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        BuffInfo tInfo = new BuffInfo();
        // gskillIdx is a plain field, and the list below does not check it for repeats.
        tInfo.gskillIdx = UInt32.Parse(Json[i]["gskillIdx_ui"].ToString());
        tInfo.gclass = Byte.Parse(Json[i]["gclass_b"].ToString());
        tInfo.gbuffLevel = Byte.Parse(Json[i]["gbuffLevel_b"].ToString());
        tInfo.gcallBuffIdx = UInt32.Parse(Json[i]["gcallBuffIdx_ui"].ToString());
        tInfo.buffName = UInt32.Parse(Json[i]["buffName_ui"].ToString());
        // The icon is taken as text through str, like giconName.
        tInfo.gbuffBicon = (Json[i]["gbuffBicon_c"].str);
        tInfo.gbuffupCostLinkvalue = UInt32.Parse(Json[i]["gbuffupCostLinkvalue_ui"].ToString());
        tInfo.gbuffbuyCostLtype = UInt32.Parse(Json[i]["gbuffbuyCostLtype_ui"].ToString());
        tInfo.gbuffbuyCostvaluecount = UInt32.Parse(Json[i]["gbuffbuyCostvaluecount_ui"].ToString());
        tInfo.gbuffOpneLevel = Byte.Parse(Json[i]["gbuffOpneLevel_b"].ToString());
        // List.Add never rejects a row, so this table cannot fail on duplicates, only on parse
        // errors.
        BuffInfoList.Add(tInfo);
    }
            }
        else
        {
            // Replaces BuffInfoList with the deserialized list, whose order is whatever the binary
            // file holds.
            BuffInfoList =  Singleton<JsonLoader>.instance.BinaryLoadTableData<List<GuildLowData.BuffInfo>>("Guild_Buff_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Achievement.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        AchievementInfo tInfo = new AchievementInfo();
        tInfo.achievementIdx = UInt32.Parse(Json[i]["achievementIdx_ui"].ToString());
        // achievementDice is parsed as uint like the other _ui columns; it is only stored here,
        // not used in any calculation in this file.
        tInfo.achievementDice = UInt32.Parse(Json[i]["achievementDice_ui"].ToString());
        // The _j suffix marks a column whose whole text is passed to JsonCustomData instead of
        // being parsed into a number here.
        tInfo.acceptLevel = new JsonCustomData(Json[i]["acceptLevel_j"].ToString());
        // The _us suffix pairs with UInt16.Parse, giving a range of 0 to 65535 for flagType.
        tInfo.flagType = UInt16.Parse(Json[i]["flagType_us"].ToString());
        tInfo.flagValue01 = UInt32.Parse(Json[i]["flagValue01_ui"].ToString());
        tInfo.achievementname = UInt32.Parse(Json[i]["achievementname_ui"].ToString());
        tInfo.achievementicon = (Json[i]["achievementicon_c"].str);
        // Keyed by achievementIdx, so each achievement index can appear only once.
        AchievementInfoDic.Add(tInfo.achievementIdx, tInfo);
    }
            }
        else
        {
            // The type argument here must match the Dictionary<uint, AchievementInfo> saved by
            // LowDataConverter.
            AchievementInfoDic =  Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, GuildLowData.AchievementInfo>>("Guild_Achievement_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_Achievementsub.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        AchievementsubInfo tInfo = new AchievementsubInfo();
        // The sub index is stored, but because rows go into a list it is never checked for
        // uniqueness.
        tInfo.achievementsubIdx = UInt32.Parse(Json[i]["achievementsubIdx_ui"].ToString());
        tInfo.achievementLevel = Byte.Parse(Json[i]["achievementLevel_b"].ToString());
        tInfo.achievementLastCheck = Byte.Parse(Json[i]["achievementLastCheck_b"].ToString());
        tInfo.achievementCount = UInt32.Parse(Json[i]["achievementCount_ui"].ToString());
        tInfo.itemType = Byte.Parse(Json[i]["itemType_b"].ToString());
        tInfo.itemGroup = Byte.Parse(Json[i]["itemGroup_b"].ToString());
        tInfo.achievementReward = UInt32.Parse(Json[i]["achievementReward_ui"].ToString());
        tInfo.rewardCount = UInt32.Parse(Json[i]["rewardCount_ui"].ToString());
        tInfo.achievementGexp = UInt32.Parse(Json[i]["achievementGexp_ui"].ToString());
        // Rows keep file order; that order is what BinarySaveTableData later writes.
        AchievementsubInfoList.Add(tInfo);
    }
            }
        else
        {
            // The binary path for sub rows replaces the list, as with the other list tables.
            AchievementsubInfoList =  Singleton<JsonLoader>.instance.BinaryLoadTableData<List<GuildLowData.AchievementsubInfo>>("Guild_Achievementsub_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad)
        {
            // History is the last table loaded, so an exception in any earlier table leaves
            // HistoryInfoDic unfilled.
            JSONObject Json = Singleton<JsonLoader>.instance.LoadJsonFile("Guild_History.json");
    for (int i = 0; i < Json.list.Count; i++)
    {
        HistoryInfo tInfo = new HistoryInfo();
        tInfo.ghistoryIdx = UInt32.Parse(Json[i]["ghistoryIdx_ui"].ToString());
        tInfo.ghistoryType = Byte.Parse(Json[i]["ghistoryType_b"].ToString());
        tInfo.ghistoryName = UInt32.Parse(Json[i]["ghistoryName_ui"].ToString());
        // Keyed by ghistoryIdx; a repeated index throws ArgumentException.
        HistoryInfoDic.Add(tInfo.ghistoryIdx, tInfo);
    }
            }
        else
        {
            // The last binary load. After this line all nine collections come from binary files.
            HistoryInfoDic =  Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, GuildLowData.HistoryInfo>>("Guild_History_Binary.json");
        }

    }

    /// <summary>
    /// Writes each collection in its current state through BinarySaveTableData, in the same table
    /// order LoadLowData uses, then passes the list of written file names to CB. Each file name and
    /// generic type here pairs one for one with a BinaryLoadTableData call in LoadLowData; changing
    /// either side alone makes the binary load read a different file or expect a different type.
    /// Running it before any load writes empty collections.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        // NameStr is reused for every table, so each file name is written once and both recorded
        // and saved from the same variable.
        string NameStr;
        List<string> FileNameList = new List<string>();
        // Each name is added to FileNameList before its save call, so if a save throws, the list
        // already contains a name whose file may not have been written, and CB is never reached.
        NameStr = "Guild_Config_Binary.json";
        FileNameList.Add(NameStr);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<GuildLowData.ConfigInfo>>(NameStr,ConfigInfoList);
        NameStr = "Guild_Attendance_Binary.json";
        FileNameList.Add(NameStr);
        // Attendance is saved as Dictionary<byte, AttendanceInfo>, the same type the binary load
        // requests.
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, GuildLowData.AttendanceInfo>>(NameStr,AttendanceInfoDic);
        NameStr = "Guild_Level_Binary.json";
        FileNameList.Add(NameStr);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, GuildLowData.LevelInfo>>(NameStr,LevelInfoDic);
        NameStr = "Guild_Emblem_Binary.json";
        FileNameList.Add(NameStr);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, GuildLowData.EmblemInfo>>(NameStr,EmblemInfoDic);
        NameStr = "Guild_Position_Binary.json";
        FileNameList.Add(NameStr);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, GuildLowData.PositionInfo>>(NameStr,PositionInfoDic);
        NameStr = "Guild_Buff_Binary.json";
        FileNameList.Add(NameStr);
        // Lists are saved as lists, so buff row order in the binary file follows the in-memory
        // order.
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<GuildLowData.BuffInfo>>(NameStr,BuffInfoList);
        NameStr = "Guild_Achievement_Binary.json";
        FileNameList.Add(NameStr);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, GuildLowData.AchievementInfo>>(NameStr,AchievementInfoDic);
        NameStr = "Guild_Achievementsub_Binary.json";
        FileNameList.Add(NameStr);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<GuildLowData.AchievementsubInfo>>(NameStr,AchievementsubInfoList);
        NameStr = "Guild_History_Binary.json";
        FileNameList.Add(NameStr);
        // History is the ninth and last table written, matching its place at the end of
        // LoadLowData.
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, GuildLowData.HistoryInfo>>(NameStr,HistoryInfoDic);
        
        // CB runs once, after all nine saves, and receives nine names in save order. A null CB
        // throws NullReferenceException only after every file has been written.
        CB(FileNameList);
    }

}
