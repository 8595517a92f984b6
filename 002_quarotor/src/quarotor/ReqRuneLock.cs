/*
 * Defines a protobuf-net request with a single optional 64-bit identifier (field 1). Its layout
 * matches field 1 of ReqEquipLock, so the same value encodes to the same bytes in both.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRuneLock")]
  public class ReqRuneLock : global::ProtoBuf.IExtensible
  {
    public ReqRuneLock() {}
    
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
    /// <summary>
    /// Returning false keeps field 1 out of the output, so an unset identifier produces an empty
    /// message.
    /// </summary>
    private bool ShouldSerializenIuid() { return nIuidSpecified; }
    /// <summary>
    /// Clears only the nullable, after which the getter falls back to 0.
    /// </summary>
    private void ResetnIuid() { nIuidSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
