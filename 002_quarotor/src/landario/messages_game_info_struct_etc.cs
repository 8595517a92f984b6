/*
 * Defines three protobuf-net message contracts: a champion-bridge character snapshot, one
 * champion-bridge history entry, and a channel's user counts. Each property's attribute maps it to
 * a wire field number. Each scalar keeps a nullable backing field so "never set" differs from
 * zero. Its public property reads a default when unset, and the matching Specified property plus
 * the private ShouldSerialize/Reset pair expose and clear that state so unset fields are skipped
 * on write. Nested messages use null for absent, repeated fields use read-only lists that
 * deserialization fills, and each class keeps unknown wire fields in an extension object.
 */
namespace landario
{
  /// <summary>
  /// Character snapshot with ids, nickname, PVE and PVP stats, skills, team, rank, level, guild,
  /// costume, HP/MP, weapon data and buffs. The field numbers 1 to 16 are the wire identity: a
  /// property can be renamed freely, but changing a number breaks reading data written by peers
  /// that use the old one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChampionBridgeCharInfo")]
  public class ChampionBridgeCharInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net needs this parameterless constructor to create instances while deserializing;
    /// every scalar starts unset and both lists start empty.
    /// </summary>
    public ChampionBridgeCharInfo() {}
    /// <summary>
    /// Null means the field was absent on the wire or never assigned. Any assignment through nSuid,
    /// even of 0, makes it present and therefore written.
    /// </summary>
    private uint? _nSuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSuid
    {
      // An unset field reads as 0, so code that must tell a real 0 from a missing value has to
      // check nSuidSpecified instead.
      get { return _nSuid ?? default(uint); }
      set { _nSuid = value; }
    }
    /// <summary>
    /// Hidden from XmlSerializer and from property grids, so only the value property appears there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      set
      {
        // Acts only when the flag would actually change. Setting true on an unset field stores
        // this.nSuid, which reads 0 while the field is null, so the field becomes present with 0.
        // Setting false on a set field drops its value. Setting true when it already holds 7
        // leaves 7 untouched.
        if (value == (_nSuid == null))
          _nSuid = value ? this.nSuid : (uint?)null;
      }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find ShouldSerialize and Reset methods by name
    /// through reflection. Renaming these or the property stops unset fields from being skipped on
    /// write.
    /// </summary>
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    /// <summary>
    /// Clearing goes through the Specified setter, which nulls the backing field, so the next write
    /// omits field 1.
    /// </summary>
    private void ResetnSuid() { nSuidSpecified = false; }
    /// <summary>
    /// The only 64-bit id in this class; it follows the same null-means-unset rule as the 32-bit
    /// fields.
    /// </summary>
    private ulong? _nCuid;
    /// <summary>
    /// TwosComplement writes the plain varint, so small values take one byte and the full ulong
    /// range takes up to ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set
      {
        if (value == (_nCuid == null))
          _nCuid = value ? this.nCuid : (ulong?)null;
      }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }
    private uint? _nCharId;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCharId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set
      {
        if (value == (_nCharId == null))
          _nCharId = value ? this.nCharId : (uint?)null;
      }
    }
    private bool ShouldSerializenCharId() { return nCharIdSpecified; }
    private void ResetnCharId() { nCharIdSpecified = false; }
    /// <summary>
    /// Unset reads as empty text, so an empty nickname and a missing one look alike unless
    /// strNickSpecified is checked. Assigning null through the setter makes the field unset again.
    /// </summary>
    private string _strNick;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"strNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNick
    {
      get { return _strNick ?? ""; }
      set { _strNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNickSpecified
    {
      get { return _strNick != null; }
      set
      {
        if (value == (_strNick == null))
          _strNick = value ? this.strNick : (string)null;
      }
    }
    private bool ShouldSerializestrNick() { return strNickSpecified; }
    private void ResetstrNick() { strNickSpecified = false; }
    /// <summary>
    /// Nested message fields have no Specified flag. Null is the unset state, nothing is written
    /// for null, and readers must null-check before use.
    /// </summary>
    private CharStatInfo _infoStatPVE = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    private CharStatInfo _infoStatPVP = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    private uint? _nTeamId;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nTeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set
      {
        if (value == (_nTeamId == null))
          _nTeamId = value ? this.nTeamId : (uint?)null;
      }
    }
    private bool ShouldSerializenTeamId() { return nTeamIdSpecified; }
    private void ResetnTeamId() { nTeamIdSpecified = false; }
    private uint? _nChampionBridgeRankId;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nChampionBridgeRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set
      {
        if (value == (_nChampionBridgeRankId == null))
          _nChampionBridgeRankId = value ? this.nChampionBridgeRankId : (uint?)null;
      }
    }
    private bool ShouldSerializenChampionBridgeRankId() { return nChampionBridgeRankIdSpecified; }
    private void ResetnChampionBridgeRankId() { nChampionBridgeRankIdSpecified = false; }
    /// <summary>
    /// Repeated field: the list is created once and never replaced, so it is never null.
    /// Deserializing into an existing object appends to it rather than replacing it, and an empty
    /// list writes no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillInfo> _listSkill = new global::System.Collections.Generic.List<SkillInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"listSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillInfo> listSkill
    {
      get { return _listSkill; }
    }
  
    /// <summary>
    /// Same pattern as the other scalars: an unset level reads as 0.
    /// </summary>
    private uint? _nLv;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"nLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        if (value == (_nLv == null))
          _nLv = value ? this.nLv : (uint?)null;
      }
    }
    private bool ShouldSerializenLv() { return nLvSpecified; }
    private void ResetnLv() { nLvSpecified = false; }
    private GuildSmallInfo _infoGuildSmall = null;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"infoGuildSmall", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GuildSmallInfo infoGuildSmall
    {
      get { return _infoGuildSmall; }
      set { _infoGuildSmall = value; }
    }
    private uint? _nEquipCostume;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"nEquipCostume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set
      {
        if (value == (_nEquipCostume == null))
          _nEquipCostume = value ? this.nEquipCostume : (uint?)null;
      }
    }
    private bool ShouldSerializenEquipCostume() { return nEquipCostumeSpecified; }
    private void ResetnEquipCostume() { nEquipCostumeSpecified = false; }
    private HpMpInfo _infoHpMp = null;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HpMpInfo infoHpMp
    {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }
    private uint? _nWeaponEnchantCount;
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"nWeaponEnchantCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set
      {
        if (value == (_nWeaponEnchantCount == null))
          _nWeaponEnchantCount = value ? this.nWeaponEnchantCount : (uint?)null;
      }
    }
    private bool ShouldSerializenWeaponEnchantCount() { return nWeaponEnchantCountSpecified; }
    private void ResetnWeaponEnchantCount() { nWeaponEnchantCountSpecified = false; }
    private uint? _nWeaponId;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"nWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set
      {
        if (value == (_nWeaponId == null))
          _nWeaponId = value ? this.nWeaponId : (uint?)null;
      }
    }
    private bool ShouldSerializenWeaponId() { return nWeaponIdSpecified; }
    private void ResetnWeaponId() { nWeaponIdSpecified = false; }
    /// <summary>
    /// Same rules as listSkill. A reused object keeps old buffs unless the caller clears the list
    /// first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuffInfo> _listBuff = new global::System.Collections.Generic.List<BuffInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(16, Name=@"listBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffInfo> listBuff
    {
      get { return _listBuff; }
    }
  
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare, so they are written
    /// back out unchanged. The Extensible helper creates it only when createIfMissing is true, so
    /// it stays null until first needed.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry in a champion-bridge result history: opponent nickname (a string field despite its
  /// prefix), result type, ranking, ranking change and a seconds count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChampionBridgeHistoryInfo")]
  public class ChampionBridgeHistoryInfo : global::ProtoBuf.IExtensible
  {
    public ChampionBridgeHistoryInfo() {}
    /// <summary>
    /// Same string rule as strNick: unset reads as empty text, and assigning null clears the field.
    /// </summary>
    private string _nTargetNick;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nTargetNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nTargetNick
    {
      get { return _nTargetNick ?? ""; }
      set { _nTargetNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTargetNickSpecified
    {
      get { return _nTargetNick != null; }
      set
      {
        if (value == (_nTargetNick == null))
          _nTargetNick = value ? this.nTargetNick : (string)null;
      }
    }
    private bool ShouldSerializenTargetNick() { return nTargetNickSpecified; }
    private void ResetnTargetNick() { nTargetNickSpecified = false; }
    private ChampionBridgeResultType? _eType;
    /// <summary>
    /// The enum is written as a varint of its numeric value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChampionBridgeResultType eType
    {
      // Unset reads as Attack_Success, so a missing result and a real Attack_Success look the same
      // unless eTypeSpecified is checked.
      get { return _eType ?? ChampionBridgeResultType.Attack_Success; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      set
      {
        // Setting true on an unset field stores Attack_Success, the getter's fallback, and marks
        // the field present.
        if (value == (_eType == null))
          _eType = value ? this.eType : (ChampionBridgeResultType?)null;
      }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }
    private uint? _nRanking;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRanking
    {
      get { return _nRanking ?? default(uint); }
      set { _nRanking = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRankingSpecified
    {
      get { return _nRanking != null; }
      set
      {
        if (value == (_nRanking == null))
          _nRanking = value ? this.nRanking : (uint?)null;
      }
    }
    private bool ShouldSerializenRanking() { return nRankingSpecified; }
    private void ResetnRanking() { nRankingSpecified = false; }
    /// <summary>
    /// Signed, so it can hold negatives such as -3. TwosComplement sign-extends negatives to 64
    /// bits, so -3 takes ten bytes on the wire where a positive 3 takes one.
    /// </summary>
    private int? _nChangeRanking;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nChangeRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nChangeRanking
    {
      get { return _nChangeRanking ?? default(int); }
      set { _nChangeRanking = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChangeRankingSpecified
    {
      get { return _nChangeRanking != null; }
      set
      {
        if (value == (_nChangeRanking == null))
          _nChangeRanking = value ? this.nChangeRanking : (int?)null;
      }
    }
    private bool ShouldSerializenChangeRanking() { return nChangeRankingSpecified; }
    private void ResetnChangeRanking() { nChangeRankingSpecified = false; }
    /// <summary>
    /// A count of seconds kept as a uint; an unset value reads as 0 and is not written.
    /// </summary>
    private uint? _nAfterTimeSec;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nAfterTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAfterTimeSec
    {
      get { return _nAfterTimeSec ?? default(uint); }
      set { _nAfterTimeSec = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAfterTimeSecSpecified
    {
      get { return _nAfterTimeSec != null; }
      set
      {
        if (value == (_nAfterTimeSec == null))
          _nAfterTimeSec = value ? this.nAfterTimeSec : (uint?)null;
      }
    }
    private bool ShouldSerializenAfterTimeSec() { return nAfterTimeSecSpecified; }
    private void ResetnAfterTimeSec() { nAfterTimeSecSpecified = false; }
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one channel's id, capacity and current user count. The two counts are independent
  /// fields with no check between them. An unset one reads as 0, so a channel whose nMaxUser was
  /// never sent reports capacity 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChannelInfo")]
  public class ChannelInfo : global::ProtoBuf.IExtensible
  {
    public ChannelInfo() {}
    /// <summary>
    /// Unset reads as 0, so a channel whose real id is 0 is only told apart from a missing id by
    /// nChannelIdSpecified.
    /// </summary>
    private uint? _nChannelId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nChannelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChannelId
    {
      get { return _nChannelId ?? default(uint); }
      set { _nChannelId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChannelIdSpecified
    {
      get { return _nChannelId != null; }
      set
      {
        if (value == (_nChannelId == null))
          _nChannelId = value ? this.nChannelId : (uint?)null;
      }
    }
    private bool ShouldSerializenChannelId() { return nChannelIdSpecified; }
    private void ResetnChannelId() { nChannelIdSpecified = false; }
    private uint? _nMaxUser;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nMaxUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxUser
    {
      get { return _nMaxUser ?? default(uint); }
      set { _nMaxUser = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxUserSpecified
    {
      get { return _nMaxUser != null; }
      set
      {
        if (value == (_nMaxUser == null))
          _nMaxUser = value ? this.nMaxUser : (uint?)null;
      }
    }
    private bool ShouldSerializenMaxUser() { return nMaxUserSpecified; }
    private void ResetnMaxUser() { nMaxUserSpecified = false; }
    /// <summary>
    /// Writing the current count does not touch nMaxUser; each count is marked present only when
    /// set itself.
    /// </summary>
    private uint? _nCurrentUser;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCurrentUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurrentUser
    {
      get { return _nCurrentUser ?? default(uint); }
      set { _nCurrentUser = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentUserSpecified
    {
      get { return _nCurrentUser != null; }
      set
      {
        if (value == (_nCurrentUser == null))
          _nCurrentUser = value ? this.nCurrentUser : (uint?)null;
      }
    }
    private bool ShouldSerializenCurrentUser() { return nCurrentUserSpecified; }
    private void ResetnCurrentUser() { nCurrentUserSpecified = false; }
    /// <summary>
    /// Same unknown-field store as in the other two classes, created lazily by the Extensible
    /// helper.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
