/*
 * Protobuf enum of five defence attributes, numbered 1 to 5, beside Attribute_None.
 */
using ProtoBuf;

namespace landario {
    [global::ProtoBuf.ProtoContract(Name = @"AttributeType")]
    public enum AttributeType {
        /// <summary>
        /// Attribute_None at 0 is what a default AttributeType holds; since only the number is
        /// serialized, each Value must stay fixed.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Attribute_None", Value = 0)]
        Attribute_None = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"GrassDef", Value = 1)]
        GrassDef = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"PoisonDef", Value = 2)]
        PoisonDef = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"WaterDef", Value = 3)]
        WaterDef = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"GroundDef", Value = 4)]
        GroundDef = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"FireDef", Value = 5)]
        FireDef = 5
    }
}
