/*
 * Response carrying one optional quick-slot info message as protobuf field 1, written only when
 * the reference is non-null.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResQuickSlotItemUpdate")]
  public partial class ResQuickSlotItemUpdate : global::ProtoBuf.IExtensible
  {
    private landario.QuickSlotInfo _infoQuickSlot = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"infoQuickSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.QuickSlotInfo infoQuickSlot
    {
      get { return _infoQuickSlot; }
      set { _infoQuickSlot = value; }
    }
    /// <summary>
    /// Holds unrecognised wire fields, created lazily, so a decoded message can be serialized again
    /// without losing them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
