/*
 * Declares protobuf-net message contracts whose wire layout is fixed by the ProtoMember tag
 * numbers: a party invitation carrying a member list, a PvP history entry, two package and step
 * pairs, and a recipe and count pair. Each scalar field sits in a nullable backing field, so a
 * field that was never set or never arrived can be told apart from one that holds its default
 * value. The public property hides that by returning a default, while the paired Specified flag,
 * ShouldSerialize and Reset members expose and control presence. The serializer writes only fields
 * whose ShouldSerialize returns true, and reading fills fields through the property setters, so a
 * field missing from the bytes stays null. Tags the contract does not know are kept in each
 * class's extension object, so they can be written back out.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace landario {
/// <summary>
/// The contract name and the ProtoMember tags are what other peers agree on. Renaming a C# member
/// is harmless on the wire, but renumbering a tag makes old bytes decode into the wrong field.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartyInvitationInfo")]
public class PartyInvitationInfo : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Null means absent, not zero. Only this backing field records presence, because the property
  /// below cannot return null.
  /// </summary>
  private ulong? _nPartyId = default(ulong?);
  /// <summary>
  /// TwosComplement is plain varint encoding, so small ids take few bytes. Because the type is
  /// unsigned, no value ever needs the long negative-number form.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public ulong nPartyId
  {
    // Reading an absent field yields 0, the same as an explicit 0. Callers that must tell the two
    // apart have to check nPartyIdSpecified.
    get { return _nPartyId ?? default(ulong); }
    set { _nPartyId = value; }
  }
  /// <summary>
  /// XmlIgnore keeps the flag out of XML output, and Browsable(false) hides it from property grids.
  /// It is a view of the backing field, not extra state.
  /// </summary>
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nPartyIdSpecified
  {
    get { return _nPartyId != null; }
    // The setter acts only when the requested presence differs from the current one. For example,
    // with the field null, setting true stores this.nPartyId, which is 0, so the field becomes
    // present with value 0. With the field 42, setting false clears it to null. Setting true on an
    // already present field leaves 42 in place.
    set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
  }
  /// <summary>
  /// protobuf-net finds this private method by its ShouldSerialize-plus-name pattern, and it
  /// decides whether tag 1 is written at all.
  /// </summary>
  private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
  /// <summary>
  /// Found by the same naming pattern, this method returns the field to absent, not to 0, so it is
  /// dropped from the next write.
  /// </summary>
  private void ResetnPartyId() { nPartyIdSpecified = false; }

  /// <summary>
  /// bool? keeps three states. Absent reads as false through the property but still reports
  /// isAutoJoinSpecified as false.
  /// </summary>
  private bool? _isAutoJoin = default(bool?);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isAutoJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public bool isAutoJoin
  {
    get { return _isAutoJoin ?? default(bool); }
    set { _isAutoJoin = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool isAutoJoinSpecified
  {
    get { return _isAutoJoin != null; }
    set { if (value == (_isAutoJoin == null)) _isAutoJoin = value ? this.isAutoJoin : (bool?)null; }
  }
  private bool ShouldSerializeisAutoJoin() { return isAutoJoinSpecified; }
  private void ResetisAutoJoin() { isAutoJoinSpecified = false; }

  /// <summary>
  /// The list is created once and is readonly with no setter, so it is never null. Reading appends
  /// decoded PartySmallCharInfo entries to this same instance, and callers fill it with Add rather
  /// than by assignment.
  /// </summary>
  private readonly global::System.Collections.Generic.List<PartySmallCharInfo> _listMember = new global::System.Collections.Generic.List<PartySmallCharInfo>();
  /// <summary>
  /// Repeated tag 3 has no Specified flag. An empty list writes nothing, so an empty list and an
  /// absent field look the same after a round trip.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, Name=@"listMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<PartySmallCharInfo> listMember
  {
    get { return _listMember; }
  }

  /// <summary>
  /// The same nullable and Specified pattern as nPartyId, with uint. An absent value reads as 0.
  /// </summary>
  private uint? _nStageId = default(uint?);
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
    set { if (value == (_nStageId == null)) _nStageId = value ? this.nStageId : (uint?)null; }
  }
  private bool ShouldSerializenStageId() { return nStageIdSpecified; }
  private void ResetnStageId() { nStageIdSpecified = false; }

  /// <summary>
  /// The name suggests milliseconds, but the code applies no unit or range check. Any uint is
  /// stored as given, and an absent value reads as 0.
  /// </summary>
  private uint? _nStandByMSec = default(uint?);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nStandByMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nStandByMSec
  {
    get { return _nStandByMSec ?? default(uint); }
    set { _nStandByMSec = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nStandByMSecSpecified
  {
    get { return _nStandByMSec != null; }
    set { if (value == (_nStandByMSec == null)) _nStandByMSec = value ? this.nStandByMSec : (uint?)null; }
  }
  private bool ShouldSerializenStandByMSec() { return nStandByMSecSpecified; }
  private void ResetnStandByMSec() { nStandByMSecSpecified = false; }

  /// <summary>
  /// This stays null until protobuf-net asks for it with createIfMissing true, which happens while
  /// reading unknown tags. It then holds their raw data so a later write can include them.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// Explicit interface implementation, so the method can be reached only through an IExtensible
  /// reference. The shared helper creates the backing store when asked and otherwise returns the
  /// current one, which may be null.
  /// </summary>
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Nine optional scalar fields, tags 1 to 10, each with the same presence pattern. Tags must stay
/// unique within the class.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvPHistoryInfo")]
public class PvPHistoryInfo : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// The backing field is an enum nullable, encoded as a varint of the enum's numeric value.
  /// </summary>
  private PvPActionType? _eType = default(PvPActionType?);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public PvPActionType eType
  {
    // When absent, this returns PvPActionType.PvP_Kill rather than default(PvPActionType). An
    // unset eType therefore reads as PvP_Kill, even though eTypeSpecified stays false.
    get { return _eType ?? PvPActionType.PvP_Kill; }
    set { _eType = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool eTypeSpecified
  {
    get { return _eType != null; }
    // Turning the flag on while absent stores PvP_Kill, because this.eType supplies the fallback
    // from the getter above.
    set { if (value == (_eType == null)) _eType = value ? this.eType : (PvPActionType?)null; }
  }
  private bool ShouldSerializeeType() { return eTypeSpecified; }
  private void ReseteType() { eTypeSpecified = false; }

  private uint? _nStageId = default(uint?);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    set { if (value == (_nStageId == null)) _nStageId = value ? this.nStageId : (uint?)null; }
  }
  private bool ShouldSerializenStageId() { return nStageIdSpecified; }
  private void ResetnStageId() { nStageIdSpecified = false; }

  /// <summary>
  /// For strings, null is the absent marker. An empty string is a present value and is written as a
  /// zero-length field.
  /// </summary>
  private string _strNickName = default(string);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public string strNickName
  {
    // An absent name reads as "", which callers cannot tell from a sent empty name without
    // strNickNameSpecified.
    get { return _strNickName ?? ""; }
    set { _strNickName = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool strNickNameSpecified
  {
    get { return _strNickName != null; }
    // Setting true on a null name stores "", making it present and empty. Assigning null through
    // strNickName also clears presence, because the setter stores value unchanged.
    set { if (value == (_strNickName == null)) _strNickName = value ? this.strNickName : (string)null; }
  }
  private bool ShouldSerializestrNickName() { return strNickNameSpecified; }
  private void ResetstrNickName() { strNickNameSpecified = false; }

  /// <summary>
  /// The same pattern as nStageId. Absent reads as 0.
  /// </summary>
  private uint? _nEmblem = default(uint?);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nEmblem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nEmblem
  {
    get { return _nEmblem ?? default(uint); }
    set { _nEmblem = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nEmblemSpecified
  {
    get { return _nEmblem != null; }
    set { if (value == (_nEmblem == null)) _nEmblem = value ? this.nEmblem : (uint?)null; }
  }
  private bool ShouldSerializenEmblem() { return nEmblemSpecified; }
  private void ResetnEmblem() { nEmblemSpecified = false; }

  private uint? _nBackground = default(uint?);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nBackground
  {
    get { return _nBackground ?? default(uint); }
    set { _nBackground = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nBackgroundSpecified
  {
    get { return _nBackground != null; }
    set { if (value == (_nBackground == null)) _nBackground = value ? this.nBackground : (uint?)null; }
  }
  private bool ShouldSerializenBackground() { return nBackgroundSpecified; }
  private void ResetnBackground() { nBackgroundSpecified = false; }

  /// <summary>
  /// The same null-as-absent rule as strNickName.
  /// </summary>
  private string _strGuildName = default(string);
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    set { if (value == (_strGuildName == null)) _strGuildName = value ? this.strGuildName : (string)null; }
  }
  private bool ShouldSerializestrGuildName() { return strGuildNameSpecified; }
  private void ResetstrGuildName() { strGuildNameSpecified = false; }

  /// <summary>
  /// This is a ulong carried as a varint with no conversion, so whatever epoch or unit the sender
  /// used passes through untouched. Absent reads as 0.
  /// </summary>
  private ulong? _nUnixTimeStamp = default(ulong?);
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nUnixTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public ulong nUnixTimeStamp
  {
    get { return _nUnixTimeStamp ?? default(ulong); }
    set { _nUnixTimeStamp = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nUnixTimeStampSpecified
  {
    get { return _nUnixTimeStamp != null; }
    set { if (value == (_nUnixTimeStamp == null)) _nUnixTimeStamp = value ? this.nUnixTimeStamp : (ulong?)null; }
  }
  private bool ShouldSerializenUnixTimeStamp() { return nUnixTimeStampSpecified; }
  private void ResetnUnixTimeStamp() { nUnixTimeStampSpecified = false; }

  /// <summary>
  /// uint with the usual presence pattern. Absent reads as 0.
  /// </summary>
  private uint? _nCid = default(uint?);
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    set { if (value == (_nCid == null)) _nCid = value ? this.nCid : (uint?)null; }
  }
  private bool ShouldSerializenCid() { return nCidSpecified; }
  private void ResetnCid() { nCidSpecified = false; }

  /// <summary>
  /// A 64-bit varint, so large values can take up to ten bytes on the wire. Absent reads as 0.
  /// </summary>
  private ulong? _nIdx = default(ulong?);
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public ulong nIdx
  {
    get { return _nIdx ?? default(ulong); }
    set { _nIdx = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nIdxSpecified
  {
    get { return _nIdx != null; }
    set { if (value == (_nIdx == null)) _nIdx = value ? this.nIdx : (ulong?)null; }
  }
  private bool ShouldSerializenIdx() { return nIdxSpecified; }
  private void ResetnIdx() { nIdxSpecified = false; }

  /// <summary>
  /// The counter is only stored and not bounded here. Callers that increment it must handle
  /// wrap-around at uint.MaxValue themselves.
  /// </summary>
  private uint? _nRevengeCnt = default(uint?);
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nRevengeCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nRevengeCnt
  {
    get { return _nRevengeCnt ?? default(uint); }
    set { _nRevengeCnt = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nRevengeCntSpecified
  {
    get { return _nRevengeCnt != null; }
    set { if (value == (_nRevengeCnt == null)) _nRevengeCnt = value ? this.nRevengeCnt : (uint?)null; }
  }
  private bool ShouldSerializenRevengeCnt() { return nRevengeCntSpecified; }
  private void ResetnRevengeCnt() { nRevengeCntSpecified = false; }

  /// <summary>
  /// Each message class keeps its own extension store. Unknown data from one PvPHistoryInfo is
  /// never shared with another.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Tags 1 and 2 are both uint varints with the same names as in GrowthInfo. Bytes written by either
/// class therefore decode into the other with the same values.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonthlyGoodsInfo")]
public class MonthlyGoodsInfo : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// Absent reads as 0, the same as a sent 0. Check nPackageIdSpecified when 0 may be a real id.
  /// </summary>
  private uint? _nPackageId = default(uint?);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nPackageId
  {
    get { return _nPackageId ?? default(uint); }
    set { _nPackageId = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nPackageIdSpecified
  {
    get { return _nPackageId != null; }
    set { if (value == (_nPackageId == null)) _nPackageId = value ? this.nPackageId : (uint?)null; }
  }
  private bool ShouldSerializenPackageId() { return nPackageIdSpecified; }
  private void ResetnPackageId() { nPackageIdSpecified = false; }

  /// <summary>
  /// The same pattern as nPackageId, and absent reads as 0.
  /// </summary>
  private uint? _nStep = default(uint?);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nStep
  {
    get { return _nStep ?? default(uint); }
    set { _nStep = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nStepSpecified
  {
    get { return _nStep != null; }
    set { if (value == (_nStep == null)) _nStep = value ? this.nStep : (uint?)null; }
  }
  private bool ShouldSerializenStep() { return nStepSpecified; }
  private void ResetnStep() { nStepSpecified = false; }

  /// <summary>
  /// Holds tags other than 1 and 2 seen while reading, so they survive a read and write round trip.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Two optional uint fields. Both read as 0 when absent, so an entry with neither set looks like
/// recipe 0 with count 0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventCombinationRewardCountInfo")]
public class EventCombinationRewardCountInfo : global::ProtoBuf.IExtensible
{
  private uint? _nRecipeId = default(uint?);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRecipeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nRecipeId
  {
    get { return _nRecipeId ?? default(uint); }
    set { _nRecipeId = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nRecipeIdSpecified
  {
    get { return _nRecipeId != null; }
    set { if (value == (_nRecipeId == null)) _nRecipeId = value ? this.nRecipeId : (uint?)null; }
  }
  private bool ShouldSerializenRecipeId() { return nRecipeIdSpecified; }
  private void ResetnRecipeId() { nRecipeIdSpecified = false; }

  /// <summary>
  /// The count is stored as received with no range check. Absent reads as 0.
  /// </summary>
  private uint? _nCount = default(uint?);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nCount
  {
    get { return _nCount ?? default(uint); }
    set { _nCount = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nCountSpecified
  {
    get { return _nCount != null; }
    set { if (value == (_nCount == null)) _nCount = value ? this.nCount : (uint?)null; }
  }
  private bool ShouldSerializenCount() { return nCountSpecified; }
  private void ResetnCount() { nCountSpecified = false; }

  /// <summary>
  /// This works the same as the other classes' extension stores, and is null until unknown tags
  /// appear or an extension is requested.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// The wire layout is identical to MonthlyGoodsInfo's, so the only difference between the two is
/// their type and contract name.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GrowthInfo")]
public class GrowthInfo : global::ProtoBuf.IExtensible
{
  private uint? _nPackageId = default(uint?);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nPackageId
  {
    get { return _nPackageId ?? default(uint); }
    set { _nPackageId = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nPackageIdSpecified
  {
    get { return _nPackageId != null; }
    set { if (value == (_nPackageId == null)) _nPackageId = value ? this.nPackageId : (uint?)null; }
  }
  private bool ShouldSerializenPackageId() { return nPackageIdSpecified; }
  private void ResetnPackageId() { nPackageIdSpecified = false; }

  /// <summary>
  /// Absent reads as 0. Use nStepSpecified to tell a missing step from step 0.
  /// </summary>
  private uint? _nStep = default(uint?);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public uint nStep
  {
    get { return _nStep ?? default(uint); }
    set { _nStep = value; }
  }
  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool nStepSpecified
  {
    get { return _nStep != null; }
    set { if (value == (_nStep == null)) _nStep = value ? this.nStep : (uint?)null; }
  }
  private bool ShouldSerializenStep() { return nStepSpecified; }
  private void ResetnStep() { nStepSpecified = false; }

  /// <summary>
  /// Explicit IExtensible member. It is created on demand while reading unknown tags, and otherwise
  /// stays null.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
