/*
 * Response with three optional scalars: an unsigned design id (field 1), an unsigned count (field
 * 2) and a signed current weight (field 3). Each is stored in a nullable backing field, which
 * gives three independent presence flags. A reader sees 0 for anything the sender left out and
 * must check the Specified properties to know whether a 0 was actually sent.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResUseMakeDesign")]
  public partial class ResUseMakeDesign : global::ProtoBuf.IExtensible
  {
    private uint? _nDesignId;
    /// <summary>
    /// Uses the shorter ProtoMember attribute name, which refers to the same ProtoMemberAttribute
    /// type, so field 1 behaves like the others.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nDesignId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nDesignId
    {
      get { return _nDesignId ?? default(uint); }
      set { _nDesignId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nDesignIdSpecified
    {
      get { return _nDesignId != null; }
      set
      {
        // Enabling presence on an unset id stores 0 through the getter, and disabling it drops the
        // value. A request that matches the current state leaves it untouched.
        if (value == (_nDesignId == null)) _nDesignId = value ? this.nDesignId : (uint?)null;
      }
    }
    private bool ShouldSerializenDesignId() { return nDesignIdSpecified; }
    private void ResetnDesignId() { nDesignIdSpecified = false; }
    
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
    
    /// <summary>
    /// A signed int sent as a plain varint, so a negative weight costs ten bytes instead of the
    /// compact zigzag form.
    /// </summary>
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(int); }
      set { _nCurrentWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentWeightSpecified
    {
      get { return _nCurrentWeight != null; }
      set
      {
        if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net looks this up by name before writing field 3, and Reset is the matching way to
    /// clear the field back to unset.
    /// </summary>
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
