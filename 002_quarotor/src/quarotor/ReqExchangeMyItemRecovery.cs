/*
 * Defines a protobuf-net request with one optional 64-bit index (field 1). When unset, the index
 * is left out of the encoded message and reads back as 0.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExchangeMyItemRecovery")]
  public class ReqExchangeMyItemRecovery : global::ProtoBuf.IExtensible
  {
    public ReqExchangeMyItemRecovery() {}
    
    /// <summary>
    /// Encoded as an unsigned varint, so a value of 300 takes two bytes (0xAC 0x02) after the field
    /// tag, while values up to 127 need only one.
    /// </summary>
    private ulong? _nExchangeIdx;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nExchangeIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nExchangeIdx
    {
      get { return _nExchangeIdx ?? default(ulong); }
      set { _nExchangeIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExchangeIdxSpecified
    {
      get { return _nExchangeIdx != null; }
      set { if (value == (_nExchangeIdx == null)) _nExchangeIdx = value ? this.nExchangeIdx : (ulong?)null; }
    }
    private bool ShouldSerializenExchangeIdx() { return nExchangeIdxSpecified; }
    private void ResetnExchangeIdx() { nExchangeIdxSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
