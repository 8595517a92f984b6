/*
 * Declares protobuf-net enum contracts for client kind, server kind and block state. Each
 * ProtoEnum attribute fixes the wire name and integer value, so serialized data depends on those
 * numbers rather than on member order.
 */
using ProtoBuf;
namespace darkload_auth_info
{
        /// <summary>
        /// ClientType has no member with value 0, so default(ClientType) matches no named member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ClientType")]
    public enum ClientType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"One", Value=1)]
        One = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Google", Value=2)]
        Google = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"iOS", Value=3)]
        iOS = 3
    }
    
        [global::ProtoBuf.ProtoContract(Name=@"ServerType")]
    public enum ServerType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Auth", Value=1)]
        Auth = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Game", Value=2)]
        Game = 2
    }
}
namespace darkload_common_info
{
    
        [global::ProtoBuf.ProtoContract(Name=@"BlockType")]
    public enum BlockType
    {
            
        /// <summary>
        /// Block_None takes value 0, so a default BlockType is Block_None.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Block_None", Value=0)]
        Block_None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Block_Forever", Value=1)]
        Block_Forever = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Block_Term", Value=2)]
        Block_Term = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Block_AdminTool", Value=3)]
        Block_AdminTool = 3
    }
  
}
