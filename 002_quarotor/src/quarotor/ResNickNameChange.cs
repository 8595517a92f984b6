/*
 * Defines a protobuf-net message with an optional string (field 1) and an optional 32-bit number
 * (field 2). Both use nullable backing storage, so an unset field is omitted on write. Its
 * Specified flag tells an unset field apart from an empty string or zero.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResNickNameChange")]
  public class ResNickNameChange : global::ProtoBuf.IExtensible
  {
    public ResNickNameChange() {}
    
    private string _strChangeNick;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strChangeNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strChangeNick
    {
      get { return _strChangeNick ?? ""; }
      set { _strChangeNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strChangeNickSpecified
    {
      get { return _strChangeNick != null; }
      // For a string, turning the flag on while unset stores "" as a real value. The field is then
      // written as an empty length-prefixed entry rather than skipped.
      set { if (value == (_strChangeNick == null)) _strChangeNick = value ? this.strChangeNick : (string)null; }
    }
    private bool ShouldSerializestrChangeNick() { return strChangeNickSpecified; }
    private void ResetstrChangeNick() { strChangeNickSpecified = false; }
    
    /// <summary>
    /// Reads 0 both when absent and when 0 was sent; nChangeRemainTimeSpecified separates the two
    /// cases.
    /// </summary>
    private uint? _nChangeRemainTime;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nChangeRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nChangeRemainTime
    {
      get { return _nChangeRemainTime ?? default(uint); }
      set { _nChangeRemainTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChangeRemainTimeSpecified
    {
      get { return _nChangeRemainTime != null; }
      set { if (value == (_nChangeRemainTime == null)) _nChangeRemainTime = value ? this.nChangeRemainTime : (uint?)null; }
    }
    private bool ShouldSerializenChangeRemainTime() { return nChangeRemainTimeSpecified; }
    /// <summary>
    /// Unsets only this field and leaves strChangeNick as it was.
    /// </summary>
    private void ResetnChangeRemainTime() { nChangeRemainTimeSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
