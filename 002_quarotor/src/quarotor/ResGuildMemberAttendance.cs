/*
 * A protobuf contract for the guild member attendance response. It carries today's and yesterday's
 * attendance counts, the member list, and the guild's and the member's weekly scores. The scalars
 * use nullable backing fields, so absent values read as 0 but can be detected through the matching
 * Specified property. The member list is read-only, created up front and filled in place. The
 * ShouldSerialize methods tie each scalar's output to its presence, and the Reset methods clear
 * it.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildMemberAttendance")]
  public class ResGuildMemberAttendance : global::ProtoBuf.IExtensible
  {
    public ResGuildMemberAttendance() {}
    
    /// <summary>
    /// Null until it is set or read from the wire. Because the getter returns 0 when the value is
    /// absent, a count of 0 and a missing count look the same unless nTodayAttendanceCountSpecified
    /// is checked.
    /// </summary>
    private uint? _nTodayAttendanceCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTodayAttendanceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nTodayAttendanceCount
    {
      get { return _nTodayAttendanceCount ?? default(uint); }
      set { _nTodayAttendanceCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTodayAttendanceCountSpecified
    {
      get { return _nTodayAttendanceCount != null; }
      set
      {
        // This check guards against no-op toggles: setting true on a present value, or false on an
        // absent one, leaves the field as it is.
        if(value == (_nTodayAttendanceCount == null))
          _nTodayAttendanceCount = value ? nTodayAttendanceCount : (uint?)null;
      }
    }
    private bool ShouldSerializenTodayAttendanceCount() => nTodayAttendanceCountSpecified;
    private void ResetnTodayAttendanceCount() => nTodayAttendanceCountSpecified = false;

    private uint? _nYesterdayAttendanceCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nYesterdayAttendanceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nYesterdayAttendanceCount
    {
      get { return _nYesterdayAttendanceCount ?? default(uint); }
      set { _nYesterdayAttendanceCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nYesterdayAttendanceCountSpecified
    {
      get { return _nYesterdayAttendanceCount != null; }
      set
      {
        if(value == (_nYesterdayAttendanceCount == null))
          _nYesterdayAttendanceCount = value ? nYesterdayAttendanceCount : (uint?)null;
      }
    }
    /// <summary>
    /// protobuf-net looks up methods named ShouldSerialize plus the member name. Returning false
    /// here skips tag 2.
    /// </summary>
    private bool ShouldSerializenYesterdayAttendanceCount() => nYesterdayAttendanceCountSpecified;
    private void ResetnYesterdayAttendanceCount() => nYesterdayAttendanceCountSpecified = false;

    /// <summary>
    /// The list sits between the scalar tags as field 3. It has no setter, so replacing it means
    /// clearing it and adding items. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::landario.GuildMemberInfo> _listGuildMember = new global::System.Collections.Generic.List<global::landario.GuildMemberInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"listGuildMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::landario.GuildMemberInfo> listGuildMember
    {
      get { return _listGuildMember; }
    }

    private uint? _nGuildWeekScore;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nGuildWeekScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGuildWeekScore
    {
      get { return _nGuildWeekScore ?? default(uint); }
      set { _nGuildWeekScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGuildWeekScoreSpecified
    {
      get { return _nGuildWeekScore != null; }
      set
      {
        if(value == (_nGuildWeekScore == null))
          _nGuildWeekScore = value ? nGuildWeekScore : (uint?)null;
      }
    }
    private bool ShouldSerializenGuildWeekScore() => nGuildWeekScoreSpecified;
    private void ResetnGuildWeekScore() => nGuildWeekScoreSpecified = false;

    /// <summary>
    /// Uses the same tracked-uint pattern as tag 4. Setting nMemberWeekScore to any value,
    /// including 0, marks it present.
    /// </summary>
    private uint? _nMemberWeekScore;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nMemberWeekScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nMemberWeekScore
    {
      get { return _nMemberWeekScore ?? default(uint); }
      set { _nMemberWeekScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nMemberWeekScoreSpecified
    {
      get { return _nMemberWeekScore != null; }
      set
      {
        if(value == (_nMemberWeekScore == null))
          _nMemberWeekScore = value ? nMemberWeekScore : (uint?)null;
      }
    }
    private bool ShouldSerializenMemberWeekScore() => nMemberWeekScoreSpecified;
    private void ResetnMemberWeekScore() => nMemberWeekScoreSpecified = false;

    /// <summary>
    /// Each instance keeps its own unknown-field store. It is passed by ref so that protobuf-net's
    /// helper can create it the first time it is needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
