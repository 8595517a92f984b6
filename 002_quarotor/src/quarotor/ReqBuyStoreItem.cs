/*
 * Describes a protobuf-net message with a store id (field 1) and a count (field 2). Each value is
 * kept in a nullable field, so an unset value differs from an explicit zero. The getters turn null
 * into 0, while the Specified properties and the ShouldSerialize and Reset methods report and
 * clear that presence for the serializer.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyStoreItem")]
  public partial class ReqBuyStoreItem : global::ProtoBuf.IExtensible
  {
    private uint? _nStoreId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nStoreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nStoreId
    {
      get { return _nStoreId ?? default(uint); }
      set { _nStoreId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nStoreIdSpecified
    {
      get { return _nStoreId != null; }
      set
      {
        // Changes the field only when presence would flip. True on null stores the getter's 0,
        // false on a set value clears it to null, and true on an existing 5 keeps 5.
        if (value == (_nStoreId == null))
          _nStoreId = value ? this.nStoreId : (uint?)null;
      }
    }

    private bool ShouldSerializenStoreId() { return nStoreIdSpecified; }
    private void ResetnStoreId() { nStoreIdSpecified = false; }

    private uint? _nCount;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nCount
    {
      // Returns 0 both for an absent count and for a sent 0; nCountSpecified tells them apart.
      get { return _nCount ?? default(uint); }
      set { _nCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCountSpecified
    {
      get { return _nCount != null; }
      set
      {
        if (value == (_nCount == null))
          _nCount = value ? this.nCount : (uint?)null;
      }
    }

    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
