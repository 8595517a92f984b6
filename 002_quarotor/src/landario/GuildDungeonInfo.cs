/*
 * Describes a protobuf-net message of six optional unsigned values: two counters under tags 1 and
 * 2, and four door ids under tags 3 to 6. Each value is kept in a nullable field. Its property
 * reads 0 when absent, and every assignment, 0 included, marks it present. The matching Specified
 * property exposes that presence and can clear it. The private ShouldSerialize methods hand the
 * same flag to the serializer, so only assigned values are encoded. Fields outside this contract
 * that arrive in a stream are held by the extension object and can be written back out.
 */
namespace landario
{

	[global::ProtoBuf.ProtoContract(Name=@"GuildDungeonInfo")]
    [global::System.Serializable]
    public class GuildDungeonInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Null means the counter was never assigned or was cleared. Only null leaves tag 1 out of
        /// the output.
        /// </summary>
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
                // Changes state only when asked for the opposite of what is stored. Turning it on
                // stores 0, and turning it off drops the value.
                if (value == (_nFreeRemainCount == null))
                    _nFreeRemainCount = value ? nFreeRemainCount : (uint?)null;
            }
        }

        /// <summary>
        /// Uses the ShouldSerialize naming pattern, so the serializer finds this method and writes
        /// tag 1 only while the backing field is non-null.
        /// </summary>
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
        /// Tag 3 is the first of the four door ids. Each id is an independent optional field, so
        /// any mix of them may be present.
        /// </summary>
        private uint? _nEastDoorId;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nEastDoorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEastDoorId
        {
            get { return _nEastDoorId ?? default(uint); }
            set { _nEastDoorId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEastDoorIdSpecified
        {
            get { return _nEastDoorId != null; }
            set
            {
                // Example: after nEastDoorId = 12, setting nEastDoorIdSpecified to true changes
                // nothing and 12 is kept. Setting it to false makes the field null, the getter
                // reads 0, and tag 3 is omitted.
                if (value == (_nEastDoorId == null))
                    _nEastDoorId = value ? nEastDoorId : (uint?)null;
            }
        }

        private bool ShouldSerializenEastDoorId()
        {
            return nEastDoorIdSpecified;
        }

        private void ResetnEastDoorId()
        {
            nEastDoorIdSpecified = false;
        }

        /// <summary>
        /// Tag 4. It uses the same nullable presence scheme as the other door ids.
        /// </summary>
        private uint? _nWestDoorId;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nWestDoorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWestDoorId
        {
            get { return _nWestDoorId ?? default(uint); }
            set { _nWestDoorId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWestDoorIdSpecified
        {
            get { return _nWestDoorId != null; }
            set
            {
                if (value == (_nWestDoorId == null))
                    _nWestDoorId = value ? nWestDoorId : (uint?)null;
            }
        }

        private bool ShouldSerializenWestDoorId()
        {
            return nWestDoorIdSpecified;
        }

        private void ResetnWestDoorId()
        {
            nWestDoorIdSpecified = false;
        }

        /// <summary>
        /// Tag 5. Reading it while unset gives 0, which looks the same as an explicit 0 unless
        /// nSouthDoorIdSpecified is checked.
        /// </summary>
        private uint? _nSouthDoorId;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nSouthDoorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSouthDoorId
        {
            get { return _nSouthDoorId ?? default(uint); }
            set { _nSouthDoorId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSouthDoorIdSpecified
        {
            get { return _nSouthDoorId != null; }
            set
            {
                if (value == (_nSouthDoorId == null))
                    _nSouthDoorId = value ? nSouthDoorId : (uint?)null;
            }
        }

        private bool ShouldSerializenSouthDoorId()
        {
            return nSouthDoorIdSpecified;
        }

        private void ResetnSouthDoorId()
        {
            nSouthDoorIdSpecified = false;
        }

        /// <summary>
        /// Tag 6, the last declared field. Any higher tag found while reading goes to the extension
        /// object.
        /// </summary>
        private uint? _nNorthDoorId;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nNorthDoorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nNorthDoorId
        {
            get { return _nNorthDoorId ?? default(uint); }
            set { _nNorthDoorId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nNorthDoorIdSpecified
        {
            get { return _nNorthDoorId != null; }
            set
            {
                // Same guard as the other fields: a redundant true or false leaves _nNorthDoorId
                // untouched.
                if (value == (_nNorthDoorId == null))
                    _nNorthDoorId = value ? nNorthDoorId : (uint?)null;
            }
        }

        private bool ShouldSerializenNorthDoorId()
        {
            return nNorthDoorIdSpecified;
        }

        private void ResetnNorthDoorId()
        {
            nNorthDoorIdSpecified = false;
        }

        /// <summary>
        /// Stores data for tags this contract does not declare. GetExtensionObject creates the
        /// store only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
