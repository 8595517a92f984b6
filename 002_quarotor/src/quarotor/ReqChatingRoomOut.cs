/*
 * Request naming one receiver by nickname in optional field 1. The field is written only when the
 * nullable backing string is non-null.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ReqChatingRoomOut")]
    public class ReqChatingRoomOut : IExtensible
    {
        public ReqChatingRoomOut() {}
        
        private string _strRecverNickName;
        [ProtoMember(1, IsRequired = false, Name=@"strRecverNickName", DataFormat = DataFormat.Default)]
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
                // Setting the flag true on an unset field stores an empty string, so an empty
                // field 1 is then written. Setting it false nulls the string, and the getter falls
                // back to an empty string again.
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
