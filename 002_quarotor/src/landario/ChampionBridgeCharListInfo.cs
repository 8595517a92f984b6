/*
 * Carries one character entry for a champion bridge list as a protobuf message: a 64-bit nCuid, a
 * 32-bit nCid, rank id and ranking, level, nickname, guild name, costume, weapon enchant count and
 * weapon id. Every field is optional and stored in a nullable member or a string reference, where
 * null marks it absent. Getters turn absence into 0 or an empty string, the Specified properties
 * read and toggle presence, and the ShouldSerialize and Reset methods let protobuf-net write only
 * present fields. Unknown fields from a decoded message are held in an extension object and
 * written back on re-encoding.
 */
using System;
using System.Xml.Serialization;

namespace landario
{
    /// <summary>
    /// Member numbers 1 through 10 are the binary wire identity of each property; changing one
    /// breaks decoding of existing data, while renaming the C# property alone does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChampionBridgeCharListInfo")]
    public class ChampionBridgeCharListInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A ulong with TwosComplement encodes as a plain varint, so any value up to 2^64-1 fits,
      /// taking one to ten bytes by magnitude.
      /// </summary>
      private ulong? _nCuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        // Only a change of presence has effect: setting true on an absent nCuid stores 0 and marks
        // it present, setting false on a present one drops the value, and other calls are ignored.
        set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
      }
      /// <summary>
      /// protobuf-net finds this by name and omits nCuid from the output when it returns false.
      /// </summary>
      private bool ShouldSerializenCuid() { return nCuidSpecified; }
      /// <summary>
      /// Nulls the backing field, so nCuid reads 0 and is left out of the next serialization.
      /// </summary>
      private void ResetnCuid() { nCuidSpecified = false; }

      private uint? _nCid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nCid
      {
        get { return _nCid ?? default(uint); }
        set { _nCid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCidSpecified
      {
        get { return _nCid != null; }
        set { if (value == (_nCid == null)) _nCid = value ? this.nCid : (uint?)null; }
      }
      private bool ShouldSerializenCid() { return nCidSpecified; }
      private void ResetnCid() { nCidSpecified = false; }

      private uint? _nRankId;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nRankId
      {
        get { return _nRankId ?? default(uint); }
        set { _nRankId = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nRankIdSpecified
      {
        get { return _nRankId != null; }
        set { if (value == (_nRankId == null)) _nRankId = value ? this.nRankId : (uint?)null; }
      }
      private bool ShouldSerializenRankId() { return nRankIdSpecified; }
      private void ResetnRankId() { nRankIdSpecified = false; }

      private uint? _nRanking;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        set { if (value == (_nRanking == null)) _nRanking = value ? this.nRanking : (uint?)null; }
      }
      private bool ShouldSerializenRanking() { return nRankingSpecified; }
      private void ResetnRanking() { nRankingSpecified = false; }

      private uint? _nLv;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        set { if (value == (_nLv == null)) _nLv = value ? this.nLv : (uint?)null; }
      }
      private bool ShouldSerializenLv() { return nLvSpecified; }
      private void ResetnLv() { nLvSpecified = false; }

      /// <summary>
      /// Unlike the numeric fields, the string needs no Nullable wrapper; the reference itself
      /// being null is what marks the nickname absent.
      /// </summary>
      private string _strNick;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"strNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string strNick
      {
        // Absent reads as an empty string, so callers never get null from strNick, yet an
        // explicitly empty nickname is still present and is serialized.
        get { return _strNick ?? ""; }
        // Assigning null here makes the field absent again, the same effect as setting
        // strNickSpecified to false.
        set { _strNick = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool strNickSpecified
      {
        get { return _strNick != null; }
        // Setting true on an absent nickname stores the getter's empty string, so the field
        // becomes present with zero length; setting false nulls it.
        set { if (value == (_strNick == null)) _strNick = value ? this.strNick : (string)null; }
      }
      private bool ShouldSerializestrNick() { return strNickSpecified; }
      private void ResetstrNick() { strNickSpecified = false; }

      /// <summary>
      /// Follows the same rules as strNick: null is absent, while an empty string is a present
      /// value that gets written.
      /// </summary>
      private string _strGuildName;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string strGuildName
      {
        get { return _strGuildName ?? ""; }
        set { _strGuildName = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool strGuildNameSpecified
      {
        get { return _strGuildName != null; }
        set { if (value == (_strGuildName == null)) _strGuildName = value ? this.strGuildName : (string)null; }
      }
      private bool ShouldSerializestrGuildName() { return strGuildNameSpecified; }
      private void ResetstrGuildName() { strGuildNameSpecified = false; }

      private uint? _nEquipCostume;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nEquipCostume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      /// Held as a uint, so a negative count cannot be stored; 0 set explicitly is written while an
      /// absent value is skipped, though both read as 0.
      /// </summary>
      private uint? _nWeaponEnchantCount;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"nWeaponEnchantCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

      private uint? _nWeaponId;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"nWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      /// Receives unknown field numbers during decoding, for example a field 11 from a newer
      /// sender, so re-serializing this object reproduces it.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// protobuf-net calls this through the interface; with createIfMissing false it may return
      /// null when nothing unknown has been read.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
