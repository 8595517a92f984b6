/*
 * Carries one optional 64-bit member id as protobuf field 1. The id sits in a nullable backing
 * field, so an id that was never sent can be told apart from an id of zero. Fields the contract
 * does not declare, when read from the wire, are kept in an extension object.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiGuildOtherStandByJoinDelete")]
  public partial class NotiGuildOtherStandByJoinDelete : global::ProtoBuf.IExtensible
  {
    private ulong? _nMemberId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nMemberId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nMemberId
    {
      get { return _nMemberId ?? default(ulong); }
      set { _nMemberId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMemberIdSpecified
    {
      get { return _nMemberId != null; }
      set
      {
        // Acts only when the requested state differs from the current one. Setting true on an
        // unset id stores 0, and setting false clears it back to null.
        if (value == (_nMemberId == null)) _nMemberId = value ? this.nMemberId : (ulong?)null;
      }
    }
    private bool ShouldSerializenMemberId() { return nMemberIdSpecified; }
    private void ResetnMemberId() { nMemberIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
