/*
 * Describes a protobuf-net response with a rune slot level (field 1) and a PvP flag (field 2).
 * Both are nullable, so each is written only after it has been assigned or marked specified.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRuneSlotLvUp")]
  public partial class ResRuneSlotLvUp : global::ProtoBuf.IExtensible
  {
    private uint? _nRuneSoltLv;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nRuneSoltLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nRuneSoltLv
    {
      // Reads 0 when the level is absent; check nRuneSoltLvSpecified to tell that from a sent 0.
      get { return _nRuneSoltLv ?? default(uint); }
      set { _nRuneSoltLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRuneSoltLvSpecified
    {
      get { return _nRuneSoltLv != null; }
      set
      {
        if (value == (_nRuneSoltLv == null))
          _nRuneSoltLv = value ? this.nRuneSoltLv : (uint?)null;
      }
    }

    private bool ShouldSerializenRuneSoltLv() { return nRuneSoltLvSpecified; }
    private void ResetnRuneSoltLv() { nRuneSoltLvSpecified = false; }

    private bool? _isPvP;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isPvP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isPvP
    {
      // An absent flag reads false and can only be told apart from a sent false through
      // isPvPSpecified.
      get { return _isPvP ?? default(bool); }
      set { _isPvP = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isPvPSpecified
    {
      get { return _isPvP != null; }
      set
      {
        // True on null stores false as a present value. False clears the field, so a true flag
        // becomes absent and then reads false.
        if (value == (_isPvP == null))
          _isPvP = value ? this.isPvP : (bool?)null;
      }
    }

    /// <summary>
    /// Found by name by protobuf-net, which skips isPvP while it is null.
    /// </summary>
    private bool ShouldSerializeisPvP() { return isPvPSpecified; }
    private void ResetisPvP() { isPvPSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
