#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CA1812
namespace quarotor
{

    /// <summary>
    /// Carries two independent optional unsigned values at tags 1 and 2 and no nested data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiUpgradeClass")]
    public class NotiUpgradeClass : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field is absent from the payload, which is different from an explicit 0;
        /// an explicit 0 is still written on the wire.
        /// </summary>
        private uint? _nSuid;
        /// <summary>
        /// TwosComplement on a uint gives plain varint encoding: values below 128 take one byte,
        /// and 300 takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid
        {
            // The getter hides absence: it returns 0 both when the field was never set and when it
            // was set to 0, so use nSuidSpecified to tell the two apart.
            get { return _nSuid ?? default; }
            // Any assignment, including 0, marks the field as present and causes it to be written.
            set { _nSuid = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) hide this flag from the XML serializer and from property
        /// grids, so only the value property carries data there.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified
        {
            get { return _nSuid != null; }
            set
            {
                // The branch runs only when the flag would change. Setting true on a null field
                // stores the getter's 0, making the field present. Setting false on a present
                // field nulls it. Setting true on a field that already holds 7 leaves 7 in place.
                if (value == (_nSuid == null))
                    _nSuid = value ? nSuid : (uint?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX and ResetX by naming convention. The first decides
        /// whether tag 1 is written, and the second clears the field back to absent.
        /// </summary>
        private bool ShouldSerializenSuid() => nSuidSpecified;
        private void ResetnSuid() => nSuidSpecified = false;

        private uint? _nUpgradeClassId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nUpgradeClassId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpgradeClassId
        {
            get { return _nUpgradeClassId ?? default; }
            set { _nUpgradeClassId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUpgradeClassIdSpecified
        {
            get { return _nUpgradeClassId != null; }
            set
            {
                if (value == (_nUpgradeClassId == null))
                    _nUpgradeClassId = value ? nUpgradeClassId : (uint?)null;
            }
        }
        private bool ShouldSerializenUpgradeClassId() => nUpgradeClassIdSpecified;
        private void ResetnUpgradeClassId() => nUpgradeClassIdSpecified = false;

        /// <summary>
        /// Holds payload fields whose tags match no member of this class, so they survive a read
        /// followed by a write. It stays null until something needs storage.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Because this is an explicit interface implementation, it can only be reached through
        /// IExtensible. With createIfMissing false, no store is allocated, so unknown data only
        /// gets a store when the serializer asks for one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs an optional item id at tag 1 with an optional scroll-type enum at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUseQuestScroll")]
    public class ReqUseQuestScroll : global::ProtoBuf.IExtensible
    {
        private uint? _nItemId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            get { return _nItemId ?? default; }
            set { _nItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { return _nItemId != null; }
            set
            {
                if (value == (_nItemId == null))
                    _nItemId = value ? nItemId : (uint?)null;
            }
        }
        private bool ShouldSerializenItemId() => nItemIdSpecified;
        private void ResetnItemId() => nItemIdSpecified = false;

        /// <summary>
        /// Nullable enum backing field, so an absent tag 2 is not confused with any real enum
        /// member.
        /// </summary>
        private landario.QuestScrollType? _eQuestScrollType;
        /// <summary>
        /// The enum is written as a varint of its numeric value, so the receiver must know the same
        /// numbering of landario.QuestScrollType.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eQuestScrollType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.QuestScrollType eQuestScrollType
        {
            // When tag 2 is absent, the getter reports QuestScrollType_KillMonsterRegion rather
            // than a numeric zero. A reader cannot tell that member from "not sent" without
            // eQuestScrollTypeSpecified.
            get { return _eQuestScrollType ?? landario.QuestScrollType.QuestScrollType_KillMonsterRegion; }
            set { _eQuestScrollType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eQuestScrollTypeSpecified
        {
            get { return _eQuestScrollType != null; }
            set
            {
                // Setting the flag to true on an absent field stores the fallback member
                // QuestScrollType_KillMonsterRegion, which is then written explicitly.
                if (value == (_eQuestScrollType == null))
                    _eQuestScrollType = value ? eQuestScrollType : (landario.QuestScrollType?)null;
            }
        }
        private bool ShouldSerializeeQuestScrollType() => eQuestScrollTypeSpecified;
        private void ReseteQuestScrollType() => eQuestScrollTypeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Four optional unsigned values at tags 1 to 4, plus a nested daily-info message at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUseQuestScroll")]
    public class ResUseQuestScroll : global::ProtoBuf.IExtensible
    {
        private uint? _nQuestId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuestId
        {
            get { return _nQuestId ?? default; }
            set { _nQuestId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuestIdSpecified
        {
            get { return _nQuestId != null; }
            set
            {
                if (value == (_nQuestId == null))
                    _nQuestId = value ? nQuestId : (uint?)null;
            }
        }
        private bool ShouldSerializenQuestId() => nQuestIdSpecified;
        private void ResetnQuestId() => nQuestIdSpecified = false;

        private uint? _nItemId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            get { return _nItemId ?? default; }
            set { _nItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { return _nItemId != null; }
            set
            {
                if (value == (_nItemId == null))
                    _nItemId = value ? nItemId : (uint?)null;
            }
        }
        private bool ShouldSerializenItemId() => nItemIdSpecified;
        private void ResetnItemId() => nItemIdSpecified = false;

        /// <summary>
        /// The count fields at tags 3 and 4 are independent. Nothing here stops nUseCount from
        /// exceeding nGoalCount or requires either of them to be set.
        /// </summary>
        private uint? _nUseCount;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nUseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUseCount
        {
            get { return _nUseCount ?? default; }
            set { _nUseCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUseCountSpecified
        {
            get { return _nUseCount != null; }
            set
            {
                if (value == (_nUseCount == null))
                    _nUseCount = value ? nUseCount : (uint?)null;
            }
        }
        private bool ShouldSerializenUseCount() => nUseCountSpecified;
        private void ResetnUseCount() => nUseCountSpecified = false;

        private uint? _nGoalCount;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nGoalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGoalCount
        {
            get { return _nGoalCount ?? default; }
            set { _nGoalCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGoalCountSpecified
        {
            get { return _nGoalCount != null; }
            set
            {
                if (value == (_nGoalCount == null))
                    _nGoalCount = value ? nGoalCount : (uint?)null;
            }
        }
        private bool ShouldSerializenGoalCount() => nGoalCountSpecified;
        private void ResetnGoalCount() => nGoalCountSpecified = false;

        /// <summary>
        /// A message-typed field has no Specified pair: null means tag 5 is omitted, and any
        /// non-null instance is written, even one with no fields set.
        /// </summary>
        private landario.QuestScrollDailyInfo _infoToDayIssuedQuest = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infoToDayIssuedQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.QuestScrollDailyInfo infoToDayIssuedQuest
        {
            // Returns the stored reference itself, so changes made through it change this message
            // before it is sent.
            get { return _infoToDayIssuedQuest; }
            set { _infoToDayIssuedQuest = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only a quest id at tag 1. It has the same wire layout as ResCancelQuestScroll, so
    /// the bytes alone do not say which of the two a payload is.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCancelQuestScroll")]
    public class ReqCancelQuestScroll : global::ProtoBuf.IExtensible
    {
        private uint? _nQuestId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuestId
        {
            get { return _nQuestId ?? default; }
            set { _nQuestId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuestIdSpecified
        {
            get { return _nQuestId != null; }
            set
            {
                if (value == (_nQuestId == null))
                    _nQuestId = value ? nQuestId : (uint?)null;
            }
        }
        private bool ShouldSerializenQuestId() => nQuestIdSpecified;
        private void ResetnQuestId() => nQuestIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mirrors the request's single optional quest id at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResCancelQuestScroll")]
    public class ResCancelQuestScroll : global::ProtoBuf.IExtensible
    {
        private uint? _nQuestId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuestId
        {
            get { return _nQuestId ?? default; }
            set { _nQuestId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuestIdSpecified
        {
            get { return _nQuestId != null; }
            set
            {
                if (value == (_nQuestId == null))
                    _nQuestId = value ? nQuestId : (uint?)null;
            }
        }
        private bool ShouldSerializenQuestId() => nQuestIdSpecified;
        private void ResetnQuestId() => nQuestIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Has no fields. With no extension data stored, an instance encodes to an empty payload, so
    /// the message type must be identified outside these bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChargeSingleStageTime")]
    public class ReqChargeSingleStageTime : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two nested messages at tags 1 and 2. Either may be null and then is not written, so a
    /// receiver should null-check both.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResChargeSingleStageTime")]
    public class ResChargeSingleStageTime : global::ProtoBuf.IExtensible
    {
        private landario.ChangeMoneyInfo _infoUseChargePay = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoUseChargePay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ChangeMoneyInfo infoUseChargePay
        {
            get { return _infoUseChargePay; }
            set { _infoUseChargePay = value; }
        }
        private landario.SingleStageInfo _infoSingleStage = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoSingleStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.SingleStageInfo infoSingleStage
        {
            get { return _infoSingleStage; }
            set { _infoSingleStage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Uses the same nested type as ResChargeSingleStageTime but at tag 1 instead of tag 2, so the
    /// two payloads are not interchangeable.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiSingleStageInfoChange")]
    public class NotiSingleStageInfoChange : global::ProtoBuf.IExtensible
    {
        private landario.SingleStageInfo _infoSingleStage = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoSingleStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.SingleStageInfo infoSingleStage
        {
            get { return _infoSingleStage; }
            set { _infoSingleStage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field-less contract; like the other empty ones, its payload is empty unless extension data
    /// was kept.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildTest")]
    public class ReqGuildTest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Field-less request; any unknown fields read into it are kept in extensionObject.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReloadTable")]
    public class ReqReloadTable : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Field-less response with the same empty layout as its request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResReloadTable")]
    public class ResReloadTable : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field-less request; its response type below carries all the data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildRaidInfo")]
    public class ReqGuildRaidInfo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Combines an optional contents id and optional monster id and hp scalars with a repeated list
    /// of damage entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildRaidInfo")]
    public class ResGuildRaidInfo : global::ProtoBuf.IExtensible
    {
        private uint? _contentsid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"contentsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint contentsid
        {
            get { return _contentsid ?? default; }
            set { _contentsid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contentsidSpecified
        {
            get { return _contentsid != null; }
            set
            {
                if (value == (_contentsid == null))
                    _contentsid = value ? contentsid : (uint?)null;
            }
        }
        private bool ShouldSerializecontentsid() => contentsidSpecified;
        private void Resetcontentsid() => contentsidSpecified = false;

        /// <summary>
        /// The list is created with the instance and never replaced. Reading a payload appends
        /// entries to it, so merging a second payload into the same object concatenates the lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.GuildRaidDamageInfo> _listMonster = new global::System.Collections.Generic.List<landario.GuildRaidDamageInfo>();
        /// <summary>
        /// Tag 4 is declared before tags 2 and 3, but the tag number, not the declaration order,
        /// identifies the field on the wire. An empty list writes nothing, so a receiver cannot
        /// tell an empty list from an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.GuildRaidDamageInfo> listMonster { get { return _listMonster; } }
        private uint? _monsterid;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"monsterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint monsterid
        {
            get { return _monsterid ?? default; }
            set { _monsterid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool monsteridSpecified
        {
            get { return _monsterid != null; }
            set
            {
                if (value == (_monsterid == null))
                    _monsterid = value ? monsterid : (uint?)null;
            }
        }
        private bool ShouldSerializemonsterid() => monsteridSpecified;
        private void Resetmonsterid() => monsteridSpecified = false;

        /// <summary>
        /// An absent currenthp reads as 0, the same as an explicit zero, so check
        /// currenthpSpecified when that difference matters.
        /// </summary>
        private uint? _currenthp;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"currenthp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint currenthp
        {
            get { return _currenthp ?? default; }
            set { _currenthp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool currenthpSpecified
        {
            get { return _currenthp != null; }
            set
            {
                // Same flag rule as the other scalars: turning it on from absent stores 0, and
                // turning it off nulls the value.
                if (value == (_currenthp == null))
                    _currenthp = value ? currenthp : (uint?)null;
            }
        }
        private bool ShouldSerializecurrenthp() => currenthpSpecified;
        private void Resetcurrenthp() => currenthpSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Field-less request whose response carries only a repeated ranking list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildRaidRankingInfo")]
    public class ReqGuildRaidRankingInfo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Its only content is a repeated list at tag 1, which is empty when no entries were received.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildRaidRankingInfo")]
    public class ResGuildRaidRankingInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly list that deserialization fills by appending; reusing an instance for a second
        /// read keeps the earlier entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.GuildRaidRankingInfo> _listRankings = new global::System.Collections.Generic.List<landario.GuildRaidRankingInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listRankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.GuildRaidRankingInfo> listRankings { get { return _listRankings; } }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Sends an optional contents id at tag 1. The layout is identical to ReqWorldBossInfo, and
    /// that tag number also holds the contents id in ResGuildRaidInfo.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqWorldBossChannel")]
    public class ReqWorldBossChannel : global::ProtoBuf.IExtensible
    {
        private uint? _contentsid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"contentsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint contentsid
        {
            get { return _contentsid ?? default; }
            set { _contentsid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contentsidSpecified
        {
            get { return _contentsid != null; }
            set
            {
                if (value == (_contentsid == null))
                    _contentsid = value ? contentsid : (uint?)null;
            }
        }
        private bool ShouldSerializecontentsid() => contentsidSpecified;
        private void Resetcontentsid() => contentsidSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response holding only a repeated channel list at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResWorldBossChannel")]
    public class ResWorldBossChannel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Append-on-read, getter-only list, like the other repeated fields in the shown file; an
        /// empty list produces an empty payload.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.ChannelInfo> _listChannel = new global::System.Collections.Generic.List<landario.ChannelInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.ChannelInfo> listChannel { get { return _listChannel; } }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries the same single optional contents id at tag 1 as ReqWorldBossChannel.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqWorldBossInfo")]
    public class ReqWorldBossInfo : global::ProtoBuf.IExtensible
    {
        private uint? _contentsid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"contentsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint contentsid
        {
            get { return _contentsid ?? default; }
            set { _contentsid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contentsidSpecified
        {
            get { return _contentsid != null; }
            set
            {
                // Same rule as the matching flag in ReqWorldBossChannel: only a change of presence
                // alters the stored value.
                if (value == (_contentsid == null))
                    _contentsid = value ? contentsid : (uint?)null;
            }
        }
        private bool ShouldSerializecontentsid() => contentsidSpecified;
        private void Resetcontentsid() => contentsidSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006, CA1812
