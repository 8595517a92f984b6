/*
 * A protobuf-net message with one optional uint, nSuid, as field 1. The value sits in a nullable
 * field so that zero and absent stay distinct. The Specified flag and the ShouldSerialize/Reset
 * pair, which serializers look up by name, decide whether field 1 is written.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace quarotor {
    [Serializable, ProtoBuf.ProtoContract(Name=@"NotiLeaveStageChar")]
    public class NotiLeaveStageChar : ProtoBuf.IExtensible {
        public NotiLeaveStageChar() {}

        private uint? _nSuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nSuidSpecified {
            get { return _nSuid != null; }
            set {
                // The setter acts only when the requested state differs from the current one.
                // Setting true on an absent value stores the getter's 0, so 0 is then sent.
                // Setting false clears the value. Setting the current state leaves a stored value
                // alone.
                if (value == (_nSuid == null))
                    _nSuid = value ? this.nSuid : (uint?)null;
            }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion
#pragma warning restore 1591, 0612
