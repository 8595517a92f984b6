/*
 * Message with one optional unsigned 64-bit value, nCuid, under tag 1, kept nullable so an unset
 * value is left out of the output.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"ReqPartyJoinAckUserAccept")]
  public partial class ReqPartyJoinAckUserAccept : global::ProtoBuf.IExtensible
  {
    
    private ulong? _nCuid;
    /// <summary>
    /// TwosComplement here means a plain varint, so large values take up to ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // Clearing this sets the field to null, so nCuid then reads 0 and is not sent.
      set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
