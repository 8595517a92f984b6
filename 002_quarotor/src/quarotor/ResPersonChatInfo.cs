/*
 * Response listing chat entries as repeated field 1. The list exists from construction and has no
 * setter, so it is never null, stays empty when nothing was received, and is filled by adding
 * items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ResPersonChatInfo")]
    public class ResPersonChatInfo : IExtensible
    {
        public ResPersonChatInfo() {}
        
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
