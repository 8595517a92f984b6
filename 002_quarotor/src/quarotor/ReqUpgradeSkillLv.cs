/*
 * Defines the skill level-up request message with one optional nSkillId. protobuf-net writes it as
 * field 1 once it has been assigned, even when it is assigned 0.
 */
using System;
using ProtoBuf;

namespace quarotor
{
    /// <summary>
    /// 스킬 레벨업
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ReqUpgradeSkillLv")]
    public class ReqUpgradeSkillLv : IExtensible
    {
        private uint? _nSkillId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSkillId
        {
            get { return _nSkillId ?? default(uint); }
            set { _nSkillId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSkillIdSpecified
        {
            get { return _nSkillId != null; }
            // For example, nSkillIdSpecified = true on a fresh instance stores 0, so field 1 is
            // then sent. nSkillIdSpecified = false drops any value.
            set { if (value == (_nSkillId == null)) _nSkillId = value ? this.nSkillId : (uint?)null; }
        }
        private bool ShouldSerializenSkillId() { return nSkillIdSpecified; }
        private void ResetnSkillId() { nSkillIdSpecified = false; }
        /// <summary>
        /// Keeps fields this class does not declare, so they survive a read-and-write round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
