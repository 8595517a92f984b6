/*
 * Response describing a compose result: item entries deleted (field 1), item entries added (field
 * 2), an optional money change (field 3) and an optional current weight (field 4). Both lists are
 * readonly fields allocated at construction and exposed by getter only. They start empty, stay
 * non-null, and are filled in place when a message is read. The weight keeps a nullable backing
 * field, so an unsent weight reads as 0 yet reports as unspecified.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResComposeMakeItem")]
  public partial class ResComposeMakeItem : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listDeleteItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"listDeleteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listDeleteItem
    {
      get { return _listDeleteItem; }
    }
  
    /// <summary>
    /// Repeated field 2. The getter always returns this same list, so callers add to it rather than
    /// replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listAddItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"listAddItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listAddItem
    {
      get { return _listAddItem; }
    }
  
    /// <summary>
    /// A null money change is simply not written, and no separate presence flag exists for it.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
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
        // Changes state only on a real transition. Enabling an absent weight stores 0, and
        // disabling it stores null.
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
