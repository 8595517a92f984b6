/*
 * Declares protobuf-net contract classes, each mapping one wire message to properties by tag
 * number, for requests, responses and notifications. Scalar fields sit in nullable backing fields
 * so that an unset value can be told apart from zero. The getter returns a fallback, the matching
 * Specified flag reports presence, and the ShouldSerialize and Reset hooks let the serializer skip
 * or clear the field. Nested message fields are plain references that stay null when absent. Each
 * class keeps an extension object that the library fills lazily with tags it does not declare, so
 * those tags survive a read and rewrite. The classes share no state and need no call order beyond
 * setting properties before serializing.
 */
namespace quarotor
{
  /// <summary>
  /// Carries two optional unsigned values at tags 1 and 2. A message read without either tag still
  /// yields 0 from that getter, so callers must check the Specified flags to learn which values
  /// were actually sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResCashPayment")]
  public class ResCashPayment : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The public parameterless constructor lets the serializer create an instance before filling
    /// properties from the stream. Backing fields start null, so a fresh instance writes no scalar
    /// fields until one is assigned.
    /// </summary>
    public ResCashPayment() {}
    
    /// <summary>
    /// Null means tag 1 was absent on read or was never assigned. Any assignment, even 0, makes the
    /// field present.
    /// </summary>
    private uint? _nVipLevel;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, so small values take few bytes. Changing
    /// the tag number or format changes the bytes on the wire for every peer using this contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nVipLevel
    {
      // An absent field falls back to 0, so an unset field and an explicit 0 read the same through
      // this getter.
      get { return _nVipLevel ?? default(uint); }
      set { _nVipLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nVipLevelSpecified
    {
      get { return this._nVipLevel != null; }
      // This setter acts only when the flag would change. Setting true on an absent field stores
      // the getter's fallback 0, making the field present. Setting false on a present field clears
      // it to null. Example: absent, set true gives 0 present; nVipLevel = 5 then set true again
      // leaves 5; set false gives null.
      set { if (value == (this._nVipLevel == null)) this._nVipLevel = value ? this.nVipLevel : (uint?)null; }
    }
    /// <summary>
    /// Serializer hook following the ShouldSerialize naming pattern. The field is written only when
    /// present, so a 0 that was explicitly assigned is still emitted.
    /// </summary>
    private bool ShouldSerializenVipLevel() { return nVipLevelSpecified; }
    /// <summary>
    /// Reset hook that returns the field to absent through the flag setter, giving null rather than
    /// 0.
    /// </summary>
    private void ResetnVipLevel() { nVipLevelSpecified = false; }
    
    /// <summary>
    /// Same presence scheme as _nVipLevel, at tag 2; assigning 0 still marks the field as sent.
    /// </summary>
    private uint? _nAmount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAmount
    {
      get { return _nAmount ?? default(uint); }
      set { _nAmount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAmountSpecified
    {
      get { return this._nAmount != null; }
      // Setting true on an absent amount stores 0 and marks it present; setting true again later
      // keeps whatever value was assigned since.
      set { if (value == (this._nAmount == null)) this._nAmount = value ? this.nAmount : (uint?)null; }
    }
    private bool ShouldSerializenAmount() { return nAmountSpecified; }
    private void ResetnAmount() { nAmountSpecified = false; }
    
    /// <summary>
    /// Store for tags this contract does not declare. It is created on demand, so unknown fields
    /// read from a peer are written back out instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes createIfMissing straight through. With false, the call returns null when no unknown
    /// data was read and nothing was created.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields, so a fresh instance serializes to an empty body; only the message's type
  /// tells the receiver what is requested.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqVipDailyReward")]
  public class ReqVipDailyReward : global::ProtoBuf.IExtensible
  {
    public ReqVipDailyReward() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds one nested message at tag 1. A null reference is skipped on write, and the property
  /// stays null after reading a message that lacks the tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiOtherEllaBlessLoad")]
  public class NotiOtherEllaBlessLoad : global::ProtoBuf.IExtensible
  {
    public NotiOtherEllaBlessLoad() {}
    
    /// <summary>
    /// Starts as null, matching the DefaultValue attribute, so the default state means absent
    /// rather than an empty nested object.
    /// </summary>
    private landario.EllaBlessInfo _infoEllaBless = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoEllaBless", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.EllaBlessInfo))]
    public landario.EllaBlessInfo infoEllaBless
    {
      get { return _infoEllaBless; }
      set { _infoEllaBless = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries a single optional id at tag 1. Like the other scalars, it reads as 0 when absent, so
  /// check nBlessIdSpecified before treating 0 as a real id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEllaBlessBuy")]
  public class ReqEllaBlessBuy : global::ProtoBuf.IExtensible
  {
    public ReqEllaBlessBuy() {}
    
    private uint? _nBlessId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nBlessId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBlessId
    {
      get { return _nBlessId ?? default(uint); }
      set { _nBlessId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBlessIdSpecified
    {
      get { return this._nBlessId != null; }
      // Follows the same toggle as the other Specified setters: false clears to null, and true on
      // an absent id stores 0.
      set { if (value == (this._nBlessId == null)) this._nBlessId = value ? this.nBlessId : (uint?)null; }
    }
    private bool ShouldSerializenBlessId() { return nBlessIdSpecified; }
    private void ResetnBlessId() { nBlessIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A response that pairs a nested EllaBlessInfo at tag 1 with a ChangeMoneyInfo at tag 2. Either
  /// may be null independently of the other, so readers should null-check both.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEllaBlessBuy")]
  public class ResEllaBlessBuy : global::ProtoBuf.IExtensible
  {
    public ResEllaBlessBuy() {}
    
    private landario.EllaBlessInfo _infoEllaBless = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoEllaBless", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.EllaBlessInfo))]
    public landario.EllaBlessInfo infoEllaBless
    {
      get { return _infoEllaBless; }
      set { _infoEllaBless = value; }
    }
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.ChangeMoneyInfo))]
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
  /// A request with the item id at tag 1 and the count at tag 2, both optional. A count of 0 is
  /// sent only if it was assigned or flagged as specified.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUseEllaBlessItem")]
  public class ReqUseEllaBlessItem : global::ProtoBuf.IExtensible
  {
    public ReqUseEllaBlessItem() {}
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemId
    {
      get { return _nItemId ?? default(uint); }
      set { _nItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIdSpecified
    {
      get { return this._nItemId != null; }
      set { if (value == (this._nItemId == null)) this._nItemId = value ? this.nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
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
      get { return this._nCount != null; }
      // Setting nCountSpecified to true without assigning a count sends 0 at tag 2.
      set { if (value == (this._nCount == null)) this._nCount = value ? this.nCount : (uint?)null; }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Fields are declared in tag order 2, 3, 4, then 1. The tag numbers in the attributes identify
  /// each field on the wire, not source order, so moving a declaration changes nothing while
  /// renumbering does.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUseEllaBlessItem")]
  public class ResUseEllaBlessItem : global::ProtoBuf.IExtensible
  {
    public ResUseEllaBlessItem() {}
    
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
      get { return this._nCount != null; }
      set { if (value == (this._nCount == null)) this._nCount = value ? this.nCount : (uint?)null; }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }
    
    /// <summary>
    /// Holds an unsigned 32-bit value from 0 to 4294967295, stored as given with no bounds or range
    /// check.
    /// </summary>
    private uint? _nCurrentWeight;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(uint); }
      set { _nCurrentWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentWeightSpecified
    {
      get { return this._nCurrentWeight != null; }
      set { if (value == (this._nCurrentWeight == null)) this._nCurrentWeight = value ? this.nCurrentWeight : (uint?)null; }
    }
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
    
    /// <summary>
    /// nItemId uses tag 4 in this response but tag 1 in ReqUseEllaBlessItem. The two messages
    /// therefore do not share a layout, and values must be copied between them through properties,
    /// not by reusing bytes.
    /// </summary>
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemId
    {
      get { return _nItemId ?? default(uint); }
      set { _nItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIdSpecified
    {
      get { return this._nItemId != null; }
      set { if (value == (this._nItemId == null)) this._nItemId = value ? this.nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    private landario.EllaBlessInfo _infoEllaBless = null;
    /// <summary>
    /// Tag 1 is a nested message even though it is declared last. It is null when the response
    /// carries no bless record.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoEllaBless", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.EllaBlessInfo))]
    public landario.EllaBlessInfo infoEllaBless
    {
      get { return _infoEllaBless; }
      set { _infoEllaBless = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A notification carrying only a ChangeMoneyInfo at tag 1; a null value means the record was not
  /// sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiAddMileage")]
  public class NotiAddMileage : global::ProtoBuf.IExtensible
  {
    public NotiAddMileage() {}
    
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.ChangeMoneyInfo))]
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
  /// A request with item type at tag 1, item id at tag 2, 64-bit nIuid at tag 3 and count at tag 4.
  /// ReqOutStroageItem declares the same tags and types, so both have the same wire layout and are
  /// told apart only by message type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqInStroageItem")]
  public class ReqInStroageItem : global::ProtoBuf.IExtensible
  {
    public ReqInStroageItem() {}
    
    /// <summary>
    /// Nullable enum backing field; the enum is written as its integer value using varint encoding.
    /// </summary>
    private landario.ItemType? _eItemType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.ItemType eItemType
    {
      // An absent field reads as Item_None, so an unset type and an explicit Item_None look the
      // same here; use eItemTypeSpecified to tell them apart.
      get { return _eItemType ?? landario.ItemType.Item_None; }
      set { _eItemType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eItemTypeSpecified
    {
      get { return this._eItemType != null; }
      // Setting true on an absent field stores Item_None, the getter's fallback, rather than
      // default(ItemType), and marks the field present.
      set { if (value == (this._eItemType == null)) this._eItemType = value ? this.eItemType : (landario.ItemType?)null; }
    }
    private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
    /// <summary>
    /// Clears the type back to null, so it is omitted on the next write.
    /// </summary>
    private void ReseteItemType() { eItemTypeSpecified = false; }
    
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
      get { return this._nItemId != null; }
      set { if (value == (this._nItemId == null)) this._nItemId = value ? this.nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    /// <summary>
    /// A 64-bit unsigned field, so the full ulong range round-trips; an absent value reads as 0.
    /// </summary>
    private ulong? _nIuid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nIuid
    {
      get { return _nIuid ?? default(ulong); }
      set { _nIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIuidSpecified
    {
      get { return this._nIuid != null; }
      // Setting true on an absent nIuid stores 0UL and marks it present.
      set { if (value == (this._nIuid == null)) this._nIuid = value ? this.nIuid : (ulong?)null; }
    }
    private bool ShouldSerializenIuid() { return nIuidSpecified; }
    private void ResetnIuid() { nIuidSpecified = false; }
    
    /// <summary>
    /// Count at tag 4; no link to the item type or id is enforced here, so any combination of the
    /// four fields can be sent.
    /// </summary>
    private uint? _nCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCount
    {
      get { return _nCount ?? default(uint); }
      set { _nCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCountSpecified
    {
      get { return this._nCount != null; }
      set { if (value == (this._nCount == null)) this._nCount = value ? this.nCount : (uint?)null; }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A response with a single StroageItemInfo at tag 1, which is null when the record was not sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResInStroageItem")]
  public class ResInStroageItem : global::ProtoBuf.IExtensible
  {
    public ResInStroageItem() {}
    
    private landario.StroageItemInfo _infoStroageItem = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoStroageItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.StroageItemInfo))]
    public landario.StroageItemInfo infoStroageItem
    {
      get { return _infoStroageItem; }
      set { _infoStroageItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mirrors ReqInStroageItem's fields, tags and fallbacks. The two classes share no code, so a
  /// layout change in one is not applied to the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqOutStroageItem")]
  public class ReqOutStroageItem : global::ProtoBuf.IExtensible
  {
    public ReqOutStroageItem() {}
    
    private landario.ItemType? _eItemType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.ItemType eItemType
    {
      // An absent type reads as Item_None here too, the same as in ReqInStroageItem.
      get { return _eItemType ?? landario.ItemType.Item_None; }
      set { _eItemType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eItemTypeSpecified
    {
      get { return this._eItemType != null; }
      set { if (value == (this._eItemType == null)) this._eItemType = value ? this.eItemType : (landario.ItemType?)null; }
    }
    private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
    private void ReseteItemType() { eItemTypeSpecified = false; }
    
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
      get { return this._nItemId != null; }
      set { if (value == (this._nItemId == null)) this._nItemId = value ? this.nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    /// <summary>
    /// Same 64-bit presence scheme as ReqInStroageItem.nIuid at tag 3.
    /// </summary>
    private ulong? _nIuid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nIuid
    {
      get { return _nIuid ?? default(ulong); }
      set { _nIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIuidSpecified
    {
      get { return this._nIuid != null; }
      set { if (value == (this._nIuid == null)) this._nIuid = value ? this.nIuid : (ulong?)null; }
    }
    private bool ShouldSerializenIuid() { return nIuidSpecified; }
    private void ResetnIuid() { nIuidSpecified = false; }
    
    private uint? _nCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCount
    {
      get { return _nCount ?? default(uint); }
      set { _nCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCountSpecified
    {
      get { return this._nCount != null; }
      // Setting true on an absent count stores 0; setting false drops it from the next write.
      set { if (value == (this._nCount == null)) this._nCount = value ? this.nCount : (uint?)null; }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries the same single StroageItemInfo field at tag 1 as ResInStroageItem; null means absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResOutStroageItem")]
  public class ResOutStroageItem : global::ProtoBuf.IExtensible
  {
    public ResOutStroageItem() {}
    
    private landario.StroageItemInfo _infoStroageItem = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoStroageItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.StroageItemInfo))]
    public landario.StroageItemInfo infoStroageItem
    {
      get { return _infoStroageItem; }
      set { _infoStroageItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
