/*
 * Carries 31 optional float values as a protobuf-net message, each kept in a nullable backing
 * field so that a value that was never set can be told apart from an explicit 0. Every value has
 * the same parts: a float property that reads 0 when the value is absent, a Specified flag that
 * reports or toggles presence, and private ShouldSerialize and Reset methods that protobuf-net
 * finds by name. The serializer uses these to skip absent values when writing and to clear them on
 * reset. Values go on the wire as field numbers 1 to 31 in 32-bit fixed encoding, and a null
 * backing field emits nothing, so decoding that data leaves the same field null. Field numbers not
 * declared here are handed to an extension object held in the last field.
 */
namespace landario
{
  /// <summary>
  /// The contract name is the message name protobuf-net uses for this type in schema output.
  /// Implementing IExtensible is what lets the serializer route undeclared fields through
  /// GetExtensionObject at the end of the class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharStatInfo")]
  public class CharStatInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each backing field is nullable. Null means the value is absent from the message, and any
    /// number, 0 included, means it is present. All the property logic below reads and writes only
    /// these fields, so they alone hold presence state.
    /// </summary>
    private float? _fAtk;
    private float? _fDef;
    private float? _fHp;
    private float? _fMp;
    private float? _fAddAtk;
    private float? _fHit;
    private float? _fDamageDown;
    private float? _fMagicAtk;
    private float? _fMagicDef;
    private float? _fPotionRate;
    private float? _fTickHpRecovery;
    private float? _fTickMpRecovery;
    private float? _fStunResist;
    private float? _fAtkSpeed;
    private float? _fAvoid;
    private float? _fCritical;
    private float? _fMagicCritical;
    private float? _fMoveSpeed;
    private float? _fWeight;
    private float? _fHolyAtk;
    private float? _fHolyDef;
    private float? _fGrassDef;
    private float? _fPoisonDef;
    private float? _fWaterDef;
    private float? _fGroundDef;
    private float? _fFireDef;
    private float? _fStr;
    private float? _fDex;
    private float? _fCon;
    private float? _fWiz;
    private float? _fInt;
    /// <summary>
    /// Filled on demand through GetExtensionObject. It stays null for an instance that never met
    /// undeclared fields and was never asked to create one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Field number 1 with FixedSize is written as a one-byte tag, (1 &lt;&lt; 3) | 5 = 13 (5 being
    /// the 32-bit wire type), followed by the float's 4 raw little-endian IEEE bytes. IsRequired =
    /// false lets the member be left out of the data entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"fAtk", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fAtk
    {
      // An absent value reads as 0, so this getter alone cannot tell unset from an explicit 0.
      // After new CharStatInfo(), fAtk returns 0 and fAtkSpecified is false. After fAtk = 0, fAtk
      // still returns 0 but fAtkSpecified is true.
      get { return _fAtk ?? default(float); }
      // Assigning any value, 0 included, marks the field present, so it will be written on
      // serialization.
      set { _fAtk = value; }
    }
    /// <summary>
    /// XmlIgnore keeps XmlSerializer from emitting the flag as data of its own, and
    /// Browsable(false) hides it from property grids. The flag only mirrors whether _fAtk holds a
    /// value.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fAtkSpecified
    {
      get { return _fAtk != null; }
      set 
      {
        // The assignment runs only when the requested state differs from the current one. If the
        // flag is set true while _fAtk is null, true == true holds, so _fAtk becomes this.fAtk,
        // which is 0. Set true while _fAtk is 2.5, the test is true == false, so 2.5 is kept. Set
        // false while 2.5, false == false holds and _fAtk becomes null. Set false while null,
        // nothing happens.
        if (value == (_fAtk == null))
          _fAtk = value ? this.fAtk : (float?)null;
      }
    }
    /// <summary>
    /// protobuf-net locates this private method by its name and consults it before writing field 1.
    /// Returning false skips the field, so an absent value costs no bytes at all instead of being
    /// written as 0.
    /// </summary>
    private bool ShouldSerializefAtk() { return fAtkSpecified; }
    /// <summary>
    /// Also located by name. Clearing through the flag sets _fAtk back to null, the same state as
    /// in a fresh instance.
    /// </summary>
    private void ResetfAtk() { fAtkSpecified = false; }
    
