/*
 * Defines three protobuf-net message contracts: mail entries, quest progress and daily quest
 * progress. Each field keeps its value in a nullable backing field, so an unset field can be told
 * apart from a field explicitly set to its default. Public getters hide that difference by
 * returning a fallback value. The paired Specified property and the ShouldSerialize and Reset
 * methods expose it, so fields that were never set are left out of the encoded message. Unknown
 * tags read from the wire are kept in a per-instance extension object, so they survive a decode
 * and re-encode round trip.
 */
namespace landario{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailInfo")]
  public partial class MailInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Leaves every backing field null, so a fresh instance serializes to an empty message until a
    /// property is assigned.
    /// </summary>
    public MailInfo() {}
    
    /// <summary>
    /// A null value means the field is absent, both on the wire and for nMailidSpecified. Any
    /// assigned value, including 0, counts as present.
    /// </summary>
    private ulong? _nMailid;
    /// <summary>
    /// The tag number 1, not the member name, identifies this field on the wire. Changing it breaks
    /// compatibility with data already encoded by peers. TwosComplement writes the value as a plain
    /// varint, with no zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nMailid
    {
      // Reading an absent field yields 0, so callers cannot tell absent from zero without checking
      // nMailidSpecified.
      get { return _nMailid ?? default(ulong); }
      set { _nMailid = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and
    /// property-grid views. It is bookkeeping for the field, not data.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMailidSpecified
    {
      get { return _nMailid != null; }
      // The assignment runs only when the requested state differs from the current one. Example:
      // on a fresh instance, setting true finds _nMailid null, so it stores the getter's fallback
      // 0 and the field becomes present with value 0. Setting false on a present field nulls it.
      // Repeating the current state changes nothing, so an existing value is never overwritten.
      set { if (value == (_nMailid == null)) _nMailid = value ? this.nMailid : (ulong?)null; }
    }
    /// <summary>
    /// By protobuf-net's naming convention, the serializer calls ShouldSerialize plus the member
    /// name and skips the field when it returns false. Absent fields therefore emit no bytes at
    /// all.
    /// </summary>
    private bool ShouldSerializenMailid() { return nMailidSpecified; }
    /// <summary>
    /// Follows the Reset naming convention used by component-model tooling. Restoring the default
    /// here means making the field absent again, not storing 0.
    /// </summary>
    private void ResetnMailid() { nMailidSpecified = false; }
    
    private MailTabType? _eTabType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eTabType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MailTabType eTabType
    {
      // An absent tab type reads as TabType_Message. Setting eTabTypeSpecified to true on a fresh
      // instance stores that same member, which makes it explicit on the wire.
      get { return _eTabType ?? MailTabType.TabType_Message; }
      set { _eTabType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTabTypeSpecified
    {
      get { return _eTabType != null; }
      // Same state-change guard as nMailidSpecified, with MailTabType's fallback as the stored
      // value.
      set { if (value == (_eTabType == null)) _eTabType = value ? this.eTabType : (MailTabType?)null; }
    }
    private bool ShouldSerializeeTabType() { return eTabTypeSpecified; }
    private void ReseteTabType() { eTabTypeSpecified = false; }
    
    private uint? _nContentType;
    /// <summary>
    /// ProtoMemberAttribute and ProtoMember name the same attribute, because C# lets the Attribute
    /// suffix be dropped. The mixed spelling has no effect on encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nContentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nContentType
    {
      get { return _nContentType ?? default(uint); }
      set { _nContentType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nContentTypeSpecified
    {
      get { return _nContentType != null; }
      set { if (value == (_nContentType == null)) _nContentType = value ? this.nContentType : (uint?)null; }
    }
    private bool ShouldSerializenContentType() { return nContentTypeSpecified; }
    private void ResetnContentType() { nContentTypeSpecified = false; }
    
    private MailSenderType? _eSenderType;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"eSenderType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MailSenderType eSenderType
    {
      // An absent sender type reads as SenderType_GM, not as the enum's zero value. Nothing here
      // shows which member is zero.
      get { return _eSenderType ?? MailSenderType.SenderType_GM; }
      set { _eSenderType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eSenderTypeSpecified
    {
      get { return _eSenderType != null; }
      set { if (value == (_eSenderType == null)) _eSenderType = value ? this.eSenderType : (MailSenderType?)null; }
    }
    private bool ShouldSerializeeSenderType() { return eSenderTypeSpecified; }
    private void ReseteSenderType() { eSenderTypeSpecified = false; }
    
    private ItemType? _eItemType;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemType eItemType
    {
      // An absent item type reads as Item_None. eItemTypeSpecified still separates an explicit
      // Item_None from a missing field.
      get { return _eItemType ?? ItemType.Item_None; }
      set { _eItemType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eItemTypeSpecified
    {
      get { return _eItemType != null; }
      set { if (value == (_eItemType == null)) _eItemType = value ? this.eItemType : (ItemType?)null; }
    }
    private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
    private void ReseteItemType() { eItemTypeSpecified = false; }
    
    /// <summary>
    /// Item group, item id and item count follow the same nullable pattern, each falling back to 0
    /// when absent.
    /// </summary>
    private uint? _nItemGroup;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nItemGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemGroup
    {
      get { return _nItemGroup ?? default(uint); }
      set { _nItemGroup = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemGroupSpecified
    {
      get { return _nItemGroup != null; }
      set { if (value == (_nItemGroup == null)) _nItemGroup = value ? this.nItemGroup : (uint?)null; }
    }
    private bool ShouldSerializenItemGroup() { return nItemGroupSpecified; }
    private void ResetnItemGroup() { nItemGroupSpecified = false; }
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private uint? _nItemCount;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemCount
    {
      get { return _nItemCount ?? default(uint); }
      set { _nItemCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemCountSpecified
    {
      get { return _nItemCount != null; }
      set { if (value == (_nItemCount == null)) _nItemCount = value ? this.nItemCount : (uint?)null; }
    }
    private bool ShouldSerializenItemCount() { return nItemCountSpecified; }
    private void ResetnItemCount() { nItemCountSpecified = false; }
    
    private string _strRegDate;
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed encoding of the text.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"strRegDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strRegDate
    {
      // Getters never return null for string fields; an absent value reads as an empty string.
      // Assigning null through the setter makes the field absent again, while assigning an empty
      // string keeps it present.
      get { return _strRegDate ?? ""; }
      set { _strRegDate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strRegDateSpecified
    {
      get { return _strRegDate != null; }
      // For strings, setting the flag true on an absent field stores the getter's fallback. The
      // field then encodes as present with zero length.
      set { if (value == (_strRegDate == null)) _strRegDate = value ? this.strRegDate : (string)null; }
    }
    private bool ShouldSerializestrRegDate() { return strRegDateSpecified; }
    private void ResetstrRegDate() { strRegDateSpecified = false; }
    
    /// <summary>
    /// The expiry date and the variable-option text below behave exactly like strRegDate: they are
    /// absent when null and read as empty.
    /// </summary>
    private string _strExpireDate;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"strExpireDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strExpireDate
    {
      get { return _strExpireDate ?? ""; }
      set { _strExpireDate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strExpireDateSpecified
    {
      get { return _strExpireDate != null; }
      set { if (value == (_strExpireDate == null)) _strExpireDate = value ? this.strExpireDate : (string)null; }
    }
    private bool ShouldSerializestrExpireDate() { return strExpireDateSpecified; }
    private void ResetstrExpireDate() { strExpireDateSpecified = false; }
    
    private MailStateType? _eStateType;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"eStateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MailStateType eStateType
    {
      // An absent state reads as MailStateType.Exist, so code that checks only eStateType cannot
      // tell an explicit Exist from a field the sender omitted.
      get { return _eStateType ?? MailStateType.Exist; }
      set { _eStateType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eStateTypeSpecified
    {
      get { return _eStateType != null; }
      set { if (value == (_eStateType == null)) _eStateType = value ? this.eStateType : (MailStateType?)null; }
    }
    private bool ShouldSerializeeStateType() { return eStateTypeSpecified; }
    private void ReseteStateType() { eStateTypeSpecified = false; }
    
    private string _strVariableOption;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"strVariableOption", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strVariableOption
    {
      get { return _strVariableOption ?? ""; }
      set { _strVariableOption = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strVariableOptionSpecified
    {
      get { return _strVariableOption != null; }
      set { if (value == (_strVariableOption == null)) _strVariableOption = value ? this.strVariableOption : (string)null; }
    }
    private bool ShouldSerializestrVariableOption() { return strVariableOptionSpecified; }
    private void ResetstrVariableOption() { strVariableOptionSpecified = false; }
    
    /// <summary>
    /// The enchant value falls back to 0 when absent, like the other unsigned counters.
    /// </summary>
    private uint? _nEnchant;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"nEnchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private bool? _isHoly;
    /// <summary>
    /// A bool with DataFormat.Default encodes as a varint 0 or 1. Only fields marked present are
    /// written, so an explicit false still appears in the output.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"isHoly", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isHoly
    {
      get { return _isHoly ?? default(bool); }
      set { _isHoly = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isHolySpecified
    {
      get { return _isHoly != null; }
      // Setting the flag true on an absent field stores false, because that is the getter's
      // fallback.
      set { if (value == (_isHoly == null)) _isHoly = value ? this.isHoly : (bool?)null; }
    }
    private bool ShouldSerializeisHoly() { return isHolySpecified; }
    private void ResetisHoly() { isHolySpecified = false; }
    /// <summary>
    /// Stores unrecognised fields from decoded data. It stays null until protobuf-net asks for it
    /// with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the extension object is reachable only through an
    /// IExtensible reference. Extensible.GetExtensionObject creates the object lazily and writes it
    /// back through the ref parameter.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestInfo")]
  public partial class QuestInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like MailInfo, a new QuestInfo carries no fields until they are assigned.
    /// </summary>
    public QuestInfo() {}
    
    /// <summary>
    /// In this contract nQuestId uses tag 1, while QuestDailyInfo gives the same name tag 2. Bytes
    /// from one type therefore cannot be decoded as the other without fields landing in the wrong
    /// members.
    /// </summary>
    private uint? _nQuestId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nQuestId
    {
      get { return _nQuestId ?? default(uint); }
      set { _nQuestId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuestIdSpecified
    {
      get { return _nQuestId != null; }
      set { if (value == (_nQuestId == null)) _nQuestId = value ? this.nQuestId : (uint?)null; }
    }
    private bool ShouldSerializenQuestId() { return nQuestIdSpecified; }
    private void ResetnQuestId() { nQuestIdSpecified = false; }
    
    /// <summary>
    /// The current and goal counts read as 0 when absent. Without checking the Specified flags, 0
    /// of 0 cannot be told apart from counts that were never sent.
    /// </summary>
    private uint? _nCurrentCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCurrentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentCount
    {
      get { return _nCurrentCount ?? default(uint); }
      set { _nCurrentCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentCountSpecified
    {
      get { return _nCurrentCount != null; }
      set { if (value == (_nCurrentCount == null)) _nCurrentCount = value ? this.nCurrentCount : (uint?)null; }
    }
    private bool ShouldSerializenCurrentCount() { return nCurrentCountSpecified; }
    private void ResetnCurrentCount() { nCurrentCountSpecified = false; }
    
    private uint? _nGoalCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nGoalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGoalCount
    {
      get { return _nGoalCount ?? default(uint); }
      set { _nGoalCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGoalCountSpecified
    {
      get { return _nGoalCount != null; }
      set { if (value == (_nGoalCount == null)) _nGoalCount = value ? this.nGoalCount : (uint?)null; }
    }
    private bool ShouldSerializenGoalCount() { return nGoalCountSpecified; }
    private void ResetnGoalCount() { nGoalCountSpecified = false; }
    /// <summary>
    /// QuestInfo has its own extension store, separate from MailInfo's, so each instance keeps only
    /// the unknown fields it decoded itself.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestDailyInfo")]
  public partial class QuestDailyInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares nQuestId, nCurrentCount and nGoalCount with QuestInfo by name and type, but moves
    /// them to tags 2 to 4 to make room for nQuid at tag 1.
    /// </summary>
    public QuestDailyInfo() {}
    
    /// <summary>
    /// A 64-bit identifier at tag 1, encoded as a plain varint. An absent value reads as 0.
    /// </summary>
    private ulong? _nQuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nQuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nQuid
    {
      get { return _nQuid ?? default(ulong); }
      set { _nQuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuidSpecified
    {
      get { return _nQuid != null; }
      set { if (value == (_nQuid == null)) _nQuid = value ? this.nQuid : (ulong?)null; }
    }
    private bool ShouldSerializenQuid() { return nQuidSpecified; }
    private void ResetnQuid() { nQuidSpecified = false; }
    
    private uint? _nQuestId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nQuestId
    {
      get { return _nQuestId ?? default(uint); }
      set { _nQuestId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuestIdSpecified
    {
      get { return _nQuestId != null; }
      set { if (value == (_nQuestId == null)) _nQuestId = value ? this.nQuestId : (uint?)null; }
    }
    private bool ShouldSerializenQuestId() { return nQuestIdSpecified; }
    private void ResetnQuestId() { nQuestIdSpecified = false; }
    
    /// <summary>
    /// The counters repeat QuestInfo's pattern, but under tags 3 and 4 instead of 2 and 3.
    /// </summary>
    private uint? _nCurrentCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCurrentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentCount
    {
      get { return _nCurrentCount ?? default(uint); }
      set { _nCurrentCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentCountSpecified
    {
      get { return _nCurrentCount != null; }
      set { if (value == (_nCurrentCount == null)) _nCurrentCount = value ? this.nCurrentCount : (uint?)null; }
    }
    private bool ShouldSerializenCurrentCount() { return nCurrentCountSpecified; }
    private void ResetnCurrentCount() { nCurrentCountSpecified = false; }
    
    private uint? _nGoalCount;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nGoalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGoalCount
    {
      get { return _nGoalCount ?? default(uint); }
      set { _nGoalCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGoalCountSpecified
    {
      get { return _nGoalCount != null; }
      set { if (value == (_nGoalCount == null)) _nGoalCount = value ? this.nGoalCount : (uint?)null; }
    }
    private bool ShouldSerializenGoalCount() { return nGoalCountSpecified; }
    private void ResetnGoalCount() { nGoalCountSpecified = false; }
    
    /// <summary>
    /// An absent isReward reads as false. Only isRewardSpecified shows whether false was actually
    /// sent.
    /// </summary>
    private bool? _isReward;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"isReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isReward
    {
      get { return _isReward ?? default(bool); }
      set { _isReward = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isRewardSpecified
    {
      get { return _isReward != null; }
      // The same guarded toggle as the other flags: turning it on for an absent field stores false
      // and marks it present, and turning it off clears it to null.
      set { if (value == (_isReward == null)) _isReward = value ? this.isReward : (bool?)null; }
    }
    private bool ShouldSerializeisReward() { return isRewardSpecified; }
    private void ResetisReward() { isRewardSpecified = false; }
    /// <summary>
    /// This type's own store for unknown fields. Like the other two classes, it is filled only by
    /// protobuf-net through the IExtensible interface.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
