/*
 * A protobuf-net message with twelve fields. Fields 1 to 3 (stage id, stage type, channel number)
 * match ReqEnterStage in number and encoding. The other fields carry two object references, three
 * repeated lists, a fixed-size float and three more uint values. Scalars use nullable storage plus
 * Specified flags, references stay null when absent, and lists are getter-only and never null, so
 * decoding fills them in place. Consumers should check each Specified flag before trusting a 0,
 * because unset scalars read as 0 or StageType_None.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace quarotor {

    [Serializable, ProtoBuf.ProtoContract(Name=@"ResEnterStage")]
    public class ResEnterStage : ProtoBuf.IExtensible {
        public ResEnterStage() {}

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
                // The setter acts only on a change of state. True on an absent id stores 0, and
                // false clears it.
                if (value == (_nStageId == null))
                    _nStageId = value ? this.nStageId : (uint?)null;
            }
        } 
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        private landario.StageType? _eStageType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.StageType eStageType {
            // An unset type falls back to StageType_None. Use eStageTypeSpecified to tell that
            // apart from a sent StageType_None.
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
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nChannelNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nChannelNo {
            // An absent channel reads as 0, just as a sent 0 does; only nChannelNoSpecified
            // separates the two.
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
        /// Null means field 4 was not sent. DefaultValue(null) keeps a null reference off the wire,
        /// so readers must null-check before use.
        /// </summary>
        private landario.MyCharInfo _infoMyChar = null;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"infoMyChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.MyCharInfo infoMyChar {
            get { return _infoMyChar; }
            set { _infoMyChar = value; }
        }

        /// <summary>
        /// Field 5, repeated. The list is filled in place during decoding, so it is empty rather
        /// than null when no characters were sent, and decoding into a reused instance appends to
        /// it.
        /// </summary>
        private readonly List<landario.StageCharInfo> _listStageChar = new List<landario.StageCharInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"listStageChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public List<landario.StageCharInfo> listStageChar {
            get { return _listStageChar; }
        }

        /// <summary>
        /// Field 6 behaves like listStageChar: it is never null, decoding appends to it, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly List<landario.NetMonsterInfo> _listMonster = new List<landario.NetMonsterInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public List<landario.NetMonsterInfo> listMonster {
            get { return _listMonster; }
        }

        private float? _fElitePercent;
        /// <summary>
        /// FixedSize writes the float as 4 bytes on field 7. An unset value reads as 0f, so
        /// fElitePercentSpecified is what separates a sent 0 from a missing value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"fElitePercent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float fElitePercent {
            get { return _fElitePercent ?? default(float); }
            set { _fElitePercent = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool fElitePercentSpecified {
            get { return _fElitePercent != null; }
            set {
                // The state check means setting true on a value already set, say 12.5f, keeps
                // 12.5f. Only setting true on an absent value stores 0f.
                if (value == (_fElitePercent == null))
                    _fElitePercent = value ? this.fElitePercent : (float?)null;
            }
        }
        private bool ShouldSerializefElitePercent() { return fElitePercentSpecified; }
        private void ResetfElitePercent() { fElitePercentSpecified = false; }

        private uint? _nRegionBossRemainTime;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nRegionBossRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRegionBossRemainTime {
            // A sent 0 and an absent field both read as 0. nRegionBossRemainTimeSpecified tells
            // them apart.
            get { return _nRegionBossRemainTime ?? default(uint); }
            set { _nRegionBossRemainTime = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nRegionBossRemainTimeSpecified {
            get { return _nRegionBossRemainTime != null; }
            set {
                if (value == (_nRegionBossRemainTime == null))
                    _nRegionBossRemainTime = value ? this.nRegionBossRemainTime : (uint?)null;
            }
        }
        private bool ShouldSerializenRegionBossRemainTime() { return nRegionBossRemainTimeSpecified; }
        private void ResetnRegionBossRemainTime() { nRegionBossRemainTimeSpecified = false; }

        private uint? _nBoxRemainTime;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"nBoxRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBoxRemainTime {
            // Like field 8, an unset value reads as 0. A sender must set the value or the
            // Specified flag for 0 to go out on field 9.
            get { return _nBoxRemainTime ?? default(uint); }
            set { _nBoxRemainTime = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nBoxRemainTimeSpecified {
            get { return _nBoxRemainTime != null; }
            set {
                if (value == (_nBoxRemainTime == null))
                    _nBoxRemainTime = value ? this.nBoxRemainTime : (uint?)null;
            }
        }
        private bool ShouldSerializenBoxRemainTime() { return nBoxRemainTimeSpecified; }
        private void ResetnBoxRemainTime() { nBoxRemainTimeSpecified = false; }

        /// <summary>
        /// Field 10. It is getter-only and readonly, so decoded skills are appended to this
        /// instance and the list is never null.
        /// </summary>
        private readonly List<landario.SkillInfo> _listSkillInfo = new List<landario.SkillInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(10, Name=@"listSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        
        public List<landario.SkillInfo> listSkillInfo {
            get { return _listSkillInfo; }
        }

        /// <summary>
        /// Field 11. It is null when absent, and DefaultValue(null) keeps a null reference from
        /// being written.
        /// </summary>
        private landario.SingleStageInfo _infoSingleStage = null;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"infoSingleStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.SingleStageInfo infoSingleStage {
            get { return _infoSingleStage; }
            set { _infoSingleStage = value; }
        }

        private uint? _nUpperEllaRemainTimeMSec;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"nUpperEllaRemainTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpperEllaRemainTimeMSec {
            // A uint, so the value can range from 0 to 4,294,967,295. An unset value reads as 0.
            get { return _nUpperEllaRemainTimeMSec ?? default(uint); }
            set { _nUpperEllaRemainTimeMSec = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nUpperEllaRemainTimeMSecSpecified {
            get { return _nUpperEllaRemainTimeMSec != null; }
            set {
                // True on an absent value stores 0 and makes field 12 serialize. False removes it,
                // and repeating the current state is a no-op.
                if (value == (_nUpperEllaRemainTimeMSec == null))
                    _nUpperEllaRemainTimeMSec = value ? this.nUpperEllaRemainTimeMSec : (uint?)null;
            }
        }
        private bool ShouldSerializenUpperEllaRemainTimeMSec() { return nUpperEllaRemainTimeMSecSpecified; }
        private void ResetnUpperEllaRemainTimeMSec() { nUpperEllaRemainTimeMSecSpecified = false; }

        /// <summary>
        /// Collects unknown fields so they survive re-serialization. GetExtensionObject creates it
        /// only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion
#pragma warning restore 1591, 0612
