/*
 * Declares the protobuf-net message contracts that the champion bridge flow exchanges: empty
 * start, history and reward requests, plus results and notifications that carry potion counts, the
 * two sides' character info, the winner, ranking and rank ids, and grade changes. Each scalar
 * field is held in a nullable backing field, so "never set" can be told apart from zero. A public
 * property returns a default when the field is unset, and a paired Specified property,
 * ShouldSerialize method and Reset method show or clear that presence. Every class also keeps an
 * extension object, so that fields this code does not declare survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using landario;

// Messages

namespace quarotor
{
	#region ResChampionBridge
	/// <summary>
	/// (ResChampionBridge)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ResChampionBridge")]
	public partial class ResChampionBridge : IExtensible
	{
		/// <summary>
		/// A null backing field means the value was never set or never received, and it is then
		/// left off the wire; a non-null 0 is written as an explicit zero.
		/// </summary>
		private uint? _nHpPotionCount;
		private uint? _nSpeedPotionCount;
		private uint? _nTransformPotionCount;
        /// <summary>
        /// Reference-typed members need no Specified flag: null is the absent state, and
        /// protobuf-net writes nothing for a null member.
        /// </summary>
        private landario.ChampionBridgeCharInfo _infoMyCharInfo = null;
        private landario.ChampionBridgeCharInfo _infoEnemyCharInfo = null;
		/// <summary>
		/// Holds wire fields whose tags this class does not declare, so they can be written back
		/// out unchanged; it stays null until an extension is actually needed.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Tag numbers, not the order of declaration, decide the wire identity of a member, so
		/// changing 1 through 5 breaks compatibility with peers that use the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoMyCharInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
        public landario.ChampionBridgeCharInfo infoMyCharInfo
        {
            get { return _infoMyCharInfo; }
            set { _infoMyCharInfo = value; }
        }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"infoEnemyCharInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
        public landario.ChampionBridgeCharInfo infoEnemyCharInfo
        {
            get { return _infoEnemyCharInfo; }
            set { _infoEnemyCharInfo = value; }
        }

		/// <summary>
		/// TwosComplement encodes the count as a plain varint; the getter turns an unset value into
		/// 0, so a caller must read nHpPotionCountSpecified to tell "none sent" from "zero
		/// potions".
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nHpPotionCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nHpPotionCount
		{
			get { return _nHpPotionCount ?? default(uint); }
			set { _nHpPotionCount = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nHpPotionCountSpecified
		{
			// True only when a value was assigned directly or came in from the wire.
			get { return _nHpPotionCount != null; }
			// Only a real change of state does anything: setting true while unset stores the
			// current getter value (0), setting false while set clears it to null, and setting
			// true while already set keeps the existing value, for example 3.
			set { if (value == (_nHpPotionCount == null)) _nHpPotionCount = value ? this.nHpPotionCount : (uint?)null; }
		}

		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset methods by name, so these must stay in step
		/// with the property name even though they are private and never called here.
		/// </summary>
		private bool ShouldSerializenHpPotionCount() { return nHpPotionCountSpecified; }
		private void ResetnHpPotionCount() { nHpPotionCountSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nSpeedPotionCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nSpeedPotionCount
		{
			get { return _nSpeedPotionCount ?? default(uint); }
			set { _nSpeedPotionCount = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nSpeedPotionCountSpecified
		{
			get { return _nSpeedPotionCount != null; }
			set { if (value == (_nSpeedPotionCount == null)) _nSpeedPotionCount = value ? this.nSpeedPotionCount : (uint?)null; }
		}

		private bool ShouldSerializenSpeedPotionCount() { return nSpeedPotionCountSpecified; }
		private void ResetnSpeedPotionCount() { nSpeedPotionCountSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nTransformPotionCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nTransformPotionCount
		{
			get { return _nTransformPotionCount ?? default(uint); }
			set { _nTransformPotionCount = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nTransformPotionCountSpecified
		{
			get { return _nTransformPotionCount != null; }
			set { if (value == (_nTransformPotionCount == null)) _nTransformPotionCount = value ? this.nTransformPotionCount : (uint?)null; }
		}

		private bool ShouldSerializenTransformPotionCount() { return nTransformPotionCountSpecified; }
		private void ResetnTransformPotionCount() { nTransformPotionCountSpecified = false; }

		/// <summary>
		/// Delegates to Extensible, which lazily creates the extension store only when
		/// createIfMissing is true and otherwise returns whatever is already held, possibly null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ReqChampionBridgeStart
	/// <summary>
	/// 개인 전장 시작 요청 (ReqChampionBridgeStart)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ReqChampionBridgeStart")]
	public partial class ReqChampionBridgeStart : IExtensible
	{
		/// <summary>
		/// This request has no fields and serializes to an empty body, so only the message type it
		/// is sent as carries meaning.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ResChampionBridgeStart
	/// <summary>
	/// 개인 전장 시작 요청 결과 (ResChampionBridgeStart)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ResChampionBridgeStart")]
	public partial class ResChampionBridgeStart : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region NotiResultChampionBridge
	/// <summary>
	/// 개인 전장 결과 통보 (NotiResultChampionBridge)
	/// </summary>
	[Serializable, ProtoContract(Name = @"NotiResultChampionBridge")]
	public partial class NotiResultChampionBridge : IExtensible
	{
		/// <summary>
		/// The winner id is a 64-bit value, so it uses ulong? instead of the uint? used for the
		/// ranking fields.
		/// </summary>
		private ulong? _nWinCuid;
		private uint? _nRanking;
		private uint? _nRankId;
		private DungeonResultReason? _eReason;
		private IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nWinCuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong nWinCuid
		{
			get { return _nWinCuid ?? default(ulong); }
			set { _nWinCuid = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nWinCuidSpecified
		{
			get { return _nWinCuid != null; }
			set { if (value == (_nWinCuid == null)) _nWinCuid = value ? this.nWinCuid : (ulong?)null; }
		}

		private bool ShouldSerializenWinCuid() { return nWinCuidSpecified; }
		private void ResetnWinCuid() { nWinCuidSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nRanking
		{
			get { return _nRanking ?? default(uint); }
			set { _nRanking = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nRankingSpecified
		{
			get { return _nRanking != null; }
			set { if (value == (_nRanking == null)) _nRanking = value ? this.nRanking : (uint?)null; }
		}

		private bool ShouldSerializenRanking() { return nRankingSpecified; }
		private void ResetnRanking() { nRankingSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nRankId
		{
			get { return _nRankId ?? default(uint); }
			set { _nRankId = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nRankIdSpecified
		{
			get { return _nRankId != null; }
			set { if (value == (_nRankId == null)) _nRankId = value ? this.nRankId : (uint?)null; }
		}

		private bool ShouldSerializenRankId() { return nRankIdSpecified; }
		private void ResetnRankId() { nRankIdSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public DungeonResultReason eReason
		{
			// An unset reason reads back as Result_TimeOver, not as the enum's zero value, so an
			// absent eReason looks exactly like an explicit time-over result unless
			// eReasonSpecified is checked.
			get { return _eReason ?? landario.DungeonResultReason.Result_TimeOver; }
			set { _eReason = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool eReasonSpecified
		{
			get { return _eReason != null; }
			// Setting this to true on an unset field stores Result_TimeOver explicitly, which then
			// gets written even though it was never assigned.
			set { if (value == (_eReason == null)) _eReason = value ? this.eReason : (DungeonResultReason?)null; }
		}

		private bool ShouldSerializeeReason() { return eReasonSpecified; }
		private void ReseteReason() { eReasonSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region NotiChangeChampionBridgeGrade
	/// <summary>
	/// 개인 전장 등급 변경 (NotiChangeChampionBridgeGrade)
	/// </summary>
	[Serializable, ProtoContract(Name = @"NotiChangeChampionBridgeGrade")]
	public partial class NotiChangeChampionBridgeGrade : IExtensible
	{
		/// <summary>
		/// These hold the rank id and the ranking before and after the change as two separate
		/// pairs; each of the four is optional on its own, so a message can carry a partial
		/// before/after picture.
		/// </summary>
		private uint? _nBeforeRankId;
		private uint? _nBeforeRanking;
		private uint? _nAfterRankId;
		private uint? _nAfterRanking;
		private IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nBeforeRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nBeforeRankId
		{
			get { return _nBeforeRankId ?? default(uint); }
			set { _nBeforeRankId = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nBeforeRankIdSpecified
		{
			get { return _nBeforeRankId != null; }
			set { if (value == (_nBeforeRankId == null)) _nBeforeRankId = value ? this.nBeforeRankId : (uint?)null; }
		}

		private bool ShouldSerializenBeforeRankId() { return nBeforeRankIdSpecified; }
		private void ResetnBeforeRankId() { nBeforeRankIdSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nBeforeRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nBeforeRanking
		{
			get { return _nBeforeRanking ?? default(uint); }
			set { _nBeforeRanking = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nBeforeRankingSpecified
		{
			get { return _nBeforeRanking != null; }
			set { if (value == (_nBeforeRanking == null)) _nBeforeRanking = value ? this.nBeforeRanking : (uint?)null; }
		}

		private bool ShouldSerializenBeforeRanking() { return nBeforeRankingSpecified; }
		private void ResetnBeforeRanking() { nBeforeRankingSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nAfterRankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nAfterRankId
		{
			get { return _nAfterRankId ?? default(uint); }
			set { _nAfterRankId = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nAfterRankIdSpecified
		{
			get { return _nAfterRankId != null; }
			set { if (value == (_nAfterRankId == null)) _nAfterRankId = value ? this.nAfterRankId : (uint?)null; }
		}

		private bool ShouldSerializenAfterRankId() { return nAfterRankIdSpecified; }
		private void ResetnAfterRankId() { nAfterRankIdSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAfterRanking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nAfterRanking
		{
			get { return _nAfterRanking ?? default(uint); }
			set { _nAfterRanking = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nAfterRankingSpecified
		{
			get { return _nAfterRanking != null; }
			set { if (value == (_nAfterRanking == null)) _nAfterRanking = value ? this.nAfterRanking : (uint?)null; }
		}

		private bool ShouldSerializenAfterRanking() { return nAfterRankingSpecified; }
		private void ResetnAfterRanking() { nAfterRankingSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ReqChampionBridgeHistory
	/// <summary>
	/// 개인 전장 기록 요청 (ReqChampionBridgeHistory)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ReqChampionBridgeHistory")]
	public partial class ReqChampionBridgeHistory : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ResChampionBridgeHistory
	/// <summary>
	/// 개인 전장 기록 결과 (ResChampionBridgeHistory)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ResChampionBridgeHistory")]
	public partial class ResChampionBridgeHistory : IExtensible
	{
		/// <summary>
		/// The list is created once and can never be replaced, so listHistory is never null;
		/// deserialization adds to this same instance, and an empty list writes no elements.
		/// </summary>
		private readonly List<landario.ChampionBridgeHistoryInfo> _listHistory = new List<landario.ChampionBridgeHistoryInfo>();

		/// <summary>
		/// A repeated member has no IsRequired or Specified handling: presence is given only by the
		/// number of elements.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"listHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<landario.ChampionBridgeHistoryInfo> listHistory
		{
			get { return _listHistory; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ReqRewardChampionBridge
	/// <summary>
	/// 개인 전장 보상 요청 (ReqRewardChampionBridge)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ReqRewardChampionBridge")]
	public partial class ReqRewardChampionBridge : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

	#region ResRewardChampionBridge
	/// <summary>
	/// 개인 전장 보상 답변 (ResRewardChampionBridge)
	/// </summary>
	[Serializable, ProtoContract(Name = @"ResRewardChampionBridge")]
	public partial class ResRewardChampionBridge : IExtensible
	{
		/// <summary>
		/// The remaining reward count is an optional scalar, while the money change is a reference
		/// member, so the two follow different absence rules.
		/// </summary>
		private uint? _nRewardRemainCount;
        private landario.ChangeMoneyInfo _infoChangeMoney = null;
		private IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infoChangeMoney", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
        public landario.ChangeMoneyInfo infoChangeMoney
        {
            get { return _infoChangeMoney; }
            set { _infoChangeMoney = value; }
        }

		/// <summary>
		/// Tag 2 is numbered after infoChangeMoney even though its field is declared first; only
		/// the attribute number matters on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRewardRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nRewardRemainCount
		{
			get { return _nRewardRemainCount ?? default(uint); }
			set { _nRewardRemainCount = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nRewardRemainCountSpecified
		{
			get { return _nRewardRemainCount != null; }
			set { if (value == (_nRewardRemainCount == null)) _nRewardRemainCount = value ? this.nRewardRemainCount : (uint?)null; }
		}

		private bool ShouldSerializenRewardRemainCount() { return nRewardRemainCountSpecified; }
		private void ResetnRewardRemainCount() { nRewardRemainCountSpecified = false; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion

}
