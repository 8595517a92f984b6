/*
 * An empty protobuf contract for the guild max donation refresh request. Its only state is the
 * extension object that protobuf-net fills with unknown fields.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildMaxDonationRefresh")]
  public class ReqGuildMaxDonationRefresh : global::ProtoBuf.IExtensible
  {
    public ReqGuildMaxDonationRefresh() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
