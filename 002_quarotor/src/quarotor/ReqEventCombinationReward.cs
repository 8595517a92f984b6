/*
 * Protobuf-net message contract carrying two optional unsigned fields, nRecipeId (tag 1) and
 * nCount (tag 2). Each field keeps a nullable backing value so the serializer writes only what was
 * assigned. The library finds the ShouldSerialize and Reset methods by their names, and they read
 * and clear presence through the Specified properties.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqEventCombinationReward")]
    [global::System.Serializable]
    public class ReqEventCombinationReward : global::ProtoBuf.IExtensible
    {
        public ReqEventCombinationReward() {}
        
        private uint? _nRecipeId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nRecipeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRecipeId
        {
            get { return _nRecipeId ?? default(uint); }
            // Any assignment, including 0, makes the field present, so it is written even though
            // it equals the default returned on read.
            set { _nRecipeId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRecipeIdSpecified
        {
            get { return _nRecipeId != null; }
            set { if (value == (_nRecipeId == null)) _nRecipeId = value ? nRecipeId : (uint?)null; }
        }
        private bool ShouldSerializenRecipeId() { return nRecipeIdSpecified; }
        private void ResetnRecipeId() { nRecipeIdSpecified = false; }
        
        private uint? _nCount;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCount
        {
            get { return _nCount ?? default(uint); }
            // nCount is unsigned, so assigning from a negative int needs an explicit cast and
            // wraps; for example, unchecked((uint)-1) gives 4294967295.
            set { _nCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountSpecified
        {
            get { return _nCount != null; }
            set { if (value == (_nCount == null)) _nCount = value ? nCount : (uint?)null; }
        }
        private bool ShouldSerializenCount() { return nCountSpecified; }
        private void ResetnCount() { nCountSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
