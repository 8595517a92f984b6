/*
 * Defines a protobuf-net message for one page of results. It has two optional page numbers (fields
 * 1 and 2) and a repeated list of ExchangeHistoryInfo entries (field 3). The page numbers use
 * nullable backing fields with Specified flags. The list object is created with the message and is
 * never null, though it may be empty.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExchangeMyHistory")]
  public class ResExchangeMyHistory : global::ProtoBuf.IExtensible
  {
    public ResExchangeMyHistory() {}
    
    private uint? _nCurPageNum;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nCurPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  
    /// <summary>
    /// Independent of nCurPageNum: nothing here checks one against the other, and either may be
    /// unset while the other is set.
    /// </summary>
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
    /// Readonly and created once, so the reference never changes. Callers and the deserializer fill
    /// it in place, and emptying it means calling Clear rather than assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.ExchangeHistoryInfo> _listItems = new global::System.Collections.Generic.List<landario.ExchangeHistoryInfo>();
    /// <summary>
    /// Each element is written as its own length-delimited field-3 entry, and an empty list writes
    /// nothing. On read, entries are appended to the existing list one by one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"listItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.ExchangeHistoryInfo> listItems
    {
      get { return _listItems; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
