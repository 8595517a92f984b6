/*
 * Request carrying an optional 32-bit compose id (field 1) and an optional 64-bit nIuid (field 2),
 * both sent as plain varints. Each is backed by a nullable, so presence is tracked separately from
 * value. An unset field reads as 0 and is left out when serialized.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqComposeMakeItem")]
  public partial class ReqComposeMakeItem : global::ProtoBuf.IExtensible
  {
    private uint? _nComposeMakeId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nComposeMakeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nComposeMakeId
    {
      get { return _nComposeMakeId ?? default(uint); }
      // Assigning any value, 0 included, makes the field present on the wire.
      set { _nComposeMakeId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nComposeMakeIdSpecified
    {
      get { return _nComposeMakeId != null; }
      set
      {
        if (value == (_nComposeMakeId == null)) _nComposeMakeId = value ? this.nComposeMakeId : (uint?)null;
      }
    }
    private bool ShouldSerializenComposeMakeId() { return nComposeMakeIdSpecified; }
    private void ResetnComposeMakeId() { nComposeMakeIdSpecified = false; }
    
    private ulong? _nIuid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nIuid
    {
      get { return _nIuid ?? default(ulong); }
      set { _nIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIuidSpecified
    {
      get { return _nIuid != null; }
      set
      {
        // Setting true on an unset nIuid stores 0 and marks it present, and setting false clears
        // it. A request that matches the current state does nothing.
        if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this through its ShouldSerialize naming pattern, and a false result skips
    /// field 2.
    /// </summary>
    private bool ShouldSerializenIuid() { return nIuidSpecified; }
    private void ResetnIuid() { nIuidSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
