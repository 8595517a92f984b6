/*
 * Carries one optional flag as a protobuf-net message; the nullable backing field tells a flag
 * that was never set apart from one set to false, and unknown fields met on reading are kept in
 * the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name=@"NotiPartyAutoJoinOption")]
  public partial class NotiPartyAutoJoinOption : global::ProtoBuf.IExtensible
  {
    
    private bool? _isAutoJoin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isAutoJoin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isAutoJoin
    {
      get { return _isAutoJoin ?? default(bool); }
      set { _isAutoJoin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isAutoJoinSpecified
    {
      get { return _isAutoJoin != null; }
      // Setting true on an unset field stores false, the getter's default; setting false clears it
      // to null; a value that matches the current state changes nothing.
      set { if (value == (_isAutoJoin == null)) _isAutoJoin = value ? this.isAutoJoin : (bool?)null; }
    }
    private bool ShouldSerializeisAutoJoin() { return isAutoJoinSpecified; }
    private void ResetisAutoJoin() { isAutoJoinSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
