/*
 * Defines a protobuf-net message with the same two fields and tags as ReqEquipLock: a 64-bit
 * identifier (field 1) and a lock flag (field 2). Setting a public property marks that field
 * present. Its Specified flag can later unmark it so the field is left off the wire.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResEquipLock")]
  public class ResEquipLock : global::ProtoBuf.IExtensible
  {
    public ResEquipLock() {}
    
    private ulong? _nIuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nIuid
    {
      get { return _nIuid ?? default(ulong); }
      set { _nIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIuidSpecified
    {
      get { return _nIuid != null; }
      set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
    }
    private bool ShouldSerializenIuid() { return nIuidSpecified; }
    private void ResetnIuid() { nIuidSpecified = false; }
  
    /// <summary>
    /// A bool is written as a one-byte varint, 0 or 1. When unset, nothing is written and isLock
    /// reads false, the same as an explicit false, so check isLockSpecified.
    /// </summary>
    private bool? _isLock;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isLock
    {
      get { return _isLock ?? default(bool); }
      set { _isLock = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isLockSpecified
    {
      get { return _isLock != null; }
      // Setting the flag to true on an unset field stores false, the getter's fallback, instead of
      // leaving the field null.
      set { if (value == (_isLock == null)) _isLock = value ? this.isLock : (bool?)null; }
    }
    private bool ShouldSerializeisLock() { return isLockSpecified; }
    private void ResetisLock() { isLockSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
