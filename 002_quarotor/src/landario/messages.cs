/*
 * Defines protobuf-net message contracts for skill, passive skill, monster and HP/MP data. Each
 * class implements IExtensible, and each member maps to a numbered wire field. Every optional
 * scalar lives in a nullable backing field, so an absent field stays distinct from one explicitly
 * set to zero. The public getter hides that distinction by returning a fallback, while the paired
 * Specified property and the ShouldSerialize and Reset methods expose and control presence for
 * serializers. NetMonsterInfo also nests a PositionInfo and a repeated BuffInfo list, and each
 * class keeps an extension object for undeclared fields.
 */
namespace landario {

  /// <summary>
  /// Contract for a skill entry with three optional unsigned fields under tags 1 to 3.
  /// TwosComplement on a uint member gives the plain varint encoding, so small values take few
  /// bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo")]
  public class SkillInfo : global::ProtoBuf.IExtensible
  {
    public SkillInfo() {}

    /// <summary>
    /// Null means the field was never set or was absent on the wire. Any non-null value, including
    /// 0, counts as present and is written out.
    /// </summary>
    private uint? _nSkillId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSkillId
    {
      // Returns 0 when the field is absent, so a read cannot tell an unsent id from an id of 0;
      // check nSkillIdSpecified for that.
      get { return _nSkillId ?? default(uint); }
      // Assigning any value, even 0, marks the field present, so it will be serialized from then
      // on.
      set { _nSkillId = value; }
    }
    /// <summary>
    /// Presence flag for tag 1. It is hidden from XmlSerializer output and property grids, so only
    /// code and the protobuf-net ShouldSerialize path see it.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSkillIdSpecified
    {
      get { return _nSkillId != null; }
      // Acts only when the requested state differs from the current one. On an empty field,
      // setting true stores the getter's fallback of 0. On a filled field, setting false clears it
      // to null. Setting true on a field that already holds 7 leaves the 7 untouched.
      set { if (value == (_nSkillId == null)) _nSkillId = value ? nSkillId : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize followed by the member name and writes the field only
    /// when this returns true. An unset field is therefore omitted rather than sent as 0.
    /// </summary>
    private bool ShouldSerializenSkillId() { return nSkillIdSpecified; }
    /// <summary>
    /// Reset followed by the member name is the matching convention that returns the member to its
    /// unset state by clearing presence, not by storing 0.
    /// </summary>
    private void ResetnSkillId() { nSkillIdSpecified = false; }

    /// <summary>
    /// Tag 2, kept with the same nullable pattern: a new SkillInfo reports nLv as 0 with
    /// nLvSpecified false, and after nLv = 0 it still reads 0 but nLvSpecified turns true and the
    /// field is sent.
    /// </summary>
    private uint? _nLv;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLv
    {
      get { return _nLv ?? default(uint); }
      set { _nLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLvSpecified
    {
      get { return _nLv != null; }
      set { if (value == (_nLv == null)) _nLv = value ? nLv : (uint?)null; }
    }
    private bool ShouldSerializenLv() { return nLvSpecified; }
    private void ResetnLv() { nLvSpecified = false; }

    /// <summary>
    /// Tag 3. The getter yields 0 both for a sent 0 and for a missing value, so callers that must
    /// separate the two read nRemainCoolTimeMSecSpecified first.
    /// </summary>
    private uint? _nRemainCoolTimeMSec;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nRemainCoolTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainCoolTimeMSec
    {
      get { return _nRemainCoolTimeMSec ?? default(uint); }
      set { _nRemainCoolTimeMSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainCoolTimeMSecSpecified
    {
      get { return _nRemainCoolTimeMSec != null; }
      set { if (value == (_nRemainCoolTimeMSec == null)) _nRemainCoolTimeMSec = value ? nRemainCoolTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenRemainCoolTimeMSec() { return nRemainCoolTimeMSecSpecified; }
    private void ResetnRemainCoolTimeMSec() { nRemainCoolTimeMSecSpecified = false; }

    /// <summary>
    /// Holds wire fields whose tags this contract does not declare, so they survive a
    /// read-then-write round trip instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member that protobuf-net calls. It delegates to
    /// Extensible.GetExtensionObject, which creates the backing store through the ref field only
    /// when createIfMissing is true; otherwise it returns whatever is already stored, possibly
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Contract with the same presence pattern as SkillInfo but only two fields: the passive id under
  /// tag 1 and nLv under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillPassiveInfo")]
  public class SkillPassiveInfo : global::ProtoBuf.IExtensible
  {
    public SkillPassiveInfo() {}

    /// <summary>
    /// Null marks tag 1 as absent; the getter then reports 0.
    /// </summary>
    private uint? _nSkillPassiveId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSkillPassiveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSkillPassiveId
    {
      get { return _nSkillPassiveId ?? default(uint); }
      set { _nSkillPassiveId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSkillPassiveIdSpecified
    {
      get { return _nSkillPassiveId != null; }
      set { if (value == (_nSkillPassiveId == null)) _nSkillPassiveId = value ? nSkillPassiveId : (uint?)null; }
    }
    private bool ShouldSerializenSkillPassiveId() { return nSkillPassiveIdSpecified; }
    private void ResetnSkillPassiveId() { nSkillPassiveIdSpecified = false; }

    /// <summary>
    /// Tag 2, independent of SkillInfo.nLv even though both share the name and tag number.
    /// </summary>
    private uint? _nLv;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLv
    {
      get { return _nLv ?? default(uint); }
      set { _nLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLvSpecified
    {
      get { return _nLv != null; }
      set { if (value == (_nLv == null)) _nLv = value ? nLv : (uint?)null; }
    }
    private bool ShouldSerializenLv() { return nLvSpecified; }
    private void ResetnLv() { nLvSpecified = false; }

    /// <summary>
    /// Unknown-field store for this message, lazily created as in SkillInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Contract with five optional fields under tags 1 to 5, among them an enum grade whose fallback
  /// is not the enum's zero default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonsterInfo")]
  public class MonsterInfo : global::ProtoBuf.IExtensible
  {
    public MonsterInfo() {}
    
    /// <summary>
    /// Tag 1; absent reads as 0 through the getter.
    /// </summary>
    private uint? _nSuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      get { return _nSuid ?? default(uint); }
      set { _nSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      set { if (value == (_nSuid == null)) _nSuid = value ? nSuid : (uint?)null; }
    }
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    private void ResetnSuid() { nSuidSpecified = false; }

    /// <summary>
    /// Tag 2; same nullable presence handling as nSuid.
    /// </summary>
    private uint? _nCid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nCid == null)) _nCid = value ? nCid : (uint?)null; }
    }
    private bool ShouldSerializenCid() { return nCidSpecified; }
    private void ResetnCid() { nCidSpecified = false; }

    /// <summary>
    /// Tag 3. No check ties this value to anything else, so 0 can mean either absent or a sent 0
    /// unless nMaxHpSpecified is consulted.
    /// </summary>
    private uint? _nMaxHp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nMaxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxHp
    {
      get { return _nMaxHp ?? default(uint); }
      set { _nMaxHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxHpSpecified
    {
      get { return _nMaxHp != null; }
      set { if (value == (_nMaxHp == null)) _nMaxHp = value ? nMaxHp : (uint?)null; }
    }
    private bool ShouldSerializenMaxHp() { return nMaxHpSpecified; }
    private void ResetnMaxHp() { nMaxHpSpecified = false; }

    /// <summary>
    /// The enum is nullable so an unsent grade can be told apart from one explicitly set to
    /// MGT_Normal.
    /// </summary>
    private MonsterGradeType? _eGrade;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"eGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MonsterGradeType eGrade
    {
      // An absent grade reads as MGT_Normal rather than the enum's numeric zero value.
      get { return _eGrade ?? MonsterGradeType.MGT_Normal; }
      set { _eGrade = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eGradeSpecified
    {
      get { return _eGrade != null; }
      // Setting eGradeSpecified true on an empty field stores MGT_Normal, the getter's fallback,
      // so the next write sends MGT_Normal explicitly.
      set { if (value == (_eGrade == null)) _eGrade = value ? eGrade : (MonsterGradeType?)null; }
    }
    private bool ShouldSerializeeGrade() { return eGradeSpecified; }
    private void ReseteGrade() { eGradeSpecified = false; }

    /// <summary>
    /// Tag 5 here, whereas NetMonsterInfo puts nMonsterGroup at tag 4.
    /// </summary>
    private uint? _nMonsterGroup;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nMonsterGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMonsterGroup
    {
      get { return _nMonsterGroup ?? default(uint); }
      set { _nMonsterGroup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMonsterGroupSpecified
    {
      get { return _nMonsterGroup != null; }
      set { if (value == (_nMonsterGroup == null)) _nMonsterGroup = value ? nMonsterGroup : (uint?)null; }
    }
    private bool ShouldSerializenMonsterGroup() { return nMonsterGroupSpecified; }
    private void ResetnMonsterGroup() { nMonsterGroupSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares member names with MonsterInfo, but the tags differ from tag 3 on: eGrade is 3 and
  /// nMonsterGroup is 4 here. Bytes written from one class therefore do not decode field-for-field
  /// into the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NetMonsterInfo")]
  public class NetMonsterInfo : global::ProtoBuf.IExtensible
  {
    public NetMonsterInfo() {}
    
    /// <summary>
    /// Tag 1; absent reads as 0.
    /// </summary>
    private uint? _nSuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      get { return _nSuid ?? default(uint); }
      set { _nSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      set { if (value == (_nSuid == null)) _nSuid = value ? nSuid : (uint?)null; }
    }
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    private void ResetnSuid() { nSuidSpecified = false; }

    /// <summary>
    /// Tag 2; same nullable presence handling.
    /// </summary>
    private uint? _nCid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nCid == null)) _nCid = value ? nCid : (uint?)null; }
    }
    private bool ShouldSerializenCid() { return nCidSpecified; }
    private void ResetnCid() { nCidSpecified = false; }

    /// <summary>
    /// Tag 3. An absent grade still reads as MGT_Normal, matching MonsterInfo's fallback.
    /// </summary>
    private MonsterGradeType? _eGrade;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"eGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MonsterGradeType eGrade
    {
      get { return _eGrade ?? MonsterGradeType.MGT_Normal; }
      set { _eGrade = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eGradeSpecified
    {
      get { return _eGrade != null; }
      set { if (value == (_eGrade == null)) _eGrade = value ? eGrade : (MonsterGradeType?)null; }
    }
    private bool ShouldSerializeeGrade() { return eGradeSpecified; }
    private void ReseteGrade() { eGradeSpecified = false; }

    /// <summary>
    /// Tag 4; absent reads as 0.
    /// </summary>
    private uint? _nMonsterGroup;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nMonsterGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMonsterGroup
    {
      get { return _nMonsterGroup ?? default(uint); }
      set { _nMonsterGroup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMonsterGroupSpecified
    {
      get { return _nMonsterGroup != null; }
      set { if (value == (_nMonsterGroup == null)) _nMonsterGroup = value ? nMonsterGroup : (uint?)null; }
    }
    private bool ShouldSerializenMonsterGroup() { return nMonsterGroupSpecified; }
    private void ResetnMonsterGroup() { nMonsterGroupSpecified = false; }

    /// <summary>
    /// Tag 5. Nothing here compares it with any maximum, so values are taken as received.
    /// </summary>
    private uint? _nCurrentHp;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nCurrentHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentHp
    {
      get { return _nCurrentHp ?? default(uint); }
      set { _nCurrentHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentHpSpecified
    {
      get { return _nCurrentHp != null; }
      set { if (value == (_nCurrentHp == null)) _nCurrentHp = value ? nCurrentHp : (uint?)null; }
    }
    private bool ShouldSerializenCurrentHp() { return nCurrentHpSpecified; }
    private void ResetnCurrentHp() { nCurrentHpSpecified = false; }

    /// <summary>
    /// Tag 6; absent reads as 0, and a sent 0 is distinguishable only through nTeamIdSpecified.
    /// </summary>
    private uint? _nTeamId;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nTeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nTeamId
    {
      get { return _nTeamId ?? default(uint); }
      set { _nTeamId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTeamIdSpecified
    {
      get { return _nTeamId != null; }
      set { if (value == (_nTeamId == null)) _nTeamId = value ? nTeamId : (uint?)null; }
    }
    private bool ShouldSerializenTeamId() { return nTeamIdSpecified; }
    private void ResetnTeamId() { nTeamIdSpecified = false; }

    /// <summary>
    /// Tag 7, a raw uint with no enum mapping in this class; absent reads as 0.
    /// </summary>
    private uint? _nState;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nState
    {
      get { return _nState ?? default(uint); }
      set { _nState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStateSpecified
    {
      get { return _nState != null; }
      set { if (value == (_nState == null)) _nState = value ? nState : (uint?)null; }
    }
    private bool ShouldSerializenState() { return nStateSpecified; }
    private void ResetnState() { nStateSpecified = false; }

    /// <summary>
    /// Nested message under tag 8. Unlike the scalars, presence is the reference itself: null means
    /// absent and is not written, which DefaultValue(null) also declares to component tooling.
    /// </summary>
    private PositionInfo _infoPosition = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"infoPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PositionInfo infoPosition
    {
      // May return null when no position was received, so callers must check before dereferencing.
      get { return _infoPosition; }
      set { _infoPosition = value; }
    }

    /// <summary>
    /// Repeated field under tag 9. The list is created with the object and is readonly with no
    /// setter, so it is never null. protobuf-net fills it by adding items to this same instance,
    /// and callers empty it with Clear rather than by replacing it. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuffInfo> _listBuff = new global::System.Collections.Generic.List<BuffInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"listBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffInfo> listBuff
    {
      get { return _listBuff; }
    }

    /// <summary>
    /// Nullable so "not sent" can differ from an explicit false.
    /// </summary>
    private bool? _isVisible;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"isVisible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isVisible
    {
      // Absent reads as true, so a message without tag 10 is treated as visible; only an explicit
      // false hides the monster.
      get { return _isVisible ?? true; }
      set { _isVisible = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isVisibleSpecified
    {
      get { return _isVisible != null; }
      // Setting isVisibleSpecified true on an empty field stores true, the getter's fallback.
      // Setting it false clears any stored value, so reads return true again.
      set { if (value == (_isVisible == null)) _isVisible = value ? isVisible : (bool?)null; }
    }
    private bool ShouldSerializeisVisible() { return isVisibleSpecified; }
    private void ResetisVisible() { isVisibleSpecified = false; }

    /// <summary>
    /// Unknown-field store for NetMonsterInfo, created lazily through the interface method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Contract carrying current and maximum HP and MP as four optional unsigned fields under tags 1
  /// to 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HpMpInfo")]
  public class HpMpInfo : global::ProtoBuf.IExtensible
  {
    public HpMpInfo() {}
    
    /// <summary>
    /// Tag 1; absent reads as 0.
    /// </summary>
    private uint? _nCurrentHp;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nCurrentHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentHp
    {
      get { return _nCurrentHp ?? default(uint); }
      set { _nCurrentHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentHpSpecified
    {
      get { return _nCurrentHp != null; }
      set { if (value == (_nCurrentHp == null)) _nCurrentHp = value ? nCurrentHp : (uint?)null; }
    }
    private bool ShouldSerializenCurrentHp() { return nCurrentHpSpecified; }
    private void ResetnCurrentHp() { nCurrentHpSpecified = false; }

    /// <summary>
    /// Tag 2; same pattern as nCurrentHp.
    /// </summary>
    private uint? _nCurrentMp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCurrentMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentMp
    {
      get { return _nCurrentMp ?? default(uint); }
      set { _nCurrentMp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentMpSpecified
    {
      get { return _nCurrentMp != null; }
      set { if (value == (_nCurrentMp == null)) _nCurrentMp = value ? nCurrentMp : (uint?)null; }
    }
    private bool ShouldSerializenCurrentMp() { return nCurrentMpSpecified; }
    private void ResetnCurrentMp() { nCurrentMpSpecified = false; }

    /// <summary>
    /// Tag 3. No relation between current and maximum values is enforced, so a current value above
    /// the maximum is stored as given.
    /// </summary>
    private uint? _nMaxHp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nMaxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxHp
    {
      get { return _nMaxHp ?? default(uint); }
      set { _nMaxHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxHpSpecified
    {
      get { return _nMaxHp != null; }
      set { if (value == (_nMaxHp == null)) _nMaxHp = value ? nMaxHp : (uint?)null; }
    }
    private bool ShouldSerializenMaxHp() { return nMaxHpSpecified; }
    private void ResetnMaxHp() { nMaxHpSpecified = false; }

    /// <summary>
    /// Tag 4; absent reads as 0, and a partial update that omits it leaves nMaxMpSpecified false.
    /// </summary>
    private uint? _nMaxMp;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nMaxMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxMp
    {
      get { return _nMaxMp ?? default(uint); }
      set { _nMaxMp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxMpSpecified
    {
      get { return _nMaxMp != null; }
      set { if (value == (_nMaxMp == null)) _nMaxMp = value ? nMaxMp : (uint?)null; }
    }
    private bool ShouldSerializenMaxMp() { return nMaxMpSpecified; }
    private void ResetnMaxMp() { nMaxMpSpecified = false; }

    /// <summary>
    /// Keeps undeclared fields of this message across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
