/*
 * Search request carrying a nickname as optional field 1. The nullable backing string decides
 * whether the field is sent, while the getter reports an unset name as empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ReqPersonChatSearch")]
    public class ReqPersonChatSearch : IExtensible
    {
        public ReqPersonChatSearch() {}
        
        private string _strNickName;
        [ProtoMember(1, IsRequired = false, Name=@"strNickName", DataFormat = DataFormat.Default)]
        public string strNickName
        {
            get { return _strNickName ?? ""; }
            set { _strNickName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool strNickNameSpecified
        {
            get { return _strNickName != null; }
            set 
            { 
                if(value == (_strNickName == null))
                    _strNickName = value ? this.strNickName : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this and the Reset method below by naming convention, before writing
        /// and when clearing field 1. Both go through the Specified flag, so the presence rule
        /// lives in one place.
        /// </summary>
        private bool ShouldSerializestrNickName()
        {
            return strNickNameSpecified;
        }
        private void ResetstrNickName()
        {
            strNickNameSpecified = false;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
