/*
 * A protobuf contract that holds one optional notice string for adding an entry to a guild notice
 * board. Presence is tracked by whether the backing string is null, not by what it contains.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildNoticeBoardAdd")]
  public class ReqGuildNoticeBoardAdd : global::ProtoBuf.IExtensible
  {
    public ReqGuildNoticeBoardAdd() {}
    
    private string _strNotice;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNotice
    {
      // Readers never get null here, because an unset notice reads as an empty string. Check
      // strNoticeSpecified to tell an unset notice from an explicitly empty one.
      get { return _strNotice ?? ""; }
      set { _strNotice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNoticeSpecified
    {
      get { return _strNotice != null; }
      // Switching presence on stores the empty string that the getter returns, and switching it
      // off resets the backing field to null.
      set { if(value == (_strNotice == null)) _strNotice = value ? strNotice : null; }
    }
    private bool ShouldSerializestrNotice() => strNoticeSpecified;
    private void ResetstrNotice() => strNoticeSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
