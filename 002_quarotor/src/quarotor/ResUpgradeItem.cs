/*
 * Defines the reply to an item upgrade as a protobuf-net message. It carries the item's nIuid, the
 * upgrade item id, the enchant value, a holy flag, PVE and PVP stat blocks, HP/MP, a money change
 * and the current weight. Scalar fields keep presence in nullable backing fields and expose a
 * Specified flag plus a ShouldSerialize and Reset pair, so unset values are skipped on the wire.
 * Message fields use null for absent. Tags 1 to 9 are the wire contract with the peer: reordering
 * properties changes nothing, but renumbering does.
 */
using System;
using ProtoBuf;

namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name = @"ResUpgradeItem")]
    public class ResUpgradeItem : IExtensible
    {
    
    
        private ulong? _nIuid;
        /// <summary>
        /// Tag 1 uses ProtoMember while the other fields use ProtoMemberAttribute. Both name the
        /// same attribute class, so serialization is identical.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nIuid
        {
            get { return _nIuid ?? default(ulong); }
            set { _nIuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIuidSpecified
        {
            get { return _nIuid != null; }
            set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
        }
        private bool ShouldSerializenIuid() { return nIuidSpecified; }
        private void ResetnIuid() { nIuidSpecified = false; }

        /// <summary>
        /// An absent field reads 0, so use nUpgradeItemIdSpecified to tell absence from an id of 0.
        /// </summary>
        private uint? _nUpgradeItemId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nUpgradeItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpgradeItemId
        {
            get { return _nUpgradeItemId ?? default(uint); }
            set { _nUpgradeItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUpgradeItemIdSpecified
        {
            get { return _nUpgradeItemId != null; }
            set { if (value == (_nUpgradeItemId == null)) _nUpgradeItemId = value ? this.nUpgradeItemId : (uint?)null; }
        }
        private bool ShouldSerializenUpgradeItemId() { return nUpgradeItemIdSpecified; }
        private void ResetnUpgradeItemId() { nUpgradeItemIdSpecified = false; }

        private uint? _nEnchant;
        /// <summary>
        /// nEnchant is unsigned, so TwosComplement writes it as a plain varint, and values 0 to 127
        /// take one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nEnchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEnchant
        {
            get { return _nEnchant ?? default(uint); }
            set { _nEnchant = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEnchantSpecified
        {
            get { return _nEnchant != null; }
            set { if (value == (_nEnchant == null)) _nEnchant = value ? this.nEnchant : (uint?)null; }
        }
        private bool ShouldSerializenEnchant() { return nEnchantSpecified; }
        private void ResetnEnchant() { nEnchantSpecified = false; }

        private bool? _isHoly;
        /// <summary>
        /// The bool is sent only when set, so a receiver can tell an explicit false from an absent
        /// field through isHolySpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"isHoly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isHoly
        {
            get { return _isHoly ?? default(bool); }
            set { _isHoly = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isHolySpecified
        {
            get { return _isHoly != null; }
            set { if (value == (_isHoly == null)) _isHoly = value ? this.isHoly : (bool?)null; }
        }
        private bool ShouldSerializeisHoly() { return isHolySpecified; }
        private void ResetisHoly() { isHolySpecified = false; }

        /// <summary>
        /// Message-typed fields need no Specified flag: null means the field is omitted.
        /// DefaultValue(null) tells component-model tools that null is the default.
        /// </summary>
        private global::landario.CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }
        private global::landario.CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }
        private global::landario.HpMpInfo _infoHpMp = null;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }
        private global::landario.ChangeMoneyInfo _infoChangeMoney = null;
        /// <summary>
        /// A received message without this field leaves infoChangeMoney null, so readers should
        /// check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.ChangeMoneyInfo infoChangeMoney
        {
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }
        private int? _nCurrentWeight;
        /// <summary>
        /// nCurrentWeight is signed and uses TwosComplement, so a negative value such as -1 takes
        /// ten bytes on the wire, where ZigZag would take one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurrentWeight
        {
            get { return _nCurrentWeight ?? default(int); }
            set { _nCurrentWeight = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentWeightSpecified
        {
            get { return _nCurrentWeight != null; }
            // Follows the same toggle rule as the other Specified setters. Turning it on for an
            // unset weight stores 0, and turning it off clears any weight.
            set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
        }
        private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
        private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
        /// <summary>
        /// Holds unknown fields read from the wire, so re-serializing this object writes them back.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
