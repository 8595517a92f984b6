/*
 * Response with two optional fields: a signed seconds count and a reason text. Each has a nullable
 * backing field whose null state means not sent. Readers get 0 and an empty string for missing
 * fields, so the Specified flags are the way to tell an absent field from a zero or empty one.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ResChating")]
    public class ResChating : IExtensible
    {
        public ResChating() {}
        
        /// <summary>
        /// TwosComplement writes the long as a plain varint rather than zigzag. A negative value
        /// such as -1 therefore takes ten bytes, while small positive counts take one or two.
        /// </summary>
        private long? _nBlockRemainSec;
        [ProtoMember(1, IsRequired = false, Name=@"nBlockRemainSec", DataFormat = DataFormat.TwosComplement)]
        public long nBlockRemainSec
        {
            get { return _nBlockRemainSec ?? default(long); }
            set { _nBlockRemainSec = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nBlockRemainSecSpecified
        {
            get { return _nBlockRemainSec != null; }
            set 
            { 
                if(value == (_nBlockRemainSec == null))
                    _nBlockRemainSec = value ? this.nBlockRemainSec : (long?)null;
            }
        }
        private bool ShouldSerializenBlockRemainSec()
        {
            return nBlockRemainSecSpecified;
        }
        private void ResetnBlockRemainSec()
        {
            nBlockRemainSecSpecified = false;
        }
        private string _strBlockReason;
        [ProtoMember(2, IsRequired = false, Name=@"strBlockReason", DataFormat = DataFormat.Default)]
        public string strBlockReason
        {
            get { return _strBlockReason ?? ""; }
            set { _strBlockReason = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool strBlockReasonSpecified
        {
            get { return _strBlockReason != null; }
            set 
            { 
                // Same transition rule as the other flags: on while unset stores an empty reason,
                // and off while set drops it.
                if(value == (_strBlockReason == null))
                    _strBlockReason = value ? this.strBlockReason : (string)null;
            }
        }
        private bool ShouldSerializestrBlockReason()
        {
            return strBlockReasonSpecified;
        }
        private void ResetstrBlockReason()
        {
            strBlockReasonSpecified = false;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
