/*
 * Declares a protobuf-net message of seven fields: four optional uint values (tags 1, 5, 6, 7)
 * encoded as varints, a repeated landario.BuffInfo list under tag 2, and optional
 * landario.CharStatInfo submessages under tags 3 and 4. Each uint sits in a nullable backing
 * field, so an unset value is left off the wire. The getter hides this by reading 0, and the
 * matching Specified flag exposes it. Tags this class does not declare are kept in the extension
 * object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiAddBuff")]
    public partial class NotiAddBuff : global::ProtoBuf.IExtensible
    {
        public NotiAddBuff() {}

        /// <summary>
        /// Null means unset. Assigning nSuid = 0 still makes the field set, so tag 1 is written
        /// with a zero.
        /// </summary>
        private uint? _nSuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSuid
        {
            get { return _nSuid ?? default(uint); }
            set { _nSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSuidSpecified
        {
          get { return _nSuid != null; }
          // Changes state only when the request differs from the current state. True on an unset
          // field stores the getter result, which is 0, and false on a set field clears it. True
          // on a set field keeps its number.
          set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net and ComponentModel find these private ShouldSerialize and Reset methods by
        /// name, so they must be renamed together with the property.
        /// </summary>
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        /// <summary>
        /// Readonly with no setter, so the list is never null and never replaced. Decoding adds
        /// BuffInfo items to it, and callers use Add rather than assigning a new list. An empty
        /// list writes nothing for tag 2.
        /// </summary>
        private readonly List<landario.BuffInfo> _listBuffInfo = new List<landario.BuffInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"listBuffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<landario.BuffInfo> listBuffInfo
        {
            get { return _listBuffInfo; }
        }

        /// <summary>
        /// Null means absent and is not written. DefaultValue(null) marks null as the default for
        /// ComponentModel tools. infoStatPVP below works the same way.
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
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public landario.CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }
        private uint? _nCurrentHp;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nCurrentHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCurrentHp
        {
            get { return _nCurrentHp ?? default(uint); }
            set { _nCurrentHp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentHpSpecified
        {
          get { return _nCurrentHp != null; }
          set { if (value == (_nCurrentHp == null)) _nCurrentHp = value ? this.nCurrentHp : (uint?)null; }
        }
        private bool ShouldSerializenCurrentHp() { return nCurrentHpSpecified; }
        private void ResetnCurrentHp() { nCurrentHpSpecified = false; }

        private uint? _nCurrentMp;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nCurrentMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCurrentMp
        {
            get { return _nCurrentMp ?? default(uint); }
            set { _nCurrentMp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentMpSpecified
        {
          get { return _nCurrentMp != null; }
          set { if (value == (_nCurrentMp == null)) _nCurrentMp = value ? this.nCurrentMp : (uint?)null; }
        }
        private bool ShouldSerializenCurrentMp() { return nCurrentMpSpecified; }
        private void ResetnCurrentMp() { nCurrentMpSpecified = false; }

        /// <summary>
        /// Tag 7 is the highest in use. A new field needs an unused number, since peers match
        /// fields by tag, not by name.
        /// </summary>
        private uint? _nCasterSuid;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nCasterSuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCasterSuid
        {
            get { return _nCasterSuid ?? default(uint); }
            set { _nCasterSuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCasterSuidSpecified
        {
          get { return _nCasterSuid != null; }
          set { if (value == (_nCasterSuid == null)) _nCasterSuid = value ? this.nCasterSuid : (uint?)null; }
        }
        private bool ShouldSerializenCasterSuid() { return nCasterSuidSpecified; }
        private void ResetnCasterSuid() { nCasterSuidSpecified = false; }
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true, for
        /// example when decoding meets an unknown tag. Until then it stays null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
