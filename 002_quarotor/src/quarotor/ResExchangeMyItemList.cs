/*
 * Defines a protobuf-net message returning one page of ExchangeInfo entries: optional current and
 * maximum page numbers (fields 1 and 2) and a repeated list (field 3). An absent page number reads
 * as 0, so the Specified flags are the only way to see whether the sender included it. Its shape
 * matches ResExchangeMyHistory except for the list's element type.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExchangeMyItemList")]
  public class ResExchangeMyItemList : global::ProtoBuf.IExtensible
  {
    public ResExchangeMyItemList() {}
    
    private uint? _nCurPageNum;
    /// <summary>
    /// ProtoMember and ProtoMemberAttribute name the same attribute class, so this field is
    /// configured just like field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCurPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      // Trace: with the field holding 7, assigning false finds value equal to (field == null),
      // both false, so the field becomes null. Assigning false again then does nothing.
      set { if (value == (_nCurPageNum == null)) _nCurPageNum = value ? this.nCurPageNum : (uint?)null; }
    }
    private bool ShouldSerializenCurPageNum() { return nCurPageNumSpecified; }
    private void ResetnCurPageNum() { nCurPageNumSpecified = false; }
  
    private uint? _nMaxPageNum;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nMaxPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_nMaxPageNum == null)) _nMaxPageNum = value ? this.nMaxPageNum : (uint?)null; }
    }
    private bool ShouldSerializenMaxPageNum() { return nMaxPageNumSpecified; }
    private void ResetnMaxPageNum() { nMaxPageNumSpecified = false; }
  
    /// <summary>
    /// Each entry becomes a separate field-3 record. Because the list instance is fixed, merging
    /// data into an existing object adds to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.ExchangeInfo> _listRegisterItems = new global::System.Collections.Generic.List<landario.ExchangeInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"listRegisterItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.ExchangeInfo> listRegisterItems
    {
      get { return _listRegisterItems; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