    /// <summary>
    /// Every member repeats the pattern of field 1 under its own number. Only numbers appear on the
    /// wire, not names, so changing or reusing a number makes older data decode into a different
    /// property.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"fDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fDef
    {
      get { return _fDef ?? default(float); }
      set { _fDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fDefSpecified
    {
      get { return _fDef != null; }
      set 
      {
        if (value == (_fDef == null))
          _fDef = value ? this.fDef : (float?)null;
      }
    }
    private bool ShouldSerializefDef() { return fDefSpecified; }
    private void ResetfDef() { fDefSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fHp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fHp
    {
      get { return _fHp ?? default(float); }
      set { _fHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fHpSpecified
    {
      get { return _fHp != null; }
      set 
      {
        // Once _fHp has been cleared to null, nothing of its earlier value is kept. Turning the
        // flag back on stores 0, not the old value.
        if (value == (_fHp == null))
          _fHp = value ? this.fHp : (float?)null;
      }
    }
    private bool ShouldSerializefHp() { return fHpSpecified; }
    private void ResetfHp() { fHpSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fMp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fMp
    {
      get { return _fMp ?? default(float); }
      set { _fMp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fMpSpecified
    {
      get { return _fMp != null; }
      set 
      {
        if (value == (_fMp == null))
          _fMp = value ? this.fMp : (float?)null;
      }
    }
    private bool ShouldSerializefMp() { return fMpSpecified; }
    private void ResetfMp() { fMpSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"fAddAtk", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fAddAtk
    {
      get { return _fAddAtk ?? default(float); }
      // Setting the property never removes presence. Only the Specified setter with false, or the
      // Reset method, returns the backing field to null.
      set { _fAddAtk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fAddAtkSpecified
    {
      get { return _fAddAtk != null; }
      set 
      {
        if (value == (_fAddAtk == null))
          _fAddAtk = value ? this.fAddAtk : (float?)null;
      }
    }
    private bool ShouldSerializefAddAtk() { return fAddAtkSpecified; }
    private void ResetfAddAtk() { fAddAtkSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"fHit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fHit
    {
      get { return _fHit ?? default(float); }
      set { _fHit = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fHitSpecified
    {
      get { return _fHit != null; }
      set 
      {
        if (value == (_fHit == null))
          _fHit = value ? this.fHit : (float?)null;
      }
    }
    private bool ShouldSerializefHit() { return fHitSpecified; }
    private void ResetfHit() { fHitSpecified = false; }
    
    /// <summary>
    /// The protobuf float wire type is fixed 32-bit, which FixedSize matches. Each present value
    /// costs exactly 4 payload bytes whatever its magnitude: 0f, 1f and 1e30f all take the same
    /// space.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"fDamageDown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fDamageDown
    {
      get { return _fDamageDown ?? default(float); }
      set { _fDamageDown = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fDamageDownSpecified
    {
      get { return _fDamageDown != null; }
      set 
      {
        if (value == (_fDamageDown == null))
          _fDamageDown = value ? this.fDamageDown : (float?)null;
      }
    }
    private bool ShouldSerializefDamageDown() { return fDamageDownSpecified; }
    private void ResetfDamageDown() { fDamageDownSpecified = false; }
    
    /// <summary>
    /// Because absent values read as 0, arithmetic over members hides missing data. For a message
    /// carrying only field 8 = 12, fMagicAtk + fMagicDef gives 12 + 0 = 12 with no sign that field
    /// 9 was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"fMagicAtk", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fMagicAtk
    {
      get { return _fMagicAtk ?? default(float); }
      set { _fMagicAtk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fMagicAtkSpecified
    {
      get { return _fMagicAtk != null; }
      set 
      {
        if (value == (_fMagicAtk == null))
          _fMagicAtk = value ? this.fMagicAtk : (float?)null;
      }
    }
    private bool ShouldSerializefMagicAtk() { return fMagicAtkSpecified; }
    private void ResetfMagicAtk() { fMagicAtkSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"fMagicDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fMagicDef
    {
      get { return _fMagicDef ?? default(float); }
      set { _fMagicDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fMagicDefSpecified
    {
      get { return _fMagicDef != null; }
      set 
      {
        if (value == (_fMagicDef == null))
          _fMagicDef = value ? this.fMagicDef : (float?)null;
      }
    }
    private bool ShouldSerializefMagicDef() { return fMagicDefSpecified; }
    private void ResetfMagicDef() { fMagicDefSpecified = false; }
    
    /// <summary>
    /// Values are single precision. A literal such as 0.1 is stored as the nearest float and reads
    /// back as that float, which is not equal to the double 0.1 in a comparison.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"fPotionRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fPotionRate
    {
      get { return _fPotionRate ?? default(float); }
      set { _fPotionRate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fPotionRateSpecified
    {
      get { return _fPotionRate != null; }
      set 
      {
        if (value == (_fPotionRate == null))
          _fPotionRate = value ? this.fPotionRate : (float?)null;
      }
    }
    private bool ShouldSerializefPotionRate() { return fPotionRateSpecified; }
    private void ResetfPotionRate() { fPotionRateSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"fTickHpRecovery", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fTickHpRecovery
    {
      get { return _fTickHpRecovery ?? default(float); }
      set { _fTickHpRecovery = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fTickHpRecoverySpecified
    {
      get { return _fTickHpRecovery != null; }
      set 
      {
        if (value == (_fTickHpRecovery == null))
          _fTickHpRecovery = value ? this.fTickHpRecovery : (float?)null;
      }
    }
    private bool ShouldSerializefTickHpRecovery() { return fTickHpRecoverySpecified; }
    private void ResetfTickHpRecovery() { fTickHpRecoverySpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"fTickMpRecovery", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fTickMpRecovery
    {
      get { return _fTickMpRecovery ?? default(float); }
      set { _fTickMpRecovery = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fTickMpRecoverySpecified
    {
      get { return _fTickMpRecovery != null; }
      set 
      {
        if (value == (_fTickMpRecovery == null))
          _fTickMpRecovery = value ? this.fTickMpRecovery : (float?)null;
      }
    }
    private bool ShouldSerializefTickMpRecovery() { return fTickMpRecoverySpecified; }
    private void ResetfTickMpRecovery() { fTickMpRecoverySpecified = false; }
    
    /// <summary>
    /// Presence flags are independent. Setting fStunResist leaves the other thirty members
    /// unchanged, and only members whose flags are true are written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"fStunResist", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fStunResist
    {
      get { return _fStunResist ?? default(float); }
      set { _fStunResist = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fStunResistSpecified
    {
      get { return _fStunResist != null; }
      set 
      {
        if (value == (_fStunResist == null))
          _fStunResist = value ? this.fStunResist : (float?)null;
      }
    }
    private bool ShouldSerializefStunResist() { return fStunResistSpecified; }
    private void ResetfStunResist() { fStunResistSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"fAtkSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fAtkSpeed
    {
      get { return _fAtkSpeed ?? default(float); }
      set { _fAtkSpeed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fAtkSpeedSpecified
    {
      get { return _fAtkSpeed != null; }
      set 
      {
        if (value == (_fAtkSpeed == null))
          _fAtkSpeed = value ? this.fAtkSpeed : (float?)null;
      }
    }
    private bool ShouldSerializefAtkSpeed() { return fAtkSpeedSpecified; }
    private void ResetfAtkSpeed() { fAtkSpeedSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"fAvoid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fAvoid
    {
      get { return _fAvoid ?? default(float); }
      set { _fAvoid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fAvoidSpecified
    {
      get { return _fAvoid != null; }
      set 
      {
        if (value == (_fAvoid == null))
          _fAvoid = value ? this.fAvoid : (float?)null;
      }
    }
    private bool ShouldSerializefAvoid() { return fAvoidSpecified; }
    private void ResetfAvoid() { fAvoidSpecified = false; }
    
    /// <summary>
    /// From field 16 on, the tag needs two bytes. (16 &lt;&lt; 3) | 5 = 133 is above 127, so its
    /// varint form spills into a second byte, and each present value here costs 2 + 4 = 6 bytes
    /// instead of 5.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"fCritical", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fCritical
    {
      get { return _fCritical ?? default(float); }
      set { _fCritical = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fCriticalSpecified
    {
      get { return _fCritical != null; }
      set 
      {
        if (value == (_fCritical == null))
          _fCritical = value ? this.fCritical : (float?)null;
      }
    }
    private bool ShouldSerializefCritical() { return fCriticalSpecified; }
    private void ResetfCritical() { fCriticalSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"fMagicCritical", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fMagicCritical
    {
      get { return _fMagicCritical ?? default(float); }
      set { _fMagicCritical = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fMagicCriticalSpecified
    {
      get { return _fMagicCritical != null; }
      set 
      {
        if (value == (_fMagicCritical == null))
          _fMagicCritical = value ? this.fMagicCritical : (float?)null;
      }
    }
    private bool ShouldSerializefMagicCritical() { return fMagicCriticalSpecified; }
    private void ResetfMagicCritical() { fMagicCriticalSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"fMoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fMoveSpeed
    {
      get { return _fMoveSpeed ?? default(float); }
      set { _fMoveSpeed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fMoveSpeedSpecified
    {
      get { return _fMoveSpeed != null; }
      set 
      {
        if (value == (_fMoveSpeed == null))
          _fMoveSpeed = value ? this.fMoveSpeed : (float?)null;
      }
    }
    private bool ShouldSerializefMoveSpeed() { return fMoveSpeedSpecified; }
    private void ResetfMoveSpeed() { fMoveSpeedSpecified = false; }
    
    /// <summary>
    /// When incoming data contains field 19, the serializer assigns it through this setter, which
    /// marks it present. When the data lacks it, _fWeight stays null and fWeightSpecified stays
    /// false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"fWeight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fWeight
    {
      get { return _fWeight ?? default(float); }
      set { _fWeight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fWeightSpecified
    {
      get { return _fWeight != null; }
      set 
      {
        if (value == (_fWeight == null))
          _fWeight = value ? this.fWeight : (float?)null;
      }
    }
    private bool ShouldSerializefWeight() { return fWeightSpecified; }
    private void ResetfWeight() { fWeightSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"fHolyAtk", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fHolyAtk
    {
      get { return _fHolyAtk ?? default(float); }
      set { _fHolyAtk = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fHolyAtkSpecified
    {
      get { return _fHolyAtk != null; }
      set 
      {
        if (value == (_fHolyAtk == null))
          _fHolyAtk = value ? this.fHolyAtk : (float?)null;
      }
    }
    private bool ShouldSerializefHolyAtk() { return fHolyAtkSpecified; }
    private void ResetfHolyAtk() { fHolyAtkSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"fHolyDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fHolyDef
    {
      get { return _fHolyDef ?? default(float); }
      set { _fHolyDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fHolyDefSpecified
    {
      get { return _fHolyDef != null; }
      set 
      {
        if (value == (_fHolyDef == null))
          _fHolyDef = value ? this.fHolyDef : (float?)null;
      }
    }
    private bool ShouldSerializefHolyDef() { return fHolyDefSpecified; }
    private void ResetfHolyDef() { fHolyDefSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"fGrassDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fGrassDef
    {
      get { return _fGrassDef ?? default(float); }
      set { _fGrassDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fGrassDefSpecified
    {
      get { return _fGrassDef != null; }
      set 
      {
        if (value == (_fGrassDef == null))
          _fGrassDef = value ? this.fGrassDef : (float?)null;
      }
    }
    private bool ShouldSerializefGrassDef() { return fGrassDefSpecified; }
    private void ResetfGrassDef() { fGrassDefSpecified = false; }
    
    /// <summary>
    /// If the same field number appears more than once in the input, each occurrence is assigned in
    /// turn, so for this scalar the last one read is the value that remains.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"fPoisonDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fPoisonDef
    {
      get { return _fPoisonDef ?? default(float); }
      set { _fPoisonDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fPoisonDefSpecified
    {
      get { return _fPoisonDef != null; }
      set 
      {
        if (value == (_fPoisonDef == null))
          _fPoisonDef = value ? this.fPoisonDef : (float?)null;
      }
    }
    private bool ShouldSerializefPoisonDef() { return fPoisonDefSpecified; }
    private void ResetfPoisonDef() { fPoisonDefSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"fWaterDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fWaterDef
    {
      get { return _fWaterDef ?? default(float); }
      set { _fWaterDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fWaterDefSpecified
    {
      get { return _fWaterDef != null; }
      set 
      {
        if (value == (_fWaterDef == null))
          _fWaterDef = value ? this.fWaterDef : (float?)null;
      }
    }
    private bool ShouldSerializefWaterDef() { return fWaterDefSpecified; }
    private void ResetfWaterDef() { fWaterDefSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"fGroundDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fGroundDef
    {
      get { return _fGroundDef ?? default(float); }
      set { _fGroundDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fGroundDefSpecified
    {
      get { return _fGroundDef != null; }
      set 
      {
        if (value == (_fGroundDef == null))
          _fGroundDef = value ? this.fGroundDef : (float?)null;
      }
    }
    private bool ShouldSerializefGroundDef() { return fGroundDefSpecified; }
    private void ResetfGroundDef() { fGroundDefSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"fFireDef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fFireDef
    {
      get { return _fFireDef ?? default(float); }
      set { _fFireDef = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fFireDefSpecified
    {
      get { return _fFireDef != null; }
      set 
      {
        if (value == (_fFireDef == null))
          _fFireDef = value ? this.fFireDef : (float?)null;
      }
    }
    private bool ShouldSerializefFireDef() { return fFireDefSpecified; }
    private void ResetfFireDef() { fFireDefSpecified = false; }
    
    /// <summary>
    /// Each member depends on four names matching its property: the backing field, Specified,
    /// ShouldSerialize and Reset. The by-name lookups fail silently if one of them is spelled
    /// differently.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"fStr", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fStr
    {
      get { return _fStr ?? default(float); }
      set { _fStr = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fStrSpecified
    {
      get { return _fStr != null; }
      set 
      {
        if (value == (_fStr == null))
          _fStr = value ? this.fStr : (float?)null;
      }
    }
    private bool ShouldSerializefStr() { return fStrSpecified; }
    private void ResetfStr() { fStrSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"fDex", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fDex
    {
      get { return _fDex ?? default(float); }
      set { _fDex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fDexSpecified
    {
      get { return _fDex != null; }
      set 
      {
        if (value == (_fDex == null))
          _fDex = value ? this.fDex : (float?)null;
      }
    }
    private bool ShouldSerializefDex() { return fDexSpecified; }
    private void ResetfDex() { fDexSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"fCon", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fCon
    {
      get { return _fCon ?? default(float); }
      set { _fCon = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fConSpecified
    {
      get { return _fCon != null; }
      set 
      {
        if (value == (_fCon == null))
          _fCon = value ? this.fCon : (float?)null;
      }
    }
    private bool ShouldSerializefCon() { return fConSpecified; }
    private void ResetfCon() { fConSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"fWiz", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fWiz
    {
      get { return _fWiz ?? default(float); }
      set { _fWiz = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fWizSpecified
    {
      get { return _fWiz != null; }
      set 
      {
        if (value == (_fWiz == null))
          _fWiz = value ? this.fWiz : (float?)null;
      }
    }
    private bool ShouldSerializefWiz() { return fWizSpecified; }
    private void ResetfWiz() { fWizSpecified = false; }
    
    /// <summary>
    /// Field 31 is the highest number used. Its tag (31 &lt;&lt; 3) | 5 = 253 also takes two bytes,
    /// so a message with every member present encodes to 15 × (1 + 4) + 16 × (2 + 4) = 75 + 96 =
    /// 171 bytes, plus any extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"fInt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float fInt
    {
      get { return _fInt ?? default(float); }
      set { _fInt = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fIntSpecified
    {
      get { return _fInt != null; }
      set 
      {
        if (value == (_fInt == null))
          _fInt = value ? this.fInt : (float?)null;
      }
    }
    /// <summary>
    /// Renaming this method without its property, or the reverse, breaks the name match the
    /// serializer relies on for field 31.
    /// </summary>
    private bool ShouldSerializefInt() { return fIntSpecified; }
    private void ResetfInt() { fIntSpecified = false; }
    
    /// <summary>
    /// The serializer calls this to hold field numbers not declared above when reading and to write
    /// them back later. Passing extensionObject by ref lets the helper create the object on first
    /// need when createIfMissing is true and store it in that field, so later calls get the same
    /// instance; with false, a null field stays null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
