/*
 * Protobuf-net message contract with one optional string field, strCoupon, under tag 1; the field
 * counts as present when the backing string is non-null.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqUseCoupon")]
    [global::System.Serializable]
    public class ReqUseCoupon : global::ProtoBuf.IExtensible
    {
        public ReqUseCoupon() {}
        
        private string _strCoupon;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strCoupon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strCoupon
        {
            // An absent coupon reads as an empty string, never null. Assigning "" still makes the
            // field present, so an empty string is written.
            get { return _strCoupon ?? ""; }
            set { _strCoupon = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strCouponSpecified
        {
            get { return _strCoupon != null; }
            // Setting false sets the string to null. Setting true on an absent field stores the
            // empty string.
            set { if (value == (_strCoupon == null)) _strCoupon = value ? strCoupon : (string)null; }
        }
        private bool ShouldSerializestrCoupon() { return strCouponSpecified; }
        private void ResetstrCoupon() { strCouponSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
