/*
 * Protobuf enum for attack range; Short is 0, so a zero-initialised value reads as Short.
 */
using ProtoBuf;

namespace landario {
    [global::ProtoBuf.ProtoContract(Name = @"AttackDistanceType")]
    public enum AttackDistanceType {
        [global::ProtoBuf.ProtoEnum(Name = @"Short", Value = 0)]
        Short = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"Long", Value = 1)]
        Long = 1
    }
}
