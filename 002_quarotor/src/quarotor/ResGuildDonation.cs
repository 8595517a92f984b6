/*
 * A protobuf contract for the guild donation response. It carries seven optional fields: today's
 * donated gold, a refresh flag, guild gold, experience, a money-change record, and the guild's and
 * the member's weekly scores. Each scalar field follows the same scheme: a nullable backing field
 * marks presence, and the public getter substitutes 0 or false when the value is absent. A
 * Specified property exposes and toggles that presence, and the ShouldSerialize and Reset methods
 * let protobuf-net skip absent fields. The money-change record is a nested message whose presence
 * is simply a non-null reference.
 */
namespace quarotor
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResGuildDonation")]
  public class ResGuildDonation : global::ProtoBuf.IExtensible
  {
    public ResGuildDonation() {}
    
    /// <summary>
    /// This field is written with TwosComplement, so the uint goes out as a plain varint. An absent
    /// value and a value of 0 read the same through the getter.
    /// </summary>
    private uint? _nTodayDonationGold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nTodayDonationGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nTodayDonationGold
    {
      get { return _nTodayDonationGold ?? default(uint); }
      set { _nTodayDonationGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTodayDonationGoldSpecified
    {
      get { return _nTodayDonationGold != null; }
      set
      {
        // Example: with the field null, setting Specified to true compares true == true and stores
        // 0. With the field at 5, setting Specified to true compares true == false and leaves 5
        // untouched.
        if(value == (_nTodayDonationGold == null))
          _nTodayDonationGold = value ? nTodayDonationGold : (uint?)null;
      }
    }
    private bool ShouldSerializenTodayDonationGold() => nTodayDonationGoldSpecified;
    private void ResetnTodayDonationGold() => nTodayDonationGoldSpecified = false;

    /// <summary>
    /// This is a bool? rather than a bool so that an explicit false can be sent and told apart from
    /// an omitted flag.
    /// </summary>
    private bool? _isDonationRefresh;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isDonationRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isDonationRefresh
    {
      get { return _isDonationRefresh ?? default(bool); }
      set { _isDonationRefresh = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isDonationRefreshSpecified
    {
      get { return _isDonationRefresh != null; }
      set
      {
        if(value == (_isDonationRefresh == null))
          _isDonationRefresh = value ? isDonationRefresh : (bool?)null;
      }
    }
    private bool ShouldSerializeisDonationRefresh() => isDonationRefreshSpecified;
    private void ResetisDonationRefresh() => isDonationRefreshSpecified = false;

    private uint? _nGuildGold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nGuildGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nGuildGold
    {
      // Reads as 0 when tag 3 was absent. Only nGuildGoldSpecified shows whether the server
      // actually sent a value.
      get { return _nGuildGold ?? default(uint); }
      set { _nGuildGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nGuildGoldSpecified
    {
      get { return _nGuildGold != null; }
      set
      {
        if(value == (_nGuildGold == null))
          _nGuildGold = value ? nGuildGold : (uint?)null;
      }
    }
    private bool ShouldSerializenGuildGold() => nGuildGoldSpecified;
    private void ResetnGuildGold() => nGuildGoldSpecified = false;

    private uint? _nExp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint nExp
    {
      get { return _nExp ?? default(uint); }
      set { _nExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nExpSpecified
    {
      get { return _nExp != null; }
      set
      {
        if(value == (_nExp == null))
          _nExp = value ? nExp : (uint?)null;
      }
    }
    private bool ShouldSerializenExp() => nExpSpecified;
    private void ResetnExp() => nExpSpecified = false;

    /// <summary>
    /// This member is a reference type, so presence is the reference itself. A null reference is
    /// omitted on write, DefaultValue(null) marks null as the default, and no Specified pair is
    /// needed.
    /// </summary>
    private global::landario.ChangeMoneyInfo _infoChangeMoney = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::landario.ChangeMoneyInfo infoChangeMoney
    {
      get { return _infoChangeMoney; }
      set { _infoChangeMoney = value; }
    }

    /// <summary>
    /// Tags 6 and 7 follow tag 5, so the weekly scores come after the nested money record in field
    /// order. It is the tags, not the declaration order, that fix the wire layout.
    /// </summary>
    private uint? _nGuildWeekScore;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nGuildWeekScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// <summary>
    /// Returns false while the score is unset, so tag 6 is left out of the output entirely.
    /// </summary>
    private bool ShouldSerializenGuildWeekScore() => nGuildWeekScoreSpecified;
    private void ResetnGuildWeekScore() => nGuildWeekScoreSpecified = false;

    private uint? _nMemberWeekScore;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nMemberWeekScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Holds any fields on the wire whose tags this class doesn't declare, so they survive a
    /// read–write round trip. The object is created only when protobuf-net asks with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
