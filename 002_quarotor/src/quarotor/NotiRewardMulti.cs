/*
 * Describes the multi-mode reward notification as one protobuf-net contract with twelve tagged
 * fields. These are nDieSuid, experience and level gains, a list of dropped items, a float
 * percentage, PVE and PVP stat blocks, HP/MP, current weight, an EllaBlessInfo block and two PvP
 * tendency values. Scalars use nullable backing fields with Specified, ShouldSerialize and Reset
 * companions, so unset values are left off the wire and read back as zero. Message-typed fields
 * are left out when null. The drop list is the only repeated field and is never null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using landario;

// -------------------------------------------------------------------------------------
// NotiReward : 보상 noti
// 
// (흐름)
// 1) 서버 -> NotiRewardMulti : 멀티모드에서 주는 보상 noti
// -------------------------------------------------------------------------------------

namespace quarotor
{
    [ProtoContract(Name=@"NotiRewardMulti")]
    [global::System.Serializable]
    public partial class NotiRewardMulti : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An unset value reads as 0 through the getter, so check nDieSuidSpecified wherever 0
        /// could be a real id.
        /// </summary>
        private uint? _nDieSuid;
        [ProtoMember(1, IsRequired = false, Name=@"nDieSuid", DataFormat = DataFormat.TwosComplement)]
        public uint nDieSuid
        {
            get { return _nDieSuid ?? default(uint); }
            set { _nDieSuid = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDieSuidSpecified
        {
            get { return _nDieSuid != null; }
            // Flip-only rule: Specified = true on an unset field stores 0, Specified = false on a
            // set field clears it, and assigning the current state again changes nothing.
            set { if (value == (_nDieSuid == null)) _nDieSuid = value ? this.nDieSuid : (uint?)null; }
        }
        private bool ShouldSerializenDieSuid() { return nDieSuidSpecified; }
        private void ResetnDieSuid() { nDieSuidSpecified = false; }

        /// <summary>
        /// nAddExp and nAddLevel are unsigned, so only non-negative amounts fit. Putting a negative
        /// int in them needs a cast, and in an unchecked context (uint)-1 wraps to 4294967295.
        /// </summary>
        private uint? _nAddExp;
        [ProtoMember(2, IsRequired = false, Name=@"nAddExp", DataFormat = DataFormat.TwosComplement)]
        public uint nAddExp
        {
            get { return _nAddExp ?? default(uint); }
            set { _nAddExp = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAddExpSpecified
        {
            get { return _nAddExp != null; }
            set { if (value == (_nAddExp == null)) _nAddExp = value ? this.nAddExp : (uint?)null; }
        }
        private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
        private void ResetnAddExp() { nAddExpSpecified = false; }

        private uint? _nAddLevel;
        [ProtoMember(3, IsRequired = false, Name=@"nAddLevel", DataFormat = DataFormat.TwosComplement)]
        public uint nAddLevel
        {
            get { return _nAddLevel ?? default(uint); }
            set { _nAddLevel = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAddLevelSpecified
        {
            get { return _nAddLevel != null; }
            set { if (value == (_nAddLevel == null)) _nAddLevel = value ? this.nAddLevel : (uint?)null; }
        }
        private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
        private void ResetnAddLevel() { nAddLevelSpecified = false; }

        /// <summary>
        /// The list is created once and has no setter. protobuf-net appends decoded items to this
        /// instance, and callers add or clear entries in place. Each element is written as its own
        /// tag-4 entry. An empty list writes nothing, and readers then see an empty list, never
        /// null.
        /// </summary>
        private readonly List<landario.IntergrationItemInfo> _listDropItem = new List<landario.IntergrationItemInfo>();
        [ProtoMember(4, Name = @"listDropItem")]
        public List<landario.IntergrationItemInfo> listDropItem
        {
            get { return _listDropItem; }
        }

        private float? _fElitePercent;
        /// <summary>
        /// FixedSize always writes the float as four little-endian bytes, whatever its value,
        /// unlike the varint tags above. An unset value reads as 0f.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"fElitePercent", DataFormat = DataFormat.FixedSize)]
        public float fElitePercent
        {
            get { return _fElitePercent ?? default(float); }
            set { _fElitePercent = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fElitePercentSpecified
        {
            get { return _fElitePercent != null; }
            set { if (value == (_fElitePercent == null)) _fElitePercent = value ? this.fElitePercent : (float?)null; }
        }
        private bool ShouldSerializefElitePercent() { return fElitePercentSpecified; }
        private void ResetfElitePercent() { fElitePercentSpecified = false; }

        /// <summary>
        /// The two stat blocks share one type and differ only by tag, 6 for PVE and 7 for PVP, so
        /// swapping the tags would swap them on the receiving side. A null block leaves its tag
        /// out.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [ProtoMember(6, IsRequired = false, Name=@"infoStatPVE", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }

        private landario.CharStatInfo _infoStatPVP = null;
        [ProtoMember(7, IsRequired = false, Name=@"infoStatPVP", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }

        /// <summary>
        /// A null value leaves out tag 8, so receivers must null-check it.
        /// </summary>
        private landario.HpMpInfo _infoHpMp = null;
        [ProtoMember(8, IsRequired = false, Name=@"infoHpMp", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }

        /// <summary>
        /// This field is signed. TwosComplement encodes a negative int as a sign-extended 64-bit
        /// varint, so -1 takes ten bytes on the wire while a small positive value takes one.
        /// </summary>
        private int? _nCurrentWeight;
        [ProtoMember(9, IsRequired = false, Name=@"nCurrentWeight", DataFormat = DataFormat.TwosComplement)]
        public int nCurrentWeight
        {
            get { return _nCurrentWeight ?? default(int); }
            set { _nCurrentWeight = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentWeightSpecified
        {
            get { return _nCurrentWeight != null; }
            set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
        }
        private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
        private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

        /// <summary>
        /// A null value leaves out tag 10, so a receiver cannot tell "no bless data" apart from
        /// "bless data not sent".
        /// </summary>
        private landario.EllaBlessInfo _infoEllaBless = null;
        [ProtoMember(10, IsRequired = false, Name=@"infoEllaBless", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.EllaBlessInfo infoEllaBless
        {
            get { return _infoEllaBless; }
            set { _infoEllaBless = value; }
        }

        /// <summary>
        /// Tags 11 and 12 are both signed ints that use the same ten-byte encoding for negatives.
        /// An unset value reads as 0, so a real 0 can be told apart only through the Specified
        /// flags.
        /// </summary>
        private int? _nPvPTendencyLv;
        [ProtoMember(11, IsRequired = false, Name=@"nPvPTendencyLv", DataFormat = DataFormat.TwosComplement)]
        public int nPvPTendencyLv
        {
            get { return _nPvPTendencyLv ?? default(int); }
            set { _nPvPTendencyLv = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPvPTendencyLvSpecified
        {
            get { return _nPvPTendencyLv != null; }
            set { if (value == (_nPvPTendencyLv == null)) _nPvPTendencyLv = value ? this.nPvPTendencyLv : (int?)null; }
        }
        private bool ShouldSerializenPvPTendencyLv() { return nPvPTendencyLvSpecified; }
        private void ResetnPvPTendencyLv() { nPvPTendencyLvSpecified = false; }

        private int? _nPvPTendency;
        [ProtoMember(12, IsRequired = false, Name=@"nPvPTendency", DataFormat = DataFormat.TwosComplement)]
        public int nPvPTendency
        {
            get { return _nPvPTendency ?? default(int); }
            set { _nPvPTendency = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPvPTendencySpecified
        {
            get { return _nPvPTendency != null; }
            set { if (value == (_nPvPTendency == null)) _nPvPTendency = value ? this.nPvPTendency : (int?)null; }
        }
        private bool ShouldSerializenPvPTendency() { return nPvPTendencySpecified; }
        private void ResetnPvPTendency() { nPvPTendencySpecified = false; }

        /// <summary>
        /// Keeps unknown tags read from the wire, so a later re-serialization carries them through.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
