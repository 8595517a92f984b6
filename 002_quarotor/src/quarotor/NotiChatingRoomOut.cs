/*
 * Notification listing chat entries as repeated field 1. The list is created with the object and
 * has no setter, so it is never null and is filled by adding to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"NotiChatingRoomOut")]
    public class NotiChatingRoomOut : IExtensible
    {
        public NotiChatingRoomOut() {}
        
        private readonly List<landario.ChatInfo> _listDeleteChatInfo = new List<landario.ChatInfo>();
        [ProtoMember(1, Name=@"listDeleteChatInfo", DataFormat = DataFormat.Default)]
        public List<landario.ChatInfo> listDeleteChatInfo
        {
            get { return _listDeleteChatInfo; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
