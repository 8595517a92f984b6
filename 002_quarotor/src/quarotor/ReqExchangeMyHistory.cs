/*
 * Defines a protobuf-net request holding a page number (field 1) and a history type (field 2),
 * each stored as a nullable so that unset fields are omitted when written. An unset field reads as
 * 0 or EH_Register respectively, so only the Specified properties show whether a value was
 * actually supplied.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExchangeMyHistory")]
  public class ReqExchangeMyHistory : global::ProtoBuf.IExtensible
  {
    public ReqExchangeMyHistory() {}
    
    private uint? _nPageNum;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nPageNum == null)) _nPageNum = value ? this.nPageNum : (uint?)null; }
    }
    private bool ShouldSerializenPageNum() { return nPageNumSpecified; }
    private void ResetnPageNum() { nPageNumSpecified = false; }
  
    /// <summary>
    /// With TwosComplement the enum is written as its integer value in a varint. Unset means the
    /// field is skipped entirely, not sent as EH_Register.
    /// </summary>
    private landario.ExchangeHistoryType? _eType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.ExchangeHistoryType eType
    {
      get { return _eType ?? landario.ExchangeHistoryType.EH_Register; }
      set { _eType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool eTypeSpecified
    {
      get { return _eType != null; }
      // Turning the flag on for an unset field stores EH_Register, the getter's fallback, as a
      // real value that will then be written.
      set { if (value == (_eType == null)) _eType = value ? this.eType : (landario.ExchangeHistoryType?)null; }
    }
    private bool ShouldSerializeeType() { return eTypeSpecified; }
    private void ReseteType() { eTypeSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
