/*
 * Defines protobuf-net message contracts that a serializer turns to and from wire bytes; the
 * classes hold data and contain no game logic. Each optional scalar is kept in a nullable backing
 * field, so a field that was never set stays distinguishable from one set to zero or false. A
 * paired Specified flag and private ShouldSerialize/Reset methods expose that presence to the
 * serializer and component tooling. Lists are created once and only handed out, and nested
 * messages stay null until assigned. Each class also keeps an extension slot so that unknown field
 * numbers can ride along between deserialise and serialise.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using landario;
using ProtoBuf;

namespace quarotor
{
/// <summary>
/// The Name in ProtoContract is the contract name used in generated schemas; renaming the C# class
/// leaves the wire format unchanged, but changing any ProtoMember number breaks compatibility with
/// peers that already use it.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"NotiChangeScoreAbyss")]
  public class NotiChangeScoreAbyss : ProtoBuf.IExtensible
  {
    public NotiChangeScoreAbyss() {}
    
    /// <summary>
    /// Null means the field was absent on the wire or never assigned; any value, including 0, means
    /// present and will be written.
    /// </summary>
    private uint? _nTeamAScore;
    /// <summary>
    /// Field number 1 with TwosComplement writes the uint as a plain varint, so small scores take
    /// one or two bytes; the number, not the Name, identifies the field on the wire.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTeamAScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nTeamAScore
    {
      // Reading an unset field yields 0, so callers who must tell "absent" from "zero" need to
      // check nTeamAScoreSpecified rather than this value.
      get { return _nTeamAScore ?? default(uint); }
      set { _nTeamAScore = value; }
    }
    /// <summary>
    /// Hidden from XML serialization and from property grids so that it only reports presence and
    /// is not itself treated as data.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool nTeamAScoreSpecified
    {
      get { return this._nTeamAScore != null; }
      // The assignment runs only when the flag would actually change. Example: while the field is
      // null, setting true compares true == true and stores the getter's default, 0, so the field
      // becomes present with value 0. Setting false while it holds 7 compares false == false and
      // clears it to null. Setting true while it holds 7 compares true == false and leaves 7
      // unchanged.
      set { if (value == (this._nTeamAScore == null)) this._nTeamAScore = value ? this.nTeamAScore : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether to emit field 1, so an unset
    /// score is left out of the message entirely.
    /// </summary>
    private bool ShouldSerializenTeamAScore() { return nTeamAScoreSpecified; }
	/// <summary>
	/// Clears presence through the Specified setter, which nulls the backing field; tooling that
	/// resets properties by convention can reach it despite its being private.
	/// </summary>
	private void ResetnTeamAScore() { nTeamAScoreSpecified = false; }

    /// <summary>
    /// Same presence pattern as the team A score, stored under field number 2.
    /// </summary>
    private uint? _nTeamBScore;
    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nTeamBScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nTeamBScore
    {
      get { return _nTeamBScore ?? default(uint); }
      set { _nTeamBScore = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nTeamBScoreSpecified
    {
      get { return this._nTeamBScore != null; }
      set { if (value == (this._nTeamBScore == null)) this._nTeamBScore = value ? this.nTeamBScore : (uint?)null; }
    }
    private bool ShouldSerializenTeamBScore() { return nTeamBScoreSpecified; }
	private void ResetnTeamBScore() { nTeamBScoreSpecified = false; }

    private uint? _nUpperTeamId;
    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nUpperTeamId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nUpperTeamId
    {
      get { return _nUpperTeamId ?? default(uint); }
      set { _nUpperTeamId = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nUpperTeamIdSpecified
    {
      get { return this._nUpperTeamId != null; }
      set { if (value == (this._nUpperTeamId == null)) this._nUpperTeamId = value ? this.nUpperTeamId : (uint?)null; }
    }
    private bool ShouldSerializenUpperTeamId() { return nUpperTeamIdSpecified; }
	private void ResetnUpperTeamId() { nUpperTeamIdSpecified = false; }

    private uint? _nLastPangSuid;
    [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nLastPangSuid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nLastPangSuid
    {
      get { return _nLastPangSuid ?? default(uint); }
      set { _nLastPangSuid = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nLastPangSuidSpecified
    {
      get { return this._nLastPangSuid != null; }
      set { if (value == (this._nLastPangSuid == null)) this._nLastPangSuid = value ? this.nLastPangSuid : (uint?)null; }
    }
    private bool ShouldSerializenLastPangSuid() { return nLastPangSuidSpecified; }
	private void ResetnLastPangSuid() { nLastPangSuidSpecified = false; }

    private uint? _nAddAbyssPoint;
    [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nAddAbyssPoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddAbyssPoint
    {
      get { return _nAddAbyssPoint ?? default(uint); }
      set { _nAddAbyssPoint = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nAddAbyssPointSpecified
    {
      get { return this._nAddAbyssPoint != null; }
      set { if (value == (this._nAddAbyssPoint == null)) this._nAddAbyssPoint = value ? this.nAddAbyssPoint : (uint?)null; }
    }
    private bool ShouldSerializenAddAbyssPoint() { return nAddAbyssPointSpecified; }
	private void ResetnAddAbyssPoint() { nAddAbyssPointSpecified = false; }
    /// <summary>
    /// Stays null until something asks for extension storage with createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly so that it only appears through the IExtensible interface; the
    /// library helper takes the field by ref so that it can allocate the store lazily and assign it
    /// back to this instance.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Carries only a list, so a message with no monsters encodes as zero bytes.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"NotiMonsterSpawnAbyss")]
  public class NotiMonsterSpawnAbyss : ProtoBuf.IExtensible
  {
    public NotiMonsterSpawnAbyss() {}
    
    /// <summary>
    /// Readonly and created up front, so the property is never null; deserialization appends to
    /// this same list instead of replacing it, and merging two payloads into one instance
    /// concatenates their entries.
    /// </summary>
    private readonly List<NetMonsterInfo> _listMonster = new List<NetMonsterInfo>();
    /// <summary>
    /// There is no IsRequired or Specified pair here; an empty list writes nothing, and each
    /// element is written as a separate field 1 entry.
    /// </summary>
    [ProtoBuf.ProtoMember(1, Name=@"listMonster", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<NetMonsterInfo> listMonster
    {
      get { return _listMonster; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Field 1 and field 2 both use the MSec suffix, so both are read on the same millisecond scale.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"NotiStartAbyssBoss")]
  public class NotiStartAbyssBoss : ProtoBuf.IExtensible
  {
    public NotiStartAbyssBoss() {}
    
    /// <summary>
    /// A uint millisecond count wraps at 4,294,967,295, about 49.7 days, so any difference between
    /// the two times must be taken with that range in mind.
    /// </summary>
    private uint? _nCurrentServerTimeMSec;
    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nCurrentServerTimeMSec", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentServerTimeMSec
    {
      get { return _nCurrentServerTimeMSec ?? default(uint); }
      set { _nCurrentServerTimeMSec = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nCurrentServerTimeMSecSpecified
    {
      get { return this._nCurrentServerTimeMSec != null; }
      set { if (value == (this._nCurrentServerTimeMSec == null)) this._nCurrentServerTimeMSec = value ? this.nCurrentServerTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenCurrentServerTimeMSec() { return nCurrentServerTimeMSecSpecified; }
	private void ResetnCurrentServerTimeMSec() { nCurrentServerTimeMSecSpecified = false; }

    /// <summary>
    /// Same presence pattern as field 1; an absent value reads as 0 here too.
    /// </summary>
    private uint? _nEndBossTimeMSec;
    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nEndBossTimeMSec", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nEndBossTimeMSec
    {
      get { return _nEndBossTimeMSec ?? default(uint); }
      set { _nEndBossTimeMSec = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nEndBossTimeMSecSpecified
    {
      get { return this._nEndBossTimeMSec != null; }
      set { if (value == (this._nEndBossTimeMSec == null)) this._nEndBossTimeMSec = value ? this.nEndBossTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenEndBossTimeMSec() { return nEndBossTimeMSecSpecified; }
	private void ResetnEndBossTimeMSec() { nEndBossTimeMSecSpecified = false; }

    /// <summary>
    /// Reference-typed members need no Specified flag: null already means absent, and
    /// DefaultValue(null) marks null as the value that is not written.
    /// </summary>
    private NetMonsterInfo _infoBossMonster = null;
    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoBossMonster", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public NetMonsterInfo infoBossMonster
    {
      get { return _infoBossMonster; }
      set { _infoBossMonster = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Shares the time-field shape of NotiStartAbyssBoss, but field 3 is an auction item and field 4
/// adds a score.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"NotiStartAuctionAbyss")]
  public class NotiStartAuctionAbyss : ProtoBuf.IExtensible
  {
    public NotiStartAuctionAbyss() {}
    
    private uint? _nCurrentServerTimeMSec;
    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nCurrentServerTimeMSec", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentServerTimeMSec
    {
      get { return _nCurrentServerTimeMSec ?? default(uint); }
      set { _nCurrentServerTimeMSec = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nCurrentServerTimeMSecSpecified
    {
      get { return this._nCurrentServerTimeMSec != null; }
      set { if (value == (this._nCurrentServerTimeMSec == null)) this._nCurrentServerTimeMSec = value ? this.nCurrentServerTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenCurrentServerTimeMSec() { return nCurrentServerTimeMSecSpecified; }
	private void ResetnCurrentServerTimeMSec() { nCurrentServerTimeMSecSpecified = false; }

    private uint? _nEndAuctionTimeMSec;
    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nEndAuctionTimeMSec", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nEndAuctionTimeMSec
    {
      get { return _nEndAuctionTimeMSec ?? default(uint); }
      set { _nEndAuctionTimeMSec = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nEndAuctionTimeMSecSpecified
    {
      get { return this._nEndAuctionTimeMSec != null; }
      set { if (value == (this._nEndAuctionTimeMSec == null)) this._nEndAuctionTimeMSec = value ? this.nEndAuctionTimeMSec : (uint?)null; }
    }
    private bool ShouldSerializenEndAuctionTimeMSec() { return nEndAuctionTimeMSecSpecified; }
	private void ResetnEndAuctionTimeMSec() { nEndAuctionTimeMSecSpecified = false; }

    /// <summary>
    /// Null leaves field 3 off the wire; when it is set, the nested message is written as a
    /// length-prefixed block.
    /// </summary>
    private AuctionItemInfo _infoAuctionItem = null;
    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoAuctionItem", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public AuctionItemInfo infoAuctionItem
    {
      get { return _infoAuctionItem; }
      set { _infoAuctionItem = value; }
    }

    /// <summary>
    /// Numbered 4 after the nested item; presence works as for the other uint fields, so 0 is only
    /// written when it is explicitly assigned.
    /// </summary>
    private uint? _nEndScore;
    [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nEndScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nEndScore
    {
      get { return _nEndScore ?? default(uint); }
      set { _nEndScore = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nEndScoreSpecified
    {
      get { return this._nEndScore != null; }
      set { if (value == (this._nEndScore == null)) this._nEndScore = value ? this.nEndScore : (uint?)null; }
    }
    private bool ShouldSerializenEndScore() { return nEndScoreSpecified; }
	private void ResetnEndScore() { nEndScoreSpecified = false; }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Sent with a single optional field, so an instance with nothing set still serializes, to an empty
/// message.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqAuctionAbyss")]
  public class ReqAuctionAbyss : ProtoBuf.IExtensible
  {
    public ReqAuctionAbyss() {}
    
    /// <summary>
    /// Unset reads as 0; check nBiddingPriceSpecified before treating 0 as a real bid.
    /// </summary>
    private uint? _nBiddingPrice;
    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nBiddingPrice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nBiddingPrice
    {
      get { return _nBiddingPrice ?? default(uint); }
      set { _nBiddingPrice = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nBiddingPriceSpecified
    {
      get { return this._nBiddingPrice != null; }
      set { if (value == (this._nBiddingPrice == null)) this._nBiddingPrice = value ? this.nBiddingPrice : (uint?)null; }
    }
    private bool ShouldSerializenBiddingPrice() { return nBiddingPriceSpecified; }
	private void ResetnBiddingPrice() { nBiddingPriceSpecified = false; }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Has the same layout and field number as ReqAuctionAbyss, so the bytes of one decode as the
/// other; only the receiving code decides which type is read.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"ResAuctionAbyss")]
  public class ResAuctionAbyss : ProtoBuf.IExtensible
  {
    public ResAuctionAbyss() {}
    
    private uint? _nBiddingPrice;
    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nBiddingPrice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nBiddingPrice
    {
      get { return _nBiddingPrice ?? default(uint); }
      set { _nBiddingPrice = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nBiddingPriceSpecified
    {
      get { return this._nBiddingPrice != null; }
      set { if (value == (this._nBiddingPrice == null)) this._nBiddingPrice = value ? this.nBiddingPrice : (uint?)null; }
    }
    private bool ShouldSerializenBiddingPrice() { return nBiddingPriceSpecified; }
	private void ResetnBiddingPrice() { nBiddingPriceSpecified = false; }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Mixes three nested message fields with one scalar, so presence is checked by null for fields 1,
/// 2 and 4 but through nBidderSuidSpecified for field 3.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"NotiResultAuctionAbyss")]
  public class NotiResultAuctionAbyss : ProtoBuf.IExtensible
  {
    public NotiResultAuctionAbyss() {}
    
    /// <summary>
    /// Keeps the IntergrationItemInfo type name exactly as declared, since the member is bound to
    /// that type.
    /// </summary>
    private IntergrationItemInfo _infoBasicReward = null;
    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoBasicReward", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public IntergrationItemInfo infoBasicReward
    {
      get { return _infoBasicReward; }
      set { _infoBasicReward = value; }
    }

    private AuctionItemInfo _infoAuctionItem = null;
    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infoAuctionItem", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public AuctionItemInfo infoAuctionItem
    {
      get { return _infoAuctionItem; }
      set { _infoAuctionItem = value; }
    }

    /// <summary>
    /// Same presence pattern as the other uint fields; unset reads as 0.
    /// </summary>
    private uint? _nBidderSuid;
    [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nBidderSuid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public uint nBidderSuid
    {
      get { return _nBidderSuid ?? default(uint); }
      set { _nBidderSuid = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nBidderSuidSpecified
    {
      get { return this._nBidderSuid != null; }
      set { if (value == (this._nBidderSuid == null)) this._nBidderSuid = value ? this.nBidderSuid : (uint?)null; }
    }
    private bool ShouldSerializenBidderSuid() { return nBidderSuidSpecified; }
	private void ResetnBidderSuid() { nBidderSuidSpecified = false; }

    /// <summary>
    /// Null when the message carries no money change; field 4 is then left out of the encoding.
    /// </summary>
    private ChangeMoneyInfo _infoChangeMoney = null;
    [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"infoChangeMoney", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// Has no data members, so every instance encodes to zero bytes; only the chosen message type tells
/// the receiver what the request is.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqChampionBridgeTargetList")]
  public class ReqChampionBridgeTargetList : ProtoBuf.IExtensible
  {
    public ReqChampionBridgeTargetList() {}
    /// <summary>
    /// Still keeps an extension slot, so fields sent by a peer with a richer contract are kept
    /// rather than dropped.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// The reply to the empty request above; its whole payload is the list in field 1.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"ResChampionBridgeTargetList")]
  public class ResChampionBridgeTargetList : ProtoBuf.IExtensible
  {
    public ResChampionBridgeTargetList() {}
    
    /// <summary>
    /// Never null, like the monster list: a reply with no entries decodes to an empty list, not
    /// null.
    /// </summary>
    private readonly List<ChampionBridgeCharListInfo> _listBridgeChar = new List<ChampionBridgeCharListInfo>();
    [ProtoBuf.ProtoMember(1, Name=@"listBridgeChar", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<ChampionBridgeCharListInfo> listBridgeChar
    {
      get { return _listBridgeChar; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
/// <summary>
/// The target id is a ulong, wider than the uint ids in the other messages, and is still written as
/// a varint.
/// </summary>
[System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqChampionBridge")]
  public class ReqChampionBridge : ProtoBuf.IExtensible
  {
    public ReqChampionBridge() {}
    
    /// <summary>
    /// Unset reads as 0, so an id of 0 and a missing id look the same unless nTargetCuidSpecified
    /// is checked.
    /// </summary>
    private ulong? _nTargetCuid;
    [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nTargetCuid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public ulong nTargetCuid
    {
      get { return _nTargetCuid ?? default(ulong); }
      set { _nTargetCuid = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nTargetCuidSpecified
    {
      get { return this._nTargetCuid != null; }
      set { if (value == (this._nTargetCuid == null)) this._nTargetCuid = value ? this.nTargetCuid : (ulong?)null; }
    }
    private bool ShouldSerializenTargetCuid() { return nTargetCuidSpecified; }
	private void ResetnTargetCuid() { nTargetCuidSpecified = false; }

    /// <summary>
    /// A nullable bool gives three states: absent, false and true; only the last two are written.
    /// </summary>
    private bool? _isUseCost;
    [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isUseCost", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool isUseCost
    {
      // An absent flag reads as false, so code that must treat "not sent" differently from "sent
      // as false" has to check isUseCostSpecified.
      get { return _isUseCost ?? default(bool); }
      set { _isUseCost = value; }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool isUseCostSpecified
    {
      get { return this._isUseCost != null; }
      // Same toggle rule as the uint fields: setting true while null stores false as a present
      // value, and setting false clears it back to null.
      set { if (value == (this._isUseCost == null)) this._isUseCost = value ? this.isUseCost : (bool?)null; }
    }
    private bool ShouldSerializeisUseCost() { return isUseCostSpecified; }
	private void ResetisUseCost() { isUseCostSpecified = false; }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
