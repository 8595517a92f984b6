/*
 * Carries an equip request as a protobuf-net message with two optional fields: the target slot as
 * tag 1 and the item's nEquipIuid as tag 2. Each is kept in a nullable field, so an unset value is
 * left off the wire and reads back as a default.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using landario;

namespace quarotor
{
    [ProtoContract(Name=@"ReqEquip")]
    [global::System.Serializable]
    public partial class ReqEquip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike the other optional fields, an unset slot reads as EquipSlot.ESlot_Empty rather
        /// than the enum's zero value. An explicitly stored ESlot_Empty still counts as specified
        /// and is written.
        /// </summary>
        private landario.EquipSlot? _eSlot;
        /// <summary>
        /// The enum is written as its underlying integer in varint form, so renumbering EquipSlot
        /// members changes what peers decode.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"eSlot", DataFormat = DataFormat.TwosComplement)]
        public landario.EquipSlot eSlot
        {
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
            // An unset value reads as 0, so use nEquipIuidSpecified to tell a missing id from an
            // explicit 0.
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

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
