/*
 * Defines protobuf-net message contracts for a ranking response, a dungeon-info refresh, region
 * boss broadcasts and their rewards, an item group date update, a duplicate-login signal, a timed
 * notice, and a push-consent request and response. Optional scalar fields all follow one pattern:
 * a nullable backing field records presence, the public getter substitutes a default when it is
 * unset, and a Specified property plus private ShouldSerialize and Reset methods let protobuf-net
 * write only fields that were actually assigned or read. Nested messages are optional by being
 * null, and lists are read-only references filled in place. The classes share no state, and each
 * keeps unknown wire fields in its own extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace quarotor
{
    /// <summary>
    /// Response holding a ranking type, a sub value, the list of ranking rows and the caller's own
    /// rank entry; the contract name on the wire equals the class name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRanking")]
    public class ResRanking : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means field 4 is absent; the DefaultValue(null) on the property keeps a null from
        /// being written.
        /// </summary>
        private landario.MyRankInfo _infoMyReanking = null;
        /// <summary>
        /// The list has no setter and is created with the object, so deserialization appends into
        /// this instance and callers fill it with Add; an empty list puts nothing on the wire for
        /// field 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.RankInfo> _listRankingInfo = new global::System.Collections.Generic.List<landario.RankInfo>();
        public ResRanking() {}

        /// <summary>
        /// Nullable so that "never set" can be told apart from an explicit Rank_Exp.
        /// </summary>
        private landario.RankingType? _eRankingType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eRankingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.RankingType eRankingType
        {
            // An unset value reads as Rank_Exp, but reading does not assign it, so
            // eRankingTypeSpecified stays false.
            get { return _eRankingType ?? landario.RankingType.Rank_Exp; }
            set { _eRankingType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eRankingTypeSpecified
        {
            get { return _eRankingType != null; }
            // Only acts when the request differs from the current state. Example: with the field
            // unset, assigning true stores the getter's fallback Rank_Exp as an explicit value;
            // assigning true again changes nothing; assigning false clears it back to null.
            set { if (value == (_eRankingType == null)) _eRankingType = value ? this.eRankingType : (landario.RankingType?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and writes field 1 only when it
        /// returns true, so an explicitly assigned Rank_Exp is still sent while an unset one is
        /// not.
        /// </summary>
        private bool ShouldSerializeeRankingType() { return eRankingTypeSpecified; }
        /// <summary>
        /// Returns the field to the unset state through the Specified setter, which nulls the
        /// backing value.
        /// </summary>
        private void ReseteRankingType() { eRankingTypeSpecified = false; }

        private uint? _nSubData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nSubData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSubData
        {
            // Unset reads as 0; only nSubDataSpecified shows whether 0 was actually received or
            // assigned.
            get { return _nSubData ?? default(uint); }
            set { _nSubData = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSubDataSpecified
        {
            get { return _nSubData != null; }
            // Setting true on an unset field stores 0 explicitly, so it will then be serialized;
            // setting false drops it.
            set { if (value == (_nSubData == null)) _nSubData = value ? this.nSubData : (uint?)null; }
        }
        private bool ShouldSerializenSubData() { return nSubDataSpecified; }
        private void ResetnSubData() { nSubDataSpecified = false; }

        /// <summary>
        /// Repeated field with no setter; deserialization adds each incoming element to the
        /// existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"listRankingInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.RankInfo> listRankingInfo
        {
            get { return _listRankingInfo; }
        }

        /// <summary>
        /// Field 4 is a nested message that is optional through null rather than through a
        /// Specified flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoMyReanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.MyRankInfo infoMyReanking
        {
            get { return _infoMyReanking; }
            set { _infoMyReanking = value; }
        }
        /// <summary>
        /// Holds fields from the wire that match no ProtoMember, so they survive a read-then-write;
        /// Extensible.GetExtensionObject allocates it only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reached through IExtensible and not through the public
        /// members of the class.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notification carrying up to eight independent dungeon and content states as nested messages;
    /// any subset may be present, and receivers must null-check each one before use.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiDailyDungeonInfoRefresh")]
    public class NotiDailyDungeonInfoRefresh : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means field 1 was not sent; a null is also never written.
        /// </summary>
        private landario.GoldDungeonInfo _infoGoldDungeon = null;
        
        /// <summary>
        /// DefaultValue(null) tells protobuf-net that null is the default, so a null nested message
        /// is skipped during serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoGoldDungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.GoldDungeonInfo infoGoldDungeon
        {
            get { return _infoGoldDungeon; }
            set { _infoGoldDungeon = value; }
        }
        private landario.InfinityDungeonInfo _infoInfinityDungeon = null;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoInfinityDungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.InfinityDungeonInfo infoInfinityDungeon
        {
            get { return _infoInfinityDungeon; }
            set { _infoInfinityDungeon = value; }
        }
        private landario.StoryDungeonInfo _infoStoryDungeon = null;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoStoryDungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.StoryDungeonInfo infoStoryDungeon
        {
            get { return _infoStoryDungeon; }
            set { _infoStoryDungeon = value; }
        }
        private landario.GuildDungeonInfo _infoGuildDungeon = null;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoGuildDungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.GuildDungeonInfo infoGuildDungeon
        {
            get { return _infoGuildDungeon; }
            set { _infoGuildDungeon = value; }
        }
        /// <summary>
        /// Fields 5 to 8 follow the same null-means-absent rule as fields 1 to 4.
        /// </summary>
        private landario.ChampionBridgeRemainInfo _infoChampionBridgeRemain = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"infoChampionBridgeRemain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ChampionBridgeRemainInfo infoChampionBridgeRemain
        {
            get { return _infoChampionBridgeRemain; }
            set { _infoChampionBridgeRemain = value; }
        }
        private landario.AbyssRemainInfo _infoAbyssRemain = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"infoAbyssRemain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.AbyssRemainInfo infoAbyssRemain
        {
            get { return _infoAbyssRemain; }
            set { _infoAbyssRemain = value; }
        }
        private landario.ColosseumRemainInfo _infoColosseumRemain = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"infoColosseumRemain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ColosseumRemainInfo infoColosseumRemain {
            get { return _infoColosseumRemain; }
            set { _infoColosseumRemain = value; }
        }

        private landario.IllusionDungeonInfo _infoIllusionDungeon = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"infoIllusionDungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.IllusionDungeonInfo infoIllusionDungeon {
            get { return _infoIllusionDungeon; }
            set { _infoIllusionDungeon = value; }
        }

        /// <summary>
        /// Unknown-field storage for this message, separate from every other class's.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Broadcast identifying a stage and a monster by two optional unsigned ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiBroadcastingRegionBoss")]
    public class NotiBroadcastingRegionBoss : global::ProtoBuf.IExtensible
    {
        private uint? _nStageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId
        {
            // Unset reads as 0, so a real id of 0 can only be recognised through
            // nStageIdSpecified.
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStageIdSpecified
        {
            get { return _nStageId != null; }
            // Setting true on an unset id stores 0 explicitly; setting false on a set id removes
            // it from the output.
            set { if (value == (_nStageId == null)) _nStageId = value ? this.nStageId : (uint?)null; }
        }
        /// <summary>
        /// Consulted by protobuf-net by naming convention to decide whether field 1 is written.
        /// </summary>
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        private uint? _nMonsterId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMonsterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMonsterId
        {
            // Same fallback as nStageId: 0 when field 2 was not received.
            get { return _nMonsterId ?? default(uint); }
            set { _nMonsterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMonsterIdSpecified
        {
            get { return _nMonsterId != null; }
            set { if (value == (_nMonsterId == null)) _nMonsterId = value ? this.nMonsterId : (uint?)null; }
        }
        private bool ShouldSerializenMonsterId() { return nMonsterIdSpecified; }
        private void ResetnMonsterId() { nMonsterIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Broadcast carrying the reward entries plus an optional remaining time.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiBroadcastingRegionBossReward")]
    public class NotiBroadcastingRegionBossReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Read-only reference filled in place; deserialization appends to it, so an instance
        /// reused for a second read accumulates entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.BroadcastingRegionBossRewardInfo> _listBroadcastingRegionBossReward = new global::System.Collections.Generic.List<landario.BroadcastingRegionBossRewardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listBroadcastingRegionBossReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.BroadcastingRegionBossRewardInfo> listBroadcastingRegionBossReward
        {
            get { return _listBroadcastingRegionBossReward; }
        }
  
        private uint? _nRegionBossRemainTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRegionBossRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRegionBossRemainTime
        {
            // Unset reads as 0, which callers cannot tell from an explicit zero without
            // nRegionBossRemainTimeSpecified.
            get { return _nRegionBossRemainTime ?? default(uint); }
            set { _nRegionBossRemainTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRegionBossRemainTimeSpecified
        {
            get { return _nRegionBossRemainTime != null; }
            set { if (value == (_nRegionBossRemainTime == null)) _nRegionBossRemainTime = value ? this.nRegionBossRemainTime : (uint?)null; }
        }
        /// <summary>
        /// Field 2 is written only when a value was assigned, including an explicit 0.
        /// </summary>
        private bool ShouldSerializenRegionBossRemainTime() { return nRegionBossRemainTimeSpecified; }
        private void ResetnRegionBossRemainTime() { nRegionBossRemainTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notification wrapping a single optional nested message in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiUseItemGroupDate")]
    public class NotiUseItemGroupDate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null when the notification carried no date info.
        /// </summary>
        private landario.UseItemGroupDateInfo _infoUseItemGroupDate = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoUseItemGroupDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.UseItemGroupDateInfo infoUseItemGroupDate
        {
            get { return _infoUseItemGroupDate; }
            set { _infoUseItemGroupDate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no fields of its own: receiving the message type is the whole content, and its
    /// serialized body is empty unless extension data was kept.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiDuplicateLogin")]
    public class NotiDuplicateLogin : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Notice with an optional display duration and an optional text.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiNotice")]
    public class NotiNotice : global::ProtoBuf.IExtensible
    {
        
        private uint? _nKeepSecond;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKeepSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nKeepSecond
        {
            // Unset reads as 0; nKeepSecondSpecified tells an absent duration from an explicit 0.
            get { return _nKeepSecond ?? default(uint); }
            set { _nKeepSecond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKeepSecondSpecified
        {
            get { return _nKeepSecond != null; }
            set { if (value == (_nKeepSecond == null)) _nKeepSecond = value ? this.nKeepSecond : (uint?)null; }
        }
        private bool ShouldSerializenKeepSecond() { return nKeepSecondSpecified; }
        private void ResetnKeepSecond() { nKeepSecondSpecified = false; }
        
        private string _strNoticeMessage;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strNoticeMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strNoticeMessage
        {
            // Unset reads as an empty string rather than null, so an absent text and a sent empty
            // text look the same through this getter.
            get { return _strNoticeMessage ?? ""; }
            // Assigning null makes the field unset again, and it is then omitted from
            // serialization.
            set { _strNoticeMessage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNoticeMessageSpecified
        {
            get { return _strNoticeMessage != null; }
            // Setting true on an unset text stores an empty string explicitly, so an empty field 2
            // will be written; setting false clears it to null.
            set { if (value == (_strNoticeMessage == null)) _strNoticeMessage = value ? this.strNoticeMessage : (string)null; }
        }
        private bool ShouldSerializestrNoticeMessage() { return strNoticeMessageSpecified; }
        private void ResetstrNoticeMessage() { strNoticeMessageSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request holding two optional consent flags, each of which may be sent on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetPushState")]
    public class ReqSetPushState : global::ProtoBuf.IExtensible
    {
        private bool? _isNormalPushAgree;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isNormalPushAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isNormalPushAgree
        {
            // Unset reads as false, but only an explicitly assigned false is put on the wire.
            get { return _isNormalPushAgree ?? default(bool); }
            set { _isNormalPushAgree = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isNormalPushAgreeSpecified
        {
            get { return _isNormalPushAgree != null; }
            // Setting true on an unset flag stores false explicitly; setting false on a set flag
            // removes it from the output.
            set { if (value == (_isNormalPushAgree == null)) _isNormalPushAgree = value ? this.isNormalPushAgree : (bool?)null; }
        }
        private bool ShouldSerializeisNormalPushAgree() { return isNormalPushAgreeSpecified; }
        private void ResetisNormalPushAgree() { isNormalPushAgreeSpecified = false; }

        /// <summary>
        /// Field 2 is independent of field 1, so a request may carry either flag, both or neither.
        /// </summary>
        private bool? _isNightPushAgree;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isNightPushAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isNightPushAgree
        {
            get { return _isNightPushAgree ?? default(bool); }
            set { _isNightPushAgree = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isNightPushAgreeSpecified
        {
            get { return _isNightPushAgree != null; }
            set { if (value == (_isNightPushAgree == null)) _isNightPushAgree = value ? this.isNightPushAgree : (bool?)null; }
        }
        /// <summary>
        /// Written only when isNightPushAgreeSpecified is true.
        /// </summary>
        private bool ShouldSerializeisNightPushAgree() { return isNightPushAgreeSpecified; }
        private void ResetisNightPushAgree() { isNightPushAgreeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Response using the same field numbers and types as ReqSetPushState, so each flag reads back
    /// the same way as in the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSetPushState")]
    public class ResSetPushState : global::ProtoBuf.IExtensible
    {
        private bool? _isNormalPushAgree;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isNormalPushAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isNormalPushAgree
        {
            // Unset reads as false; check isNormalPushAgreeSpecified to know whether the response
            // actually carried the flag.
            get { return _isNormalPushAgree ?? default(bool); }
            set { _isNormalPushAgree = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isNormalPushAgreeSpecified
        {
            get { return _isNormalPushAgree != null; }
            set { if (value == (_isNormalPushAgree == null)) _isNormalPushAgree = value ? this.isNormalPushAgree : (bool?)null; }
        }
        private bool ShouldSerializeisNormalPushAgree() { return isNormalPushAgreeSpecified; }
        private void ResetisNormalPushAgree() { isNormalPushAgreeSpecified = false; }

        private bool? _isNightPushAgree;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isNightPushAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isNightPushAgree
        {
            // Same fallback as field 1: false when field 2 is absent.
            get { return _isNightPushAgree ?? default(bool); }
            set { _isNightPushAgree = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isNightPushAgreeSpecified
        {
            get { return _isNightPushAgree != null; }
            set { if (value == (_isNightPushAgree == null)) _isNightPushAgree = value ? this.isNightPushAgree : (bool?)null; }
        }
        private bool ShouldSerializeisNightPushAgree() { return isNightPushAgreeSpecified; }
        private void ResetisNightPushAgree() { isNightPushAgreeSpecified = false; }
        
        /// <summary>
        /// Keeps unknown fields of this response for a later re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
