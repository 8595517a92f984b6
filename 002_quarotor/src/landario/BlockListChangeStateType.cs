/*
 * Protobuf enum for block-list state changes; BlockState_None at 0 is the default, and
 * BlockState_NickChange marks a nickname change.
 */
using ProtoBuf;

namespace landario {
    [global::ProtoBuf.ProtoContract(Name = @"BlockListChangeStateType")]
    public enum BlockListChangeStateType {
        [global::ProtoBuf.ProtoEnum(Name = @"BlockState_None", Value = 0)]
        BlockState_None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"BlockState_NickChange", Value = 1)]
        BlockState_NickChange = 1
    }
}
