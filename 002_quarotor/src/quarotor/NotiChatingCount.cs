/*
 * Message holding one optional unsigned count as field 1. Its nullable backing field records
 * whether the count was set, so an explicit zero is written while an absent value is not.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"NotiChatingCount")]
    public class NotiChatingCount : IExtensible
    {
        public NotiChatingCount() {}
        
        private uint? _nChatingCount;
        [ProtoMember(1, IsRequired = false, Name=@"nChatingCount", DataFormat = DataFormat.TwosComplement)]
        public uint nChatingCount
        {
            get { return _nChatingCount ?? default(uint); }
            set { _nChatingCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nChatingCountSpecified
        {
            get { return _nChatingCount != null; }
            set 
            { 
                // Acts only when the requested state differs from the current one. Turning it on
                // while unset stores the getter's default of 0, so 0 is then written. Turning it
                // off clears the value, and the getter again returns 0.
                if(value == (_nChatingCount == null))
                    _nChatingCount = value ? this.nChatingCount : (uint?)null;
            }
        }
        private bool ShouldSerializenChatingCount()
        {
            return nChatingCountSpecified;
        }
        private void ResetnChatingCount()
        {
            nChatingCountSpecified = false;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
