/*
 * Wraps one optional unsigned id, tag 1, as a protobuf-net message. A nullable field tracks
 * whether it was set, the getter reads 0 when it was not, and ShouldSerializenLastClearId lets the
 * serializer omit it when absent.
 */
namespace landario
{

	[global::ProtoBuf.ProtoContract(Name=@"StoryDungeonInfo")]
    [global::System.Serializable]
    public class StoryDungeonInfo : global::ProtoBuf.IExtensible
    {

        private uint? _nLastClearId;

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
                // True on an unset field stores 0, and false on a set field clears it. A request
                // matching the current state does nothing.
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

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
