/*
 * Defines protobuf-net message contracts for dungeon results, infinity-dungeon rewards,
 * story-dungeon steps and story-dungeon sweeps. Every scalar member follows one pattern: a
 * nullable backing field records whether a value was set, the public property reads a default when
 * it is unset, a Specified property reports and toggles presence, and private ShouldSerialize and
 * Reset methods let serializers skip or clear unset members. Reference-typed members use null for
 * absence, and the one repeated member is a list created with its object and filled in place. Each
 * class keeps an extension object, so fields it does not declare survive a read followed by a
 * write. The ProtoMember numbers and names are the wire contract that peers must share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using landario;

namespace quarotor
{
    
    /// <summary>
    /// NotiResultDungeon is the largest contract here, with fields 1 to 17; field 9 is repeated and
    /// all the others are optional singles.
    /// </summary>
    [Serializable, ProtoContract(Name=@"NotiResultDungeon")]
    public class NotiResultDungeon : IExtensible
    {
        /// <summary>
        /// Null means field 1 was never set or received, which is distinct from a sent false; a
        /// message read without field 1 leaves this null.
        /// </summary>
        private bool? _isWin;
        /// <summary>
        /// Field number 1 identifies this value on the wire, and IsRequired = false means a message
        /// without it still reads successfully.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isWin
        {
            // Returns false when unset, so callers must check isWinSpecified to tell a missing
            // flag from an explicit false.
            get { return _isWin ?? default(bool); }
            // Any assignment, false included, makes the field present and therefore serialized.
            set { _isWin = value; }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this as its own element and Browsable(false)
        /// hides it from property grids; it is still the presence switch that ShouldSerializeisWin
        /// reads.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool isWinSpecified
        {
          get { return _isWin != null; }
          set
          {
            // Acts only when the requested state differs from the current one. Trace: with _isWin
            // null, setting true gives true == true, so it stores this.isWin, which is false; with
            // _isWin holding true, setting false clears it to null; setting true while already
            // present changes nothing and keeps the value.
            if (value == (_isWin == null))
              _isWin = value ? this.isWin : (bool?) null;
          }
        }
        /// <summary>
        /// The serializer pairs this with the isWin property by name alone, so both must be renamed
        /// together or presence stops controlling output.
        /// </summary>
        private bool ShouldSerializeisWin()
        {
          return isWinSpecified;
        }
        /// <summary>
        /// The Reset-by-name pattern restores the property to its unset state by clearing presence
        /// rather than by storing false.
        /// </summary>
        private void ResetisWin()
        {
          isWinSpecified = false;
        }
        
        /// <summary>
        /// TwosComplement writes the enum as a plain varint of its underlying integer value.
        /// </summary>
        private DungeonType? _eType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DungeonType eType
        {
            // Unset reads DungeonType.DT_None, so code that compares against DT_None cannot tell
            // an explicit DT_None from a missing field without eTypeSpecified.
            get { return _eType ?? DungeonType.DT_None; }
            set { _eType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool eTypeSpecified
        {
          get { return _eType != null; }
          set
          {
            // Turning presence on while unset stores DT_None, the value the getter yields.
            if (value == (_eType == null))
              _eType = value ? this.eType : (DungeonType?) null;
          }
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
        /// Unset reads 0, so an id of 0 and a missing id look alike through this property.
        /// </summary>
        private uint? _nLastClearDungeonId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nLastClearDungeonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLastClearDungeonId
        {
            get { return _nLastClearDungeonId ?? default(uint); }
            set { _nLastClearDungeonId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLastClearDungeonIdSpecified
        {
          get { return _nLastClearDungeonId != null; }
          set
          {
            if (value == (_nLastClearDungeonId == null))
              _nLastClearDungeonId = value ? this.nLastClearDungeonId : (uint?) null;
          }
        }
        private bool ShouldSerializenLastClearDungeonId()
        {
          return nLastClearDungeonIdSpecified;
        }
        private void ResetnLastClearDungeonId()
        {
          nLastClearDungeonIdSpecified = false;
        }
        
        /// <summary>
        /// Fields 4 and 5 are independent counters, each with its own presence, so one can be sent
        /// without the other.
        /// </summary>
        private uint? _nDungeonFreeEnterRemainCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nDungeonFreeEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDungeonFreeEnterRemainCount
        {
            get { return _nDungeonFreeEnterRemainCount ?? default(uint); }
            set { _nDungeonFreeEnterRemainCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDungeonFreeEnterRemainCountSpecified
        {
          get { return _nDungeonFreeEnterRemainCount != null; }
          set
          {
            if (value == (_nDungeonFreeEnterRemainCount == null))
              _nDungeonFreeEnterRemainCount = value ? this.nDungeonFreeEnterRemainCount : (uint?) null;
          }
        }
        private bool ShouldSerializenDungeonFreeEnterRemainCount()
        {
          return nDungeonFreeEnterRemainCountSpecified;
        }
        private void ResetnDungeonFreeEnterRemainCount()
        {
          nDungeonFreeEnterRemainCountSpecified = false;
        }
        
        private uint? _nDungeonPayEnterRemainCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nDungeonPayEnterRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDungeonPayEnterRemainCount
        {
            get { return _nDungeonPayEnterRemainCount ?? default(uint); }
            set { _nDungeonPayEnterRemainCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDungeonPayEnterRemainCountSpecified
        {
          get { return _nDungeonPayEnterRemainCount != null; }
          set
          {
            if (value == (_nDungeonPayEnterRemainCount == null))
              _nDungeonPayEnterRemainCount = value ? this.nDungeonPayEnterRemainCount : (uint?) null;
          }
        }
        private bool ShouldSerializenDungeonPayEnterRemainCount()
        {
          return nDungeonPayEnterRemainCountSpecified;
        }
        private void ResetnDungeonPayEnterRemainCount()
        {
          nDungeonPayEnterRemainCountSpecified = false;
        }
        
        /// <summary>
        /// A null reference is the absent state, so there is no Specified property;
        /// DefaultValue(null) marks null as the default so it is not written. Field 10 uses the
        /// same type under a different number.
        /// </summary>
        private ChangeMoneyInfo _infoUseEnterPay = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoUseEnterPay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeMoneyInfo infoUseEnterPay
        {
            get { return _infoUseEnterPay; }
            set { _infoUseEnterPay = value; }
        }
        
        /// <summary>
        /// Fields 7 and 8 travel as separate values, and nothing in this class combines them.
        /// </summary>
        private uint? _nResultGold;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nResultGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nResultGold
        {
            get { return _nResultGold ?? default(uint); }
            set { _nResultGold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nResultGoldSpecified
        {
          get { return _nResultGold != null; }
          set
          {
            if (value == (_nResultGold == null))
              _nResultGold = value ? this.nResultGold : (uint?) null;
          }
        }
        private bool ShouldSerializenResultGold()
        {
          return nResultGoldSpecified;
        }
        private void ResetnResultGold()
        {
          nResultGoldSpecified = false;
        }
        
        private uint? _nBonusGold;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nBonusGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nBonusGold
        {
            get { return _nBonusGold ?? default(uint); }
            set { _nBonusGold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBonusGoldSpecified
        {
          get { return _nBonusGold != null; }
          set
          {
            if (value == (_nBonusGold == null))
              _nBonusGold = value ? this.nBonusGold : (uint?) null;
          }
        }
        private bool ShouldSerializenBonusGold()
        {
          return nBonusGoldSpecified;
        }
        private void ResetnBonusGold()
        {
          nBonusGoldSpecified = false;
        }
        
        /// <summary>
        /// Created with the object and never reassigned, so it is never null; with no setter,
        /// deserialization adds incoming items to this same instance. An empty list writes nothing
        /// and reads back empty, so this field has no presence flag.
        /// </summary>
        private readonly List<IntergrationItemInfo> _listItem = new List<IntergrationItemInfo>();
        [global::ProtoBuf.ProtoMember(9, Name=@"listItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IntergrationItemInfo> listItem
        {
            // Callers change contents through the returned reference; the list itself cannot be
            // replaced.
            get { return _listItem; }
        }
      
        private ChangeMoneyInfo _infoChangeMoney = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeMoneyInfo infoChangeMoney
        {
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }
        
        /// <summary>
        /// Unset reads 0, so a missing value and an explicit 0 look alike unless
        /// nPlayTimeSecSpecified is checked.
        /// </summary>
        private uint? _nPlayTimeSec;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nPlayTimeSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nPlayTimeSec
        {
            get { return _nPlayTimeSec ?? default(uint); }
            set { _nPlayTimeSec = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPlayTimeSecSpecified
        {
          get { return _nPlayTimeSec != null; }
          set
          {
            if (value == (_nPlayTimeSec == null))
              _nPlayTimeSec = value ? this.nPlayTimeSec : (uint?) null;
          }
        }
        private bool ShouldSerializenPlayTimeSec()
        {
          return nPlayTimeSecSpecified;
        }
        private void ResetnPlayTimeSec()
        {
          nPlayTimeSecSpecified = false;
        }
        
        private uint? _nAddExp;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nAddExp
        {
            get { return _nAddExp ?? default(uint); }
            set { _nAddExp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAddExpSpecified
        {
          get { return _nAddExp != null; }
          set
          {
            if (value == (_nAddExp == null))
              _nAddExp = value ? this.nAddExp : (uint?) null;
          }
        }
        private bool ShouldSerializenAddExp()
        {
          return nAddExpSpecified;
        }
        private void ResetnAddExp()
        {
          nAddExpSpecified = false;
        }
        
        private uint? _nAddLevel;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nAddLevel
        {
            get { return _nAddLevel ?? default(uint); }
            set { _nAddLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nAddLevelSpecified
        {
          get { return _nAddLevel != null; }
          set
          {
            if (value == (_nAddLevel == null))
              _nAddLevel = value ? this.nAddLevel : (uint?) null;
          }
        }
        private bool ShouldSerializenAddLevel()
        {
          return nAddLevelSpecified;
        }
        private void ResetnAddLevel()
        {
          nAddLevelSpecified = false;
        }
        
        /// <summary>
        /// The only signed member here. TwosComplement writes negative ints as ten-byte varints, so
        /// -1 takes ten bytes while 1 takes one.
        /// </summary>
        private int? _nCurrentWeight;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"nCurrentWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurrentWeight
        {
            get { return _nCurrentWeight ?? default(int); }
            set { _nCurrentWeight = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCurrentWeightSpecified
        {
          get { return _nCurrentWeight != null; }
          set
          {
            if (value == (_nCurrentWeight == null))
              _nCurrentWeight = value ? this.nCurrentWeight : (int?) null;
          }
        }
        private bool ShouldSerializenCurrentWeight()
        {
          return nCurrentWeightSpecified;
        }
        private void ResetnCurrentWeight()
        {
          nCurrentWeightSpecified = false;
        }
        
        /// <summary>
        /// Fields 15 and 16 share the CharStatInfo type and differ only by number, so swapping the
        /// numbers would swap the two values on read.
        /// </summary>
        private CharStatInfo _infoStatPVE = null;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"infoStatPVE", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharStatInfo infoStatPVE
        {
            get { return _infoStatPVE; }
            set { _infoStatPVE = value; }
        }
        
        private CharStatInfo _infoStatPVP = null;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"infoStatPVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CharStatInfo infoStatPVP
        {
            get { return _infoStatPVP; }
            set { _infoStatPVP = value; }
        }
        
        /// <summary>
        /// Null means field 17 is absent; no Specified property is needed.
        /// </summary>
        private HpMpInfo _infoHpMp = null;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"infoHpMp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HpMpInfo infoHpMp
        {
            get { return _infoHpMp; }
            set { _infoHpMp = value; }
        }
        
        /// <summary>
        /// Starts null and is created on demand by Extensible when createIfMissing is true; it
        /// holds fields with numbers this class does not declare, so they can be written back out.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, reachable only through an IExtensible reference.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Declares no fields, so its serialized form is empty apart from any extension data; the
    /// message type alone carries the request.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqRewardInfinityDungeon")]
    public class ReqRewardInfinityDungeon : IExtensible
    {
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The reply to ReqRewardInfinityDungeon carries a money change as field 1 and a remaining
    /// count as field 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ResRewardInfinityDungeon")]
    public class ResRewardInfinityDungeon : IExtensible
    {
      private ChangeMoneyInfo _infoChangeMoney = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ChangeMoneyInfo infoChangeMoney
      {
          get { return _infoChangeMoney; }
          set { _infoChangeMoney = value; }
      }
      
      private uint? _nInfinityRewardRemainCount;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nInfinityRewardRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nInfinityRewardRemainCount
      {
          // Unset reads 0, the same as a count of zero, so nInfinityRewardRemainCountSpecified
          // separates the two.
          get { return _nInfinityRewardRemainCount ?? default(uint); }
          set { _nInfinityRewardRemainCount = value; }
      }
      [global::System.Xml.Serialization.XmlIgnoreAttribute]
      [global::System.ComponentModel.Browsable(false)]
      public bool nInfinityRewardRemainCountSpecified
      {
        get { return _nInfinityRewardRemainCount != null; }
        set
        {
          // Same presence toggle: enabling it while unset stores 0 and disabling it clears the
          // stored count.
          if (value == (_nInfinityRewardRemainCount == null))
            _nInfinityRewardRemainCount = value ? this.nInfinityRewardRemainCount : (uint?) null;
        }
      }
      private bool ShouldSerializenInfinityRewardRemainCount()
      {
        return nInfinityRewardRemainCountSpecified;
      }
      private void ResetnInfinityRewardRemainCount()
      {
        nInfinityRewardRemainCountSpecified = false;
      }
      
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same layout as ResStepClearStoryDungeon, with nStep as field 1, but its own contract
    /// name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqStepClearStoryDungeon")]
    public class ReqStepClearStoryDungeon : IExtensible
    {
      private uint? _nStep;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nStep
      {
          // Unset reads 0, so a step of 0 cannot be told from a missing step through this property
          // alone.
          get { return _nStep ?? default(uint); }
          set { _nStep = value; }
      }
      [global::System.Xml.Serialization.XmlIgnoreAttribute]
      [global::System.ComponentModel.Browsable(false)]
      public bool nStepSpecified
      {
        get { return _nStep != null; }
        set
        {
          if (value == (_nStep == null))
            _nStep = value ? this.nStep : (uint?) null;
        }
      }
      private bool ShouldSerializenStep()
      {
        return nStepSpecified;
      }
      private void ResetnStep()
      {
        nStepSpecified = false;
      }
      
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mirrors the request's single nStep field under field 1, with separate presence tracking per
    /// message instance.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ResStepClearStoryDungeon")]
    public class ResStepClearStoryDungeon : IExtensible
    {
      private uint? _nStep;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nStep
      {
          get { return _nStep ?? default(uint); }
          set { _nStep = value; }
      }
      [global::System.Xml.Serialization.XmlIgnoreAttribute]
      [global::System.ComponentModel.Browsable(false)]
      public bool nStepSpecified
      {
        get { return _nStep != null; }
        set
        {
          if (value == (_nStep == null))
            _nStep = value ? this.nStep : (uint?) null;
        }
      }
      private bool ShouldSerializenStep()
      {
        return nStepSpecified;
      }
      private void ResetnStep()
      {
        nStepSpecified = false;
      }
      
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one optional chapter id as field 1; it is omitted from the wire until assigned.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqSweepStoryDungeon")]
    public class ReqSweepStoryDungeon : IExtensible
    {
      private uint? _nChapterId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nChapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint nChapterId
      {
          // Unset reads 0, so check nChapterIdSpecified before treating 0 as a real chapter id.
          get { return _nChapterId ?? default(uint); }
          set { _nChapterId = value; }
      }
      [global::System.Xml.Serialization.XmlIgnoreAttribute]
      [global::System.ComponentModel.Browsable(false)]
      public bool nChapterIdSpecified
      {
        get { return _nChapterId != null; }
        set
        {
          if (value == (_nChapterId == null))
            _nChapterId = value ? this.nChapterId : (uint?) null;
        }
      }
      private bool ShouldSerializenChapterId()
      {
        return nChapterIdSpecified;
      }
      private void ResetnChapterId()
      {
        nChapterIdSpecified = false;
      }
      
      private IExtension extensionObject;
      /// <summary>
      /// As in the other messages, unknown fields read into this object are kept and written out
      /// again on serialize.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
