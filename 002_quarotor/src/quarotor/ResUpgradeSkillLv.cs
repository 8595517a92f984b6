/*
 * Defines the reply to a skill level-up as a protobuf-net message. It carries the skill id and its
 * level, a scroll item id with a use count, and a trade scroll item id with its own use count.
 * Each field is optional and stored in a nullable backing field, so the getter returns 0 when the
 * field was absent and the paired Specified flag says whether it was present. The counts use
 * ZigZag encoding while the ids and level use TwosComplement. Tags 1 to 6 must match the peer's
 * schema.
 */
using System;
using ProtoBuf;

namespace quarotor
{
    /// <summary>
    /// 스킬 레벨업
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ResUpgradeSkillLv")]
    public class ResUpgradeSkillLv : IExtensible
    {
    
    
        private uint? _nSkillId;
        /// <summary>
        /// Changing this tag number or the DataFormat changes the wire bytes and breaks reading on
        /// the other side.
        /// </summary>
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
            // For example, setting nSkillIdSpecified = false after nSkillId = 5 clears the field,
            // so it reads 0 and is not written. Setting the flag true afterwards stores 0, not 5.
            set { if (value == (_nSkillId == null)) _nSkillId = value ? this.nSkillId : (uint?)null; }
        }
        private bool ShouldSerializenSkillId() { return nSkillIdSpecified; }
        private void ResetnSkillId() { nSkillIdSpecified = false; }

        private uint? _nSkillLevel;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nSkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSkillLevel
        {
            // An absent level reads as 0, so check nSkillLevelSpecified before treating 0 as a
            // real level.
            get { return _nSkillLevel ?? default(uint); }
            set { _nSkillLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSkillLevelSpecified
        {
            get { return _nSkillLevel != null; }
            set { if (value == (_nSkillLevel == null)) _nSkillLevel = value ? this.nSkillLevel : (uint?)null; }
        }
        private bool ShouldSerializenSkillLevel() { return nSkillLevelSpecified; }
        private void ResetnSkillLevel() { nSkillLevelSpecified = false; }

        private uint? _nScrollItemId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nScrollItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nScrollItemId
        {
            get { return _nScrollItemId ?? default(uint); }
            set { _nScrollItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nScrollItemIdSpecified
        {
            get { return _nScrollItemId != null; }
            set { if (value == (_nScrollItemId == null)) _nScrollItemId = value ? this.nScrollItemId : (uint?)null; }
        }
        private bool ShouldSerializenScrollItemId() { return nScrollItemIdSpecified; }
        private void ResetnScrollItemId() { nScrollItemIdSpecified = false; }

        private int? _nUseCount;
        /// <summary>
        /// ZigZag maps signed values to unsigned before varint encoding (0→0, -1→1, 1→2, -2→3). A
        /// small negative count therefore fits in one byte, where TwosComplement would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nUseCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nUseCount
        {
            get { return _nUseCount ?? default(int); }
            set { _nUseCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUseCountSpecified
        {
            get { return _nUseCount != null; }
            set { if (value == (_nUseCount == null)) _nUseCount = value ? this.nUseCount : (int?)null; }
        }
        /// <summary>
        /// Reporting presence here keeps an explicit count of 0 on the wire, distinct from an
        /// absent count.
        /// </summary>
        private bool ShouldSerializenUseCount() { return nUseCountSpecified; }
        private void ResetnUseCount() { nUseCountSpecified = false; }

        private uint? _nTradeScrollItemId;
        /// <summary>
        /// Uses the same layout as nScrollItemId under tag 5. The two ids and the two counts are
        /// separate fields, and nothing in this class ties one to another.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nTradeScrollItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTradeScrollItemId
        {
            get { return _nTradeScrollItemId ?? default(uint); }
            set { _nTradeScrollItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTradeScrollItemIdSpecified
        {
            get { return _nTradeScrollItemId != null; }
            set { if (value == (_nTradeScrollItemId == null)) _nTradeScrollItemId = value ? this.nTradeScrollItemId : (uint?)null; }
        }
        private bool ShouldSerializenTradeScrollItemId() { return nTradeScrollItemIdSpecified; }
        private void ResetnTradeScrollItemId() { nTradeScrollItemIdSpecified = false; }

        private int? _nTradeUseCount;
        /// <summary>
        /// Also ZigZag, matching nUseCount, so an encoded value of 5 decodes to -3.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nTradeUseCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int nTradeUseCount
        {
            get { return _nTradeUseCount ?? default(int); }
            set { _nTradeUseCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTradeUseCountSpecified
        {
            get { return _nTradeUseCount != null; }
            set { if (value == (_nTradeUseCount == null)) _nTradeUseCount = value ? this.nTradeUseCount : (int?)null; }
        }
        private bool ShouldSerializenTradeUseCount() { return nTradeUseCountSpecified; }
        private void ResetnTradeUseCount() { nTradeUseCountSpecified = false; }
        /// <summary>
        /// Unknown tags from the peer are kept here and written back on re-serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
