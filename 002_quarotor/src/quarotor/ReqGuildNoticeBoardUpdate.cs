/*
 * A protobuf contract for editing a guild notice board entry, pairing the entry's 64-bit id (field
 * 1) with its new text (field 2). Each field keeps a nullable backing value, so a sender can tell
 * "unset" apart from 0 or an empty string. Each field is written only when it is present.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildNoticeBoardUpdate")]
  public class ReqGuildNoticeBoardUpdate : global::ProtoBuf.IExtensible
  {
    public ReqGuildNoticeBoardUpdate() {}
    
    private ulong? _nNoticeId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nNoticeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nNoticeId
    {
      get { return _nNoticeId ?? default(ulong); }
      set { _nNoticeId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nNoticeIdSpecified
    {
      get { return _nNoticeId != null; }
      set
      {
        // Example: on a fresh object, setting this to true stores 0 and marks the id present.
        // Setting it to false afterwards clears it back to null. Repeating either call changes
        // nothing.
        if(value == (_nNoticeId == null))
          _nNoticeId = value ? nNoticeId : (ulong?)null;
      }
    }
    private bool ShouldSerializenNoticeId() => nNoticeIdSpecified;
    private void ResetnNoticeId() => nNoticeIdSpecified = false;

    private string _strNotice;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strNotice
    {
      get { return _strNotice ?? ""; }
      set { _strNotice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strNoticeSpecified
    {
      get { return _strNotice != null; }
      // Switching presence on for an unset notice stores the empty string that the getter returns.
      set { if(value == (_strNotice == null)) _strNotice = value ? strNotice : null; }
    }
    private bool ShouldSerializestrNotice() => strNoticeSpecified;
    private void ResetstrNotice() => strNoticeSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
