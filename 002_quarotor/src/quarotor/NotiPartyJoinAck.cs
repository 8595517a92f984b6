/*
 * Message holding only a repeated list of stand-by user records under tag 1, plus storage for
 * unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"NotiPartyJoinAck")]
  public partial class NotiPartyJoinAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Read-only list filled in place during deserialization; an empty list produces no bytes, so
    /// the receiver sees an empty list rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.PartyJoinAckInfo> _listStandByUsers = new global::System.Collections.Generic.List<landario.PartyJoinAckInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listStandByUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.PartyJoinAckInfo> listStandByUsers
    {
      get { return _listStandByUsers; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
