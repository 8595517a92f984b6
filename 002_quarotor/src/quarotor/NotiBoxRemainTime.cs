/*
 * Defines a protobuf-net message contract, NotiBoxRemainTime, with a single optional unsigned
 * field, nRemainTime. The field is stored as a nullable so that an unset value can be told apart
 * from an explicit 0. The Specified, ShouldSerialize and Reset members all read or write that one
 * nullable. The extension object keeps unknown fields so they survive a round trip.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"NotiBoxRemainTime")]
    [global::System.Serializable]
    public class NotiBoxRemainTime : global::ProtoBuf.IExtensible
    {
        public NotiBoxRemainTime() {}
        
        private uint? _nRemainTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRemainTime
        {
            get { return _nRemainTime ?? default(uint); }
            set { _nRemainTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRemainTimeSpecified
        {
            get { return _nRemainTime != null; }
            // The setter only acts when the request differs from the current state. True on an
            // empty field stores 0, and false clears the field.
            set { if (value == (_nRemainTime == null)) _nRemainTime = value ? nRemainTime : (uint?)null; }
        }
        private bool ShouldSerializenRemainTime() { return nRemainTimeSpecified; }
        private void ResetnRemainTime() { nRemainTimeSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
