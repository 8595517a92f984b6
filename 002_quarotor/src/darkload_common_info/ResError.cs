using ProtoBuf;
namespace darkload_common_info
{
    // Sent as res_Error in place of the reply to the request named by strPacketType.
    [global::System.Serializable, ProtoContract(Name = @"ResError")]
    public class ResError : IExtensible
    {
        [ProtoMember(1, Name = @"eError")] public NetError eError { get; set; }
        [ProtoMember(2, Name = @"strPacketType")] public string strPacketType { get; set; }
        [ProtoMember(3, Name = @"nData")] public ulong nData { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
