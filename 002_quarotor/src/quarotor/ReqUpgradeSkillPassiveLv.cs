/*
 * Defines the passive skill level-up request, a protobuf-net message with one optional
 * nSkillPassiveId in field 1. Presence is tracked by the nullable backing field rather than by the
 * value, so an explicit 0 is still sent.
 */
using System;
using ProtoBuf;

namespace quarotor
{
    /// <summary>
    /// 패시브 스킬 레벨업
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqUpgradeSkillPassiveLv")]
    public class ReqUpgradeSkillPassiveLv : IExtensible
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
            set { if (value == (_nSkillPassiveId == null)) _nSkillPassiveId = value ? this.nSkillPassiveId : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net and component-model tools look up this ShouldSerialize and Reset pair by
        /// name to decide whether to write the field and how to clear it. Renaming the property
        /// without renaming these methods breaks the match.
        /// </summary>
        private bool ShouldSerializenSkillPassiveId() { return nSkillPassiveIdSpecified; }
        private void ResetnSkillPassiveId() { nSkillPassiveIdSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
