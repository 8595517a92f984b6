/*
 * Serializes three optional unsigned counters with protobuf-net under tags 1 to 3. Every counter
 * uses the same scheme: a nullable backing field, a property that reads 0 when unset, and a
 * Specified flag that exposes or toggles presence. Private ShouldSerialize methods return that
 * flag, so only counters that were assigned reach the wire. Reset methods clear presence through
 * the flag, and undeclared fields read from a stream are kept in the extension object.
 */
namespace landario
{

	[global::ProtoBuf.ProtoContract(Name=@"ChampionBridgeRemainInfo")]
    [global::System.Serializable]
    public class ChampionBridgeRemainInfo : global::ProtoBuf.IExtensible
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
        /// Third counter, tag 3. It follows the same presence rules as the first two.
        /// </summary>
        private uint? _nRewardRemainCount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nRewardRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRewardRemainCount
        {
            get { return _nRewardRemainCount ?? default(uint); }
            set { _nRewardRemainCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRewardRemainCountSpecified
        {
            get { return _nRewardRemainCount != null; }
            set
            {
                // Example: with _nRewardRemainCount null, setting nRewardRemainCountSpecified to
                // true stores 0 and the counter is then serialized as 0. Setting it to false
                // afterwards returns it to null, and the getter still reads 0.
                if (value == (_nRewardRemainCount == null))
                    _nRewardRemainCount = value ? nRewardRemainCount : (uint?)null;
            }
        }

        /// <summary>
        /// Returns false while the field is null, so tag 3 is left out instead of being written as
        /// 0.
        /// </summary>
        private bool ShouldSerializenRewardRemainCount()
        {
            return nRewardRemainCountSpecified;
        }

        private void ResetnRewardRemainCount()
        {
            nRewardRemainCountSpecified = false;
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields from the incoming data are stored here so that re-serializing this object
        /// does not drop them. Passing createIfMissing as false never allocates one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
