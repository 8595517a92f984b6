/*
 * Defines protobuf-net message contracts, one class per message: a PvP reward notice, a user
 * location lookup and its reply, a teleport request and its reply, an enter-room data request and
 * reply, and a money change notice. Each optional scalar lives in a nullable or reference backing
 * field, and null means the field is absent from the wire. The public getter hides that by
 * returning a fallback value, and the paired Specified property plus the ShouldSerialize and Reset
 * methods expose and control presence for the serializer. Repeated fields are read-only lists that
 * deserialization fills in place. Each class keeps its own extension storage so that unknown
 * fields are held rather than dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace quarotor
{
    /// <summary>
    /// The contract name and the ProtoMember numbers define the wire format: field 1 is an optional
    /// enum and field 2 an optional nested message. Renumbering either breaks compatibility with
    /// peers that still use the old numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotiPvpReward")]
    public class NotiPvpReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null value means field 1 was neither received nor set. This is different from holding
        /// PRT_Reward, even though the getter reports both the same way.
        /// </summary>
        private landario.PvpRewardType? _ePvpRewardType;
        /// <summary>
        /// A null value means field 2 is absent; the serializer writes nothing for a null message
        /// member.
        /// </summary>
        private landario.ChangeMoneyInfo _infoChangeMoney = null;
        /// <summary>
        /// Extension storage for fields that this class does not declare. It stays null until
        /// GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the enum's underlying integer as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ePvpRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.PvpRewardType ePvpRewardType
        {
            // Returns PRT_Reward when the field is absent, so callers need ePvpRewardTypeSpecified
            // to tell absent from an explicit PRT_Reward.
            get { return _ePvpRewardType ?? landario.PvpRewardType.PRT_Reward; }
            set { _ePvpRewardType = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this presence flag out of XML output, and Browsable(false) hides it from
        /// property grids; protobuf-net still reads it.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ePvpRewardTypeSpecified
        {
            get { return _ePvpRewardType != null; }
            set
            {
                bool flag = value;
                // The assignment runs only when the request differs from the current state.
                // Setting true on a null field stores the getter's fallback (PRT_Reward), setting
                // false on a present field nulls it, and any other call is a no-op that keeps the
                // existing value.
                if (flag == (_ePvpRewardType == null)) _ePvpRewardType = flag ? ePvpRewardType : (landario.PvpRewardType?) null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and skips field 1 when it returns
        /// false. Assigning PRT_Reward explicitly therefore still writes the field.
        /// </summary>
        private bool ShouldSerializeePvpRewardType() { return ePvpRewardTypeSpecified; }
        /// <summary>
        /// Clears presence, which also discards the stored value.
        /// </summary>
        private void ResetePvpRewardType() { ePvpRewardTypeSpecified = false; }

        /// <summary>
        /// Default format encodes the nested message as a length-delimited field.
        /// DefaultValue(null) states that null is the unset state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            // Can return null, both after deserializing a message without field 2 and on a fresh
            // instance, so callers must check it.
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }

        /// <summary>
        /// An explicit interface member, so it is reachable only through IExtensible. It delegates
        /// to the library helper, which allocates storage into extensionObject only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// A request with a single optional string, field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqFindUserLocation")]
    public class ReqFindUserLocation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null value marks the field as absent. An empty string is a separate value that is
        /// present and gets serialized.
        /// </summary>
        private string _strTargetNick;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="strTargetNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTargetNick
        {
            // Falls back to "" when absent. Unset gives "" with strTargetNickSpecified false,
            // while assigning "" gives the same text but Specified true, so a zero-length string
            // is written.
            get { return _strTargetNick ?? ""; }
            set { _strTargetNick = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTargetNickSpecified
        {
            get { return _strTargetNick != null; }
            set
            {
                bool flag = value;
                // Setting Specified to true on a null field stores "", the getter's fallback, so
                // an empty string goes on the wire.
                if (flag == (_strTargetNick == null)) _strTargetNick = flag ? strTargetNick : (string) null;
            }
        }
        private bool ShouldSerializestrTargetNick() { return strTargetNickSpecified; }
        private void ResetstrTargetNick() { strTargetNickSpecified = false; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A reply with two optional fields: a stage type enum as field 1 and an unsigned stage id as
    /// field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResFindUserLocation")]
    public class ResFindUserLocation : global::ProtoBuf.IExtensible
    {
        private landario.StageType? _eStageType;
        private uint? _nStageId;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="eStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.StageType eStageType
        {
            // Absent reads as StageType_None, the same as an explicit StageType_None.
            get { return _eStageType ?? landario.StageType.StageType_None; }
            set { _eStageType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eStageTypeSpecified
        {
            get { return _eStageType != null; }
            set
            {
                bool flag = value;
                // Follows the same presence rule as the other Specified setters: turning presence
                // on for a null field stores StageType_None.
                if (flag == (_eStageType == null)) _eStageType = flag ? eStageType : (landario.StageType?) null;
            }
        }
        private bool ShouldSerializeeStageType() { return eStageTypeSpecified; }
        private void ReseteStageType() { eStageTypeSpecified = false; }

        /// <summary>
        /// For uint, TwosComplement is an ordinary unsigned varint, so 0 costs one byte when
        /// present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId
        {
            // Returns 0 when absent, so a present zero id is visible only through
            // nStageIdSpecified.
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStageIdSpecified
        {
            get { return _nStageId != null; }
            set
            {
                bool flag = value;
                // Trace: with _nStageId null, setting true gives flag true equal to (null ==
                // null), so 0 is stored and will be written. With 42 stored, setting true does
                // nothing, and setting false sets it to null, losing 42.
                if (flag == (_nStageId == null)) _nStageId = flag ? nStageId : (uint?) null;
            }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request with three optional fields: an unsigned index (1), a target nick (2) and a cost
    /// type enum (3).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqRevengeTeleport")]
    public class ReqRevengeTeleport : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means field 1 is absent; the getter then yields 0.
        /// </summary>
        private uint? _nIdx;
        private string _strTargetNick;
        /// <summary>
        /// Null means field 3 is absent. The fallback is Cash rather than an enum's zero value, so
        /// the chosen default matters.
        /// </summary>
        private landario.CostType? _eCostType;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nIdx
        {
            // An explicit 0 and an absent field read the same here; use nIdxSpecified to separate
            // them.
            get { return _nIdx ?? default(uint); }
            set { _nIdx = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIdxSpecified
        {
            get { return _nIdx != null; }
            set
            {
                bool flag = value;
                if (flag == (_nIdx == null)) _nIdx = flag ? nIdx : (uint?) null;
            }
        }
        private bool ShouldSerializenIdx() { return nIdxSpecified; }
        private void ResetnIdx() { nIdxSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="strTargetNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTargetNick
        {
            // Reads "" when absent, exactly like ReqFindUserLocation.strTargetNick; the two are
            // independent fields in different messages.
            get { return _strTargetNick ?? ""; }
            set { _strTargetNick = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTargetNickSpecified
        {
            get { return _strTargetNick != null; }
            set
            {
                bool flag = value;
                if (flag == (_strTargetNick == null)) _strTargetNick = flag ? strTargetNick : (string) null;
            }
        }
        private bool ShouldSerializestrTargetNick() { return strTargetNickSpecified; }
        private void ResetstrTargetNick() { strTargetNickSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="eCostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.CostType eCostType
        {
            // Example: a new instance reads Cash with eCostTypeSpecified false and sends no field
            // 3, while assigning Cash makes the flag true and field 3 is written.
            get { return _eCostType ?? landario.CostType.Cash; }
            set { _eCostType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eCostTypeSpecified
        {
            get { return _eCostType != null; }
            set
            {
                bool flag = value;
                // Turning presence on while null locks in Cash as a real, serialized value.
                if (flag == (_eCostType == null)) _eCostType = flag ? eCostType : (landario.CostType?) null;
            }
        }
        /// <summary>
        /// Field 3 is written only while _eCostType is non-null, whatever its value.
        /// </summary>
        private bool ShouldSerializeeCostType() { return eCostTypeSpecified; }
        private void ReseteCostType() { eCostTypeSpecified = false; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A reply mixing five optional unsigned or enum scalars, two optional nested messages
    /// (infoMyChar, infoChangeMoney) and three repeated lists (stage characters, monsters, skills)
    /// in fields 1 to 11.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResRevengeTeleport")]
    public class ResRevengeTeleport : global::ProtoBuf.IExtensible
    {
        private uint? _nStageId;
        private landario.StageType? _eStageType;
        private uint? _nChannelNo;
        /// <summary>
        /// Null means field 4 is absent.
        /// </summary>
        private landario.MyCharInfo _infoMyChar = null;
        /// <summary>
        /// Readonly and created here, so the list is never null. Deserializing merges by appending
        /// to it, so reusing an instance keeps the earlier entries unless cleared.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.StageCharInfo> _listStageChar = new global::System.Collections.Generic.List<landario.StageCharInfo>();
        private readonly global::System.Collections.Generic.List<landario.NetMonsterInfo> _listMonster = new global::System.Collections.Generic.List<landario.NetMonsterInfo>();
        /// <summary>
        /// Null means field 7 is absent; the getter then returns 0.
        /// </summary>
        private uint? _nRegionBossRemainTime;
        private uint? _nBoxRemainTime;
        /// <summary>
        /// Null means field 9 is absent; it uses the same nested type as NotiPvpReward and
        /// NotiChangeMoney.
        /// </summary>
        private landario.ChangeMoneyInfo _infoChangeMoney = null;
        private readonly global::System.Collections.Generic.List<landario.SkillInfo> _listSkillInfo = new global::System.Collections.Generic.List<landario.SkillInfo>();
        /// <summary>
        /// Null means field 11 is absent.
        /// </summary>
        private uint? _nUpperEllaRemainTimeMSec;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId
        {
            // Reads 0 when field 1 is absent.
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStageIdSpecified
        {
            get { return _nStageId != null; }
            set
            {
                bool flag = value;
                if (flag == (_nStageId == null)) _nStageId = flag ? nStageId : (uint?) null;
            }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="eStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.StageType eStageType
        {
            // StageType_None stands in when field 2 is absent.
            get { return _eStageType ?? landario.StageType.StageType_None; }
            set { _eStageType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eStageTypeSpecified
        {
            get { return _eStageType != null; }
            set
            {
                bool flag = value;
                if (flag == (_eStageType == null)) _eStageType = flag ? eStageType : (landario.StageType?) null;
            }
        }
        private bool ShouldSerializeeStageType() { return eStageTypeSpecified; }
        private void ReseteStageType() { eStageTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nChannelNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nChannelNo
        {
            // Reads 0 when field 3 is absent, indistinguishable from channel 0 without
            // nChannelNoSpecified.
            get { return _nChannelNo ?? default(uint); }
            set { _nChannelNo = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nChannelNoSpecified
        {
            get { return _nChannelNo != null; }
            set
            {
                bool flag = value;
                if (flag == (_nChannelNo == null)) _nChannelNo = flag ? nChannelNo : (uint?) null;
            }
        }
        private bool ShouldSerializenChannelNo() { return nChannelNoSpecified; }
        private void ResetnChannelNo() { nChannelNoSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="infoMyChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.MyCharInfo infoMyChar
        {
            // May be null; check before dereferencing.
            get { return _infoMyChar; }
            set { _infoMyChar = value; }
        }

        /// <summary>
        /// A repeated field, so it has no IsRequired, Specified or ShouldSerialize member; an empty
        /// list writes nothing, and each element is written as its own length-delimited entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name="listStageChar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.StageCharInfo> listStageChar
        {
            // Getter only: callers add to or clear the list and cannot replace it.
            get { return _listStageChar; }
        }

        [global::ProtoBuf.ProtoMember(6, Name="listMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.NetMonsterInfo> listMonster
        {
            get { return _listMonster; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="nRegionBossRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRegionBossRemainTime
        {
            // Returns 0 when absent, the same as an explicit 0.
            get { return _nRegionBossRemainTime ?? default(uint); }
            set { _nRegionBossRemainTime = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRegionBossRemainTimeSpecified
        {
            get { return _nRegionBossRemainTime != null; }
            set
            {
                bool flag = value;
                // Setting true while null stores 0 and makes field 7 serialize.
                if (flag == (_nRegionBossRemainTime == null)) _nRegionBossRemainTime = flag ? nRegionBossRemainTime : (uint?) null;
            }
        }
        private bool ShouldSerializenRegionBossRemainTime() { return nRegionBossRemainTimeSpecified; }
        private void ResetnRegionBossRemainTime() { nRegionBossRemainTimeSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="nBoxRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBoxRemainTime
        {
            // Reads 0 when field 8 is absent.
            get { return _nBoxRemainTime ?? default(uint); }
            set { _nBoxRemainTime = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBoxRemainTimeSpecified
        {
            get { return _nBoxRemainTime != null; }
            set
            {
                bool flag = value;
                // The same toggle rule applies: presence on stores 0, presence off nulls the
                // value.
                if (flag == (_nBoxRemainTime == null)) _nBoxRemainTime = flag ? nBoxRemainTime : (uint?) null;
            }
        }
        private bool ShouldSerializenBoxRemainTime() { return nBoxRemainTimeSpecified; }
        private void ResetnBoxRemainTime() { nBoxRemainTimeSpecified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            // May be null when field 9 was absent.
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }

        /// <summary>
        /// Repeated nested messages, filled by appending like listStageChar.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name="listSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.SkillInfo> listSkillInfo
        {
            get { return _listSkillInfo; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="nUpperEllaRemainTimeMSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nUpperEllaRemainTimeMSec
        {
            // Returns 0 when field 11 is absent.
            get { return _nUpperEllaRemainTimeMSec ?? default(uint); }
            set { _nUpperEllaRemainTimeMSec = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUpperEllaRemainTimeMSecSpecified
        {
            get { return _nUpperEllaRemainTimeMSec != null; }
            set
            {
                bool flag = value;
                // Turning presence off discards any stored value.
                if (flag == (_nUpperEllaRemainTimeMSec == null)) _nUpperEllaRemainTimeMSec = flag ? nUpperEllaRemainTimeMSec : (uint?) null;
            }
        }
        private bool ShouldSerializenUpperEllaRemainTimeMSec() { return nUpperEllaRemainTimeMSecSpecified; }
        private void ResetnUpperEllaRemainTimeMSec() { nUpperEllaRemainTimeMSecSpecified = false; }

        /// <summary>
        /// Extension storage is separate for each instance; unknown fields from one message never
        /// reach another.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A message with no declared fields: serializing it gives an empty payload, and every field it
    /// receives is unknown and lands in extension storage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqGetEnterRoomData")]
    public class ReqGetEnterRoomData : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A reply with six optional fields: three unsigned numbers, a string and two unsigned
    /// coordinates, numbered 1 to 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ResGetEnterRoomData")]
    public class ResGetEnterRoomData : global::ProtoBuf.IExtensible
    {
        private uint? _nCasterSuid;
        private uint? _nTargetSuid;
        private uint? _nType;
        /// <summary>
        /// Despite the n prefix this is a string; null means field 4 is absent.
        /// </summary>
        private string _nStr;
        /// <summary>
        /// Null means field 5 is absent; the getter then returns 0.
        /// </summary>
        private uint? _nPos_X;
        private uint? _nPos_Y;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nCasterSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCasterSuid
        {
            // Reads 0 when field 1 is absent.
            get { return _nCasterSuid ?? default(uint); }
            set { _nCasterSuid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCasterSuidSpecified
        {
            get { return _nCasterSuid != null; }
            set
            {
                bool flag = value;
                if (flag == (_nCasterSuid == null)) _nCasterSuid = flag ? nCasterSuid : (uint?) null;
            }
        }
        private bool ShouldSerializenCasterSuid() { return nCasterSuidSpecified; }
        private void ResetnCasterSuid() { nCasterSuidSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nTargetSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTargetSuid
        {
            // Reads 0 when field 2 is absent.
            get { return _nTargetSuid ?? default(uint); }
            set { _nTargetSuid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTargetSuidSpecified
        {
            get { return _nTargetSuid != null; }
            set
            {
                bool flag = value;
                if (flag == (_nTargetSuid == null)) _nTargetSuid = flag ? nTargetSuid : (uint?) null;
            }
        }
        private bool ShouldSerializenTargetSuid() { return nTargetSuidSpecified; }
        private void ResetnTargetSuid() { nTargetSuidSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nType
        {
            // Reads 0 when field 3 is absent.
            get { return _nType ?? default(uint); }
            set { _nType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTypeSpecified
        {
            get { return _nType != null; }
            set
            {
                bool flag = value;
                if (flag == (_nType == null)) _nType = flag ? nType : (uint?) null;
            }
        }
        private bool ShouldSerializenType() { return nTypeSpecified; }
        private void ResetnType() { nTypeSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="nStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nStr
        {
            // Reads "" when absent; only nStrSpecified shows whether an empty string was sent.
            get { return _nStr ?? ""; }
            set { _nStr = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStrSpecified
        {
            get { return _nStr != null; }
            set
            {
                bool flag = value;
                // Setting true while null stores "", which is then written as a zero-length
                // string.
                if (flag == (_nStr == null)) _nStr = flag ? nStr : (string) null;
            }
        }
        private bool ShouldSerializenStr() { return nStrSpecified; }
        private void ResetnStr() { nStrSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="nPos_X", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nPos_X
        {
            // Unsigned, so a coordinate below 0 cannot be represented; absent reads as 0.
            get { return _nPos_X ?? default(uint); }
            set { _nPos_X = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPos_XSpecified
        {
            get { return _nPos_X != null; }
            set
            {
                bool flag = value;
                // Example: on a fresh instance, setting nPos_XSpecified to true stores 0, and
                // field 5 is sent as 0.
                if (flag == (_nPos_X == null)) _nPos_X = flag ? nPos_X : (uint?) null;
            }
        }
        private bool ShouldSerializenPos_X() { return nPos_XSpecified; }
        private void ResetnPos_X() { nPos_XSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="nPos_Y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nPos_Y
        {
            // Reads 0 when field 6 is absent.
            get { return _nPos_Y ?? default(uint); }
            set { _nPos_Y = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPos_YSpecified
        {
            get { return _nPos_Y != null; }
            set
            {
                bool flag = value;
                if (flag == (_nPos_Y == null)) _nPos_Y = flag ? nPos_Y : (uint?) null;
            }
        }
        private bool ShouldSerializenPos_Y() { return nPos_YSpecified; }
        private void ResetnPos_Y() { nPos_YSpecified = false; }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A notice with a single optional nested message as field 1, the same type carried by
    /// NotiPvpReward field 2 and ResRevengeTeleport field 9.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotiChangeMoney")]
    public class NotiChangeMoney : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Null means field 1 is absent and nothing is serialized for it.
        /// </summary>
        private landario.ChangeMoneyInfo _infoChangeMoney = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            // Returns null when absent; callers must check.
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }

        /// <summary>
        /// The same lazy extension storage as the other messages.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
