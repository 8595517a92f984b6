/*
 * Message pairing an optional party id with one nested member record. The id uses a nullable field
 * with a Specified switch, while the record uses null to mean absent, so the two report missing
 * data in different ways.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"NotiPartyJoinMember")]
  public partial class NotiPartyJoinMember : global::ProtoBuf.IExtensible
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
      set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
    }
    private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
    private void ResetnPartyId() { nPartyIdSpecified = false; }
    
    /// <summary>
    /// No Specified pair here: null is the unset state and is not written, and a reader that gets
    /// no tag 2 leaves this null, so callers must check before use.
    /// </summary>
    private landario.PartyCharInfo _infoNewMember = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoNewMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.PartyCharInfo infoNewMember
    {
      get { return _infoNewMember; }
      set { _infoNewMember = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
