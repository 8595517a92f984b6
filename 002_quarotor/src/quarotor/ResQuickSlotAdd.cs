/*
 * Response returning an optional quick-slot info message (field 1) and an optional money-change
 * record (field 2). Neither has a Specified flag, so each is written only when its reference is
 * non-null. Fields the contract does not list are kept in the extension object.
 */
using System;
using ProtoBuf;
    

namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResQuickSlotAdd")]
  public partial class ResQuickSlotAdd : global::ProtoBuf.IExtensible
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
    /// Field 2 does not depend on field 1, so either can be present without the other.
    /// </summary>
    private landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
	  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  
}
