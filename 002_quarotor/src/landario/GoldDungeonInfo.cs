/*
 * Represents a protobuf-net message with two optional unsigned counters, tags 1 and 2, and an
 * optional unsigned id, tag 3. Each value sits in a nullable field, so the serializer can tell an
 * unset value from an explicit 0. Getters fall back to 0. The Specified properties, backed by the
 * same fields, decide through the ShouldSerialize methods whether a value is written. Unrecognized
 * fields read from a stream are kept in the extension object for round-tripping.
 */
namespace landario
{

	[global::ProtoBuf.ProtoContract(Name=@"GoldDungeonInfo")]
    [global::System.Serializable]
    public class GoldDungeonInfo : global::ProtoBuf.IExtensible
    {

        private uint? _nFreeRemainCount;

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

        /// <summary>
        /// Tag 2 identifies this member on the wire. Changing it stops encoded data from mapping
        /// back onto nPayRemainCount.
        /// </summary>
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
        /// Reads as 0 when unset, so a caller that must tell an absent nLastClearId from one set to
        /// 0 has to check nLastClearIdSpecified.
        /// </summary>
        private uint? _nLastClearId;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nLastClearId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLastClearId
        {
            get { return _nLastClearId ?? default(uint); }
            set { _nLastClearId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLastClearIdSpecified
        {
            get { return _nLastClearId != null; }
            set
            {
                // Assigning the current state is a no-op. True on null stores 0, and false on a
                // value discards it, so the value cannot be hidden and later restored.
                if (value == (_nLastClearId == null))
                    _nLastClearId = value ? nLastClearId : (uint?)null;
            }
        }

        private bool ShouldSerializenLastClearId()
        {
            return nLastClearIdSpecified;
        }

        /// <summary>
        /// Clears presence through the Specified setter, which turns the field back to null.
        /// Afterwards the getter reads 0 and tag 3 is not written.
        /// </summary>
        private void ResetnLastClearId()
        {
            nLastClearIdSpecified = false;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
