/*
 * Defines the reply to a passive skill level-up. The passive skill id and its level are optional
 * scalars, followed by a money change, PVE and PVP stat blocks and HP/MP info as nested messages.
 * Scalars track presence through nullable backing fields and Specified flags, while nested
 * messages are absent when null and are then not written. Tags 1 to 6 are the wire contract, and
 * their order differs from ResUpgradeItem, which places the stat blocks before the money change.
 */
using System;
using ProtoBuf;

namespace quarotor
{
    /// <summary>
    /// 패시브 스킬 레벨업
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResUpgradeSkillPassiveLv")]
    public class ResUpgradeSkillPassiveLv : IExtensible
    {
    
    
        private uint? _nSkillPassiveId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSkillPassiveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSkillPassiveId
        {
            get { return _nSkillPassiveId ?? default(uint); }
            set { _nSkillPassiveId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSkillPassiveIdSpecified
        {
            get { return _nSkillPassiveId != null; }
            // Turning the flag on for an unset id stores 0. Turning it on when the id is already
            // set leaves the id as it is.
            set { if (value == (_nSkillPassiveId == null)) _nSkillPassiveId = value ? this.nSkillPassiveId : (uint?)null; }
        }
        private bool ShouldSerializenSkillPassiveId() { return nSkillPassiveIdSpecified; }
        private void ResetnSkillPassiveId() { nSkillPassiveIdSpecified = false; }

        private uint? _nSkillPassiveLevel;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nSkillPassiveLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSkillPassiveLevel
        {
            // An absent level reads as 0, so use nSkillPassiveLevelSpecified to tell absence from
            // a level of 0.
            get { return _nSkillPassiveLevel ?? default(uint); }
            set { _nSkillPassiveLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSkillPassiveLevelSpecified
        {
            get { return _nSkillPassiveLevel != null; }
            set { if (value == (_nSkillPassiveLevel == null)) _nSkillPassiveLevel = value ? this.nSkillPassiveLevel : (uint?)null; }
        }
        private bool ShouldSerializenSkillPassiveLevel() { return nSkillPassiveLevelSpecified; }
        private void ResetnSkillPassiveLevel() { nSkillPassiveLevelSpecified = false; }

        private global::landario.ChangeMoneyInfo _infoChangeMoney = null;
        /// <summary>
        /// This is tag 3 here but tag 8 in ResUpgradeItem. The same type sits under different
        /// numbers per message, so match tags per message, not per type.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.ChangeMoneyInfo infoChangeMoney
        {
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }
        private global::landario.CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }
        private global::landario.CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }
        private global::landario.HpMpInfo _infoHpMp = null;
        /// <summary>
        /// When infoHpMp is absent from the received bytes it stays null, so callers should test it
        /// before reading its members.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }
        /// <summary>
        /// Stores fields with tags this class does not declare, so a read-then-write round trip
        /// keeps them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
 
}
