/*
 * Request wrapping one quick-slot info message as protobuf field 1. There is no presence flag, so
 * a null reference is what keeps the field off the wire.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqQuickSlotItemUpdate")]
  public partial class ReqQuickSlotItemUpdate : global::ProtoBuf.IExtensible
  {
    private landario.QuickSlotInfo _infoQuickSlot = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoQuickSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.QuickSlotInfo infoQuickSlot
    {
      get { return _infoQuickSlot; }
      set { _infoQuickSlot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
	  /// <summary>
	  /// Hands protobuf-net the store for fields this contract does not declare, creating it only
	  /// when createIfMissing is true.
	  /// </summary>
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
