/*
 * An empty protobuf contract for the guild attendance reward request. Its only state is an
 * extension slot where protobuf-net keeps any unknown fields it reads.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildAttendanceReward")]
  public class ReqGuildAttendanceReward : global::ProtoBuf.IExtensible
  {
    public ReqGuildAttendanceReward() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
