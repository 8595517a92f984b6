/*
 * Defines a protobuf-net message with one optional 64-bit identifier (field 1), the same
 * single-field shape as ReqRuneLock.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRuneLock")]
  public class ResRuneLock : global::ProtoBuf.IExtensible
  {
    public ResRuneLock() {}
    
    /// <summary>
    /// An unset identifier is omitted when writing and reads back as 0, so nIuidSpecified is the
    /// only presence check.
    /// </summary>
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
    /// Holds fields read from the wire that this class does not declare. It is created only when
    /// GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
