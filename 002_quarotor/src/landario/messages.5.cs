/*
 * Defines five protobuf-net message contracts, GuildHistoryInfo, GuildBuffInfo, GuildPositionInfo,
 * ChatInfo and ReadChatInfo, and every field in them is optional. Each field is kept in a nullable
 * backing field, where null means absent on the wire. The public getter reports 0, an empty string
 * or a fallback enum member instead of null. A paired Specified property, a ShouldSerialize method
 * and a Reset method expose and control that presence, and protobuf-net calls ShouldSerialize
 * before writing a member and skips it when it returns false. Each class also keeps an extension
 * object where the library stores field numbers it does not declare, so they can be carried
 * through a read and a rewrite.
 */
namespace landario
{
  /// <summary>
  /// The contract Name fixes the message name protobuf-net uses. The ProtoMember numbers, not the
  /// property names or their order, identify each field on the wire, so renumbering a member makes
  /// existing encoded data decode into the wrong field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildHistoryInfo")]
  public class GuildHistoryInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null here means nHistoryId was never set or was cleared. Reading nHistoryId still yields 0
    /// in that case, so code that must tell absent from zero has to check nHistoryIdSpecified.
    /// </summary>
    private uint? _nHistoryId;
    /// <summary>
    /// TwosComplement writes the value as a plain base-128 varint, so 100 takes one byte, 300 takes
    /// two and a value near uint.MaxValue takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nHistoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nHistoryId
    {
      get { return _nHistoryId ?? (0u); }
      // Any assignment, including 0, marks the field present, so it is serialized even though it
      // equals the default the getter reports.
      set { _nHistoryId = value; }
    }
    /// <summary>
    /// XmlIgnore keeps XmlSerializer from emitting the flag as its own element, and
    /// Browsable(false) hides it from property grids. The flag is derived from the backing field
    /// and has no storage of its own.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHistoryIdSpecified
    {
      get { return _nHistoryId != null; }
      // The setter acts only when the requested state differs from the current one. With the field
      // null, setting true stores this.nHistoryId, which is the default 0, so the field becomes
      // present. With it holding 5, setting false nulls it. Setting true while it holds 5, or
      // false while it is null, changes nothing.
      set { if (value == (_nHistoryId == null))_nHistoryId = value ? this.nHistoryId : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method through the ShouldSerialize-plus-member-name pattern
    /// and omits field 1 when it returns false. Renaming either the property or this method breaks
    /// the pairing.
    /// </summary>
    private bool ShouldSerializenHistoryId() { return nHistoryIdSpecified; }
    /// <summary>
    /// Reset follows the System.ComponentModel naming pattern. It returns the field to absent
    /// through the Specified setter rather than writing the backing field directly.
    /// </summary>
    private void ResetnHistoryId() { nHistoryIdSpecified = false; }

    private uint? _nHistoryType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nHistoryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nHistoryType
    {
      // As with nHistoryId, a missing nHistoryType and an explicit 0 read the same here; only
      // nHistoryTypeSpecified separates them.
      get { return _nHistoryType ?? (0u); }
      set { _nHistoryType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHistoryTypeSpecified
    {
      get { return _nHistoryType != null; }
      set { if (value == (_nHistoryType == null))_nHistoryType = value ? this.nHistoryType : (uint?)null; }
    }
    private bool ShouldSerializenHistoryType() { return nHistoryTypeSpecified; }
    private void ResetnHistoryType() { nHistoryTypeSpecified = false; }

    /// <summary>
    /// Strings use the same scheme, with null meaning absent. Because the getter turns null into
    /// "", an assigned empty string is present and gets written, while an absent one is not.
    /// </summary>
    private string _strRegDate;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"strRegDate")]
    public string strRegDate
    {
      get { return _strRegDate ?? ""; }
      // Besides the Specified flag, assigning null through this setter also makes a string field
      // absent again. The numeric fields can only be cleared through their Specified property,
      // since their setters take non-nullable values.
      set { _strRegDate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strRegDateSpecified
    {
      get { return _strRegDate != null; }
      // Setting strRegDateSpecified to true on an absent field stores "" from the getter, so the
      // message then carries an empty string in field 3.
      set { if (value == (_strRegDate == null))_strRegDate = value ? this.strRegDate : (string)null; }
    }
    private bool ShouldSerializestrRegDate() { return strRegDateSpecified; }
    private void ResetstrRegDate() { strRegDateSpecified = false; }

    /// <summary>
    /// strTemp1, strTemp2 and strTemp3 repeat the same optional-string pattern as fields 4, 5 and
    /// 6.
    /// </summary>
    private string _strTemp1;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"strTemp1")]
    public string strTemp1
    {
      get { return _strTemp1 ?? ""; }
      set { _strTemp1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strTemp1Specified
    {
      get { return _strTemp1 != null; }
      set { if (value == (_strTemp1 == null))_strTemp1 = value ? this.strTemp1 : (string)null; }
    }
    private bool ShouldSerializestrTemp1() { return strTemp1Specified; }
    private void ResetstrTemp1() { strTemp1Specified = false; }

    private string _strTemp2;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"strTemp2")]
    public string strTemp2
    {
      get { return _strTemp2 ?? ""; }
      set { _strTemp2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strTemp2Specified
    {
      get { return _strTemp2 != null; }
      set { if (value == (_strTemp2 == null))_strTemp2 = value ? this.strTemp2 : (string)null; }
    }
    private bool ShouldSerializestrTemp2() { return strTemp2Specified; }
    private void ResetstrTemp2() { strTemp2Specified = false; }

    private string _strTemp3;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"strTemp3")]
    public string strTemp3
    {
      get { return _strTemp3 ?? ""; }
      set { _strTemp3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strTemp3Specified
    {
      get { return _strTemp3 != null; }
      set { if (value == (_strTemp3 == null))_strTemp3 = value ? this.strTemp3 : (string)null; }
    }
    private bool ShouldSerializestrTemp3() { return strTemp3Specified; }
    private void ResetstrTemp3() { strTemp3Specified = false; }

    /// <summary>
    /// Holds whatever the library reads for field numbers this class does not declare. It stays
    /// null until something requests it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit interface implementation is reachable only through an IExtensible reference.
    /// The shared Extensible helper takes the field by ref so it can allocate and store a new
    /// extension lazily, and with createIfMissing false it can hand back null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries three optional fields: a 64-bit nGuildId plus 32-bit nGBuffId and nGBuffLV. All three
  /// follow the same nullable-backing pattern as the other contracts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GuildBuffInfo")]
  public class GuildBuffInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Because the backing type is ulong?, values up to ulong.MaxValue are kept exactly. On the
    /// wire ulong.MaxValue encodes as a ten-byte varint.
    /// </summary>
    private ulong? _nGuildId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "nGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nGuildId
    {
      get { return _nGuildId ?? (0uL); }
      set { _nGuildId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGuildIdSpecified
    {
      get { return _nGuildId != null; }
      // The same transition rule applies: setting true on an absent id stores 0uL, so id 0 then
      // becomes an explicit value on the wire.
      set { if (value == (_nGuildId == null)) _nGuildId = value ? this.nGuildId : (ulong?)null; }
    }
    private bool ShouldSerializenGuildId() { return nGuildIdSpecified; }
    private void ResetnGuildId() { nGuildIdSpecified = false; }

    private uint? _nGBuffId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "nGBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGBuffId
    {
      get { return _nGBuffId ?? (0u); }
      set { _nGBuffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGBuffIdSpecified
    {
      get { return _nGBuffId != null; }
      set { if (value == (_nGBuffId == null)) _nGBuffId = value ? this.nGBuffId : (uint?)null; }
    }
    private bool ShouldSerializenGBuffId() { return nGBuffIdSpecified; }
    private void ResetnGBuffId() { nGBuffIdSpecified = false; }

    private uint? _nGBuffLV;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "nGBuffLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGBuffLV
    {
      // An absent level reads as 0 here, so a level of 0 that was really sent can only be told
      // apart through nGBuffLVSpecified.
      get { return _nGBuffLV ?? (0u); }
      set { _nGBuffLV = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGBuffLVSpecified
    {
      get { return _nGBuffLV != null; }
      set { if (value == (_nGBuffLV == null)) _nGBuffLV = value ? this.nGBuffLV : (uint?)null; }
    }
    private bool ShouldSerializenGBuffLV() { return nGBuffLVSpecified; }
    private void ResetnGBuffLV() { nGBuffLVSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs an optional 64-bit nMemberId with an optional GuildPositionType, both defaulting when
  /// absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GuildPositionInfo")]
  public class GuildPositionInfo : global::ProtoBuf.IExtensible
  {
    private ulong? _nMemberId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "nMemberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nMemberId
    {
      get { return _nMemberId ?? (0uL); }
      set { _nMemberId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMemberIdSpecified
    {
      get { return _nMemberId != null; }
      set { if (value == (_nMemberId == null)) _nMemberId = value ? this.nMemberId : (ulong?)null; }
    }
    private bool ShouldSerializenMemberId() { return nMemberIdSpecified; }
    private void ResetnMemberId() { nMemberIdSpecified = false; }

    /// <summary>
    /// For enum fields protobuf-net writes the enum's integer value, so changing the numeric value
    /// of a GuildPositionType member changes what existing data decodes to.
    /// </summary>
    private GuildPositionType? _eType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GuildPositionType eType
    {
      // An absent eType reads as GuildPositionType.NotMember, so that member cannot be told apart
      // from a missing field without eTypeSpecified.
      get { return _eType ?? (GuildPositionType.NotMember); }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      // Setting eTypeSpecified to true on an absent field stores NotMember explicitly, after which
      // it is written as field 2.
      set { if (value == (_eType == null)) _eType = value ? this.eType : (GuildPositionType?)null; }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds eleven optional fields numbered 1 to 11, mixing an enum, 64-bit and 32-bit integers and
  /// strings. Each field reports a default when absent and is written only when present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "ChatInfo")]
  public class ChatInfo : global::ProtoBuf.IExtensible
  {
    private ChatType? _eChatType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "eChatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChatType eChatType
    {
      // An absent chat type reads as ChatType.Chat_None, the same value an explicitly sent
      // Chat_None gives, so presence must be checked with eChatTypeSpecified.
      get { return _eChatType ?? (ChatType.Chat_None); }
      set { _eChatType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool eChatTypeSpecified
    {
      get { return _eChatType != null; }
      set { if (value == (_eChatType == null)) _eChatType = value ? this.eChatType : (ChatType?)null; }
    }
    private bool ShouldSerializeeChatType() { return eChatTypeSpecified; }
    private void ReseteChatType() { eChatTypeSpecified = false; }

    private string _strMessage;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "strMessage")]
    public string strMessage
    {
      get { return _strMessage ?? (""); }
      set { _strMessage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool strMessageSpecified
    {
      get { return _strMessage != null; }
      // A message set to "" counts as present and is written as an empty field 2. Setting
      // strMessageSpecified to false is what drops it from the output.
      set { if (value == (_strMessage == null)) _strMessage = value ? this.strMessage : (string)null; }
    }
    private bool ShouldSerializestrMessage() { return strMessageSpecified; }
    private void ResetstrMessage() { strMessageSpecified = false; }

    /// <summary>
    /// nSenderCuid and nRecverCiud are 64-bit, while nCid at field 11 is only 32-bit. Storing a
    /// 64-bit number in nCid needs an explicit cast, which drops the high bits in an unchecked
    /// context.
    /// </summary>
    private ulong? _nSenderCuid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "nSenderCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nSenderCuid
    {
      get { return _nSenderCuid ?? (0uL); }
      set { _nSenderCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSenderCuidSpecified
    {
      get { return _nSenderCuid != null; }
      set { if (value == (_nSenderCuid == null)) _nSenderCuid = value ? this.nSenderCuid : (ulong?)null; }
    }
    private bool ShouldSerializenSenderCuid() { return nSenderCuidSpecified; }
    private void ResetnSenderCuid() { nSenderCuidSpecified = false; }

    private string _strSenderNickName;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "strSenderNickName")]
    public string strSenderNickName
    {
      get { return _strSenderNickName ?? (""); }
      set { _strSenderNickName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool strSenderNickNameSpecified
    {
      get { return _strSenderNickName != null; }
      set { if (value == (_strSenderNickName == null)) _strSenderNickName = value ? this.strSenderNickName : (string)null; }
    }
    private bool ShouldSerializestrSenderNickName() { return strSenderNickNameSpecified; }
    private void ResetstrSenderNickName() { strSenderNickNameSpecified = false; }

    private ulong? _nRecverCiud;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "nRecverCiud", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nRecverCiud
    {
      get { return _nRecverCiud ?? (0uL); }
      set { _nRecverCiud = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRecverCiudSpecified
    {
      get { return _nRecverCiud != null; }
      set { if (value == (_nRecverCiud == null)) _nRecverCiud = value ? this.nRecverCiud : (ulong?)null; }
    }
    private bool ShouldSerializenRecverCiud() { return nRecverCiudSpecified; }
    private void ResetnRecverCiud() { nRecverCiudSpecified = false; }

    private string _strRecverNickName;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "strRecverNickName")]
    public string strRecverNickName
    {
      get { return _strRecverNickName ?? (""); }
      set { _strRecverNickName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool strRecverNickNameSpecified
    {
      get { return _strRecverNickName != null; }
      set { if (value == (_strRecverNickName == null)) _strRecverNickName = value ? this.strRecverNickName : (string)null; }
    }
    private bool ShouldSerializestrRecverNickName() { return strRecverNickNameSpecified; }
    private void ResetstrRecverNickName() { strRecverNickNameSpecified = false; }

    /// <summary>
    /// nRegDate is a uint, unlike the string dates in GuildHistoryInfo and ReadChatInfo. Values
    /// cannot be copied between these contracts without a conversion.
    /// </summary>
    private uint? _nRegDate;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "nRegDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRegDate
    {
      get { return _nRegDate ?? (0u); }
      set { _nRegDate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRegDateSpecified
    {
      get { return _nRegDate != null; }
      set { if (value == (_nRegDate == null)) _nRegDate = value ? this.nRegDate : (uint?)null; }
    }
    private bool ShouldSerializenRegDate() { return nRegDateSpecified; }
    private void ResetnRegDate() { nRegDateSpecified = false; }

    private uint? _nChampionBridgeRankId;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "nChampionBridgeRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChampionBridgeRankId
    {
      get { return _nChampionBridgeRankId ?? (0u); }
      set { _nChampionBridgeRankId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChampionBridgeRankIdSpecified
    {
      get { return _nChampionBridgeRankId != null; }
      // Setting the flag true on an absent rank id stores 0 explicitly, so field 8 is then written
      // with value 0.
      set { if (value == (_nChampionBridgeRankId == null)) _nChampionBridgeRankId = value ? this.nChampionBridgeRankId : (uint?)null; }
    }
    private bool ShouldSerializenChampionBridgeRankId() { return nChampionBridgeRankIdSpecified; }
    private void ResetnChampionBridgeRankId() { nChampionBridgeRankIdSpecified = false; }

    private string _strGuildName;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "strGuildName")]
    public string strGuildName
    {
      get { return _strGuildName ?? (""); }
      set { _strGuildName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strGuildNameSpecified
    {
      get { return _strGuildName != null; }
      set { if (value == (_strGuildName == null)) _strGuildName = value ? this.strGuildName : (string)null; }
    }
    private bool ShouldSerializestrGuildName() { return strGuildNameSpecified; }
    private void ResetstrGuildName() { strGuildNameSpecified = false; }

    private uint? _nLv;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "nLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLv
    {
      // A level of 0 is written only when it was assigned or its flag was set true; otherwise
      // field 10 is left out.
      get { return _nLv ?? (0u); }
      set { _nLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLvSpecified
    {
      get { return _nLv != null; }
      set { if (value == (_nLv == null)) _nLv = value ? this.nLv : (uint?)null; }
    }
    private bool ShouldSerializenLv() { return nLvSpecified; }
    private void ResetnLv() { nLvSpecified = false; }

    private uint? _nCid;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCid
    {
      get { return _nCid ?? (0u); }
      set { _nCid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCidSpecified
    {
      get { return _nCid != null; }
      set { if (value == (_nCid == null)) _nCid = value ? this.nCid : (uint?)null; }
    }
    private bool ShouldSerializenCid() { return nCidSpecified; }
    private void ResetnCid() { nCidSpecified = false; }

    /// <summary>
    /// As in the other contracts, this holds unrecognised fields so they survive a decode and
    /// re-encode of a ChatInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries an optional 64-bit sender id and an optional read-date string, using the same presence
  /// pattern as ChatInfo.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "ReadChatInfo")]
  public class ReadChatInfo : global::ProtoBuf.IExtensible
  {
    private ulong? _nSenderCuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "nSenderCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nSenderCuid
    {
      get { return _nSenderCuid ?? (0uL); }
      set { _nSenderCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSenderCuidSpecified
    {
      get { return _nSenderCuid != null; }
      set { if (value == (_nSenderCuid == null)) _nSenderCuid = value ? this.nSenderCuid : (ulong?)null; }
    }
    private bool ShouldSerializenSenderCuid() { return nSenderCuidSpecified; }
    private void ResetnSenderCuid() { nSenderCuidSpecified = false; }

    private string _strReadDate;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "strReadDate")]
    public string strReadDate
    {
      // An unset read date reads as "", the same as an explicitly sent empty string;
      // strReadDateSpecified separates the two.
      get { return _strReadDate ?? ("");}
      set { _strReadDate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool strReadDateSpecified
    {
      get { return _strReadDate != null; }
      // Setting the flag true on an absent date stores "", so field 2 is then written as an empty
      // string.
      set { if (value == (_strReadDate == null)) _strReadDate = value ? this.strReadDate : (string)null; }
    }
    private bool ShouldSerializestrReadDate() { return strReadDateSpecified; }
    private void ResetstrReadDate() { strReadDateSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension here is separate from the ChatInfo one, so fields unknown to ReadChatInfo are
    /// kept only on this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
