/*
 * Defines a protobuf-net message mixing three kinds of field. The optional unsigned integers are
 * nRuneIuid (64-bit, tag 1), nItemId (tag 2) and nOptionId (tag 5), each held in a nullable
 * backing field. A nested landario.ChangeMoneyInfo sits at tag 3 and is omitted when null, and a
 * repeated 64-bit list sits at tag 4. The integer properties read 0 when unset, with Specified
 * properties reporting presence. Unrecognized wire fields go to the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"ResRuneChange")]
  public partial class ResRuneChange : IExtensible
  {
    public ResRuneChange() {}
    
    /// <summary>
    /// A 64-bit nullable, so nRuneIuid can hold the full ulong range; null still means absent.
    /// </summary>
    private ulong? _nRuneIuid;
    [ProtoMember(1, IsRequired = false, Name = @"nRuneIuid", DataFormat = DataFormat.TwosComplement)]
    public ulong nRuneIuid
    {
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
        if (value == (_nRuneIuid == null))
          _nRuneIuid = value ? this.nRuneIuid : (ulong?) null;
      }
    }
    private bool ShouldSerializenRuneIuid() { return nRuneIuidSpecified; }
    private void ResetnRuneIuid() { nRuneIuidSpecified = false; }
    
    private uint? _nItemId;
    [ProtoMember(2, IsRequired = false, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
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
          _nItemId = value ? this.nItemId : (uint?) null;
      }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    /// <summary>
    /// Null omits tag 3; any non-null object, even one with no fields set, is written as a nested
    /// message.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [ProtoMember(3, IsRequired = false, Name = @"infoChangeMoney", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    /// <summary>
    /// Created once and never replaced, so callers add to it directly. Each element is written as
    /// its own tag-4 entry because packing is not requested. Deserializing into an existing
    /// instance appends to what is already there.
    /// </summary>
    private readonly List<ulong> _listMaterialIuid = new List<ulong>();
    [ProtoMember(4, Name = @"listMaterialIuid", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> listMaterialIuid
    {
      get { return _listMaterialIuid; }
    }
  
    private uint? _nOptionId;
    [ProtoMember(5, IsRequired = false, Name = @"nOptionId", DataFormat = DataFormat.TwosComplement)]
    public uint nOptionId
    {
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
        // Only a change of presence acts: marking an unset nOptionId as specified stores 0, which
        // is then written.
        if (value == (_nOptionId == null))
          _nOptionId = value ? this.nOptionId : (uint?) null;
      }
    }
    private bool ShouldSerializenOptionId() { return nOptionIdSpecified; }
    private void ResetnOptionId() { nOptionIdSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
