/*
 * An empty protobuf contract for the guild notice board select request. It holds only the
 * extension slot where unknown fields are kept.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildNoticeBoardSelect")]
  public class ReqGuildNoticeBoardSelect : global::ProtoBuf.IExtensible
  {
    public ReqGuildNoticeBoardSelect() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
