/*
 * Declares a protobuf-net message with one optional field, the ulong nIuid under tag 1. The field
 * is kept nullable so an unset value is left off the wire, while its getter reads 0. Unknown tags
 * are kept in the extension object for re-encoding.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpgradeItem")]
    public partial class ReqUpgradeItem : global::ProtoBuf.IExtensible
    {
        public ReqUpgradeItem() {}

        /// <summary>
        /// The only 64-bit field in this document. As a varint it takes one to ten bytes depending
        /// on size.
        /// </summary>
        private ulong? _nIuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nIuid
        {
            get { return _nIuid ?? default(ulong); }
            set { _nIuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIuidSpecified
        {
          get { return _nIuid != null; }
          set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
        }
        private bool ShouldSerializenIuid() { return nIuidSpecified; }
        private void ResetnIuid() { nIuidSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
