/*
 * Defines three protobuf-net message contracts in which every field is optional. Each value lives
 * in a nullable backing field, where null means the field was never set or was read from input
 * without that tag. Public properties expose a plain value that reads as zero when unset, and a
 * paired Specified flag reports or toggles presence. Private ShouldSerialize and Reset methods let
 * protobuf-net skip absent fields on write and clear them on reset. Integer fields travel as
 * varints and float fields as fixed four-byte values, each under the tag number in its ProtoMember
 * attribute. Each class also keeps an extension store, so tags it does not declare survive a
 * read-then-write round trip.
 */
namespace landario
{
  /// <summary>
  /// Carries four unsigned values under tags 1 to 4. A freshly constructed instance has all four
  /// unset, so serializing it writes none of the declared fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnchantBookInfo")]
  public class EnchantBookInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null in any of these backing fields is the only record of absence. The public getters hide
    /// it by returning 0, so code that must tell "sent as 0" from "not sent" has to read the
    /// matching Specified property instead.
    /// </summary>
    private uint? _itemgroup;
    private uint? _itemgrade;
    private uint? _ehchant;
    private uint? _tier;
    /// <summary>
    /// Holds tags that arrived on the wire but match no declared member. It stays null until
    /// protobuf-net asks for it with createIfMissing set, and none of the Reset methods touch it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public EnchantBookInfo() {}

