/*
 * Request carrying one optional 64-bit unsigned quest id as field 1, encoded as a plain varint.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ReqScrollQuestReward")]
    public class ReqScrollQuestReward : IExtensible
    {
        public ReqScrollQuestReward() {}
        
        private ulong? _nQuestId;
        [ProtoMember(1, IsRequired = false, Name=@"nQuestId", DataFormat = DataFormat.TwosComplement)]
        public ulong nQuestId
        {
            get { return _nQuestId ?? default(ulong); }
            set { _nQuestId = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nQuestIdSpecified
        {
            get { return _nQuestId != null; }
            set 
            { 
                // Acts only on transitions. Turning it on while unset stores 0, so quest id 0 is
                // sent explicitly; turning it off clears it and nothing is sent. Values up to
                // ulong.MaxValue fit, in up to ten varint bytes.
                if(value == (_nQuestId == null))
                    _nQuestId = value ? this.nQuestId : (ulong?)null;
            }
        }
        private bool ShouldSerializenQuestId()
        {
            return nQuestIdSpecified;
        }
        private void ResetnQuestId()
        {
            nQuestIdSpecified = false;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
