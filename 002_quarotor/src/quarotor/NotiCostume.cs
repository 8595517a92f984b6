/*
 * Defines a protobuf-net message with a 64-bit and a 32-bit optional unsigned field (tags 1 and 2)
 * plus three nested messages of landario types (tags 3 to 5). The integers use nullable backing
 * fields: each property reads 0 when unset, and its Specified property tracks presence. The nested
 * messages simply use null for absent. Unknown fields read from the wire are kept in the extension
 * object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"NotiCostume")]
  public partial class NotiCostume : IExtensible
  {
    public NotiCostume() {}
    
    private ulong? _nSuid;
    [ProtoMember(1, IsRequired = false, Name = @"nSuid", DataFormat = DataFormat.TwosComplement)]
    public ulong nSuid
    {
      get { return _nSuid ?? default(ulong); }
      set { _nSuid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSuidSpecified
    {
      get { return _nSuid != null; }
      set
      {
        // Changes presence only when it differs: marking an unset nSuid as specified stores 0, so
        // 0 is serialized, and clearing a set value nulls it.
        if (value == (_nSuid == null))
          _nSuid = value ? this.nSuid : (ulong?) null;
      }
    }
    private bool ShouldSerializenSuid() { return nSuidSpecified; }
    private void ResetnSuid() { nSuidSpecified = false; }
    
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
    /// Null means the sub-message is omitted; a non-null value is written as a length-delimited
    /// nested message at tag 3, even if none of its own fields are set.
    /// </summary>
    private landario.CharStatInfo _infoStatPVE = null;
    [ProtoMember(3, IsRequired = false, Name = @"infoStatPVE", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVE
    {
      get { return _infoStatPVE; }
      set { _infoStatPVE = value; }
    }
    private landario.CharStatInfo _infoStatPVP = null;
    [ProtoMember(4, IsRequired = false, Name = @"infoStatPVP", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.CharStatInfo infoStatPVP
    {
      get { return _infoStatPVP; }
      set { _infoStatPVP = value; }
    }
    private landario.HpMpInfo _infoHpMp = null;
    [ProtoMember(5, IsRequired = false, Name = @"infoHpMp", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.HpMpInfo infoHpMp
    {
      get { return _infoHpMp; }
      set { _infoHpMp = value; }
    }

    /// <summary>
    /// protobuf-net creates this lazily, when createIfMissing is true, to hold fields this contract
    /// does not recognize.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
