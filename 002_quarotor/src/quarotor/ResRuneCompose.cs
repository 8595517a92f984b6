/*
 * Describes a protobuf-net response with seven fields: a rune id, an item id, a slot number, a
 * money-change record, a list of material ids, a success flag and an option id. Scalar fields use
 * nullable backing storage with Specified, ShouldSerialize and Reset members, so each is written
 * only when assigned. The money record counts as present when non-null. The material list always
 * exists but is written only as the elements it holds.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRuneCompose")]
  public partial class ResRuneCompose : global::ProtoBuf.IExtensible
  {
    private ulong? _nRuneIuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nRuneIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong nRuneIuid
    {
      // Reads 0 when the rune id was not sent. The 64-bit value is encoded as a plain varint under
      // TwosComplement.
      get { return _nRuneIuid ?? default(ulong); }
      set { _nRuneIuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRuneIuidSpecified
    {
      get { return _nRuneIuid != null; }
      set
      {
        // Flipping to true on null stores 0 as a present value, and flipping to false discards the
        // id. Assigning a value that matches the current presence does nothing.
        if (value == (_nRuneIuid == null))
          _nRuneIuid = value ? this.nRuneIuid : (ulong?)null;
      }
    }

    private bool ShouldSerializenRuneIuid() { return nRuneIuidSpecified; }
    private void ResetnRuneIuid() { nRuneIuidSpecified = false; }

    private uint? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nItemId
    {
      get { return _nItemId ?? default(uint); }
      set { _nItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIdSpecified
    {
      get { return _nItemId != null; }
      set
      {
        if (value == (_nItemId == null))
          _nItemId = value ? this.nItemId : (uint?)null;
      }
    }

    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }

    private uint? _nSlotNum;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nSlotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nSlotNum
    {
      get { return _nSlotNum ?? default(uint); }
      set { _nSlotNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSlotNumSpecified
    {
      get { return _nSlotNum != null; }
      set
      {
        if (value == (_nSlotNum == null))
          _nSlotNum = value ? this.nSlotNum : (uint?)null;
      }
    }

    private bool ShouldSerializenSlotNum() { return nSlotNumSpecified; }
    private void ResetnSlotNum() { nSlotNumSpecified = false; }

    /// <summary>
    /// Has no Specified pair: null means absent, and DefaultValue(null) keeps a null record off the
    /// wire.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    /// <summary>
    /// Readonly and created up front, so the list is never null. Because the property has no
    /// setter, callers add or remove ids in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _listMaterialIuid = new global::System.Collections.Generic.List<ulong>();
    /// <summary>
    /// Field 5 is repeated without IsPacked, so each id is written as its own tagged entry, and an
    /// empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"listMaterialIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> listMaterialIuid
    {
      get { return _listMaterialIuid; }
    }
  
    private bool? _isSuccess;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSuccess
    {
      // An absent flag reads false, the same as a sent false; isSuccessSpecified separates the
      // two.
      get { return _isSuccess ?? default(bool); }
      set { _isSuccess = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSuccessSpecified
    {
      get { return _isSuccess != null; }
      set
      {
        if (value == (_isSuccess == null))
          _isSuccess = value ? this.isSuccess : (bool?)null;
      }
    }

    private bool ShouldSerializeisSuccess() { return isSuccessSpecified; }
    private void ResetisSuccess() { isSuccessSpecified = false; }

    private uint? _nOptionId;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nOptionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nOptionId
    {
      // An absent option id reads 0; nOptionIdSpecified shows whether one was actually assigned or
      // received.
      get { return _nOptionId ?? default(uint); }
      set { _nOptionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nOptionIdSpecified
    {
      get { return _nOptionId != null; }
      set
      {
        if (value == (_nOptionId == null))
          _nOptionId = value ? this.nOptionId : (uint?)null;
      }
    }

    private bool ShouldSerializenOptionId() { return nOptionIdSpecified; }
    private void ResetnOptionId() { nOptionIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the holder for undeclared fields lazily, and only when createIfMissing is true;
    /// otherwise it returns whatever is already stored in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
