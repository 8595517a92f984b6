/*
 * Protobuf-net message contract with an optional unsigned nSuid (tag 1) and an optional signed
 * nPvPTendencyLv (tag 2). Each has its own nullable backing field, Specified flag, and
 * ShouldSerialize/Reset pair that the serializer uses to decide what is written. Unlike
 * NotiPvPTendencyChange, it carries only the level, with no tendency value and no stat blocks.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"NotiPvPTendencyLevelChange")]
    [global::System.Serializable]
    public class NotiPvPTendencyLevelChange : global::ProtoBuf.IExtensible
    {
        public NotiPvPTendencyLevelChange() {}
        
        private uint? _nSuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid
        {
            // An absent nSuid reads as 0, so check nSuidSpecified before treating 0 as a sent
            // value.
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified
        {
            get { return _nSuid != null; }
            set { if (value == (_nSuid == null)) _nSuid = value ? nSuid : (uint?)null; }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }
        
        private int? _nPvPTendencyLv;
        /// <summary>
        /// The value is signed and encoded as a plain varint, so a level of -1 costs ten bytes
        /// while 5 costs one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nPvPTendencyLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPvPTendencyLv
        {
            get { return _nPvPTendencyLv ?? default(int); }
            set { _nPvPTendencyLv = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPvPTendencyLvSpecified
        {
            get { return _nPvPTendencyLv != null; }
            set { if (value == (_nPvPTendencyLv == null)) _nPvPTendencyLv = value ? nPvPTendencyLv : (int?)null; }
        }
        private bool ShouldSerializenPvPTendencyLv() { return nPvPTendencyLvSpecified; }
        /// <summary>
        /// The library calls this by naming convention to clear the field; it goes through the
        /// Specified setter, which sets the backing nullable to null.
        /// </summary>
        private void ResetnPvPTendencyLv() { nPvPTendencyLvSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
