/*
 * Request holding one optional unsigned slot number in protobuf field 1. It is stored as a
 * nullable, so a slot number that was not sent reads back as 0 while nSlotNumSpecified still
 * reports it missing.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqQuickSlotAdd")]
  public partial class ReqQuickSlotAdd : global::ProtoBuf.IExtensible
  {
    private uint? _nSlotNum;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nSlotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSlotNum
    {
      get { return _nSlotNum ?? default(uint); }
      set { _nSlotNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSlotNumSpecified
    {
      get { return _nSlotNum != null; }
      set
      {
        // The test is true only when the flag would change. Turning it on with no prior value
        // records slot 0.
        if (value == (_nSlotNum == null)) _nSlotNum = value ? this.nSlotNum : (uint?)null;
      }
    }
    private bool ShouldSerializenSlotNum() { return nSlotNumSpecified; }
    private void ResetnSlotNum() { nSlotNumSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
