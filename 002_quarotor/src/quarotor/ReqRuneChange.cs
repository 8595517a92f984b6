/*
 * Defines a protobuf-net message whose only content is a repeated unsigned 64-bit list at tag 1,
 * plus an extension object for unknown fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"ReqRuneChange")]
  public partial class ReqRuneChange : IExtensible
  {
    public ReqRuneChange() {}
    
    /// <summary>
    /// Never null and has no setter, so deserialization appends into it; an empty list writes
    /// nothing.
    /// </summary>
    private readonly List<ulong> _listMaterialIuid = new List<ulong>();
    [ProtoMember(1, Name = @"listMaterialIuid", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> listMaterialIuid
    {
      get { return _listMaterialIuid; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
