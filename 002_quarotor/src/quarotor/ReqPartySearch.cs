/*
 * Message with two optional unsigned numbers, a stage id under tag 1 and a page number under tag
 * 2. Each keeps a nullable backing field so it is sent only when assigned, and reads 0 when
 * absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"ReqPartySearch")]
  public partial class ReqPartySearch : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Unset and 0 look the same through the getter; use nStageIdSpecified when the difference
    /// matters.
    /// </summary>
    private uint? _nStageId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    /// <summary>
    /// No range is enforced here; this class does not decide whether page numbering starts at 0 or
    /// 1.
    /// </summary>
    private uint? _nPageNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPageNum
    {
      get { return _nPageNum ?? default(uint); }
      set { _nPageNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPageNumSpecified
    {
      get { return _nPageNum != null; }
      // Setting true on an unset field stores 0 and marks it for writing; setting false drops any
      // value.
      set { if (value == (_nPageNum == null)) _nPageNum = value ? this.nPageNum : (uint?)null; }
    }
    private bool ShouldSerializenPageNum() { return nPageNumSpecified; }
    private void ResetnPageNum() { nPageNumSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
