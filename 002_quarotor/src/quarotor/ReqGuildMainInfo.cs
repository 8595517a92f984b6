/*
 * An empty protobuf contract for the guild main-info request. Its only state is the extension
 * object that holds any unknown fields met during deserialization.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildMainInfo")]
  public class ReqGuildMainInfo : global::ProtoBuf.IExtensible
  {
    public ReqGuildMainInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
