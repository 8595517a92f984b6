/*
 * Protobuf enum splitting attacks into Physical or Magical; a zero-initialised value is Physical,
 * value 0.
 */
using ProtoBuf;

namespace landario {
    [global::ProtoBuf.ProtoContract(Name = @"AttackPropertiesType")]
    public enum AttackPropertiesType {
        [global::ProtoBuf.ProtoEnum(Name = @"Physical", Value = 0)]
        Physical = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"Magical", Value = 1)]
        Magical = 1
    }
}
