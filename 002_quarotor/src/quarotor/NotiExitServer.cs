/*
 * Protobuf-net message contract holding one optional enum field, eType, of type
 * landario.ServerExitType. Presence is tracked through a nullable backing field and exposed
 * through eTypeSpecified.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"NotiExitServer")]
    [global::System.Serializable]
    public class NotiExitServer : global::ProtoBuf.IExtensible
    {
        public NotiExitServer() {}
        
        private landario.ServerExitType? _eType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.ServerExitType eType
        {
            // An absent field reads as Exit_Block, so check eTypeSpecified to tell a missing field
            // from an explicit Exit_Block.
            get { return _eType ?? landario.ServerExitType.Exit_Block; }
            set { _eType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eTypeSpecified
        {
            get { return _eType != null; }
            // Turning presence on while the field is absent stores Exit_Block, the getter's
            // fallback.
            set { if (value == (_eType == null)) _eType = value ? eType : (landario.ServerExitType?)null; }
        }
        private bool ShouldSerializeeType() { return eTypeSpecified; }
        private void ReseteType() { eTypeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
