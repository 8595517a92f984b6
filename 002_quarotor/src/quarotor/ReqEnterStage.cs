/*
 * A protobuf-net message with four optional scalars, numbered 1 to 4: stage id, stage type,
 * channel number and monster id. Each is stored as a nullable with a Specified flag, so the 0 or
 * StageType_None read from an unset field must not be taken as a sent value. Fields 1 and 2 have
 * the same numbers, types and encodings as in ReqChannelInfo, so their bytes on the wire are
 * identical in both messages.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace quarotor {
    [Serializable, ProtoBuf.ProtoContract(Name=@"ReqEnterStage")]
    public class ReqEnterStage : ProtoBuf.IExtensible {
        public ReqEnterStage() {}

        private uint? _nStageId;
        /// <summary>
        /// In C#, ProtoMember and ProtoMemberAttribute name the same attribute, so the members here
        /// written with either spelling serialize alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId {
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nStageIdSpecified {
            get { return _nStageId != null; }
            set {
                // The setter changes only a mismatched state. True on an absent id stores 0 and
                // marks it present, false drops the id, and repeating the current state does
                // nothing.
                if (value == (_nStageId == null))
                    _nStageId = value ? this.nStageId : (uint?)null;
            }
        } 
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        private landario.StageType? _eStageType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.StageType eStageType {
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

        private uint? _nChannelNo;
        /// <summary>
        /// Field 3 is written as a varint. Once nChannelNoSpecified is true, an explicit channel 0
        /// is serialized like any other number.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nChannelNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nChannelNo {
            get { return _nChannelNo ?? default(uint); }
            set { _nChannelNo = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nChannelNoSpecified {
            get { return _nChannelNo != null; }
            set {
                if (value == (_nChannelNo == null))
                    _nChannelNo = value ? this.nChannelNo : (uint?)null;
            }
        }
        private bool ShouldSerializenChannelNo() { return nChannelNoSpecified; }
        private void ResetnChannelNo() { nChannelNoSpecified = false; }

        /// <summary>
        /// An absent monster id reads as 0. Check nMonsterIdSpecified before treating 0 as a real
        /// id.
        /// </summary>
        private uint? _nMonsterId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nMonsterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMonsterId {
            get { return _nMonsterId ?? default(uint); }
            set { _nMonsterId = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nMonsterIdSpecified {
            get { return _nMonsterId != null; }
            set {
                if (value == (_nMonsterId == null))
                    _nMonsterId = value ? this.nMonsterId : (uint?)null;
            }
        }
        private bool ShouldSerializenMonsterId() { return nMonsterIdSpecified; }
        private void ResetnMonsterId() { nMonsterIdSpecified = false; }

        /// <summary>
        /// Holds unknown fields so they are written back out on re-serialization.
        /// GetExtensionObject creates it only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion
#pragma warning restore 1591, 0612
