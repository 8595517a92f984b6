/*
 * A protobuf contract for the result of claiming a guild attendance reward. It holds a repeated
 * list of reward items and an optional unsigned experience amount.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildAttendanceReward")]
  public class ResGuildAttendanceReward : global::ProtoBuf.IExtensible
  {
    public ResGuildAttendanceReward() {}

    /// <summary>
    /// The list is created once and has no setter, so callers and the deserializer add into this
    /// same instance. It is never null, and an empty list writes no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::landario.IntergrationItemInfo> _listRewardItem = new global::System.Collections.Generic.List<global::landario.IntergrationItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::landario.IntergrationItemInfo> listRewardItem
    {
      get { return _listRewardItem; }
    }

    /// <summary>
    /// Null means the experience amount was absent. In that case nExp reads as 0, so use
    /// nExpSpecified to tell an absent value from a real 0.
    /// </summary>
    private uint? _nExp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nExp
    {
      get { return _nExp ?? default(uint); }
      set { _nExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExpSpecified
    {
      get { return _nExp != null; }
      set
      {
        if(value == (_nExp == null))
          _nExp = value ? nExp : (uint?)null;
      }
    }
    private bool ShouldSerializenExp() => nExpSpecified;
    private void ResetnExp() => nExpSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
