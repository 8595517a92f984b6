/*
 * Four protobuf-net message contracts keep each field in a nullable backing store, so an unset
 * field can be told apart from one set to 0 or "". Each public property reads through to 0 or ""
 * when the field is unset, and any assignment marks the field present. The paired Specified
 * property reports and toggles presence. protobuf-net calls ShouldSerializeX before writing a
 * field and ResetX to clear it, so only present fields reach the wire. Each class also keeps a
 * separate IExtensible store for fields the contract does not map, and the classes share no state.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace landario
{
    /// <summary>
    /// Six optional fields with tags 1 to 6. The tag numbers, not the property names, decide the
    /// wire layout, so renumbering a member breaks reading of data already encoded.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"RankInfo")]
    public class RankInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each backing field is null while absent. Once set, it holds the value even when that
        /// value is 0 or "".
        /// </summary>
        private uint? _nRanking;
        private uint? _nCid;
        private string _strNickName;
        private ulong? _nExp;
        private uint? _nValue;
        private string _strGuildName;
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. It then holds
        /// any fields read from the wire that have no matching member here, so they survive a later
        /// write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Leaves every backing field null, so a new instance written out is an empty message until
        /// properties are assigned.
        /// </summary>
        public RankInfo() { }

        /// <summary>
        /// TwosComplement writes the uint as a plain varint rather than a zigzag one. For unsigned
        /// values the two encodings differ only in name, so small numbers stay short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRanking
        {
            // Reading an absent field gives 0, the same as a real 0. Check nRankingSpecified to
            // tell them apart.
            get { return _nRanking ?? default(uint); }
            // Assigning 0 still marks the field present, so it will be written even though it
            // reads the same as unset.
            set { _nRanking = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRankingSpecified
        {
            get { return _nRanking != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true while null stores this.nRanking, which is 0, so the field becomes present as 0.
            // Setting false while present stores null. Setting true while already present does
            // nothing, because true == false is false, so the value is kept.
            set { if (value == (_nRanking == null)) _nRanking = value ? this.nRanking : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net uses this name pattern to skip absent fields when writing. An assigned 0 is
        /// emitted, but an untouched field is not.
        /// </summary>
        private bool ShouldSerializenRanking() { return nRankingSpecified; }
        /// <summary>
        /// Clearing through the Specified setter returns the field to null, the same state as a new
        /// instance.
        /// </summary>
        private void ResetnRanking() { nRankingSpecified = false; }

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

        /// <summary>
        /// DataFormat.Default for a string means a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strNickName
        {
            // A null backing value reads as "". Unlike the numeric properties, assigning null here
            // clears presence instead of marking the field set.
            get { return _strNickName ?? ""; }
            set { _strNickName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNickNameSpecified
        {
            get { return _strNickName != null; }
            // Setting true while null stores this.strNickName, which is "", so the field becomes
            // present as an empty string and is written with zero length.
            set { if (value == (_strNickName == null)) _strNickName = value ? this.strNickName : (string)null; }
        }
        private bool ShouldSerializestrNickName() { return strNickNameSpecified; }
        private void ResetstrNickName() { strNickNameSpecified = false; }

        /// <summary>
        /// The only 64-bit field in these contracts. It holds values up to 18446744073709551615,
        /// and an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nExp
        {
            // `?? default(ulong)` yields 0 for an absent field, matching the uint properties.
            get { return _nExp ?? default(ulong); }
            set { _nExp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nExpSpecified
        {
            get { return _nExp != null; }
            set { if (value == (_nExp == null)) _nExp = value ? this.nExp : (ulong?)null; }
        }
        private bool ShouldSerializenExp() { return nExpSpecified; }
        private void ResetnExp() { nExpSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nValue
        {
            get { return _nValue ?? default(uint); }
            set { _nValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nValueSpecified
        {
            get { return _nValue != null; }
            set { if (value == (_nValue == null)) _nValue = value ? this.nValue : (uint?)null; }
        }
        private bool ShouldSerializenValue() { return nValueSpecified; }
        private void ResetnValue() { nValueSpecified = false; }

        /// <summary>
        /// Tag 6 follows the same nullable-string presence rules as strNickName at tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGuildName
        {
            // An unset guild name reads as "", as does one explicitly set to "". Only
            // strGuildNameSpecified separates the two.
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

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. It
        /// passes the field by ref so the library can create and store the extension object on
        /// first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Five optional uint fields with tags 1 to 5 and the same presence pattern. Any subset can be
    /// sent, and a reader sees 0 for those left out.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MyRankInfo")]
    public class MyRankInfo : global::ProtoBuf.IExtensible
    {
        private uint? _nRanking;
        private uint? _nTotalRanking;
        private uint? _nValue1;
        private uint? _nValue2;
        private uint? _nValue3;
        private global::ProtoBuf.IExtension extensionObject;
        public MyRankInfo() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Same state-change guard as the other Specified setters. Setting true while unset
            // yields a present 0, and setting false yields null.
            set { if (value == (_nRanking == null)) _nRanking = value ? this.nRanking : (uint?)null; }
        }
        private bool ShouldSerializenRanking() { return nRankingSpecified; }
        private void ResetnRanking() { nRankingSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nTotalRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTotalRanking
        {
            get { return _nTotalRanking ?? default(uint); }
            set { _nTotalRanking = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalRankingSpecified
        {
            get { return _nTotalRanking != null; }
            set { if (value == (_nTotalRanking == null)) _nTotalRanking = value ? this.nTotalRanking : (uint?)null; }
        }
        private bool ShouldSerializenTotalRanking() { return nTotalRankingSpecified; }
        private void ResetnTotalRanking() { nTotalRankingSpecified = false; }

        /// <summary>
        /// nValue1 to nValue3 are plain uint slots at tags 3 to 5. The code gives them no meaning
        /// beyond storage and presence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nValue1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nValue1
        {
            get { return _nValue1 ?? default(uint); }
            set { _nValue1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nValue1Specified
        {
            get { return _nValue1 != null; }
            // Setting true on an already present nValue1 leaves its current value untouched.
            set { if (value == (_nValue1 == null)) _nValue1 = value ? this.nValue1 : (uint?)null; }
        }
        private bool ShouldSerializenValue1() { return nValue1Specified; }
        private void ResetnValue1() { nValue1Specified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nValue2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nValue2
        {
            get { return _nValue2 ?? default(uint); }
            set { _nValue2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nValue2Specified
        {
            get { return _nValue2 != null; }
            set { if (value == (_nValue2 == null)) _nValue2 = value ? this.nValue2 : (uint?)null; }
        }
        private bool ShouldSerializenValue2() { return nValue2Specified; }
        private void ResetnValue2() { nValue2Specified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nValue3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nValue3
        {
            get { return _nValue3 ?? default(uint); }
            set { _nValue3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nValue3Specified
        {
            get { return _nValue3 != null; }
            // Setting false on nValue3 makes it absent, so it is dropped from the next write.
            set { if (value == (_nValue3 == null)) _nValue3 = value ? this.nValue3 : (uint?)null; }
        }
        private bool ShouldSerializenValue3() { return nValue3Specified; }
        private void ResetnValue3() { nValue3Specified = false; }

        /// <summary>
        /// Lazily creates the extension store for this contract, separate from the stores of the
        /// other classes.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A nickname at tag 1 followed by two uints. nRanking sits at tag 3 here but at tag 1 in
    /// RankInfo, so the two contracts cannot read each other's bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"BroadcastingRegionBossRewardInfo")]
    public class BroadcastingRegionBossRewardInfo : global::ProtoBuf.IExtensible
    {
        private string _strNickName;
        private uint? _nMonsterId;
        private uint? _nRanking;
        private global::ProtoBuf.IExtension extensionObject;
        public BroadcastingRegionBossRewardInfo() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strNickName
        {
            // An absent nickname reads as "", so a reader cannot tell it from a sent empty string
            // without strNickNameSpecified.
            get { return _strNickName ?? ""; }
            set { _strNickName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNickNameSpecified
        {
            get { return _strNickName != null; }
            // Assigning true while null records "" as present. Assigning false discards whatever
            // nickname was stored.
            set { if (value == (_strNickName == null)) _strNickName = value ? this.strNickName : (string)null; }
        }
        private bool ShouldSerializestrNickName() { return strNickNameSpecified; }
        private void ResetstrNickName() { strNickNameSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nMonsterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMonsterId
        {
            // An unset nMonsterId reads as 0. Callers that treat 0 as a real id must check
            // nMonsterIdSpecified.
            get { return _nMonsterId ?? default(uint); }
            set { _nMonsterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMonsterIdSpecified
        {
            get { return _nMonsterId != null; }
            set { if (value == (_nMonsterId == null)) _nMonsterId = value ? this.nMonsterId : (uint?)null; }
        }
        private bool ShouldSerializenMonsterId() { return nMonsterIdSpecified; }
        private void ResetnMonsterId() { nMonsterIdSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Same guarded toggle as the rest. A repeated true keeps the stored ranking.
            set { if (value == (_nRanking == null)) _nRanking = value ? this.nRanking : (uint?)null; }
        }
        private bool ShouldSerializenRanking() { return nRankingSpecified; }
        private void ResetnRanking() { nRankingSpecified = false; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three optional uint fields. The code only stores nGroup, nEndTimeSec and nNowTimeSec and
    /// does no arithmetic or comparison between them.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UseItemGroupDateInfo")]
    public class UseItemGroupDateInfo : global::ProtoBuf.IExtensible
    {
        private uint? _nGroup;
        private uint? _nEndTimeSec;
        private uint? _nNowTimeSec;
        private global::ProtoBuf.IExtension extensionObject;
        public UseItemGroupDateInfo() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGroup
        {
            // An absent nGroup reads as 0.
            get { return _nGroup ?? default(uint); }
            set { _nGroup = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGroupSpecified
        {
            get { return _nGroup != null; }
            set { if (value == (_nGroup == null)) _nGroup = value ? this.nGroup : (uint?)null; }
        }
        private bool ShouldSerializenGroup() { return nGroupSpecified; }
        private void ResetnGroup() { nGroupSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nEndTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEndTimeSec
        {
            // A uint caps the stored value at 4294967295, and an absent value reads as 0.
            get { return _nEndTimeSec ?? default(uint); }
            set { _nEndTimeSec = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEndTimeSecSpecified
        {
            get { return _nEndTimeSec != null; }
            // Setting true while unset stores a present 0.
            set { if (value == (_nEndTimeSec == null)) _nEndTimeSec = value ? this.nEndTimeSec : (uint?)null; }
        }
        private bool ShouldSerializenEndTimeSec() { return nEndTimeSecSpecified; }
        private void ResetnEndTimeSec() { nEndTimeSecSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nNowTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nNowTimeSec
        {
            // nNowTimeSec follows the same presence rules. An unset value and an explicit 0 both
            // read as 0 here.
            get { return _nNowTimeSec ?? default(uint); }
            set { _nNowTimeSec = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nNowTimeSecSpecified
        {
            get { return _nNowTimeSec != null; }
            // Setting false drops nNowTimeSec so ShouldSerializenNowTimeSec reports it absent and
            // it is not written.
            set { if (value == (_nNowTimeSec == null)) _nNowTimeSec = value ? this.nNowTimeSec : (uint?)null; }
        }
        private bool ShouldSerializenNowTimeSec() { return nNowTimeSecSpecified; }
        private void ResetnNowTimeSec() { nNowTimeSecSpecified = false; }

        /// <summary>
        /// The same lazy extension store as in the other contracts, keeping unmapped wire fields
        /// for this message.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
