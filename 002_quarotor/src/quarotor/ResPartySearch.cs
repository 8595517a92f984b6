/*
 * Message returning a stage id, a current page number, a highest page number and a repeated list
 * of party search records. The three numbers use nullable fields, so each is written only when
 * assigned and reads 0 when absent. The list is a read-only collection that the serializer fills
 * in place, and unknown fields are kept through the extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"ResPartySearch")]
  public partial class ResPartySearch : global::ProtoBuf.IExtensible
  {
    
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
    /// Nothing here checks that nCurPageNum stays within nMaxPageNum; any pairing of the two values
    /// is written as given.
    /// </summary>
    private uint? _nCurPageNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCurPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCurPageNum
    {
      get { return _nCurPageNum ?? default(uint); }
      set { _nCurPageNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurPageNumSpecified
    {
      get { return _nCurPageNum != null; }
      set { if (value == (_nCurPageNum == null)) _nCurPageNum = value ? this.nCurPageNum : (uint?)null; }
    }
    private bool ShouldSerializenCurPageNum() { return nCurPageNumSpecified; }
    private void ResetnCurPageNum() { nCurPageNumSpecified = false; }
    
    private uint? _nMaxPageNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nMaxPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxPageNum
    {
      get { return _nMaxPageNum ?? default(uint); }
      set { _nMaxPageNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxPageNumSpecified
    {
      get { return _nMaxPageNum != null; }
      // Example: on a fresh message, nMaxPageNumSpecified = true stores 0, so a page count of 0 is
      // sent explicitly instead of being left out.
      set { if (value == (_nMaxPageNum == null)) _nMaxPageNum = value ? this.nMaxPageNum : (uint?)null; }
    }
    private bool ShouldSerializenMaxPageNum() { return nMaxPageNumSpecified; }
    private void ResetnMaxPageNum() { nMaxPageNumSpecified = false; }
    
    /// <summary>
    /// Never replaced, so deserializing appends to it; entries keep their wire order, and an empty
    /// list sends nothing and arrives empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.PartySearchInfo> _listParty = new global::System.Collections.Generic.List<landario.PartySearchInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"listParty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.PartySearchInfo> listParty
    {
      get { return _listParty; }
    }

    /// <summary>
    /// Holds tags this class does not declare so that they are written back out on the next
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
