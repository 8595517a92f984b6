/*
 * Protobuf enum of broadcast triggers, item enchant at 1 and item get at 2; 0 has no name here.
 */
using ProtoBuf;

namespace landario {
    [global::ProtoBuf.ProtoContract(Name = @"BroadcastingType")]
    public enum BroadcastingType {
        [global::ProtoBuf.ProtoEnum(Name = @"Broadcasting_Item_Enchant", Value = 1)]
        Broadcasting_Item_Enchant = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Broadcasting_Item_Get", Value = 2)]
        Broadcasting_Item_Get = 2,
    }
}
