/*
 * Defines protocol-buffer messages for protobuf-net that carry VIP data, bless totals, stored
 * items, per-stage kill counts, event progress, block-list entries and quick-slot bindings. Each
 * optional scalar is kept in a nullable backing field so that a value never set stays distinct
 * from one set to zero. The public property reads through to a default, and its Specified
 * companion reports and toggles presence. The ShouldSerialize and Reset methods let protobuf-net
 * skip or clear each field. The classes share no state and need no call order, and each one keeps
 * wire fields it does not recognise in its own extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace landario
{    
    /// <summary>
    /// Message with an optional VIP level (tag 1), an optional amount (tag 2) and a repeated list
    /// of VipBuffInfo sub-messages (tag 3).
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"VipInfo")]
    public class VipInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was absent on the wire or never assigned; any assignment through
        /// the property makes it present.
        /// </summary>
        private uint? _nVipLevel;
           
        /// <summary>
        /// Tag 1 identifies this field on the wire, so changing it stops existing encoded data from
        /// matching. TwosComplement writes the uint as a plain varint; for example, 300 takes two
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nVipLevel
        {
            // Reads 0 when unset, so a reader cannot tell absent from an explicit 0 without
            // checking nVipLevelSpecified.
            get { return _nVipLevel ?? default(uint); }
            set { _nVipLevel = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XmlSerializer output and
        /// property grids, so only protobuf-net and code use it.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nVipLevelSpecified
        {
          get { return _nVipLevel != null; }
          // Acts only when the requested state differs from the current one. Setting true while
          // null stores the getter's 0. Setting false while present clears to null. Setting true
          // while already present keeps the stored value, for example 7 stays 7.
          set { if (value == (_nVipLevel == null)) _nVipLevel = value ? this.nVipLevel : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and omits tag 1 when it returns false. An
        /// explicit 0 is still written because the backing field is non-null.
        /// </summary>
        private bool ShouldSerializenVipLevel() { return nVipLevelSpecified; }
        /// <summary>
        /// Clears the backing field to null through the Specified setter, after which the property
        /// reads 0 again and the field is not serialized.
        /// </summary>
        private void ResetnVipLevel() { nVipLevelSpecified = false; }
        
        /// <summary>
        /// Follows the same presence pattern as the level, under tag 2.
        /// </summary>
        private uint? _nAmount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nAmount
        {
            get { return _nAmount ?? default(uint); }
            set { _nAmount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAmountSpecified
        {
          get { return _nAmount != null; }
          set { if (value == (_nAmount == null)) _nAmount = value ? this.nAmount : (uint?)null; }
        }
        private bool ShouldSerializenAmount() { return nAmountSpecified; }
        private void ResetnAmount() { nAmountSpecified = false; }
        
        /// <summary>
        /// Readonly and created with the instance, so it is never null. There is no setter, so
        /// protobuf-net adds decoded items into this same list. Deserializing into an instance that
        /// already holds items appends to them instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<VipBuffInfo> _listBuffInfo = new global::System.Collections.Generic.List<VipBuffInfo>();
        /// <summary>
        /// Each element is written as its own length-delimited sub-message under tag 3. The Default
        /// format is what nested message types use, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"listBuffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VipBuffInfo> listBuffInfo
        {
            get { return _listBuffInfo; }
        }
  
        /// <summary>
        /// Holds wire fields whose tags this class does not declare, so they survive a decode and
        /// re-encode. It stays null until protobuf-net asks for it to be created.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passing the field by ref lets the library allocate the store lazily when createIfMissing
        /// is true and leave it null otherwise.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    /// <summary>
    /// Message with an optional group number (tag 1) and an optional unsigned bless total (tag 2),
    /// using the same nullable presence pattern as VipInfo.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"EllaBlessInfo")]
    public class EllaBlessInfo : ProtoBuf.IExtensible
    {
        private uint? _nGroup;
           
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nGroup
        {
            get { return _nGroup ?? default(uint); }
            set { _nGroup = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGroupSpecified
        {
          get { return _nGroup != null; }
          // For example, with nGroup at 5, setting this to false nulls the field. The getter then
          // reads 0 and ShouldSerializenGroup returns false, so tag 1 is omitted.
          set { if (value == (_nGroup == null)) _nGroup = value ? this.nGroup : (uint?)null; }
        }
        private bool ShouldSerializenGroup() { return nGroupSpecified; }
        private void ResetnGroup() { nGroupSpecified = false; }
        
        /// <summary>
        /// Absent and zero both read as 0 through the property, so only nBlessTotalValueSpecified
        /// shows whether a total was sent.
        /// </summary>
        private uint? _nBlessTotalValue;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBlessTotalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBlessTotalValue
        {
            get { return _nBlessTotalValue ?? default(uint); }
            set { _nBlessTotalValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBlessTotalValueSpecified
        {
          get { return _nBlessTotalValue != null; }
          set { if (value == (_nBlessTotalValue == null)) _nBlessTotalValue = value ? this.nBlessTotalValue : (uint?)null; }
        }
        private bool ShouldSerializenBlessTotalValue() { return nBlessTotalValueSpecified; }
        private void ResetnBlessTotalValue() { nBlessTotalValueSpecified = false; }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    /// <summary>
    /// Message for one stored entry: an item type enum, an item id, a 64-bit identifier, a count
    /// and a signed weight, all optional.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"StroageItemInfo")]
    public class StroageItemInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A nullable enum lets presence be tracked exactly as for the numeric fields.
        /// </summary>
        private ItemType? _eItemType;
           
        /// <summary>
        /// The enum travels as its underlying integer in varint form, so renumbering ItemType
        /// members changes what peers decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ItemType eItemType
        {
            // Falls back to ItemType.Item_None rather than default(ItemType). That is also the
            // value the Specified setter stores when presence is switched on from null.
            get { return _eItemType ?? ItemType.Item_None; }
            set { _eItemType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eItemTypeSpecified
        {
          get { return _eItemType != null; }
          // Setting true while null stores Item_None, so the field becomes present and is written
          // with that member's number.
          set { if (value == (_eItemType == null)) _eItemType = value ? this.eItemType : (ItemType?)null; }
        }
        private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
        private void ReseteItemType() { eItemTypeSpecified = false; }
        
        private uint? _nItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            get { return _nItemId ?? default(uint); }
            set { _nItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
          get { return _nItemId != null; }
          set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (uint?)null; }
        }
        private bool ShouldSerializenItemId() { return nItemIdSpecified; }
        private void ResetnItemId() { nItemIdSpecified = false; }
        
        /// <summary>
        /// 64-bit unsigned value written as a varint, which takes from one to ten bytes depending
        /// on magnitude.
        /// </summary>
        private ulong? _nIuid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nIuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nIuid
        {
            get { return _nIuid ?? default(ulong); }
            set { _nIuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIuidSpecified
        {
          get { return _nIuid != null; }
          set { if (value == (_nIuid == null)) _nIuid = value ? this.nIuid : (ulong?)null; }
        }
        private bool ShouldSerializenIuid() { return nIuidSpecified; }
        private void ResetnIuid() { nIuidSpecified = false; }
        
        /// <summary>
        /// Count of the stored entry; absent reads as 0, the same as an explicit zero.
        /// </summary>
        private uint? _nCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nCount
        {
            get { return _nCount ?? default(uint); }
            set { _nCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountSpecified
        {
          get { return _nCount != null; }
          set { if (value == (_nCount == null)) _nCount = value ? this.nCount : (uint?)null; }
        }
        private bool ShouldSerializenCount() { return nCountSpecified; }
        private void ResetnCount() { nCountSpecified = false; }
        
        /// <summary>
        /// A signed int under TwosComplement is sign-extended to 64 bits before varint encoding. A
        /// negative weight such as -1 therefore takes ten bytes on the wire, while 1 takes one.
        /// </summary>
        private int? _nCurrentWeight;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurrentWeight
        {
            get { return _nCurrentWeight ?? default(int); }
            set { _nCurrentWeight = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentWeightSpecified
        {
          get { return _nCurrentWeight != null; }
          // Same toggle rule as the unsigned fields: switching on from null stores 0, and
          // switching off discards any stored weight.
          set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? this.nCurrentWeight : (int?)null; }
        }
        private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
        private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    /// <summary>
    /// Message pairing a stage id (tag 1) with a monster kill count (tag 2) and a region boss kill
    /// count (tag 3).
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"StageMonsterKillInfo")]
    public class StageMonsterKillInfo : ProtoBuf.IExtensible
    {
        private uint? _nStageId;
           
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStageId
        {
            get { return _nStageId ?? default(uint); }
            set { _nStageId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStageIdSpecified
        {
          get { return _nStageId != null; }
          set { if (value == (_nStageId == null)) _nStageId = value ? this.nStageId : (uint?)null; }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }
        
        /// <summary>
        /// Unset counts read as 0, so sums over many entries treat missing counters as zero without
        /// error.
        /// </summary>
        private uint? _nMonsterKillCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMonsterKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nMonsterKillCount
        {
            get { return _nMonsterKillCount ?? default(uint); }
            set { _nMonsterKillCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMonsterKillCountSpecified
        {
          get { return _nMonsterKillCount != null; }
          set { if (value == (_nMonsterKillCount == null)) _nMonsterKillCount = value ? this.nMonsterKillCount : (uint?)null; }
        }
        private bool ShouldSerializenMonsterKillCount() { return nMonsterKillCountSpecified; }
        private void ResetnMonsterKillCount() { nMonsterKillCountSpecified = false; }
        
        /// <summary>
        /// Tag 3 of this message; tag numbers are scoped per message, so they do not collide with
        /// tag 3 in other classes.
        /// </summary>
        private uint? _nRegionBossKillCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRegionBossKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRegionBossKillCount
        {
            get { return _nRegionBossKillCount ?? default(uint); }
            set { _nRegionBossKillCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRegionBossKillCountSpecified
        {
          get { return _nRegionBossKillCount != null; }
          set { if (value == (_nRegionBossKillCount == null)) _nRegionBossKillCount = value ? this.nRegionBossKillCount : (uint?)null; }
        }
        private bool ShouldSerializenRegionBossKillCount() { return nRegionBossKillCountSpecified; }
        private void ResetnRegionBossKillCount() { nRegionBossKillCountSpecified = false; }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    /// <summary>
    /// Message with an event id (tag 1), a step number (tag 2) and a remaining time value (tag 3),
    /// all optional unsigned varints.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"EventRelayInfo")]
    public class EventRelayInfo : ProtoBuf.IExtensible
    {
        private uint? _nEventId;
           
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nEventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nEventId
        {
            get { return _nEventId ?? default(uint); }
            set { _nEventId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nEventIdSpecified
        {
          get { return _nEventId != null; }
          set { if (value == (_nEventId == null)) _nEventId = value ? this.nEventId : (uint?)null; }
        }
        private bool ShouldSerializenEventId() { return nEventIdSpecified; }
        private void ResetnEventId() { nEventIdSpecified = false; }
        
        private uint? _nStep;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nStep
        {
            get { return _nStep ?? default(uint); }
            set { _nStep = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStepSpecified
        {
          get { return _nStep != null; }
          set { if (value == (_nStep == null)) _nStep = value ? this.nStep : (uint?)null; }
        }
        private bool ShouldSerializenStep() { return nStepSpecified; }
        private void ResetnStep() { nStepSpecified = false; }
        
        /// <summary>
        /// The units of this value are not defined here. An absent time and a time of 0 read the
        /// same through the property, so presence must come from nRemainTimeSpecified.
        /// </summary>
        private uint? _nRemainTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRemainTime
        {
            get { return _nRemainTime ?? default(uint); }
            set { _nRemainTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRemainTimeSpecified
        {
          get { return _nRemainTime != null; }
          set { if (value == (_nRemainTime == null)) _nRemainTime = value ? this.nRemainTime : (uint?)null; }
        }
        private bool ShouldSerializenRemainTime() { return nRemainTimeSpecified; }
        private void ResetnRemainTime() { nRemainTimeSpecified = false; }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Message describing one block-list entry: a 64-bit id, a nickname string and a change-state
    /// enum.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"BlockInfo")]
    public class BlockInfo : ProtoBuf.IExtensible
    {

        /// <summary>
        /// Unsigned 64-bit id; absent reads as 0 through the property.
        /// </summary>
        private ulong? _nBlockCuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nBlockCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nBlockCuid
        {
            get { return _nBlockCuid ?? default(ulong); }
            set { _nBlockCuid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBlockCuidSpecified
        {
            get { return _nBlockCuid != null; }
            set { if (value == (_nBlockCuid == null)) _nBlockCuid = value ? this.nBlockCuid : (ulong?) null; }
        }

        private bool ShouldSerializenBlockCuid()
        {
            return nBlockCuidSpecified;
        }

        private void ResetnBlockCuid()
        {
            nBlockCuidSpecified = false;
        }

        /// <summary>
        /// Null means absent. Unlike the value-type fields, assigning null through the property
        /// also clears presence.
        /// </summary>
        private string _strBlockNickName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strBlockNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strBlockNickName
        {
            // Returns an empty string when absent, so callers never get null from this getter.
            get { return _strBlockNickName ?? ""; }
            set { _strBlockNickName = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strBlockNickNameSpecified
        {
            get { return _strBlockNickName != null; }
            // Setting true while null stores an empty string. That makes the field present, and it
            // is written as a zero-length string under tag 2.
            set { if (value == (_strBlockNickName == null)) _strBlockNickName = value ? this.strBlockNickName : (string) null; }
        }

        /// <summary>
        /// A non-null empty nickname is still written; only a null backing field is skipped.
        /// </summary>
        private bool ShouldSerializestrBlockNickName()
        {
            return strBlockNickNameSpecified;
        }

        private void ResetstrBlockNickName()
        {
            strBlockNickNameSpecified = false;
        }

        /// <summary>
        /// Nullable enum under tag 3; when absent, the getter reports
        /// BlockListChangeStateType.BlockState_None.
        /// </summary>
        private BlockListChangeStateType? _eType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BlockListChangeStateType eType
        {
            get { return _eType ?? BlockListChangeStateType.BlockState_None; }
            set { _eType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eTypeSpecified
        {
            get { return _eType != null; }
            // Switching presence on from null stores BlockState_None, which is then serialized
            // under tag 3 as that member's number.
            set { if (value == (_eType == null)) _eType = value ? this.eType : (BlockListChangeStateType?) null; }
        }

        private bool ShouldSerializeeType()
        {
            return eTypeSpecified;
        }

        private void ReseteType()
        {
            eTypeSpecified = false;
        }

        /// <summary>
        /// Stores unrecognised wire fields for this message, allocated only on request, so entries
        /// from peers with extra tags re-encode intact.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
    
    /// <summary>
    /// Message binding a slot number (tag 1) to an item id (tag 2).
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"QuickSlotInfo")]
    public class QuickSlotInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Absent reads as 0, so a slot numbered 0 and a missing slot number look the same without
        /// nSlotNumSpecified.
        /// </summary>
        private uint? _nSlotNum;
           
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nSlotNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nSlotNum
        {
            get { return _nSlotNum ?? default(uint); }
            set { _nSlotNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSlotNumSpecified
        {
          get { return _nSlotNum != null; }
          set { if (value == (_nSlotNum == null)) _nSlotNum = value ? this.nSlotNum : (uint?)null; }
        }
        private bool ShouldSerializenSlotNum() { return nSlotNumSpecified; }
        private void ResetnSlotNum() { nSlotNumSpecified = false; }
        
        /// <summary>
        /// An item id of 0 and an unset id are distinguishable only through nItemIdSpecified,
        /// because the getter returns 0 for both.
        /// </summary>
        private uint? _nItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nItemId
        {
            get { return _nItemId ?? default(uint); }
            set { _nItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
          get { return _nItemId != null; }
          set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (uint?)null; }
        }
        private bool ShouldSerializenItemId() { return nItemIdSpecified; }
        private void ResetnItemId() { nItemIdSpecified = false; }
  
        /// <summary>
        /// Keeps unknown tags from the wire so they are written back out when this instance is
        /// serialized again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
