/*
 * Request with two optional unsigned fields: a make id (field 1) and a count (field 2). Each is
 * written only when its nullable backing field holds a value. Reading an unset field returns 0, so
 * callers that must tell 0 from absent check the matching Specified flag instead.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAlchemyMakeItem")]
  public partial class ReqAlchemyMakeItem : global::ProtoBuf.IExtensible
  {
    private uint? _nAlchemyMakeId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nAlchemyMakeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nAlchemyMakeId
    {
      get { return _nAlchemyMakeId ?? default(uint); }
      // Any assignment, including 0, marks the field as present so it will be serialized.
      set { _nAlchemyMakeId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAlchemyMakeIdSpecified
    {
      get { return _nAlchemyMakeId != null; }
      set
      {
        // Changes state only when the request differs from the current one. True on an unset field
        // stores 0, and false drops the value so it is no longer sent.
        if (value == (_nAlchemyMakeId == null)) _nAlchemyMakeId = value ? this.nAlchemyMakeId : (uint?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether field 1 is written, and Reset
    /// clears it.
    /// </summary>
    private bool ShouldSerializenAlchemyMakeId() { return nAlchemyMakeIdSpecified; }
    private void ResetnAlchemyMakeId() { nAlchemyMakeIdSpecified = false; }
    
    private uint? _nCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCount
    {
      get { return _nCount ?? default(uint); }
      set { _nCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCountSpecified
    {
      get { return _nCount != null; }
      set
      {
        if (value == (_nCount == null)) _nCount = value ? this.nCount : (uint?)null;
      }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
