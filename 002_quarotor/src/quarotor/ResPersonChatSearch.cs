/*
 * Search response with an optional flag, field 1, and an optional nickname, field 2. Each sits in
 * a nullable backing field that records whether it was sent. Because the flag's getter returns
 * false when unset, a false result may mean the sender said false or said nothing;
 * isExistUserSpecified tells the two apart.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ResPersonChatSearch")]
    public class ResPersonChatSearch : IExtensible
    {
        public ResPersonChatSearch() {}
        
        private bool? _isExistUser;
        [ProtoMember(1, IsRequired = false, Name=@"isExistUser", DataFormat = DataFormat.Default)]
        public bool isExistUser
        {
            get { return _isExistUser ?? default(bool); }
            set { _isExistUser = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool isExistUserSpecified
        {
            get { return _isExistUser != null; }
            set 
            { 
                // Transition guard: true on an unset flag stores false, so false is then sent
                // explicitly. False on a set flag drops it, and field 1 is no longer written.
                if(value == (_isExistUser == null))
                    _isExistUser = value ? this.isExistUser : (bool?)null;
            }
        }
        private bool ShouldSerializeisExistUser()
        {
            return isExistUserSpecified;
        }
        private void ResetisExistUser()
        {
            isExistUserSpecified = false;
        }
        private string _strNickName;
        [ProtoMember(2, IsRequired = false, Name=@"strNickName", DataFormat = DataFormat.Default)]
        public string strNickName
        {
            // Unset reads as an empty string. Assigning null clears it and stops field 2 from
            // being written, while an empty string is still sent.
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
