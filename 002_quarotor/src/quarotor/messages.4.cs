/*
 * Defines message classes that protobuf-net turns into and reads back from protobuf bytes: a
 * Colosseum reward result and final standing, a request and response pair for opening an elite
 * stage, a request and response pair for monster kill counts, a weapon enchant count notice, and a
 * design use request. Each scalar lives in a nullable backing field, so a field that is absent can
 * be told apart from one set to zero. The public property hides that absence behind a default, and
 * a companion Specified property reports or clears it. ShouldSerialize and Reset methods let the
 * serializer skip members that were never set, and each class keeps its own extension store for
 * unknown fields. The classes share no state and need no call order.
 */
namespace quarotor {
    /// <summary>콜로세움 보상정보 획득</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResRewardColosseum")]
    public class ResRewardColosseum : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was absent on the wire or never assigned, which is different from
        /// an explicit Cash.
        /// </summary>
        private landario.CostType? _eRankRewardType;
        /// <summary>
        /// Tag 1 is the wire identity of this field, and the peer must use the same number;
        /// renumbering breaks decoding of existing data. TwosComplement writes the enum's integer
        /// value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eRankRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.CostType eRankRewardType
        {
            // An unset field reads as CostType.Cash, so an absent value and an explicit Cash look
            // the same here; check eRankRewardTypeSpecified to tell them apart.
            get { return _eRankRewardType ?? landario.CostType.Cash; }
            set { _eRankRewardType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eRankRewardTypeSpecified
        {
          // True once any value has been assigned or decoded, even one equal to the fallback.
          get { return _eRankRewardType != null; }
          set 
          { 
            bool useValue = value;
            // Acts only when the requested state differs from the current one. For example, with
            // the field null and value true, true == (null == null) holds, so the getter's
            // fallback Cash is stored and the field becomes explicit. With a stored value and
            // value false, false == false holds, so the field goes back to null. Asking for the
            // state the field already has changes nothing, so a stored value is never overwritten.
            if (useValue == (_eRankRewardType == null)) _eRankRewardType = useValue ? this.eRankRewardType : (landario.CostType?)null;
          }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name through reflection, even
        /// when they are private, so their names must follow the property name exactly. Returning
        /// false keeps an unset member out of the output.
        /// </summary>
        private bool ShouldSerializeeRankRewardType() { return eRankRewardTypeSpecified; }
        /// <summary>
        /// Clears the field back to null (absent) rather than storing Cash.
        /// </summary>
        private void ReseteRankRewardType() { eRankRewardTypeSpecified = false; }

        private uint? _nRankRewardValue;
        /// <summary>
        /// Tag 2. An unset value reads as 0, so a real reward of 0 is only visible through
        /// nRankRewardValueSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRankRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRankRewardValue
        {
            // default(uint) is 0.
            get { return _nRankRewardValue ?? default(uint); }
            set { _nRankRewardValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRankRewardValueSpecified
        {
          get { return _nRankRewardValue != null; }
          set 
          { 
            bool useValue = value;
            if (useValue == (_nRankRewardValue == null)) _nRankRewardValue = useValue ? this.nRankRewardValue : (uint?)null;
          }
        }
        private bool ShouldSerializenRankRewardValue() { return nRankRewardValueSpecified; }
        private void ResetnRankRewardValue() { nRankRewardValueSpecified = false; }

        /// <summary>
        /// Same presence scheme as eRankRewardType, with its own nullable field at tag 3.
        /// </summary>
        private landario.CostType? _eTotalRewardType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eTotalRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public landario.CostType eTotalRewardType
        {
            // Also falls back to CostType.Cash when absent.
            get { return _eTotalRewardType ?? landario.CostType.Cash; }
            set { _eTotalRewardType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool eTotalRewardTypeSpecified
        {
          get { return _eTotalRewardType != null; }
          set 
          { 
            bool useValue = value;
            // Same state toggle as eRankRewardTypeSpecified: true on an unset field stores Cash,
            // and false on a set field clears it.
            if (useValue == (_eTotalRewardType == null)) _eTotalRewardType = useValue ? this.eTotalRewardType : (landario.CostType?)null;
          }
        }
        private bool ShouldSerializeeTotalRewardType() { return eTotalRewardTypeSpecified; }
        private void ReseteTotalRewardType() { eTotalRewardTypeSpecified = false; }

        private uint? _nTotalRewardValue;
        /// <summary>
        /// ProtoMemberAttribute is the full name of the same ProtoMember attribute used on the
        /// other members, so tag 4 behaves the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nTotalRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nTotalRewardValue
        {
            // Reads 0 when the total reward value was never sent.
            get { return _nTotalRewardValue ?? default(uint); }
            set { _nTotalRewardValue = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalRewardValueSpecified
        {
          get { return _nTotalRewardValue != null; }
          set 
          { 
            bool useValue = value;
            if (useValue == (_nTotalRewardValue == null)) _nTotalRewardValue = useValue ? this.nTotalRewardValue : (uint?)null;
          }
        }
        private bool ShouldSerializenTotalRewardValue() { return nTotalRewardValueSpecified; }
        private void ResetnTotalRewardValue() { nTotalRewardValueSpecified = false; }


        /// <summary>
        /// Tag 5. An unset count reads as 0, so 0 cannot tell "no rewards left" from "not sent"
        /// unless nRewardRemainCountSpecified is checked.
        /// </summary>
        private uint? _nRewardRemainCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nRewardRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nRewardRemainCount
        {
            get { return _nRewardRemainCount ?? default(uint); }
            set { _nRewardRemainCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRewardRemainCountSpecified
        {
          get { return _nRewardRemainCount != null; }
          set 
          { 
            bool useValue = value;
            // Setting true while unset stores 0 as an explicit value, so the count is then written
            // as 0 instead of being skipped.
            if (useValue == (_nRewardRemainCount == null)) _nRewardRemainCount = useValue ? this.nRewardRemainCount : (uint?)null;
          }
        }
        private bool ShouldSerializenRewardRemainCount() { return nRewardRemainCountSpecified; }
        private void ResetnRewardRemainCount() { nRewardRemainCountSpecified = false; }

        /// <summary>
        /// Stores fields read from the wire whose tags this class does not declare, so they survive
        /// a read and write round trip. It starts empty.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member that protobuf-net calls. With createIfMissing true, the helper
        /// creates the store in the ref field on first use. With false, it returns whatever is
        /// already stored, which may be null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>콜로세움 최종 정보 (최종 킬 순위와 킬 점수)</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiColosseumInfoClear")]
    public class NotiColosseumInfoClear : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unsigned kill count at tag 1; reads 0 when absent.
        /// </summary>
        private uint? _nKill;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nKill
        {
            get { return _nKill ?? default(uint); }
            set { _nKill = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nKillSpecified
        {
          get { return _nKill != null; }
          set 
          { 
            bool useValue = value;
            // Setting nKillSpecified to true on an unset field stores an explicit 0.
            if (useValue == (_nKill == null)) _nKill = useValue ? this.nKill : (uint?)null;
          }
        }
        private bool ShouldSerializenKill() { return nKillSpecified; }
        private void ResetnKill() { nKillSpecified = false; }

        /// <summary>
        /// Death count at tag 2, following the same nullable pattern as nKill.
        /// </summary>
        private uint? _nDeath;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nDeath", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDeath
        {
            get { return _nDeath ?? default(uint); }
            set { _nDeath = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDeathSpecified
        {
          get { return _nDeath != null; }
          set 
          { 
            bool useValue = value;
            if (useValue == (_nDeath == null)) _nDeath = useValue ? this.nDeath : (uint?)null;
          }
        }
        private bool ShouldSerializenDeath() { return nDeathSpecified; }
        private void ResetnDeath() { nDeathSpecified = false; }

        /// <summary>
        /// The only signed field in these classes. With TwosComplement, a negative score is
        /// sign-extended and takes ten bytes as a varint, while small positive values take one or
        /// two bytes.
        /// </summary>
        private int? _nScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nScore
        {
            // Reads 0 when absent, which is also a valid score, so nScoreSpecified is the only
            // presence test.
            get { return _nScore ?? default(int); }
            set { _nScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nScoreSpecified
        {
          get { return _nScore != null; }
          set 
          { 
            bool useValue = value;
            // Clearing with false drops any stored score, negative values included, back to null.
            if (useValue == (_nScore == null)) _nScore = useValue ? this.nScore : (int?)null;
          }
        }
        private bool ShouldSerializenScore() { return nScoreSpecified; }
        private void ResetnScore() { nScoreSpecified = false; }

        /// <summary>
        /// Ranking at tag 4. An absent ranking reads as 0, so callers that treat 0 as a rank should
        /// check nLastRankingSpecified first.
        /// </summary>
        private uint? _nLastRanking;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nLastRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nLastRanking
        {
            get { return _nLastRanking ?? default(uint); }
            set { _nLastRanking = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLastRankingSpecified
        {
          get { return _nLastRanking != null; }
          set 
          { 
            bool useValue = value;
            if (useValue == (_nLastRanking == null)) _nLastRanking = useValue ? this.nLastRanking : (uint?)null;
          }
        }
        private bool ShouldSerializenLastRanking() { return nLastRankingSpecified; }
        private void ResetnLastRanking() { nLastRankingSpecified = false; }

        /// <summary>
        /// Holds this class's own unknown fields, separate from every other class's store.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>보석으로 스테이지 열기</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqOpenEliteStageByRuby")]
    public class ReqOpenEliteStageByRuby : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The request carries only the stage id at tag 1; if the id is never set, nothing is
        /// written and the receiver sees it absent.
        /// </summary>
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
          set 
          { 
            bool useValue = value;
            // Turning presence on with no value assigned stores stage id 0 explicitly.
            if (useValue == (_nStageId == null)) _nStageId = useValue ? this.nStageId : (uint?)null;
          }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Response paired with ReqOpenEliteStageByRuby. It uses tag 1 for the stage id, like the
    /// request, and adds a nested money change record at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResOpenEliteStageByRuby")]
    public class ResOpenEliteStageByRuby : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nullable like the request's field, so an absent stage id reads as 0.
        /// </summary>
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
          set 
          { 
            bool useValue = value;
            if (useValue == (_nStageId == null)) _nStageId = useValue ? this.nStageId : (uint?)null;
          }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        /// <summary>
        /// A reference-typed nested message has no Specified companion: null is its absent state,
        /// and DefaultValue(null) marks null as the default.
        /// </summary>
        private landario.ChangeMoneyInfo _infoChangeMoney = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            // Returns null when the response carried no money change, so callers must check for
            // null before reading it.
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>스테이지에서 죽인 몬스터 갯수 획득</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqStageMonsterKillCount")]
    public class ReqStageMonsterKillCount : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The stage id whose kill count is asked for; 0 when never set.
        /// </summary>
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
          set 
          { 
            bool useValue = value;
            // Same toggle rule as the other stage id properties: true on an unset field stores 0,
            // and false on a set field clears it.
            if (useValue == (_nStageId == null)) _nStageId = useValue ? this.nStageId : (uint?)null;
          }
        }
        private bool ShouldSerializenStageId() { return nStageIdSpecified; }
        private void ResetnStageId() { nStageIdSpecified = false; }

        /// <summary>
        /// Holds the request's unknown fields, kept apart from the response's store.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>스테이지에서 죽인 몬스터 갯수 획득</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResStageMonsterKillCount")]
    public class ResStageMonsterKillCount : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The whole answer is this one nested record; it stays null when the sender omits tag 1.
        /// </summary>
        private landario.StageMonsterKillInfo _infoStageMonsterKill = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoStageMonsterKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public landario.StageMonsterKillInfo infoStageMonsterKill
        {
            // No default object is built, so the getter returns null whenever the field was
            // absent.
            get { return _infoStageMonsterKill; }
            set { _infoStageMonsterKill = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>전송된 무기의 인챈트 회수가 변경됨</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotiChangeWeaponEnchantCount")]
    public class NotiChangeWeaponEnchantCount : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A 64-bit unsigned id. As a varint, large values take up to ten bytes, and an absent id
        /// reads as 0.
        /// </summary>
        private ulong? _nCuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong nCuid
        {
            get { return _nCuid ?? default(ulong); }
            set { _nCuid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCuidSpecified
        {
          get { return _nCuid != null; }
          set 
          { 
            bool useValue = value;
            // Uses ulong? in the clear branch, matching the field's width.
            if (useValue == (_nCuid == null)) _nCuid = useValue ? this.nCuid : (ulong?)null;
          }
        }
        private bool ShouldSerializenCuid() { return nCuidSpecified; }
        private void ResetnCuid() { nCuidSpecified = false; }

        /// <summary>
        /// The enchant count that results from the change; reads 0 when absent.
        /// </summary>
        private uint? _nWeaponEnchantCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nWeaponEnchantCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWeaponEnchantCount
        {
            get { return _nWeaponEnchantCount ?? default(uint); }
            set { _nWeaponEnchantCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeaponEnchantCountSpecified
        {
          get { return _nWeaponEnchantCount != null; }
          set 
          { 
            bool useValue = value;
            if (useValue == (_nWeaponEnchantCount == null)) _nWeaponEnchantCount = useValue ? this.nWeaponEnchantCount : (uint?)null;
          }
        }
        private bool ShouldSerializenWeaponEnchantCount() { return nWeaponEnchantCountSpecified; }
        private void ResetnWeaponEnchantCount() { nWeaponEnchantCountSpecified = false; }

        /// <summary>
        /// Weapon id at tag 3. Absent reads as 0, which is indistinguishable from an id of 0 unless
        /// nWeaponIdSpecified is checked.
        /// </summary>
        private uint? _nWeaponId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nWeaponId
        {
            get { return _nWeaponId ?? default(uint); }
            set { _nWeaponId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWeaponIdSpecified
        {
          get { return _nWeaponId != null; }
          set 
          { 
            bool useValue = value;
            if (useValue == (_nWeaponId == null)) _nWeaponId = useValue ? this.nWeaponId : (uint?)null;
          }
        }
        private bool ShouldSerializenWeaponId() { return nWeaponIdSpecified; }
        private void ResetnWeaponId() { nWeaponIdSpecified = false; }

        /// <summary>
        /// Holds the unknown fields of this notice only.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>문양제작 사용</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUseMakeDesign")]
    public class ReqUseMakeDesign : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Design id at tag 1; if it is never set, the member is skipped on write and reads as 0 on
        /// the other side.
        /// </summary>
        private uint? _nDesignId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nDesignId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint nDesignId
        {
            get { return _nDesignId ?? default(uint); }
            set { _nDesignId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDesignIdSpecified
        {
          get { return _nDesignId != null; }
          set 
          { 
            bool useValue = value;
            if (useValue == (_nDesignId == null)) _nDesignId = useValue ? this.nDesignId : (uint?)null;
          }
        }
        private bool ShouldSerializenDesignId() { return nDesignIdSpecified; }
        private void ResetnDesignId() { nDesignIdSpecified = false; }

        /// <summary>
        /// How many times to use the design; an unset count reads as 0.
        /// </summary>
        private uint? _nCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
          set 
          { 
            bool useValue = value;
            // Setting nCountSpecified to true without a value sends an explicit count of 0 rather
            // than leaving the member out.
            if (useValue == (_nCount == null)) _nCount = useValue ? this.nCount : (uint?)null;
          }
        }
        private bool ShouldSerializenCount() { return nCountSpecified; }
        private void ResetnCount() { nCountSpecified = false; }

        /// <summary>
        /// Holds the unknown fields of this request and is created only when the serializer first
        /// needs it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
