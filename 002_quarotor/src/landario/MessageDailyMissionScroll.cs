/*
 * Declares two protobuf-net message contracts whose fields are optional unsigned integers, each
 * held in a nullable backing field so that a field never set differs from one set to zero. For
 * each field the public property reads 0 when unset and marks the field present on any write, the
 * Specified property reports or toggles presence, and the ShouldSerialize and Reset methods expose
 * that presence to serializers that find members by name. Both classes keep an extension object so
 * that tags they do not declare survive a read followed by a write.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using ProtoBuf;
using pm = global::ProtoBuf;

namespace landario
{
    #region Messages

    #region Missionscroll
    [Serializable, ProtoContract(Name = @"QuestScrollInfo")]
    public partial class QuestScrollInfo : pm::IExtensible
    {
        /// <summary>
        /// Every field starts unset, so a new instance writes no fields until a property is
        /// assigned.
        /// </summary>
        public QuestScrollInfo() {}
        
        /// <summary>
        /// Null means absent; any value, 0 included, means present and is written out.
        /// </summary>
        private uint? _nQuestId;
        /// <summary>
        /// Tag 1 is this field's identity on the wire, so renumbering it breaks reading of earlier
        /// data; TwosComplement writes the value as a plain varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuestId
        {
            // Reads 0 when unset, so telling an unset field from a stored 0 needs
            // nQuestIdSpecified.
            get { return _nQuestId ?? default(uint); }
            // Any assignment, including 0, makes the field present.
            set { _nQuestId = value; }
        }
        /// <summary>
        /// Hidden from XmlSerializer and property grids, so those see only the value property.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuestIdSpecified
        {
            get { return _nQuestId != null; }
            set
            {
                // False drops the value; true on an unset field stores its current reading of 0
                // through the setter, so a fresh instance given nQuestIdSpecified = true
                // serializes nQuestId as 0; true on a set field keeps the value.
                bool shouldBeSet = value;
                bool shouldClear = !shouldBeSet;
                if (shouldClear) _nQuestId = null;
                else if (shouldBeSet == (_nQuestId == null)) nQuestId = nQuestId;
            }
        }
        /// <summary>
        /// Found by name during serialization to decide whether tag 1 is written.
        /// </summary>
        private bool ShouldSerializenQuestId() { return nQuestIdSpecified; }
        /// <summary>
        /// Clears presence instead of zeroing, so the field is then left out rather than sent as 0.
        /// </summary>
        private void ResetnQuestId() { nQuestIdSpecified = false; }
        
        private uint? _nCurrentCount;
        [ProtoMember(2, IsRequired = false, Name = @"nCurrentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Tag 3 with the same scheme; nothing here compares it with nCurrentCount, so both are
        /// stored as given.
        /// </summary>
        private uint? _nGoalCount;
        [ProtoMember(3, IsRequired = false, Name = @"nGoalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// Holds fields read from the wire under tags not declared here, so re-serializing keeps
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes through to protobuf-net's Extensible helper, which creates the store only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension pm::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"QuestScrollDailyInfo")]
    public partial class QuestScrollDailyInfo : pm::IExtensible
    {
        public QuestScrollDailyInfo() {}
        
        /// <summary>
        /// Same presence scheme on tag 1; this counter and the one on tag 2 are set and cleared
        /// independently.
        /// </summary>
        private uint? _nQuestScrollFreeIssuedCnt;
        [ProtoMember(1, IsRequired = false, Name = @"nQuestScrollFreeIssuedCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuestScrollFreeIssuedCnt
        {
            get { return _nQuestScrollFreeIssuedCnt ?? default(uint); }
            set { _nQuestScrollFreeIssuedCnt = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuestScrollFreeIssuedCntSpecified
        {
            get { return _nQuestScrollFreeIssuedCnt != null; }
            set
            {
                bool shouldBeSet = value;
                bool shouldClear = !shouldBeSet;
                if (shouldClear) _nQuestScrollFreeIssuedCnt = null;
                else if (shouldBeSet == (_nQuestScrollFreeIssuedCnt == null)) nQuestScrollFreeIssuedCnt = nQuestScrollFreeIssuedCnt;
            }
        }
        private bool ShouldSerializenQuestScrollFreeIssuedCnt() { return nQuestScrollFreeIssuedCntSpecified; }
        private void ResetnQuestScrollFreeIssuedCnt() { nQuestScrollFreeIssuedCntSpecified = false; }
        
        private uint? _nQuestScrollChargedIssuedCnt;
        [ProtoMember(2, IsRequired = false, Name = @"nQuestScrollChargedIssuedCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nQuestScrollChargedIssuedCnt
        {
            get { return _nQuestScrollChargedIssuedCnt ?? default(uint); }
            set { _nQuestScrollChargedIssuedCnt = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQuestScrollChargedIssuedCntSpecified
        {
            get { return _nQuestScrollChargedIssuedCnt != null; }
            set
            {
                bool shouldBeSet = value;
                bool shouldClear = !shouldBeSet;
                if (shouldClear) _nQuestScrollChargedIssuedCnt = null;
                else if (shouldBeSet == (_nQuestScrollChargedIssuedCnt == null)) nQuestScrollChargedIssuedCnt = nQuestScrollChargedIssuedCnt;
            }
        }
        private bool ShouldSerializenQuestScrollChargedIssuedCnt() { return nQuestScrollChargedIssuedCntSpecified; }
        private void ResetnQuestScrollChargedIssuedCnt() { nQuestScrollChargedIssuedCntSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension pm::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    
    #endregion
}
