/*
 * A protobuf contract that carries the optional 64-bit id of a guild notice board entry to delete.
 * The id is written as a plain varint. A null backing field means the id was never set, so an id
 * of 0 is only sent when it is assigned or when presence is switched on.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildNoticeBoardDelete")]
  public class ReqGuildNoticeBoardDelete : global::ProtoBuf.IExtensible
  {
    public ReqGuildNoticeBoardDelete() {}
    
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
        if(value == (_nNoticeId == null))
          _nNoticeId = value ? nNoticeId : (ulong?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and uses it to decide whether field 1 is written.
    /// </summary>
    private bool ShouldSerializenNoticeId() => nNoticeIdSpecified;
    private void ResetnNoticeId() => nNoticeIdSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
