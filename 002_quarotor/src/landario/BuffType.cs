/*
 * Protobuf enum of buff and effect kinds, serialized as its numeric Value, so every number must
 * stay as it is for data already sent or stored. Values are sparse, and the numbers between groups
 * have no name, though C# still lets any int be cast to BuffType. Members from 101 to 132 mirror
 * low-numbered kinds at base plus 100, and a third block starts at 201.
 */
using ProtoBuf;

namespace landario {
    /// <summary>
    /// BuffType_None at 0 is what a zeroed or default BuffType holds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"BuffType")]
    public enum BuffType {
        [global::ProtoBuf.ProtoEnum(Name = @"BuffType_None", Value = 0)]
        BuffType_None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"AddAtk", Value = 1)]
        AddAtk = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"AddDef", Value = 2)]
        AddDef = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"AddCritical", Value = 3)]
        AddCritical = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"AddAvoid", Value = 4)]
        AddAvoid = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"AddAtkSpeed", Value = 5)]
        AddAtkSpeed = 5,

        /// <summary>
        /// Stat additions run without gaps from AddAtk at 1 through AddMoveSpeed at 21; values 22
        /// to 29 are unnamed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AddMagicAtk", Value = 6)]
        AddMagicAtk = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"ManaShield", Value = 7)]
        ManaShield = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"Stun", Value = 8)]
        Stun = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"SpeedPotion", Value = 9)]
        SpeedPotion = 9,

        [global::ProtoBuf.ProtoEnum(Name = @"TransformPotion", Value = 10)]
        TransformPotion = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"HpPotion", Value = 11)]
        HpPotion = 11,

        [global::ProtoBuf.ProtoEnum(Name = @"HpPotionFactorRate", Value = 12)]
        HpPotionFactorRate = 12,

        [global::ProtoBuf.ProtoEnum(Name = @"AddMpTickRecovery", Value = 13)]
        AddMpTickRecovery = 13,

        [global::ProtoBuf.ProtoEnum(Name = @"AddHit", Value = 14)]
        AddHit = 14,

        /// <summary>
        /// AddAddAtk at 15 is a kind separate from AddAtk at 1, with its own twin
        /// AbsoluteValueAddAddAtk at 115.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AddAddAtk", Value = 15)]
        AddAddAtk = 15,

        [global::ProtoBuf.ProtoEnum(Name = @"AddDamageDown", Value = 16)]
        AddDamageDown = 16,

        [global::ProtoBuf.ProtoEnum(Name = @"AddHolyAtk", Value = 17)]
        AddHolyAtk = 17,

        [global::ProtoBuf.ProtoEnum(Name = @"AddHolyDef", Value = 18)]
        AddHolyDef = 18,

        [global::ProtoBuf.ProtoEnum(Name = @"AddStunResist", Value = 19)]
        AddStunResist = 19,

        [global::ProtoBuf.ProtoEnum(Name = @"AddMaxWeight", Value = 20)]
        AddMaxWeight = 20,

        [global::ProtoBuf.ProtoEnum(Name = @"AddMoveSpeed", Value = 21)]
        AddMoveSpeed = 21,

        /// <summary>
        /// The Apply kinds occupy 30 to 32, each with an AbsoluteValue twin at 130 to 132.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ApplyDamage", Value = 30)]
        ApplyDamage = 30,

        [global::ProtoBuf.ProtoEnum(Name = @"ApplyHpRecovery", Value = 31)]
        ApplyHpRecovery = 31,

        [global::ProtoBuf.ProtoEnum(Name = @"ApplyMpRecovery", Value = 32)]
        ApplyMpRecovery = 32,

        /// <summary>
        /// SKillImmune at 50, ReturnDamage at 62 and AddCriticalDam at 63 have no absolute twin, so
        /// 150, 162 and 163 are unnamed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SKillImmune", Value = 50)]
        SKillImmune = 50,

        [global::ProtoBuf.ProtoEnum(Name = @"ReturnDamage", Value = 62)]
        ReturnDamage = 62,

        [global::ProtoBuf.ProtoEnum(Name = @"AddCriticalDam", Value = 63)]
        AddCriticalDam = 63,

        // 고정 값일 때
        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddAtk", Value = 101)]
        AbsoluteValueAddAtk = 101,

        /// <summary>
        /// Each AbsoluteValue member equals its base kind plus 100; for example, AddDef 2 pairs
        /// with AbsoluteValueAddDef 102, so the base kind is found by subtracting 100.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddDef", Value = 102)]
        AbsoluteValueAddDef = 102,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddCritical", Value = 103)]
        AbsoluteValueAddCritical = 103,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddAvoid", Value = 104)]
        AbsoluteValueAddAvoid = 104,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddAtkSpeed", Value = 105)]
        AbsoluteValueAddAtkSpeed = 105,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddMagicAtk", Value = 106)]
        AbsoluteValueAddMagicAtk = 106,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueManaShield", Value = 107)]
        AbsoluteValueManaShield = 107,

        /// <summary>
        /// AbsoluteValueStun at 108 and the potion twins at 109 to 112 follow the same plus-100
        /// spacing as the stat kinds.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueStun", Value = 108)]
        AbsoluteValueStun = 108,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueSpeedPotion", Value = 109)]
        AbsoluteValueSpeedPotion = 109,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueTransformPotion", Value = 110)]
        AbsoluteValueTransformPotion = 110,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueHpPotion", Value = 111)]
        AbsoluteValueHpPotion = 111,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueHpPotionFactorRate", Value = 112)]
        AbsoluteValueHpPotionFactorRate = 112,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddMpTickRecovery", Value = 113)]
        AbsoluteValueAddMpTickRecovery = 113,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddHit", Value = 114)]
        AbsoluteValueAddHit = 114,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddAddAtk", Value = 115)]
        AbsoluteValueAddAddAtk = 115,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddDamageDown", Value = 116)]
        AbsoluteValueAddDamageDown = 116,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddHolyAtk", Value = 117)]
        AbsoluteValueAddHolyAtk = 117,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddHolyDef", Value = 118)]
        AbsoluteValueAddHolyDef = 118,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddStunResist", Value = 119)]
        AbsoluteValueAddStunResist = 119,

        /// <summary>
        /// AbsoluteValueAddMaxWeight at 120 ends the run from 101 to 120; AddMoveSpeed 21 has no
        /// twin, which leaves 121 unnamed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueAddMaxWeight", Value = 120)]
        AbsoluteValueAddMaxWeight = 120,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueApplyDamage", Value = 130)]
        AbsoluteValueApplyDamage = 130,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueApplyHpRecovery", Value = 131)]
        AbsoluteValueApplyHpRecovery = 131,

        [global::ProtoBuf.ProtoEnum(Name = @"AbsoluteValueApplyMpRecovery", Value = 132)]
        AbsoluteValueApplyMpRecovery = 132,

        /// <summary>
        /// WeightPenalty and RevivalInvincible form a separate block from 201, with no base kind
        /// 100 below them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"WeightPenalty", Value = 201)]
        WeightPenalty = 201,
        
        /// <summary>
        /// RevivalInvincible at 202 is the highest value; a new member that reused a taken number
        /// would make two names share one wire value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RevivalInvincible", Value = 202)]
        RevivalInvincible = 202,
    }
}
