/*
 * Message carrying one optional party id; assigning nPartyId also marks it as present, and the
 * serializer writes tag 1 only in that case.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"ReqPartyJoin")]
  public partial class ReqPartyJoin : global::ProtoBuf.IExtensible
  {
    
    private ulong? _nPartyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nPartyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nPartyId
    {
      // An absent id reads back as 0, the same as an explicit 0; only nPartyIdSpecified separates
      // the two.
      get { return _nPartyId ?? default(ulong); }
      set { _nPartyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPartyIdSpecified
    {
      get { return _nPartyId != null; }
      set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and calls it to decide whether to emit the field.
    /// </summary>
    private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
    private void ResetnPartyId() { nPartyIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
