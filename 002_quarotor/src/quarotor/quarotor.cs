/*
 * Defines data-only message classes for the protobuf-net serializer: a sweep result, room entry
 * and exit requests, responses and notices, a load-complete pair, character-state changes and a
 * revival request. All classes follow one pattern. Each scalar is held in a nullable backing
 * field, so "absent" and "zero" stay distinct. A public property reads through to a default, and a
 * paired Specified flag, with ShouldSerialize and Reset methods, tells the serializer whether to
 * write the field. Nested messages default to null, repeated fields are read-only lists, and each
 * class keeps an extension object so unknown fields survive a read and re-write.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
namespace quarotor
{
  
  
  /// <summary>
  /// Result message with up to nine optional members, numbered 1 to 9. The ProtoMember number, not
  /// the position in the class, identifies each member on the wire, so numbers must stay unchanged
  /// when members are moved or renamed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSweepStoryDungeon")]
  public class ResSweepStoryDungeon : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null means the field was never set or was not present in the received bytes; any non-null
    /// value, including 0, is written out.
    /// </summary>
    private uint? _nChapterId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nChapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChapterId
    {
      // Reading an absent field yields 0, so 0 from this getter cannot tell "sent as zero" from
      // "not sent"; check nChapterIdSpecified for that.
      get { return _nChapterId ?? default(uint); }
      set { _nChapterId = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChapterIdSpecified
    {
      // True exactly when the backing field holds a value; this is what ShouldSerializenChapterId
      // reports to the serializer.
      get { return _nChapterId != null; }
      // Acts only when the flag would actually change. Setting true on an unset field stores the
      // getter's default, so it becomes an explicit 0. Setting false on a set field clears it back
      // to null. Setting the current state again is a no-op and keeps any stored value.
      set { if (value == (_nChapterId == null)) _nChapterId = value ? this.nChapterId : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find these private methods by the ShouldSerializeX
    /// and ResetX naming pattern. Renaming them or the property silently changes whether the field
    /// is emitted.
    /// </summary>
    private bool ShouldSerializenChapterId() { return nChapterIdSpecified; }
    private void ResetnChapterId() { nChapterIdSpecified = false; }
    
    /// <summary>
    /// Encoded as a varint via TwosComplement, so small counts take few bytes on the wire.
    /// </summary>
    private uint? _nDungeonFreeEnterRemainCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nDungeonFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDungeonFreeEnterRemainCount
    {
      // Same read-through rule as nChapterId: absent reads as 0.
      get { return _nDungeonFreeEnterRemainCount ?? default(uint); }
      set { _nDungeonFreeEnterRemainCount = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDungeonFreeEnterRemainCountSpecified
    {
      get { return _nDungeonFreeEnterRemainCount != null; }
      set { if (value == (_nDungeonFreeEnterRemainCount == null)) _nDungeonFreeEnterRemainCount = value ? this.nDungeonFreeEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenDungeonFreeEnterRemainCount() { return nDungeonFreeEnterRemainCountSpecified; }
    private void ResetnDungeonFreeEnterRemainCount() { nDungeonFreeEnterRemainCountSpecified = false; }
    
    /// <summary>
    /// Separate optional counter with member number 3; it is written only when its own Specified
    /// flag is true, independent of member 2.
    /// </summary>
    private uint? _nDungeonPayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nDungeonPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDungeonPayEnterRemainCount
    {
      get { return _nDungeonPayEnterRemainCount ?? default(uint); }
      set { _nDungeonPayEnterRemainCount = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDungeonPayEnterRemainCountSpecified
    {
      get { return _nDungeonPayEnterRemainCount != null; }
      set { if (value == (_nDungeonPayEnterRemainCount == null)) _nDungeonPayEnterRemainCount = value ? this.nDungeonPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenDungeonPayEnterRemainCount() { return nDungeonPayEnterRemainCountSpecified; }
    private void ResetnDungeonPayEnterRemainCount() { nDungeonPayEnterRemainCountSpecified = false; }
    
    /// <summary>
    /// Nested message member numbered 6 although it is declared before members 4 and 5; the number
    /// decides identity on the wire. Null means not present, and a null value is not written.
    /// </summary>
    private global::landario.ChangeMoneyInfo _infoUseEnterPay = null;
    /// <summary>
    /// DataFormat.Default encodes the nested ChangeMoneyInfo as a length-delimited submessage.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoUseEnterPay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.ChangeMoneyInfo infoUseEnterPay
    {
      get { return _infoUseEnterPay; }
      set { _infoUseEnterPay = value; }
    }
    
    /// <summary>
    /// Optional varint-encoded member 4. For example, setting nAddExp = 150 makes nAddExpSpecified
    /// true and the value is written; leaving it untouched writes nothing and reads back as 0.
    /// </summary>
    private uint? _nAddExp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddExp
    {
      get { return _nAddExp ?? default(uint); }
      set { _nAddExp = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddExpSpecified
    {
      get { return _nAddExp != null; }
      // Mirrors the other Specified setters: true on an unset field stores 0, false on a set field
      // clears it.
      set { if (value == (_nAddExp == null)) _nAddExp = value ? this.nAddExp : (uint?)null; }
    }
    private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
    private void ResetnAddExp() { nAddExpSpecified = false; }
    
    /// <summary>
    /// Optional member 5, handled exactly like nAddExp, with its own independent presence flag.
    /// </summary>
    private uint? _nAddLevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddLevel
    {
      get { return _nAddLevel ?? default(uint); }
      set { _nAddLevel = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddLevelSpecified
    {
      get { return _nAddLevel != null; }
      set { if (value == (_nAddLevel == null)) _nAddLevel = value ? this.nAddLevel : (uint?)null; }
    }
    private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
    private void ResetnAddLevel() { nAddLevelSpecified = false; }
    
    /// <summary>
    /// Two members of the same nested type, 7 and 8, are distinguished only by their numbers.
    /// Swapping the numbers would swap the two stat blocks on decode.
    /// </summary>
    private global::landario.CharStatInfo _infoStatPVE = null;
    /// <summary>
    /// DefaultValue(null) matches the initializer, so a missing member 7 leaves this property null
    /// rather than an empty object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    
    private global::landario.CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    
    /// <summary>
    /// Optional nested member 9; callers must null-check it because an absent member leaves it
    /// null.
    /// </summary>
    private global::landario.HpMpInfo _infoHpMp = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.HpMpInfo infoHpMp
    {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }
    /// <summary>
    /// Holds any members in the received bytes that this class does not declare. protobuf-net
    /// writes them back out, so a relay that decodes and re-encodes does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation: protobuf-net passes createIfMissing = true only when it
    /// needs somewhere to store unknown data; with false, the result stays null while nothing extra
    /// has arrived.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with three optional members: a room type, a channel number and a contents id, numbered
  /// 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEnterRoom")]
  public class ReqEnterRoom : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Nullable enum backing field, so "not sent" stays distinct from any RoomType value.
    /// </summary>
    private global::landario.RoomType? _eRoomType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eRoomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::landario.RoomType eRoomType
    {
      // Absent reads as RoomType.RT_None, but eRoomTypeSpecified stays false, so the value is not
      // written back unless it is assigned explicitly.
      get { return _eRoomType ?? global::landario.RoomType.RT_None; }
      set { _eRoomType = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eRoomTypeSpecified
    {
      get { return _eRoomType != null; }
      // Setting the flag true on an unset field stores RT_None explicitly, so RT_None is then
      // written on the wire.
      set { if (value == (_eRoomType == null)) _eRoomType = value ? this.eRoomType : (global::landario.RoomType?)null; }
    }
    private bool ShouldSerializeeRoomType() { return eRoomTypeSpecified; }
    private void ReseteRoomType() { eRoomTypeSpecified = false; }
    
    /// <summary>
    /// Optional uint member 2; unset reads as 0 and is omitted when sending.
    /// </summary>
    private uint? _nChannelNo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nChannelNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChannelNo
    {
      get { return _nChannelNo ?? default(uint); }
      set { _nChannelNo = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChannelNoSpecified
    {
      get { return _nChannelNo != null; }
      set { if (value == (_nChannelNo == null)) _nChannelNo = value ? this.nChannelNo : (uint?)null; }
    }
    private bool ShouldSerializenChannelNo() { return nChannelNoSpecified; }
    private void ResetnChannelNo() { nChannelNoSpecified = false; }
    
    /// <summary>
    /// Optional uint member 3, same presence rules as nChannelNo.
    /// </summary>
    private uint? _nContentsId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nContentsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nContentsId
    {
      get { return _nContentsId ?? default(uint); }
      set { _nContentsId = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nContentsIdSpecified
    {
      get { return _nContentsId != null; }
      set { if (value == (_nContentsId == null)) _nContentsId = value ? this.nContentsId : (uint?)null; }
    }
    private bool ShouldSerializenContentsId() { return nContentsIdSpecified; }
    private void ResetnContentsId() { nContentsIdSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response carrying the caller's own character entry, the other character entries, monsters and
  /// a remaining respawn time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEnterRoom")]
  public class ResEnterRoom : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null unless member 1 was present in the decoded bytes or was assigned.
    /// </summary>
    private global::landario.RoomCharInfo _infoMyRoomCharInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoMyRoomCharInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.RoomCharInfo infoMyRoomCharInfo
    {
      get { return _infoMyRoomCharInfo; }
      set { _infoMyRoomCharInfo = value; }
    }
    /// <summary>
    /// Read-only and created eagerly, so the property is never null. Decoding appends each received
    /// entry to this same instance, and callers fill it with Add rather than assignment.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::landario.RoomCharInfo> _listRoomCharInfo = new global::System.Collections.Generic.List<global::landario.RoomCharInfo>();
    /// <summary>
    /// No IsRequired or Specified pair: a repeated member is simply written once per element, and
    /// an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"listRoomCharInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::landario.RoomCharInfo> listRoomCharInfo
    {
      get { return _listRoomCharInfo; }
    }
  
    /// <summary>
    /// Same list rules as listRoomCharInfo; an empty response leaves it empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::landario.NetMonsterInfo> _listMonster = new global::System.Collections.Generic.List<global::landario.NetMonsterInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::landario.NetMonsterInfo> listMonster
    {
      get { return _listMonster; }
    }
  
    /// <summary>
    /// Optional member 4; 0 from the getter may mean either "zero" or "absent", so use
    /// nRemainRespawnTimeSpecified to distinguish them.
    /// </summary>
    private uint? _nRemainRespawnTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nRemainRespawnTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainRespawnTime
    {
      get { return _nRemainRespawnTime ?? default(uint); }
      set { _nRemainRespawnTime = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainRespawnTimeSpecified
    {
      get { return _nRemainRespawnTime != null; }
      set { if (value == (_nRemainRespawnTime == null)) _nRemainRespawnTime = value ? this.nRemainRespawnTime : (uint?)null; }
    }
    private bool ShouldSerializenRemainRespawnTime() { return nRemainRespawnTimeSpecified; }
    private void ResetnRemainRespawnTime() { nRemainRespawnTimeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Message with no declared members; only its type carries meaning, and it encodes to zero bytes
  /// apart from any preserved unknown fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLoadingComplete")]
  public class ReqLoadingComplete : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty reply counterpart to ReqLoadingComplete; any content it carries lives only in the
  /// extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResLoadingComplete")]
  public class ResLoadingComplete : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notice wrapping one optional RoomCharInfo at member 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiEnterRoomChar")]
  public class NotiEnterRoomChar : global::ProtoBuf.IExtensible
  {
    
    private global::landario.RoomCharInfo _infoRoomCharInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoRoomCharInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.RoomCharInfo infoRoomCharInfo
    {
      get { return _infoRoomCharInfo; }
      set { _infoRoomCharInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty request message; like ReqLoadingComplete, it carries no declared data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLeaveRoom")]
  public class ReqLeaveRoom : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty reply message for ReqLeaveRoom.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResLeaveRoom")]
  public class ResLeaveRoom : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notice carrying a single optional id at member 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiLeaveRoomChar")]
  public class NotiLeaveRoomChar : global::ProtoBuf.IExtensible
  {
    
    private uint? _nSuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      // Absent reads as 0, so a receiver that must tell a real 0 from a missing id should test
      // nSuidSpecified.
      get { return _nSuid ?? default(uint); }
      set { _nSuid = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
    }
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    private void ResetnSuid() { nSuidSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying a state value, a list of floats and a position, numbered 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeCharState")]
  public class ReqChangeCharState : global::ProtoBuf.IExtensible
  {
    
    private uint? _nState;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nState
    {
      get { return _nState ?? default(uint); }
      set { _nState = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStateSpecified
    {
      get { return _nState != null; }
      set { if (value == (_nState == null)) _nState = value ? this.nState : (uint?)null; }
    }
    private bool ShouldSerializenState() { return nStateSpecified; }
    private void ResetnState() { nStateSpecified = false; }
    
    /// <summary>
    /// DataFormat.FixedSize encodes each float as a fixed 4-byte value. IsPacked is not set, so
    /// each element is written with its own tag. For example, three floats make three entries of
    /// tag plus 4 bytes each.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _listData = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(2, Name=@"listData", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> listData
    {
      get { return _listData; }
    }
  
    /// <summary>
    /// Optional nested position at member 3; null when absent.
    /// </summary>
    private global::landario.PositionInfo _infoPosition = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.PositionInfo infoPosition
    {
      get { return _infoPosition; }
      set { _infoPosition = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same payload as ReqChangeCharState plus an id at member 1, so nState, listData and
  /// infoPosition here are numbered 2, 3 and 4. The two classes therefore cannot decode each
  /// other's bytes field for field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiChangeCharState")]
  public class NotiChangeCharState : global::ProtoBuf.IExtensible
  {
    
    private uint? _nSuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      get { return _nSuid ?? default(uint); }
      set { _nSuid = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
    }
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    private void ResetnSuid() { nSuidSpecified = false; }
    
    private uint? _nState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nState
    {
      get { return _nState ?? default(uint); }
      set { _nState = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStateSpecified
    {
      get { return _nState != null; }
      set { if (value == (_nState == null)) _nState = value ? this.nState : (uint?)null; }
    }
    private bool ShouldSerializenState() { return nStateSpecified; }
    private void ResetnState() { nStateSpecified = false; }
    
    /// <summary>
    /// Same fixed-size float list as in ReqChangeCharState, but at member 3 instead of 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _listData = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(3, Name=@"listData", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> listData
    {
      get { return _listData; }
    }
  
    /// <summary>
    /// Optional nested position at member 4; null when absent.
    /// </summary>
    private global::landario.PositionInfo _infoPosition = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.PositionInfo infoPosition
    {
      get { return _infoPosition; }
      set { _infoPosition = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with two optional enum members: a revival type and a cost type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRevival")]
  public class ReqRevival : global::ProtoBuf.IExtensible
  {
    
    private global::landario.RevivalType? _eType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::landario.RevivalType eType
    {
      // An absent eType reads as Revival_Free; eTypeSpecified still reports false, so that default
      // is not sent.
      get { return _eType ?? global::landario.RevivalType.Revival_Free; }
      set { _eType = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      // Setting the flag true on an unset field stores Revival_Free explicitly, so it is then
      // written on the wire.
      set { if (value == (_eType == null)) _eType = value ? this.eType : (global::landario.RevivalType?)null; }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }
    
    private global::landario.CostType? _eCostType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eCostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::landario.CostType eCostType
    {
      // An absent eCostType reads as CostType.Cash. Code that branches on the getter alone treats
      // "not sent" the same as Cash, so check eCostTypeSpecified when the difference matters.
      get { return _eCostType ?? global::landario.CostType.Cash; }
      set { _eCostType = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eCostTypeSpecified
    {
      get { return _eCostType != null; }
      // Setting the flag true on an unset field stores Cash explicitly; setting it false clears
      // any stored value.
      set { if (value == (_eCostType == null)) _eCostType = value ? this.eCostType : (global::landario.CostType?)null; }
    }
    private bool ShouldSerializeeCostType() { return eCostTypeSpecified; }
    private void ReseteCostType() { eCostTypeSpecified = false; }
    /// <summary>
    /// Unknown-field storage, as in every other message here, kept so that re-encoding a received
    /// request does not lose members this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
