/*
 * Message with the same shape as the accept request: a single optional nCuid under tag 1 plus
 * storage for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"ReqPartyJoinAckUserReject")]
  public partial class ReqPartyJoinAckUserReject : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null until assigned; any assignment, including 0, marks the value present and causes it to
    /// be written.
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
      set { if (value == (_nCuid == null)) _nCuid = value ? this.nCuid : (ulong?)null; }
    }
    private bool ShouldSerializenCuid() { return nCuidSpecified; }
    /// <summary>
    /// Reset follows the ComponentModel naming pattern and clears the value through the Specified
    /// setter.
    /// </summary>
    private void ResetnCuid() { nCuidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
