/*
 * Protobuf-net message contract with no declared fields, so its body is empty except for unknown
 * tags kept in the extension object.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ResUseCoupon")]
    [global::System.Serializable]
    public class ResUseCoupon : global::ProtoBuf.IExtensible
    {
        public ResUseCoupon() {}
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
