/*
 * Declares protobuf-net message contracts for a skill request, a skill notification and a single
 * reward notification, each mapping public properties to numbered wire tags. Every scalar field is
 * held in a nullable backing field so the message can tell an unset value from a zero. While
 * unset, the getter reports the default, and the matching Specified property and ShouldSerialize
 * method report whether the field is present; the Reset method clears it. Repeated fields are
 * exposed as get-only lists that the serializer fills in place. Unrecognized tags are kept in a
 * lazily created extension object so they survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
 
using float_2 = System.Single;
using int64_2 = System.Int64;
using int32_2 = System.Int32;
using uint64_2 = System.UInt64;
using uint32_2 = System.UInt32;
using real_2 = System.Double;

namespace quarotor
{
  /// <summary>
  /// Request message carrying nCasterSuid, nSkillId, nNotiId and a list of target ids; tags 1 to 4
  /// fix the wire layout, so renumbering a member breaks compatibility with peers that still read
  /// the old numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUseSkill")]
  public class ReqUseSkill : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was never set or was absent on the wire; an assigned 0 is non-null and
    /// is still written out.
    /// </summary>
    private uint? _nCasterSuid = null;
    private uint? _nSkillId = null;
    private uint? _nNotiId = null;
    /// <summary>
    /// Readonly and created up front, so the getter never returns null and deserialization appends
    /// entries to this same instance rather than replacing it.
    /// </summary>
    private readonly List<uint> _listTargetSuid = new List<uint>();
    /// <summary>
    /// Holds fields whose tags this class does not declare; stays null until GetExtensionObject
    /// creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public ReqUseSkill()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCasterSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCasterSuid
    {
      // Returns 0 while unset, so callers that must tell absent from zero should check
      // nCasterSuidSpecified instead.
      get { return _nCasterSuid.GetValueOrDefault(); }
      // Any assignment, including 0, marks the field present.
      set { _nCasterSuid = value; }
    }
      /// <summary>
      /// XmlIgnore keeps this flag out of XML output and Browsable(false) hides it from property
      /// grids; it is a view of the backing field, not separate state.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCasterSuidSpecified
      {
        get { return _nCasterSuid != null; }
        // Acts only when the requested state differs from the current one. Example: with
        // _nCasterSuid null, setting true assigns this.nCasterSuid, which reads 0, so the field
        // becomes present with value 0; with it holding 7, setting true changes nothing and
        // setting false clears it to null.
        set { if (value == (_nCasterSuid == null)) _nCasterSuid = value ? this.nCasterSuid : (uint?)null; }
      }
      /// <summary>
      /// protobuf-net finds ShouldSerialize and Reset by naming convention to decide whether to
      /// write tag 1 and to clear it, so these names must keep matching the property.
      /// </summary>
      private bool ShouldSerializenCasterSuid() { return nCasterSuidSpecified; }
      private void ResetnCasterSuid() { nCasterSuidSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSkillId
    {
      get { return _nSkillId.GetValueOrDefault(); }
      set { _nSkillId = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nSkillIdSpecified
      {
        get { return _nSkillId != null; }
        set { if (value == (_nSkillId == null)) _nSkillId = value ? this.nSkillId : (uint?)null; }
      }
      private bool ShouldSerializenSkillId() { return nSkillIdSpecified; }
      private void ResetnSkillId() { nSkillIdSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNotiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nNotiId
    {
      get { return _nNotiId.GetValueOrDefault(); }
      set { _nNotiId = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nNotiIdSpecified
      {
        get { return _nNotiId != null; }
        set { if (value == (_nNotiId == null)) _nNotiId = value ? this.nNotiId : (uint?)null; }
      }
      private bool ShouldSerializenNotiId() { return nNotiIdSpecified; }
      private void ResetnNotiId() { nNotiIdSpecified = false; }
    /// <summary>
    /// Repeated field without IsPacked, so each element is written under its own tag 4;
    /// TwosComplement on uint gives plain varints, e.g. 300 takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"listTargetSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<uint> listTargetSuid
    {
      get { return _listTargetSuid; }
    }
    /// <summary>
    /// Explicit IExtensible implementation: with createIfMissing false it can return null when no
    /// unknown fields were read; with true it allocates the object and stores it in extensionObject
    /// through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Uses the same tags 1 to 3 as ReqUseSkill, adds nCasterCurrentMp at tag 4 and carries targets
  /// at tag 5 as landario.SkillTargetInfo entries instead of bare ids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiUseSkill")]
  public class NotiUseSkill : global::ProtoBuf.IExtensible
  {
    private uint? _nCasterSuid = null;
    private uint? _nSkillId = null;
    private uint? _nNotiId = null;
    private uint? _nCasterCurrentMp = null;
    /// <summary>
    /// Readonly like the request's target list; each entry is a nested message, and an empty list
    /// writes nothing for tag 5.
    /// </summary>
    private readonly List<landario.SkillTargetInfo> _listTargetInfo = new List<landario.SkillTargetInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    public NotiUseSkill()
    {
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCasterSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCasterSuid
    {
      get { return _nCasterSuid.GetValueOrDefault(); }
      set { _nCasterSuid = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCasterSuidSpecified
      {
        get { return _nCasterSuid != null; }
        set { if (value == (_nCasterSuid == null)) _nCasterSuid = value ? this.nCasterSuid : (uint?)null; }
      }
      private bool ShouldSerializenCasterSuid() { return nCasterSuidSpecified; }
      private void ResetnCasterSuid() { nCasterSuidSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSkillId
    {
      get { return _nSkillId.GetValueOrDefault(); }
      set { _nSkillId = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nSkillIdSpecified
      {
        get { return _nSkillId != null; }
        set { if (value == (_nSkillId == null)) _nSkillId = value ? this.nSkillId : (uint?)null; }
      }
      private bool ShouldSerializenSkillId() { return nSkillIdSpecified; }
      private void ResetnSkillId() { nSkillIdSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nNotiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nNotiId
    {
      get { return _nNotiId.GetValueOrDefault(); }
      set { _nNotiId = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nNotiIdSpecified
      {
        get { return _nNotiId != null; }
        set { if (value == (_nNotiId == null)) _nNotiId = value ? this.nNotiId : (uint?)null; }
      }
      private bool ShouldSerializenNotiId() { return nNotiIdSpecified; }
      private void ResetnNotiId() { nNotiIdSpecified = false; }
    /// <summary>
    /// Unsigned, so it cannot go below 0; unset and 0 both read as 0 here, and only
    /// nCasterCurrentMpSpecified tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCasterCurrentMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCasterCurrentMp
    {
      get { return _nCasterCurrentMp.GetValueOrDefault(); }
      set { _nCasterCurrentMp = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCasterCurrentMpSpecified
      {
        get { return _nCasterCurrentMp != null; }
        set { if (value == (_nCasterCurrentMp == null)) _nCasterCurrentMp = value ? this.nCasterCurrentMp : (uint?)null; }
      }
      private bool ShouldSerializenCasterCurrentMp() { return nCasterCurrentMpSpecified; }
      private void ResetnCasterCurrentMp() { nCasterCurrentMpSpecified = false; }
    /// <summary>
    /// DataFormat.Default writes each entry as a length-delimited sub-message under tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"listTargetInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<landario.SkillTargetInfo> listTargetInfo
    {
      get { return _listTargetInfo; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reward notification with twelve tags mixing unsigned counters, signed ints, a fixed-width
  /// float and nested messages; only the scalar members get Specified flags, while message-typed
  /// members and the list rely on null or empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiRewardSingle")]
  public class NotiRewardSingle : global::ProtoBuf.IExtensible
  {
    private uint? _nDieSuid = null;
    private uint? _nAddExp = null;
    private uint? _nAddLevel = null;
    private float? _fElitePercent = null;
    /// <summary>
    /// Signed backing fields, unlike the uint ones above, so negative values are representable; see
    /// the note at tag 9 on their wire size.
    /// </summary>
    private int? _nCurrentWeight = null;
    private int? _nPvPTendencyLv = null;
    private int? _nPvPTendency = null;
    /// <summary>
    /// Drop items arrive as nested messages under tag 4 and are appended to this list in place.
    /// </summary>
    private readonly List<landario.IntergrationItemInfo> _listDropItem = new List<landario.IntergrationItemInfo>();
    private global::ProtoBuf.IExtension extensionObject;

    public NotiRewardSingle() { }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nDieSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDieSuid
    {
      get { return _nDieSuid.GetValueOrDefault(); }
      set { _nDieSuid = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nDieSuidSpecified
      {
        get { return _nDieSuid != null; }
        set { if (value == (_nDieSuid == null)) _nDieSuid = value ? this.nDieSuid : (uint?)null; }
      }
      private bool ShouldSerializenDieSuid() { return nDieSuidSpecified; }
      private void ResetnDieSuid() { nDieSuidSpecified = false; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddExp
    {
      get { return _nAddExp.GetValueOrDefault(); }
      set { _nAddExp = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nAddExpSpecified
      {
        get { return _nAddExp != null; }
        set { if (value == (_nAddExp == null)) _nAddExp = value ? this.nAddExp : (uint?)null; }
      }
      private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
      private void ResetnAddExp() { nAddExpSpecified = false; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddLevel
    {
      get { return _nAddLevel.GetValueOrDefault(); }
      set { _nAddLevel = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nAddLevelSpecified
      {
        get { return _nAddLevel != null; }
        set { if (value == (_nAddLevel == null)) _nAddLevel = value ? this.nAddLevel : (uint?)null; }
      }
      private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
      private void ResetnAddLevel() { nAddLevelSpecified = false; }
    /// <summary>
    /// Declared between tags 3 and 5; wire position follows the tag number, not the order of
    /// declaration in the class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"listDropItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<landario.IntergrationItemInfo> listDropItem
    {
      get { return _listDropItem; }
    }

    /// <summary>
    /// FixedSize writes the float as 4 bytes regardless of its value, rather than as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fElitePercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fElitePercent
    {
      get { return _fElitePercent.GetValueOrDefault(); }
      set { _fElitePercent = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool fElitePercentSpecified
      {
        get { return _fElitePercent != null; }
        // Same presence toggle as the integer fields; turning it on from unset stores 0f.
        set { if (value == (_fElitePercent == null)) _fElitePercent = value ? this.fElitePercent : (float?)null; }
      }
      private bool ShouldSerializefElitePercent() { return fElitePercentSpecified; }
      private void ResetfElitePercent() { fElitePercentSpecified = false; }

    /// <summary>
    /// Message-typed members carry no Specified flag: null means absent and is not written, and
    /// DefaultValue(null) declares null as the default.
    /// </summary>
    private landario.CharStatInfo _infoStatPVE = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoStatPVE", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    private landario.CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"infoStatPVP", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    private landario.HpMpInfo _infoHpMp = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"infoHpMp", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.HpMpInfo infoHpMp
    {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }

    /// <summary>
    /// Signed varint without ZigZag: a negative weight such as -1 is sign-extended and costs 10
    /// bytes on the wire, while values from 0 to 127 take 1 byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight
    {
      get { return _nCurrentWeight.GetValueOrDefault(); }
      set { _nCurrentWeight = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCurrentWeightSpecified
      {
        get { return _nCurrentWeight != null; }
        set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
      }
      private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
      private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

    /// <summary>
    /// Same null-means-absent rule as the stat and HpMp members, under tag 10.
    /// </summary>
    private landario.EllaBlessInfo _infoEllaBless = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"infoEllaBless", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.EllaBlessInfo infoEllaBless
    {
      get { return _infoEllaBless; }
      set { _infoEllaBless = value; }
    }

    /// <summary>
    /// nPvPTendencyLv and nPvPTendency at tags 11 and 12 follow the same nullable pattern; both are
    /// signed, so negatives cost the same 10 bytes as nCurrentWeight.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nPvPTendencyLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPvPTendencyLv
    {
      get { return _nPvPTendencyLv.GetValueOrDefault(); }
      set { _nPvPTendencyLv = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nPvPTendencyLvSpecified
      {
        get { return _nPvPTendencyLv != null; }
        set { if (value == (_nPvPTendencyLv == null)) _nPvPTendencyLv = value ? this.nPvPTendencyLv : (int?)null; }
      }
      private bool ShouldSerializenPvPTendencyLv() { return nPvPTendencyLvSpecified; }
      private void ResetnPvPTendencyLv() { nPvPTendencyLvSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nPvPTendency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPvPTendency
    {
      get { return _nPvPTendency.GetValueOrDefault(); }
      set { _nPvPTendency = value; }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nPvPTendencySpecified
      {
        get { return _nPvPTendency != null; }
        set { if (value == (_nPvPTendency == null)) _nPvPTendency = value ? this.nPvPTendency : (int?)null; }
      }
      private bool ShouldSerializenPvPTendency() { return nPvPTendencySpecified; }
      private void ResetnPvPTendency() { nPvPTendencySpecified = false; }

    /// <summary>
    /// Same lazy extension store as the other two messages; tags not declared above land here when
    /// this message is read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
