/*
 * Describes a protobuf-net response holding a single rune id in field 1. The id is kept nullable,
 * so nRuneIuidSpecified can tell an unsent id from 0.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRuneDelete")]
  public partial class ResRuneDelete : global::ProtoBuf.IExtensible
  {
    private ulong? _nRuneIuid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nRuneIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nRuneIuid
    {
      get { return _nRuneIuid ?? default(ulong); }
      set { _nRuneIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRuneIuidSpecified
    {
      get { return _nRuneIuid != null; }
      set
      {
        // True on null stores 0 as present, and false clears the id. A value matching the current
        // presence leaves the field as it is.
        if (value == (_nRuneIuid == null))
          _nRuneIuid = value ? this.nRuneIuid : (ulong?)null;
      }
    }

    private bool ShouldSerializenRuneIuid() { return nRuneIuidSpecified; }
    private void ResetnRuneIuid() { nRuneIuidSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields this contract does not declare in a lazily created holder.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
