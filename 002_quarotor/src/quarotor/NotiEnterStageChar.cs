/*
 * A protobuf-net message contract that holds one optional landario.StageCharInfo as field 1. Any
 * field it has no member for is kept in an extension object, so that field survives a
 * read-then-write round trip.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace quarotor {
    [Serializable, ProtoBuf.ProtoContract(Name=@"NotiEnterStageChar")]
    public class NotiEnterStageChar : ProtoBuf.IExtensible {
        public NotiEnterStageChar() {}

        /// <summary>
        /// A null reference means field 1 is absent. DefaultValue(null) declares null as the
        /// default, so a null value is left off the wire, and decoding a message without field 1
        /// leaves this null.
        /// </summary>
        private landario.StageCharInfo _infoStageCharInfo = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoStageCharInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.StageCharInfo infoStageCharInfo {
            get { return _infoStageCharInfo; }
            set { _infoStageCharInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion
#pragma warning restore 1591, 0612
