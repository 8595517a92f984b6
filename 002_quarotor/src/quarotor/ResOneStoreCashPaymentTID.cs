/*
 * Protobuf-net message contract with an optional string strTID (tag 1) and an optional unsigned
 * 64-bit nPaymentId (tag 2). Each has a backing value that can be null, plus Specified,
 * ShouldSerialize and Reset members. As a result, each field is written only when assigned and
 * reads as a default when absent.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ResOneStoreCashPaymentTID")]
    [global::System.Serializable]
    public class ResOneStoreCashPaymentTID : global::ProtoBuf.IExtensible
    {
        public ResOneStoreCashPaymentTID() {}
        
        private string _strTID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strTID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTID
        {
            // Falls back to an empty string, so callers see "" both for a missing strTID and for
            // one sent empty; strTIDSpecified tells the two apart.
            get { return _strTID ?? ""; }
            set { _strTID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTIDSpecified
        {
            get { return _strTID != null; }
            set { if (value == (_strTID == null)) _strTID = value ? strTID : (string)null; }
        }
        private bool ShouldSerializestrTID() { return strTIDSpecified; }
        private void ResetstrTID() { strTIDSpecified = false; }
        
        private ulong? _nPaymentId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nPaymentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPaymentId
        {
            // The value is 64-bit unsigned, so values above 2^63 - 1 are valid here but become
            // negative if cast unchecked to long.
            get { return _nPaymentId ?? default(ulong); }
            set { _nPaymentId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPaymentIdSpecified
        {
            get { return _nPaymentId != null; }
            // Setting true on an absent field stores 0UL, and setting false clears it.
            set { if (value == (_nPaymentId == null)) _nPaymentId = value ? nPaymentId : (ulong?)null; }
        }
        private bool ShouldSerializenPaymentId() { return nPaymentIdSpecified; }
        private void ResetnPaymentId() { nPaymentIdSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
