/*
 * Defines a protobuf-net request carrying one optional string (field 1), which is written
 * length-prefixed when set.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqNickNameChange")]
  public class ReqNickNameChange : global::ProtoBuf.IExtensible
  {
    public ReqNickNameChange() {}
    
    private string _strChangeNick;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strChangeNick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strChangeNick
    {
      // Returns "" when unset, so this getter cannot tell an absent field from a sent empty
      // string; use strChangeNickSpecified for that.
      get { return _strChangeNick ?? ""; }
      // Assigning null through this setter unsets the field and makes strChangeNickSpecified
      // false.
      set { _strChangeNick = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strChangeNickSpecified
    {
      get { return _strChangeNick != null; }
      set { if (value == (_strChangeNick == null)) _strChangeNick = value ? this.strChangeNick : (string)null; }
    }
    private bool ShouldSerializestrChangeNick() { return strChangeNickSpecified; }
    private void ResetstrChangeNick() { strChangeNickSpecified = false; }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
