/*
 * Declares a protobuf-net message with the same first four tags as NotiAddBuff: optional uint
 * nSuid, the repeated landario.BuffInfo list, and the PVE and PVP landario.CharStatInfo
 * submessages. It has no tags 5 to 7. If a peer sends those tags, they land in the extension
 * object instead of being dropped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiRemoveBuff")]
    public partial class NotiRemoveBuff : global::ProtoBuf.IExtensible
    {
        public NotiRemoveBuff() {}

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
          // Setting true on an unset value stores 0, so tag 1 gets written. Setting false clears
          // it, and any other call leaves the value alone.
          set { if (value == (_nSuid == null)) _nSuid = value ? this.nSuid : (uint?)null; }
        }
        private bool ShouldSerializenSuid() { return nSuidSpecified; }
        private void ResetnSuid() { nSuidSpecified = false; }

        /// <summary>
        /// Never null and never replaced. Merging a decode into an existing instance appends to
        /// this list rather than overwriting it.
        /// </summary>
        private readonly List<landario.BuffInfo> _listBuffInfo = new List<landario.BuffInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"listBuffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<landario.BuffInfo> listBuffInfo
        {
            get { return _listBuffInfo; }
        }

        /// <summary>
        /// A null submessage counts as absent and is skipped when writing. The same rule holds for
        /// infoStatPVP.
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
        /// <summary>
        /// Created on demand by GetExtensionObject. It stays null until an unknown field is stored
        /// or a caller passes createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
