/*
 * Declares protobuf-net message contracts that carry a party id, a member or character id, or a
 * stage snapshot, as requests, responses and notifications. Every optional scalar keeps a nullable
 * backing field, so an unset value can be told apart from a zero, and the matching ShouldSerialize
 * and Reset hooks tie that presence to what is written. Repeated fields are read-only lists that
 * the serializer fills in place. Each class also keeps an extension object, so unknown fields from
 * the wire survive a read and write cycle. The types share no state, and their members need no
 * particular call order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
using landario;

namespace quarotor
{
    /// <summary>
    /// The ProtoContract name is the message name protobuf-net uses for this type, but on the wire
    /// only field numbers identify data, so renaming a property is harmless while changing a number
    /// breaks compatibility.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResPartyOut")]
    public class ResPartyOut : global::ProtoBuf.IExtensible
    {
        public ResPartyOut()
        {
        }

        /// <summary>
        /// Null means field 1 was never set or was absent on the wire, and only a non-null value is
        /// written out.
        /// </summary>
        private ulong? _nPartyId;
        /// <summary>
        /// TwosComplement writes the value as a plain varint with no zigzag step, so small ids take
        /// one byte and values at or above 2^63 take the full ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            // Reading an unset id yields 0, so a stored 0 and an absent field look the same here,
            // and nPartyIdSpecified is the way to tell them apart.
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this presence flag out of XML output, and Browsable(false) hides it from
        /// designer property grids, leaving only the value property visible.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            // The assignment runs only when the flag really changes. On a fresh object, setting
            // true stores the getter's default, so field 1 becomes an explicit 0. With 42 stored,
            // setting false clears it to null. Setting true while 42 is held changes nothing.
            set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
        }
        /// <summary>
        /// The serializer finds this private hook by its ShouldSerialize name prefix through
        /// reflection, so an unset id adds no bytes to the message.
        /// </summary>
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        /// <summary>
        /// Reset returns the field to null, the same state as a freshly built object.
        /// </summary>
        private void ResetnPartyId() { nPartyIdSpecified = false; }

        /// <summary>
        /// Starts as null and holds any fields this contract does not declare, so that they can be
        /// written back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface method hands the field by ref to protobuf-net, which creates the
        /// store only when createIfMissing is true and otherwise returns the current, possibly
        /// null, value.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Carries one optional member id in field 1 and nothing else.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqPartyMemberOrderOut")]
    public class ReqPartyMemberOrderOut : global::ProtoBuf.IExtensible
    {
        public ReqPartyMemberOrderOut()
        {
        }

        /// <summary>
        /// A null here means the request carries no member id at all, which differs from sending id
        /// 0.
        /// </summary>
        private ulong? _nMemberCuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nMemberCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMemberCuid
        {
            get { return _nMemberCuid ?? default(ulong); }
            set { _nMemberCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberCuidSpecified
        {
            get { return _nMemberCuid != null; }
            // Setting the flag to true on a new instance stores 0 explicitly, so the message then
            // carries field 1 with value 0.
            set { if (value == (_nMemberCuid == null)) _nMemberCuid = value ? this.nMemberCuid : (ulong?)null; }
        }
        private bool ShouldSerializenMemberCuid() { return nMemberCuidSpecified; }
        private void ResetnMemberCuid() { nMemberCuidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Has the same field number, type and format as the request above, so the bytes of either
    /// message decode cleanly as the other.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResPartyMemberOrderOut")]
    public class ResPartyMemberOrderOut : global::ProtoBuf.IExtensible
    {
        public ResPartyMemberOrderOut()
        {
        }

        private ulong? _nMemberCuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nMemberCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMemberCuid
        {
            // Returns 0 when the response carried no member id.
            get { return _nMemberCuid ?? default(ulong); }
            set { _nMemberCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberCuidSpecified
        {
            get { return _nMemberCuid != null; }
            set { if (value == (_nMemberCuid == null)) _nMemberCuid = value ? this.nMemberCuid : (ulong?)null; }
        }
        private bool ShouldSerializenMemberCuid() { return nMemberCuidSpecified; }
        private void ResetnMemberCuid() { nMemberCuidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Its wire layout matches ResPartyOut: one optional ulong in field 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiPartyOrderOut")]
    public class NotiPartyOrderOut : global::ProtoBuf.IExtensible
    {
        public NotiPartyOrderOut()
        {
        }

        private ulong? _nPartyId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Pairs an optional party id with one nested character record in field 2.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiPartyMemberOut")]
    public class NotiPartyMemberOut : global::ProtoBuf.IExtensible
    {
        public NotiPartyMemberOut()
        {
        }

        private ulong? _nPartyId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }

        /// <summary>
        /// A reference field tracks presence by itself: null means field 2 is absent, so it needs
        /// no separate Specified flag or ShouldSerialize hook.
        /// </summary>
        private PartyCharInfo _infoOutMember = null;
        /// <summary>
        /// Default format for a nested message writes it length-prefixed, and DefaultValue(null)
        /// marks null as the value that need not be written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"infoOutMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PartyCharInfo infoOutMember
        {
            get { return _infoOutMember; }
            // The setter stores the reference as given. Later changes to that object show up in
            // this message until it is serialized.
            set { _infoOutMember = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Holds a single optional character id in field 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqPartyManagerChange")]
    public class ReqPartyManagerChange : global::ProtoBuf.IExtensible
    {
        public ReqPartyManagerChange()
        {
        }

        private ulong? _nCuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nCuid
        {
            get { return _nCuid ?? default(ulong); }
            set { _nCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCuidSpecified
        {
            get { return _nCuid != null; }
            // Clearing the flag drops any stored id, so nCuid then reads 0 and field 1 is not
            // sent.
            set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
        }
        private bool ShouldSerializenCuid() { return nCuidSpecified; }
        private void ResetnCuid() { nCuidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Has the same single-field layout as ReqPartyManagerChange, so both decode the same bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResPartyManagerChange")]
    public class ResPartyManagerChange : global::ProtoBuf.IExtensible
    {
        public ResPartyManagerChange()
        {
        }

        private ulong? _nCuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nCuid
        {
            get { return _nCuid ?? default(ulong); }
            set { _nCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCuidSpecified
        {
            get { return _nCuid != null; }
            set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
        }
        private bool ShouldSerializenCuid() { return nCuidSpecified; }
        private void ResetnCuid() { nCuidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Carries an optional party id and a repeated list of character records.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotiPartyManagerChange")]
    public class NotiPartyManagerChange : global::ProtoBuf.IExtensible
    {
        public NotiPartyManagerChange()
        {
        }

        private ulong? _nPartyId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nPartyId
        {
            get { return _nPartyId ?? default(ulong); }
            set { _nPartyId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPartyIdSpecified
        {
            get { return _nPartyId != null; }
            set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
        }
        private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
        private void ResetnPartyId() { nPartyIdSpecified = false; }

        /// <summary>
        /// The list is created once and never replaced. On reading, each field-2 entry is decoded
        /// and appended, so merging into an existing instance adds to the items already there and
        /// does not overwrite them.
        /// </summary>
        private readonly List<PartyCharInfo> _listMember = new List<PartyCharInfo>();
        /// <summary>
        /// A repeated field has no presence flag. An empty list writes nothing, and on reading it
        /// stays empty when no field-2 entries arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"listMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PartyCharInfo> listMember
        {
            // Having no setter, callers fill the list through Add or Clear on the returned
            // instance.
            get { return _listMember; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Carries one optional member id in field 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqPartyMemberTeleport")]
    public class ReqPartyMemberTeleport : global::ProtoBuf.IExtensible
    {
        public ReqPartyMemberTeleport()
        {
        }

        private ulong? _nMemberCuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nMemberCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMemberCuid
        {
            // An absent member id reads as 0, so check nMemberCuidSpecified before using the
            // value.
            get { return _nMemberCuid ?? default(ulong); }
            set { _nMemberCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMemberCuidSpecified
        {
            get { return _nMemberCuid != null; }
            set { if (value == (_nMemberCuid == null)) _nMemberCuid = value ? this.nMemberCuid : (ulong?)null; }
        }
        private bool ShouldSerializenMemberCuid() { return nMemberCuidSpecified; }
        private void ResetnMemberCuid() { nMemberCuidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// The widest message here: scalar fields 1, 2, 3, 7, 8 and 10, one nested record in 4 and
    /// lists in 5, 6 and 9. The numbers set the wire identity, whatever the declaration order.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResPartyMemberTeleport")]
    public class ResPartyMemberTeleport : global::ProtoBuf.IExtensible
    {
        public ResPartyMemberTeleport()
        {
        }

        /// <summary>
        /// An optional uint, also written as a plain varint, so values below 128 take one byte.
        /// </summary>
        private uint? _nStageId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId
        {
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStageIdSpecified
        {
            get { return _nStageId != null; }
            set { if (value == (_nStageId == null)) _nStageId = value ? this.nStageId : (uint?)null; }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        /// <summary>
        /// The enum is stored nullable so an explicit StageType_None can be told apart from an
        /// absent field 2.
        /// </summary>
        private StageType? _eStageType;
        /// <summary>
        /// With TwosComplement the enum is written as its underlying integer value in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"eStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public StageType eStageType
        {
            // When field 2 was absent the getter falls back to StageType.StageType_None, not the
            // enum's zero value.
            get { return _eStageType ?? StageType.StageType_None; }
            set { _eStageType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eStageTypeSpecified
        {
            get { return _eStageType != null; }
            // Setting the flag true on a new instance stores StageType_None explicitly, so field 2
            // is written with that value.
            set { if (value == (_eStageType == null)) _eStageType = value ? this.eStageType : (StageType?)null; }
        }
        private bool ShouldSerializeeStageType() { return eStageTypeSpecified; }
        private void ReseteStageType() { eStageTypeSpecified = false; }

        /// <summary>
        /// Null means field 3 is absent, and the getter then reports channel 0.
        /// </summary>
        private uint? _nChannelNo;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nChannelNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nChannelNo
        {
            get { return _nChannelNo ?? default(uint); }
            set { _nChannelNo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nChannelNoSpecified
        {
            get { return _nChannelNo != null; }
            set { if (value == (_nChannelNo == null)) _nChannelNo = value ? this.nChannelNo : (uint?)null; }
        }
        private bool ShouldSerializenChannelNo() { return nChannelNoSpecified; }
        private void ResetnChannelNo() { nChannelNoSpecified = false; }

        /// <summary>
        /// Null leaves field 4 out of the output. A non-null record is written length-prefixed, and
        /// it is held by reference without being copied.
        /// </summary>
        private MyCharInfo _infoMyChar = null;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"infoMyChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MyCharInfo infoMyChar
        {
            get { return _infoMyChar; }
            set { _infoMyChar = value; }
        }
        /// <summary>
        /// Field 5 repeats once per element. Decoded entries are appended to this list, which is
        /// never swapped for a new one.
        /// </summary>
        private readonly List<StageCharInfo> _listStageChar = new List<StageCharInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"listStageChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StageCharInfo> listStageChar
        {
            get { return _listStageChar; }
        }

        /// <summary>
        /// Field 6 works like field 5: it is empty until entries arrive, and it is filled in place
        /// on reading.
        /// </summary>
        private readonly List<NetMonsterInfo> _listMonster = new List<NetMonsterInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name = @"listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NetMonsterInfo> listMonster
        {
            get { return _listMonster; }
        }

        /// <summary>
        /// The getter reports 0 both for a sent 0 and for a missing field 7, and the Specified flag
        /// tells them apart.
        /// </summary>
        private uint? _nRegionBossRemainTime;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"nRegionBossRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRegionBossRemainTime
        {
            get { return _nRegionBossRemainTime ?? default(uint); }
            set { _nRegionBossRemainTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRegionBossRemainTimeSpecified
        {
            get { return _nRegionBossRemainTime != null; }
            // Clearing the flag drops the value, so field 7 is skipped on output.
            set { if (value == (_nRegionBossRemainTime == null)) _nRegionBossRemainTime = value ? this.nRegionBossRemainTime : (uint?)null; }
        }
        private bool ShouldSerializenRegionBossRemainTime() { return nRegionBossRemainTimeSpecified; }
        private void ResetnRegionBossRemainTime() { nRegionBossRemainTimeSpecified = false; }

        /// <summary>
        /// Field 8 follows the same nullable pattern, and an absent value reads as 0.
        /// </summary>
        private uint? _nBoxRemainTime;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"nBoxRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBoxRemainTime
        {
            get { return _nBoxRemainTime ?? default(uint); }
            set { _nBoxRemainTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBoxRemainTimeSpecified
        {
            get { return _nBoxRemainTime != null; }
            set { if (value == (_nBoxRemainTime == null)) _nBoxRemainTime = value ? this.nBoxRemainTime : (uint?)null; }
        }
        private bool ShouldSerializenBoxRemainTime() { return nBoxRemainTimeSpecified; }
        private void ResetnBoxRemainTime() { nBoxRemainTimeSpecified = false; }

        /// <summary>
        /// Field 9 is a third read-only list, so callers add skill entries to the instance returned
        /// by the getter.
        /// </summary>
        private readonly List<SkillInfo> _listSkillInfo = new List<SkillInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(9, Name = @"listSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SkillInfo> listSkillInfo
        {
            get { return _listSkillInfo; }
        }

        /// <summary>
        /// Field 10 is an optional uint: null means not sent, and the getter then yields 0.
        /// </summary>
        private uint? _nUpperEllaRemainTimeMSec;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"nUpperEllaRemainTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpperEllaRemainTimeMSec
        {
            get { return _nUpperEllaRemainTimeMSec ?? default(uint); }
            set { _nUpperEllaRemainTimeMSec = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUpperEllaRemainTimeMSecSpecified
        {
            get { return _nUpperEllaRemainTimeMSec != null; }
            // A new instance whose flag is set to true writes field 10 with an explicit 0.
            set { if (value == (_nUpperEllaRemainTimeMSec == null)) _nUpperEllaRemainTimeMSec = value ? this.nUpperEllaRemainTimeMSec : (uint?)null; }
        }
        private bool ShouldSerializenUpperEllaRemainTimeMSec() { return nUpperEllaRemainTimeMSecSpecified; }
        private void ResetnUpperEllaRemainTimeMSec() { nUpperEllaRemainTimeMSecSpecified = false; }

        /// <summary>
        /// This message keeps its own unknown-field store, separate from those of the nested
        /// records and list items it holds.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
