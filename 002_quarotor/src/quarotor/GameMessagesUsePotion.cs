/*
 * Defines three protobuf-net message contracts: a potion-use request, its result, and a tutorial
 * request whose fields and tag numbers match the first one exactly. Every field is kept in a
 * nullable backing field, so an unset field differs from one set to zero. The public property
 * reads an unset value as zero, and the matching Specified property reports and toggles presence.
 * Protobuf-net finds the private ShouldSerialize and Reset methods by naming convention, skipping
 * unset fields on write and clearing them on reset. Each class keeps unknown fields read from the
 * wire in its own extension object.
 */
using System;
using ProtoBuf;

namespace quarotor
{
	/// <summary>
	/// 포션 사용
	/// </summary>
	[Serializable, ProtoContract(Name=@"ReqUsePotion")]
	public class ReqUsePotion : IExtensible
	{
		/// <summary>
		/// Null means the field was never set or was not present on the wire; any assigned value,
		/// zero included, makes it present and therefore serialized.
		/// </summary>
		private uint? _nSuid;
		/// <summary>
		/// Tag 1 is what identifies this field on the wire, so changing a tag number breaks
		/// compatibility with peers still using the old one, while the Name is not written into the
		/// binary form. TwosComplement on an unsigned field gives a plain varint, so small values
		/// take one or two bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = DataFormat.TwosComplement)]
		public uint nSuid
		{
			// An absent field reads as 0, so callers that must tell absent from a real 0 have to
			// check nSuidSpecified instead.
			get { return _nSuid ?? default(uint); }
			set { _nSuid = value; }
		}

		/// <summary>
		/// XmlIgnore keeps the flag itself from being written as XML, and Browsable(false) hides it
		/// from property grids, so only the value property is exposed there.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nSuidSpecified
		{
			get { return _nSuid != null; }
			set
			{
				// Acts only when the requested state differs from the current one. Example: with
				// _nSuid null, setting true stores this.nSuid, which is 0, so the field becomes
				// present as 0; setting false on a present field drops it back to null; setting
				// true on a present field keeps its value untouched.
				if (value == (_nSuid == null))
					_nSuid = value ? this.nSuid : (uint?)null;
			}
		}
		/// <summary>
		/// Protobuf-net finds this through its ShouldSerialize naming pattern, so an unset field is
		/// left out of the output instead of being written as 0.
		/// </summary>
		private bool ShouldSerializenSuid() { return nSuidSpecified; }
		/// <summary>
		/// Protobuf-net finds this through its Reset naming pattern; it clears presence rather than
		/// storing 0, so afterwards the field is omitted again.
		/// </summary>
		private void ResetnSuid() { nSuidSpecified = false; }

