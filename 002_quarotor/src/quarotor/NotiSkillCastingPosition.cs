/*
 * Protobuf-net message contract that pairs an optional landario.mVector position (tag 1) with an
 * optional unsigned nSuid (tag 2). The position uses a null reference for absence, while nSuid
 * uses a nullable with a Specified flag, so the two fields report presence in different ways.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContract(Name=@"NotiSkillCastingPosition")]
    [global::System.Serializable]
    public class NotiSkillCastingPosition : global::ProtoBuf.IExtensible
    {
        public NotiSkillCastingPosition() {}
        
        private landario.mVector _infoPosition = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.mVector infoPosition
        {
            // Returns null when no position was sent or set, because the getter supplies no
            // default object.
            get { return _infoPosition; }
            set { _infoPosition = value; }
        }
        private uint? _nSuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid
        {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified
        {
            get { return _nSuid != null; }
            // Setting true on an absent nSuid stores 0 and causes it to be written. Setting the
            // state it already has changes nothing.
            set { if (value == (_nSuid == null)) _nSuid = value ? nSuid : (uint?)null; }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
