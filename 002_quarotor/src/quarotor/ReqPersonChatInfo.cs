/*
 * Request message with no declared fields. Only fields read from the wire that match no tag are
 * kept, in the extension object, so they are written back out when re-serialized.
 */
using System;
using ProtoBuf;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ReqPersonChatInfo")]
    public class ReqPersonChatInfo : IExtensible
    {
        public ReqPersonChatInfo() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
