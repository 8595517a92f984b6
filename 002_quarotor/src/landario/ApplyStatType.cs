/*
 * Selects the Pve or Pvp stat set; no member is 0, so default(ApplyStatType) has no name.
 */
using ProtoBuf;

namespace landario {
    [global::ProtoBuf.ProtoContract(Name = @"ApplyStatType")]
    public enum ApplyStatType {
        [global::ProtoBuf.ProtoEnum(Name = @"Pve", Value = 1)]
        Pve = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"Pvp", Value = 2)]
        Pvp = 2,
    }
}
