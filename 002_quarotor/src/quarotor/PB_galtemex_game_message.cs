/*
 * Defines protobuf-net message contracts for a dungeon ticket purchase result, a broadcast notice,
 * and several colosseum notifications and requests. protobuf-net reads and writes them by the
 * field numbers in each ProtoMember attribute. Every optional scalar or string field lives in a
 * nullable backing field, so "never set" and "set to the default" stay distinct. The public
 * property hides that by returning a fallback, while the matching Specified property exposes or
 * changes presence, and the private ShouldSerialize and Reset methods let serializers ask whether
 * to write the field. Each class also keeps an extension object through which protobuf-net can
 * hold fields it does not recognise.
 */
using System;
using System.CodeDom;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using landario;

namespace quarotor
{
  /// <summary>
  /// What must match the peer's schema is the contract Name and the ProtoMember numbers, not the C#
  /// member names. Renumbering a field makes old and new peers read it as a different or unknown
  /// field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEnterDungeonFreeTicketBuy")]
  public class ResEnterDungeonFreeTicketBuy : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when deserializing, so
    /// every field starts out unset.
    /// </summary>
    public ResEnterDungeonFreeTicketBuy() {}
    
    /// <summary>
    /// Null means the field was absent on the wire or never assigned. Any assigned value, including
    /// the fallback enum member, makes the field present.
    /// </summary>
    private landario.TicketType? _eType = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.TicketType eType
    {
      // An unset field reads as Abyss_Ticket, so a caller cannot tell from eType alone whether the
      // sender supplied it; eTypeSpecified answers that.
      get { return _eType ?? landario.TicketType.Abyss_Ticket; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      set 
      {
        // Acts only when the requested state differs from the current one. Setting true on an
        // unset field stores the current getter result (here Abyss_Ticket), so the fallback
        // becomes a real value that will be written. Setting false on a set field clears it to
        // null. Setting true on a set field, or false on an unset one, leaves it untouched.
        if (value == (_eType == null))
          _eType = value ? this.eType : (landario.TicketType?)null;
      }
    }
    /// <summary>
    /// Serializers look up this private method by name to decide whether to emit field 1, so only
    /// values that are explicitly present go on the wire.
    /// </summary>
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    /// <summary>
    /// Clears presence through the Specified setter, which turns a stored value back into null.
    /// </summary>
    private void ReseteType() { eTypeSpecified = false; }
    
    private uint? _nRemainFreeCount = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRemainFreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainFreeCount
    {
      // Example: a message received without field 2 reads 0 here, exactly like one whose sender
      // wrote 0. Only nRemainFreeCountSpecified separates the two cases.
      get { return _nRemainFreeCount ?? default(uint); }
      set { _nRemainFreeCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainFreeCountSpecified
    {
      get { return _nRemainFreeCount != null; }
      set 
      {
        if (value == (_nRemainFreeCount == null))
          _nRemainFreeCount = value ? this.nRemainFreeCount : (uint?)null;
      }
    }
    private bool ShouldSerializenRemainFreeCount() { return nRemainFreeCountSpecified; }
    private void ResetnRemainFreeCount() { nRemainFreeCountSpecified = false; }
    
    /// <summary>
    /// Same presence pattern as field 2. A value assigned through the setter is kept even when it
    /// is 0, and that 0 is then written.
    /// </summary>
    private uint? _nRemainPayCount = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRemainPayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainPayCount
    {
      get { return _nRemainPayCount ?? default(uint); }
      set { _nRemainPayCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainPayCountSpecified
    {
      get { return _nRemainPayCount != null; }
      set 
      {
        if (value == (_nRemainPayCount == null))
          _nRemainPayCount = value ? this.nRemainPayCount : (uint?)null;
      }
    }
    private bool ShouldSerializenRemainPayCount() { return nRemainPayCountSpecified; }
    private void ResetnRemainPayCount() { nRemainPayCountSpecified = false; }
    
    /// <summary>
    /// This nested message has no Specified companion, so presence is just non-null.
    /// DefaultValue(null) means a null reference is left out of the output.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      // Returns null when absent rather than an empty instance, so callers must check it before
      // reading its members.
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    /// <summary>
    /// Holds data for fields this contract does not declare, so such fields read from the wire can
    /// be written back out instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit interface implementation is reachable only through an IExtensible reference.
    /// With createIfMissing false, protobuf-net can probe without allocating; with true, the helper
    /// creates the extension and stores it in the field passed by ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Follows the same layout rules as the ticket result: fields 1 to 3, each optional, with unknown
  /// fields kept in this instance's own extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiBroadcastingItem")]
  public class NotiBroadcastingItem : global::ProtoBuf.IExtensible
  {
    public NotiBroadcastingItem() {}
    
    private landario.BroadcastingType? _eType = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.BroadcastingType eType
    {
      // An unset value falls back to Broadcasting_Item_Enchant. That member also becomes the
      // stored value if eTypeSpecified is set to true while the field is empty.
      get { return _eType ?? landario.BroadcastingType.Broadcasting_Item_Enchant; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      set 
      {
        if (value == (_eType == null))
          _eType = value ? this.eType : (landario.BroadcastingType?)null;
      }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }
    
    /// <summary>
    /// String fields also use null as the unset marker. An explicitly assigned empty string
    /// therefore counts as present and is serialized, while a never-set name is skipped.
    /// </summary>
    private string _strNickName = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNickName
    {
      // The getter never returns null, so callers may use the result without a null check even
      // when field 2 was absent.
      get { return _strNickName ?? ""; }
      set { _strNickName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickNameSpecified
    {
      get { return _strNickName != null; }
      set 
      {
        // Setting true on a null name stores the fallback and makes the field present. Assigning
        // null through strNickName has the same effect as setting this flag to false.
        if (value == (_strNickName == null))
          _strNickName = value ? this.strNickName : (string)null;
      }
    }
    private bool ShouldSerializestrNickName() { return strNickNameSpecified; }
    private void ResetstrNickName() { strNickNameSpecified = false; }
    
    /// <summary>
    /// Optional nested message; as with infoChangeMoney, absence is a null reference.
    /// </summary>
    private landario.IntergrationItemInfo _infoIntergrationItem = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoIntergrationItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.IntergrationItemInfo infoIntergrationItem
    {
      get { return _infoIntergrationItem; }
      set { _infoIntergrationItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries one signed score and two unsigned counts, each with its own presence flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiColosseumEnd")]
  public class NotiColosseumEnd : global::ProtoBuf.IExtensible
  {
    public NotiColosseumEnd() {}
    
    /// <summary>
    /// This signed field uses TwosComplement, so a negative score is written as a ten-byte varint
    /// rather than a zigzag one. Changing the DataFormat here changes how peers decode the value.
    /// </summary>
    private int? _nScore = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nScore
    {
      get { return _nScore ?? default(int); }
      set { _nScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nScoreSpecified
    {
      get { return _nScore != null; }
      set 
      {
        if (value == (_nScore == null))
          _nScore = value ? this.nScore : (int?)null;
      }
    }
    private bool ShouldSerializenScore() { return nScoreSpecified; }
    private void ResetnScore() { nScoreSpecified = false; }
    
    private uint? _nKillCount = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nKillCount
    {
      // Unsigned counts read as 0 both when the field is absent and when the sender wrote 0.
      get { return _nKillCount ?? default(uint); }
      set { _nKillCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKillCountSpecified
    {
      get { return _nKillCount != null; }
      set 
      {
        if (value == (_nKillCount == null))
          _nKillCount = value ? this.nKillCount : (uint?)null;
      }
    }
    private bool ShouldSerializenKillCount() { return nKillCountSpecified; }
    private void ResetnKillCount() { nKillCountSpecified = false; }
    
    private uint? _nDeadCount = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nDeadCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDeadCount
    {
      get { return _nDeadCount ?? default(uint); }
      set { _nDeadCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDeadCountSpecified
    {
      get { return _nDeadCount != null; }
      set 
      {
        if (value == (_nDeadCount == null))
          _nDeadCount = value ? this.nDeadCount : (uint?)null;
      }
    }
    private bool ShouldSerializenDeadCount() { return nDeadCountSpecified; }
    private void ResetnDeadCount() { nDeadCountSpecified = false; }
    /// <summary>
    /// Each message instance owns a separate extension object, so unknown fields read into one
    /// message are not visible from another.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single optional string. As with strNickName, an unset killer name reads as an empty string
  /// but stays out of the serialized output.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiColosseumDead")]
  public class NotiColosseumDead : global::ProtoBuf.IExtensible
  {
    public NotiColosseumDead() {}
    
    private string _strKillerName = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strKillerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strKillerName
    {
      get { return _strKillerName ?? ""; }
      set { _strKillerName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strKillerNameSpecified
    {
      get { return _strKillerName != null; }
      set 
      {
        if (value == (_strKillerName == null))
          _strKillerName = value ? this.strKillerName : (string)null;
      }
    }
    private bool ShouldSerializestrKillerName() { return strKillerNameSpecified; }
    private void ResetstrKillerName() { strKillerNameSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five independent optional unsigned fields. Nothing in this class ties the basic and bonus
  /// scores together or derives a total, so any sum is left to the reader.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiColosseumKill")]
  public class NotiColosseumKill : global::ProtoBuf.IExtensible
  {
    public NotiColosseumKill() {}
    
    /// <summary>
    /// When the field is absent the getter returns 0, so a 0 here cannot be told apart from a
    /// missing field without nKillerSuidSpecified.
    /// </summary>
    private uint? _nKillerSuid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKillerSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nKillerSuid
    {
      get { return _nKillerSuid ?? default(uint); }
      set { _nKillerSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKillerSuidSpecified
    {
      get { return _nKillerSuid != null; }
      set 
      {
        if (value == (_nKillerSuid == null))
          _nKillerSuid = value ? this.nKillerSuid : (uint?)null;
      }
    }
    private bool ShouldSerializenKillerSuid() { return nKillerSuidSpecified; }
    private void ResetnKillerSuid() { nKillerSuidSpecified = false; }
    
    private uint? _nDeadSuid = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nDeadSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDeadSuid
    {
      get { return _nDeadSuid ?? default(uint); }
      set { _nDeadSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDeadSuidSpecified
    {
      get { return _nDeadSuid != null; }
      set 
      {
        if (value == (_nDeadSuid == null))
          _nDeadSuid = value ? this.nDeadSuid : (uint?)null;
      }
    }
    private bool ShouldSerializenDeadSuid() { return nDeadSuidSpecified; }
    private void ResetnDeadSuid() { nDeadSuidSpecified = false; }
    
    /// <summary>
    /// Same pattern as the two preceding fields: toggling Specified to true on an empty instance
    /// writes an explicit 0 for field 3.
    /// </summary>
    private uint? _nContinuityKillCount = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nContinuityKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nContinuityKillCount
    {
      get { return _nContinuityKillCount ?? default(uint); }
      set { _nContinuityKillCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nContinuityKillCountSpecified
    {
      get { return _nContinuityKillCount != null; }
      set 
      {
        if (value == (_nContinuityKillCount == null))
          _nContinuityKillCount = value ? this.nContinuityKillCount : (uint?)null;
      }
    }
    private bool ShouldSerializenContinuityKillCount() { return nContinuityKillCountSpecified; }
    private void ResetnContinuityKillCount() { nContinuityKillCountSpecified = false; }
    
    private uint? _nBasicsScore = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nBasicsScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBasicsScore
    {
      get { return _nBasicsScore ?? default(uint); }
      set { _nBasicsScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBasicsScoreSpecified
    {
      get { return _nBasicsScore != null; }
      set 
      {
        if (value == (_nBasicsScore == null))
          _nBasicsScore = value ? this.nBasicsScore : (uint?)null;
      }
    }
    private bool ShouldSerializenBasicsScore() { return nBasicsScoreSpecified; }
    private void ResetnBasicsScore() { nBasicsScoreSpecified = false; }
    
    /// <summary>
    /// Like field 4, the bonus reads 0 when absent. A receiver adding nBasicsScore 10 and
    /// nBonusScore gets 10 whether the sender wrote 0 or omitted field 5.
    /// </summary>
    private uint? _nBonusScore = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nBonusScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nBonusScore
    {
      get { return _nBonusScore ?? default(uint); }
      set { _nBonusScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBonusScoreSpecified
    {
      get { return _nBonusScore != null; }
      set 
      {
        if (value == (_nBonusScore == null))
          _nBonusScore = value ? this.nBonusScore : (uint?)null;
      }
    }
    private bool ShouldSerializenBonusScore() { return nBonusScoreSpecified; }
    private void ResetnBonusScore() { nBonusScoreSpecified = false; }
    /// <summary>
    /// Extension storage is kept per instance and created only on request, so a message with no
    /// unknown fields carries none.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds only a repeated field, so an empty list and a list that was never filled serialize the
  /// same way, with no bytes for field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiMonsterSpawnColosseum")]
  public class NotiMonsterSpawnColosseum : global::ProtoBuf.IExtensible
  {
    public NotiMonsterSpawnColosseum() {}
    
    /// <summary>
    /// Readonly and created up front, so listMonster is never null and the list object cannot be
    /// swapped. protobuf-net adds decoded items into this existing instance, so deserializing into
    /// a message that already holds items appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.NetMonsterInfo> _listMonster = new global::System.Collections.Generic.List<landario.NetMonsterInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.NetMonsterInfo> listMonster
    {
      // There is no setter, so callers fill or clear the returned list in place.
      get { return _listMonster; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single optional unsigned value; through nRemainRespawnTime, absence and an explicit 0 look
  /// the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiMonsterColosseumNextSpawnTime")]
  public class NotiMonsterColosseumNextSpawnTime : global::ProtoBuf.IExtensible
  {
    public NotiMonsterColosseumNextSpawnTime() {}
    
    private uint? _nRemainRespawnTime = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRemainRespawnTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRemainRespawnTime
    {
      get { return _nRemainRespawnTime ?? default(uint); }
      set { _nRemainRespawnTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainRespawnTimeSpecified
    {
      get { return _nRemainRespawnTime != null; }
      set 
      {
        // Setting Specified to true on a fresh message stores 0, so field 1 is then emitted as
        // present.
        if (value == (_nRemainRespawnTime == null))
          _nRemainRespawnTime = value ? this.nRemainRespawnTime : (uint?)null;
      }
    }
    private bool ShouldSerializenRemainRespawnTime() { return nRemainRespawnTimeSpecified; }
    private void ResetnRemainRespawnTime() { nRemainRespawnTimeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field 1 has the same name and type as in NotiColosseumKill, but field 2 here is a signed score
  /// change rather than a second id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiMonsterKillColosseum")]
  public class NotiMonsterKillColosseum : global::ProtoBuf.IExtensible
  {
    public NotiMonsterKillColosseum() {}
    
    private uint? _nKillerSuid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKillerSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nKillerSuid
    {
      get { return _nKillerSuid ?? default(uint); }
      set { _nKillerSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nKillerSuidSpecified
    {
      get { return _nKillerSuid != null; }
      set 
      {
        if (value == (_nKillerSuid == null))
          _nKillerSuid = value ? this.nKillerSuid : (uint?)null;
      }
    }
    private bool ShouldSerializenKillerSuid() { return nKillerSuidSpecified; }
    private void ResetnKillerSuid() { nKillerSuidSpecified = false; }
    
    /// <summary>
    /// Signed, unlike the unsigned scores in NotiColosseumKill, so a negative change can be
    /// carried; like nScore, a negative value takes ten bytes as a TwosComplement varint.
    /// </summary>
    private int? _nAddScore = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAddScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAddScore
    {
      get { return _nAddScore ?? default(int); }
      set { _nAddScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAddScoreSpecified
    {
      get { return _nAddScore != null; }
      set 
      {
        if (value == (_nAddScore == null))
          _nAddScore = value ? this.nAddScore : (int?)null;
      }
    }
    private bool ShouldSerializenAddScore() { return nAddScoreSpecified; }
    private void ResetnAddScore() { nAddScoreSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields, so without extension data it serializes to zero bytes. Only the extension
  /// object can carry content.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRewardColosseum")]
  public class ReqRewardColosseum : global::ProtoBuf.IExtensible
  {
    public ReqRewardColosseum() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
