//------------------------------------------------------------------------------
//     Google Protocol Buffers 
//------------------------------------------------------------------------------

#pragma warning disable 169, 219, 414, 436
namespace quarotor {  
    /// <summary>
    /// Defines the protobuf-net message ResRuneEquip. It has three optional scalar fields (an
    /// unsigned 64-bit id as field 1, a landario.RuneSlotType as field 2 and a uint usSlot as field
    /// 3) and three nested message fields: two landario.CharStatInfo values (fields 4 and 5) and a
    /// landario.HpMpInfo (field 6). The scalar fields track presence through nullable backing
    /// fields, Specified properties and ShouldSerialize/Reset methods. The nested messages use null
    /// for absent instead. The first three field numbers and types match ReqRuneEquip, and the stat
    /// and HP/MP blocks use the same types as ResUnEquip and ResUnRuneEquip.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRuneEquip")]
    public class ResRuneEquip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means absent. Any assigned value, including 0, makes field 1 present and causes it
        /// to be written.
        /// </summary>
        private ulong? _nRuneEquipIuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRuneEquipIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nRuneEquipIuid
        {
            get { return _nRuneEquipIuid ?? default(ulong); }
            set { _nRuneEquipIuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRuneEquipIuidSpecified
        {
            get { return _nRuneEquipIuid != null; }
            set
            {
                // True on an absent field stores 0 and makes it present. False on a present field
                // clears it. A request matching the current state does nothing.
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
            // Reads RuneSlotType_None while absent; check nRuneSlotTypeSpecified to learn whether
            // field 2 was actually received.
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
                // Example: with usSlot never set, setting usSlotSpecified to true leaves usSlot
                // reading 0 and now writes field 3 as 0. Setting it to false afterwards removes
                // field 3 from output again.
                if (value == (_usSlot == null))
                    _usSlot = value
                        ? usSlot
                        : (uint?)null;
            }
        }
        private bool ShouldSerializeusSlot() { return usSlotSpecified; }
        private void ResetusSlot() { usSlotSpecified = false; }

        /// <summary>
        /// Nested message fields carry no Specified helper. A null reference means absent, and
        /// DefaultValue(null) marks null as the default that is not written.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            // Stores the reference as given, with no copy, so later changes to the assigned
            // CharStatInfo object show through this message.
            set { _infoStatPVE = value; }
        }

        private landario.CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }

        /// <summary>
        /// Same null-means-absent rule as the two stat fields. A non-null HpMpInfo is written as a
        /// nested message in field 6.
        /// </summary>
        private landario.HpMpInfo _infoHpMp = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }
        /// <summary>
        /// GetExtensionObject fills this lazily when createIfMissing is true; protobuf-net keeps
        /// undeclared fields here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

#pragma warning restore 169, 219, 414, 436
