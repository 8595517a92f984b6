/*
 * A protobuf-net message with two optional fields: a uint stage id as field 1 and a
 * landario.StageType as field 2. Each is backed by a nullable, so an unset field is not written.
 * Reading an unset field gives 0 or StageType_None, and only the matching Specified property tells
 * whether the value was actually set or received.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace quarotor {
    [Serializable, ProtoBuf.ProtoContract(Name=@"ReqChannelInfo")]
    public class ReqChannelInfo : ProtoBuf.IExtensible {
        public ReqChannelInfo() {}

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
                // For example, on a fresh instance, nStageIdSpecified = true stores 0, and the id
                // is then serialized as 0. A later false nulls it again, and repeating true after
                // that keeps whatever id was assigned.
                if (value == (_nStageId == null))
                    _nStageId = value ? this.nStageId : (uint?)null;
            }
        } 
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        private landario.StageType? _eStageType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.StageType eStageType {
            // An unset type reads as StageType_None, so the getter alone cannot tell an explicit
            // StageType_None from an absent field; check eStageTypeSpecified.
            get { return _eStageType ?? landario.StageType.StageType_None; }
            set { _eStageType = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool eStageTypeSpecified {
            get { return _eStageType != null; }
            set {
                if (value == (_eStageType == null))
                    _eStageType = value ? this.eStageType : (landario.StageType?)null;
            }
        }
        private bool ShouldSerializeeStageType() { return eStageTypeSpecified; }
        private void ReseteStageType() { eStageTypeSpecified = false; }

        /// <summary>
        /// Holds fields that have no member here. GetExtensionObject creates it lazily only when
        /// createIfMissing is true, so a message with no unknown data may leave this null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion
#pragma warning restore 1591, 0612
