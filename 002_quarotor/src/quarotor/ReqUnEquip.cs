/*
 * Carries an unequip request as a protobuf-net message whose single optional field, tag 1, holds
 * the nUnEquipIuid. An unset value is left off the wire and reads as 0.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using landario;

namespace quarotor
{
    [ProtoContract(Name=@"ReqUnEquip")]
    [global::System.Serializable]
    public partial class ReqUnEquip : global::ProtoBuf.IExtensible
    {
        private ulong? _nUnEquipIuid;
        [ProtoMember(1, IsRequired = false, Name=@"nUnEquipIuid", DataFormat = DataFormat.TwosComplement)]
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
            // Flip-only setter: true on an unset field stores 0, false on a set field clears it,
            // and any other assignment changes nothing.
            set { if (value == (_nUnEquipIuid == null)) _nUnEquipIuid = value ? this.nUnEquipIuid : (ulong?)null; }
        }
        private bool ShouldSerializenUnEquipIuid() { return nUnEquipIuidSpecified; }
        private void ResetnUnEquipIuid() { nUnEquipIuidSpecified = false; }

        /// <summary>
        /// Keeps unknown tags read from the wire, so a round-trip does not drop them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
