/*
 * Defines protobuf-net message contracts for dungeon and summoning exchanges, in request, response
 * and notification classes. Each optional scalar sits in a nullable backing field, so "never set"
 * stays distinct from a zero or false value. The paired Specified property and the ShouldSerialize
 * and Reset methods let serializers skip unset fields. Repeated fields are read-only lists that
 * deserialization fills in place. Every class keeps an extension object that holds fields its
 * contract does not declare.
 */
namespace quarotor
{
  /// <summary>
  /// The contract Name gives the message name used in schema and type lookup, while the wire format
  /// carries only the numeric member tags. Renaming a property is harmless on the wire, but
  /// changing a tag number breaks compatibility with the peer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResBlessItem")]
  public class ResBlessItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was absent from the decoded payload or never assigned. Any assignment
    /// through nIuid, even of 0, makes it present.
    /// </summary>
    private ulong? _nIuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nIuid
    {
      // Reading an unset field yields 0, so a caller cannot tell "absent" from "zero" here and
      // must consult nIuidSpecified.
      get { return _nIuid ?? default(ulong); }
      set { _nIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIuidSpecified
    {
      get { return _nIuid != null; }
      // The assignment runs only when the requested state differs from the current one. For
      // example, with the field null, setting true stores this.nIuid, which is 0, so the field
      // becomes present with value 0. With the field at 5, setting false clears it to null, while
      // setting true again leaves the 5 untouched.
      set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
    }
    /// <summary>
    /// protobuf-net and the XML and component-model serializers look up the ShouldSerialize prefix
    /// by name. A false result means the member is not written at all.
    /// </summary>
    private bool ShouldSerializenIuid() { return nIuidSpecified; }
    /// <summary>
    /// The ComponentModel Reset convention returns the property to "unspecified" by clearing the
    /// backing field, not by writing 0.
    /// </summary>
    private void ResetnIuid() { nIuidSpecified = false; }

    private bool? _isHoly;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isHoly", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isHoly
    {
      // An unset flag reads as false, the same as an explicit false, so only isHolySpecified shows
      // whether the sender included it.
      get { return _isHoly ?? default(bool); }
      set { _isHoly = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isHolySpecified
    {
      get { return _isHoly != null; }
      set { if (value == (_isHoly == null)) _isHoly = value ? this.isHoly : (bool?)null; }
    }
    private bool ShouldSerializeisHoly() { return isHolySpecified; }
    private void ResetisHoly() { isHolySpecified = false; }

    /// <summary>
    /// Nested messages need no Specified pair: null already means absent, and DefaultValue(null)
    /// marks null as the value to leave out.
    /// </summary>
    private global::landario.CharStatInfo _infoStatPVE = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }

    private global::landario.CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }

    /// <summary>
    /// The nested type is declared outside this namespace and is referenced by its full path. Its
    /// contents are encoded as an embedded message under tag 5.
    /// </summary>
    private global::landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    /// <summary>
    /// The extension object is created lazily. GetExtensionObject allocates it only when
    /// createIfMissing is true, and it keeps unknown tags so a decode-then-encode round trip does
    /// not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A request with no declared members. It encodes to an empty payload apart from any extension
  /// data, so the message type alone carries the meaning.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSummonSingleElite")]
  public class ReqSummonSingleElite : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSummonSingleElite")]
  public class ResSummonSingleElite : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TwosComplement on an unsigned type writes a plain varint: small values such as 3 take one
    /// byte, and the largest uint takes five.
    /// </summary>
    private uint? _nEliteSuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nEliteSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEliteSuid
    {
      get { return _nEliteSuid ?? default(uint); }
      set { _nEliteSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEliteSuidSpecified
    {
      get { return _nEliteSuid != null; }
      // The same guarded toggle as the other Specified setters applies. Marking this field
      // specified while it is unset stores 0, and clearing it discards any value it held.
      set { if (value == (_nEliteSuid == null)) _nEliteSuid = value ? this.nEliteSuid : (uint?)null; }
    }
    private bool ShouldSerializenEliteSuid() { return nEliteSuidSpecified; }
    private void ResetnEliteSuid() { nEliteSuidSpecified = false; }

    private uint? _nEliteCid;
    /// <summary>
    /// Tags are scoped to each message, so tag 2 here is unrelated to tag 2 in any other class in
    /// this namespace.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nEliteCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEliteCid
    {
      get { return _nEliteCid ?? default(uint); }
      set { _nEliteCid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEliteCidSpecified
    {
      get { return _nEliteCid != null; }
      set { if (value == (_nEliteCid == null)) _nEliteCid = value ? this.nEliteCid : (uint?)null; }
    }
    private bool ShouldSerializenEliteCid() { return nEliteCidSpecified; }
    private void ResetnEliteCid() { nEliteCidSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A request built from one id, one optional flag and a repeated list of 64-bit values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEnterDungeon")]
  public class ReqEnterDungeon : global::ProtoBuf.IExtensible
  {
    private uint? _nDungeonId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nDungeonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDungeonId
    {
      get { return _nDungeonId ?? default(uint); }
      set { _nDungeonId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDungeonIdSpecified
    {
      get { return _nDungeonId != null; }
      set { if (value == (_nDungeonId == null)) _nDungeonId = value ? this.nDungeonId : (uint?)null; }
    }
    private bool ShouldSerializenDungeonId() { return nDungeonIdSpecified; }
    private void ResetnDungeonId() { nDungeonIdSpecified = false; }

    private bool? _isUseCost;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isUseCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isUseCost
    {
      get { return _isUseCost ?? default(bool); }
      set { _isUseCost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isUseCostSpecified
    {
      get { return _isUseCost != null; }
      // For example, with isUseCost unset, setting isUseCostSpecified to true stores false. That
      // makes the field present, so a false flag is written instead of being omitted.
      set { if (value == (_isUseCost == null)) _isUseCost = value ? this.isUseCost : (bool?)null; }
    }
    private bool ShouldSerializeisUseCost() { return isUseCostSpecified; }
    private void ResetisUseCost() { isUseCostSpecified = false; }

    /// <summary>
    /// The list is created once and has no setter. Callers fill it with Add, and deserialization
    /// appends decoded elements to this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _listMemberCuid = new global::System.Collections.Generic.List<ulong>();
    /// <summary>
    /// Without IsPacked, each element is written with its own tag and varint. An empty list writes
    /// nothing, and the receiver sees an empty list, not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"listMemberCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> listMemberCuid
    {
      get { return _listMemberCuid; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEnterDungeon")]
  public class ResEnterDungeon : global::ProtoBuf.IExtensible
  {
    private uint? _nDungeonId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nDungeonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDungeonId
    {
      get { return _nDungeonId ?? default(uint); }
      set { _nDungeonId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDungeonIdSpecified
    {
      get { return _nDungeonId != null; }
      set { if (value == (_nDungeonId == null)) _nDungeonId = value ? this.nDungeonId : (uint?)null; }
    }
    private bool ShouldSerializenDungeonId() { return nDungeonIdSpecified; }
    private void ResetnDungeonId() { nDungeonIdSpecified = false; }

    /// <summary>
    /// The enum is nullable for the same reason as the numeric fields, so an absent type stays
    /// distinct from any named value.
    /// </summary>
    private landario.DungeonType? _eType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.DungeonType eType
    {
      // An unset type reads as DT_None rather than default(DungeonType). Code that must tell the
      // two apart should check eTypeSpecified.
      get { return _eType ?? landario.DungeonType.DT_None; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      // Marking the type specified while it is unset stores DT_None, which the getter supplies at
      // that moment.
      set { if (value == (_eType == null)) _eType = value ? this.eType : (landario.DungeonType?)null; }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }

    /// <summary>
    /// The reference stays null unless the sender included tag 3, so readers must null-check before
    /// using it.
    /// </summary>
    private landario.MyCharInfo _infoMyChar = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoMyChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.MyCharInfo infoMyChar
    {
      get { return _infoMyChar; }
      set { _infoMyChar = value; }
    }

    /// <summary>
    /// The monster and member lists are independent repeated fields. Their order is the order the
    /// elements appear on the wire, and their lengths need not match.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.MonsterInfo> _listMonster = new global::System.Collections.Generic.List<landario.MonsterInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.MonsterInfo> listMonster
    {
      get { return _listMonster; }
    }

    private readonly global::System.Collections.Generic.List<landario.DungeonCharInfo> _listMember = new global::System.Collections.Generic.List<landario.DungeonCharInfo>();
    [global::ProtoBuf.ProtoMember(5, Name=@"listMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.DungeonCharInfo> listMember
    {
      get { return _listMember; }
    }

    /// <summary>
    /// Each potion count is tracked separately. A count of 0 sent explicitly is present, while an
    /// omitted one only reads as 0.
    /// </summary>
    private uint? _nHpPotionCount;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nHpPotionCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nHpPotionCount
    {
      get { return _nHpPotionCount ?? default(uint); }
      set { _nHpPotionCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nHpPotionCountSpecified
    {
      get { return _nHpPotionCount != null; }
      set { if (value == (_nHpPotionCount == null)) _nHpPotionCount = value ? this.nHpPotionCount : (uint?)null; }
    }
    private bool ShouldSerializenHpPotionCount() { return nHpPotionCountSpecified; }
    private void ResetnHpPotionCount() { nHpPotionCountSpecified = false; }

    private uint? _nSpeedPotionCount;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nSpeedPotionCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSpeedPotionCount
    {
      get { return _nSpeedPotionCount ?? default(uint); }
      set { _nSpeedPotionCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSpeedPotionCountSpecified
    {
      get { return _nSpeedPotionCount != null; }
      set { if (value == (_nSpeedPotionCount == null)) _nSpeedPotionCount = value ? this.nSpeedPotionCount : (uint?)null; }
    }
    private bool ShouldSerializenSpeedPotionCount() { return nSpeedPotionCountSpecified; }
    private void ResetnSpeedPotionCount() { nSpeedPotionCountSpecified = false; }

    /// <summary>
    /// The transform count uses tag 8, the last tag in this class. A new field here needs an unused
    /// number.
    /// </summary>
    private uint? _nTransformPotionCount;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nTransformPotionCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nTransformPotionCount
    {
      get { return _nTransformPotionCount ?? default(uint); }
      set { _nTransformPotionCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTransformPotionCountSpecified
    {
      get { return _nTransformPotionCount != null; }
      set { if (value == (_nTransformPotionCount == null)) _nTransformPotionCount = value ? this.nTransformPotionCount : (uint?)null; }
    }
    private bool ShouldSerializenTransformPotionCount() { return nTransformPotionCountSpecified; }
    private void ResetnTransformPotionCount() { nTransformPotionCountSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A field-less start request, like ReqSummonSingleElite. Only its message type is significant.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqStartDungeon")]
  public class ReqStartDungeon : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Here the dungeon type uses tag 1, while ResEnterDungeon uses tag 2 for the same property name.
  /// A shared handler therefore cannot decode one message as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResStartDungeon")]
  public class ResStartDungeon : global::ProtoBuf.IExtensible
  {
    private landario.DungeonType? _eType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.DungeonType eType
    {
      get { return _eType ?? landario.DungeonType.DT_None; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      // Clearing this flag resets eType to null, after which the getter reports DT_None again.
      set { if (value == (_eType == null)) _eType = value ? this.eType : (landario.DungeonType?)null; }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiRespawnDungeon")]
  public class NotiRespawnDungeon : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The spawn group is optional. When it is unset, it reads as 0 and is omitted on encode.
    /// </summary>
    private uint? _nSpawnGroup;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSpawnGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSpawnGroup
    {
      get { return _nSpawnGroup ?? default(uint); }
      set { _nSpawnGroup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSpawnGroupSpecified
    {
      get { return _nSpawnGroup != null; }
      set { if (value == (_nSpawnGroup == null)) _nSpawnGroup = value ? this.nSpawnGroup : (uint?)null; }
    }
    private bool ShouldSerializenSpawnGroup() { return nSpawnGroupSpecified; }
    private void ResetnSpawnGroup() { nSpawnGroupSpecified = false; }

    /// <summary>
    /// Elements are appended in wire order, and duplicates are kept as received because a List
    /// performs no de-duplication.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _listSuid = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"listSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> listSuid
    {
      get { return _listSuid; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiRespawnRoom")]
  public class NotiRespawnRoom : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The element type here is NetMonsterInfo, distinct from the MonsterInfo used in
    /// ResEnterDungeon.listMonster, so the two lists are not interchangeable.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.NetMonsterInfo> _listMonster = new global::System.Collections.Generic.List<landario.NetMonsterInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.NetMonsterInfo> listMonster
    {
      get { return _listMonster; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension plumbing matches every other class here and is reached only through the
    /// IExtensible interface, since the implementation is explicit.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
