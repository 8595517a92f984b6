/*
 * Notification whose only data is chat entries in repeated field 1. The list has no setter, so
 * callers fill it by adding items. Fields read from the wire that match no declared tag are kept
 * in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"NotiChating")]
    public class NotiChating : IExtensible
    {
        public NotiChating() {}
        
        private readonly List<landario.ChatInfo> _listChatInfo = new List<landario.ChatInfo>();
        [ProtoMember(1, Name=@"listChatInfo", DataFormat = DataFormat.Default)]
        public List<landario.ChatInfo> listChatInfo
        {
            get { return _listChatInfo; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
