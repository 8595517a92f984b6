/*
 * Defines protobuf-net message contracts for one game-session protocol: score and message notices,
 * abyss matchmaking requests and replies, match and loading notices, start timing and character
 * deaths. Each optional scalar uses the same pattern: a nullable backing field, a public property
 * that reads 0 or false while unset, a Specified flag, and ShouldSerialize/Reset helpers, so an
 * unset field stays off the wire. Repeated fields are read-only lists that the serializer fills in
 * place. Every class keeps an extension object where protobuf-net stores unknown fields, so they
 * survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;

namespace quarotor
{
	/// <summary>
	/// The contract Name and each ProtoMember number make up the wire schema that peers share;
	/// renumbering a member or reusing a number breaks decoding on the other side, while renaming
	/// the C# property does not.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiChangeScoreBlizzardField")]
	public class NotiChangeScoreBlizzardField : IExtensible
	{
        /// <summary>
        /// Null means the field was never set or was not present in the decoded bytes; this is how
        /// "absent" differs from an explicit 0.
        /// </summary>
        private uint? _TeamAScore;
		/// <summary>
		/// TwosComplement on a uint writes a plain varint, so small scores are short: 5 takes one
		/// byte and 300 takes two (0xAC 0x02).
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "TeamAScore", DataFormat = DataFormat.TwosComplement)]
		public uint TeamAScore
		{
			// Reading an unset field gives 0, so callers that must tell "absent" from "zero" have
			// to check TeamAScoreSpecified instead.
			get { return this._TeamAScore ?? 0; }
			set { this._TeamAScore = value; }
		}
		/// <summary>
		/// Hidden from property grids and from XmlSerializer, so only the protobuf path and code
		/// that asks for it directly see the flag.
		/// </summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool TeamAScoreSpecified
		{
			get { return this._TeamAScore != null; }
			set
			{
				// The body runs only when the requested state differs from the current one.
				// Setting true on a null field stores 0, and setting false clears it. Setting true
				// on a field that is already set leaves its value alone, so TeamAScore = 7
				// followed by Specified = true keeps 7.
				if (value == (this._TeamAScore == null))
				{
					// When value is true the field is null here, so the getter returns 0 and the
					// field becomes an explicit 0 that will be written.
					this._TeamAScore = (value ? new uint?(this.TeamAScore) : default(uint?));
				}
			}
		}
		/// <summary>
		/// Named to match the ShouldSerialize pattern protobuf-net looks for, so the field is
		/// written only while it holds a value, including an explicit 0.
		/// </summary>
		private bool ShouldSerializeTeamAScore() { return TeamAScoreSpecified; }
		/// <summary>
		/// Follows the Reset naming pattern of System.ComponentModel; it clears the field back to
		/// absent through the Specified setter.
		/// </summary>
		private void ResetTeamAScore() { TeamAScoreSpecified = false; }

		
        private uint? _TeamBScore;
		[ProtoMember(2, IsRequired = false, Name = "TeamBScore", DataFormat = DataFormat.TwosComplement)]
		public uint TeamBScore
		{
			get { return this._TeamBScore ?? 0; }
			set { this._TeamBScore = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool TeamBScoreSpecified
		{
			get { return this._TeamBScore != null; }
			set
			{
				if (value == (this._TeamBScore == null))
				{
					this._TeamBScore = (value ? new uint?(this.TeamBScore) : default(uint?));
				}
			}
		}
		private bool ShouldSerializeTeamBScore() { return TeamBScoreSpecified; }
		private void ResetTeamBScore() { TeamBScoreSpecified = false; }

		
        private uint? _DieCharSuid;
		[ProtoMember(3, IsRequired = false, Name = "DieCharSuid", DataFormat = DataFormat.TwosComplement)]
		public uint DieCharSuid
		{
			get { return this._DieCharSuid ?? 0; }
			set { this._DieCharSuid = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool DieCharSuidSpecified
		{
			get { return this._DieCharSuid != null; }
			set
			{
				if (value == (this._DieCharSuid == null))
				{
					this._DieCharSuid = (value ? new uint?(this.DieCharSuid) : default(uint?));
				}
			}
		}
		private bool ShouldSerializeDieCharSuid() { return DieCharSuidSpecified; }
		private void ResetDieCharSuid() { DieCharSuidSpecified = false; }

		
        private uint? _LastAtkCharSuid;
		[ProtoMember(4, IsRequired = false, Name = "LastAtkCharSuid", DataFormat = DataFormat.TwosComplement)]
		public uint LastAtkCharSuid
		{
			get { return this._LastAtkCharSuid ?? 0; }
			set { this._LastAtkCharSuid = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool LastAtkCharSuidSpecified
		{
			get { return this._LastAtkCharSuid != null; }
			set
			{
				if (value == (this._LastAtkCharSuid == null))
				{
					this._LastAtkCharSuid = (value ? new uint?(this.LastAtkCharSuid) : default(uint?));
				}
			}
		}
		private bool ShouldSerializeLastAtkCharSuid() { return LastAtkCharSuidSpecified; }
		private void ResetLastAtkCharSuid() { LastAtkCharSuidSpecified = false; }

		
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; it stays
        /// null for messages that never carried unknown fields.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries three optional uint fields with the same absent-versus-zero rules as above; the
	/// meaning of MessageType values is not defined here and has to agree with the receiving side.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiMessageBlizzardField")]
	public class NotiMessageBlizzardField : IExtensible
	{
        /// <summary>
        /// Unset reads as 0, so a sender that needs 0 as a real type must assign it so that the
        /// field is marked specified.
        /// </summary>
        private uint? _MessageType;
		[ProtoMember(1, IsRequired = false, Name = "MessageType", DataFormat = DataFormat.TwosComplement)]
		public uint MessageType
		{
			get { return this._MessageType ?? 0; }
			set { this._MessageType = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool MessageTypeSpecified
		{
			get { return this._MessageType != null; }
			set
			{
				if (value == (this._MessageType == null))
				{
					this._MessageType = (value ? new uint?(this.MessageType) : default(uint?));
				}
			}
		}
		private bool ShouldSerializeMessageType() { return MessageTypeSpecified; }
		private void ResetMessageType() { MessageTypeSpecified = false; }

		
        private uint? _TargetTeamId;
		[ProtoMember(2, IsRequired = false, Name = "TargetTeamId", DataFormat = DataFormat.TwosComplement)]
		public uint TargetTeamId
		{
			get { return this._TargetTeamId ?? 0; }
			set { this._TargetTeamId = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool TargetTeamIdSpecified
		{
			get { return this._TargetTeamId != null; }
			set
			{
				if (value == (this._TargetTeamId == null))
				{
					this._TargetTeamId = (value ? new uint?(this.TargetTeamId) : default(uint?));
				}
			}
		}
		private bool ShouldSerializeTargetTeamId() { return TargetTeamIdSpecified; }
		private void ResetTargetTeamId() { TargetTeamIdSpecified = false; }

		
        private uint? _MessageValue;
		[ProtoMember(3, IsRequired = false, Name = "MessageValue", DataFormat = DataFormat.TwosComplement)]
		public uint MessageValue
		{
			get { return this._MessageValue ?? 0; }
			set { this._MessageValue = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool MessageValueSpecified
		{
			get { return this._MessageValue != null; }
			set
			{
				if (value == (this._MessageValue == null))
				{
					this._MessageValue = (value ? new uint?(this.MessageValue) : default(uint?));
				}
			}
		}
		private bool ShouldSerializeMessageValue() { return MessageValueSpecified; }
		private void ResetMessageValue() { MessageValueSpecified = false; }

		
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The only field is a nullable bool, so the request can say true, false, or leave the choice
	/// unstated.
	/// </summary>
	[Serializable, ProtoContract(Name = "ReqMatchAbyss")]
	public class ReqMatchAbyss : IExtensible
	{
        /// <summary>
        /// DataFormat.Default encodes a bool as a varint 0 or 1, but only when the field has been
        /// set.
        /// </summary>
        private bool? _isUseCost;
		[ProtoMember(1, IsRequired = false, Name = "isUseCost", DataFormat = DataFormat.Default)]
		public bool isUseCost
		{
			// default(bool) is false, so an absent isUseCost reads the same as an explicit false
			// unless isUseCostSpecified is checked.
			get { return this._isUseCost ?? default(bool); }
			set { this._isUseCost = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool isUseCostSpecified
		{
			get { return this._isUseCost != null; }
			set
			{
				if (value == (this._isUseCost == null))
				{
					this._isUseCost = (value ? new bool?(this.isUseCost) : default(bool?));
				}
			}
		}
		private bool ShouldSerializeisUseCost() { return isUseCostSpecified; }
		private void ResetisUseCost() { isUseCostSpecified = false; }

		
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds no fields of its own, so it serializes to an empty body unless unknown fields were
	/// captured while decoding.
	/// </summary>
	[Serializable, ProtoContract(Name = "ResMatchAbyss")]
	public class ResMatchAbyss : IExtensible
	{
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The count field and the list are independent, and nothing here keeps nCurrentMatchingUserCnt
	/// equal to the list length.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiMatchAbyssUserCnt")]
	public class NotiMatchAbyssUserCnt : IExtensible
	{
        private uint? _nCurrentMatchingUserCnt;
		[ProtoMember(1, IsRequired = false, Name = "nCurrentMatchingUserCnt", DataFormat = DataFormat.TwosComplement)]
		public uint nCurrentMatchingUserCnt
		{
			get { return this._nCurrentMatchingUserCnt ?? 0; }
			set { this._nCurrentMatchingUserCnt = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool nCurrentMatchingUserCntSpecified
		{
			get { return this._nCurrentMatchingUserCnt != null; }
			set
			{
				if (value == (this._nCurrentMatchingUserCnt == null))
				{
					this._nCurrentMatchingUserCnt = (value ? new uint?(this.nCurrentMatchingUserCnt) : default(uint?));
				}
			}
		}
		private bool ShouldSerializenCurrentMatchingUserCnt() { return nCurrentMatchingUserCntSpecified; }
		private void ResetnCurrentMatchingUserCnt() { nCurrentMatchingUserCntSpecified = false; }

		
        /// <summary>
        /// The list is readonly and exposed without a setter, so protobuf-net adds decoded entries
        /// to this instance and callers fill it through Add. Deserializing into an existing object
        /// appends to its entries. An empty list writes nothing.
        /// </summary>
        private readonly List<string> _listMatchingUserNickName = new List<string>();
		[ProtoMember(2, Name = "listMatchingUserNickName", DataFormat = DataFormat.Default)]
		public List<string> listMatchingUserNickName
		{
			get { return this._listMatchingUserNickName; }
		}

		
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like the other empty contracts, its type alone identifies the message; it serializes to an
	/// empty body unless extension data is present.
	/// </summary>
	[Serializable, ProtoContract(Name = "ReqMatchCancelAbyss")]
	public class ReqMatchCancelAbyss : IExtensible
	{
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = "ResMatchCancelAbyss")]
	public class ResMatchCancelAbyss : IExtensible
	{
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Combines one optional scalar, two repeated lists of landario element types and a second
	/// optional scalar; the two lists stay empty, not null, when the message carries no entries.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiMatchAbyssComplete")]
	public class NotiMatchAbyssComplete : IExtensible
	{
        private uint? _nMySuid;
		[ProtoMember(1, IsRequired = false, Name = "nMySuid", DataFormat = DataFormat.TwosComplement)]
		public uint nMySuid
		{
			get { return this._nMySuid ?? 0; }
			set { this._nMySuid = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool nMySuidSpecified
		{
			get { return this._nMySuid != null; }
			set
			{
				if (value == (this._nMySuid == null))
				{
					this._nMySuid = (value ? new uint?(this.nMySuid) : default(uint?));
				}
			}
		}
		private bool ShouldSerializenMySuid() { return nMySuidSpecified; }
		private void ResetnMySuid() { nMySuidSpecified = false; }

		
        /// <summary>
        /// Each element is written as its own field 2 entry, and decoding appends elements in the
        /// order they appear on the wire.
        /// </summary>
        private readonly List<landario.RoomCharInfo> _listCharInfo = new List<landario.RoomCharInfo>();
		[ProtoMember(2, Name = "listCharInfo", DataFormat = DataFormat.Default)]
		public List<landario.RoomCharInfo> listCharInfo
		{
			get { return this._listCharInfo; }
		}

		
        private readonly List<landario.NetMonsterInfo> _listMonster = new List<landario.NetMonsterInfo>();
		[ProtoMember(3, Name = "listMonster", DataFormat = DataFormat.Default)]
		public List<landario.NetMonsterInfo> listMonster
		{
			get { return this._listMonster; }
		}

		
        /// <summary>
        /// Field number 4 follows the two lists; unset reads as 0 like the other uint members.
        /// </summary>
        private uint? _nStageId;
		[ProtoMember(4, IsRequired = false, Name = "nStageId", DataFormat = DataFormat.TwosComplement)]
		public uint nStageId
		{
			get { return this._nStageId ?? 0; }
			set { this._nStageId = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool nStageIdSpecified
		{
			get { return this._nStageId != null; }
			set
			{
				if (value == (this._nStageId == null))
				{
					this._nStageId = (value ? new uint?(this.nStageId) : default(uint?));
				}
			}
		}
		private bool ShouldSerializenStageId() { return nStageIdSpecified; }
		private void ResetnStageId() { nStageIdSpecified = false; }

		
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no data, so a receiver can rely only on the message type arriving.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiLoadingCompleteAllUser")]
	public class NotiLoadingCompleteAllUser : IExtensible
	{
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only nCount is carried; an absent value reads as 0, which cannot be told apart from a sent 0
	/// without nCountSpecified.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiStartAbyssCount")]
	public class NotiStartAbyssCount : IExtensible
	{
        private uint? _nCount;
		[ProtoMember(1, IsRequired = false, Name = "nCount", DataFormat = DataFormat.TwosComplement)]
		public uint nCount
		{
			get { return this._nCount ?? 0; }
			set { this._nCount = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool nCountSpecified
		{
			get { return this._nCount != null; }
			set
			{
				if (value == (this._nCount == null))
				{
					this._nCount = (value ? new uint?(this.nCount) : default(uint?));
				}
			}
		}
		private bool ShouldSerializenCount() { return nCountSpecified; }
		private void ResetnCount() { nCountSpecified = false; }

		
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Both values are uint millisecond fields and are written only when set, so a receiver that
	/// reads 0 may be looking at an unsent field.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiStartAbyss")]
	public class NotiStartAbyss : IExtensible
	{
        /// <summary>
        /// Stored as uint, so the range ends at 4,294,967,295 ms, about 49.7 days; wider values do
        /// not fit this field.
        /// </summary>
        private uint? _nCurrentServerTimeMSec;
		[ProtoMember(1, IsRequired = false, Name = "nCurrentServerTimeMSec", DataFormat = DataFormat.TwosComplement)]
		public uint nCurrentServerTimeMSec
		{
			get { return this._nCurrentServerTimeMSec ?? 0; }
			set { this._nCurrentServerTimeMSec = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool nCurrentServerTimeMSecSpecified
		{
			get { return this._nCurrentServerTimeMSec != null; }
			set
			{
				if (value == (this._nCurrentServerTimeMSec == null))
				{
					this._nCurrentServerTimeMSec = (value ? new uint?(this.nCurrentServerTimeMSec) : default(uint?));
				}
			}
		}
		private bool ShouldSerializenCurrentServerTimeMSec() { return nCurrentServerTimeMSecSpecified; }
		private void ResetnCurrentServerTimeMSec() { nCurrentServerTimeMSecSpecified = false; }

		
        private uint? _nEndNormalTimeMSec;
		[ProtoMember(2, IsRequired = false, Name = "nEndNormalTimeMSec", DataFormat = DataFormat.TwosComplement)]
		public uint nEndNormalTimeMSec
		{
			get { return this._nEndNormalTimeMSec ?? 0; }
			set { this._nEndNormalTimeMSec = value; }
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool nEndNormalTimeMSecSpecified
		{
			get { return this._nEndNormalTimeMSec != null; }
			set
			{
				if (value == (this._nEndNormalTimeMSec == null))
				{
					this._nEndNormalTimeMSec = (value ? new uint?(this.nEndNormalTimeMSec) : default(uint?));
				}
			}
		}
		private bool ShouldSerializenEndNormalTimeMSec() { return nEndNormalTimeMSecSpecified; }
		private void ResetnEndNormalTimeMSec() { nEndNormalTimeMSecSpecified = false; }

		
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds only a repeated list of ids; an empty list serializes to an empty body.
	/// </summary>
	[Serializable, ProtoContract(Name = "NotiDieCharacter")]
	public class NotiDieCharacter : IExtensible
	{
        /// <summary>
        /// TwosComplement here writes each id as its own varint under tag 1, not as a packed block,
        /// and decoding appends every id it reads, keeping any duplicates.
        /// </summary>
        private readonly List<uint> _listSuid = new List<uint>();
		[ProtoMember(1, Name = "listSuid", DataFormat = DataFormat.TwosComplement)]
		public List<uint> listSuid
		{
			get { return this._listSuid; }
		}

		
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
