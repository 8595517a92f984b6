//------------------------------------------------------------------------------
//     Google Protocol Buffers 
//------------------------------------------------------------------------------

#pragma warning disable 169, 219, 414, 436
namespace quarotor {  
    /// <summary>
    /// Defines the protobuf-net message ResUnEquip. It has one optional unsigned 64-bit id (field
    /// 1) and three optional nested messages: two landario.CharStatInfo values (fields 2 and 3) and
    /// a landario.HpMpInfo (field 4). The id uses a nullable backing field with a Specified
    /// property and ShouldSerialize/Reset for presence. The nested messages count as absent while
    /// null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUnEquip")]
    public class ResUnEquip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null until assigned. Any assigned value, including 0, makes field 1 present so that it
        /// is written.
        /// </summary>
        private ulong? _nUnEquipIuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nUnEquipIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nUnEquipIuid
        {
            get { return _nUnEquipIuid ?? default(ulong); }
            set { _nUnEquipIuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUnEquipIuidSpecified
        {
            get { return _nUnEquipIuid != null; }
            set
            {
                // Changes state only when the request differs from it: true on an absent id stores
                // 0, and false on a present id clears it to null.
                if (value == (_nUnEquipIuid == null))
                    _nUnEquipIuid = value
                        ? nUnEquipIuid
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializenUnEquipIuid() { return nUnEquipIuidSpecified; }
        private void ResetnUnEquipIuid() { nUnEquipIuidSpecified = false; }

        /// <summary>
        /// A null reference means field 2 is absent and not written. The setter keeps the caller's
        /// object itself, not a copy.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }

        private landario.CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }

        /// <summary>
        /// Stays null unless assigned. A non-null HpMpInfo is written as a nested message in field
        /// 4.
        /// </summary>
        private landario.HpMpInfo _infoHpMp = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }
        /// <summary>
        /// GetExtensionObject creates this on demand when createIfMissing is true, so protobuf-net
        /// can retain fields not declared here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

#pragma warning restore 169, 219, 414, 436
