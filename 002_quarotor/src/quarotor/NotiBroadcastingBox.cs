/*
 * Protobuf-net message contract carrying two optional unsigned fields, nStageId (tag 1) and
 * nMonsterId (tag 2), each backed by its own nullable so presence is tracked per field. Reading an
 * absent field returns 0. Assigning any value, even 0, marks the field present, so its
 * ShouldSerialize method returns true and the field is written. Unrecognised tags read from the
 * wire are kept in the extension object.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"NotiBroadcastingBox")]
    [global::System.Serializable]
    public class NotiBroadcastingBox : global::ProtoBuf.IExtensible
    {
        public NotiBroadcastingBox() {}
        
        private uint? _nStageId;
        /// <summary>
        /// Tag 1 is this field's wire identity, so renumbering it breaks compatibility with peers
        /// that use the existing number.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId
        {
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStageIdSpecified
        {
            get { return _nStageId != null; }
            set { if (value == (_nStageId == null)) _nStageId = value ? nStageId : (uint?)null; }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }
        
        private uint? _nMonsterId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nMonsterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMonsterId
        {
            get { return _nMonsterId ?? default(uint); }
            set { _nMonsterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMonsterIdSpecified
        {
            get { return _nMonsterId != null; }
            // Setting false drops the value so it is left out on write. Setting true when the
            // field is already present keeps the current value rather than resetting it.
            set { if (value == (_nMonsterId == null)) _nMonsterId = value ? nMonsterId : (uint?)null; }
        }
        private bool ShouldSerializenMonsterId() { return nMonsterIdSpecified; }
        private void ResetnMonsterId() { nMonsterIdSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
