/*
 * Defines a protobuf-net message carrying one optional unsigned nItemId at tag 1 as a plain
 * varint. A nullable backing field keeps unset distinct from 0, and unknown fields are kept in the
 * extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"ReqCostumeEquip")]
  public partial class ReqCostumeEquip : IExtensible
  {
    public ReqCostumeEquip() {}
    
    private uint? _nItemId;
    [ProtoMember(1, IsRequired = false, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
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
    /// <summary>
    /// When this returns false, tag 1 is omitted, so a message whose nItemId was never set carries
    /// no item id at all rather than 0.
    /// </summary>
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
