/*
 * Defines a protobuf-net message with one optional unsigned nTutorialId at tag 1, encoded as a
 * plain varint. A nullable backing field separates unset from 0, and the extension object keeps
 * unknown fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"ReqTutorialComplete")]
  public partial class ReqTutorialComplete : IExtensible
  {
    public ReqTutorialComplete() {}
    
    private uint? _nTutorialId;
    [ProtoMember(1, IsRequired = false, Name = @"nTutorialId", DataFormat = DataFormat.TwosComplement)]
    public uint nTutorialId
    {
      get { return _nTutorialId ?? default(uint); }
      set { _nTutorialId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTutorialIdSpecified
    {
      get { return _nTutorialId != null; }
      set
      {
        // Flips presence only on a real change: setting true on an unset id stores 0, so 0 goes on
        // the wire; setting false on a set id nulls it.
        if (value == (_nTutorialId == null))
          _nTutorialId = value ? this.nTutorialId : (uint?) null;
      }
    }
    private bool ShouldSerializenTutorialId() { return nTutorialIdSpecified; }
    private void ResetnTutorialId() { nTutorialIdSpecified = false; }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
