/*
 * A protobuf contract that carries one optional unsigned gold amount for a guild donation request.
 * A nullable backing field records whether the amount was set, so an explicit 0 is still written
 * to the wire.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGuildDonation")]
  public class ReqGuildDonation : global::ProtoBuf.IExtensible
  {
    public ReqGuildDonation() {}
    
    private uint? _nGold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGold
    {
      get { return _nGold ?? default(uint); }
      set { _nGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGoldSpecified
    {
      get { return _nGold != null; }
      set
      {
        // This setter only acts when the requested state differs from the current one. Switching
        // presence on for an unset field stores 0, which is the getter's default, and switching it
        // off clears the value back to null.
        if(value == (_nGold == null))
          _nGold = value ? nGold : (uint?)null;
      }
    }
    private bool ShouldSerializenGold() => nGoldSpecified;
    private void ResetnGold() => nGoldSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
