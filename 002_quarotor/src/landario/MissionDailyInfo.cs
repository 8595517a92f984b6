/*
 * Declares one protobuf-net message contract with four optional fields: a 64-bit nMuid on tag 1
 * and three 32-bit unsigned values on tags 2 to 4. Each field follows the same nullable-backing
 * pattern as the quest scroll messages: reading an unset field gives 0, any write makes it
 * present, the Specified property reports or clears presence, and ShouldSerialize decides whether
 * the tag is written. An extension object keeps undeclared tags across a round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using ProtoBuf;
using pm = global::ProtoBuf;

namespace landario
{
    #region Messages

    #region MissionDaily
    [Serializable, ProtoContract(Name = @"MissionDailyInfo")]
    public partial class MissionDailyInfo : pm::IExtensible
    {
        /// <summary>
        /// A new instance has all four fields absent and serializes to an empty message.
        /// </summary>
        public MissionDailyInfo() {}
        
        /// <summary>
        /// A ulong, unlike the other three fields, so values above uint.MaxValue fit; it is still
        /// written as a varint.
        /// </summary>
        private ulong? _nMuid;
        [ProtoMember(1, IsRequired = false, Name = @"nMuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nMuid
        {
            // Gives 0 when absent; check nMuidSpecified to tell an absent field from a stored 0.
            get { return _nMuid ?? default(ulong); }
            set { _nMuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMuidSpecified
        {
            get { return _nMuid != null; }
            set
            {
                // False nulls the field; true on an absent field stores 0 and makes it present;
                // true on a present field changes nothing.
                bool shouldBeSet = value;
                bool shouldClear = !shouldBeSet;
                if (shouldClear) _nMuid = null;
                else if (shouldBeSet == (_nMuid == null)) nMuid = nMuid;
            }
        }
        /// <summary>
        /// Consulted by name during serialization, so an absent nMuid writes no tag 1.
        /// </summary>
        private bool ShouldSerializenMuid() { return nMuidSpecified; }
        private void ResetnMuid() { nMuidSpecified = false; }
        
        /// <summary>
        /// Tag 2, a uint, with the same presence rules as nMuid.
        /// </summary>
        private uint? _nMissionId;
        [ProtoMember(2, IsRequired = false, Name = @"nMissionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMissionId
        {
            get { return _nMissionId ?? default(uint); }
            set { _nMissionId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMissionIdSpecified
        {
            get { return _nMissionId != null; }
            set
            {
                bool shouldBeSet = value;
                bool shouldClear = !shouldBeSet;
                if (shouldClear) _nMissionId = null;
                else if (shouldBeSet == (_nMissionId == null)) nMissionId = nMissionId;
            }
        }
        private bool ShouldSerializenMissionId() { return nMissionIdSpecified; }
        private void ResetnMissionId() { nMissionIdSpecified = false; }
        
        /// <summary>
        /// Tag 3 here, while QuestScrollInfo puts its current count on tag 2, so the two types do
        /// not line up field for field on the wire.
        /// </summary>
        private uint? _nCurrentCount;
        [ProtoMember(3, IsRequired = false, Name = @"nCurrentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCurrentCount
        {
            get { return _nCurrentCount ?? default(uint); }
            set { _nCurrentCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentCountSpecified
        {
            get { return _nCurrentCount != null; }
            set
            {
                bool shouldBeSet = value;
                bool shouldClear = !shouldBeSet;
                if (shouldClear) _nCurrentCount = null;
                else if (shouldBeSet == (_nCurrentCount == null)) nCurrentCount = nCurrentCount;
            }
        }
        private bool ShouldSerializenCurrentCount() { return nCurrentCountSpecified; }
        private void ResetnCurrentCount() { nCurrentCountSpecified = false; }
        
        /// <summary>
        /// Tag 4; no check against nCurrentCount is made here.
        /// </summary>
        private uint? _nGoalCount;
        [ProtoMember(4, IsRequired = false, Name = @"nGoalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGoalCount
        {
            get { return _nGoalCount ?? default(uint); }
            set { _nGoalCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGoalCountSpecified
        {
            get { return _nGoalCount != null; }
            set
            {
                bool shouldBeSet = value;
                bool shouldClear = !shouldBeSet;
                if (shouldClear) _nGoalCount = null;
                else if (shouldBeSet == (_nGoalCount == null)) nGoalCount = nGoalCount;
            }
        }
        private bool ShouldSerializenGoalCount() { return nGoalCountSpecified; }
        private void ResetnGoalCount() { nGoalCountSpecified = false; }
        
        /// <summary>
        /// Keeps tags not declared in this class so they are written back out on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension pm::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    
    #endregion
}
