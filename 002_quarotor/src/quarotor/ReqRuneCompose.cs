//------------------------------------------------------------------------------
//     Google Protocol Buffers 
//------------------------------------------------------------------------------

#pragma warning disable 169, 219, 414, 436
namespace quarotor {  
    /// <summary>
    /// Defines the protobuf-net message ReqRuneCompose, which carries a single repeated field of
    /// unsigned 64-bit ids (field 1), along with a store for extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRuneCompose")]
    public class ReqRuneCompose : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once, is readonly and has only a getter, so callers and the
        /// deserializer both add to this same instance. An empty list writes nothing, and because
        /// packing is not requested, each id is written as its own tagged varint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _listMaterialIuid = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listMaterialIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> listMaterialIuid
        {
            get { return _listMaterialIuid; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}

#pragma warning restore 169, 219, 414, 436
