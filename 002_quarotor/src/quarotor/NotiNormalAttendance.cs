/*
 * Defines a protobuf-net message with three optional unsigned fields, nType, nAttendanceId and
 * nCount, at tags 1 to 3 as plain varints. Each is stored as a nullable so that unset stays
 * distinct from 0. Callers read the plain property, which yields 0 when unset, and check the
 * matching Specified property when 0 might be a real value. The ShouldSerialize methods let
 * protobuf-net omit unset fields, and the extension object keeps unrecognized tags.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
  [global::System.Serializable, ProtoContract(Name = @"NotiNormalAttendance")]
  public partial class NotiNormalAttendance : IExtensible
  {
    public NotiNormalAttendance() {}
    
    /// <summary>
    /// Stays null until assigned or read from the wire.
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
        // For example, with _nType null, setting nTypeSpecified to true makes it 0 and present;
        // setting it to false on a set value drops it back to null; a value that already matches
        // the current presence is a no-op.
        if (value == (_nType == null))
          _nType = value ? this.nType : (uint?) null;
      }
    }
    private bool ShouldSerializenType() { return nTypeSpecified; }
    /// <summary>
    /// Reset clears presence, so the getter returns 0 again and the field is no longer written.
    /// </summary>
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
