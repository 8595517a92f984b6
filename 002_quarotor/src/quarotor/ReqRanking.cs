/*
 * Request selecting a ranking by an optional ranking type enum (field 1) and an optional unsigned
 * sub-value (field 2). Both use nullable backing fields, so the serializer sends only what was
 * set. When unset, the type reads as Rank_Exp and the sub-value reads as 0.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRanking")]
  public partial class ReqRanking : global::ProtoBuf.IExtensible
  {
    private landario.RankingType? _eRankingType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"eRankingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.RankingType eRankingType
    {
      // An unset type reads as Rank_Exp, the same as an explicitly chosen Rank_Exp, so only
      // eRankingTypeSpecified tells the two apart.
      get { return _eRankingType ?? landario.RankingType.Rank_Exp; }
      set { _eRankingType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eRankingTypeSpecified
    {
      get { return _eRankingType != null; }
      set
      {
        // Turning the flag on for an unset type stores Rank_Exp through the getter, so it is then
        // serialized explicitly. Turning the flag off clears the value.
        if (value == (_eRankingType == null)) _eRankingType = value ? this.eRankingType : (landario.RankingType?)null;
      }
    }
    private bool ShouldSerializeeRankingType() { return eRankingTypeSpecified; }
    private void ReseteRankingType() { eRankingTypeSpecified = false; }
    
    private uint? _nSubData;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nSubData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSubData
    {
      get { return _nSubData ?? default(uint); }
      set { _nSubData = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSubDataSpecified
    {
      get { return _nSubData != null; }
      set
      {
        if (value == (_nSubData == null)) _nSubData = value ? this.nSubData : (uint?)null;
      }
    }
    private bool ShouldSerializenSubData() { return nSubDataSpecified; }
    private void ResetnSubData() { nSubDataSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
