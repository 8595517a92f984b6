/*
 * Defines the bless-to-level-up request as a protobuf-net message with one optional unsigned
 * 64-bit field, nIuid. A nullable backing field records whether the value was set, so an unset
 * field is left off the wire while the getter still reads 0.
 */
using System;
using ProtoBuf;

namespace quarotor
{
    /// <summary>
    /// 축복으로 장비 레벨업 요청
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqBlessItem")]
    public class ReqBlessItem : IExtensible
    {
    
    
        private ulong? _nIuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nIuid
        {
            get { return _nIuid ?? default(ulong); }
            set { _nIuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIuidSpecified
        {
            get { return _nIuid != null; }
            // Acts only when the flag changes state. Setting it true on an unset field stores 0,
            // setting it false clears the value, and setting it true again keeps the current
            // value.
            set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
        }
        private bool ShouldSerializenIuid() { return nIuidSpecified; }
        private void ResetnIuid() { nIuidSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
