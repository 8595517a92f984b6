/*
 * Declares protobuf-net message contracts. Each class is a ProtoContract whose numbered
 * ProtoMember properties set its wire layout, and most nest message types from the landario
 * namespace. Optional scalars are stored in nullable backing fields. A matching Specified property
 * and the ShouldSerialize and Reset hooks let protobuf-net tell an unsent value from a zero or
 * false one. Repeated fields are readonly lists exposed only through a getter, so they are never
 * null and are filled by adding to them. Every class implements IExtensible, so fields it does not
 * declare can be carried along with the instance.
 */
namespace quarotor {
  /// <summary>
  /// Carries one optional embedded message as field 1. The backing field starts null and a null
  /// reference is not written, so a received message without field 1 leaves infoChangeMoney null
  /// and readers must check for that.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRevival")]
  public class ResRevival : global::ProtoBuf.IExtensible {
    public ResRevival() {}
    
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.ChangeMoneyInfo))]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    /// <summary>
    /// Holds unknown fields met while reading this instance. Extensible.GetExtensionObject creates
    /// the store only when createIfMissing is true, so on an instance that never saw unknown data
    /// this can stay null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so this method is reachable only through an IExtensible reference,
    /// which is how protobuf-net calls it while reading and writing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same shape as ResRevival: a single nullable embedded message at field 1, here of type
  /// BaseCharInfo, which is omitted when null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiRevival")]
  public class NotiRevival : global::ProtoBuf.IExtensible {
    public NotiRevival() {}
    
    private landario.BaseCharInfo _infoRevivalChar = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoRevivalChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.BaseCharInfo))]
    public landario.BaseCharInfo infoRevivalChar
    {
      get { return _infoRevivalChar; }
      set { _infoRevivalChar = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one optional bool with three states: unset, false and true. Only the unset state
  /// leaves field 1 off the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMatchBlizzardField")]
  public class ReqMatchBlizzardField : global::ProtoBuf.IExtensible {
    public ReqMatchBlizzardField() {}
    
    /// <summary>
    /// The nullable backing is what keeps "not sent" apart from "sent as false"; a plain bool could
    /// not hold that third state.
    /// </summary>
    private bool? _isUseCost;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isUseCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isUseCost
    {
      // Reads false when the field was never set or received, so a caller that needs to know
      // whether it was sent must ask isUseCostSpecified instead.
      get { return _isUseCost ?? default(bool); }
      set { _isUseCost = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) hide the flag from XmlSerializer and from designers.
    /// protobuf-net still reads it through the ShouldSerialize hook below.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isUseCostSpecified
    {
      get { return _isUseCost != null; }
      // The assignment only runs when the requested state differs from the current one. Set true
      // while null: it becomes default(bool), false, and is now present. Set true while holding
      // true: nothing changes. Set false while holding a value: it becomes null. Set false while
      // null: nothing changes.
      set { if (value == (_isUseCost == null)) _isUseCost = value ? isUseCost : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether to emit field 1. Assigning
    /// isUseCost = false therefore still sends false, because that makes the backing non-null.
    /// </summary>
    private bool ShouldSerializeisUseCost() { return isUseCostSpecified; }
    /// <summary>
    /// Returns the field to the unset state through the Specified setter, which nulls the backing.
    /// </summary>
    private void ResetisUseCost() { isUseCostSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no members, so an instance writes zero bytes unless its extension store holds unknown
  /// fields. Its meaning comes from its type alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResMatchBlizzardField")]
  public class ResMatchBlizzardField : global::ProtoBuf.IExtensible {
    public ResMatchBlizzardField() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Also empty. On the wire an instance of it is indistinguishable from an empty
  /// ResMatchBlizzardField or ResSavePosition, since each writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMatchCancelBlizzardField")]
  public class ReqMatchCancelBlizzardField : global::ProtoBuf.IExtensible {
    public ReqMatchCancelBlizzardField() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResMatchCancelBlizzardField")]
  public class ResMatchCancelBlizzardField : global::ProtoBuf.IExtensible {
    public ResMatchCancelBlizzardField() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends two independent optional uints as fields 1 and 2. Either one can be present without the
  /// other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCharacterAwake")]
  public class ReqCharacterAwake : global::ProtoBuf.IExtensible {
    public ReqCharacterAwake() {}
    
    private uint? _EquipIuid;
    /// <summary>
    /// TwosComplement on a uint gives a plain varint. EquipIuid = 5 writes tag byte 0x08, that is
    /// (1 &lt;&lt; 3) | 0, then 0x05. A value of 300 needs two bytes, 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EquipIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint EquipIuid
    {
      // Yields 0 both when the value was never received and when 0 was sent. Only
      // EquipIuidSpecified tells the two apart.
      get { return _EquipIuid ?? default(uint); }
      set { _EquipIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool EquipIuidSpecified
    {
      get { return _EquipIuid != null; }
      // Follows the same toggle rule as isUseCostSpecified: setting true on an empty field stores
      // 0, and setting false clears any stored value.
      set { if (value == (_EquipIuid == null)) _EquipIuid = value ? EquipIuid : (uint?)null; }
    }
    private bool ShouldSerializeEquipIuid() { return EquipIuidSpecified; }
    private void ResetEquipIuid() { EquipIuidSpecified = false; }
    
    private uint? _Slot;
    /// <summary>
    /// ProtoMemberAttribute is the full name of the same attribute used as ProtoMember above. Field
    /// 2 with varint wire type gives tag byte 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Slot
    {
      get { return _Slot ?? default(uint); }
      set { _Slot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool SlotSpecified
    {
      get { return _Slot != null; }
      set { if (value == (_Slot == null)) _Slot = value ? Slot : (uint?)null; }
    }
    private bool ShouldSerializeSlot() { return SlotSpecified; }
    private void ResetSlot() { SlotSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes embedded messages at fields 1 and 3 with an optional uint at field 2. Each one can be
  /// present or absent on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResCharacterAwake")]
  public class ResCharacterAwake : global::ProtoBuf.IExtensible {
    public ResCharacterAwake() {}
    
    private landario.CharacterAwakeInfo _infoCharacterAwake = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoCharacterAwake", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.CharacterAwakeInfo))]
    public landario.CharacterAwakeInfo infoCharacterAwake
    {
      get { return _infoCharacterAwake; }
      set { _infoCharacterAwake = value; }
    }
    
    private uint? _DeleteEquipIuid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"DeleteEquipIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint DeleteEquipIuid
    {
      // Reads 0 when field 2 is absent. A reader that acts on this id should test
      // DeleteEquipIuidSpecified first, so an absent value is not taken as id 0.
      get { return _DeleteEquipIuid ?? default(uint); }
      set { _DeleteEquipIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DeleteEquipIuidSpecified
    {
      get { return _DeleteEquipIuid != null; }
      set { if (value == (_DeleteEquipIuid == null)) _DeleteEquipIuid = value ? DeleteEquipIuid : (uint?)null; }
    }
    private bool ShouldSerializeDeleteEquipIuid() { return DeleteEquipIuidSpecified; }
    private void ResetDeleteEquipIuid() { DeleteEquipIuidSpecified = false; }
    
    /// <summary>
    /// Uses the same ChangeMoneyInfo type as ResRevival.infoChangeMoney, but under field number 3
    /// in this message, and is likewise skipped when null.
    /// </summary>
    private landario.ChangeMoneyInfo _infoUsePay = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoUsePay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.ChangeMoneyInfo))]
    public landario.ChangeMoneyInfo infoUsePay
    {
      get { return _infoUsePay; }
      set { _infoUsePay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends three optional uints. Each keeps its own nullable backing, so any subset of
  /// SelectOptionIdx, EquipGroup and Slot can be sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCharacterAwakeSelectOption")]
  public class ReqCharacterAwakeSelectOption : global::ProtoBuf.IExtensible {
    public ReqCharacterAwakeSelectOption() {}
    
    private uint? _SelectOptionIdx;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"SelectOptionIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint SelectOptionIdx
    {
      get { return _SelectOptionIdx ?? default(uint); }
      set { _SelectOptionIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool SelectOptionIdxSpecified
    {
      get { return _SelectOptionIdx != null; }
      set { if (value == (_SelectOptionIdx == null)) _SelectOptionIdx = value ? SelectOptionIdx : (uint?)null; }
    }
    private bool ShouldSerializeSelectOptionIdx() { return SelectOptionIdxSpecified; }
    private void ResetSelectOptionIdx() { SelectOptionIdxSpecified = false; }
    
    private uint? _EquipGroup;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"EquipGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint EquipGroup
    {
      get { return _EquipGroup ?? default(uint); }
      set { _EquipGroup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool EquipGroupSpecified
    {
      get { return _EquipGroup != null; }
      set { if (value == (_EquipGroup == null)) _EquipGroup = value ? EquipGroup : (uint?)null; }
    }
    private bool ShouldSerializeEquipGroup() { return EquipGroupSpecified; }
    private void ResetEquipGroup() { EquipGroupSpecified = false; }
    
    /// <summary>
    /// Slot is field 3 here but field 2 in ReqCharacterAwake. Field numbers are per message, so
    /// code that moves raw field data between these two classes by number would land it on a
    /// different property.
    /// </summary>
    private uint? _Slot;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Slot
    {
      get { return _Slot ?? default(uint); }
      set { _Slot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool SlotSpecified
    {
      get { return _Slot != null; }
      set { if (value == (_Slot == null)) _Slot = value ? Slot : (uint?)null; }
    }
    private bool ShouldSerializeSlot() { return SlotSpecified; }
    private void ResetSlot() { SlotSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns three embedded messages, two of which share the CharStatInfo type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResCharacterAwakeSelectOption")]
  public class ResCharacterAwakeSelectOption : global::ProtoBuf.IExtensible {
    public ResCharacterAwakeSelectOption() {}
    
    private landario.CharacterAwakeInfo _infoCharacterAwake = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoCharacterAwake", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.CharacterAwakeInfo))]
    public landario.CharacterAwakeInfo infoCharacterAwake
    {
      get { return _infoCharacterAwake; }
      set { _infoCharacterAwake = value; }
    }
    
    /// <summary>
    /// The PVE and PVP stats have the same type and differ only by field number, 2 against 3.
    /// Swapping the numbers would make peers read one as the other without any error.
    /// </summary>
    private landario.CharStatInfo _infoStatPVE = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.CharStatInfo))]
    public landario.CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    
    private landario.CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.CharStatInfo))]
    public landario.CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSavePosition")]
  public class ReqSavePosition : global::ProtoBuf.IExtensible {
    public ReqSavePosition() {}
    
    /// <summary>
    /// The list is created once and never replaced. Deserializing into an existing instance appends
    /// to it rather than clearing it, so reuse an instance only after emptying the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _listData = new global::System.Collections.Generic.List<float>();
    /// <summary>
    /// FixedSize writes each float as four bytes. Without IsPacked every element also carries its
    /// own tag, so three floats take 3 × (1 + 4) = 15 bytes, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"listData", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> listData
    {
      get { return _listData; }
    }
  
    /// <summary>
    /// Sits beside listData as a separate optional message at field 2. Nothing in this class ties
    /// its contents to the floats in listData.
    /// </summary>
    private landario.PositionInfo _infoPosition = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infoPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.PositionInfo))]
    public landario.PositionInfo infoPosition
    {
      get { return _infoPosition; }
      set { _infoPosition = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty, like ResMatchBlizzardField. An instance carries no data beyond any unknown fields kept
  /// in its extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSavePosition")]
  public class ResSavePosition : global::ProtoBuf.IExtensible {
    public ResSavePosition() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Combines an optional uint at field 1, two repeated embedded-message lists at fields 2 and 3,
  /// and another optional uint at field 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiMatchBlizzardFieldComplete")]
  public class NotiMatchBlizzardFieldComplete : global::ProtoBuf.IExtensible {
    public NotiMatchBlizzardFieldComplete() {}
    
    /// <summary>
    /// Uses the same nullable-plus-Specified pattern as the other optional uints. nMySuid reads 0
    /// when field 1 was not sent.
    /// </summary>
    private uint? _nMySuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nMySuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMySuid
    {
      get { return _nMySuid ?? default(uint); }
      set { _nMySuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMySuidSpecified
    {
      get { return _nMySuid != null; }
      set { if (value == (_nMySuid == null)) _nMySuid = value ? nMySuid : (uint?)null; }
    }
    private bool ShouldSerializenMySuid() { return nMySuidSpecified; }
    private void ResetnMySuid() { nMySuidSpecified = false; }
    
    /// <summary>
    /// Each RoomCharInfo is written as its own length-delimited entry under field 2, in list order.
    /// Readers get the elements back in the order they were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.RoomCharInfo> _listCharInfo = new global::System.Collections.Generic.List<landario.RoomCharInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"listCharInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.RoomCharInfo> listCharInfo
    {
      get { return _listCharInfo; }
    }
  
    /// <summary>
    /// Is independent of listCharInfo. The two lists share no count or index rule in this class, so
    /// either can be empty while the other is not.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.NetMonsterInfo> _listMonster = new global::System.Collections.Generic.List<landario.NetMonsterInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.NetMonsterInfo> listMonster
    {
      get { return _listMonster; }
    }
  
    private uint? _nStageId;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStageId
    {
      // Reads 0 when absent. Field 4 follows the two lists, but protobuf-net reads fields in any
      // order, so its place on the wire does not matter.
      get { return _nStageId ?? default(uint); }
      set { _nStageId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStageIdSpecified
    {
      get { return _nStageId != null; }
      set { if (value == (_nStageId == null)) _nStageId = value ? nStageId : (uint?)null; }
    }
    private bool ShouldSerializenStageId() { return nStageIdSpecified; }
    private void ResetnStageId() { nStageIdSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a count and a list of strings as separate fields. Nothing here makes
  /// nCurrentMatchingUserCnt equal the list length, so code using both must not assume they match.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiMatchBlizzardFieldUserCnt")]
  public class NotiMatchBlizzardFieldUserCnt : global::ProtoBuf.IExtensible {
    public NotiMatchBlizzardFieldUserCnt() {}
    
    private uint? _nCurrentMatchingUserCnt;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nCurrentMatchingUserCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentMatchingUserCnt
    {
      get { return _nCurrentMatchingUserCnt ?? default(uint); }
      set { _nCurrentMatchingUserCnt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentMatchingUserCntSpecified
    {
      get { return _nCurrentMatchingUserCnt != null; }
      set { if (value == (_nCurrentMatchingUserCnt == null)) _nCurrentMatchingUserCnt = value ? nCurrentMatchingUserCnt : (uint?)null; }
    }
    private bool ShouldSerializenCurrentMatchingUserCnt() { return nCurrentMatchingUserCntSpecified; }
    private void ResetnCurrentMatchingUserCnt() { nCurrentMatchingUserCntSpecified = false; }
    
    /// <summary>
    /// Each string is written as its own UTF-8, length-prefixed entry under field 2, and an empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _listMatchingUserNickName = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"listMatchingUserNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> listMatchingUserNickName
    {
      get { return _listMatchingUserNickName; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends two optional uint values. Each is absent unless set, and reads 0 when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiStartBlizzardField")]
  public class NotiStartBlizzardField : global::ProtoBuf.IExtensible {
    public NotiStartBlizzardField() {}
    
    private uint? _nCurrentServerTimeMSec;
    /// <summary>
    /// A uint holds at most 4294967295. As a varint, larger values take more bytes, up to five for
    /// the top of the range.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nCurrentServerTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentServerTimeMSec
    {
      get { return _nCurrentServerTimeMSec ?? default(uint); }
      set { _nCurrentServerTimeMSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentServerTimeMSecSpecified
    {
      get { return _nCurrentServerTimeMSec != null; }
      set { if (value == (_nCurrentServerTimeMSec == null)) _nCurrentServerTimeMSec = value ? nCurrentServerTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenCurrentServerTimeMSec() { return nCurrentServerTimeMSecSpecified; }
    private void ResetnCurrentServerTimeMSec() { nCurrentServerTimeMSecSpecified = false; }
    
    /// <summary>
    /// Is independent of field 1. A receiver given only one of the two values gets 0 for the other
    /// unless it checks nEndNormalTimeMSecSpecified.
    /// </summary>
    private uint? _nEndNormalTimeMSec;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nEndNormalTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEndNormalTimeMSec
    {
      get { return _nEndNormalTimeMSec ?? default(uint); }
      set { _nEndNormalTimeMSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEndNormalTimeMSecSpecified
    {
      get { return _nEndNormalTimeMSec != null; }
      set { if (value == (_nEndNormalTimeMSec == null)) _nEndNormalTimeMSec = value ? nEndNormalTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenEndNormalTimeMSec() { return nEndNormalTimeMSecSpecified; }
    private void ResetnEndNormalTimeMSec() { nEndNormalTimeMSecSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has a single optional uint at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiEndBlizzardField")]
  public class NotiEndBlizzardField : global::ProtoBuf.IExtensible {
    public NotiEndBlizzardField() {}
    
    private uint? _WinTeamId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"WinTeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint WinTeamId
    {
      // A sender that sets 0 and one that omits the field read the same here. Only
      // WinTeamIdSpecified separates the two cases.
      get { return _WinTeamId ?? default(uint); }
      set { _WinTeamId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool WinTeamIdSpecified
    {
      get { return _WinTeamId != null; }
      set { if (value == (_WinTeamId == null)) _WinTeamId = value ? WinTeamId : (uint?)null; }
    }
    private bool ShouldSerializeWinTeamId() { return WinTeamIdSpecified; }
    /// <summary>
    /// Clears WinTeamId back to absent, after which the field is not emitted on the next write.
    /// </summary>
    private void ResetWinTeamId() { WinTeamIdSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
