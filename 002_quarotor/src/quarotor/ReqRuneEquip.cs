//------------------------------------------------------------------------------
//     Google Protocol Buffers 
//------------------------------------------------------------------------------

#pragma warning disable 169, 219, 414, 436
namespace quarotor {  
    /// <summary>
    /// Defines the protobuf-net message ReqRuneEquip with three optional fields: an unsigned 64-bit
    /// id (field 1), a landario.RuneSlotType (field 2) and a uint usSlot (field 3). Each value
    /// lives in a nullable backing field, where null means absent. The public property reads a
    /// fallback when the field is absent, and the matching Specified property reports or toggles
    /// presence. The private ShouldSerialize and Reset methods follow the naming pattern
    /// protobuf-net checks to decide whether to write a field and how to clear it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRuneEquip")]
    public class ReqRuneEquip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays null until assigned. Assigning any value, including 0, makes the field present, so
        /// an explicit 0 is written while an untouched field is not.
        /// </summary>
        private ulong? _nRuneEquipIuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRuneEquipIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nRuneEquipIuid
        {
            get { return _nRuneEquipIuid ?? default(ulong); }
            set { _nRuneEquipIuid = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence helper out of XML serialization and
        /// designer property lists.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRuneEquipIuidSpecified
        {
            get { return _nRuneEquipIuid != null; }
            set
            {
                // Acts only when the requested state differs from the current one. True on an
                // absent field stores the getter's fallback, so the field becomes present holding
                // 0. False on a present field drops it back to null. Any other call changes
                // nothing.
                if (value == (_nRuneEquipIuid == null))
                    _nRuneEquipIuid = value
                        ? nRuneEquipIuid
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializenRuneEquipIuid() { return nRuneEquipIuidSpecified; }
        private void ResetnRuneEquipIuid() { nRuneEquipIuidSpecified = false; }

        private landario.RuneSlotType? _nRuneSlotType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRuneSlotType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.RuneSlotType nRuneSlotType
        {
            // An absent slot type reads as RuneSlotType_None, which is also the value that setting
            // nRuneSlotTypeSpecified to true stores.
            get { return _nRuneSlotType ?? landario.RuneSlotType.RuneSlotType_None; }
            set { _nRuneSlotType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRuneSlotTypeSpecified
        {
            get { return _nRuneSlotType != null; }
            set
            {
                if (value == (_nRuneSlotType == null))
                    _nRuneSlotType = value
                        ? nRuneSlotType
                        : (landario.RuneSlotType?)null;
            }
        }
        private bool ShouldSerializenRuneSlotType() { return nRuneSlotTypeSpecified; }
        private void ResetnRuneSlotType() { nRuneSlotTypeSpecified = false; }

        private uint? _usSlot;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint usSlot
        {
            get { return _usSlot ?? default(uint); }
            set { _usSlot = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool usSlotSpecified
        {
            get { return _usSlot != null; }
            set
            {
                if (value == (_usSlot == null))
                    _usSlot = value
                        ? usSlot
                        : (uint?)null;
            }
        }
        private bool ShouldSerializeusSlot() { return usSlotSpecified; }
        private void ResetusSlot() { usSlotSpecified = false; }
        /// <summary>
        /// GetExtensionObject creates this lazily when called with createIfMissing true;
        /// protobuf-net keeps fields this contract does not declare in it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

#pragma warning restore 169, 219, 414, 436
