/*
 * A protobuf contract for the guild main-info response. It holds an optional nested guild record
 * (field 1) and a repeated list of guild members (field 2).
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildMainInfo")]
  public class ResGuildMainInfo : global::ProtoBuf.IExtensible
  {
    public ResGuildMainInfo() {}
    
    /// <summary>
    /// May be null after deserialization if field 1 was omitted, so callers should check it before
    /// reading.
    /// </summary>
    private global::landario.GuildInfo _infoGuild = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.GuildInfo infoGuild
    {
      get { return _infoGuild; }
      set { _infoGuild = value; }
    }

    /// <summary>
    /// This list is read-only and created up front, so it is never null. Deserialization appends
    /// into it, so reusing an instance adds members to any that are already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::landario.GuildMemberInfo> _listGuildMember = new global::System.Collections.Generic.List<global::landario.GuildMemberInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"listGuildMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::landario.GuildMemberInfo> listGuildMember
    {
      get { return _listGuildMember; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
