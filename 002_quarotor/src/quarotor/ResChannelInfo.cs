/*
 * A protobuf-net message holding a stage id, a stage type and a repeated list of
 * landario.ChannelInfo, as fields 1 to 3. The two scalars use nullable backing fields with
 * Specified flags, so an unset one is not written. The list has no such flag: it always exists and
 * is simply empty when no entries were set or received.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace quarotor {

    [Serializable, ProtoBuf.ProtoContract(Name=@"ResChannelInfo")]
    public class ResChannelInfo : ProtoBuf.IExtensible {
        public ResChannelInfo() {}

        private uint? _nStageId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId {
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nStageIdSpecified {
            get { return _nStageId != null; }
            set {
                if (value == (_nStageId == null))
                    _nStageId = value ? this.nStageId : (uint?)null;
            }
        } 
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        /// <summary>
        /// Here the stage type is a raw uint, not landario.StageType. An unset value reads as 0,
        /// and comparing it with StageType members needs an explicit cast. On the wire it is still
        /// a varint on field 2.
        /// </summary>
        private uint? _eStageType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint eStageType {
            get { return _eStageType ?? default(uint); }
            set { _eStageType = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool eStageTypeSpecified {
            get { return _eStageType != null; }
            set {
                if (value == (_eStageType == null))
                    _eStageType = value ? this.eStageType : (uint?)null;
            }
        }
        private bool ShouldSerializeeStageType() { return eStageTypeSpecified; }
        private void ReseteStageType() { eStageTypeSpecified = false; }

        /// <summary>
        /// The list is readonly with no setter, so protobuf-net appends decoded entries to this
        /// instance instead of replacing it. It is therefore never null, and decoding into an
        /// object that already holds entries adds to them. A repeated field has no IsRequired or
        /// Specified flag, and an empty list writes nothing.
        /// </summary>
        private readonly List<landario.ChannelInfo> _listChannel = new List<landario.ChannelInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"listChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public List<landario.ChannelInfo> listChannel {
            get { return _listChannel; }
        }

        /// <summary>
        /// Keeps unknown fields for round trips. It is created on demand only when createIfMissing
        /// is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#endregion
#pragma warning restore 1591, 0612
