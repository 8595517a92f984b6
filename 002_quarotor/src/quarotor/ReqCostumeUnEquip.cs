/*
 * Defines a protobuf-net message with a single optional unsigned nItemId at tag 1. The nullable
 * backing field lets a reader tell an item id of 0 from one that was never sent, and unrecognized
 * tags are held in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"ReqCostumeUnEquip")]
  public partial class ReqCostumeUnEquip : IExtensible
  {
    public ReqCostumeUnEquip() {}
    
    private uint? _nItemId;
    [ProtoMember(1, IsRequired = false, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
    public uint nItemId
    {
      // Reads 0 when unset, so check nItemIdSpecified whenever 0 matters.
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
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
