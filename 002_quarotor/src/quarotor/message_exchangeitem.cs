/*
 * Defines protobuf-net message contracts that carry exchange listing data: what to list, what to
 * look up, which listing to buy, a sold notice and a page request for one's own listings. Each
 * scalar field is kept in a nullable backing field, so an unset field can be told apart from one
 * set to its default. The field is written to the wire only while it is set. Nested messages and
 * lists count as set when they are non-null or non-empty. Every class also keeps an extension
 * object for fields whose tags it does not declare.
 */
namespace quarotor
{
  /// <summary>
  /// Request message with seven optional scalar fields, tags 1 to 7; none is required, so an empty
  /// instance still serializes, to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExchangeItemRegister")]
  public class ReqExchangeItemRegister : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was never set or was cleared. Only this backing field decides presence
    /// on the wire; the public getter never returns null.
    /// </summary>
    private landario.ExchangeType? _eType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.ExchangeType eType
    {
      // When unset, the getter reports Exchange_Bundle. A reader cannot tell "unset" from
      // "explicitly Exchange_Bundle" without checking eTypeSpecified.
      get { return _eType ?? landario.ExchangeType.Exchange_Bundle; }
      // Any assignment marks the field present, even assigning the same value the getter already
      // reports. Assigning Exchange_Bundle therefore still makes tag 1 appear in the output.
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      // The setter only acts when the requested state differs from the current one. Example: with
      // _eType null, setting true gives true == true, so _eType takes the getter's
      // Exchange_Bundle. Setting true again gives true == false, so nothing changes. Setting false
      // while a value is held stores null.
      set { if (value == (_eType == null))_eType = value ? eType : (landario.ExchangeType?)null; }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializeX by naming convention before writing member X. Returning
    /// false here omits tag 1 entirely, rather than writing the default.
    /// </summary>
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    /// <summary>
    /// The Reset convention lets a framework clear the member back to unset. It goes through the
    /// Specified setter, which nulls the backing field only when a value is held.
    /// </summary>
    private void ReseteType() { eTypeSpecified = false; }
    
    private landario.CostType? _eCostType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eCostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.CostType eCostType
    {
      // Cash is what readers see when tag 2 is absent. Code that branches on cost type treats a
      // missing field as Cash unless it checks eCostTypeSpecified.
      get { return _eCostType ?? landario.CostType.Cash; }
      set { _eCostType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eCostTypeSpecified
    {
      get { return _eCostType != null; }
      set { if (value == (_eCostType == null))_eCostType = value ? eCostType : (landario.CostType?)null; }
    }
    private bool ShouldSerializeeCostType() { return eCostTypeSpecified; }
    private void ReseteCostType() { eCostTypeSpecified = false; }
    
    private uint? _nCostValue;
    /// <summary>
    /// TwosComplement on an unsigned type selects plain varint encoding rather than ZigZag. For
    /// example, 300 is written in two bytes, and small values in one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCostValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCostValue
    {
      // Both an absent tag 3 and an explicit 0 read back as 0 here; only nCostValueSpecified
      // separates them.
      get { return _nCostValue ?? default(uint); }
      set { _nCostValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCostValueSpecified
    {
      get { return _nCostValue != null; }
      set { if (value == (_nCostValue == null))_nCostValue = value ? nCostValue : (uint?)null; }
    }
    private bool ShouldSerializenCostValue() { return nCostValueSpecified; }
    private void ResetnCostValue() { nCostValueSpecified = false; }
    
    /// <summary>
    /// Unlike the 32-bit fields, this one is a 64-bit unsigned value. Its varint can take up to ten
    /// bytes when the high bits are set.
    /// </summary>
    private ulong? _nItemIuid;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nItemIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nItemIuid
    {
      get { return _nItemIuid ?? default(ulong); }
      set { _nItemIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIuidSpecified
    {
      get { return _nItemIuid != null; }
      set { if (value == (_nItemIuid == null))_nItemIuid = value ? nItemIuid : (ulong?)null; }
    }
    private bool ShouldSerializenItemIuid() { return nItemIuidSpecified; }
    private void ResetnItemIuid() { nItemIuidSpecified = false; }
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nItemId == null))_nItemId = value ? nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    private landario.ItemType? _eItemType;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.ItemType eItemType
    {
      // Item_None is reported when tag 6 was not received, matching the same default used by
      // ReqExchangeItemSelect.
      get { return _eItemType ?? landario.ItemType.Item_None; }
      set { _eItemType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eItemTypeSpecified
    {
      get { return _eItemType != null; }
      set { if (value == (_eItemType == null))_eItemType = value ? eItemType : (landario.ItemType?)null; }
    }
    private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
    private void ReseteItemType() { eItemTypeSpecified = false; }

    private uint? _nCount;
    /// <summary>
    /// The spacing around Name differs from the other attributes, but the attribute arguments are
    /// identical in meaning: tag 7, varint encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nCount == null))_nCount = value ? nCount : (uint?)null; }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }

    /// <summary>
    /// Starts null and is created lazily. It holds fields read from the wire whose tags this class
    /// does not declare, so they can be written out again on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// Passing false returns the current object, possibly null, without allocating one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response message combining one nested message, a repeated list and an optional count. The
  /// nested and list members have no Specified pair; their presence follows from null or emptiness.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExchangeItemRegister")]
  public class ResExchangeItemRegister : global::ProtoBuf.IExtensible
  {
    
    private landario.IntergrationItemInfo _infoDeleteItem = null;
    /// <summary>
    /// With DefaultValue(null), a null reference is simply not written. A reader that finds tag 1
    /// absent gets null back and must check for it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoDeleteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.IntergrationItemInfo infoDeleteItem
    {
      get { return _infoDeleteItem; }
      set { _infoDeleteItem = value; }
    }
    /// <summary>
    /// The list instance is created once and never replaced, so the property is never null.
    /// protobuf-net appends decoded elements to it, and an empty list writes no tag 2 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.ExchangeInfo> _listRegisterItems = new global::System.Collections.Generic.List<landario.ExchangeInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"listRegisterItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.ExchangeInfo> listRegisterItems
    {
      // There is no setter, so callers fill or clear the existing list in place. Replacing it with
      // another list instance is not possible.
      get { return _listRegisterItems; }
    }
  
    /// <summary>
    /// Uses the same optional-count pattern as the request fields. An absent tag 3 reads as 0, and
    /// nExchangeCurCountSpecified shows whether the sender supplied it.
    /// </summary>
    private uint? _nExchangeCurCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nExchangeCurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nExchangeCurCount
    {
      get { return _nExchangeCurCount ?? default(uint); }
      set { _nExchangeCurCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExchangeCurCountSpecified
    {
      get { return _nExchangeCurCount != null; }
      set { if (value == (_nExchangeCurCount == null))_nExchangeCurCount = value ? nExchangeCurCount : (uint?)null; }
    }
    private bool ShouldSerializenExchangeCurCount() { return nExchangeCurCountSpecified; }
    private void ResetnExchangeCurCount() { nExchangeCurCountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request message with six optional scalar fields. Tag numbers are per message, so eItemType is
  /// tag 1 here but tag 6 in ReqExchangeItemRegister; the two contracts are not wire-compatible
  /// with each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExchangeItemSelect")]
  public class ReqExchangeItemSelect : global::ProtoBuf.IExtensible
  {
    
    private landario.ItemType? _eItemType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.ItemType eItemType
    {
      get { return _eItemType ?? landario.ItemType.Item_None; }
      set { _eItemType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eItemTypeSpecified
    {
      get { return _eItemType != null; }
      set { if (value == (_eItemType == null))_eItemType = value ? eItemType : (landario.ItemType?)null; }
    }
    private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
    private void ReseteItemType() { eItemTypeSpecified = false; }

    private uint? _nItemGroup;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nItemGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemGroup
    {
      // Reads as 0 when tag 2 is absent. A receiver cannot distinguish that case from an explicit
      // 0 without nItemGroupSpecified.
      get { return _nItemGroup ?? default(uint); }
      set { _nItemGroup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemGroupSpecified
    {
      get { return _nItemGroup != null; }
      set { if (value == (_nItemGroup == null))_nItemGroup = value ? nItemGroup : (uint?)null; }
    }
    private bool ShouldSerializenItemGroup() { return nItemGroupSpecified; }
    private void ResetnItemGroup() { nItemGroupSpecified = false; }

    private uint? _nItemClass;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nItemClass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemClass
    {
      get { return _nItemClass ?? default(uint); }
      set { _nItemClass = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemClassSpecified
    {
      get { return _nItemClass != null; }
      set { if (value == (_nItemClass == null))_nItemClass = value ? nItemClass : (uint?)null; }
    }
    private bool ShouldSerializenItemClass() { return nItemClassSpecified; }
    private void ResetnItemClass() { nItemClassSpecified = false; }
    
    private landario.CostType? _eCostType;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"eCostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.CostType eCostType
    {
      // Defaults to Cash when unset, the same fallback as ReqExchangeItemRegister, although here
      // the field uses tag 4 rather than tag 2.
      get { return _eCostType ?? landario.CostType.Cash; }
      set { _eCostType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eCostTypeSpecified
    {
      get { return _eCostType != null; }
      set { if (value == (_eCostType == null))_eCostType = value ? eCostType : (landario.CostType?)null; }
    }
    private bool ShouldSerializeeCostType() { return eCostTypeSpecified; }
    private void ReseteCostType() { eCostTypeSpecified = false; }
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nItemId == null))_nItemId = value ? nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    private uint? _nEnchant;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nEnchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEnchant
    {
      // An explicit 0 assigned through the setter is still written as tag 6, because presence
      // depends on the backing field, not on the value.
      get { return _nEnchant ?? default(uint); }
      set { _nEnchant = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEnchantSpecified
    {
      get { return _nEnchant != null; }
      set { if (value == (_nEnchant == null))_nEnchant = value ? nEnchant : (uint?)null; }
    }
    private bool ShouldSerializenEnchant() { return nEnchantSpecified; }
    private void ResetnEnchant() { nEnchantSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response message holding only a repeated list. An empty result serializes to zero bytes, and
  /// on receipt it still yields an empty, non-null list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExchangeItemSelect")]
  public class ResExchangeItemSelect : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The element type matches listRegisterItems in ResExchangeItemRegister, but this one is tag 1
    /// instead of tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.ExchangeInfo> _listRegisterItems = new global::System.Collections.Generic.List<landario.ExchangeInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"listRegisterItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.ExchangeInfo> listRegisterItems
    {
      get { return _listRegisterItems; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request message with two optional fields. Both read as 0 when not sent, so a receiver
  /// validating them must consult the Specified flags or treat 0 as missing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExchangeItemBuy")]
  public class ReqExchangeItemBuy : global::ProtoBuf.IExtensible
  {
    
    private ulong? _nExchangeIdx;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nExchangeIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nExchangeIdx
    {
      // A 64-bit index. Unset reads as 0, and an explicitly set 0 also reads as 0.
      get { return _nExchangeIdx ?? default(ulong); }
      set { _nExchangeIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExchangeIdxSpecified
    {
      get { return _nExchangeIdx != null; }
      // Setting true on an unset field stores 0 and makes tag 1 appear on the wire. Setting false
      // discards any stored value.
      set { if (value == (_nExchangeIdx == null))_nExchangeIdx = value ? nExchangeIdx : (ulong?)null; }
    }
    private bool ShouldSerializenExchangeIdx() { return nExchangeIdxSpecified; }
    private void ResetnExchangeIdx() { nExchangeIdxSpecified = false; }
    
    private uint? _nCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nCount == null))_nCount = value ? nCount : (uint?)null; }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response message with two nested messages. Each is omitted when null, so a reader may receive
  /// either, both or neither.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExchangeItemBuy")]
  public class ResExchangeItemBuy : global::ProtoBuf.IExtensible
  {
    
    private landario.ExchangeInfo _infoBuyExchange = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoBuyExchange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ExchangeInfo infoBuyExchange
    {
      get { return _infoBuyExchange; }
      set { _infoBuyExchange = value; }
    }
    /// <summary>
    /// A separate nested message at tag 2, independent of tag 1. Setting it to null removes it from
    /// the next serialization.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Notification message pairing a nested listing with an optional count. Tag numbering differs
  /// from ResExchangeItemRegister: the count is tag 2 here, not tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiExchangeItemSold")]
  public class NotiExchangeItemSold : global::ProtoBuf.IExtensible
  {
    
    private landario.ExchangeInfo _infoSoldExchange = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoSoldExchange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ExchangeInfo infoSoldExchange
    {
      get { return _infoSoldExchange; }
      set { _infoSoldExchange = value; }
    }
    
    private uint? _nExchangeCurCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nExchangeCurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nExchangeCurCount
    {
      // An absent tag 2 reads as 0. nExchangeCurCountSpecified tells whether the sender actually
      // included the count.
      get { return _nExchangeCurCount ?? default(uint); }
      set { _nExchangeCurCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExchangeCurCountSpecified
    {
      get { return _nExchangeCurCount != null; }
      set { if (value == (_nExchangeCurCount == null))_nExchangeCurCount = value ? nExchangeCurCount : (uint?)null; }
    }
    private bool ShouldSerializenExchangeCurCount() { return nExchangeCurCountSpecified; }
    private void ResetnExchangeCurCount() { nExchangeCurCountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request message with a single optional field. An instance with nothing set serializes to zero
  /// bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExchangeMyItemList")]
  public class ReqExchangeMyItemList : global::ProtoBuf.IExtensible
  {
    
    private uint? _nPageNum;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPageNum
    {
      // Page 0 is reported both when nPageNum was never sent and when 0 was sent explicitly;
      // nPageNumSpecified distinguishes the two.
      get { return _nPageNum ?? default(uint); }
      set { _nPageNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPageNumSpecified
    {
      get { return _nPageNum != null; }
      set { if (value == (_nPageNum == null))_nPageNum = value ? nPageNum : (uint?)null; }
    }
    private bool ShouldSerializenPageNum() { return nPageNumSpecified; }
    private void ResetnPageNum() { nPageNumSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazy extension storage as the other messages. Unknown tags received in this request are
    /// kept here rather than dropped.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
