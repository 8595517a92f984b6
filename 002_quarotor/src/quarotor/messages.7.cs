/*
 * Plain data contracts serialized with protobuf-net, where each class maps its properties to
 * numbered protobuf fields and holds no logic beyond tracking which optional fields are set.
 * Scalar and string fields keep a nullable backing field, so null means absent on the wire. The
 * public property reads an absent value as the type's default, while the paired Specified property
 * and the ShouldSerialize and Reset methods expose and control presence for the serializer.
 * Repeated fields are read-only lists filled in place, message-typed fields are plain references
 * where null means absent, and each class keeps an extension object so undeclared fields survive a
 * read and rewrite.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResWorldBossInfo")]
  public partial class ResWorldBossInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three optional unsigned values sit at field numbers 1 to 3, and a repeated message list sits
    /// at 4. The numbers, not the property names, identify fields on the wire, so renumbering
    /// breaks compatibility with data already encoded.
    /// </summary>
    public ResWorldBossInfo() {}
    
    /// <summary>
    /// Null here means the field was never set or was not present in the decoded bytes, which is
    /// how presence is kept separately from the value.
    /// </summary>
    private uint? _contentsid;
    /// <summary>
    /// TwosComplement on an unsigned type is a plain varint: 127 fits in one byte, and the maximum
    /// 4294967295 takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contentsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint contentsid
    {
      // An unset field reads as 0, so the getter alone cannot tell "absent" from "explicitly
      // zero"; callers that care must check contentsidSpecified.
      get { return _contentsid ?? default(uint); }
      // Any assignment, including 0, marks the field present, so it will be written even though 0
      // is the default.
      set { _contentsid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool contentsidSpecified
    {
      // Presence is exactly "backing field is not null"; the value itself plays no part.
      get { return _contentsid != null; }
      // Acts only when the requested state differs from the current one. On a fresh object,
      // setting true stores this.contentsid, which reads as 0, so the field becomes present with
      // value 0. Setting false on a field holding 42 nulls it. Setting true on 42 leaves 42
      // untouched.
      set { if (value == (_contentsid == null)) _contentsid = value ? this.contentsid : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find ShouldSerializeX and ResetX by name through
    /// reflection, which is why they can be private. Renaming the property without renaming these
    /// methods silently drops the presence check.
    /// </summary>
    private bool ShouldSerializecontentsid() { return contentsidSpecified; }
    /// <summary>
    /// Resetting goes through the Specified setter, so it simply nulls the backing field;
    /// afterwards the getter reads 0 again.
    /// </summary>
    private void Resetcontentsid() { contentsidSpecified = false; }
  
    private uint? _maxhp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"maxhp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxhp
    {
      // As with contentsid, an absent maxhp reads as 0.
      get { return _maxhp ?? default(uint); }
      set { _maxhp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxhpSpecified
    {
      get { return _maxhp != null; }
      set { if (value == (_maxhp == null)) _maxhp = value ? this.maxhp : (uint?)null; }
    }
    private bool ShouldSerializemaxhp() { return maxhpSpecified; }
    private void Resetmaxhp() { maxhpSpecified = false; }
  
    private uint? _currenthp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"currenthp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint currenthp
    {
      get { return _currenthp ?? default(uint); }
      set { _currenthp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool currenthpSpecified
    {
      get { return _currenthp != null; }
      // Example: with currenthp holding 300, setting currenthpSpecified to false nulls it, the
      // getter then returns 0, and ShouldSerializecurrenthp returns false, so field 3 is omitted.
      set { if (value == (_currenthp == null)) _currenthp = value ? this.currenthp : (uint?)null; }
    }
    private bool ShouldSerializecurrenthp() { return currenthpSpecified; }
    private void Resetcurrenthp() { currenthpSpecified = false; }
  
    /// <summary>
    /// The list is created once and never replaced, so listRankings is never null and an empty list
    /// encodes as no field-4 entries at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.WorldBossDamageInfo> _listRankings = new global::System.Collections.Generic.List<landario.WorldBossDamageInfo>();
    /// <summary>
    /// Without IsRequired or a Specified pair, presence for a repeated field is just whether the
    /// list has elements. Each element is written as its own length-delimited field-4 entry, in
    /// list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"listRankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.WorldBossDamageInfo> listRankings
    {
      // There is no setter. Callers add, remove or clear items on the returned list, and
      // deserializing into an existing instance adds decoded elements to whatever the list already
      // holds.
      get { return _listRankings; }
    }
  
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare. It stays null
    /// until something requests it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation used by protobuf-net. With createIfMissing false it can
    /// return null when no unknown data was stored; with true it allocates storage in the field
    /// through the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqTakeGuildMaster")]
  public partial class ReqTakeGuildMaster : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No declared fields, so an instance encodes to zero bytes unless its extension object carries
    /// unknown data.
    /// </summary>
    public ReqTakeGuildMaster() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResTakeGuildMaster")]
  public partial class ResTakeGuildMaster : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A single optional nested message at field 1, with no Specified pair because null already
    /// means absent.
    /// </summary>
    public ResTakeGuildMaster() {}
    
    /// <summary>
    /// Null by default, so a new ResTakeGuildMaster writes nothing for field 1 until a
    /// ChangeMoneyInfo is assigned.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      // Returns the stored reference itself rather than a copy, so changes made through it change
      // this message.
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqOtherItemCountRefresh")]
  public partial class ReqOtherItemCountRefresh : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One optional unsigned field at number 1; presence follows the nullable-backing pattern used
    /// throughout.
    /// </summary>
    public ReqOtherItemCountRefresh() {}
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResOtherItemCountRefresh")]
  public partial class ResOtherItemCountRefresh : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 matches ReqOtherItemCountRefresh in name, number and type, so the same id value
    /// encodes to identical bytes in both messages.
    /// </summary>
    public ResOtherItemCountRefresh() {}
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  
    /// <summary>
    /// Field 2 is independent of field 1: either can be present or absent, and each reads as 0 when
    /// absent.
    /// </summary>
    private uint? _nInvenCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nInvenCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nInvenCount
    {
      get { return _nInvenCount ?? default(uint); }
      set { _nInvenCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nInvenCountSpecified
    {
      get { return _nInvenCount != null; }
      // Same toggle rule: setting nInvenCountSpecified to true on an unset field stores 0 and
      // marks it present.
      set { if (value == (_nInvenCount == null)) _nInvenCount = value ? this.nInvenCount : (uint?)null; }
    }
    private bool ShouldSerializenInvenCount() { return nInvenCountSpecified; }
    private void ResetnInvenCount() { nInvenCountSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUsePetItem")]
  public partial class ReqUsePetItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One optional unsigned field at number 1.
    /// </summary>
    public ReqUsePetItem() {}
    
    private uint? _nItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUsePetItem")]
  public partial class ResUsePetItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Five optional scalars at fields 1 to 5, mixing unsigned and signed integers. Each field
    /// keeps its own presence flag, so a reply may carry any subset of them.
    /// </summary>
    public ResUsePetItem() {}
    
    private uint? _nStoreBuffId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStoreBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStoreBuffId
    {
      get { return _nStoreBuffId ?? default(uint); }
      set { _nStoreBuffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStoreBuffIdSpecified
    {
      get { return _nStoreBuffId != null; }
      set { if (value == (_nStoreBuffId == null)) _nStoreBuffId = value ? this.nStoreBuffId : (uint?)null; }
    }
    private bool ShouldSerializenStoreBuffId() { return nStoreBuffIdSpecified; }
    private void ResetnStoreBuffId() { nStoreBuffIdSpecified = false; }
  
    /// <summary>
    /// An absent nRemainSec reads as 0, the same as a present zero, so nRemainSecSpecified is the
    /// only way to tell them apart.
    /// </summary>
    private uint? _nRemainSec;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nRemainSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainSec
    {
      get { return _nRemainSec ?? default(uint); }
      set { _nRemainSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainSecSpecified
    {
      get { return _nRemainSec != null; }
      set { if (value == (_nRemainSec == null)) _nRemainSec = value ? this.nRemainSec : (uint?)null; }
    }
    private bool ShouldSerializenRemainSec() { return nRemainSecSpecified; }
    private void ResetnRemainSec() { nRemainSecSpecified = false; }
  
    /// <summary>
    /// Signed int with TwosComplement uses plain varint, not zigzag. Non-negative values stay
    /// small, but a negative such as -1 is sign-extended and always takes ten bytes.
    /// </summary>
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // The (int?) cast matches the signed backing field. The toggle logic is the same as for the
      // unsigned fields.
      set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
    }
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
  
    /// <summary>
    /// nItemId sits at field 4 here but at field 1 in ReqUsePetItem. Field numbers are scoped to
    /// each message, so the two do not have to match.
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
      get { return _nItemId != null; }
      set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (uint?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
  
    /// <summary>
    /// Signed like nCurrentWeight, so a negative nUseItemCount also encodes as a ten-byte varint.
    /// </summary>
    private int? _nUseItemCount;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nUseItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nUseItemCount
    {
      get { return _nUseItemCount ?? default(int); }
      set { _nUseItemCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nUseItemCountSpecified
    {
      get { return _nUseItemCount != null; }
      set { if (value == (_nUseItemCount == null)) _nUseItemCount = value ? this.nUseItemCount : (int?)null; }
    }
    private bool ShouldSerializenUseItemCount() { return nUseItemCountSpecified; }
    private void ResetnUseItemCount() { nUseItemCountSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetSeed")]
  public partial class ReqGetSeed : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Empty message with no fields; only extension data, if any, is written.
    /// </summary>
    public ReqGetSeed() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGetSeed")]
  public partial class ResGetSeed : global::ProtoBuf.IExtensible
  {
    public ResGetSeed() {}
    
    /// <summary>
    /// Strings are written as length-prefixed UTF-8 bytes at field 1; null means the field is
    /// absent.
    /// </summary>
    private string _strSeed;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strSeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strSeed
    {
      // An absent seed reads as an empty string rather than null, so callers never get null here.
      get { return _strSeed ?? ""; }
      set { _strSeed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strSeedSpecified
    {
      get { return _strSeed != null; }
      // Setting strSeedSpecified to true on an unset field stores what the getter returns, an
      // empty string. The field is then present and is written with length zero, unlike the absent
      // case, which writes nothing.
      set { if (value == (_strSeed == null)) _strSeed = value ? this.strSeed : (string)null; }
    }
    private bool ShouldSerializestrSeed() { return strSeedSpecified; }
    private void ResetstrSeed() { strSeedSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAuctionInfo")]
  public partial class ReqAuctionInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No fields; encodes to zero bytes apart from any extension data.
    /// </summary>
    public ReqAuctionInfo() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAuctionInfo")]
  public partial class ResAuctionInfo : global::ProtoBuf.IExtensible
  {
    public ResAuctionInfo() {}
    
    /// <summary>
    /// A repeated MainAuctionInfo list at field 1, created once and never null. An empty list
    /// writes nothing, and decoding adds entries in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.MainAuctionInfo> _listAuction = new global::System.Collections.Generic.List<landario.MainAuctionInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"listAuction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.MainAuctionInfo> listAuction
    {
      get { return _listAuction; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAuctionTender")]
  public partial class ReqAuctionTender : global::ProtoBuf.IExtensible
  {
    public ReqAuctionTender() {}
    
    /// <summary>
    /// The three fields at 1 to 3 are each optional, so a request can omit any of them and each
    /// absent one reads as 0 on the receiving side.
    /// </summary>
    private uint? _AuctionId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AuctionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint AuctionId
    {
      get { return _AuctionId ?? default(uint); }
      set { _AuctionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool AuctionIdSpecified
    {
      get { return _AuctionId != null; }
      set { if (value == (_AuctionId == null)) _AuctionId = value ? this.AuctionId : (uint?)null; }
    }
    private bool ShouldSerializeAuctionId() { return AuctionIdSpecified; }
    private void ResetAuctionId() { AuctionIdSpecified = false; }
  
    /// <summary>
    /// An unsigned 64-bit varint: small values take one byte, and values at or above 2 to the 63rd
    /// take the full ten bytes.
    /// </summary>
    private ulong? _AuctionCuid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AuctionCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AuctionCuid
    {
      get { return _AuctionCuid ?? default(ulong); }
      set { _AuctionCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool AuctionCuidSpecified
    {
      get { return _AuctionCuid != null; }
      set { if (value == (_AuctionCuid == null)) _AuctionCuid = value ? this.AuctionCuid : (ulong?)null; }
    }
    private bool ShouldSerializeAuctionCuid() { return AuctionCuidSpecified; }
    private void ResetAuctionCuid() { AuctionCuidSpecified = false; }
  
    /// <summary>
    /// Unsigned varint like AuctionId; an unset TenderValue reads as 0.
    /// </summary>
    private uint? _TenderValue;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TenderValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint TenderValue
    {
      get { return _TenderValue ?? default(uint); }
      set { _TenderValue = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool TenderValueSpecified
    {
      get { return _TenderValue != null; }
      set { if (value == (_TenderValue == null)) _TenderValue = value ? this.TenderValue : (uint?)null; }
    }
    private bool ShouldSerializeTenderValue() { return TenderValueSpecified; }
    private void ResetTenderValue() { TenderValueSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAuctionTender")]
  public partial class ResAuctionTender : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Combines an optional signed Status at 1, an optional nested message at 2 and a repeated list
    /// at 3, so a reply can carry any mix of the three.
    /// </summary>
    public ResAuctionTender() {}
    
    /// <summary>
    /// Signed TwosComplement, so a negative Status costs ten bytes on the wire while 0 to 127 take
    /// one.
    /// </summary>
    private int? _Status;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Status
    {
      get { return _Status ?? default(int); }
      set { _Status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool StatusSpecified
    {
      get { return _Status != null; }
      set { if (value == (_Status == null)) _Status = value ? this.Status : (int?)null; }
    }
    private bool ShouldSerializeStatus() { return StatusSpecified; }
    private void ResetStatus() { StatusSpecified = false; }
  
    /// <summary>
    /// A null reference means field 2 is absent. There is no Specified pair; assigning an object
    /// marks it present.
    /// </summary>
    private landario.ChangeMoneyInfo _mChangeMoneyInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mChangeMoneyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo mChangeMoneyInfo
    {
      get { return _mChangeMoneyInfo; }
      set { _mChangeMoneyInfo = value; }
    }
    /// <summary>
    /// The repeated field uses number 3 here but number 1 in ResAuctionInfo, so the two messages
    /// are not interchangeable on the wire even though the list element type is the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.MainAuctionInfo> _listAuction = new global::System.Collections.Generic.List<landario.MainAuctionInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"listAuction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.MainAuctionInfo> listAuction
    {
      // Getter only, so the list is never null; callers add or clear entries in place.
      get { return _listAuction; }
    }
  
    /// <summary>
    /// Unknown fields read into this reply are kept here and are written back out if the same
    /// instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
