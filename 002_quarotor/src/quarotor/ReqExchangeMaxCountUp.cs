/*
 * Declares a protobuf-net message with no fields of its own. It encodes to zero bytes, and any
 * fields a sender adds are kept only in the extension object.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExchangeMaxCountUp")]
  public class ReqExchangeMaxCountUp : global::ProtoBuf.IExtensible
  {
    public ReqExchangeMaxCountUp() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
