/*
 * Protobuf-net message contract holding one repeated field, listPvPHistory, of
 * landario.PvPHistoryInfo messages under tag 1.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ResPvPHistory")]
    [global::System.Serializable]
    public class ResPvPHistory : global::ProtoBuf.IExtensible
    {
        public ResPvPHistory() {}
        
        /// <summary>
        /// The list is created with the object and never replaced, so it is never null. An empty
        /// list writes no bytes, and reading into a reused instance appends to the existing
        /// entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.PvPHistoryInfo> _listPvPHistory = new global::System.Collections.Generic.List<landario.PvPHistoryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listPvPHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.PvPHistoryInfo> listPvPHistory
        {
            get { return _listPvPHistory; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
