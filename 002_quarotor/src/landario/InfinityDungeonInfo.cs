/*
 * Encodes an optional unsigned id under tag 1 and an optional unsigned counter under tag 2 as a
 * protobuf-net message. Each value is held in a nullable field, and its getter returns 0 when
 * absent. The Specified property tells whether the value was assigned. The ShouldSerialize methods
 * pass that flag to the serializer so absent values are skipped. Undeclared incoming fields are
 * kept in the extension object.
 */
namespace landario
{

	[global::ProtoBuf.ProtoContract(Name=@"InfinityDungeonInfo")]
    [global::System.Serializable]
    public class InfinityDungeonInfo : global::ProtoBuf.IExtensible
    {

        private uint? _nLastClearId;

        /// <summary>
        /// Tag 1 here carries nLastClearId. Data encoded under this contract relies on that number,
        /// so it must stay fixed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nLastClearId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_nLastClearId == null))
                    _nLastClearId = value ? nLastClearId : (uint?)null;
            }
        }

        private bool ShouldSerializenLastClearId()
        {
            return nLastClearIdSpecified;
        }

        private void ResetnLastClearId()
        {
            nLastClearIdSpecified = false;
        }

        private uint? _nRewardRemainCount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nRewardRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                // Example: on a fresh object, setting nRewardRemainCountSpecified to true stores 0
                // and tag 2 is then written as 0. Setting it to false clears it again.
                if (value == (_nRewardRemainCount == null))
                    _nRewardRemainCount = value ? nRewardRemainCount : (uint?)null;
            }
        }

        private bool ShouldSerializenRewardRemainCount()
        {
            return nRewardRemainCountSpecified;
        }

        private void ResetnRewardRemainCount()
        {
            nRewardRemainCountSpecified = false;
        }

        /// <summary>
        /// Holds unknown fields so that a read followed by a write keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
