#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace quarotor
{

    /// <summary>
    /// Carries four optional fields: a guild id, a member id, a position and a count. Every field
    /// uses the nullable-backing pattern, so a receiver must check the Specified flags to tell
    /// "sent as zero" from "not sent".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResGuildMemberOrderOut")]
    public class ResGuildMemberOrderOut : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Null means the field is absent and will not be written; any non-null value, including 0,
        /// is written under tag 1.
        /// </summary>
        private ulong? _nGuildId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildId
        {
            // Reading an absent field yields 0. That is the same as a field explicitly sent as 0,
            // so only nGuildIdSpecified can separate the two cases.
            get { return _nGuildId ?? default(ulong); }
            // Any assignment marks the field present, even assigning 0, because the nullable field
            // then holds a value.
            set { _nGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdSpecified
        {
            // True exactly when the backing field holds a value, whether it was set in code or
            // read from the wire.
            get { return _nGuildId != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Example: field
                // null, set true → true == true → field becomes this.nGuildId, which is 0, so 0 is
                // now present. Field 5, set true → true == false → no change, so 5 is kept. Field
                // 5, set false → false == false → field becomes null.
                if (value == (_nGuildId == null)) _nGuildId = value ? this.nGuildId : (ulong?)null;
            }
        }

        /// <summary>
        /// Found by protobuf-net through its ShouldSerialize naming convention. Returning false
        /// keeps tag 1 out of the output.
        /// </summary>
        private bool ShouldSerializenGuildId()
        {
            return nGuildIdSpecified;
        }

        /// <summary>
        /// Found by the Reset naming convention. It clears the field back to absent through the
        /// Specified setter rather than writing 0.
        /// </summary>
        private void ResetnGuildId()
        {
            nGuildIdSpecified = false;
        }

        private ulong? _nMemberCuid;

        /// <summary>
        /// Tag 2 on the wire. Tag numbers, not property names, are what both sides match on, so
        /// renumbering breaks compatibility with existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nMemberCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMemberCuid
        {
            get { return _nMemberCuid ?? default(ulong); }
            set { _nMemberCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberCuidSpecified
        {
            get { return _nMemberCuid != null; }
            set
            {
                // Same transition rule as the other flags: turning it on while absent stores 0,
                // and turning it off discards any stored member id.
                if (value == (_nMemberCuid == null)) _nMemberCuid = value ? this.nMemberCuid : (ulong?)null;
            }
        }

        private bool ShouldSerializenMemberCuid()
        {
            return nMemberCuidSpecified;
        }

        private void ResetnMemberCuid()
        {
            nMemberCuidSpecified = false;
        }

        private global::landario.GuildPositionType? _ePosition;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "ePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::landario.GuildPositionType ePosition
        {
            // When the position is absent the getter reports NotMember, so an unsent position
            // reads the same as an explicit NotMember. Use ePositionSpecified to tell them apart.
            get { return _ePosition ?? global::landario.GuildPositionType.NotMember; }
            set { _ePosition = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ePositionSpecified
        {
            get { return _ePosition != null; }
            set
            {
                // Turning the flag on while absent stores NotMember as an explicit value, which
                // will then be written as that enum's number.
                if (value == (_ePosition == null)) _ePosition = value ? this.ePosition : (global::landario.GuildPositionType?)null;
            }
        }

        private bool ShouldSerializeePosition()
        {
            return ePositionSpecified;
        }

        private void ResetePosition()
        {
            ePositionSpecified = false;
        }

        private uint? _nMemberOrderOutCount;

        /// <summary>
        /// Encoded as a varint of the uint value under tag 4. Like the other fields here, it is
        /// written only when nMemberOrderOutCountSpecified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "nMemberOrderOutCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMemberOrderOutCount
        {
            get { return _nMemberOrderOutCount ?? default(uint); }
            set { _nMemberOrderOutCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberOrderOutCountSpecified
        {
            get { return _nMemberOrderOutCount != null; }
            set
            {
                // Turning the flag off drops the stored count entirely; it is not kept for a later
                // re-enable.
                if (value == (_nMemberOrderOutCount == null)) _nMemberOrderOutCount = value ? this.nMemberOrderOutCount : (uint?)null;
            }
        }

        private bool ShouldSerializenMemberOrderOutCount()
        {
            return nMemberOrderOutCountSpecified;
        }

        private void ResetnMemberOrderOutCount()
        {
            nMemberOrderOutCountSpecified = false;
        }
        /// <summary>
        /// Stays null until the first GetExtensionObject call with createIfMissing true. It then
        /// holds field data for tags this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IExtensible
        /// reference. The ref argument lets Extensible create the object lazily and store it back
        /// in the field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single optional guild id under tag 1. With no id set, it serializes to no fields at
    /// all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqGuildLeave")]
    public class ReqGuildLeave : global::ProtoBuf.IExtensible
    {

        private ulong? _nGuildId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildId
        {
            get { return _nGuildId ?? default(ulong); }
            set { _nGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdSpecified
        {
            get { return _nGuildId != null; }
            set
            {
                // Enabling presence on an unset id stores 0, which is then sent as an explicit
                // zero id.
                if (value == (_nGuildId == null)) _nGuildId = value ? this.nGuildId : (ulong?)null;
            }
        }

        private bool ShouldSerializenGuildId()
        {
            return nGuildIdSpecified;
        }

        private void ResetnGuildId()
        {
            nGuildIdSpecified = false;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an optional guild id with an optional nested ChangeMoneyInfo message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ResGuildLeave")]
    public class ResGuildLeave : global::ProtoBuf.IExtensible
    {

        private ulong? _nGuildId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildId
        {
            get { return _nGuildId ?? default(ulong); }
            set { _nGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdSpecified
        {
            get { return _nGuildId != null; }
            set
            {
                if (value == (_nGuildId == null)) _nGuildId = value ? this.nGuildId : (ulong?)null;
            }
        }

        private bool ShouldSerializenGuildId()
        {
            return nGuildIdSpecified;
        }

        private void ResetnGuildId()
        {
            nGuildIdSpecified = false;
        }

        /// <summary>
        /// A reference-typed field needs no Specified companion: null itself means absent and
        /// nothing is written for tag 2.
        /// </summary>
        private global::landario.ChangeMoneyInfo _infoChangeMoney = null;

        /// <summary>
        /// DataFormat.Default is used because this is a nested message, written as a
        /// length-prefixed sub-message. DefaultValue(null) marks null as the value that is not
        /// emitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.ChangeMoneyInfo infoChangeMoney
        {
            get { return _infoChangeMoney; }
            // Assigning null removes the field. Callers reading a received message must null-check
            // before using it.
            set { _infoChangeMoney = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sends one optional uint under tag 1. Unset reads as 0 but is not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqGuildRanking")]
    public class ReqGuildRanking : global::ProtoBuf.IExtensible
    {

        private uint? _nLastSeedCount;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nLastSeedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLastSeedCount
        {
            get { return _nLastSeedCount ?? default(uint); }
            set { _nLastSeedCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLastSeedCountSpecified
        {
            get { return _nLastSeedCount != null; }
            set
            {
                // Enabling the flag while unset stores 0, so the request then carries an explicit
                // 0 rather than omitting the field.
                if (value == (_nLastSeedCount == null)) _nLastSeedCount = value ? this.nLastSeedCount : (uint?)null;
            }
        }

        private bool ShouldSerializenLastSeedCount()
        {
            return nLastSeedCountSpecified;
        }

        private void ResetnLastSeedCount()
        {
            nLastSeedCountSpecified = false;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its only payload is a repeated GuildInfo list under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ResGuildRanking")]
    public class ResGuildRanking : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created eagerly, so the list is never null. Deserialization adds items to
        /// this same instance rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::landario.GuildInfo> _listGuildRanking = new global::System.Collections.Generic.List<global::landario.GuildInfo>();
        /// <summary>
        /// No IsRequired or Specified members, because presence of a repeated field is its element
        /// count. An empty list writes nothing, and a message with no tag-1 entries reads back as
        /// an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listGuildRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::landario.GuildInfo> listGuildRanking
        {
            // Getter only: callers clear or add to the returned list in place and cannot swap in
            // another list.
            get { return _listGuildRanking; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as ReqGuildRanking, with an optional uint under tag 1 that is written only when
    /// present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqGuildRecommendation")]
    public class ReqGuildRecommendation : global::ProtoBuf.IExtensible
    {

        private uint? _nLastSeedCount;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nLastSeedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLastSeedCount
        {
            get { return _nLastSeedCount ?? default(uint); }
            set { _nLastSeedCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLastSeedCountSpecified
        {
            get { return _nLastSeedCount != null; }
            set
            {
                // Example: on a new instance, setting this true makes the property hold 0 and
                // report present. Setting it false again returns it to absent.
                if (value == (_nLastSeedCount == null)) _nLastSeedCount = value ? this.nLastSeedCount : (uint?)null;
            }
        }

        private bool ShouldSerializenLastSeedCount()
        {
            return nLastSeedCountSpecified;
        }

        private void ResetnLastSeedCount()
        {
            nLastSeedCountSpecified = false;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ResGuildRecommendation")]
    public class ResGuildRecommendation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null and filled in place, so entries from the wire are appended to whatever the
        /// list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::landario.GuildInfo> _listGuildRecommendation = new global::System.Collections.Generic.List<global::landario.GuildInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listGuildRecommendation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::landario.GuildInfo> listGuildRecommendation
        {
            get { return _listGuildRecommendation; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only an optional guild id under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqGuildMemberInfo")]
    public class ReqGuildMemberInfo : global::ProtoBuf.IExtensible
    {

        private ulong? _nGuildId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildId
        {
            get { return _nGuildId ?? default(ulong); }
            set { _nGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdSpecified
        {
            get { return _nGuildId != null; }
            set
            {
                // Disabling presence discards the stored id; re-enabling it later stores 0, not
                // the earlier value.
                if (value == (_nGuildId == null)) _nGuildId = value ? this.nGuildId : (ulong?)null;
            }
        }

        private bool ShouldSerializenGuildId()
        {
            return nGuildIdSpecified;
        }

        private void ResetnGuildId()
        {
            nGuildIdSpecified = false;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns a repeated GuildMemberInfo list under tag 1. Zero members and an absent field look
    /// identical.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ResGuildMemberInfo")]
    public class ResGuildMemberInfo : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<global::landario.GuildMemberInfo> _listGuildMember = new global::System.Collections.Generic.List<global::landario.GuildMemberInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listGuildMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::landario.GuildMemberInfo> listGuildMember
        {
            // The same list instance lives as long as the message, so mutations through this
            // getter are what get serialized.
            get { return _listGuildMember; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an optional guild id with an optional notice string.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqGuildNotice")]
    public class ReqGuildNotice : global::ProtoBuf.IExtensible
    {

        private ulong? _nGuildId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildId
        {
            get { return _nGuildId ?? default(ulong); }
            set { _nGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdSpecified
        {
            get { return _nGuildId != null; }
            set
            {
                if (value == (_nGuildId == null)) _nGuildId = value ? this.nGuildId : (ulong?)null;
            }
        }

        private bool ShouldSerializenGuildId()
        {
            return nGuildIdSpecified;
        }

        private void ResetnGuildId()
        {
            nGuildIdSpecified = false;
        }

        /// <summary>
        /// Null means absent. Unlike the value-type fields, this presence can be cleared by
        /// assigning null directly.
        /// </summary>
        private string _strNotice;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strNotice
        {
            // An absent notice reads as an empty string, so an empty read cannot show whether an
            // empty string was actually sent. Check strNoticeSpecified for that.
            get { return _strNotice ?? ""; }
            // Assigning null clears presence. Any non-null string, including "", makes the field
            // present and written under tag 2.
            set { _strNotice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNoticeSpecified
        {
            get { return _strNotice != null; }
            set
            {
                // Turning the flag on while absent stores "" through the getter's fallback, so an
                // explicit empty notice is sent.
                if (value == (_strNotice == null)) _strNotice = value ? this.strNotice : null;
            }
        }

        private bool ShouldSerializestrNotice()
        {
            // Returns false while the notice is null, keeping tag 2 out of the output.
            return strNoticeSpecified;
        }

        private void ResetstrNotice()
        {
            strNoticeSpecified = false;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same fields and tags as ReqGuildNotice: a guild id under tag 1 and a notice string under tag
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ResGuildNotice")]
    public class ResGuildNotice : global::ProtoBuf.IExtensible
    {

        private ulong? _nGuildId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nGuildId
        {
            get { return _nGuildId ?? default(ulong); }
            set { _nGuildId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGuildIdSpecified
        {
            get { return _nGuildId != null; }
            set
            {
                if (value == (_nGuildId == null)) _nGuildId = value ? this.nGuildId : (ulong?)null;
            }
        }

        private bool ShouldSerializenGuildId()
        {
            return nGuildIdSpecified;
        }

        private void ResetnGuildId()
        {
            nGuildIdSpecified = false;
        }

        private string _strNotice;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"strNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strNotice
        {
            // Falls back to "" when absent. Treat an empty read as possibly unsent unless
            // strNoticeSpecified is true.
            get { return _strNotice ?? ""; }
            set { _strNotice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNoticeSpecified
        {
            get { return _strNotice != null; }
            set
            {
                // Turning the flag off sets the string back to null, removing it from the next
                // serialization.
                if (value == (_strNotice == null)) _strNotice = value ? this.strNotice : null;
            }
        }

        private bool ShouldSerializestrNotice()
        {
            return strNoticeSpecified;
        }

        private void ResetstrNotice()
        {
            strNoticeSpecified = false;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries an optional member id and an optional target position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReqGuildMemberManagement")]
    public class ReqGuildMemberManagement : global::ProtoBuf.IExtensible
    {

        private ulong? _nMemberId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nMemberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMemberId
        {
            get { return _nMemberId ?? default(ulong); }
            set { _nMemberId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberIdSpecified
        {
            get { return _nMemberId != null; }
            set
            {
                // Enabling presence with no id stored sends 0 as the member id.
                if (value == (_nMemberId == null)) _nMemberId = value ? this.nMemberId : (ulong?)null;
            }
        }

        private bool ShouldSerializenMemberId()
        {
            return nMemberIdSpecified;
        }

        private void ResetnMemberId()
        {
            nMemberIdSpecified = false;
        }

        /// <summary>
        /// Null means no position is sent. Any assigned enum value, including NotMember, is written
        /// under tag 2.
        /// </summary>
        private global::landario.GuildPositionType? _eChangePosition;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"eChangePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::landario.GuildPositionType eChangePosition
        {
            // NotMember is also what an absent value reads as, so a handler must consult
            // eChangePositionSpecified before treating NotMember as a requested position.
            get { return _eChangePosition ?? global::landario.GuildPositionType.NotMember; }
            set { _eChangePosition = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eChangePositionSpecified
        {
            get { return _eChangePosition != null; }
            set
            {
                // Enabling the flag while unset stores NotMember as an explicit value.
                if (value == (_eChangePosition == null)) _eChangePosition = value ? this.eChangePosition : (global::landario.GuildPositionType?)null;
            }
        }

        private bool ShouldSerializeeChangePosition()
        {
            return eChangePositionSpecified;
        }

        private void ReseteChangePosition()
        {
            eChangePositionSpecified = false;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an optional success flag under tag 1 with a repeated member list under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ResGuildMemberManagement")]
    public class ResGuildMemberManagement : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Three states: null (not sent), false, or true. Only the non-null states are written.
        /// </summary>
        private bool? _isSuccess;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            // An absent flag reads as false, which is the same as an explicit false.
            // isSuccessSpecified separates the two.
            get { return _isSuccess ?? default(bool); }
            set { _isSuccess = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isSuccessSpecified
        {
            get { return _isSuccess != null; }
            set
            {
                // Enabling presence while unset stores false, so the response then explicitly
                // reports false.
                if (value == (_isSuccess == null)) _isSuccess = value ? this.isSuccess : (bool?)null;
            }
        }

        private bool ShouldSerializeisSuccess()
        {
            return isSuccessSpecified;
        }

        private void ResetisSuccess()
        {
            isSuccessSpecified = false;
        }
        /// <summary>
        /// Always non-null and filled in place. An empty list is written as no tag-2 entries at
        /// all, independent of isSuccess.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::landario.GuildMemberInfo> _listGuildMember = new global::System.Collections.Generic.List<global::landario.GuildMemberInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"listGuildMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::landario.GuildMemberInfo> listGuildMember
        {
            // Getter only: repopulate by clearing and adding to this same list.
            get { return _listGuildMember; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so a plain instance serializes to zero bytes. Its presence as a message
    /// is the entire payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqGuildMemberAttendance")]
    public class ReqGuildMemberAttendance : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The extension object is the only state. Fields with any tag read into this message are
        /// kept here rather than dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
