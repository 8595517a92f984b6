/*
 * Message with a single optional party id under tag 1, written as a plain varint only when set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"NotiPartyJoinReject")]
  public partial class NotiPartyJoinReject : global::ProtoBuf.IExtensible
  {
    
    private ulong? _nPartyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nPartyId
    {
      get { return _nPartyId ?? default(ulong); }
      set { _nPartyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPartyIdSpecified
    {
      get { return _nPartyId != null; }
      // Example: on a fresh message, setting this true makes nPartyId 0 and marks it for writing;
      // setting it false afterwards clears it again.
      set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
    }
    private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
    private void ResetnPartyId() { nPartyIdSpecified = false; }

    /// <summary>
    /// Holds fields this class does not declare, so they survive a read and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
