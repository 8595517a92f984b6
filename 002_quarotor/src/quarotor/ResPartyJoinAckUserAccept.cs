/*
 * Message holding one optional unsigned 64-bit nCuid under tag 1, written only when it has been
 * assigned.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"ResPartyJoinAckUserAccept")]
  public partial class ResPartyJoinAckUserAccept : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Backing field that also serves as the presence flag; the public getter turns null into 0.
    /// </summary>
    private ulong? _nCuid;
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
      // Example: with nCuid set to 42, setting this false sets the field to null, after which
      // nCuid reads 0 and nothing is written for tag 1.
      set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
