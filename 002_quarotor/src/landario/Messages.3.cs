/*
 * Defines three protobuf-net message contracts: a rune item, a rune slot layout and a single
 * reward, each serialised by field number through ProtoMember attributes. Scalar fields share one
 * pattern: a nullable backing field records whether a value was ever set, the public getter hides
 * that with a default, and the paired Specified property with ShouldSerialize and Reset methods
 * lets serializers skip fields that were never assigned. Repeated fields are exposed as read-only
 * list properties that are filled in place. Each class keeps an extension object, so fields it
 * does not declare can survive a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace landario {
	/// <summary>
	/// Rune item record with six optional fields, numbered 1 to 6 on the wire; renumbering any
	/// field breaks compatibility with data written under the old numbers.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RuneItemInfo")]
	public class RuneItemInfo : IExtensible
	{
		public RuneItemInfo() {}
		
		/// <summary>
		/// Null means the field was never set or decoded, which is different from holding zero:
		/// assigning nIuid = 0 makes nIuidSpecified true, so the zero is written.
		/// </summary>
		private ulong? _nIuid;
		[ProtoMember(1, IsRequired = false, Name=@"nIuid", DataFormat = DataFormat.TwosComplement)]
		public ulong nIuid
		{
			get { return _nIuid ?? default(ulong); }
			set { _nIuid = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool nIuidSpecified
		{
			get { return _nIuid != null; }
			// Changes the field only when the request differs from the current state. Setting true
			// while null stores the getter's default (0 here), so the field becomes present with
			// value 0. Setting false while a value is held stores null and drops it. Setting true
			// on a present field, or false on an absent one, does nothing, so an existing value is
			// never overwritten.
			set { if (value == (_nIuid == null)) _nIuid = value ? nIuid : (ulong?)null; }
		}
		/// <summary>
		/// Found by name by protobuf-net, XmlSerializer and the component model: ShouldSerialize
		/// leaves an unset field out of the output, and Reset clears it back to unset.
		/// </summary>
		private bool ShouldSerializenIuid() { return nIuidSpecified; }
		private void ResetnIuid() { nIuidSpecified = false; }
		
		private uint? _nItemId;
		/// <summary>
		/// TwosComplement encodes the uint as a plain varint, so small ids take fewer bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"nItemId", DataFormat = DataFormat.TwosComplement)]
		public uint nItemId
		{
			get { return _nItemId ?? default(uint); }
			set { _nItemId = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool nItemIdSpecified
		{
			get { return _nItemId != null; }
			set { if (value == (_nItemId == null)) _nItemId = value ? nItemId : (uint?)null; }
		}
		private bool ShouldSerializenItemId() { return nItemIdSpecified; }
		private void ResetnItemId() { nItemIdSpecified = false; }
		
		private uint? _uiSlot;
		[ProtoMember(3, IsRequired = false, Name=@"uiSlot", DataFormat = DataFormat.TwosComplement)]
		public uint uiSlot
		{
			get { return _uiSlot ?? default(uint); }
			set { _uiSlot = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool uiSlotSpecified
		{
			get { return _uiSlot != null; }
			set { if (value == (_uiSlot == null)) _uiSlot = value ? uiSlot : (uint?)null; }
		}
		private bool ShouldSerializeuiSlot() { return uiSlotSpecified; }
		private void ResetuiSlot() { uiSlotSpecified = false; }
		
		/// <summary>
		/// Unlike the numeric fields, an unset slot type reads as RuneSlotType.RuneSlotType_None
		/// rather than default(RuneSlotType). When eSlotTypeSpecified is set to true on an empty
		/// field, that None value is what gets stored and later serialised.
		/// </summary>
		private RuneSlotType? _eSlotType;
		[ProtoMember(4, IsRequired = false, Name=@"eSlotType", DataFormat = DataFormat.TwosComplement)]
		public RuneSlotType eSlotType
		{
			get { return _eSlotType ?? RuneSlotType.RuneSlotType_None; }
			set { _eSlotType = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool eSlotTypeSpecified
		{
			get { return _eSlotType != null; }
			set { if (value == (_eSlotType == null)) _eSlotType = value ? eSlotType : (RuneSlotType?)null; }
		}
		private bool ShouldSerializeeSlotType() { return eSlotTypeSpecified; }
		private void ReseteSlotType() { eSlotTypeSpecified = false; }
		
		private uint? _nOptionId;
		[ProtoMember(5, IsRequired = false, Name=@"nOptionId", DataFormat = DataFormat.TwosComplement)]
		public uint nOptionId
		{
			get { return _nOptionId ?? default(uint); }
			set { _nOptionId = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool nOptionIdSpecified
		{
			get { return _nOptionId != null; }
			set { if (value == (_nOptionId == null)) _nOptionId = value ? nOptionId : (uint?)null; }
		}
		private bool ShouldSerializenOptionId() { return nOptionIdSpecified; }
		private void ResetnOptionId() { nOptionIdSpecified = false; }
		
		private bool? _isLock;
		/// <summary>
		/// Booleans use DataFormat.Default. An unset lock reads as false but is not written, while
		/// an explicit false is written.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"isLock", DataFormat = DataFormat.Default)]
		public bool isLock
		{
			get { return _isLock ?? default(bool); }
			set { _isLock = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool isLockSpecified
		{
			get { return _isLock != null; }
			set { if (value == (_isLock == null)) _isLock = value ? isLock : (bool?)null; }
		}
		private bool ShouldSerializeisLock() { return isLockSpecified; }
		private void ResetisLock() { isLockSpecified = false; }
		
		/// <summary>
		/// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true. It
		/// holds fields read from the wire that this class does not declare, so they can be written
		/// back out.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Slot layout record: a slot type and normal slot level, plus four separate premium-slot open
	/// flags on fields 3 to 6. All are optional and follow the same Specified pattern.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RuneSlotInfo")]
	public class RuneSlotInfo : IExtensible
	{
		public RuneSlotInfo() {}
		
		private uint? _nSlotType;
		[ProtoMember(1, IsRequired = false, Name=@"nSlotType", DataFormat = DataFormat.TwosComplement)]
		public uint nSlotType
		{
			get { return _nSlotType ?? default(uint); }
			set { _nSlotType = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool nSlotTypeSpecified
		{
			get { return _nSlotType != null; }
			set { if (value == (_nSlotType == null)) _nSlotType = value ? nSlotType : (uint?)null; }
		}
		private bool ShouldSerializenSlotType() { return nSlotTypeSpecified; }
		private void ResetnSlotType() { nSlotTypeSpecified = false; }
		
		private uint? _nNormalSlotLv;
		[ProtoMember(2, IsRequired = false, Name=@"nNormalSlotLv", DataFormat = DataFormat.TwosComplement)]
		public uint nNormalSlotLv
		{
			get { return _nNormalSlotLv ?? default(uint); }
			set { _nNormalSlotLv = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool nNormalSlotLvSpecified
		{
			get { return _nNormalSlotLv != null; }
			set { if (value == (_nNormalSlotLv == null)) _nNormalSlotLv = value ? nNormalSlotLv : (uint?)null; }
		}
		private bool ShouldSerializenNormalSlotLv() { return nNormalSlotLvSpecified; }
		private void ResetnNormalSlotLv() { nNormalSlotLvSpecified = false; }
		
		/// <summary>
		/// Each premium slot has its own optional bool, so "closed" (explicit false) and "not
		/// reported" (unset) stay distinguishable through nothing but the Specified properties.
		/// </summary>
		private bool? _isOpenPremiumSlot1;
		[ProtoMember(3, IsRequired = false, Name=@"isOpenPremiumSlot1", DataFormat = DataFormat.Default)]
		public bool isOpenPremiumSlot1
		{
			get { return _isOpenPremiumSlot1 ?? default(bool); }
			set { _isOpenPremiumSlot1 = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool isOpenPremiumSlot1Specified
		{
			get { return _isOpenPremiumSlot1 != null; }
			set { if (value == (_isOpenPremiumSlot1 == null)) _isOpenPremiumSlot1 = value ? isOpenPremiumSlot1 : (bool?)null; }
		}
		private bool ShouldSerializeisOpenPremiumSlot1() { return isOpenPremiumSlot1Specified; }
		private void ResetisOpenPremiumSlot1() { isOpenPremiumSlot1Specified = false; }
		
		private bool? _isOpenPremiumSlot2;
		[ProtoMember(4, IsRequired = false, Name=@"isOpenPremiumSlot2", DataFormat = DataFormat.Default)]
		public bool isOpenPremiumSlot2
		{
			get { return _isOpenPremiumSlot2 ?? default(bool); }
			set { _isOpenPremiumSlot2 = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool isOpenPremiumSlot2Specified
		{
			get { return _isOpenPremiumSlot2 != null; }
			set { if (value == (_isOpenPremiumSlot2 == null)) _isOpenPremiumSlot2 = value ? isOpenPremiumSlot2 : (bool?)null; }
		}
		private bool ShouldSerializeisOpenPremiumSlot2() { return isOpenPremiumSlot2Specified; }
		private void ResetisOpenPremiumSlot2() { isOpenPremiumSlot2Specified = false; }
		
		private bool? _isOpenPremiumSlot3;
		[ProtoMember(5, IsRequired = false, Name=@"isOpenPremiumSlot3", DataFormat = DataFormat.Default)]
		public bool isOpenPremiumSlot3
		{
			get { return _isOpenPremiumSlot3 ?? default(bool); }
			set { _isOpenPremiumSlot3 = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool isOpenPremiumSlot3Specified
		{
			get { return _isOpenPremiumSlot3 != null; }
			set { if (value == (_isOpenPremiumSlot3 == null)) _isOpenPremiumSlot3 = value ? isOpenPremiumSlot3 : (bool?)null; }
		}
		private bool ShouldSerializeisOpenPremiumSlot3() { return isOpenPremiumSlot3Specified; }
		private void ResetisOpenPremiumSlot3() { isOpenPremiumSlot3Specified = false; }
		
		private bool? _isOpenPremiumSlot4;
		[ProtoMember(6, IsRequired = false, Name=@"isOpenPremiumSlot4", DataFormat = DataFormat.Default)]
		public bool isOpenPremiumSlot4
		{
			get { return _isOpenPremiumSlot4 ?? default(bool); }
			set { _isOpenPremiumSlot4 = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool isOpenPremiumSlot4Specified
		{
			get { return _isOpenPremiumSlot4 != null; }
			set { if (value == (_isOpenPremiumSlot4 == null)) _isOpenPremiumSlot4 = value ? isOpenPremiumSlot4 : (bool?)null; }
		}
		private bool ShouldSerializeisOpenPremiumSlot4() { return isOpenPremiumSlot4Specified; }
		private void ResetisOpenPremiumSlot4() { isOpenPremiumSlot4Specified = false; }
		
		/// <summary>
		/// Same lazily created extension store as in RuneItemInfo, kept per instance.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Reward record mixing two repeated fields with two optional scalars. The lists are always
	/// present but may be empty, and empty lists add nothing to the encoded message.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RewardSingleInfo")]
	public class RewardSingleInfo : IExtensible
	{
		public RewardSingleInfo() {}
		
		/// <summary>
		/// Readonly and without a setter, so callers and the deserializer add to this same list
		/// rather than replacing it. Decoding into an instance that already holds entries appends
		/// to them.
		/// </summary>
		private readonly List<uint> _nDieSuid = new List<uint>();
		[ProtoMember(1, Name=@"nDieSuid", DataFormat = DataFormat.TwosComplement)]
		public List<uint> nDieSuid
		{
			get { return _nDieSuid; }
		}
		/// <summary>
		/// Optional like the scalars above: an unset value reads as 0 and is omitted, while an
		/// explicit 0 is sent.
		/// </summary>
		private uint? _nAddExp;
		[ProtoMember(2, IsRequired = false, Name=@"nAddExp", DataFormat = DataFormat.TwosComplement)]
		public uint nAddExp
		{
			get { return _nAddExp ?? default(uint); }
			set { _nAddExp = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool nAddExpSpecified
		{
			get { return _nAddExp != null; }
			set { if (value == (_nAddExp == null)) _nAddExp = value ? nAddExp : (uint?)null; }
		}
		private bool ShouldSerializenAddExp() { return nAddExpSpecified; }
		private void ResetnAddExp() { nAddExpSpecified = false; }
		
		private uint? _nAddLevel;
		[ProtoMember(3, IsRequired = false, Name=@"nAddLevel", DataFormat = DataFormat.TwosComplement)]
		public uint nAddLevel
		{
			get { return _nAddLevel ?? default(uint); }
			set { _nAddLevel = value; }
		}
		[XmlIgnore, Browsable(false)]
		public bool nAddLevelSpecified
		{
			get { return _nAddLevel != null; }
			set { if (value == (_nAddLevel == null)) _nAddLevel = value ? nAddLevel : (uint?)null; }
		}
		private bool ShouldSerializenAddLevel() { return nAddLevelSpecified; }
		private void ResetnAddLevel() { nAddLevelSpecified = false; }
		
		/// <summary>
		/// Repeated nested messages of type IntergrationItemInfo, each encoded as its own
		/// sub-message under field 4 in list order.
		/// </summary>
		private readonly List<IntergrationItemInfo> _listDropItem = new List<IntergrationItemInfo>();
		[ProtoMember(4, Name=@"listDropItem", DataFormat = DataFormat.Default)]
		public List<IntergrationItemInfo> listDropItem
		{
			get { return _listDropItem; }
		}
		/// <summary>
		/// Keeps undeclared fields from incoming reward messages so they are preserved when this
		/// object is serialised again.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
