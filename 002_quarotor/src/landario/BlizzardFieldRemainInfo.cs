/*
 * Carries two optional unsigned counters in a protobuf-net contract under tags 1 and 2. Presence
 * is tracked by a nullable field behind each counter. Reading an absent counter gives 0, and its
 * Specified flag tells absent from zero. The ShouldSerialize methods let the serializer skip
 * absent counters. An extension object keeps undeclared fields so they survive a read and write
 * cycle.
 */
namespace landario
{

	[global::ProtoBuf.ProtoContract(Name=@"BlizzardFieldRemainInfo")]
    [global::System.Serializable]
    public class BlizzardFieldRemainInfo : global::ProtoBuf.IExtensible
    {

        private uint? _nFreeRemainCount;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nFreeRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nFreeRemainCount
        {
            get { return _nFreeRemainCount ?? default(uint); }
            // Any assignment, including 0, marks the field present, so an explicit 0 is written
            // out while a never-set field is omitted.
            set { _nFreeRemainCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFreeRemainCountSpecified
        {
            get { return _nFreeRemainCount != null; }
            set
            {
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

        /// <summary>
        /// Holds fields not declared in the contract, kept from deserialization so they can be
        /// written back. GetExtensionObject creates it only when createIfMissing is true, and
        /// otherwise may return null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
