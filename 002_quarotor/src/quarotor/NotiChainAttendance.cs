/*
 * Defines a protobuf-net message with three optional unsigned fields at tags 1 to 3, encoded as
 * plain varints. Each value lives in a nullable backing field so that an unset field stays
 * distinct from zero. The property reads 0 when the field is unset, and the Specified property
 * reports and toggles presence. ShouldSerialize and Reset let the serializer skip unset fields.
 * Unknown wire fields are kept in the extension object so they survive a read and rewrite.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"NotiChainAttendance")]
  public partial class NotiChainAttendance : IExtensible
  {
    public NotiChainAttendance() {}
    
    /// <summary>
    /// Null means unset; any assignment, even 0, marks the field present.
    /// </summary>
    private uint? _nType;
    [ProtoMember(1, IsRequired = false, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
    public uint nType
    {
      get { return _nType ?? default(uint); }
      set { _nType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTypeSpecified
    {
      get { return _nType != null; }
      set
      {
        // Acts only when presence changes: setting true on an unset field stores 0, so 0 is then
        // sent; setting false on a set field clears it; setting true on a field holding 7 keeps
        // the 7.
        if (value == (_nType == null))
          _nType = value ? this.nType : (uint?) null;
      }
    }
    /// <summary>
    /// The serializer consults this, so an unset nType is not written at all.
    /// </summary>
    private bool ShouldSerializenType() { return nTypeSpecified; }
    private void ResetnType() { nTypeSpecified = false; }
    
    private uint? _nAttendanceId;
    [ProtoMember(2, IsRequired = false, Name = @"nAttendanceId", DataFormat = DataFormat.TwosComplement)]
    public uint nAttendanceId
    {
      get { return _nAttendanceId ?? default(uint); }
      set { _nAttendanceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAttendanceIdSpecified
    {
      get { return _nAttendanceId != null; }
      set
      {
        if (value == (_nAttendanceId == null))
          _nAttendanceId = value ? this.nAttendanceId : (uint?) null;
      }
    }
    private bool ShouldSerializenAttendanceId() { return nAttendanceIdSpecified; }
    private void ResetnAttendanceId() { nAttendanceIdSpecified = false; }
    
    private uint? _nCount;
    [ProtoMember(3, IsRequired = false, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
    public uint nCount
    {
      get { return _nCount ?? default(uint); }
      set { _nCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nCountSpecified
    {
      get { return _nCount != null; }
      set
      {
        if (value == (_nCount == null))
          _nCount = value ? this.nCount : (uint?) null;
      }
    }
    private bool ShouldSerializenCount() { return nCountSpecified; }
    private void ResetnCount() { nCountSpecified = false; }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
