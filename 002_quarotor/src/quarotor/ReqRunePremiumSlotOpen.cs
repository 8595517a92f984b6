/*
 * Describes a protobuf-net request with a premium slot number (field 1) and a rune slot type
 * (field 2). Both sit in nullable fields, so an omitted field reads back as a default while its
 * Specified flag stays false, and only assigned fields are written.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRunePremiumSlotOpen")]
  public partial class ReqRunePremiumSlotOpen : global::ProtoBuf.IExtensible
  {
    private uint? _nPremiumSlotNum;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nPremiumSlotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPremiumSlotNum
    {
      get { return _nPremiumSlotNum ?? default(uint); }
      set { _nPremiumSlotNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPremiumSlotNumSpecified
    {
      get { return _nPremiumSlotNum != null; }
      set
      {
        if (value == (_nPremiumSlotNum == null))
          _nPremiumSlotNum = value ? this.nPremiumSlotNum : (uint?)null;
      }
    }

    private bool ShouldSerializenPremiumSlotNum() { return nPremiumSlotNumSpecified; }
    private void ResetnPremiumSlotNum() { nPremiumSlotNumSpecified = false; }

    private landario.RuneSlotType? _nRuneSlotType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nRuneSlotType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public landario.RuneSlotType nRuneSlotType
    {
      // When absent, the getter returns RuneSlotType_None. A None read back can therefore mean
      // either unset or explicitly sent, and nRuneSlotTypeSpecified tells which.
      get { return _nRuneSlotType ?? landario.RuneSlotType.RuneSlotType_None; }
      set { _nRuneSlotType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRuneSlotTypeSpecified
    {
      get { return _nRuneSlotType != null; }
      set
      {
        // Setting true on an unset field stores RuneSlotType_None through the getter, which makes
        // None present and written. Setting false drops any stored type.
        if (value == (_nRuneSlotType == null))
          _nRuneSlotType = value ? this.nRuneSlotType : (landario.RuneSlotType?)null;
      }
    }

    private bool ShouldSerializenRuneSlotType() { return nRuneSlotTypeSpecified; }
    private void ResetnRuneSlotType() { nRuneSlotTypeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Hands protobuf-net the holder for fields this contract does not declare, creating it only
    /// when createIfMissing is true, so such fields can be kept across a read and a re-write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
