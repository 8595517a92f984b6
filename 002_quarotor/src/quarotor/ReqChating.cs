/*
 * Chat request with three optional fields: a chat type enum, a message text and a receiver
 * nickname. Each sits in a nullable backing field. The matching Specified flag and the
 * ShouldSerialize and Reset methods all read or clear that one field, and protobuf-net consults
 * them to decide whether to write the tag. Getters hide the unset state by returning a fallback,
 * so use the Specified flags to tell absent from empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ReqChating")]
    public class ReqChating : IExtensible
    {
        public ReqChating() {}
        
        /// <summary>
        /// Unset reads as Chat_None, yet nothing is written until a value is assigned. Assigning
        /// Chat_None itself marks the field set, and it is then sent explicitly.
        /// </summary>
        private landario.ChatType? _eChatType;
        [ProtoMember(1, IsRequired = false, Name=@"eChatType", DataFormat = DataFormat.TwosComplement)]
        public landario.ChatType eChatType
        {
            get { return _eChatType ?? landario.ChatType.Chat_None; }
            set { _eChatType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool eChatTypeSpecified
        {
            get { return _eChatType != null; }
            set 
            { 
                // Changes state only on a real transition. Setting true on an unset field stores
                // the current getter result, here Chat_None. Setting false discards any stored
                // type.
                if(value == (_eChatType == null))
                    _eChatType = value ? this.eChatType : (landario.ChatType?)null;
            }
        }
        private bool ShouldSerializeeChatType()
        {
            return eChatTypeSpecified;
        }
        private void ReseteChatType()
        {
            eChatTypeSpecified = false;
        }
        private string _strMessage;
        [ProtoMember(2, IsRequired = false, Name=@"strMessage", DataFormat = DataFormat.Default)]
        public string strMessage
        {
            // Returns an empty string when unset. Assigning null through the setter unsets the
            // field, while assigning an empty string marks it specified and writes a zero-length
            // field 2.
            get { return _strMessage ?? ""; }
            set { _strMessage = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool strMessageSpecified
        {
            get { return _strMessage != null; }
            set 
            { 
                if(value == (_strMessage == null))
                    _strMessage = value ? this.strMessage : (string)null;
            }
        }
        private bool ShouldSerializestrMessage()
        {
            return strMessageSpecified;
        }
        private void ResetstrMessage()
        {
            strMessageSpecified = false;
        }
        private string _strRecverNickName;
        [ProtoMember(3, IsRequired = false, Name=@"strRecverNickName", DataFormat = DataFormat.Default)]
        public string strRecverNickName
        {
            get { return _strRecverNickName ?? ""; }
            set { _strRecverNickName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool strRecverNickNameSpecified
        {
            get { return _strRecverNickName != null; }
            set 
            { 
                if(value == (_strRecverNickName == null))
                    _strRecverNickName = value ? this.strRecverNickName : (string)null;
            }
        }
        private bool ShouldSerializestrRecverNickName()
        {
            return strRecverNickNameSpecified;
        }
        private void ResetstrRecverNickName()
        {
            strRecverNickNameSpecified = false;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
