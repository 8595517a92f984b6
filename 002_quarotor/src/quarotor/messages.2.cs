/*
 * Defines protobuf-net message contracts for quest and mission traffic: a quest reward response,
 * request/response pairs for daily quest and daily mission rewards keyed by a ulong id, and a
 * daily mission refresh request with a free-refresh flag. Each scalar field lives in a nullable
 * backing field, so whether it was set is tracked apart from its value; the matching Specified,
 * ShouldSerialize and Reset members expose that to serializers. Nested message fields use null for
 * absent, and each drop list is a readonly list that deserialization fills in place. Every class
 * keeps an extension object so fields with tags it does not declare survive a read and rewrite.
 */
namespace quarotor {
  /// <summary>
  /// The contract name sets the message name protobuf-net uses, for example when it emits a .proto
  /// schema; on the wire only the member tag numbers and formats count, so they must match the
  /// peer's schema exactly.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResQuestReward")]
  public class ResQuestReward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null means tag 1 was never set or never received; any value, 0 included, counts as present
    /// and is written.
    /// </summary>
    private uint? _nQuestId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nQuestId {
      // Absence reads as 0 here, so a caller that must tell a missing id from a real 0 has to
      // check nQuestIdSpecified instead.
      get { return _nQuestId ?? default(uint); }
      // Any assignment marks the field present, even assigning 0.
      set { _nQuestId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuestIdSpecified {
      get { return _nQuestId != null; }
      // Acts only when the requested state differs from the current one: field null and set true
      // gives a present 0, field 5 and set false gives null, field 5 and set true keeps 5, and
      // field null and set false changes nothing.
      set { if (value == (_nQuestId == null)) _nQuestId = value ? this.nQuestId : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize plus the member name by convention and calls it before
    /// writing; returning false leaves tag 1 out of the output entirely.
    /// </summary>
    private bool ShouldSerializenQuestId() { return nQuestIdSpecified; }
    /// <summary>
    /// Found by the same naming convention; clearing presence makes the getter fall back to 0 and
    /// stops the field from being written.
    /// </summary>
    private void ResetnQuestId() { nQuestIdSpecified = false; }

    private uint? _nAddExp;
    /// <summary>
    /// TwosComplement writes a plain varint, so a uint takes one byte up to 127 and up to five
    /// bytes at the top of its range.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddExp {
      get { return _nAddExp ?? default(uint); }
      set { _nAddExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddExpSpecified {
      get { return _nAddExp != null; }
      set { if (value == (_nAddExp == null)) _nAddExp = value ? this.nAddExp : (uint?)null; }
    }
    private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
    private void ResetnAddExp() { nAddExpSpecified = false; }

    /// <summary>
    /// Same presence pattern as the two fields above, under tag 3.
    /// </summary>
    private uint? _nAddLevel;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddLevel {
      get { return _nAddLevel ?? default(uint); }
      set { _nAddLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddLevelSpecified {
      get { return _nAddLevel != null; }
      set { if (value == (_nAddLevel == null)) _nAddLevel = value ? this.nAddLevel : (uint?)null; }
    }
    private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
    private void ResetnAddLevel() { nAddLevelSpecified = false; }

    /// <summary>
    /// Created in the initializer and never reassigned, so the list is never null; with no setter,
    /// protobuf-net adds received items to this same instance, and reading into an object that
    /// already holds items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listDropItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    /// <summary>
    /// A repeated field with no presence flag: an empty list writes nothing, so on the wire an
    /// empty list and a missing one look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"listDropItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listDropItem {
      get { return _listDropItem; }
    }
  
    /// <summary>
    /// Reference members use null for absent and are skipped on write while null; a received nested
    /// message is built by protobuf-net, or merged into an instance that is already set.
    /// </summary>
    private landario.CharStatInfo _infoStatPVE = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVE {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    /// <summary>
    /// Same type as the PVE block but under its own tag; the two blocks are told apart only by tags
    /// 5 and 6.
    /// </summary>
    private landario.CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVP {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    /// <summary>
    /// Tag 7; a null value is left out when writing, like the other nested messages.
    /// </summary>
    private landario.HpMpInfo _infoHpMp = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.HpMpInfo infoHpMp {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }
    /// <summary>
    /// Signed field with TwosComplement format: negative values are sign-extended to 64 bits and
    /// always take ten bytes, while non-negative ones are ordinary short varints. Switching the
    /// format would change the bytes and make the peer read different numbers.
    /// </summary>
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight {
      get { return _nCurrentWeight ?? default(int); }
      set { _nCurrentWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentWeightSpecified {
      get { return _nCurrentWeight != null; }
      // Same rule as the other Specified setters: turning presence on keeps any stored value and
      // otherwise stores 0.
      set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
    }
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

    /// <summary>
    /// Starts null; protobuf-net's Extensible helper creates it on demand through the ref when
    /// asked with createIfMissing true, and stores unknown tags there so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference, which is
    /// how protobuf-net calls it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying only the ulong id under tag 1; an unset id is not written at all, so the
  /// receiver sees it as absent and not as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqQuestDailyReward")]
  public class ReqQuestDailyReward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Nullable so that an id of 0 and a missing id stay distinct until the getter folds them
    /// together.
    /// </summary>
    private ulong? _nQuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nQuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nQuid {
      get { return _nQuid ?? default(ulong); }
      set { _nQuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuidSpecified {
      get { return _nQuid != null; }
      // Turning presence on without assigning first sends an explicit 0 id.
      set { if (value == (_nQuid == null)) _nQuid = value ? this.nQuid : (ulong?)null; }
    }
    private bool ShouldSerializenQuid() { return nQuidSpecified; }
    private void ResetnQuid() { nQuidSpecified = false; }

    /// <summary>
    /// Keeps unknown tags for this request the same way as in the response above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries the same payload as ResQuestReward, but nQuid takes tag 1, so every later field sits
  /// one tag higher: nQuestId is tag 2 here but tag 1 there, and the two types cannot read each
  /// other's bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResQuestDailyReward")]
  public class ResQuestDailyReward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Presence-tracked ulong id at tag 1; absent reads as 0 through the getter.
    /// </summary>
    private ulong? _nQuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nQuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nQuid {
      get { return _nQuid ?? default(ulong); }
      set { _nQuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuidSpecified {
      get { return _nQuid != null; }
      set { if (value == (_nQuid == null)) _nQuid = value ? this.nQuid : (ulong?)null; }
    }
    private bool ShouldSerializenQuid() { return nQuidSpecified; }
    private void ResetnQuid() { nQuidSpecified = false; }

    /// <summary>
    /// Shifted to tag 2 by the id ahead of it; keep the numbering in step with the peer's schema.
    /// </summary>
    private uint? _nQuestId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nQuestId {
      get { return _nQuestId ?? default(uint); }
      set { _nQuestId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nQuestIdSpecified {
      get { return _nQuestId != null; }
      set { if (value == (_nQuestId == null)) _nQuestId = value ? this.nQuestId : (uint?)null; }
    }
    private bool ShouldSerializenQuestId() { return nQuestIdSpecified; }
    private void ResetnQuestId() { nQuestIdSpecified = false; }

    /// <summary>
    /// Tag 3; absent reads as 0, as with the other counters.
    /// </summary>
    private uint? _nAddExp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddExp {
      get { return _nAddExp ?? default(uint); }
      set { _nAddExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddExpSpecified {
      get { return _nAddExp != null; }
      set { if (value == (_nAddExp == null)) _nAddExp = value ? this.nAddExp : (uint?)null; }
    }
    private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
    private void ResetnAddExp() { nAddExpSpecified = false; }

    /// <summary>
    /// Tag 4; Specified and ShouldSerialize follow the same presence rule.
    /// </summary>
    private uint? _nAddLevel;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddLevel {
      get { return _nAddLevel ?? default(uint); }
      set { _nAddLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddLevelSpecified {
      get { return _nAddLevel != null; }
      set { if (value == (_nAddLevel == null)) _nAddLevel = value ? this.nAddLevel : (uint?)null; }
    }
    private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
    private void ResetnAddLevel() { nAddLevelSpecified = false; }

    /// <summary>
    /// Same readonly, append-on-read list as in ResQuestReward, here under tag 5; an empty list
    /// sends no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listDropItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"listDropItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listDropItem {
      get { return _listDropItem; }
    }
  
    /// <summary>
    /// Tags 6 and 7 hold the PVE and PVP blocks; null blocks are omitted.
    /// </summary>
    private landario.CharStatInfo _infoStatPVE = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVE {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    private landario.CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVP {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    /// <summary>
    /// Tag 8; a received block is merged into any instance already set.
    /// </summary>
    private landario.HpMpInfo _infoHpMp = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.HpMpInfo infoHpMp {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }
    /// <summary>
    /// Tag 9, signed: a negative weight is written as a ten-byte varint under this format.
    /// </summary>
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight {
      get { return _nCurrentWeight ?? default(int); }
      set { _nCurrentWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentWeightSpecified {
      get { return _nCurrentWeight != null; }
      set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
    }
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

    /// <summary>
    /// Extension storage for unknown tags, created on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mission counterpart of ReqQuestDailyReward: one presence-tracked ulong id, nMuid, under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMissionDailyReward")]
  public class ReqMissionDailyReward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Absent and 0 are told apart only through nMuidSpecified.
    /// </summary>
    private ulong? _nMuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nMuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nMuid {
      get { return _nMuid ?? default(ulong); }
      set { _nMuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMuidSpecified {
      get { return _nMuid != null; }
      set { if (value == (_nMuid == null)) _nMuid = value ? this.nMuid : (ulong?)null; }
    }
    private bool ShouldSerializenMuid() { return nMuidSpecified; }
    private void ResetnMuid() { nMuidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same field types and tag numbers as ResQuestDailyReward, with nMuid and nMissionId in the
  /// first two tags, so the two messages share one byte layout and differ only in contract name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResMissionDailyReward")]
  public class ResMissionDailyReward : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1; the reply's id is presence-tracked like the request's.
    /// </summary>
    private ulong? _nMuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nMuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nMuid {
      get { return _nMuid ?? default(ulong); }
      set { _nMuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMuidSpecified {
      get { return _nMuid != null; }
      set { if (value == (_nMuid == null)) _nMuid = value ? this.nMuid : (ulong?)null; }
    }
    private bool ShouldSerializenMuid() { return nMuidSpecified; }
    private void ResetnMuid() { nMuidSpecified = false; }

    /// <summary>
    /// Tag 2; with the id ahead of it, this field does not sit at tag 1 as nQuestId does in
    /// ResQuestReward.
    /// </summary>
    private uint? _nMissionId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nMissionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMissionId {
      get { return _nMissionId ?? default(uint); }
      set { _nMissionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMissionIdSpecified {
      get { return _nMissionId != null; }
      set { if (value == (_nMissionId == null)) _nMissionId = value ? this.nMissionId : (uint?)null; }
    }
    private bool ShouldSerializenMissionId() { return nMissionIdSpecified; }
    private void ResetnMissionId() { nMissionIdSpecified = false; }

    /// <summary>
    /// Tags 3 and 4 carry the added amounts; each reads as 0 when absent.
    /// </summary>
    private uint? _nAddExp;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddExp {
      get { return _nAddExp ?? default(uint); }
      set { _nAddExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddExpSpecified {
      get { return _nAddExp != null; }
      set { if (value == (_nAddExp == null)) _nAddExp = value ? this.nAddExp : (uint?)null; }
    }
    private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
    private void ResetnAddExp() { nAddExpSpecified = false; }

    private uint? _nAddLevel;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddLevel {
      get { return _nAddLevel ?? default(uint); }
      set { _nAddLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddLevelSpecified {
      get { return _nAddLevel != null; }
      set { if (value == (_nAddLevel == null)) _nAddLevel = value ? this.nAddLevel : (uint?)null; }
    }
    private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
    private void ResetnAddLevel() { nAddLevelSpecified = false; }

    /// <summary>
    /// Tag 5, never null; deserialization appends to it, so reuse a fresh instance per message if
    /// old items must not carry over.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listDropItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"listDropItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listDropItem {
      get { return _listDropItem; }
    }
  
    /// <summary>
    /// Tags 6 to 8 hold nested blocks that are omitted when null and merged when received.
    /// </summary>
    private landario.CharStatInfo _infoStatPVE = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVE {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    private landario.CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVP {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    private landario.HpMpInfo _infoHpMp = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.HpMpInfo infoHpMp {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }
    /// <summary>
    /// Tag 9, signed and TwosComplement, the same as the weight field in the other responses.
    /// </summary>
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight {
      get { return _nCurrentWeight ?? default(int); }
      set { _nCurrentWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentWeightSpecified {
      get { return _nCurrentWeight != null; }
      set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
    }
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

    /// <summary>
    /// Holds unknown tags so they survive a read and rewrite of this reply.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Refresh request: the ulong id under tag 1 and a boolean flag under tag 2, each
  /// presence-tracked.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMissionDailyRefresh")]
  public class ReqMissionDailyRefresh : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same presence rules as the other id fields.
    /// </summary>
    private ulong? _nMuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nMuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nMuid {
      get { return _nMuid ?? default(ulong); }
      set { _nMuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMuidSpecified {
      get { return _nMuid != null; }
      set { if (value == (_nMuid == null)) _nMuid = value ? this.nMuid : (ulong?)null; }
    }
    private bool ShouldSerializenMuid() { return nMuidSpecified; }
    private void ResetnMuid() { nMuidSpecified = false; }

    /// <summary>
    /// Nullable bool so that an explicit false can be told apart from a flag never sent; the
    /// Default format writes it as a one-byte varint of 0 or 1.
    /// </summary>
    private bool? _isFreeRefresh;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isFreeRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isFreeRefresh {
      // Absent reads as false, so the getter alone cannot tell a missing flag from false.
      get { return _isFreeRefresh ?? default(bool); }
      set { _isFreeRefresh = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isFreeRefreshSpecified {
      get { return _isFreeRefresh != null; }
      // With the flag unset, turning presence on stores false, which is then written as 0; a flag
      // already set to true is left unchanged.
      set { if (value == (_isFreeRefresh == null)) _isFreeRefresh = value ? this.isFreeRefresh : (bool?)null; }
    }
    private bool ShouldSerializeisFreeRefresh() { return isFreeRefreshSpecified; }
    private void ResetisFreeRefresh() { isFreeRefreshSpecified = false; }

    /// <summary>
    /// Unknown tags received with this request are kept here and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
