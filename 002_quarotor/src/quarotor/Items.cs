/*
 * Defines protocol buffer message contracts that protobuf-net maps to and from the wire, with no
 * behavior beyond serialization hooks. Each optional scalar keeps a nullable backing field, so an
 * unset value and an explicit zero stay distinct. The public getter hides this by returning the
 * type's default, while the paired Specified property and the ShouldSerialize and Reset methods
 * expose and control presence. Repeated fields are get-only lists created with the object, and
 * nested messages are nullable references to types declared elsewhere. Each class also keeps an
 * extension object, so unknown fields read from the wire survive a later write.
 */
namespace quarotor
{
  /// <summary>
  /// Carries ten fields numbered 1 to 10. On the wire, fields are identified by these numbers and
  /// not by property names, so renumbering or reusing a number breaks compatibility with any peer
  /// sharing the schema. The Name arguments supply the contract and member names protobuf-net
  /// reports, for example when exporting a schema.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResBuyStoreItem")]
  public class ResBuyStoreItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null reference counts as absent and is not written. DefaultValue(null) tells the
    /// serializer that null is the default, so field 1 produces a nested message only when an
    /// object is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney { get; set; } = null;
    
    /// <summary>
    /// Get-only and created with the object, so it is never null, and callers fill it with Add. An
    /// empty list writes nothing, and items read from the wire are appended to whatever the list
    /// already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"listItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listItem { get; } = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    
    [global::ProtoBuf.ProtoMember(3, Name=@"listStoreBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.StoreBuffInfo> listStoreBuff { get; } = new global::System.Collections.Generic.List<landario.StoreBuffInfo>();
    
    /// <summary>
    /// Null means field 4 is absent. The getter, the Specified property and
    /// ShouldSerializenUseItemId all read this one field to decide presence.
    /// </summary>
    private uint? _nUseItemId;
    /// <summary>
    /// TwosComplement on a uint is a plain varint: values below 128 take one byte, and 300 takes
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nUseItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nUseItemId
    {
      // An absent field reads as 0, so code that must tell unset apart from zero has to check
      // nUseItemIdSpecified instead.
      get { return _nUseItemId ?? default(uint); }
      // Any assignment, including 0, marks the field present, so it is written on the next
      // serialize.
      set { _nUseItemId = value; }
    }
    /// <summary>
    /// XmlIgnore stops XmlSerializer from emitting this flag as its own element, and
    /// Browsable(false) hides it from property grids. It only reports or toggles presence.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nUseItemIdSpecified
    {
      get { return _nUseItemId != null; }
      // Acts only when the requested state differs from the current one. With the field null,
      // setting true compares true == true and stores the getter's 0, making the field present.
      // Setting true again compares true == false and keeps the stored value. Setting false on a
      // present value clears it to null, and setting false on an absent value does nothing.
      set { if (value == (_nUseItemId == null)) _nUseItemId = value ? this.nUseItemId : (uint?)null; }
    }
    /// <summary>
    /// The serializer finds this method by name. Returning false skips field 4 on write, so an
    /// unset value costs no bytes.
    /// </summary>
    private bool ShouldSerializenUseItemId() { return nUseItemIdSpecified; }
    /// <summary>
    /// Found by name like the method above. It clears presence through the Specified setter instead
    /// of writing 0, so the field ends up absent.
    /// </summary>
    private void ResetnUseItemId() { nUseItemIdSpecified = false; }
    
    /// <summary>
    /// Same presence pattern as nUseItemId. Because the TwosComplement format below sign-extends an
    /// int to 64 bits, a negative count takes ten bytes as a varint.
    /// </summary>
    private int? _nUseCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nUseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nUseCount
    {
      get { return _nUseCount ?? default(int); }
      set { _nUseCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nUseCountSpecified
    {
      get { return _nUseCount != null; }
      set { if (value == (_nUseCount == null)) _nUseCount = value ? this.nUseCount : (int?)null; }
    }
    private bool ShouldSerializenUseCount() { return nUseCountSpecified; }
    private void ResetnUseCount() { nUseCountSpecified = false; }
    
    private int? _nBuyCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBuyCount
    {
      get { return _nBuyCount ?? default(int); }
      set { _nBuyCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuyCountSpecified
    {
      get { return _nBuyCount != null; }
      set { if (value == (_nBuyCount == null)) _nBuyCount = value ? this.nBuyCount : (int?)null; }
    }
    private bool ShouldSerializenBuyCount() { return nBuyCountSpecified; }
    private void ResetnBuyCount() { nBuyCountSpecified = false; }
    
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(int); }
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
    /// Nested message under field 8. Like infoChangeMoney, it is omitted while left null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"infoVipBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.VipBuffInfo infoVipBuff { get; set; } = null;
    
    private uint? _nPackageId;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Field 10 is the highest number in this class. Any new member needs an unused number so it
    /// cannot collide on the wire.
    /// </summary>
    private uint? _nStoreId;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nStoreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStoreId
    {
      get { return _nStoreId ?? default(uint); }
      set { _nStoreId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStoreIdSpecified
    {
      get { return _nStoreId != null; }
      set { if (value == (_nStoreId == null)) _nStoreId = value ? this.nStoreId : (uint?)null; }
    }
    private bool ShouldSerializenStoreId() { return nStoreIdSpecified; }
    private void ResetnStoreId() { nStoreIdSpecified = false; }
    
    /// <summary>
    /// Holds fields whose numbers this class does not declare. protobuf-net stores them here while
    /// reading and writes them back out, so a round trip through this type keeps data its members
    /// do not model.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, which keeps the method off the class's public surface. The
    /// Extensible helper creates the object only when createIfMissing is true, and otherwise
    /// returns whatever the field holds, which is null until something is stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Has one repeated field of 64-bit ids. An instance with an empty list and no kept unknown
  /// fields serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExtractionItem")]
  public class ReqExtractionItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No packing option is set, so each element is written as its own tagged varint entry. A ulong
    /// entry takes 1 to 10 bytes depending on its size.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"listIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> listIuid { get; } = new global::System.Collections.Generic.List<ulong>();
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Pairs the same id list at field 1 with a nested message and an optional weight. Here
  /// infoChangeMoney and nCurrentWeight sit at numbers 2 and 3, unlike in ResBuyStoreItem, so each
  /// class's numbering must be kept on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExtractionItem")]
  public class ResExtractionItem : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, Name=@"listIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> listIuid { get; } = new global::System.Collections.Generic.List<ulong>();
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney { get; set; } = null;
    
    /// <summary>
    /// Same presence pattern as elsewhere. A weight explicitly set to 0 is still written, while an
    /// unset one is skipped.
    /// </summary>
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(int); }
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
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Contains only a repeated nested-message field. Each landario.SellItemInfo is written as its
  /// own length-delimited entry under field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSellItem")]
  public class ReqSellItem : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, Name=@"listSellItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.SellItemInfo> listSellItemInfo { get; } = new global::System.Collections.Generic.List<landario.SellItemInfo>();
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Same layout as ResExtractionItem, except that field 1 holds SellItemInfo messages instead of
  /// ids.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResSellItem")]
  public class ResSellItem : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, Name=@"listSellItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.SellItemInfo> listSellItemInfo { get; } = new global::System.Collections.Generic.List<landario.SellItemInfo>();
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney { get; set; } = null;
    
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(int); }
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
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Combines a list of ids with one optional numeric id at field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEnchantItem")]
  public class ReqEnchantItem : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, Name=@"listIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> listIuid { get; } = new global::System.Collections.Generic.List<ulong>();
    
    /// <summary>
    /// Unlike the entries in listIuid, this is a single optional value, so it uses the nullable
    /// presence pattern.
    /// </summary>
    private uint? _nEnchantItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nEnchantItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEnchantItemId
    {
      get { return _nEnchantItemId ?? default(uint); }
      set { _nEnchantItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEnchantItemIdSpecified
    {
      get { return _nEnchantItemId != null; }
      set { if (value == (_nEnchantItemId == null)) _nEnchantItemId = value ? this.nEnchantItemId : (uint?)null; }
    }
    private bool ShouldSerializenEnchantItemId() { return nEnchantItemIdSpecified; }
    private void ResetnEnchantItemId() { nEnchantItemIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// The widest message in the file. It mixes lists, nested messages, an optional bool and optional
  /// numbers across fields 1 to 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEnchantItem")]
  public class ResEnchantItem : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, Name=@"listEnchantInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.EnchantInfo> listEnchantInfo { get; } = new global::System.Collections.Generic.List<landario.EnchantInfo>();
    
    private uint? _nEnchantItemId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nEnchantItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEnchantItemId
    {
      get { return _nEnchantItemId ?? default(uint); }
      set { _nEnchantItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEnchantItemIdSpecified
    {
      get { return _nEnchantItemId != null; }
      set { if (value == (_nEnchantItemId == null)) _nEnchantItemId = value ? this.nEnchantItemId : (uint?)null; }
    }
    private bool ShouldSerializenEnchantItemId() { return nEnchantItemIdSpecified; }
    private void ResetnEnchantItemId() { nEnchantItemIdSpecified = false; }
    
    private int? _nEnchantItemUseCount;
    /// <summary>
    /// ZigZag maps signed values to unsigned before varint encoding: 0→0, -1→1, 1→2, -2→3. A small
    /// negative count therefore takes one byte instead of the ten TwosComplement would need.
    /// Changing this format breaks decoding for any peer that reads field 3 the other way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nEnchantItemUseCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int nEnchantItemUseCount
    {
      get { return _nEnchantItemUseCount ?? default(int); }
      set { _nEnchantItemUseCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEnchantItemUseCountSpecified
    {
      get { return _nEnchantItemUseCount != null; }
      set { if (value == (_nEnchantItemUseCount == null)) _nEnchantItemUseCount = value ? this.nEnchantItemUseCount : (int?)null; }
    }
    private bool ShouldSerializenEnchantItemUseCount() { return nEnchantItemUseCountSpecified; }
    private void ResetnEnchantItemUseCount() { nEnchantItemUseCountSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney { get; set; } = null;
    
    /// <summary>
    /// A nullable bool keeps "not sent" distinct from false. The getter still reports an absent
    /// value as false, so check isStatChangeSpecified when that difference matters.
    /// </summary>
    private bool? _isStatChange;
    /// <summary>
    /// When present, the Default format for a bool writes a one-byte varint, 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isStatChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isStatChange
    {
      get { return _isStatChange ?? default(bool); }
      set { _isStatChange = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isStatChangeSpecified
    {
      get { return _isStatChange != null; }
      set { if (value == (_isStatChange == null)) _isStatChange = value ? this.isStatChange : (bool?)null; }
    }
    private bool ShouldSerializeisStatChange() { return isStatChangeSpecified; }
    private void ResetisStatChange() { isStatChangeSpecified = false; }
    
    /// <summary>
    /// Fields 6 and 7 share the type CharStatInfo, and only the field number tells them apart on
    /// the wire. Swapping the numbers would silently swap the two values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVE { get; set; } = null;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVP { get; set; } = null;
    
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(int); }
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
    /// Like the other lists, this one is never null. Items are appended on read, so reusing an
    /// instance without clearing it mixes old and new entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"listGetOtherItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.OtherItemInfo> listGetOtherItems { get; } = new global::System.Collections.Generic.List<landario.OtherItemInfo>();
    
    /// <summary>
    /// Field 10 closes this class's numbering. Its elements are written as separate
    /// length-delimited entries, one per EnchantBookInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"listEnchantBookInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.EnchantBookInfo> listEnchantBookInfos { get; } = new global::System.Collections.Generic.List<landario.EnchantBookInfo>();
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds a single optional nested message. With infoHpMp null and no unknown fields kept, it
  /// serializes to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiTickRecovery")]
  public class NotiTickRecovery : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Omitted on write while null. After deserializing, it is null whenever the sender left field
    /// 1 out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.HpMpInfo infoHpMp { get; set; } = null;
    
    /// <summary>
    /// As in the other classes, this stores unknown fields per instance. They are not shared
    /// between objects, so copying the declared properties alone drops them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
