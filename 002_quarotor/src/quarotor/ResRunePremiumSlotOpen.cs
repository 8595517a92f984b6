/*
 * Describes a protobuf-net response with a premium slot number, a rune slot type and a
 * money-change record in fields 1 to 3. The two scalar values use nullable storage with Specified,
 * ShouldSerialize and Reset members, so only assigned values are written. The money record counts
 * as present whenever it is non-null.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRunePremiumSlotOpen")]
  public partial class ResRunePremiumSlotOpen : global::ProtoBuf.IExtensible
  {
    private uint? _nPremiumSlotNum;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nPremiumSlotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nPremiumSlotNum
    {
      // An absent slot number reads 0, so check nPremiumSlotNumSpecified before treating 0 as
      // sent.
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
      // An absent type reads RuneSlotType_None; the Specified flag shows whether None was sent or
      // the field was missing.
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
        // Turning presence on over null stores RuneSlotType_None via the getter; turning it off
        // clears the type.
        if (value == (_nRuneSlotType == null))
          _nRuneSlotType = value ? this.nRuneSlotType : (landario.RuneSlotType?)null;
      }
    }

    private bool ShouldSerializenRuneSlotType() { return nRuneSlotTypeSpecified; }
    private void ResetnRuneSlotType() { nRuneSlotTypeSpecified = false; }

    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      // A null record is left unwritten, matching its DefaultValue(null).
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