		/// <summary>
		/// Same presence pattern under tag 2; every field below repeats it with its own tag and
		/// type.
		/// </summary>
		private uint? _nItemId;
		[ProtoMember(2, IsRequired = false, Name=@"nItemId", DataFormat = DataFormat.TwosComplement)]
		public uint nItemId
		{
			get { return _nItemId ?? default(uint); }
			set { _nItemId = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nItemIdSpecified
		{
			get { return _nItemId != null; }
			set
			{
				if (value == (_nItemId == null))
					_nItemId = value ? this.nItemId : (uint?)null;
			}
		}
		private bool ShouldSerializenItemId() { return nItemIdSpecified; }
		private void ResetnItemId() { nItemIdSpecified = false; }

		private uint? _nCount;
		[ProtoMember(3, IsRequired = false, Name=@"nCount", DataFormat = DataFormat.TwosComplement)]
		public uint nCount
		{
			get { return _nCount ?? default(uint); }
			set { _nCount = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nCountSpecified
		{
			get { return _nCount != null; }
			set
			{
				if (value == (_nCount == null))
					_nCount = value ? this.nCount : (uint?)null;
			}
		}
		private bool ShouldSerializenCount() { return nCountSpecified; }
		private void ResetnCount() { nCountSpecified = false; }

		private uint? _nSubData;
		[ProtoMember(4, IsRequired = false, Name=@"nSubData", DataFormat = DataFormat.TwosComplement)]
		public uint nSubData
		{
			get { return _nSubData ?? default(uint); }
			set { _nSubData = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nSubDataSpecified
		{
			get { return _nSubData != null; }
			set
			{
				if (value == (_nSubData == null))
					_nSubData = value ? this.nSubData : (uint?)null;
			}
		}
		private bool ShouldSerializenSubData() { return nSubDataSpecified; }
		private void ResetnSubData() { nSubDataSpecified = false; }
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so they can be
		/// written back out instead of being lost; stays null until protobuf-net asks for it.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Explicit IExtensible implementation: when protobuf-net needs somewhere to keep an
		/// unknown tag it calls this with createIfMissing true, and Extensible.GetExtensionObject
		/// creates the object and stores it through the ref field.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 포션사용 결과
	/// </summary>
	[Serializable, ProtoContract(Name=@"ResUsePotion")]
	public class ResUsePotion : IExtensible
	{
		/// <summary>
		/// Tags 1 and 2 match ReqUsePotion in name and type; tags 3 to 9 have their own meaning
		/// here, unrelated to the request's tags 3 and 4.
		/// </summary>
		private uint? _nSuid;
		[ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = DataFormat.TwosComplement)]
		public uint nSuid
		{
			get { return _nSuid ?? default(uint); }
			set { _nSuid = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nSuidSpecified
		{
			get { return _nSuid != null; }
			set
			{
				if (value == (_nSuid == null))
					_nSuid = value ? this.nSuid : (uint?)null;
			}
		}
		private bool ShouldSerializenSuid() { return nSuidSpecified; }
		private void ResetnSuid() { nSuidSpecified = false; }

		private uint? _nItemId;
		[ProtoMember(2, IsRequired = false, Name=@"nItemId", DataFormat = DataFormat.TwosComplement)]
		public uint nItemId
		{
			get { return _nItemId ?? default(uint); }
			set { _nItemId = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nItemIdSpecified
		{
			get { return _nItemId != null; }
			set
			{
				if (value == (_nItemId == null))
					_nItemId = value ? this.nItemId : (uint?)null;
			}
		}
		private bool ShouldSerializenItemId() { return nItemIdSpecified; }
		private void ResetnItemId() { nItemIdSpecified = false; }

		/// <summary>
		/// Unlike the neighbouring fields this one is signed; with TwosComplement a negative value
		/// is written as a ten-byte varint, while zero and small positive values stay short.
		/// </summary>
		private int? _nUseCount;
		[ProtoMember(3, IsRequired = false, Name=@"nUseCount", DataFormat = DataFormat.TwosComplement)]
		public int nUseCount
		{
			get { return _nUseCount ?? default(int); }
			set { _nUseCount = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nUseCountSpecified
		{
			get { return _nUseCount != null; }
			set
			{
				if (value == (_nUseCount == null))
					_nUseCount = value ? this.nUseCount : (int?)null;
			}
		}
		private bool ShouldSerializenUseCount() { return nUseCountSpecified; }
		private void ResetnUseCount() { nUseCountSpecified = false; }

		/// <summary>
		/// Unsigned, so a decoded value is never negative.
		/// </summary>
		private uint? _nCurrentHp;
		[ProtoMember(4, IsRequired = false, Name=@"nCurrentHp", DataFormat = DataFormat.TwosComplement)]
		public uint nCurrentHp
		{
			get { return _nCurrentHp ?? default(uint); }
			set { _nCurrentHp = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nCurrentHpSpecified
		{
			get { return _nCurrentHp != null; }
			set
			{
				if (value == (_nCurrentHp == null))
					_nCurrentHp = value ? this.nCurrentHp : (uint?)null;
			}
		}
		private bool ShouldSerializenCurrentHp() { return nCurrentHpSpecified; }
		private void ResetnCurrentHp() { nCurrentHpSpecified = false; }

		private uint? _nCurrentMp;
		[ProtoMember(5, IsRequired = false, Name=@"nCurrentMp", DataFormat = DataFormat.TwosComplement)]
		public uint nCurrentMp
		{
			get { return _nCurrentMp ?? default(uint); }
			set { _nCurrentMp = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nCurrentMpSpecified
		{
			get { return _nCurrentMp != null; }
			set
			{
				if (value == (_nCurrentMp == null))
					_nCurrentMp = value ? this.nCurrentMp : (uint?)null;
			}
		}
		private bool ShouldSerializenCurrentMp() { return nCurrentMpSpecified; }
		private void ResetnCurrentMp() { nCurrentMpSpecified = false; }

		/// <summary>
		/// Signed like nUseCount, so it can carry a negative value, at the same ten-byte wire cost
		/// for negatives.
		/// </summary>
		private int? _nCurrentWeight;
		[ProtoMember(6, IsRequired = false, Name=@"nCurrentWeight", DataFormat = DataFormat.TwosComplement)]
		public int nCurrentWeight
		{
			get { return _nCurrentWeight ?? default(int); }
			set { _nCurrentWeight = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nCurrentWeightSpecified
		{
			get { return _nCurrentWeight != null; }
			set
			{
				if (value == (_nCurrentWeight == null))
					_nCurrentWeight = value ? this.nCurrentWeight : (int?)null;
			}
		}
		private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
		private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

		/// <summary>
		/// Tags 7 to 9 follow the same pattern; each is left off the wire unless it was assigned or
		/// its Specified flag was set to true.
		/// </summary>
		private uint? _nDungeonHpPotion;
		[ProtoMember(7, IsRequired = false, Name=@"nDungeonHpPotion", DataFormat = DataFormat.TwosComplement)]
		public uint nDungeonHpPotion
		{
			get { return _nDungeonHpPotion ?? default(uint); }
			set { _nDungeonHpPotion = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nDungeonHpPotionSpecified
		{
			get { return _nDungeonHpPotion != null; }
			set
			{
				if (value == (_nDungeonHpPotion == null))
					_nDungeonHpPotion = value ? this.nDungeonHpPotion : (uint?)null;
			}
		}
		private bool ShouldSerializenDungeonHpPotion() { return nDungeonHpPotionSpecified; }
		private void ResetnDungeonHpPotion() { nDungeonHpPotionSpecified = false; }

		private uint? _nDungeonSpeedPotion;
		[ProtoMember(8, IsRequired = false, Name=@"nDungeonSpeedPotion", DataFormat = DataFormat.TwosComplement)]
		public uint nDungeonSpeedPotion
		{
			get { return _nDungeonSpeedPotion ?? default(uint); }
			set { _nDungeonSpeedPotion = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nDungeonSpeedPotionSpecified
		{
			get { return _nDungeonSpeedPotion != null; }
			set
			{
				if (value == (_nDungeonSpeedPotion == null))
					_nDungeonSpeedPotion = value ? this.nDungeonSpeedPotion : (uint?)null;
			}
		}
		private bool ShouldSerializenDungeonSpeedPotion() { return nDungeonSpeedPotionSpecified; }
		private void ResetnDungeonSpeedPotion() { nDungeonSpeedPotionSpecified = false; }

		private uint? _nDungeonTransformPotion;
		[ProtoMember(9, IsRequired = false, Name=@"nDungeonTransformPotion", DataFormat = DataFormat.TwosComplement)]
		public uint nDungeonTransformPotion
		{
			get { return _nDungeonTransformPotion ?? default(uint); }
			set { _nDungeonTransformPotion = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nDungeonTransformPotionSpecified
		{
			get { return _nDungeonTransformPotion != null; }
			set
			{
				if (value == (_nDungeonTransformPotion == null))
					_nDungeonTransformPotion = value ? this.nDungeonTransformPotion : (uint?)null;
			}
		}
		private bool ShouldSerializenDungeonTransformPotion() { return nDungeonTransformPotionSpecified; }
		private void ResetnDungeonTransformPotion() { nDungeonTransformPotionSpecified = false; }
		/// <summary>
		/// Same role as in ReqUsePotion: keeps unknown tags so that a round trip through this class
		/// does not drop them.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 튜토리얼 전용 포션 사용 요청
	/// </summary>
	[Serializable, ProtoContract(Name=@"ReqTutorialUsePotion")]
	public class ReqTutorialUsePotion : IExtensible
	{
		/// <summary>
		/// Fields, tags and types match ReqUsePotion one for one, so for the same values the two
		/// requests encode to identical bytes; which of the two a payload holds has to be known
		/// from outside the payload itself.
		/// </summary>
		private uint? _nSuid;
		[ProtoMember(1, IsRequired = false, Name=@"nSuid", DataFormat = DataFormat.TwosComplement)]
		public uint nSuid
		{
			get { return _nSuid ?? default(uint); }
			set { _nSuid = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nSuidSpecified
		{
			get { return _nSuid != null; }
			set
			{
				if (value == (_nSuid == null))
					_nSuid = value ? this.nSuid : (uint?)null;
			}
		}
		private bool ShouldSerializenSuid() { return nSuidSpecified; }
		private void ResetnSuid() { nSuidSpecified = false; }

		private uint? _nItemId;
		[ProtoMember(2, IsRequired = false, Name=@"nItemId", DataFormat = DataFormat.TwosComplement)]
		public uint nItemId
		{
			get { return _nItemId ?? default(uint); }
			set { _nItemId = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nItemIdSpecified
		{
			get { return _nItemId != null; }
			set
			{
				if (value == (_nItemId == null))
					_nItemId = value ? this.nItemId : (uint?)null;
			}
		}
		private bool ShouldSerializenItemId() { return nItemIdSpecified; }
		private void ResetnItemId() { nItemIdSpecified = false; }

		private uint? _nCount;
		[ProtoMember(3, IsRequired = false, Name=@"nCount", DataFormat = DataFormat.TwosComplement)]
		public uint nCount
		{
			get { return _nCount ?? default(uint); }
			set { _nCount = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nCountSpecified
		{
			get { return _nCount != null; }
			set
			{
				if (value == (_nCount == null))
					_nCount = value ? this.nCount : (uint?)null;
			}
		}
		private bool ShouldSerializenCount() { return nCountSpecified; }
		private void ResetnCount() { nCountSpecified = false; }

		private uint? _nSubData;
		[ProtoMember(4, IsRequired = false, Name=@"nSubData", DataFormat = DataFormat.TwosComplement)]
		public uint nSubData
		{
			get { return _nSubData ?? default(uint); }
			set { _nSubData = value; }
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool nSubDataSpecified
		{
			get { return _nSubData != null; }
			set
			{
				if (value == (_nSubData == null))
					_nSubData = value ? this.nSubData : (uint?)null;
			}
		}
		private bool ShouldSerializenSubData() { return nSubDataSpecified; }
		private void ResetnSubData() { nSubDataSpecified = false; }
		private IExtension extensionObject;

		/// <summary>
		/// Same extension hook as in the other two classes, backed by this instance's own
		/// extensionObject field.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
