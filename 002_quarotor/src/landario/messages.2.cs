/*
 * Defines three protobuf-net message contracts: the result of a skill on one target, one buff
 * entry, and one equipped item. Every field follows the same pattern. A nullable backing field
 * records whether the field is present, and the public property reads that field, falling back to
 * a default when it is absent. A Specified flag exposes and toggles presence, and the
 * ShouldSerialize and Reset methods let the serializer skip fields that were never set. Each
 * instance also keeps its own extension object through IExtensible, and the types need no call
 * order, since any subset of fields may be present.
 */
namespace landario
{
  /// <summary>
  /// The numbers given to ProtoMember (1 to 7 here) are the wire tags, so changing or reusing one
  /// breaks reading data written by any peer that uses the same schema.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillTargetInfo")]
  public class SkillTargetInfo : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null means the tag was absent on the wire or never assigned, which lets a received 0 be told
    /// apart from no value at all.
    /// </summary>
    private uint? _nSuid;
    /// <summary>
    /// For a uint, TwosComplement is a plain varint, so an id of 300 (nine significant bits) takes
    /// two bytes after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      // An absent value reads as 0 while nSuidSpecified stays false, so callers that care about
      // presence must check the flag and not the value.
      get { return _nSuid ?? default(uint); }
      // Assigning any value, including 0, marks the field present, and it will then be written.
      set { _nSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      // The setter only acts when the request changes presence. Setting true on an absent field
      // stores the current default (0 here), making it present. Setting false on a present field
      // clears it. Any other case leaves an existing value untouched.
      set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
    }
    /// <summary>
    /// The serializer asks this before writing, and a false result omits tag 1 entirely, not
    /// writing a 0.
    /// </summary>
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    /// <summary>
    /// Clears presence, so a later read returns the default and the field is no longer serialized.
    /// </summary>
    private void ResetnSuid() { nSuidSpecified = false; }
    
