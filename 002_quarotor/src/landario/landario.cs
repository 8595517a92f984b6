/*
 * Defines protobuf-net message contracts for character data: BaseCharInfo carries identity, stats,
 * equipment, buffs and other per-character fields, and StageCharInfo, RoomCharInfo and
 * DungeonCharInfo each wrap one BaseCharInfo at field 1. Each optional scalar in BaseCharInfo is
 * kept in a nullable backing field, so "never set" and "set to zero" stay distinct. A family of
 * Specified, ShouldSerialize and Reset members exposes that nullability to serializers and
 * designers. Nested message fields use plain references, where null means absent. Every class
 * keeps an extension object so fields this code does not declare can be carried along.
 */
namespace landario
{
  /// <summary>
  /// Wire field numbers run from 1 to 21 with no gaps or repeats, but declaration order does not
  /// follow them: strNick is tag 3 yet declared last, and listBuff is tag 10 declared among the
  /// fields. Only the tag numbers and types must stay stable for existing encoded data to keep
  /// parsing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseCharInfo")]
  public class BaseCharInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null here means the field was never set or was cleared, and it is then left out of the
    /// output. The public property hides this by returning 0.
    /// </summary>
    private uint? _nSuid;
    private uint? _nCharId;
    private PositionInfo _infoPosition = null;
    private CharStatInfo _infoStatPVE = null;
    private CharStatInfo _infoStatPVP = null;
    private uint? _nTeamId;
    private CharacterType? _eCharType;
    private uint? _nState;
    /// <summary>
    /// Readonly and created at construction, so the list is never null and callers add or remove
    /// buffs in place rather than replacing it. An empty list writes nothing for tag 10.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuffInfo> _listBuff = new global::System.Collections.Generic.List<BuffInfo>();

    /// <summary>
    /// Because there is no setter, the deserializer fills the existing list rather than assigning a
    /// new one. Parsing into an object that already holds buffs therefore adds to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"listBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffInfo> listBuff
    {
      get { return _listBuff; }
    }

