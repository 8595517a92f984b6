/*
 * Declares four protobuf-net message contracts: PartyCharInfo with ten optional fields,
 * PartySmallCharInfo with four fields of the same kinds, PartySearchInfo holding a repeated list
 * of PartySmallCharInfo, and PartyJoinAckInfo with five fields. Every optional scalar keeps a
 * nullable backing field, so "never set" stays distinct from "set to 0 or empty". The public
 * property reads a default when the field is unset, and the paired Specified property reports or
 * toggles presence. The ShouldSerialize and Reset hooks let protobuf-net skip unset members. Each
 * class also holds its own extension object for fields it does not declare.
 */
namespace landario
{
  /// <summary>
  /// The contract name is the message name protobuf-net uses when it produces a schema. The wire
  /// data itself carries only the tag numbers given in each ProtoMember, so renaming a property is
  /// harmless, but changing a number breaks compatibility with data written earlier. [Serializable]
  /// also makes the private fields, including extensionObject, part of .NET runtime serialization.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartyCharInfo")]
  public class PartyCharInfo : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null means the field was absent on decode or never assigned. Any assigned value, even 0,
    /// counts as present and is written.
    /// </summary>
    private uint? _nSuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      // An unset field reads as 0, so callers cannot tell absence from an explicit 0 without
      // checking nSuidSpecified.
      get { return _nSuid ?? default(uint); }
      // Assigning stores a non-null value, so presence becomes true even when the value is 0.
      set { _nSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores this.nSuid, which is the default 0, so the field becomes present with value
      // 0. Setting false on a set field clears it to null, and setting true on an already set
      // field keeps its value. The two attributes above hide this property from XmlSerializer and
      // from designers.
      set { if (value == (_nSuid== null)) _nSuid= value ? this.nSuid : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by its naming convention and uses it to decide whether to
    /// write tag 1. Returning false for an unset field omits the field from the output entirely.
    /// </summary>
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    /// <summary>
    /// Also found by naming convention; it clears the field back to null rather than to 0.
    /// </summary>
    private void ResetnSuid() { nSuidSpecified = false; }
    
    private uint? _nCid;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, so a value such as 5 takes one byte and a
    /// value of 128 or more takes two or more.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCid
    {
      get { return _nCid ?? default(uint); }
      set { _nCid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCidSpecified
    {
      get { return _nCid != null; }
      set { if (value == (_nCid== null)) _nCid= value ? this.nCid : (uint?)null; }
    }
    private bool ShouldSerializenCid() { return nCidSpecified; }
    private void ResetnCid() { nCidSpecified = false; }
    
    private string _strNick;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNick
    {
      // A null _strNick reads as an empty string, so an explicit "" and an absent nick look the
      // same here; only strNickSpecified tells them apart.
      get { return _strNick ?? ""; }
      // Assigning null through this setter clears presence, with the same effect as
      // strNickSpecified = false.
      set { _strNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickSpecified
    {
      get { return _strNick != null; }
      // For strings the true branch stores this.strNick, which is "" when unset. The field then
      // becomes present and is written as an empty length-delimited value.
      set { if (value == (_strNick== null)) _strNick= value ? this.strNick : (string)null; }
    }
    private bool ShouldSerializestrNick() { return strNickSpecified; }
    private void ResetstrNick() { strNickSpecified = false; }
    
    private string _strGuildName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strGuildName
    {
      get { return _strGuildName ?? ""; }
      set { _strGuildName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strGuildNameSpecified
    {
      get { return _strGuildName != null; }
      set { if (value == (_strGuildName== null)) _strGuildName= value ? this.strGuildName : (string)null; }
    }
    private bool ShouldSerializestrGuildName() { return strGuildNameSpecified; }
    private void ResetstrGuildName() { strGuildNameSpecified = false; }
    
    private uint? _nLevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLevel
    {
      get { return _nLevel ?? default(uint); }
      set { _nLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return _nLevel != null; }
      set { if (value == (_nLevel== null)) _nLevel= value ? this.nLevel : (uint?)null; }
    }
    private bool ShouldSerializenLevel() { return nLevelSpecified; }
    private void ResetnLevel() { nLevelSpecified = false; }
    
    /// <summary>
    /// Unlike the neighbouring ids, this field is a 64-bit ulong. It is still varint-encoded, so
    /// values above uint.MaxValue, up to ulong.MaxValue, round-trip.
    /// </summary>
    private ulong? _nCuid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nCuid
    {
      get { return _nCuid ?? default(ulong); }
      set { _nCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCuidSpecified
    {
      get { return _nCuid != null; }
      set { if (value == (_nCuid== null)) _nCuid= value ? this.nCuid : (ulong?)null; }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }
    
    private uint? _nModeState;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nModeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nModeState
    {
      get { return _nModeState ?? default(uint); }
      set { _nModeState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nModeStateSpecified
    {
      get { return _nModeState != null; }
      set { if (value == (_nModeState== null)) _nModeState= value ? this.nModeState : (uint?)null; }
    }
    private bool ShouldSerializenModeState() { return nModeStateSpecified; }
    private void ResetnModeState() { nModeStateSpecified = false; }
    
    private uint? _nStageId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStageId
    {
      get { return _nStageId ?? default(uint); }
      set { _nStageId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStageIdSpecified
    {
      get { return _nStageId != null; }
      set { if (value == (_nStageId== null)) _nStageId= value ? this.nStageId : (uint?)null; }
    }
    private bool ShouldSerializenStageId() { return nStageIdSpecified; }
    private void ResetnStageId() { nStageIdSpecified = false; }
    private uint? _nChannelNo;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nChannelNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChannelNo
    {
      get { return _nChannelNo ?? default(uint); }
      set { _nChannelNo = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChannelNoSpecified
    {
      get { return _nChannelNo != null; }
      set { if (value == (_nChannelNo== null)) _nChannelNo= value ? this.nChannelNo : (uint?)null; }
    }
    private bool ShouldSerializenChannelNo() { return nChannelNoSpecified; }
    private void ResetnChannelNo() { nChannelNoSpecified = false; }
    
    private PartyClassType? _eClassType;
    /// <summary>
    /// The enum is written as a varint of its underlying integer value under tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"eClassType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PartyClassType eClassType
    {
      // An unset class type reads as PCT_None. Assigning PCT_None explicitly still marks the field
      // present and causes it to be written.
      get { return _eClassType ?? PartyClassType.PCT_None; }
      set { _eClassType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eClassTypeSpecified
    {
      get { return _eClassType != null; }
      // Switching presence on for an unset class type stores PCT_None, which is then written with
      // tag 10.
      set { if (value == (_eClassType== null)) _eClassType= value ? this.eClassType : (PartyClassType?)null; }
    }
    private bool ShouldSerializeeClassType() { return eClassTypeSpecified; }
    private void ReseteClassType() { eClassTypeSpecified = false; }
    /// <summary>
    /// Holds unknown fields met while decoding, so they can be written back when the message is
    /// serialized again. It stays null until GetExtensionObject is called with createIfMissing set
    /// to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. protobuf-net's Extensible helper creates the store lazily in extensionObject
    /// through the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries four of the same kinds of values as PartyCharInfo but uses its own tag numbers, 1 to
  /// 4. The two messages are therefore not interchangeable on the wire, even where property names
  /// match.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartySmallCharInfo")]
  public class PartySmallCharInfo : global::ProtoBuf.IExtensible
  {
    private string _strNick;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNick
    {
      get { return _strNick ?? ""; }
      set { _strNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickSpecified
    {
      get { return _strNick != null; }
      set { if (value == (_strNick== null)) _strNick= value ? this.strNick : (string)null; }
    }
    private bool ShouldSerializestrNick() { return strNickSpecified; }
    private void ResetstrNick() { strNickSpecified = false; }
    
    private uint? _nLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLevel
    {
      get { return _nLevel ?? default(uint); }
      set { _nLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return _nLevel != null; }
      set { if (value == (_nLevel== null)) _nLevel= value ? this.nLevel : (uint?)null; }
    }
    private bool ShouldSerializenLevel() { return nLevelSpecified; }
    private void ResetnLevel() { nLevelSpecified = false; }
    
    private uint? _nCid;
    /// <summary>
    /// nCid is tag 3 here, tag 2 in PartyCharInfo and tag 5 in PartyJoinAckInfo. Copying between
    /// these types must go through the properties, not the raw bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCid
    {
      get { return _nCid ?? default(uint); }
      set { _nCid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCidSpecified
    {
      get { return _nCid != null; }
      set { if (value == (_nCid== null)) _nCid= value ? this.nCid : (uint?)null; }
    }
    private bool ShouldSerializenCid() { return nCidSpecified; }
    private void ResetnCid() { nCidSpecified = false; }
    
    private PartyClassType? _eClassType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eClassType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PartyClassType eClassType
    {
      get { return _eClassType ?? PartyClassType.PCT_None; }
      set { _eClassType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eClassTypeSpecified
    {
      get { return _eClassType != null; }
      set { if (value == (_eClassType== null)) _eClassType= value ? this.eClassType : (PartyClassType?)null; }
    }
    private bool ShouldSerializeeClassType() { return eClassTypeSpecified; }
    private void ReseteClassType() { eClassTypeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Combines a 64-bit party id, an auto-join flag and a stage id with a repeated list of
  /// PartySmallCharInfo entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartySearchInfo")]
  public class PartySearchInfo : global::ProtoBuf.IExtensible
  {
    private ulong? _nPartyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nPartyId
    {
      get { return _nPartyId ?? default(ulong); }
      set { _nPartyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPartyIdSpecified
    {
      get { return _nPartyId != null; }
      set { if (value == (_nPartyId== null)) _nPartyId= value ? this.nPartyId : (ulong?)null; }
    }
    private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
    private void ResetnPartyId() { nPartyIdSpecified = false; }
    
    private bool? _isAutoJoin;
    /// <summary>
    /// A bool with DataFormat.Default is written as a varint of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isAutoJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isAutoJoin
    {
      // An unset flag reads as false. A sender that explicitly sends false and one that omits the
      // field look alike unless isAutoJoinSpecified is checked.
      get { return _isAutoJoin ?? default(bool); }
      set { _isAutoJoin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isAutoJoinSpecified
    {
      get { return _isAutoJoin != null; }
      // Turning presence on for an unset flag stores false, so tag 2 is then written as 0.
      set { if (value == (_isAutoJoin== null)) _isAutoJoin= value ? this.isAutoJoin : (bool?)null; }
    }
    private bool ShouldSerializeisAutoJoin() { return isAutoJoinSpecified; }
    private void ResetisAutoJoin() { isAutoJoinSpecified = false; }
    
    /// <summary>
    /// The list is created with the object and never replaced, so listMember is never null. An
    /// empty list writes nothing for tag 3, and a decoded message with no tag 3 entries leaves the
    /// list empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PartySmallCharInfo> _listMember = new global::System.Collections.Generic.List<PartySmallCharInfo>();
    /// <summary>
    /// A repeated field has no presence flag, only a count, so there is no IsRequired or Specified
    /// pair here. Each entry is written as its own length-delimited submessage under tag 3, in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"listMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PartySmallCharInfo> listMember
    {
      // The property has only a getter, so callers fill or clear the returned list in place.
      // protobuf-net adds decoded entries to this same instance, which means merging into an
      // existing object appends to whatever the list already holds.
      get { return _listMember; }
    }
  
    private uint? _nStageId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStageId
    {
      get { return _nStageId ?? default(uint); }
      set { _nStageId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStageIdSpecified
    {
      get { return _nStageId != null; }
      set { if (value == (_nStageId== null)) _nStageId= value ? this.nStageId : (uint?)null; }
    }
    private bool ShouldSerializenStageId() { return nStageIdSpecified; }
    private void ResetnStageId() { nStageIdSpecified = false; }
    /// <summary>
    /// This unknown-field store belongs to each PartySearchInfo instance. The PartySmallCharInfo
    /// entries in listMember keep their own stores.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five optional fields with tags 1 to 5. Here nCuid comes first as a 64-bit value, and the other
  /// fields use the same types as their namesakes elsewhere in this file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartyJoinAckInfo")]
  public class PartyJoinAckInfo : global::ProtoBuf.IExtensible
  {
    private ulong? _nCuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nCuid
    {
      get { return _nCuid ?? default(ulong); }
      set { _nCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCuidSpecified
    {
      get { return _nCuid != null; }
      set { if (value == (_nCuid== null)) _nCuid= value ? this.nCuid : (ulong?)null; }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }
    
    private string _strNick;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNick
    {
      get { return _strNick ?? ""; }
      set { _strNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickSpecified
    {
      get { return _strNick != null; }
      set { if (value == (_strNick== null)) _strNick= value ? this.strNick : (string)null; }
    }
    private bool ShouldSerializestrNick() { return strNickSpecified; }
    private void ResetstrNick() { strNickSpecified = false; }
    
    private uint? _nLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLevel
    {
      get { return _nLevel ?? default(uint); }
      set { _nLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return _nLevel != null; }
      set { if (value == (_nLevel== null)) _nLevel= value ? this.nLevel : (uint?)null; }
    }
    private bool ShouldSerializenLevel() { return nLevelSpecified; }
    private void ResetnLevel() { nLevelSpecified = false; }
    
    private uint? _nStandByMSec;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nStandByMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStandByMSec
    {
      // An unset field reads as 0, which cannot be told apart from an explicit 0 without
      // nStandByMSecSpecified. As a uint, the value ranges from 0 to uint.MaxValue.
      get { return _nStandByMSec ?? default(uint); }
      set { _nStandByMSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStandByMSecSpecified
    {
      get { return _nStandByMSec != null; }
      set { if (value == (_nStandByMSec== null)) _nStandByMSec= value ? this.nStandByMSec : (uint?)null; }
    }
    private bool ShouldSerializenStandByMSec() { return nStandByMSecSpecified; }
    private void ResetnStandByMSec() { nStandByMSecSpecified = false; }
    
    private uint? _nCid;
    /// <summary>
    /// The 32-bit nCid is tag 5 here, after nStandByMSec, so its position on the wire differs from
    /// the other messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCid
    {
      get { return _nCid ?? default(uint); }
      set { _nCid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCidSpecified
    {
      get { return _nCid != null; }
      set { if (value == (_nCid== null)) _nCid= value ? this.nCid : (uint?)null; }
    }
    private bool ShouldSerializenCid() { return nCidSpecified; }
    private void ResetnCid() { nCidSpecified = false; }
    /// <summary>
    /// Unknown-field store for this message, created lazily in the same way as the one in
    /// PartyCharInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }   
}
