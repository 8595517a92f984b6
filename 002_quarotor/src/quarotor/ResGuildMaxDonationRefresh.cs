/*
 * A protobuf contract for the response to a max donation refresh. It holds only an optional nested
 * money-change record in field 1, plus the extension slot for unknown fields.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildMaxDonationRefresh")]
  public class ResGuildMaxDonationRefresh : global::ProtoBuf.IExtensible
  {
    public ResGuildMaxDonationRefresh() {}
    
    /// <summary>
    /// Null when the field is absent. DefaultValue(null) declares null as the default, so a null
    /// reference writes nothing.
    /// </summary>
    private global::landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
