/*
 * Carries the response to an equip request as a protobuf-net message. The slot and nEquipIuid use
 * the same tags 1 and 2 as in ReqEquip, tag 3 adds an nUnEquipIuid, and tags 4 to 6 carry PVE and
 * PVP stat blocks and HP/MP. Scalars are kept in nullable fields with Specified companions, so
 * only values that were actually assigned are written. Message-typed fields are written only when
 * non-null. Tags 4 to 6 use the same types as tags 6 to 8 of NotiRewardMulti.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using landario;

namespace quarotor
{
    [ProtoContract(Name=@"ResEquip")]
    [global::System.Serializable]
    public partial class ResEquip : global::ProtoBuf.IExtensible
    {
        private landario.EquipSlot? _eSlot;
        [ProtoMember(1, IsRequired = false, Name=@"eSlot", DataFormat = DataFormat.TwosComplement)]
        public landario.EquipSlot eSlot
        {
            // An unset slot reads as ESlot_Empty, not the enum's zero value, so check
            // eSlotSpecified to tell a missing slot from an explicit empty one.
            get { return _eSlot ?? landario.EquipSlot.ESlot_Empty; }
            set { _eSlot = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eSlotSpecified
        {
            get { return _eSlot != null; }
            set { if (value == (_eSlot == null)) _eSlot = value ? this.eSlot : (landario.EquipSlot?)null; }
        }
        private bool ShouldSerializeeSlot() { return eSlotSpecified; }
        private void ReseteSlot() { eSlotSpecified = false; }

        private ulong? _nEquipIuid;
        [ProtoMember(2, IsRequired = false, Name=@"nEquipIuid", DataFormat = DataFormat.TwosComplement)]
        public ulong nEquipIuid
        {
            get { return _nEquipIuid ?? default(ulong); }
            set { _nEquipIuid = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEquipIuidSpecified
        {
            get { return _nEquipIuid != null; }
            set { if (value == (_nEquipIuid == null)) _nEquipIuid = value ? this.nEquipIuid : (ulong?)null; }
        }
        private bool ShouldSerializenEquipIuid() { return nEquipIuidSpecified; }
        private void ResetnEquipIuid() { nEquipIuidSpecified = false; }

        /// <summary>
        /// A 0 here may mean the field was never sent, and nUnEquipIuidSpecified separates that
        /// case from an explicit 0.
        /// </summary>
        private ulong? _nUnEquipIuid;
        [ProtoMember(3, IsRequired = false, Name=@"nUnEquipIuid", DataFormat = DataFormat.TwosComplement)]
        public ulong nUnEquipIuid
        {
            get { return _nUnEquipIuid ?? default(ulong); }
            set { _nUnEquipIuid = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUnEquipIuidSpecified
        {
            get { return _nUnEquipIuid != null; }
            set { if (value == (_nUnEquipIuid == null)) _nUnEquipIuid = value ? this.nUnEquipIuid : (ulong?)null; }
        }
        private bool ShouldSerializenUnEquipIuid() { return nUnEquipIuidSpecified; }
        private void ResetnUnEquipIuid() { nUnEquipIuidSpecified = false; }

        /// <summary>
        /// Tags 4 and 5 share CharStatInfo and differ only by number. A null block is left off the
        /// wire, so receivers must null-check each one.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [ProtoMember(4, IsRequired = false, Name=@"infoStatPVE", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }

        private landario.CharStatInfo _infoStatPVP = null;
        [ProtoMember(5, IsRequired = false, Name=@"infoStatPVP", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }

        private landario.HpMpInfo _infoHpMp = null;
        [ProtoMember(6, IsRequired = false, Name=@"infoHpMp", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }

        /// <summary>
        /// Keeps unknown tags read from the wire, so a re-serialized response carries them through.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
