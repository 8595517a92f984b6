//------------------------------------------------------------------------------
//     Google Protocol Buffers 
//------------------------------------------------------------------------------

#pragma warning disable 169, 219, 414, 436
namespace quarotor {  
    /// <summary>
    /// Defines the protobuf-net message ReqUnRuneEquip with three optional fields: an unsigned
    /// 64-bit id (field 1), a landario.RuneSlotType (field 2) and a uint nItemId (field 3). Each
    /// field is stored as a nullable, so a field never assigned is left off the wire instead of
    /// being sent as zero. The getters return 0 or RuneSlotType_None for absent fields, so a
    /// maintainer must read the Specified properties to tell "sent as zero" apart from "not sent".
    /// ShouldSerialize and Reset give protobuf-net the same presence test and a way to clear each
    /// field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUnRuneEquip")]
    public class ReqUnRuneEquip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means absent. Setting nUnRuneEquipIuid to 0 still makes nUnRuneEquipIuidSpecified
        /// true and causes field 1 to be written.
        /// </summary>
        private ulong? _nUnRuneEquipIuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nUnRuneEquipIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nUnRuneEquipIuid
        {
            get { return _nUnRuneEquipIuid ?? default(ulong); }
            set { _nUnRuneEquipIuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUnRuneEquipIuidSpecified
        {
            get { return _nUnRuneEquipIuid != null; }
            set
            {
                // Example: if _nUnRuneEquipIuid is null, setting true stores 0 and marks the field
                // present. If it holds 42, setting true leaves 42 unchanged, and setting false
                // clears it to null.
                if (value == (_nUnRuneEquipIuid == null))
                    _nUnRuneEquipIuid = value
                        ? nUnRuneEquipIuid
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializenUnRuneEquipIuid() { return nUnRuneEquipIuidSpecified; }
        private void ResetnUnRuneEquipIuid() { nUnRuneEquipIuidSpecified = false; }

        private landario.RuneSlotType? _nRuneSlotType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRuneSlotType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.RuneSlotType nRuneSlotType
        {
            // When absent, this reads RuneSlotType_None, so that value alone cannot show whether
            // field 2 was sent.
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

        private uint? _nItemId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            get { return _nItemId ?? default(uint); }
            set { _nItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { return _nItemId != null; }
            set
            {
                // Same toggle rule as the other fields: false on a present nItemId discards its
                // value, and a later true brings it back as 0, not as the discarded number.
                if (value == (_nItemId == null))
                    _nItemId = value
                        ? nItemId
                        : (uint?)null;
            }
        }
        private bool ShouldSerializenItemId() { return nItemIdSpecified; }
        private void ResetnItemId() { nItemIdSpecified = false; }
        /// <summary>
        /// Backing store for GetExtensionObject, created on demand when createIfMissing is true, so
        /// that undeclared fields read by protobuf-net are not lost.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

#pragma warning restore 169, 219, 414, 436
