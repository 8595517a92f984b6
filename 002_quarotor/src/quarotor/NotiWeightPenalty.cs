/*
 * Defines a protobuf-net message with one optional bool at tag 1. It is stored as a nullable so
 * that an unset flag and an explicit false can be told apart. The property reads false when unset,
 * and unknown fields are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"NotiWeightPenalty")]
  public partial class NotiWeightPenalty : IExtensible
  {
    public NotiWeightPenalty() {}
    
    private bool? _isApplyPenalty;
    [ProtoMember(1, IsRequired = false, Name = @"isApplyPenalty", DataFormat = DataFormat.Default)]
    public bool isApplyPenalty
    {
      get { return _isApplyPenalty ?? default(bool); }
      set { _isApplyPenalty = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isApplyPenaltySpecified
    {
      get { return _isApplyPenalty != null; }
      set
      {
        // Setting Specified to true on an unset flag stores false, which is then written as an
        // explicit false.
        if (value == (_isApplyPenalty == null))
          _isApplyPenalty = value ? this.isApplyPenalty : (bool?) null;
      }
    }
    private bool ShouldSerializeisApplyPenalty() { return isApplyPenaltySpecified; }
    private void ResetisApplyPenalty() { isApplyPenaltySpecified = false; }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