    private uint? _nChampionBridgeRankId;
    private GuildSmallInfo _infoGuildSmall = null;
    private uint? _nEquipCostume;
    private HpMpInfo _infoHpMp = null;
    private uint? _nLevel;
    private uint? _nFirstPetId;
    private uint? _nWeaponEnchantCount;
    private uint? _nWeaponId;
    private ulong? _nCuid;
    private int? _nPvPTendencyLv;
    private ulong? _nPartyId;
    private string _strNick;
    /// <summary>
    /// The unsigned value is written as a plain varint. Small ids take fewer bytes, and 0 still
    /// takes one byte when specified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      // Returns 0 when unset, so a reader cannot tell "absent" from "zero" here and must check
      // nSuidSpecified.
      get { return _nSuid ?? default(uint); }
      set { _nSuid = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this flag out of XML output, and Browsable(false) hides it from property
    /// grids. Its value is derived entirely from whether the backing field is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      // Acts only when the flag would change. For example, with _nSuid null, setting true stores
      // this.nSuid, which is 0. With _nSuid at 7, setting true leaves 7 unchanged and setting
      // false makes it null. Every other Specified setter below follows this same pattern.
      set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
    }
    /// <summary>
    /// Found by its name pattern, not by direct calls, so it stays private. An explicitly assigned
    /// 0 returns true and is written.
    /// </summary>
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    /// <summary>
    /// Clearing through the flag sets the backing field to null, so the getter goes back to
    /// returning 0.
    /// </summary>
    private void ResetnSuid() { nSuidSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCharId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCharId
    {
      get { return _nCharId ?? default(uint); }
      set { _nCharId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCharIdSpecified
    {
      get { return _nCharId != null; }
      set { if (value == (_nCharId == null)) _nCharId = value ? this.nCharId : (uint?)null; }
    }
    private bool ShouldSerializenCharId() { return nCharIdSpecified; }
    private void ResetnCharId() { nCharIdSpecified = false; }

    /// <summary>
    /// Message-typed fields have no Specified flag, because the reference itself is the presence
    /// marker. Null is the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PositionInfo infoPosition
    {
      get { return _infoPosition; }
      set { _infoPosition = value; }
    }
    /// <summary>
    /// PVE and PVP stats share one type but use separate tags 5 and 6. Assigning the same instance
    /// to both makes both fields refer to one object in memory.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    /// <summary>
    /// Same nullable pattern as nSuid: unset reads as 0 and is skipped when serializing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nTeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nTeamId
    {
      get { return _nTeamId ?? default(uint); }
      set { _nTeamId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTeamIdSpecified
    {
      get { return _nTeamId != null; }
      set { if (value == (_nTeamId == null)) _nTeamId = value ? this.nTeamId : (uint?)null; }
    }
    private bool ShouldSerializenTeamId() { return nTeamIdSpecified; }
    private void ResetnTeamId() { nTeamIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"eCharType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CharacterType eCharType
    {
      // When unset, the getter returns CharacterType.Char_None instead of a numeric zero. The enum
      // is written under TwosComplement as its underlying integer.
      get { return _eCharType ?? CharacterType.Char_None; }
      set { _eCharType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eCharTypeSpecified
    {
      get { return _eCharType != null; }
      set { if (value == (_eCharType == null)) _eCharType = value ? this.eCharType : (CharacterType?)null; }
    }
    private bool ShouldSerializeeCharType() { return eCharTypeSpecified; }
    private void ReseteCharType() { eCharTypeSpecified = false; }

    /// <summary>
    /// nState is a raw uint. This code gives it no meaning beyond being written when specified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nState
    {
      get { return _nState ?? default(uint); }
      set { _nState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStateSpecified
    {
      get { return _nState != null; }
      set { if (value == (_nState == null)) _nState = value ? this.nState : (uint?)null; }
    }
    private bool ShouldSerializenState() { return nStateSpecified; }
    private void ResetnState() { nStateSpecified = false; }

    /// <summary>
    /// Tag 11 follows listBuff at tag 10, so the contract stays numbered densely even though the
    /// field sits apart from the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nChampionBridgeRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChampionBridgeRankId
    {
      get { return _nChampionBridgeRankId ?? default(uint); }
      set { _nChampionBridgeRankId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChampionBridgeRankIdSpecified
    {
      get { return _nChampionBridgeRankId != null; }
      set { if (value == (_nChampionBridgeRankId == null)) _nChampionBridgeRankId = value ? this.nChampionBridgeRankId : (uint?)null; }
    }
    private bool ShouldSerializenChampionBridgeRankId() { return nChampionBridgeRankIdSpecified; }
    private void ResetnChampionBridgeRankId() { nChampionBridgeRankIdSpecified = false; }

    /// <summary>
    /// Null means no guild information is sent for this character.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"infoGuildSmall", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GuildSmallInfo infoGuildSmall
    {
      get { return _infoGuildSmall; }
      set { _infoGuildSmall = value; }
    }
    /// <summary>
    /// Holds a numeric value that is written only when specified. As with the other ids, 0 set on
    /// purpose still differs from unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nEquipCostume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nEquipCostume
    {
      get { return _nEquipCostume ?? default(uint); }
      set { _nEquipCostume = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nEquipCostumeSpecified
    {
      get { return _nEquipCostume != null; }
      set { if (value == (_nEquipCostume == null)) _nEquipCostume = value ? this.nEquipCostume : (uint?)null; }
    }
    private bool ShouldSerializenEquipCostume() { return nEquipCostumeSpecified; }
    private void ResetnEquipCostume() { nEquipCostumeSpecified = false; }

    /// <summary>
    /// HP and MP travel as one nested message, so setting it to null drops both values together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HpMpInfo infoHpMp
    {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }
    /// <summary>
    /// Unset reads as level 0. A caller that must tell "unknown" from "level 0" needs
    /// nLevelSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nLevel
    {
      get { return _nLevel ?? default(uint); }
      set { _nLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLevelSpecified
    {
      get { return _nLevel != null; }
      set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (uint?)null; }
    }
    private bool ShouldSerializenLevel() { return nLevelSpecified; }
    private void ResetnLevel() { nLevelSpecified = false; }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"nFirstPetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nFirstPetId
    {
      get { return _nFirstPetId ?? default(uint); }
      set { _nFirstPetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nFirstPetIdSpecified
    {
      get { return _nFirstPetId != null; }
      set { if (value == (_nFirstPetId == null)) _nFirstPetId = value ? this.nFirstPetId : (uint?)null; }
    }
    private bool ShouldSerializenFirstPetId() { return nFirstPetIdSpecified; }
    private void ResetnFirstPetId() { nFirstPetIdSpecified = false; }

    /// <summary>
    /// A count kept next to nWeaponId at tag 18, though neither field checks the other. Either can
    /// be set, cleared or left at 0 on its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"nWeaponEnchantCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nWeaponEnchantCount
    {
      get { return _nWeaponEnchantCount ?? default(uint); }
      set { _nWeaponEnchantCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nWeaponEnchantCountSpecified
    {
      get { return _nWeaponEnchantCount != null; }
      set { if (value == (_nWeaponEnchantCount == null)) _nWeaponEnchantCount = value ? this.nWeaponEnchantCount : (uint?)null; }
    }
    private bool ShouldSerializenWeaponEnchantCount() { return nWeaponEnchantCountSpecified; }
    private void ResetnWeaponEnchantCount() { nWeaponEnchantCountSpecified = false; }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"nWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nWeaponId
    {
      get { return _nWeaponId ?? default(uint); }
      set { _nWeaponId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nWeaponIdSpecified
    {
      get { return _nWeaponId != null; }
      set { if (value == (_nWeaponId == null)) _nWeaponId = value ? this.nWeaponId : (uint?)null; }
    }
    private bool ShouldSerializenWeaponId() { return nWeaponIdSpecified; }
    private void ResetnWeaponId() { nWeaponIdSpecified = false; }

    /// <summary>
    /// A 64-bit unsigned field. Large values take up to ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }

    /// <summary>
    /// This is the only signed scalar. Under TwosComplement, a negative value such as -1 takes ten
    /// bytes on the wire, while positive values encode as for the unsigned fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"nPvPTendencyLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPvPTendencyLv
    {
      get { return _nPvPTendencyLv ?? default(int); }
      set { _nPvPTendencyLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPvPTendencyLvSpecified
    {
      get { return _nPvPTendencyLv != null; }
      set { if (value == (_nPvPTendencyLv == null)) _nPvPTendencyLv = value ? this.nPvPTendencyLv : (int?)null; }
    }
    private bool ShouldSerializenPvPTendencyLv() { return nPvPTendencyLvSpecified; }
    private void ResetnPvPTendencyLv() { nPvPTendencyLvSpecified = false; }

    /// <summary>
    /// This is a 64-bit id, like nCuid. When unset it reads as 0 and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nPartyId
    {
      get { return _nPartyId ?? default(ulong); }
      set { _nPartyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPartyIdSpecified
    {
      get { return _nPartyId != null; }
      set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
    }
    private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
    private void ResetnPartyId() { nPartyIdSpecified = false; }

    /// <summary>
    /// Tag 3 is a length-prefixed string. An empty string that was explicitly set is still written,
    /// with length 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNick
    {
      // Unset reads as "", so, as with the numbers, the getter alone cannot show whether a
      // nickname was supplied.
      get { return _strNick ?? ""; }
      set { _strNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickSpecified
    {
      get { return _strNick != null; }
      // Assigning null through strNick also clears the flag. Setting the flag true while unset
      // stores "" and makes an empty nickname count as present.
      set { if (value == (_strNick == null)) _strNick = value ? this.strNick : (string)null; }
    }
    private bool ShouldSerializestrNick() { return strNickSpecified; }
    private void ResetstrNick() { strNickSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare, so that they can be
    /// written out again. It stays null until something asks for it with createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it can only be reached through an
    /// IExtensible reference. The library helper creates the extension lazily and stores it back
    /// through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Its only content is a BaseCharInfo at tag 1, so its encoding is identical to RoomCharInfo and
  /// DungeonCharInfo. Which class a payload belongs to is decided by the reader's context, not by
  /// the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StageCharInfo")]
  public class StageCharInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means no character data. The wrapper adds no fields of its own, only its distinct
    /// contract name.
    /// </summary>
    private BaseCharInfo _infoBaseChar = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoBaseChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BaseCharInfo infoBaseChar
    {
      get { return _infoBaseChar; }
      set { _infoBaseChar = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This wrapper has the same shape as StageCharInfo: one optional BaseCharInfo at tag 1, plus its
  /// own extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RoomCharInfo")]
  public class RoomCharInfo : global::ProtoBuf.IExtensible
  {
    private BaseCharInfo _infoBaseChar = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoBaseChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BaseCharInfo infoBaseChar
    {
      get { return _infoBaseChar; }
      set { _infoBaseChar = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This is the third wrapper with an identical layout. Adding a field to any one of these classes
  /// changes only that class's contract, not the others.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DungeonCharInfo")]
  public class DungeonCharInfo : global::ProtoBuf.IExtensible
  {
    private BaseCharInfo _infoBaseChar = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoBaseChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BaseCharInfo infoBaseChar
    {
      get { return _infoBaseChar; }
      set { _infoBaseChar = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
