/*
 * Defines a protobuf-net message with an optional nested ExchangeInfo (field 1) and an optional
 * count (field 2). The nested message is absent when null. The count is tracked by a nullable with
 * a Specified flag and reads 0 when unset.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResExchangeMyItemRecovery")]
  public class ResExchangeMyItemRecovery : global::ProtoBuf.IExtensible
  {
    public ResExchangeMyItemRecovery() {}
    
    /// <summary>
    /// There is no Specified flag here: null is the unset state. The getter returns null rather
    /// than an empty ExchangeInfo, so callers must check before use.
    /// </summary>
    private landario.ExchangeInfo _infoRecoveryExchange = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoRecoveryExchange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(landario.ExchangeInfo))]
    public landario.ExchangeInfo infoRecoveryExchange
    {
      get { return _infoRecoveryExchange; }
      set { _infoRecoveryExchange = value; }
    }

    private uint? _nExchangeCurCount;
    /// <summary>
    /// Written as an unsigned varint: a count of 5 takes one byte after the tag, while 200 takes
    /// two (0xC8 0x01).
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nExchangeCurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nExchangeCurCount
    {
      get { return _nExchangeCurCount ?? default(uint); }
      set { _nExchangeCurCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExchangeCurCountSpecified
    {
      get { return _nExchangeCurCount != null; }
      set { if (value == (_nExchangeCurCount == null)) _nExchangeCurCount = value ? this.nExchangeCurCount : (uint?)null; }
    }
    private bool ShouldSerializenExchangeCurCount() { return nExchangeCurCountSpecified; }
    private void ResetnExchangeCurCount() { nExchangeCurCountSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
