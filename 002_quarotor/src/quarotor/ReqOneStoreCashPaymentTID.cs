/*
 * Protobuf-net message contract with a single optional unsigned nStoreId under tag 1. A nullable
 * backing field means an unset id is left out on write and reads back as 0.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqOneStoreCashPaymentTID")]
    [global::System.Serializable]
    public class ReqOneStoreCashPaymentTID : global::ProtoBuf.IExtensible
    {
        public ReqOneStoreCashPaymentTID() {}
        
        private uint? _nStoreId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nStoreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStoreId
        {
            get { return _nStoreId ?? default(uint); }
            set { _nStoreId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStoreIdSpecified
        {
            get { return _nStoreId != null; }
            // Setting true while unset stores 0 and causes it to be written. Setting false
            // discards any stored id.
            set { if (value == (_nStoreId == null)) _nStoreId = value ? nStoreId : (uint?)null; }
        }
        private bool ShouldSerializenStoreId() { return nStoreIdSpecified; }
        private void ResetnStoreId() { nStoreIdSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created lazily, only when createIfMissing is true, and keeps
        /// unknown tags for re-serialization.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
