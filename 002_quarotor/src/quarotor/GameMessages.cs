/*
 * Defines three protobuf-net message contracts. The first is a notification with remaining entry
 * counts per content, one remaining time and a money-change record. The second is a notification
 * with a kickout reason, and the third is a request with a cash amount. Each scalar field sits in
 * a nullable backing field so the message can tell "never set" apart from "set to zero": the
 * public property hides the null behind a fallback, and a paired Specified property exposes
 * presence. protobuf-net calls the ShouldSerialize methods to decide whether to write each field,
 * so absent fields stay off the wire. Each class also keeps an extension object so that fields it
 * does not declare survive a read followed by a write.
 */
namespace quarotor
{
  /// <summary>
  /// On the binary wire only the tag numbers in ProtoMember identify fields, and the Name strings
  /// matter for schema export. Changing a tag breaks decoding against existing peers, while
  /// renaming a C# property does not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiTicketUpdate")]
  public class NotiTicketUpdate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was neither received nor assigned. Any value, including 0, means
    /// present, and this is what lets nAbyssFreeEnterRemainCountSpecified report presence.
    /// </summary>
    private uint? _nAbyssFreeEnterRemainCount;
    /// <summary>
    /// Tag 1, optional. TwosComplement on a uint writes a plain varint, so 0 costs one byte, values
    /// up to 4294967295 fit, and no negative count can be carried.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nAbyssFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAbyssFreeEnterRemainCount
    {
      // Reads as 0 when absent. A caller that must tell "no update for this counter" from "zero
      // left" has to check nAbyssFreeEnterRemainCountSpecified rather than this value.
      get { return _nAbyssFreeEnterRemainCount ?? default(uint); }
      // Any assignment, even of 0, makes the field present and therefore serialized. The only way
      // back to absent is clearing the Specified flag or calling Reset.
      set { _nAbyssFreeEnterRemainCount = value; }
    }
    /// <summary>
    /// Hidden from XmlSerializer and from property grids so it is not treated as data of its own;
    /// it is only a view over the nullable field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAbyssFreeEnterRemainCountSpecified
    {
      get { return _nAbyssFreeEnterRemainCount != null; }
      // Acts only when the requested state differs from the current one. Trace: unset and set true
      // gives (true == true), so it stores the getter's 0 and makes an explicit 0 present. Holding
      // 5 and set true, nothing changes and 5 is kept. Holding 5 and set false, the field becomes
      // null and drops off the wire.
      set { if (value == (_nAbyssFreeEnterRemainCount == null)) _nAbyssFreeEnterRemainCount = value ? nAbyssFreeEnterRemainCount : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this by the ShouldSerialize plus property name pattern and skips the
    /// field when it returns false, so its name must track the property name exactly.
    /// </summary>
    private bool ShouldSerializenAbyssFreeEnterRemainCount() { return nAbyssFreeEnterRemainCountSpecified; }
    /// <summary>
    /// Reset plus property name is the matching pattern for component-model tooling. It clears
    /// presence instead of writing 0.
    /// </summary>
    private void ResetnAbyssFreeEnterRemainCount() { nAbyssFreeEnterRemainCountSpecified = false; }

    /// <summary>
    /// Tag 2, paired with tag 1. Each half of the pair is optional on its own, so one message can
    /// update the free count without touching this one.
    /// </summary>
    private uint? _nAbyssPayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAbyssPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAbyssPayEnterRemainCount
    {
      // Absent reads as 0, the same fallback as every uint field here.
      get { return _nAbyssPayEnterRemainCount ?? default(uint); }
      set { _nAbyssPayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAbyssPayEnterRemainCountSpecified
    {
      get { return _nAbyssPayEnterRemainCount != null; }
      set { if (value == (_nAbyssPayEnterRemainCount == null)) _nAbyssPayEnterRemainCount = value ? nAbyssPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenAbyssPayEnterRemainCount() { return nAbyssPayEnterRemainCountSpecified; }
    private void ResetnAbyssPayEnterRemainCount() { nAbyssPayEnterRemainCountSpecified = false; }

    /// <summary>
    /// Tag 3 holds a time amount rather than a count. As a uint it tops out at 4294967295, which
    /// read as milliseconds is about 49.7 days.
    /// </summary>
    private uint? _nColosseumRemainTimeMSec;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nColosseumRemainTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nColosseumRemainTimeMSec
    {
      // An absent value reads as 0, which cannot be told apart from a remaining time of zero
      // unless nColosseumRemainTimeMSecSpecified is checked.
      get { return _nColosseumRemainTimeMSec ?? default(uint); }
      set { _nColosseumRemainTimeMSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nColosseumRemainTimeMSecSpecified
    {
      get { return _nColosseumRemainTimeMSec != null; }
      // Flipping this to true on an unset message stores 0 explicitly, so a zero time then goes on
      // the wire.
      set { if (value == (_nColosseumRemainTimeMSec == null)) _nColosseumRemainTimeMSec = value ? nColosseumRemainTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenColosseumRemainTimeMSec() { return nColosseumRemainTimeMSecSpecified; }
    private void ResetnColosseumRemainTimeMSec() { nColosseumRemainTimeMSecSpecified = false; }

    /// <summary>
    /// Tags 4 and 5 form the next free/pay pair.
    /// </summary>
    private uint? _nGoldDungeonFreeEnterRemainCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nGoldDungeonFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGoldDungeonFreeEnterRemainCount
    {
      get { return _nGoldDungeonFreeEnterRemainCount ?? default(uint); }
      set { _nGoldDungeonFreeEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGoldDungeonFreeEnterRemainCountSpecified
    {
      get { return _nGoldDungeonFreeEnterRemainCount != null; }
      set { if (value == (_nGoldDungeonFreeEnterRemainCount == null)) _nGoldDungeonFreeEnterRemainCount = value ? nGoldDungeonFreeEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenGoldDungeonFreeEnterRemainCount() { return nGoldDungeonFreeEnterRemainCountSpecified; }
    private void ResetnGoldDungeonFreeEnterRemainCount() { nGoldDungeonFreeEnterRemainCountSpecified = false; }

    private uint? _nGoldDungeonPayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nGoldDungeonPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGoldDungeonPayEnterRemainCount
    {
      get { return _nGoldDungeonPayEnterRemainCount ?? default(uint); }
      set { _nGoldDungeonPayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGoldDungeonPayEnterRemainCountSpecified
    {
      get { return _nGoldDungeonPayEnterRemainCount != null; }
      set { if (value == (_nGoldDungeonPayEnterRemainCount == null)) _nGoldDungeonPayEnterRemainCount = value ? nGoldDungeonPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenGoldDungeonPayEnterRemainCount() { return nGoldDungeonPayEnterRemainCountSpecified; }
    private void ResetnGoldDungeonPayEnterRemainCount() { nGoldDungeonPayEnterRemainCountSpecified = false; }

    /// <summary>
    /// Tags 6 and 7 form another free/pay pair with the same presence rules.
    /// </summary>
    private uint? _nChampionBridgeFreeEnterRemainCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nChampionBridgeFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChampionBridgeFreeEnterRemainCount
    {
      get { return _nChampionBridgeFreeEnterRemainCount ?? default(uint); }
      set { _nChampionBridgeFreeEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChampionBridgeFreeEnterRemainCountSpecified
    {
      get { return _nChampionBridgeFreeEnterRemainCount != null; }
      set { if (value == (_nChampionBridgeFreeEnterRemainCount == null)) _nChampionBridgeFreeEnterRemainCount = value ? nChampionBridgeFreeEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenChampionBridgeFreeEnterRemainCount() { return nChampionBridgeFreeEnterRemainCountSpecified; }
    private void ResetnChampionBridgeFreeEnterRemainCount() { nChampionBridgeFreeEnterRemainCountSpecified = false; }

    private uint? _nChampionBridgePayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nChampionBridgePayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChampionBridgePayEnterRemainCount
    {
      get { return _nChampionBridgePayEnterRemainCount ?? default(uint); }
      set { _nChampionBridgePayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChampionBridgePayEnterRemainCountSpecified
    {
      get { return _nChampionBridgePayEnterRemainCount != null; }
      set { if (value == (_nChampionBridgePayEnterRemainCount == null)) _nChampionBridgePayEnterRemainCount = value ? nChampionBridgePayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenChampionBridgePayEnterRemainCount() { return nChampionBridgePayEnterRemainCountSpecified; }
    private void ResetnChampionBridgePayEnterRemainCount() { nChampionBridgePayEnterRemainCountSpecified = false; }

    /// <summary>
    /// Tags 8 and 9 form another free/pay pair.
    /// </summary>
    private uint? _nStoryDungeonFreeEnterRemainCount;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nStoryDungeonFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStoryDungeonFreeEnterRemainCount
    {
      get { return _nStoryDungeonFreeEnterRemainCount ?? default(uint); }
      set { _nStoryDungeonFreeEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStoryDungeonFreeEnterRemainCountSpecified
    {
      get { return _nStoryDungeonFreeEnterRemainCount != null; }
      set { if (value == (_nStoryDungeonFreeEnterRemainCount == null)) _nStoryDungeonFreeEnterRemainCount = value ? nStoryDungeonFreeEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenStoryDungeonFreeEnterRemainCount() { return nStoryDungeonFreeEnterRemainCountSpecified; }
    private void ResetnStoryDungeonFreeEnterRemainCount() { nStoryDungeonFreeEnterRemainCountSpecified = false; }

    private uint? _nStoryDungeonPayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nStoryDungeonPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStoryDungeonPayEnterRemainCount
    {
      get { return _nStoryDungeonPayEnterRemainCount ?? default(uint); }
      set { _nStoryDungeonPayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStoryDungeonPayEnterRemainCountSpecified
    {
      get { return _nStoryDungeonPayEnterRemainCount != null; }
      set { if (value == (_nStoryDungeonPayEnterRemainCount == null)) _nStoryDungeonPayEnterRemainCount = value ? nStoryDungeonPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenStoryDungeonPayEnterRemainCount() { return nStoryDungeonPayEnterRemainCountSpecified; }
    private void ResetnStoryDungeonPayEnterRemainCount() { nStoryDungeonPayEnterRemainCountSpecified = false; }

    /// <summary>
    /// Tags 10 and 11 form another free/pay pair.
    /// </summary>
    private uint? _nGuildDungeonFreeEnterRemainCount;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nGuildDungeonFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGuildDungeonFreeEnterRemainCount
    {
      get { return _nGuildDungeonFreeEnterRemainCount ?? default(uint); }
      set { _nGuildDungeonFreeEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGuildDungeonFreeEnterRemainCountSpecified
    {
      get { return _nGuildDungeonFreeEnterRemainCount != null; }
      set { if (value == (_nGuildDungeonFreeEnterRemainCount == null)) _nGuildDungeonFreeEnterRemainCount = value ? nGuildDungeonFreeEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenGuildDungeonFreeEnterRemainCount() { return nGuildDungeonFreeEnterRemainCountSpecified; }
    private void ResetnGuildDungeonFreeEnterRemainCount() { nGuildDungeonFreeEnterRemainCountSpecified = false; }

    private uint? _nGuildDungeonPayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nGuildDungeonPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGuildDungeonPayEnterRemainCount
    {
      get { return _nGuildDungeonPayEnterRemainCount ?? default(uint); }
      set { _nGuildDungeonPayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGuildDungeonPayEnterRemainCountSpecified
    {
      get { return _nGuildDungeonPayEnterRemainCount != null; }
      // Setting false here nulls the backing field. A later read of
      // nGuildDungeonPayEnterRemainCount then returns 0 and the field is no longer serialized.
      set { if (value == (_nGuildDungeonPayEnterRemainCount == null)) _nGuildDungeonPayEnterRemainCount = value ? nGuildDungeonPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenGuildDungeonPayEnterRemainCount() { return nGuildDungeonPayEnterRemainCountSpecified; }
    private void ResetnGuildDungeonPayEnterRemainCount() { nGuildDungeonPayEnterRemainCountSpecified = false; }
    /// <summary>
    /// Tag 12 is a nested message rather than a scalar, so presence is simply non-null and there is
    /// no Specified pair or ShouldSerialize method. The setter stores the reference as given, so
    /// caller and message point at the same instance.
    /// </summary>
    private landario.ChangeMoneyInfo _infoUseEnterPay = null;
    /// <summary>
    /// DataFormat.Default writes it as a length-prefixed embedded message. DefaultValue(null) marks
    /// null as the default, so a null reference is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"infoUseEnterPay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoUseEnterPay
    {
      get { return _infoUseEnterPay; }
      set { _infoUseEnterPay = value; }
    }
    /// <summary>
    /// Numbering resumes at 13 after the nested message, and tags 13 and 14 are this free/pay pair.
    /// </summary>
    private uint? _nIllusionDungeonFreeEnterRemainCount;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nIllusionDungeonFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nIllusionDungeonFreeEnterRemainCount
    {
      get { return _nIllusionDungeonFreeEnterRemainCount ?? default(uint); }
      set { _nIllusionDungeonFreeEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIllusionDungeonFreeEnterRemainCountSpecified
    {
      get { return _nIllusionDungeonFreeEnterRemainCount != null; }
      set { if (value == (_nIllusionDungeonFreeEnterRemainCount == null)) _nIllusionDungeonFreeEnterRemainCount = value ? nIllusionDungeonFreeEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenIllusionDungeonFreeEnterRemainCount() { return nIllusionDungeonFreeEnterRemainCountSpecified; }
    private void ResetnIllusionDungeonFreeEnterRemainCount() { nIllusionDungeonFreeEnterRemainCountSpecified = false; }

    private uint? _nIllusionDungeonPayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nIllusionDungeonPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nIllusionDungeonPayEnterRemainCount
    {
      get { return _nIllusionDungeonPayEnterRemainCount ?? default(uint); }
      set { _nIllusionDungeonPayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIllusionDungeonPayEnterRemainCountSpecified
    {
      get { return _nIllusionDungeonPayEnterRemainCount != null; }
      set { if (value == (_nIllusionDungeonPayEnterRemainCount == null)) _nIllusionDungeonPayEnterRemainCount = value ? nIllusionDungeonPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenIllusionDungeonPayEnterRemainCount() { return nIllusionDungeonPayEnterRemainCountSpecified; }
    private void ResetnIllusionDungeonPayEnterRemainCount() { nIllusionDungeonPayEnterRemainCountSpecified = false; }

    /// <summary>
    /// Tag 15 is a pay count. This class has no free counterpart for it; the only other colosseum
    /// field is the time at tag 3.
    /// </summary>
    private uint? _nColosseumPayEnterRemainCount;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nColosseumPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nColosseumPayEnterRemainCount
    {
      get { return _nColosseumPayEnterRemainCount ?? default(uint); }
      set { _nColosseumPayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nColosseumPayEnterRemainCountSpecified
    {
      get { return _nColosseumPayEnterRemainCount != null; }
      set { if (value == (_nColosseumPayEnterRemainCount == null)) _nColosseumPayEnterRemainCount = value ? nColosseumPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenColosseumPayEnterRemainCount() { return nColosseumPayEnterRemainCountSpecified; }
    private void ResetnColosseumPayEnterRemainCount() { nColosseumPayEnterRemainCountSpecified = false; }

    /// <summary>
    /// Tag 16, the free half of a pair whose pay half is declared next.
    /// </summary>
    private uint? _nBlizzardFieldFreeEnterRemainCount;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"nBlizzardFieldFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBlizzardFieldFreeEnterRemainCount
    {
      get { return _nBlizzardFieldFreeEnterRemainCount ?? default(uint); }
      set { _nBlizzardFieldFreeEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBlizzardFieldFreeEnterRemainCountSpecified
    {
      get { return _nBlizzardFieldFreeEnterRemainCount != null; }
      set { if (value == (_nBlizzardFieldFreeEnterRemainCount == null)) _nBlizzardFieldFreeEnterRemainCount = value ? nBlizzardFieldFreeEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenBlizzardFieldFreeEnterRemainCount() { return nBlizzardFieldFreeEnterRemainCountSpecified; }
    private void ResetnBlizzardFieldFreeEnterRemainCount() { nBlizzardFieldFreeEnterRemainCountSpecified = false; }

    private uint? _nBlizzardFieldPayEnterRemainCount;
    /// <summary>
    /// The wire tag is 27, not 17, and tags 17 to 26 are not declared in this class. Peers decode
    /// by this number, so it must stay 27 even though the property follows tag 16 in the source.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"nBlizzardFieldPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBlizzardFieldPayEnterRemainCount
    {
      // Absent reads as 0, as with the free half at tag 16.
      get { return _nBlizzardFieldPayEnterRemainCount ?? default(uint); }
      set { _nBlizzardFieldPayEnterRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBlizzardFieldPayEnterRemainCountSpecified
    {
      get { return _nBlizzardFieldPayEnterRemainCount != null; }
      set { if (value == (_nBlizzardFieldPayEnterRemainCount == null)) _nBlizzardFieldPayEnterRemainCount = value ? nBlizzardFieldPayEnterRemainCount : (uint?)null; }
    }
    private bool ShouldSerializenBlizzardFieldPayEnterRemainCount() { return nBlizzardFieldPayEnterRemainCountSpecified; }
    private void ResetnBlizzardFieldPayEnterRemainCount() { nBlizzardFieldPayEnterRemainCountSpecified = false; }

    /// <summary>
    /// Lazily created store for fields whose tags this class does not declare. protobuf-net fills
    /// it while decoding and writes its contents back out, so fields from a peer with a wider
    /// schema are not lost on a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IExtensible. With
    /// createIfMissing false it returns the current store, which may be null, instead of allocating
    /// one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries a single kickout reason whose enum type lives in the landario namespace.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiKickoutRoom")]
  public class NotiKickoutRoom : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until set or decoded, the same presence scheme as the counters in NotiTicketUpdate.
    /// </summary>
    private landario.KickoutType? _eKickoutType;
    /// <summary>
    /// With TwosComplement the enum is written as its underlying integer as a varint. Renumbering
    /// KickoutType members therefore changes what peers read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eKickoutType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.KickoutType eKickoutType
    {
      // The fallback when absent is Kick_RunOutofTime, so a message that arrives without this
      // field reads as that reason. Check eKickoutTypeSpecified to tell a sent value from the
      // fallback.
      get { return _eKickoutType ?? landario.KickoutType.Kick_RunOutofTime; }
      set { _eKickoutType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eKickoutTypeSpecified
    {
      get { return _eKickoutType != null; }
      // Going from unset to set stores the getter's fallback. Setting eKickoutTypeSpecified to
      // true on a fresh message therefore makes Kick_RunOutofTime an explicit, serialized value.
      set { if (value == (_eKickoutType == null)) _eKickoutType = value ? eKickoutType : (landario.KickoutType?)null; }
    }
    /// <summary>
    /// Named to match eKickoutType exactly so protobuf-net picks it up; it writes the field only
    /// while the backing value is non-null.
    /// </summary>
    private bool ShouldSerializeeKickoutType() { return eKickoutTypeSpecified; }
    private void ReseteKickoutType() { eKickoutTypeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying one cash amount as an optional unsigned field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCashPayment")]
  public class ReqCashPayment : global::ProtoBuf.IExtensible
  {
    private uint? _nCash;
    /// <summary>
    /// Tag 1, varint-encoded uint, so the amount ranges from 0 to 4294967295 and cannot be
    /// negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCash
    {
      // Reads 0 when absent. A request with no amount and one with an explicit 0 look the same
      // here, and only nCashSpecified tells them apart.
      get { return _nCash ?? default(uint); }
      set { _nCash = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCashSpecified
    {
      get { return _nCash != null; }
      // Setting false after an assignment removes the amount from the wire again. Setting true on
      // an unset request stores and sends an explicit 0.
      set { if (value == (_nCash == null)) _nCash = value ? nCash : (uint?)null; }
    }
    private bool ShouldSerializenCash() { return nCashSpecified; }
    private void ResetnCash() { nCashSpecified = false; }

    /// <summary>
    /// Same unknown-field store as in the other two classes; each message instance owns its own.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