    private DamageType? _eType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DamageType eType
    {
      // An absent eType reads as DamageType.Hit. Setting eTypeSpecified to true on a fresh object
      // therefore stores Hit through the setter rule above.
      get { return _eType ?? DamageType.Hit; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      set { if (value == (_eType == null)) _eType = value ? this.eType : (DamageType?)null; }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }
    
    private int? _nCurrentHp;
    /// <summary>
    /// For a signed int, TwosComplement sign-extends a negative value to 64 bits, so nCurrentHp =
    /// -1 costs ten bytes plus the tag, while small positive values stay short.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCurrentHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentHp
    {
      get { return _nCurrentHp ?? default(int); }
      set { _nCurrentHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentHpSpecified
    {
      get { return _nCurrentHp != null; }
      set { if (value == (_nCurrentHp == null)) _nCurrentHp = value ? this.nCurrentHp : (int?)null; }
    }
    private bool ShouldSerializenCurrentHp() { return nCurrentHpSpecified; }
    private void ResetnCurrentHp() { nCurrentHpSpecified = false; }
    
    private int? _nCurrentMp;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nCurrentMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentMp
    {
      get { return _nCurrentMp ?? default(int); }
      set { _nCurrentMp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentMpSpecified
    {
      get { return _nCurrentMp != null; }
      set { if (value == (_nCurrentMp == null)) _nCurrentMp = value ? this.nCurrentMp : (int?)null; }
    }
    private bool ShouldSerializenCurrentMp() { return nCurrentMpSpecified; }
    private void ResetnCurrentMp() { nCurrentMpSpecified = false; }
    
    private bool? _isDie;
    /// <summary>
    /// A bool is written as a varint of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"isDie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isDie
    {
      // An absent isDie reads as false, the same as an explicit false. Only isDieSpecified tells
      // the two cases apart.
      get { return _isDie ?? default(bool); }
      set { _isDie = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isDieSpecified
    {
      get { return _isDie != null; }
      set { if (value == (_isDie == null)) _isDie = value ? this.isDie : (bool?)null; }
    }
    private bool ShouldSerializeisDie() { return isDieSpecified; }
    private void ResetisDie() { isDieSpecified = false; }
    
    private int? _nDamage;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDamage
    {
      // A negative nDamage also takes ten bytes on the wire, for the same sign-extension reason as
      // nCurrentHp.
      get { return _nDamage ?? default(int); }
      set { _nDamage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDamageSpecified
    {
      get { return _nDamage != null; }
      set { if (value == (_nDamage == null)) _nDamage = value ? this.nDamage : (int?)null; }
    }
    private bool ShouldSerializenDamage() { return nDamageSpecified; }
    private void ResetnDamage() { nDamageSpecified = false; }
    
    /// <summary>
    /// Being unsigned, this field cannot carry a negative remaining time, and it reads as 0 when
    /// absent.
    /// </summary>
    private uint? _nRemainRevivalTimeSec;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nRemainRevivalTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainRevivalTimeSec
    {
      get { return _nRemainRevivalTimeSec ?? default(uint); }
      set { _nRemainRevivalTimeSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainRevivalTimeSecSpecified
    {
      get { return _nRemainRevivalTimeSec != null; }
      set { if (value == (_nRemainRevivalTimeSec == null)) _nRemainRevivalTimeSec = value ? this.nRemainRevivalTimeSec : (uint?)null; }
    }
    private bool ShouldSerializenRemainRevivalTimeSec() { return nRemainRevivalTimeSecSpecified; }
    private void ResetnRemainRevivalTimeSec() { nRemainRevivalTimeSecSpecified = false; }
    /// <summary>
    /// Holds fields whose tags this class does not declare when they are met during
    /// deserialization, so they can be written back out. It stays null until the helper creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, reachable only through IExtensible. The
    /// library helper creates the backing object lazily, and only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Follows the same presence pattern as SkillTargetInfo. Its one unusual default is isSuccess,
  /// which reads as true when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuffInfo")]
  public class BuffInfo : global::ProtoBuf.IExtensible
  {
    
    private uint? _nBuffId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuffId
    {
      get { return _nBuffId ?? default(uint); }
      set { _nBuffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuffIdSpecified
    {
      get { return _nBuffId != null; }
      set { if (value == (_nBuffId == null)) _nBuffId = value ? this.nBuffId : (uint?)null; }
    }
    private bool ShouldSerializenBuffId() { return nBuffIdSpecified; }
    private void ResetnBuffId() { nBuffIdSpecified = false; }
    
    private uint? _nBuffData;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nBuffData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuffData
    {
      get { return _nBuffData ?? default(uint); }
      set { _nBuffData = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuffDataSpecified
    {
      get { return _nBuffData != null; }
      set { if (value == (_nBuffData == null)) _nBuffData = value ? this.nBuffData : (uint?)null; }
    }
    private bool ShouldSerializenBuffData() { return nBuffDataSpecified; }
    private void ResetnBuffData() { nBuffDataSpecified = false; }
    
    private uint? _nRemainMSec;
    /// <summary>
    /// As a uint, the remaining milliseconds cannot go negative, and an absent value reads as 0,
    /// the same as an explicit 0 unless nRemainMSecSpecified is checked.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nRemainMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainMSec
    {
      get { return _nRemainMSec ?? default(uint); }
      set { _nRemainMSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainMSecSpecified
    {
      get { return _nRemainMSec != null; }
      set { if (value == (_nRemainMSec == null)) _nRemainMSec = value ? this.nRemainMSec : (uint?)null; }
    }
    private bool ShouldSerializenRemainMSec() { return nRemainMSecSpecified; }
    private void ResetnRemainMSec() { nRemainMSecSpecified = false; }
    
    private int? _nCalcBaseFacterVal;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nCalcBaseFacterVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCalcBaseFacterVal
    {
      // This signed field reads as 0 when absent, and negative values take ten bytes on the wire.
      get { return _nCalcBaseFacterVal ?? default(int); }
      set { _nCalcBaseFacterVal = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCalcBaseFacterValSpecified
    {
      get { return _nCalcBaseFacterVal != null; }
      set { if (value == (_nCalcBaseFacterVal == null)) _nCalcBaseFacterVal = value ? this.nCalcBaseFacterVal : (int?)null; }
    }
    private bool ShouldSerializenCalcBaseFacterVal() { return nCalcBaseFacterValSpecified; }
    private void ResetnCalcBaseFacterVal() { nCalcBaseFacterValSpecified = false; }
    
    private bool? _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuccess
    {
      // An absent isSuccess reads as true, so a message without tag 5 looks successful, and only
      // an explicit false reports failure.
      get { return _isSuccess ?? true; }
      set { _isSuccess = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSuccessSpecified
    {
      get { return _isSuccess != null; }
      // Setting isSuccessSpecified to true on a fresh object stores true, the getter's default,
      // not false.
      set { if (value == (_isSuccess == null)) _isSuccess = value ? this.isSuccess : (bool?)null; }
    }
    private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
    private void ResetisSuccess() { isSuccessSpecified = false; }
    /// <summary>
    /// This object belongs to each BuffInfo instance and behaves as it does in SkillTargetInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses the same presence pattern, adding a 64-bit key, an enum slot with a non-zero-named
  /// default, and three flags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipItemInfo")]
  public class EquipItemInfo : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// As a ulong varint, this value takes up to ten bytes. For example, any value at or above 2^63
    /// needs all ten.
    /// </summary>
    private ulong? _nIuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nIuid
    {
      // An absent nIuid reads as 0, so presence has to be checked through nIuidSpecified.
      get { return _nIuid ?? default(ulong); }
      set { _nIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIuidSpecified
    {
      get { return _nIuid != null; }
      set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
    }
    private bool ShouldSerializenIuid() { return nIuidSpecified; }
    private void ResetnIuid() { nIuidSpecified = false; }
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemId
    {
      get { return _nItemId ?? default(uint); }
      set { _nItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIdSpecified
    {
      get { return _nItemId != null; }
      set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    private uint? _nEnchant;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nEnchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEnchant
    {
      get { return _nEnchant ?? default(uint); }
      set { _nEnchant = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEnchantSpecified
    {
      get { return _nEnchant != null; }
      set { if (value == (_nEnchant == null)) _nEnchant = value ? this.nEnchant : (uint?)null; }
    }
    private bool ShouldSerializenEnchant() { return nEnchantSpecified; }
    private void ResetnEnchant() { nEnchantSpecified = false; }
    
    private EquipSlot? _eSlot;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"eSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EquipSlot eSlot
    {
      // An absent slot reads as EquipSlot.ESlot_Empty, not necessarily the enum's zero value.
      get { return _eSlot ?? EquipSlot.ESlot_Empty; }
      set { _eSlot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eSlotSpecified
    {
      get { return _eSlot != null; }
      // Setting eSlotSpecified to true on a fresh object stores ESlot_Empty, which is then written
      // as an explicit value.
      set { if (value == (_eSlot == null)) _eSlot = value ? this.eSlot : (EquipSlot?)null; }
    }
    private bool ShouldSerializeeSlot() { return eSlotSpecified; }
    private void ReseteSlot() { eSlotSpecified = false; }
    
    private bool? _isHoly;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"isHoly", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isHoly
    {
      // A missing isHoly and an explicit false read the same. Only isHolySpecified distinguishes
      // them.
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
    
    private bool? _isStroage;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"isStroage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isStroage
    {
      // Like the other flags, this field is only serialized once it has been assigned or its
      // Specified flag has been set to true.
      get { return _isStroage ?? default(bool); }
      set { _isStroage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isStroageSpecified
    {
      get { return _isStroage != null; }
      set { if (value == (_isStroage == null)) _isStroage = value ? this.isStroage : (bool?)null; }
    }
    private bool ShouldSerializeisStroage() { return isStroageSpecified; }
    private void ResetisStroage() { isStroageSpecified = false; }
    
    private bool? _isLock;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"isLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isLock
    {
      get { return _isLock ?? default(bool); }
      set { _isLock = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isLockSpecified
    {
      get { return _isLock != null; }
      // Setting isLockSpecified to false drops a stored true or false, and the getter then returns
      // false with nothing written.
      set { if (value == (_isLock == null)) _isLock = value ? this.isLock : (bool?)null; }
    }
    private bool ShouldSerializeisLock() { return isLockSpecified; }
    private void ResetisLock() { isLockSpecified = false; }
    /// <summary>
    /// This extension store is separate for each EquipItemInfo instance, and it preserves
    /// unrecognized tags across a read and write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
