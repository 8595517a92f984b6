//------------------------------------------------------------------------------
//     Google Protocol Buffers 
//------------------------------------------------------------------------------

#pragma warning disable 169, 219, 414, 436
namespace quarotor {  
    /// <summary>
    /// Defines the protobuf-net message ResUnRuneEquip. It has two optional scalar fields (an
    /// unsigned 64-bit id as field 1 and a uint nBagSlot as field 2) and four optional nested
    /// messages: two landario.CharStatInfo values (fields 3 and 4), a landario.HpMpInfo (field 5)
    /// and a landario.ChangeMoneyInfo (field 6). Scalar presence comes from nullable backing fields
    /// exposed through Specified properties and ShouldSerialize/Reset. A nested message is absent
    /// while its reference is null. Compared with ResUnEquip, it adds the bag slot and money change
    /// and shifts the stat fields two numbers later.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUnRuneEquip")]
    public class ResUnRuneEquip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means absent. Assigning 0 still makes nUnRuneEquipIuidSpecified true, and field 1
        /// is then written as 0.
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
                // True on an absent id stores the getter's fallback of 0, and false on a present
                // id resets it to null. A request that matches the current state is ignored.
                if (value == (_nUnRuneEquipIuid == null))
                    _nUnRuneEquipIuid = value
                        ? nUnRuneEquipIuid
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializenUnRuneEquipIuid() { return nUnRuneEquipIuidSpecified; }
        private void ResetnUnRuneEquipIuid() { nUnRuneEquipIuidSpecified = false; }

        private uint? _nBagSlot;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBagSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBagSlot
        {
            // Reads 0 while absent, so a bag slot of 0 and a missing field 2 look the same unless
            // nBagSlotSpecified is checked.
            get { return _nBagSlot ?? default(uint); }
            set { _nBagSlot = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBagSlotSpecified
        {
            get { return _nBagSlot != null; }
            set
            {
                // Example: if nBagSlot holds 5, setting nBagSlotSpecified to false drops the 5.
                // Setting it back to true then makes the field present holding 0.
                if (value == (_nBagSlot == null))
                    _nBagSlot = value
                        ? nBagSlot
                        : (uint?)null;
            }
        }
        private bool ShouldSerializenBagSlot() { return nBagSlotSpecified; }
        private void ResetnBagSlot() { nBagSlotSpecified = false; }

        /// <summary>
        /// Null means field 3 is absent. DefaultValue(null) marks null as the default value that is
        /// not written.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }

        private landario.CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }

        private landario.HpMpInfo _infoHpMp = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }

        /// <summary>
        /// Field 6 follows the same null-means-absent rule. The setter keeps the given
        /// ChangeMoneyInfo reference without copying it.
        /// </summary>
        private landario.ChangeMoneyInfo _infoChangeMoney = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }
        /// <summary>
        /// GetExtensionObject fills this lazily when createIfMissing is true; protobuf-net stores
        /// fields this contract does not declare here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

#pragma warning restore 169, 219, 414, 436
