/*
 * Defines the protobuf-net message contracts for guild features: the notice board, guild history,
 * guild buffs (list, level-up, purchase), guild level-up, recruitment settings, and a store
 * purchase-count notice. Every class follows the same pattern. Each optional scalar sits in a
 * nullable backing field, and a getter returns a fallback when the field is null. A matching
 * Specified property and a ShouldSerialize method let the serializer write only fields that were
 * set. Repeated fields are read-only lists created with the object. Each class keeps an extension
 * object so that unknown fields survive a read-write round trip.
 */
namespace quarotor
{
    /// <summary>
    /// 通知公会留言板
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildNoticeBoard")]
  public class ResGuildNoticeBoard : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Null means the board type was never set or was not present on the wire. It differs from a
    /// value that was explicitly set to the fallback.
    /// </summary>
    private global::landario.GuildNoticeBoardType? _eBoardType;
    /// <summary>
    /// Created once with the message and never replaced, so listNoticeBoardInfo is never null. An
    /// empty list writes no entries for tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::landario.GuildNoticeBoardInfo> _listNoticeBoardInfo = new global::System.Collections.Generic.List<global::landario.GuildNoticeBoardInfo>();
    /// <summary>
    /// Tag 1 is written as a varint of the enum's numeric value. Changing the tag number or the
    /// format breaks compatibility with peers that use the same contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eBoardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.GuildNoticeBoardType eBoardType
    {
      // When unset, the getter reports GuildBoardType_Select. The getter alone cannot tell "unset"
      // from "explicitly Select", so callers that care must check eBoardTypeSpecified.
      get { return _eBoardType ?? landario.GuildNoticeBoardType.GuildBoardType_Select; }
      set { _eBoardType = value; }
    }
    /// <summary>
    /// Hidden from XmlSerializer and property grids because it is only a presence flag, not data.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eBoardTypeSpecified
    {
      get { return _eBoardType != null; }
      set 
      {
                bool bBo = value;
                // Changes the field only when the flag disagrees with the current state. Setting
                // true on an unset field stores the getter's fallback (GuildBoardType_Select), so
                // that value will then be written. Setting false on a set field discards the
                // stored value. Setting the flag to the state it already has does nothing.
                if (bBo == (_eBoardType == null))
                    _eBoardType = (value ? eBoardType : (global::landario.GuildNoticeBoardType?)null);
            }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and writes tag 1 only when it returns true, so an
    /// unset board type is left off the wire.
    /// </summary>
    private bool ShouldSerializeeBoardType() { return eBoardTypeSpecified; }
    /// <summary>
    /// Clearing through the Specified setter returns the field to null, so later reads give the
    /// fallback again.
    /// </summary>
    private void ReseteBoardType() { eBoardTypeSpecified = false; }

    /// <summary>
    /// Tag 2 is a repeated embedded message. On deserialization, entries are added to the existing
    /// list instead of replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"listNoticeBoardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.GuildNoticeBoardInfo> listNoticeBoardInfo
    {
      // There is no setter, so callers change contents through Add or Clear on the returned
      // instance, which is the same object on every call.
      get { return _listNoticeBoardInfo; }
    }
  
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare. It stays null until the
    /// extension helper needs to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The interface is implemented explicitly, so this is reachable only through IExtensible. When
    /// createIfMissing is false and nothing was stored, the result can be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会动态内容请求
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildHistory")]
  public class ReqGuildHistory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The request has no fields of its own; its serialized form carries only extension data, if
    /// any.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 通知公会动态内容
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildHistory")]
  public class ResGuildHistory : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Read-only and non-null, like the other repeated fields. Each GuildHistoryInfo read from tag
    /// 1 is added here in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.GuildHistoryInfo> _listHistoryInfo = new global::System.Collections.Generic.List<landario.GuildHistoryInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listHistoryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.GuildHistoryInfo> listHistoryInfo
    {
      // Returns the same list every time; reassigning it is not possible.
      get { return _listHistoryInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会增益效果请求
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildBuffList")]
  public class ReqGuildBuffList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A field-less request: sending it conveys only the message type, plus any stored extension
    /// data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 通知公会增益效果
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildBuffList")]
  public class ResGuildBuffList : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Tag 1 holds GuildBuffInfo entries and is filled by appending during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.GuildBuffInfo> _listGuildBuffLvInfo = new global::System.Collections.Generic.List<landario.GuildBuffInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listGuildBuffLvInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.GuildBuffInfo> listGuildBuffLvInfo
    {
      get { return _listGuildBuffLvInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会增益技能升级请求
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildBuffLvUp")]
  public class ReqGuildBuffLvUp : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Null until nBuffId is assigned or read from the wire. Only then does the id go out on tag 1.
    /// </summary>
    private uint? _nBuffId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuffId
    {
      // An unset id reads as 0, the same as an explicit 0, so presence must be checked with
      // nBuffIdSpecified.
      get { return _nBuffId ?? default(uint); }
      set { _nBuffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuffIdSpecified
    {
      get { return _nBuffId != null; }
      set 
      {
				bool bBo = value;
				// With the flag set true on an unset field, the id becomes 0 and is serialized.
				// Setting false on a stored id, for example 7, drops it to null.
				if (bBo == (_nBuffId == null))
					_nBuffId = (value ? nBuffId : (uint?)null);
			}
    }
    private bool ShouldSerializenBuffId() { return nBuffIdSpecified; }
    private void ResetnBuffId() { nBuffIdSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会增益技能升级返回
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildBuffLvUp")]
  public class ResGuildBuffLvUp : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Each of this reply's three fields (tags 1 to 3) is optional on its own. A reader can receive
    /// any combination, and every missing one reads as 0.
    /// </summary>
    private uint? _nBuffId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuffId
    {
      get { return _nBuffId ?? default(uint); }
      set { _nBuffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuffIdSpecified
    {
      get { return _nBuffId != null; }
      set 
      {
				bool bBo = value;
				// Same toggle rule as the other Specified setters: only a change of presence
				// touches the backing field.
				if (bBo == (_nBuffId == null))
					_nBuffId = (value ? nBuffId : (uint?)null);
			}
    }
    private bool ShouldSerializenBuffId() { return nBuffIdSpecified; }
    private void ResetnBuffId() { nBuffIdSpecified = false; }

    /// <summary>
    /// Tag 2. Unset and 0 are the same to readers of nBuffLv, but not to nBuffLvSpecified.
    /// </summary>
    private uint? _nBuffLv;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBuffLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuffLv
    {
      get { return _nBuffLv ?? default(uint); }
      set { _nBuffLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuffLvSpecified
    {
      get { return _nBuffLv != null; }
      set 
      {
				bool bBo = value;
				// Turning the flag on stores 0 if nothing was set. Turning it off forgets any
				// stored level.
				if (bBo == (_nBuffLv == null))
					_nBuffLv = (value ? nBuffLv : (uint?)null);
			}
    }
    private bool ShouldSerializenBuffLv() { return nBuffLvSpecified; }
    private void ResetnBuffLv() { nBuffLvSpecified = false; }

    /// <summary>
    /// Tag 3. It is written only when assigned or when nGuildGoldSpecified is set true.
    /// </summary>
    private uint? _nGuildGold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nGuildGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGuildGold
    {
      get { return _nGuildGold ?? default(uint); }
      set { _nGuildGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGuildGoldSpecified
    {
      get { return _nGuildGold != null; }
      set 
      {
				bool bBo = value;
				// The same presence toggle as above, applied to nGuildGold.
				if (bBo == (_nGuildGold == null))
					_nGuildGold = (value ? nGuildGold : (uint?)null);
			}
    }
    private bool ShouldSerializenGuildGold() { return nGuildGoldSpecified; }
    private void ResetnGuildGold() { nGuildGoldSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会增益技能购买请求
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildBuffBuy")]
  public class ReqGuildBuffBuy : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Tag 1 of the buy request. It follows the same nullable-with-0-fallback rule as the other
    /// ids.
    /// </summary>
    private uint? _nBuffId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuffId
    {
      get { return _nBuffId ?? default(uint); }
      set { _nBuffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuffIdSpecified
    {
      get { return _nBuffId != null; }
      set 
      {
				bool bBo = value;
				// Only a change of presence modifies _nBuffId.
				if (bBo == (_nBuffId == null))
					_nBuffId = (value ? nBuffId : (uint?)null);
			}
    }
    private bool ShouldSerializenBuffId() { return nBuffIdSpecified; }
    private void ResetnBuffId() { nBuffIdSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会增益技能购买返回
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildBuffBuy")]
  public class ResGuildBuffBuy : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The buy reply's first tag. Tags 2 to 4 follow, and each may be absent independently.
    /// </summary>
    private uint? _nBuffId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBuffId
    {
      get { return _nBuffId ?? default(uint); }
      set { _nBuffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuffIdSpecified
    {
      get { return _nBuffId != null; }
      set 
      {
				bool bBo = value;
				// Presence toggle for nBuffId. Making it unspecified discards the value.
				if (bBo == (_nBuffId == null))
					_nBuffId = (value ? nBuffId : (uint?)null);
			}
    }
    private bool ShouldSerializenBuffId() { return nBuffIdSpecified; }
    private void ResetnBuffId() { nBuffIdSpecified = false; }

    /// <summary>
    /// A reference-typed field, so presence is simply non-null and there is no Specified pair.
    /// DefaultValue(null) marks null as the default, so a null value is not written.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      // Returns null when tag 2 was absent, so callers must check for null before reading it.
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }

    /// <summary>
    /// Tag 3. When unset, the getter yields 0.
    /// </summary>
    private uint? _nGuildWeekScore;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nGuildWeekScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGuildWeekScore
    {
      get { return _nGuildWeekScore ?? default(uint); }
      set { _nGuildWeekScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGuildWeekScoreSpecified
    {
      get { return _nGuildWeekScore != null; }
      set 
      {
				bool bBo = value;
				// Presence toggle for the guild week score.
				if (bBo == (_nGuildWeekScore == null))
					_nGuildWeekScore = (value ? nGuildWeekScore : (uint?)null);
			}
    }
    private bool ShouldSerializenGuildWeekScore() { return nGuildWeekScoreSpecified; }
    private void ResetnGuildWeekScore() { nGuildWeekScoreSpecified = false; }

    /// <summary>
    /// Tag 4, independent of tag 3. Either score may be present without the other.
    /// </summary>
    private uint? _nMemberWeekScore;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nMemberWeekScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMemberWeekScore
    {
      get { return _nMemberWeekScore ?? default(uint); }
      set { _nMemberWeekScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMemberWeekScoreSpecified
    {
      get { return _nMemberWeekScore != null; }
      set 
      {
				bool bBo = value;
				// Presence toggle for the member week score.
				if (bBo == (_nMemberWeekScore == null))
					_nMemberWeekScore = (value ? nMemberWeekScore : (uint?)null);
			}
    }
    private bool ShouldSerializenMemberWeekScore() { return nMemberWeekScoreSpecified; }
    private void ResetnMemberWeekScore() { nMemberWeekScoreSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 购买次数的通知
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResStoreBuyCount")]
  public class ResStoreBuyCount : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Tag 1 of the purchase-count notice. It reads as 0 when absent.
    /// </summary>
    private uint? _nStoreId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStoreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set 
      {
				bool bBo = value;
				// Setting the flag true on an absent id stores 0 so that it gets serialized.
				if (bBo == (_nStoreId == null))
					_nStoreId = (value ? nStoreId : (uint?)null);
			}
    }
    private bool ShouldSerializenStoreId() { return nStoreIdSpecified; }
    private void ResetnStoreId() { nStoreIdSpecified = false; }

    /// <summary>
    /// Tag 2. It is paired with nStoreId only by being in the same message; nothing here checks
    /// that both are present.
    /// </summary>
    private uint? _nBuyCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set 
      {
				bool bBo = value;
				// Turning the flag off drops any stored count back to null.
				if (bBo == (_nBuyCount == null))
					_nBuyCount = (value ? nBuyCount : (uint?)null);
			}
    }
    private bool ShouldSerializenBuyCount() { return nBuyCountSpecified; }
    private void ResetnBuyCount() { nBuyCountSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会等级上升请求
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildLvUp")]
  public class ReqGuildLvUp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less request; only extension data, if any, goes into its payload.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 公会等级上升返回
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildLvUp")]
  public class ResGuildLvUp : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Tag 1. When unset, the level reads as 0, the same as an explicit 0.
    /// </summary>
    private uint? _nLv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLv
    {
      get { return _nLv ?? default(uint); }
      set { _nLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLvSpecified
    {
      get { return _nLv != null; }
      set 
      {
				bool bBo = value;
				// Presence toggle for nLv.
				if (bBo == (_nLv == null))
					_nLv = (value ? nLv : (uint?)null);
			}
    }
    private bool ShouldSerializenLv() { return nLvSpecified; }
    private void ResetnLv() { nLvSpecified = false; }

    /// <summary>
    /// Tag 2, independent of nLv. It is written only if assigned or flagged as specified.
    /// </summary>
    private uint? _nExp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nExp
    {
      get { return _nExp ?? default(uint); }
      set { _nExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExpSpecified
    {
      get { return _nExp != null; }
      set 
      {
				bool bBo = value;
				// Presence toggle for nExp.
				if (bBo == (_nExp == null))
					_nExp = (value ? nExp : (uint?)null);
			}
    }
    private bool ShouldSerializenExp() { return nExpSpecified; }
    private void ResetnExp() { nExpSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// 设置公会招募检查
    /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildJoinCheckUpdate")]
  public class ReqGuildJoinCheckUpdate : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Tag 1 of the recruitment settings request. It reads as 0 when absent.
    /// </summary>
    private uint? _nCheckLv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCheckLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCheckLv
    {
      get { return _nCheckLv ?? default(uint); }
      set { _nCheckLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCheckLvSpecified
    {
      get { return _nCheckLv != null; }
      set 
      {
				bool bBo = value;
				// Presence toggle for nCheckLv. Setting true on an unset value commits 0 to the
				// wire.
				if (bBo == (_nCheckLv == null))
					_nCheckLv = (value ? nCheckLv : (uint?)null);
			}
    }
    private bool ShouldSerializenCheckLv() { return nCheckLvSpecified; }
    private void ResetnCheckLv() { nCheckLvSpecified = false; }

    /// <summary>
    /// Tag 2 is sent as a varint of the enum value and is null until assigned.
    /// </summary>
    private global::landario.GuildAcceptCaseType? _eAcceptCase;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eAcceptCase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::landario.GuildAcceptCaseType eAcceptCase
    {
      // When unset, the getter reports Automatic. An explicit Automatic is distinguishable only
      // through eAcceptCaseSpecified.
      get { return _eAcceptCase ?? global::landario.GuildAcceptCaseType.Automatic; }
      set { _eAcceptCase = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eAcceptCaseSpecified
    {
      get { return _eAcceptCase != null; }
      set 
      {
				bool bBo = value;
				// Setting true on an unset field stores Automatic, so that value is then
				// serialized. Setting false clears any stored value.
				if (bBo == (_eAcceptCase == null))
					_eAcceptCase = (value ? eAcceptCase : (global::landario.GuildAcceptCaseType?)null);
			}
    }
    private bool ShouldSerializeeAcceptCase() { return eAcceptCaseSpecified; }
    private void ReseteAcceptCase() { eAcceptCaseSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
