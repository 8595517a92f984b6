/*
 * Defines a protobuf-net message holding one character's data: an id, nested level, stat, money,
 * HP/MP, position and guild messages, a buff list, and several numeric ids, counters and PvP
 * values. Each optional scalar sits in a nullable backing field, so an absent field differs from a
 * zero one. The public property hides that difference by returning zero, and a companion Specified
 * property reports whether the field is present. When writing, protobuf-net consults the
 * ShouldSerialize methods, and the field numbers 1 to 16 fix the wire layout. Fields the type does
 * not declare are kept in an extension object.
 */
namespace landario {

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyCharInfo")]
    public class MyCharInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means the field was never set or was read from a message that lacked it, and it is
        /// then left out when writing.
        /// </summary>
        private uint? _nMySuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nMySuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMySuid {
            // Reading an unset field gives 0, so callers that must tell "absent" from "zero" have
            // to check nMySuidSpecified instead.
            get { return _nMySuid ?? default(uint); }
            set { _nMySuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMySuidSpecified {
            get { return _nMySuid != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores the getter's result, which is 0, so the field becomes present
            // with value 0. Setting false on a set field nulls it and drops the value. Setting
            // true on a field that already holds 7 leaves the 7 unchanged.
            set { if (value == (_nMySuid == null)) _nMySuid = value ? this.nMySuid : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and skips field 1 on output when it
        /// returns false.
        /// </summary>
        private bool ShouldSerializenMySuid() { return nMySuidSpecified; }
        /// <summary>
        /// Found by name in the same way, and clears presence by going through the Specified
        /// setter.
        /// </summary>
        private void ResetnMySuid() { nMySuidSpecified = false; }
        /// <summary>
        /// Nested messages use null for absent rather than a nullable flag. DefaultValue(null)
        /// marks null as the default, so a null reference writes nothing for field 2.
        /// </summary>
        private CharLvInfo _infoLevel = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"infoLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CharLvInfo))]
        public CharLvInfo infoLevel {
            get { return _infoLevel; }
            set { _infoLevel = value; }
        }

        private CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CharStatInfo))]
        public CharStatInfo infoStatPVE {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }

        private CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CharStatInfo))]
        public CharStatInfo infoStatPVP {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }

        private MoneyInfo _infoMoney = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"infoMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MoneyInfo))]
        public MoneyInfo infoMoney {
            get { return _infoMoney; }
            set { _infoMoney = value; }
        }

        private HpMpInfo _infoHpMp = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(HpMpInfo))]
        public HpMpInfo infoHpMp {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }

        private PositionInfo _infoPosition = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"infoPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PositionInfo))]
        public PositionInfo infoPosition {
            get { return _infoPosition; }
            set { _infoPosition = value; }
        }

        /// <summary>
        /// The list is readonly and is created up front, so it is never null. On read, protobuf-net
        /// adds the decoded items to this instance, and an empty list puts nothing on the wire for
        /// field 8.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuffInfo> _listMyBuff = new global::System.Collections.Generic.List<BuffInfo>();
        [global::ProtoBuf.ProtoMember(8, Name = @"listMyBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuffInfo> listMyBuff {
            get { return _listMyBuff; }
        }

        private GuildSmallInfo _infoGuildSmall = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"infoGuildSmall", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildSmallInfo))]
        public GuildSmallInfo infoGuildSmall {
            get { return _infoGuildSmall; }
            set { _infoGuildSmall = value; }
        }

        /// <summary>
        /// Uses the same nullable presence pattern as field 1, so nEquipCostumeSpecified is the way
        /// to tell an unset value from 0.
        /// </summary>
        private uint? _nEquipCostume;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"nEquipCostume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEquipCostume {
            get { return _nEquipCostume ?? default(uint); }
            set { _nEquipCostume = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEquipCostumeSpecified {
            get { return _nEquipCostume != null; }
            set { if (value == (_nEquipCostume == null)) _nEquipCostume = value ? this.nEquipCostume : (uint?)null; }
        }
        private bool ShouldSerializenEquipCostume() { return nEquipCostumeSpecified; }
        private void ResetnEquipCostume() { nEquipCostumeSpecified = false; }

        private uint? _nFirstPetId;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"nFirstPetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nFirstPetId {
            get { return _nFirstPetId ?? default(uint); }
            set { _nFirstPetId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFirstPetIdSpecified {
            get { return _nFirstPetId != null; }
            set { if (value == (_nFirstPetId == null)) _nFirstPetId = value ? this.nFirstPetId : (uint?)null; }
        }
        private bool ShouldSerializenFirstPetId() { return nFirstPetIdSpecified; }
        private void ResetnFirstPetId() { nFirstPetIdSpecified = false; }

        /// <summary>
        /// A count kept as a uint, so it cannot go negative. An unset count reads as 0 through the
        /// getter.
        /// </summary>
        private uint? _nWeaponEnchantCount;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"nWeaponEnchantCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWeaponEnchantCount {
            get { return _nWeaponEnchantCount ?? default(uint); }
            set { _nWeaponEnchantCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeaponEnchantCountSpecified {
            get { return _nWeaponEnchantCount != null; }
            set { if (value == (_nWeaponEnchantCount == null)) _nWeaponEnchantCount = value ? this.nWeaponEnchantCount : (uint?)null; }
        }
        private bool ShouldSerializenWeaponEnchantCount() { return nWeaponEnchantCountSpecified; }
        private void ResetnWeaponEnchantCount() { nWeaponEnchantCountSpecified = false; }

        private uint? _nWeaponId;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"nWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWeaponId {
            get { return _nWeaponId ?? default(uint); }
            set { _nWeaponId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeaponIdSpecified {
            get { return _nWeaponId != null; }
            set { if (value == (_nWeaponId == null)) _nWeaponId = value ? this.nWeaponId : (uint?)null; }
        }
        private bool ShouldSerializenWeaponId() { return nWeaponIdSpecified; }
        private void ResetnWeaponId() { nWeaponIdSpecified = false; }

        /// <summary>
        /// One of the two signed fields. With TwosComplement, a negative value such as -1 is
        /// written as a ten-byte varint, while small positive values take one byte.
        /// </summary>
        private int? _nPvPTendencyLv;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"nPvPTendencyLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPvPTendencyLv {
            get { return _nPvPTendencyLv ?? default(int); }
            set { _nPvPTendencyLv = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPvPTendencyLvSpecified {
            get { return _nPvPTendencyLv != null; }
            // Clearing presence nulls the backing field. After that, the getter returns 0 again
            // even if a negative value was set before.
            set { if (value == (_nPvPTendencyLv == null)) _nPvPTendencyLv = value ? this.nPvPTendencyLv : (int?)null; }
        }
        private bool ShouldSerializenPvPTendencyLv() { return nPvPTendencyLvSpecified; }
        private void ResetnPvPTendencyLv() { nPvPTendencyLvSpecified = false; }

        /// <summary>
        /// Signed like field 14, and encoded the same way. A tendency of -5 therefore costs ten
        /// bytes on the wire, the same as -1.
        /// </summary>
        private int? _nPvPTendency;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"nPvPTendency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPvPTendency {
            get { return _nPvPTendency ?? default(int); }
            set { _nPvPTendency = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPvPTendencySpecified {
            get { return _nPvPTendency != null; }
            set { if (value == (_nPvPTendency == null)) _nPvPTendency = value ? this.nPvPTendency : (int?)null; }
        }
        private bool ShouldSerializenPvPTendency() { return nPvPTendencySpecified; }
        private void ResetnPvPTendency() { nPvPTendencySpecified = false; }

        /// <summary>
        /// The only 64-bit field in the message. Its Specified setter follows the same toggle rule
        /// as the others, casting to ulong? instead.
        /// </summary>
        private ulong? _nPartyId;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPartyId {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPartyIdSpecified {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }
        /// <summary>
        /// Holds fields read from the wire whose numbers the message does not declare. Writing the
        /// message back out can then carry them along instead of losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit implementation of IExtensible, so it is reached only through that interface.
        /// The library helper creates the extension store on demand when createIfMissing is true.
        /// Otherwise it returns whatever the field holds, which is null if no unknown fields were
        /// read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

}
