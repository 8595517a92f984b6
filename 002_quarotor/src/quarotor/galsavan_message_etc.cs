/*
 * Defines protobuf-net message contracts, most in request/response pairs plus one notification.
 * They carry tutorial completion results, event-relay info and rewards, block-list add and delete,
 * a first-pet registration, a personal-chat read marker and a dungeon free-ticket purchase. Each
 * class is a plain data holder with a public parameterless constructor so the serializer can
 * create it before filling members. Every scalar member uses one pattern: a nullable backing
 * field, a getter that falls back to a default when unset, and a Specified flag that the
 * ShouldSerialize method reads so only set fields are written. Nested types come from the landario
 * namespace and travel as embedded messages, and every class keeps an IExtension slot so unknown
 * fields survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace quarotor
{
  /// <summary>
  /// Result of a completed tutorial: the tutorial id, reward items, and changes to weight,
  /// experience, level, stats and HP/MP. The ProtoMember numbers 1 to 8 are the wire tags;
  /// renumbering or reusing one breaks exchange with any peer built from the old contract.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ResTutorialComplete")]
  public class ResTutorialComplete : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The parameterless constructor lets protobuf-net instantiate the message before it assigns
    /// members while reading.
    /// </summary>
    public ResTutorialComplete() {}
    
    /// <summary>
    /// Null means the field was absent on the wire or never set. The public property hides this
    /// behind 0, so use nTutorialIdSpecified to tell an absent id from an id of 0.
    /// </summary>
    private uint? _nTutorialId;
    /// <summary>
    /// TwosComplement on a uint writes a plain varint, so small values stay short: 5 takes one byte
    /// and 300 takes two, plus the tag byte.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"nTutorialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nTutorialId
    {
      // Reading an unset field never throws; it yields 0.
      get { return _nTutorialId ?? default(uint); }
      set { _nTutorialId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTutorialIdSpecified
    {
      get { return _nTutorialId != null; }
      // Acts only when the flag would change. Setting true on an unset field stores the getter's
      // current result, 0, so a zero is then written. Setting false clears the field to null.
      // Setting the value the flag already has does nothing, so true on an id of 7 keeps 7.
      set { if (value == (_nTutorialId==null)) _nTutorialId = value ? this.nTutorialId : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this by the ShouldSerialize-plus-member-name convention to decide whether
    /// to emit the member, so renaming it or the property breaks that link.
    /// </summary>
    private bool ShouldSerializenTutorialId() { return nTutorialIdSpecified; }
    /// <summary>
    /// This Reset method follows the ComponentModel companion convention; it returns the member to
    /// unset, not merely to 0.
    /// </summary>
    private void ResetnTutorialId() { nTutorialIdSpecified = false; }

    /// <summary>
    /// Created once and never replaced, so the list is never null and needs no Specified flag.
    /// Deserialization adds decoded items to this instance, and an empty list writes nothing.
    /// </summary>
    private readonly List<landario.IntergrationItemInfo> _listRewardItem = new List<landario.IntergrationItemInfo>();
    [ProtoMember(2, Name=@"listRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<landario.IntergrationItemInfo> listRewardItem
    {
      // There is no setter: callers fill or clear the returned list in place.
      get { return _listRewardItem; }
    }

    /// <summary>
    /// Uses the same nullable pattern as the tutorial id: a 0 from the getter can mean absent, so
    /// check nCurrentWeightSpecified.
    /// </summary>
    private uint? _nCurrentWeight;
    [ProtoMember(3, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(uint); }
      set { _nCurrentWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentWeightSpecified
    {
      get { return _nCurrentWeight != null; }
      set { if (value == (_nCurrentWeight==null)) _nCurrentWeight = value ? this.nCurrentWeight : (uint?)null; }
    }
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

    /// <summary>
    /// nAddExp and nAddLevel follow the same unset-to-0 pattern. A sender that wants 0 on the wire
    /// must still assign it or set the flag; otherwise the field is omitted.
    /// </summary>
    private uint? _nAddExp;
    [ProtoMember(4, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddExp
    {
      get { return _nAddExp ?? default(uint); }
      set { _nAddExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddExpSpecified
    {
      get { return _nAddExp != null; }
      set { if (value == (_nAddExp==null)) _nAddExp = value ? this.nAddExp : (uint?)null; }
    }
    private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
    private void ResetnAddExp() { nAddExpSpecified = false; }

    private uint? _nAddLevel;
    [ProtoMember(5, IsRequired = false, Name=@"nAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAddLevel
    {
      get { return _nAddLevel ?? default(uint); }
      set { _nAddLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddLevelSpecified
    {
      get { return _nAddLevel != null; }
      set { if (value == (_nAddLevel==null)) _nAddLevel = value ? this.nAddLevel : (uint?)null; }
    }
    private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
    private void ResetnAddLevel() { nAddLevelSpecified = false; }

    /// <summary>
    /// Reference members have no Specified flag: null means absent and is not written, and
    /// DefaultValue(null) states the same default to ComponentModel tools.
    /// </summary>
    private landario.CharStatInfo _infoStatPVE = null;
    [ProtoMember(6, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }

    /// <summary>
    /// Shares the CharStatInfo type with tag 6, so only the tag tells the two apart on the wire;
    /// swapping tags 6 and 7 would silently exchange their contents.
    /// </summary>
    private landario.CharStatInfo _infoStatPVP = null;
    [ProtoMember(7, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }

    /// <summary>
    /// Left null when the message carries no HP/MP block, so readers must null-check before use.
    /// </summary>
    private landario.HpMpInfo _infoHpMp = null;
    [ProtoMember(8, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.HpMpInfo infoHpMp
    {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare, so they can be written
    /// back out. The helper creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this off the public surface. The field is passed
    /// by ref so the helper can store a newly created instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Has no members, so it serializes to an empty payload unless extension data was captured.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ReqEventRelayInfo")]
  public class ReqEventRelayInfo : global::ProtoBuf.IExtensible
  {
    public ReqEventRelayInfo() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one embedded EventRelayInfo at tag 1. It is null when the field was absent, while a
  /// present but empty embedded message still reads as a non-null object.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ResEventRelayInfo")]
  public class ResEventRelayInfo : global::ProtoBuf.IExtensible
  {
    public ResEventRelayInfo() {}
    
    private landario.EventRelayInfo _infoEventRelay = null;
    [ProtoMember(1, IsRequired = false, Name=@"infoEventRelay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.EventRelayInfo infoEventRelay
    {
      get { return _infoEventRelay; }
      set { _infoEventRelay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  // [EventRelay]
  [global::System.Serializable, ProtoContract(Name=@"ReqEventRelayReward")]
  public class ReqEventRelayReward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Another memberless request; it writes nothing beyond any captured extension data.
    /// </summary>
    public ReqEventRelayReward() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ResEventRelayReward")]
  public class ResEventRelayReward : global::ProtoBuf.IExtensible
  {
    public ResEventRelayReward() {}
    
    /// <summary>
    /// Null after reading means tag 1 was not sent; callers must check before dereferencing.
    /// </summary>
    private landario.EventRelayInfo _infoNextEventRelay = null;
    [ProtoMember(1, IsRequired = false, Name=@"infoNextEventRelay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.EventRelayInfo infoNextEventRelay
    {
      get { return _infoNextEventRelay; }
      set { _infoNextEventRelay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Memberless request, like ReqEventRelayInfo.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ReqEventRelayAllReward")]
  public class ReqEventRelayAllReward : global::ProtoBuf.IExtensible
  {
    public ReqEventRelayAllReward() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two embedded messages at tags 1 and 2, each optional on its own, so either may be null after
  /// reading regardless of the other.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ResEventRelayAllReward")]
  public class ResEventRelayAllReward : global::ProtoBuf.IExtensible
  {
    public ResEventRelayAllReward() {}
    
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [ProtoMember(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    private landario.EventRelayInfo _infoNextEventRelay = null;
    [ProtoMember(2, IsRequired = false, Name=@"infoNextEventRelay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.EventRelayInfo infoNextEventRelay
    {
      get { return _infoNextEventRelay; }
      set { _infoNextEventRelay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // [차단]

  [global::System.Serializable, ProtoContract(Name=@"ReqBlockListAdd")]
  public class ReqBlockListAdd : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries one nickname at tag 1; protobuf strings are written as length-prefixed UTF-8.
    /// </summary>
    public ReqBlockListAdd() {}
    
    /// <summary>
    /// Null means unset. The getter maps that to an empty string, so check strNickNameSpecified to
    /// tell a missing name from an empty one.
    /// </summary>
    private string _strNickName;
    [ProtoMember(1, IsRequired = false, Name=@"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNickName
    {
      get { return _strNickName ?? ""; }
      set { _strNickName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickNameSpecified
    {
      get { return _strNickName != null; }
      // Setting the flag true on an unset name stores an empty string, which is then written as a
      // zero-length field. Setting it false clears the name back to null.
      set { if (value == (_strNickName==null)) _strNickName = value ? this.strNickName : (string)null; }
    }
    private bool ShouldSerializestrNickName() { return strNickNameSpecified; }
    private void ResetstrNickName() { strNickNameSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ResBlockListAdd")]
  public class ResBlockListAdd : global::ProtoBuf.IExtensible
  {
    public ResBlockListAdd() {}
    
    /// <summary>
    /// The member name starts with a capital letter, unlike most others here, and the contract Name
    /// string matches it; wire compatibility depends only on tag 1.
    /// </summary>
    private landario.BlockInfo _InfoBlock = null;
    [ProtoMember(1, IsRequired = false, Name=@"InfoBlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.BlockInfo InfoBlock
    {
      get { return _InfoBlock; }
      set { _InfoBlock = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ReqBlockListDelete")]
  public class ReqBlockListDelete : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same single-nickname shape as ReqBlockListAdd, with the same empty-string fallback and
    /// Specified handling.
    /// </summary>
    public ReqBlockListDelete() {}
    
    private string _strNickName;
    [ProtoMember(1, IsRequired = false, Name=@"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNickName
    {
      get { return _strNickName ?? ""; }
      set { _strNickName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickNameSpecified
    {
      get { return _strNickName != null; }
      set { if (value == (_strNickName==null)) _strNickName = value ? this.strNickName : (string)null; }
    }
    private bool ShouldSerializestrNickName() { return strNickNameSpecified; }
    private void ResetstrNickName() { strNickNameSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ResBlockListDelete")]
  public class ResBlockListDelete : global::ProtoBuf.IExtensible
  {
    public ResBlockListDelete() {}
    
    /// <summary>
    /// Same BlockInfo-at-tag-1 layout as ResBlockListAdd; null means the field was absent.
    /// </summary>
    private landario.BlockInfo _InfoBlock = null;
    [ProtoMember(1, IsRequired = false, Name=@"InfoBlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.BlockInfo InfoBlock
    {
      get { return _InfoBlock; }
      set { _InfoBlock = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  
  // [Help] 첫 펫 등록 업데이트
  // 지식의 탑 처음 입장시 등록 하지 않았을때 등록 시킴
  [global::System.Serializable, ProtoContract(Name=@"ReqFirstPetUpdate")]
  public class ReqFirstPetUpdate : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries one pet id at tag 1; a 0 from the getter may mean the field was never sent.
    /// </summary>
    public ReqFirstPetUpdate() {}
    
    private uint? _nPetId;
    [ProtoMember(1, IsRequired = false, Name=@"nPetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPetId
    {
      get { return _nPetId ?? default(uint); }
      set { _nPetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPetIdSpecified
    {
      get { return _nPetId != null; }
      set { if (value == (_nPetId==null)) _nPetId = value ? this.nPetId : (uint?)null; }
    }
    private bool ShouldSerializenPetId() { return nPetIdSpecified; }
    private void ResetnPetId() { nPetIdSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"NotiFirstPetUpdate")]
  public class NotiFirstPetUpdate : global::ProtoBuf.IExtensible
  {
    public NotiFirstPetUpdate() {}
    
    /// <summary>
    /// The pet id and nCuid are optional independently, so a reader may receive one without the
    /// other.
    /// </summary>
    private uint? _nPetId;
    [ProtoMember(1, IsRequired = false, Name=@"nPetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPetId
    {
      get { return _nPetId ?? default(uint); }
      set { _nPetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPetIdSpecified
    {
      get { return _nPetId != null; }
      set { if (value == (_nPetId==null)) _nPetId = value ? this.nPetId : (uint?)null; }
    }
    private bool ShouldSerializenPetId() { return nPetIdSpecified; }
    private void ResetnPetId() { nPetIdSpecified = false; }
    
    /// <summary>
    /// A ulong with TwosComplement is a varint of up to ten bytes; values below 128 take one.
    /// </summary>
    private ulong? _nCuid;
    [ProtoMember(2, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nCuid
    {
      get { return _nCuid ?? default(ulong); }
      set { _nCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCuidSpecified
    {
      get { return _nCuid != null; }
      // Setting the flag true on an unset nCuid stores 0 so it is written; setting it false clears
      // it to null.
      set { if (value == (_nCuid==null)) _nCuid = value ? this.nCuid : (ulong?)null; }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ReqPersonChatReadInfoUpdate")]
  public class ReqPersonChatReadInfoUpdate : global::ProtoBuf.IExtensible
  {
    public ReqPersonChatReadInfoUpdate() {}
    
    /// <summary>
    /// One optional 64-bit nSenderCuid at tag 1; an unset value reads as 0 and is not written.
    /// </summary>
    private ulong? _nSenderCuid;
    [ProtoMember(1, IsRequired = false, Name=@"nSenderCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nSenderCuid
    {
      get { return _nSenderCuid ?? default(ulong); }
      set { _nSenderCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSenderCuidSpecified
    {
      get { return _nSenderCuid != null; }
      set { if (value == (_nSenderCuid==null)) _nSenderCuid = value ? this.nSenderCuid : (ulong?)null; }
    }
    private bool ShouldSerializenSenderCuid() { return nSenderCuidSpecified; }
    private void ResetnSenderCuid() { nSenderCuidSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"ResPersonChatReadInfoUpdate")]
  public class ResPersonChatReadInfoUpdate : global::ProtoBuf.IExtensible
  {
    public ResPersonChatReadInfoUpdate() {}
    
    /// <summary>
    /// ReadChatInfo at tag 1, null when absent from the message.
    /// </summary>
    private landario.ReadChatInfo _infoReadChat = null;
    [ProtoMember(1, IsRequired = false, Name=@"infoReadChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ReadChatInfo infoReadChat
    {
      get { return _infoReadChat; }
      set { _infoReadChat = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  // [난이도별 던전 무료 입장권 구입] [ReqEnterDungeonFreeTicketBuy]
  [global::System.Serializable, ProtoContract(Name=@"ReqEnterDungeonFreeTicketBuy")]
  public class ReqEnterDungeonFreeTicketBuy : global::ProtoBuf.IExtensible
  {
    public ReqEnterDungeonFreeTicketBuy() {}
    
    /// <summary>
    /// The getter's fallback for an unset type is landario.TicketType.Abyss_Ticket. A missing eType
    /// and an explicit Abyss_Ticket therefore look the same through the getter, and only
    /// eTypeSpecified tells them apart.
    /// </summary>
    private landario.TicketType? _eType;
    /// <summary>
    /// The enum goes on the wire as an integer varint, so changing TicketType's numeric values
    /// changes what peers decode.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.TicketType eType
    {
      get { return _eType ?? landario.TicketType.Abyss_Ticket; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      // Setting true on an unset type stores Abyss_Ticket, the getter's fallback, so that value is
      // then sent.
      set { if (value == (_eType==null)) _eType = value ? this.eType : (landario.TicketType?)null; }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }
    
    /// <summary>
    /// An unset count reads as 0. A request with only eType set writes just that one field.
    /// </summary>
    private uint? _nBuyCount;
    [ProtoMember(2, IsRequired = false, Name=@"nBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuyCount
    {
      get { return _nBuyCount ?? default(uint); }
      set { _nBuyCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuyCountSpecified
    {
      get { return _nBuyCount != null; }
      set { if (value == (_nBuyCount==null)) _nBuyCount = value ? this.nBuyCount : (uint?)null; }
    }
    private bool ShouldSerializenBuyCount() { return nBuyCountSpecified; }
    private void ResetnBuyCount() { nBuyCountSpecified = false; }
    /// <summary>
    /// Each class has its own extension slot; unknown fields captured on one message are not shared
    /// with any other instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }



}