    /// <summary>
    /// Tag 1 with TwosComplement encodes the uint as a plain varint: 5 takes one byte, 300 takes
    /// two and 4294967295 takes five. The value is preceded by the key byte (1 &lt;&lt; 3 | 0) = 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemgroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint itemgroup
    {
        // Falls back to default(uint), which is 0, so an unset field and one explicitly set to 0
        // read the same here.
        get { return _itemgroup ?? default(uint); }
        // Any assignment, including 0, marks the field as present. The value is then written on
        // serialization even though it equals the getter's fallback.
        set { _itemgroup = value; }
    }
    /// <summary>
    /// Presence flag for itemgroup. XmlIgnore keeps XmlSerializer from emitting it as data, and
    /// Browsable(false) hides it from property grids, so it surfaces only to code that reads it
    /// directly.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemgroupSpecified
    {
      get { return _itemgroup != null; }
      // The assignment runs only when the requested state differs from the current one. With the
      // field unset, setting true makes true == (null == null) hold, and the getter's 0 is stored,
      // so the field becomes present with value 0. Setting true again fails the test, and the
      // stored value is kept. After itemgroup = 5, setting false makes false == false hold, and
      // the field goes back to null, after which the getter reads 0.
      set { if (value == (_itemgroup==null)) _itemgroup = value ? itemgroup : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this through the ShouldSerialize naming convention even though it is
    /// private. Returning false makes the writer skip tag 1 entirely rather than emit a zero.
    /// </summary>
    private bool ShouldSerializeitemgroup() { return itemgroupSpecified; }
    /// <summary>
    /// Clearing presence through the flag is the same as assigning null, so a later read of
    /// itemgroup yields 0 and the tag is omitted on the next write.
    /// </summary>
    private void Resetitemgroup() { itemgroupSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint itemgrade
    {
        get { return _itemgrade ?? default(uint); }
        set { _itemgrade = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemgradeSpecified
    {
      get { return _itemgrade != null; }
      set { if (value == (_itemgrade==null)) _itemgrade = value ? itemgrade : (uint?)null; }
    }
    private bool ShouldSerializeitemgrade() { return itemgradeSpecified; }
    private void Resetitemgrade() { itemgradeSpecified = false; }

    /// <summary>
    /// Tag 3 follows the same varint and presence rules as tags 1 and 2. The wire format depends
    /// only on the tag number 3, so renaming the property or its Name string would not change the
    /// bytes written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ehchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ehchant
    {
        get { return _ehchant ?? default(uint); }
        set { _ehchant = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ehchantSpecified
    {
      get { return _ehchant != null; }
      set { if (value == (_ehchant==null)) _ehchant = value ? ehchant : (uint?)null; }
    }
    private bool ShouldSerializeehchant() { return ehchantSpecified; }
    private void Resetehchant() { ehchantSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint tier
    {
        get { return _tier ?? default(uint); }
        set { _tier = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tierSpecified
    {
      get { return _tier != null; }
      set { if (value == (_tier==null)) _tier = value ? tier : (uint?)null; }
    }
    private bool ShouldSerializetier() { return tierSpecified; }
    private void Resettier() { tierSpecified = false; }

    #region IExtensible
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
    /// Extensible.GetExtensionObject works on the field by reference, so a store it creates on
    /// demand is kept in extensionObject and reused on later calls. With createIfMissing false, an
    /// absent store stays absent.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  /// <summary>
  /// Groups fifteen optional members. Tags 1 to 3 come first, then a status type/value/target-index
  /// triple at tags 4 to 6, then three ready_status triples numbered 1 to 3 at tags 7 to 15. Each
  /// triple repeats the pattern uint, float, uint, so the n-th ready triple starts at tag 4 + 3n;
  /// for n = 2 that gives tags 10, 11 and 12.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterAwakeInfo")]
  public class CharacterAwakeInfo : global::ProtoBuf.IExtensible
  {
    private uint? _equiptype;
    private uint? _equipid;
    private uint? _slot;
    private uint? _status_type;
    /// <summary>
    /// Float backing fields follow the same null-means-absent rule. As with the uints, a sent 0.0
    /// and a missing value both read as 0 through the property.
    /// </summary>
    private float? _status_value;
    private uint? _status_targetidx;
    private uint? _ready_status_type1;
    private float? _ready_status_value1;
    private uint? _ready_status_targetidx1;
    private uint? _ready_status_type2;
    private float? _ready_status_value2;
    private uint? _ready_status_targetidx2;
    private uint? _ready_status_type3;
    private float? _ready_status_value3;
    private uint? _ready_status_targetidx3;
    private global::ProtoBuf.IExtension extensionObject;

    public CharacterAwakeInfo() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equiptype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint equiptype
    {
        get { return _equiptype ?? default(uint); }
        set { _equiptype = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equiptypeSpecified
    {
      get { return _equiptype != null; }
      set { if (value == (_equiptype==null)) _equiptype = value ? equiptype : (uint?)null; }
    }
    private bool ShouldSerializeequiptype() { return equiptypeSpecified; }
    private void Resetequiptype() { equiptypeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint equipid
    {
        get { return _equipid ?? default(uint); }
        set { _equipid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equipidSpecified
    {
      get { return _equipid != null; }
      set { if (value == (_equipid==null)) _equipid = value ? equipid : (uint?)null; }
    }
    private bool ShouldSerializeequipid() { return equipidSpecified; }
    private void Resetequipid() { equipidSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint slot
    {
        get { return _slot ?? default(uint); }
        set { _slot = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotSpecified
    {
      get { return _slot != null; }
      set { if (value == (_slot==null)) _slot = value ? slot : (uint?)null; }
    }
    private bool ShouldSerializeslot() { return slotSpecified; }
    private void Resetslot() { slotSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint status_type
    {
        get { return _status_type ?? default(uint); }
        set { _status_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_typeSpecified
    {
      get { return _status_type != null; }
      set { if (value == (_status_type==null)) _status_type = value ? status_type : (uint?)null; }
    }
    private bool ShouldSerializestatus_type() { return status_typeSpecified; }
    private void Resetstatus_type() { status_typeSpecified = false; }

    /// <summary>
    /// FixedSize on a float writes it as a four-byte little-endian fixed32 after the key byte (5
    /// &lt;&lt; 3 | 5) = 45. This member therefore costs five bytes whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status_value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float status_value
    {
        // Returns default(float), 0, when unset. A NaN or negative zero stored here still counts
        // as present, because presence depends only on the backing field being non-null.
        get { return _status_value ?? default(float); }
        set { _status_value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_valueSpecified
    {
      get { return _status_value != null; }
      // Setting true on an unset float stores 0.0 through the getter, as the uint members do. The
      // (float?)null cast gives the conditional a common type with its float branch.
      set { if (value == (_status_value==null)) _status_value = value ? status_value : (float?)null; }
    }
    private bool ShouldSerializestatus_value() { return status_valueSpecified; }
    private void Resetstatus_value() { status_valueSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"status_targetidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint status_targetidx
    {
        get { return _status_targetidx ?? default(uint); }
        set { _status_targetidx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_targetidxSpecified
    {
      get { return _status_targetidx != null; }
      set { if (value == (_status_targetidx==null)) _status_targetidx = value ? status_targetidx : (uint?)null; }
    }
    private bool ShouldSerializestatus_targetidx() { return status_targetidxSpecified; }
    private void Resetstatus_targetidx() { status_targetidxSpecified = false; }

    /// <summary>
    /// First of the three ready_status triples. Nothing in this class ties the members of a triple
    /// together, so type, value and target index can each be present or absent independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ready_status_type1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ready_status_type1
    {
        get { return _ready_status_type1 ?? default(uint); }
        set { _ready_status_type1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_type1Specified
    {
      get { return _ready_status_type1 != null; }
      set { if (value == (_ready_status_type1==null)) _ready_status_type1 = value ? ready_status_type1 : (uint?)null; }
    }
    private bool ShouldSerializeready_status_type1() { return ready_status_type1Specified; }
    private void Resetready_status_type1() { ready_status_type1Specified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ready_status_value1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float ready_status_value1
    {
        get { return _ready_status_value1 ?? default(float); }
        set { _ready_status_value1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_value1Specified
    {
      get { return _ready_status_value1 != null; }
      set { if (value == (_ready_status_value1==null)) _ready_status_value1 = value ? ready_status_value1 : (float?)null; }
    }
    private bool ShouldSerializeready_status_value1() { return ready_status_value1Specified; }
    private void Resetready_status_value1() { ready_status_value1Specified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ready_status_targetidx1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ready_status_targetidx1
    {
        get { return _ready_status_targetidx1 ?? default(uint); }
        set { _ready_status_targetidx1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_targetidx1Specified
    {
      get { return _ready_status_targetidx1 != null; }
      set { if (value == (_ready_status_targetidx1==null)) _ready_status_targetidx1 = value ? ready_status_targetidx1 : (uint?)null; }
    }
    private bool ShouldSerializeready_status_targetidx1() { return ready_status_targetidx1Specified; }
    private void Resetready_status_targetidx1() { ready_status_targetidx1Specified = false; }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ready_status_type2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ready_status_type2
    {
        get { return _ready_status_type2 ?? default(uint); }
        set { _ready_status_type2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_type2Specified
    {
      get { return _ready_status_type2 != null; }
      set { if (value == (_ready_status_type2==null)) _ready_status_type2 = value ? ready_status_type2 : (uint?)null; }
    }
    private bool ShouldSerializeready_status_type2() { return ready_status_type2Specified; }
    private void Resetready_status_type2() { ready_status_type2Specified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ready_status_value2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float ready_status_value2
    {
        get { return _ready_status_value2 ?? default(float); }
        set { _ready_status_value2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_value2Specified
    {
      get { return _ready_status_value2 != null; }
      set { if (value == (_ready_status_value2==null)) _ready_status_value2 = value ? ready_status_value2 : (float?)null; }
    }
    private bool ShouldSerializeready_status_value2() { return ready_status_value2Specified; }
    private void Resetready_status_value2() { ready_status_value2Specified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ready_status_targetidx2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ready_status_targetidx2
    {
        get { return _ready_status_targetidx2 ?? default(uint); }
        set { _ready_status_targetidx2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_targetidx2Specified
    {
      get { return _ready_status_targetidx2 != null; }
      set { if (value == (_ready_status_targetidx2==null)) _ready_status_targetidx2 = value ? ready_status_targetidx2 : (uint?)null; }
    }
    private bool ShouldSerializeready_status_targetidx2() { return ready_status_targetidx2Specified; }
    private void Resetready_status_targetidx2() { ready_status_targetidx2Specified = false; }

    /// <summary>
    /// Tag 13 begins the last triple. Tags 1 through 15 all fit in a single key byte, since 15
    /// &lt;&lt; 3 is 120, below the one-byte varint limit of 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ready_status_type3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ready_status_type3
    {
        get { return _ready_status_type3 ?? default(uint); }
        set { _ready_status_type3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_type3Specified
    {
      get { return _ready_status_type3 != null; }
      set { if (value == (_ready_status_type3==null)) _ready_status_type3 = value ? ready_status_type3 : (uint?)null; }
    }
    private bool ShouldSerializeready_status_type3() { return ready_status_type3Specified; }
    private void Resetready_status_type3() { ready_status_type3Specified = false; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ready_status_value3", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float ready_status_value3
    {
        get { return _ready_status_value3 ?? default(float); }
        set { _ready_status_value3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_value3Specified
    {
      get { return _ready_status_value3 != null; }
      set { if (value == (_ready_status_value3==null)) _ready_status_value3 = value ? ready_status_value3 : (float?)null; }
    }
    private bool ShouldSerializeready_status_value3() { return ready_status_value3Specified; }
    private void Resetready_status_value3() { ready_status_value3Specified = false; }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ready_status_targetidx3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ready_status_targetidx3
    {
        get { return _ready_status_targetidx3 ?? default(uint); }
        set { _ready_status_targetidx3 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ready_status_targetidx3Specified
    {
      get { return _ready_status_targetidx3 != null; }
      set { if (value == (_ready_status_targetidx3==null)) _ready_status_targetidx3 = value ? ready_status_targetidx3 : (uint?)null; }
    }
    private bool ShouldSerializeready_status_targetidx3() { return ready_status_targetidx3Specified; }
    private void Resetready_status_targetidx3() { ready_status_targetidx3Specified = false; }

    #region IExtensible
    /// <summary>
    /// Same lazily created extension store as the other contracts, kept per instance, so unknown
    /// tags read into one message are not shared with another.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  /// <summary>
  /// Holds three optional unsigned counters under tags 1 to 3, using the same presence pattern as
  /// the other contracts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ColosseumRemainInfo")]
  public class ColosseumRemainInfo : global::ProtoBuf.IExtensible
  {
    private uint? _nRemainTimeMSec;
    private uint? _nPayRemainCount;
    private uint? _nRewardRemainCount;
    private global::ProtoBuf.IExtension extensionObject;

    public ColosseumRemainInfo() {}

    /// <summary>
    /// A value of 60000 encodes as a three-byte varint after key byte 8, four bytes in all, while
    /// an unset value writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRemainTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainTimeMSec
    {
        get { return _nRemainTimeMSec ?? default(uint); }
        set { _nRemainTimeMSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainTimeMSecSpecified
    {
      get { return _nRemainTimeMSec != null; }
      set { if (value == (_nRemainTimeMSec==null)) _nRemainTimeMSec = value ? nRemainTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenRemainTimeMSec() { return nRemainTimeMSecSpecified; }
    private void ResetnRemainTimeMSec() { nRemainTimeMSecSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nPayRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPayRemainCount
    {
        get { return _nPayRemainCount ?? default(uint); }
        set { _nPayRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPayRemainCountSpecified
    {
      get { return _nPayRemainCount != null; }
      set { if (value == (_nPayRemainCount==null)) _nPayRemainCount = value ? nPayRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenPayRemainCount() { return nPayRemainCountSpecified; }
    private void ResetnPayRemainCount() { nPayRemainCountSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRewardRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRewardRemainCount
    {
        get { return _nRewardRemainCount ?? default(uint); }
        set { _nRewardRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRewardRemainCountSpecified
    {
      get { return _nRewardRemainCount != null; }
      set { if (value == (_nRewardRemainCount==null)) _nRewardRemainCount = value ? nRewardRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenRewardRemainCount() { return nRewardRemainCountSpecified; }
    private void ResetnRewardRemainCount() { nRewardRemainCountSpecified = false; }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
