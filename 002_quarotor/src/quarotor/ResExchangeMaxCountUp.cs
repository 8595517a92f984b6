/*
 * Defines a protobuf-net message with an optional count (field 1) and an optional nested
 * ChangeMoneyInfo message (field 2). The count uses the nullable-plus-Specified pattern. The
 * nested message is a plain reference where null means absent.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExchangeMaxCountUp")]
  public class ResExchangeMaxCountUp : global::ProtoBuf.IExtensible
  {
    public ResExchangeMaxCountUp() {}
    
    private uint? _nMaxCount;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMaxCount
    {
      get { return _nMaxCount ?? default(uint); }
      set { _nMaxCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMaxCountSpecified
    {
      get { return _nMaxCount != null; }
      set { if (value == (_nMaxCount == null)) _nMaxCount = value ? this.nMaxCount : (uint?)null; }
    }
    private bool ShouldSerializenMaxCount() { return nMaxCountSpecified; }
    private void ResetnMaxCount() { nMaxCountSpecified = false; }
  
    /// <summary>
    /// There is no Specified flag here. A null value is simply not written, and after reading a
    /// message without field 2 it stays null, so callers must null-check.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    /// <summary>
    /// DefaultValue(null) matches the field initializer, so only a non-null object counts as
    /// differing from the default.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.ChangeMoneyInfo))]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
