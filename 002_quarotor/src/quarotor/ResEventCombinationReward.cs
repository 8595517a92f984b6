/*
 * Protobuf-net message contract with two repeated message fields: listDeleteItem (tag 1) of
 * landario.IntergrationItemInfo and listRewardCount (tag 3) of
 * landario.EventCombinationRewardCountInfo. It also has an optional signed nCurrentWeight under
 * tag 2. The lists are read-only references created with the object, so the serializer and callers
 * fill them in place. The integer uses the usual nullable presence pattern.
 */
namespace quarotor
{
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ResEventCombinationReward")]
    [global::System.Serializable]
    public class ResEventCombinationReward : global::ProtoBuf.IExtensible
    {
        public ResEventCombinationReward() {}
        
        /// <summary>
        /// The list reference cannot be replaced, so fill it with Add or empty it with Clear. An
        /// empty list writes nothing, and on read the items are appended to whatever the list
        /// already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<landario.IntergrationItemInfo> _listDeleteItem = new global::System.Collections.Generic.List<landario.IntergrationItemInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listDeleteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.IntergrationItemInfo> listDeleteItem
        {
            get { return _listDeleteItem; }
        }
        
        private int? _nCurrentWeight;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurrentWeight
        {
            get { return _nCurrentWeight ?? default(int); }
            // Reads 0 when absent, so a weight of 0 is known to have been sent only if
            // nCurrentWeightSpecified is true.
            set { _nCurrentWeight = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentWeightSpecified
        {
            get { return _nCurrentWeight != null; }
            set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? nCurrentWeight : (int?)null; }
        }
        private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
        private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
        
        private readonly global::System.Collections.Generic.List<landario.EventCombinationRewardCountInfo> _listRewardCount = new global::System.Collections.Generic.List<landario.EventCombinationRewardCountInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"listRewardCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<landario.EventCombinationRewardCountInfo> listRewardCount
        {
            get { return _listRewardCount; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
