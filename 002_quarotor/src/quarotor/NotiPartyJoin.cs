/*
 * Message carrying a party id, a list of member records, an auto-join flag and a stage id. The
 * three scalars keep nullable backing fields, so each is written only when set, and reading an
 * absent one yields zero or false. The member list is read-only and filled in place by the
 * serializer, and unknown fields are kept through the extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"NotiPartyJoin")]
  public partial class NotiPartyJoin : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Null means not set; the getter hides that as 0, so check nPartyIdSpecified to tell a real 0
    /// from an absent id.
    /// </summary>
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
      // Turning this on when unset stores 0; turning it off drops the value; a call that matches
      // the current state does nothing.
      set { if (value == (_nPartyId == null)) _nPartyId = value ? this.nPartyId : (ulong?)null; }
    }
    private bool ShouldSerializenPartyId() { return nPartyIdSpecified; }
    private void ResetnPartyId() { nPartyIdSpecified = false; }
    
    /// <summary>
    /// The list is created once and never replaced, so deserializing appends to it; reading into a
    /// message that already holds members adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.PartyCharInfo> _listMember = new global::System.Collections.Generic.List<landario.PartyCharInfo>();
    /// <summary>
    /// Tag 4, not the member's place in the class, identifies this field on the wire; an empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"listMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.PartyCharInfo> listMember
    {
      get { return _listMember; }
    }
  
    private bool? _isAutoJoinOption;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isAutoJoinOption", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isAutoJoinOption
    {
      get { return _isAutoJoinOption ?? default(bool); }
      set { _isAutoJoinOption = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isAutoJoinOptionSpecified
    {
      get { return _isAutoJoinOption != null; }
      set { if (value == (_isAutoJoinOption == null)) _isAutoJoinOption = value ? this.isAutoJoinOption : (bool?)null; }
    }
    private bool ShouldSerializeisAutoJoinOption() { return isAutoJoinOptionSpecified; }
    private void ResetisAutoJoinOption() { isAutoJoinOptionSpecified = false; }
    
    private uint? _nStageId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStageId
    {
      get { return _nStageId ?? default(uint); }
      set { _nStageId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStageIdSpecified
    {
      get { return _nStageId != null; }
      set { if (value == (_nStageId == null)) _nStageId = value ? this.nStageId : (uint?)null; }
    }
    private bool ShouldSerializenStageId() { return nStageIdSpecified; }
    private void ResetnStageId() { nStageIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
