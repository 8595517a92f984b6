/*
 * Response listing the item entries to remove (field 1) and to add (field 2), plus an optional
 * money-change record (field 3) and an optional current weight (field 4). The lists are created
 * once and have no setters, so deserialization and callers fill them in place and they are never
 * null. The weight uses a nullable backing field with a Specified flag, the same pattern as the
 * scalar fields in the requests.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResAlchemyMakeItem")]
  public partial class ResAlchemyMakeItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and getter-only, so protobuf-net appends decoded entries to this instance. An empty
    /// list writes nothing for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listDeleteItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"listDeleteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listDeleteItem
    {
      get { return _listDeleteItem; }
    }
  
    private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listAddItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"listAddItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listAddItem
    {
      get { return _listAddItem; }
    }
  
    /// <summary>
    /// Reference member with no Specified flag, so a null value means field 3 is omitted.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    /// <summary>
    /// Signed but encoded as TwosComplement, which is a plain varint. A negative weight therefore
    /// takes ten bytes on the wire rather than a short zigzag form.
    /// </summary>
    private int? _nCurrentWeight;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCurrentWeight
    {
      get { return _nCurrentWeight ?? default(int); }
      set { _nCurrentWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCurrentWeightSpecified
    {
      get { return _nCurrentWeight != null; }
      set
      {
        if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null;
      }
    }
    private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
    private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
