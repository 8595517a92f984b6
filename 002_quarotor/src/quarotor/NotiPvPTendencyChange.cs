/*
 * Protobuf-net message contract with two optional signed integers, nPvPTendencyLv and
 * nPvPTendency, and three optional nested messages: two landario.CharStatInfo values and one
 * landario.HpMpInfo. The integers use nullable backing fields with Specified, ShouldSerialize and
 * Reset members to track presence. The nested messages use plain references, where null means
 * absent. Each member is read and written on its own by tag numbers 1 through 5.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"NotiPvPTendencyChange")]
    [global::System.Serializable]
    public class NotiPvPTendencyChange : global::ProtoBuf.IExtensible
    {
        public NotiPvPTendencyChange() {}
        
        private int? _nPvPTendencyLv;
        /// <summary>
        /// TwosComplement writes plain varints, not zigzag, so a negative value here takes ten
        /// bytes on the wire while a small positive value takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nPvPTendencyLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPvPTendencyLv
        {
            get { return _nPvPTendencyLv ?? default(int); }
            set { _nPvPTendencyLv = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPvPTendencyLvSpecified
        {
            get { return _nPvPTendencyLv != null; }
            set { if (value == (_nPvPTendencyLv == null)) _nPvPTendencyLv = value ? nPvPTendencyLv : (int?)null; }
        }
        private bool ShouldSerializenPvPTendencyLv() { return nPvPTendencyLvSpecified; }
        private void ResetnPvPTendencyLv() { nPvPTendencyLvSpecified = false; }
        
        private int? _nPvPTendency;
        /// <summary>
        /// This field has its own nullable, separate from nPvPTendencyLv, so either can be sent
        /// without the other. An absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nPvPTendency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPvPTendency
        {
            get { return _nPvPTendency ?? default(int); }
            set { _nPvPTendency = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPvPTendencySpecified
        {
            get { return _nPvPTendency != null; }
            set { if (value == (_nPvPTendency == null)) _nPvPTendency = value ? nPvPTendency : (int?)null; }
        }
        private bool ShouldSerializenPvPTendency() { return nPvPTendencySpecified; }
        private void ResetnPvPTendency() { nPvPTendencySpecified = false; }
        
        /// <summary>
        /// Null means the field is absent: it is not written, and a received message without tag 3
        /// leaves it null, so callers must check for null before use.
        /// </summary>
        private landario.CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }
        private landario.CharStatInfo _infoStatPVP = null;
        /// <summary>
        /// This is the same stat type as infoStatPVE but under tag 4, so the two are told apart on
        /// the wire only by field number, not by content.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }
        private landario.HpMpInfo _infoHpMp = null;
        /// <summary>
        /// Tag 5. Like the stat fields it has no Specified member, because a null reference alone
        /// marks absence.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
