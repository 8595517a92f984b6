/*
 * Holds two optional unsigned counters as a protobuf-net message, fields 1 and 2. Each counter
 * lives in a nullable backing field so that a field never set stays apart from one set to zero.
 * The public property reads 0 when the field is unset, and the Specified property reports or
 * changes whether it is present. The private ShouldSerialize and Reset methods follow the naming
 * patterns that serializers and the component model look for. Fields the contract does not
 * declare, met while reading, are kept in the extension object.
 */
namespace landario
{

	[global::ProtoBuf.ProtoContract(Name=@"AbyssRemainInfo")]
    [global::System.Serializable]
    public class AbyssRemainInfo : global::ProtoBuf.IExtensible
    {

        private uint? _nFreeRemainCount;

        /// <summary>
        /// Tag 1 identifies this field on the wire, so renumbering it stops data already encoded
        /// from being read into it. TwosComplement writes the value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nFreeRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nFreeRemainCount
        {
            get { return _nFreeRemainCount ?? default(uint); }
            set { _nFreeRemainCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFreeRemainCountSpecified
        {
            get { return _nFreeRemainCount != null; }
            set
            {
                // Acts only when the requested state differs from the current one. True on an
                // unset field stores the getter's 0, and false on a set field clears it to null.
                if (value == (_nFreeRemainCount == null))
                    _nFreeRemainCount = value ? nFreeRemainCount : (uint?)null;
            }
        }

        private bool ShouldSerializenFreeRemainCount()
        {
            return nFreeRemainCountSpecified;
        }

        private void ResetnFreeRemainCount()
        {
            nFreeRemainCountSpecified = false;
        }

        private uint? _nPayRemainCount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nPayRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nPayRemainCount
        {
            get { return _nPayRemainCount ?? default(uint); }
            set { _nPayRemainCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPayRemainCountSpecified
        {
            get { return _nPayRemainCount != null; }
            set
            {
                if (value == (_nPayRemainCount == null))
                    _nPayRemainCount = value ? nPayRemainCount : (uint?)null;
            }
        }

        private bool ShouldSerializenPayRemainCount()
        {
            return nPayRemainCountSpecified;
        }

        private void ResetnPayRemainCount()
        {
            nPayRemainCountSpecified = false;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
