/*
 * Message with a single optional nCuid under tag 1; the field stays out of the output until it is
 * assigned.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"ResPartyJoinAckUserReject")]
  public partial class ResPartyJoinAckUserReject : global::ProtoBuf.IExtensible
  {
    
    private ulong? _nCuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nCuid
    {
      // Reading an unset value returns 0 rather than failing, so callers cannot rely on the getter
      // alone to detect absence.
      get { return _nCuid ?? default(ulong); }
      set { _nCuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCuidSpecified
    {
      get { return _nCuid != null; }
      set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
    }
    /// <summary>
    /// Returns the presence test the serializer uses to skip an unset field.
    /// </summary>
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    private void ResetnCuid() { nCuidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
