/*
 * Describes one guild quest entry as a nine-field optional protobuf-net message. It carries a
 * quest id and level, progress counters, an item reward given by type, id and count, a guild
 * experience reward and a completion flag. Every field is a nullable backing value behind a
 * non-nullable property, so absent and zero stay distinct on the wire while readers always get a
 * plain value. The Specified properties and the ShouldSerialize and Reset methods let code and the
 * serializer inspect or drop one field without touching the others, and unrecognised tags are kept
 * in an extension object.
 */
namespace landario
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildQuestInfo")]
	public class GuildQuestInfo : global::ProtoBuf.IExtensible
	{
		public GuildQuestInfo() {}
		
		/// <summary>
		/// Presence pattern shared by all nine fields: null means the field was never set or was
		/// reset, and only then is it left out when serializing.
		/// </summary>
		private uint? _nQuestId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nQuestId
		{
			get { return _nQuestId ?? default(uint); }
			set { _nQuestId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nQuestIdSpecified
		{
			get { return _nQuestId != null; }
			// The check skips calls that would not change presence. With value true on a null
			// field it stores this.nQuestId, which is 0 at that point, so switching a field back
			// on after a reset brings back 0 rather than the earlier value.
			set { if (value == (_nQuestId==null)) _nQuestId = value ? this.nQuestId : (uint?)null; }
		}
		private bool ShouldSerializenQuestId() { return nQuestIdSpecified; }
		private void ResetnQuestId() { nQuestIdSpecified = false; }
		
		private uint? _nQuestLv;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nQuestLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nQuestLv
		{
			get { return _nQuestLv ?? default(uint); }
			set { _nQuestLv = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nQuestLvSpecified
		{
			get { return _nQuestLv != null; }
			set { if (value == (_nQuestLv==null)) _nQuestLv = value ? this.nQuestLv : (uint?)null; }
		}
		private bool ShouldSerializenQuestLv() { return nQuestLvSpecified; }
		private void ResetnQuestLv() { nQuestLvSpecified = false; }
		
		/// <summary>
		/// nCurrentCount and nGoalCount are stored independently, and no relation between them is
		/// enforced here; a current count of 7 with a goal of 5 is kept exactly as given.
		/// </summary>
		private uint? _nCurrentCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCurrentCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nCurrentCount==null)) _nCurrentCount = value ? this.nCurrentCount : (uint?)null; }
		}
		private bool ShouldSerializenCurrentCount() { return nCurrentCountSpecified; }
		private void ResetnCurrentCount() { nCurrentCountSpecified = false; }
		
		private uint? _nGoalCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nGoalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nGoalCount==null)) _nGoalCount = value ? this.nGoalCount : (uint?)null; }
		}
		private bool ShouldSerializenGoalCount() { return nGoalCountSpecified; }
		private void ResetnGoalCount() { nGoalCountSpecified = false; }
		
		/// <summary>
		/// When unset, the getter returns ItemType.Item_None instead of default. The Specified
		/// setter likewise stores Item_None when presence is switched on from an unset state.
		/// </summary>
		private ItemType? _eItemType;
		/// <summary>
		/// The enum goes on the wire as its underlying integer value under tag 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"eItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ItemType eItemType
		{
			get { return _eItemType ?? ItemType.Item_None; }
			set { _eItemType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool eItemTypeSpecified
		{
			get { return _eItemType != null; }
			set { if (value == (_eItemType==null)) _eItemType = value ? this.eItemType : (ItemType?)null; }
		}
		private bool ShouldSerializeeItemType() { return eItemTypeSpecified; }
		private void ReseteItemType() { eItemTypeSpecified = false; }
		
		private uint? _nItemId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nItemId==null)) _nItemId = value ? this.nItemId : (uint?)null; }
		}
		private bool ShouldSerializenItemId() { return nItemIdSpecified; }
		private void ResetnItemId() { nItemIdSpecified = false; }
		
		private uint? _nRewardCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nRewardCount
		{
			get { return _nRewardCount ?? default(uint); }
			set { _nRewardCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRewardCountSpecified
		{
			get { return _nRewardCount != null; }
			set { if (value == (_nRewardCount==null)) _nRewardCount = value ? this.nRewardCount : (uint?)null; }
		}
		private bool ShouldSerializenRewardCount() { return nRewardCountSpecified; }
		private void ResetnRewardCount() { nRewardCountSpecified = false; }
		
		private uint? _nRewardGuildExp;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nRewardGuildExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nRewardGuildExp
		{
			get { return _nRewardGuildExp ?? default(uint); }
			set { _nRewardGuildExp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRewardGuildExpSpecified
		{
			get { return _nRewardGuildExp != null; }
			set { if (value == (_nRewardGuildExp==null)) _nRewardGuildExp = value ? this.nRewardGuildExp : (uint?)null; }
		}
		private bool ShouldSerializenRewardGuildExp() { return nRewardGuildExpSpecified; }
		private void ResetnRewardGuildExp() { nRewardGuildExpSpecified = false; }
		
		/// <summary>
		/// A nullable bool keeps three states: null (omitted), false and true. Assigning false
		/// marks the field present, so an explicit false is sent and reads back with
		/// isCompleteSpecified true.
		/// </summary>
		private bool? _isComplete;
		/// <summary>
		/// The flag is encoded with DataFormat.Default as a 0 or 1 varint under tag 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isComplete", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isComplete
		{
			get { return _isComplete ?? default(bool); }
			set { _isComplete = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool isCompleteSpecified
		{
			get { return _isComplete != null; }
			set { if (value == (_isComplete==null)) _isComplete = value ? this.isComplete : (bool?)null; }
		}
		private bool ShouldSerializeisComplete() { return isCompleteSpecified; }
		private void ResetisComplete() { isCompleteSpecified = false; }
		
		/// <summary>
		/// Unknown fields read into this type, for example tags above 9, are kept here so they can
		/// be written back out with the message.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Passes the field by ref so the shared helper can create and store the extension instance
		/// on first use when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
