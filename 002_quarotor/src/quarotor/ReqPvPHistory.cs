/*
 * Protobuf-net message contract with no fields of its own, so it serializes to an empty body apart
 * from any unknown fields kept in its extension object.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqPvPHistory")]
    [global::System.Serializable]
    public class ReqPvPHistory : global::ProtoBuf.IExtensible
    {
        public ReqPvPHistory() {}
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
