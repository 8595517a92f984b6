/*
 * Wraps one optional quick-slot info message as protobuf field 1. A null reference keeps the field
 * off the wire, and unrecognised fields received are held in the extension object so they can be
 * written back out.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiQuickSlotAutoOpen")]
  public partial class NotiQuickSlotAutoOpen : global::ProtoBuf.IExtensible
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
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
