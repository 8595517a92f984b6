/*
 * Response carrying two optional nested messages, fields 1 and 2, and two optional unsigned
 * counters, fields 3 and 4. The nested messages are plain references that are simply omitted when
 * null. Each counter keeps a nullable backing field plus the Specified, ShouldSerialize and Reset
 * members that protobuf-net uses to decide whether the tag is written. A reader that finds a
 * counter at 0 cannot tell from the getter whether 0 was sent or the field was left out; the
 * Specified flag answers that.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace quarotor
{
    [global::System.Serializable, ProtoContract(Name=@"ResMissionDailyRefresh")]
    public class ResMissionDailyRefresh : IExtensible
    {
        public ResMissionDailyRefresh() {}
        
        /// <summary>
        /// Null here means field 1 is not written. After reading, it stays null if the sender left
        /// it out.
        /// </summary>
        private landario.MissionDailyInfo _infoNewMissionDaily = null;
        [ProtoMember(1, IsRequired = false, Name=@"infoNewMissionDaily", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public landario.MissionDailyInfo infoNewMissionDaily
        {
            get { return _infoNewMissionDaily; }
            set { _infoNewMissionDaily = value; }
        }
        /// <summary>
        /// Independent of field 1: either nested message may be present without the other.
        /// </summary>
        private landario.ChangeMoneyInfo _infoChangeMoney = null;
        [ProtoMember(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }
        /// <summary>
        /// Unset reads as 0, the same as an explicit 0 sent by the peer. Check the Specified flag
        /// before relying on that 0.
        /// </summary>
        private uint? _nMissionDailyFreeRefreshRemainCount;
        [ProtoMember(3, IsRequired = false, Name=@"nMissionDailyFreeRefreshRemainCount", DataFormat = DataFormat.TwosComplement)]
        public uint nMissionDailyFreeRefreshRemainCount
        {
            get { return _nMissionDailyFreeRefreshRemainCount ?? default(uint); }
            set { _nMissionDailyFreeRefreshRemainCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nMissionDailyFreeRefreshRemainCountSpecified
        {
            get { return _nMissionDailyFreeRefreshRemainCount != null; }
            set 
            { 
                // Acts only on a change. True on an unset counter stores 0, and false on a set
                // counter nulls it. Setting true twice keeps the value already stored.
                if(value == (_nMissionDailyFreeRefreshRemainCount == null))
                    _nMissionDailyFreeRefreshRemainCount = value ? this.nMissionDailyFreeRefreshRemainCount : (uint?)null;
            }
        }
        private bool ShouldSerializenMissionDailyFreeRefreshRemainCount()
        {
            return nMissionDailyFreeRefreshRemainCountSpecified;
        }
        private void ResetnMissionDailyFreeRefreshRemainCount()
        {
            nMissionDailyFreeRefreshRemainCountSpecified = false;
        }
        private uint? _nMissionDailyPayRefreshRemainCount;
        [ProtoMember(4, IsRequired = false, Name=@"nMissionDailyPayRefreshRemainCount", DataFormat = DataFormat.TwosComplement)]
        public uint nMissionDailyPayRefreshRemainCount
        {
            get { return _nMissionDailyPayRefreshRemainCount ?? default(uint); }
            set { _nMissionDailyPayRefreshRemainCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nMissionDailyPayRefreshRemainCountSpecified
        {
            get { return _nMissionDailyPayRefreshRemainCount != null; }
            set 
            { 
                if(value == (_nMissionDailyPayRefreshRemainCount == null))
                    _nMissionDailyPayRefreshRemainCount = value ? this.nMissionDailyPayRefreshRemainCount : (uint?)null;
            }
        }
        private bool ShouldSerializenMissionDailyPayRefreshRemainCount()
        {
            return nMissionDailyPayRefreshRemainCountSpecified;
        }
        private void ResetnMissionDailyPayRefreshRemainCount()
        {
            nMissionDailyPayRefreshRemainCountSpecified = false;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
