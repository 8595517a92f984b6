/*
 * Defines a protobuf-net data contract: one message class with 63 members, each bound to its own
 * tag from 1 to 63. Scalar members (numbers, a bool, an enum and a string) keep a nullable backing
 * field, so the class can tell "never set" apart from "set to the default", and a ...Specified
 * property exposes that. Nested message members are plain references where null means absent, and
 * repeated members are read-only lists that are created once and filled in place. The serializer
 * reads and writes these through the attributes and the ShouldSerialize/Reset naming pattern, and
 * any tags it does not recognise are kept in the extension object at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace quarotor
{
	/// <summary>
	/// Serializable allows runtime binary/formatter serialization, and the ProtoContract name is
	/// the message name protobuf-net uses for this type. The type implements IExtensible so that
	/// unknown fields survive a read followed by a write.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"ResSelectChar")]
	public  class ResSelectChar : IExtensible

	{
		/// <summary>
		/// Null means tag 1 was never read or assigned; any value, 0 included, counts as present
		/// and is written.
		/// </summary>
		private ulong? _nCuid;
		/// <summary>
		/// TwosComplement writes the value as a plain varint. IsRequired = false lets the field be
		/// left out, and a missing field leaves the backing field null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"nCuid", DataFormat = DataFormat.TwosComplement)]

		public ulong nCuid
		{
			// Reading an unset field gives 0 rather than throwing, so callers that need to tell 0
			// from absent must check nCuidSpecified instead.
			get { return _nCuid ?? default(ulong); }
			set { _nCuid = value; }
		}
		/// <summary>
		/// XmlIgnore keeps this flag out of XML output, and Browsable(false) hides it from property
		/// grids; it exists only to report and control presence.
		/// </summary>
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nCuidSpecified
		{
			get { return _nCuid != null; }
			// Only changes state when the request differs from the current presence. Setting true
			// while null stores the getter's default (0). Setting false while a value exists
			// clears it to null. Any other combination does nothing, so an existing value is never
			// overwritten by this setter. For example, after nCuid = 7, setting nCuidSpecified =
			// true leaves 7, and setting false drops it.
			set { if (value == (_nCuid == null)) _nCuid = value ? nCuid : (ulong?)null; }
		}
		/// <summary>
		/// protobuf-net finds this method by name (ShouldSerialize + member name) and skips tag 1
		/// on write when it returns false. An explicit 0 is therefore still sent.
		/// </summary>
		private bool ShouldSerializenCuid() { return nCuidSpecified; }
		/// <summary>
		/// Found by name (Reset + member name), for example by component-model tooling, and returns
		/// the member to the unset state by clearing the nullable field.
		/// </summary>
		private void ResetnCuid() { nCuidSpecified = false; }

		/// <summary>
		/// Same presence pattern as tag 1 with a 32-bit unsigned value. Every later nullable scalar
		/// repeats it: a nullable field, a default-returning getter, a Specified flag, and
		/// ShouldSerialize/Reset methods.
		/// </summary>
		private uint? _nStageId;
		[ProtoMember(2, IsRequired = false, Name=@"nStageId", DataFormat = DataFormat.TwosComplement)]

		public uint nStageId
		{
			get { return _nStageId ?? default(uint); }
			set { _nStageId = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nStageIdSpecified
		{
			get { return _nStageId != null; }
			set { if (value == (_nStageId == null)) _nStageId = value ? nStageId : (uint?)null; }
		}
		private bool ShouldSerializenStageId() { return nStageIdSpecified; }
		private void ResetnStageId() { nStageIdSpecified = false; }

		/// <summary>
		/// Null means tag 3 was absent. Enum values are written as their numeric value using varint
		/// encoding.
		/// </summary>
		private landario.StageType? _eStageType;
		[ProtoMember(3, IsRequired = false, Name=@"eStageType", DataFormat = DataFormat.TwosComplement)]

		public landario.StageType eStageType
		{
			// When unset, the getter returns StageType_None instead of the zero of the type, so a
			// caller cannot tell an absent stage type from an explicit StageType_None without
			// eStageTypeSpecified.
			get { return _eStageType ?? landario.StageType.StageType_None; }
			set { _eStageType = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool eStageTypeSpecified
		{
			get { return _eStageType != null; }
			// Setting true while unset stores StageType_None, which comes from the getter, and
			// from then on that value is written on serialization.
			set { if (value == (_eStageType == null)) _eStageType = value ? eStageType : (landario.StageType?)null; }
		}
		private bool ShouldSerializeeStageType() { return eStageTypeSpecified; }
		private void ReseteStageType() { eStageTypeSpecified = false; }

		/// <summary>
		/// Readonly and created at construction, so the list is never null and callers add to it
		/// rather than replacing it. When reading, protobuf-net appends each occurrence of tag 4 to
		/// this same instance, so entries already present stay ahead of the decoded ones.
		/// </summary>
		private readonly List<landario.EquipItemInfo> _listEquipItem = new List<landario.EquipItemInfo>();
		/// <summary>
		/// Repeated nested messages carry no IsRequired or Specified. An empty list writes nothing
		/// for tag 4, and reading one back gives an empty list again, not null.
		/// </summary>
		[ProtoMember(4, Name=@"listEquipItem", DataFormat = DataFormat.Default)]
		public List<landario.EquipItemInfo> listEquipItem
		{
			// Getter only, with no setter. Code that wants to reset the contents must call Clear
			// on the returned list.
			get { return _listEquipItem; }
		}

		private readonly List<landario.OtherItemInfo> _listOtherItem = new List<landario.OtherItemInfo>();
		[ProtoMember(5, Name=@"listOtherItem", DataFormat = DataFormat.Default)]
		public List<landario.OtherItemInfo> listOtherItem
		{
			get { return _listOtherItem; }
		}

		private readonly List<landario.SkillInfo> _listSkill = new List<landario.SkillInfo>();
		[ProtoMember(6, Name=@"listSkill", DataFormat = DataFormat.Default)]
		public List<landario.SkillInfo> listSkill
		{
			get { return _listSkill; }
		}

		private readonly List<landario.StoreBuffInfo> _listStoreBuff = new List<landario.StoreBuffInfo>();
		[ProtoMember(7, Name=@"listStoreBuff", DataFormat = DataFormat.Default)]
		public List<landario.StoreBuffInfo> listStoreBuff
		{
			get { return _listStoreBuff; }
		}

		/// <summary>
		/// Reference member for an optional nested message: null means tag 8 is absent and is
		/// skipped on write. There is no Specified flag because null already marks absence.
		/// </summary>
		private landario.DailyInfo _infoDaily = null;
		/// <summary>
		/// DefaultValue(default(...)) evaluates to null for this reference type, which matches the
		/// field's starting value and marks null as the member's default.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"infoDaily", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.DailyInfo))]
		public landario.DailyInfo infoDaily
		{
			// Returns the stored reference itself, so changes made through it change this
			// message's content.
			get { return _infoDaily; }
			set { _infoDaily = value; }
		}

		/// <summary>
		/// Same nullable-reference pattern as tag 8. Every later nested-message member of this kind
		/// follows it: a null start value, a null DefaultValue, and no presence flag.
		/// </summary>
		private landario.GoldDungeonInfo _infoGoldDungeon = null;
		[ProtoMember(9, IsRequired = false, Name=@"infoGoldDungeon", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.GoldDungeonInfo))]
		public landario.GoldDungeonInfo infoGoldDungeon
		{
			get { return _infoGoldDungeon; }
			set { _infoGoldDungeon = value; }
		}

		private landario.InfinityDungeonInfo _infoInfinityDungeon = null;
		[ProtoMember(10, IsRequired = false, Name=@"infoInfinityDungeon", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.InfinityDungeonInfo))]
		public landario.InfinityDungeonInfo infoInfinityDungeon
		{
			get { return _infoInfinityDungeon; }
			set { _infoInfinityDungeon = value; }
		}

		private landario.StoryDungeonInfo _infoStoryDungeon = null;
		[ProtoMember(11, IsRequired = false, Name=@"infoStoryDungeon", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.StoryDungeonInfo))]
		public landario.StoryDungeonInfo infoStoryDungeon
		{
			get { return _infoStoryDungeon; }
			set { _infoStoryDungeon = value; }
		}

		/// <summary>
		/// Nullable so that a rank id of 0 sent on the wire can be told apart from one that was
		/// never sent.
		/// </summary>
		private uint? _nChampionBridgeRankId;
		[ProtoMember(12, IsRequired = false, Name=@"nChampionBridgeRankId", DataFormat = DataFormat.TwosComplement)]

		public uint nChampionBridgeRankId
		{
			get { return _nChampionBridgeRankId ?? default(uint); }
			set { _nChampionBridgeRankId = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nChampionBridgeRankIdSpecified
		{
			get { return _nChampionBridgeRankId != null; }
			set { if (value == (_nChampionBridgeRankId == null)) _nChampionBridgeRankId = value ? nChampionBridgeRankId : (uint?)null; }
		}
		private bool ShouldSerializenChampionBridgeRankId() { return nChampionBridgeRankIdSpecified; }
		private void ResetnChampionBridgeRankId() { nChampionBridgeRankIdSpecified = false; }

		/// <summary>
		/// A 64-bit unsigned count held the same way. Values above the 32-bit range still fit,
		/// because the varint encoding grows up to ten bytes.
		/// </summary>
		private ulong? _nChampionBridgeRanking;
		[ProtoMember(13, IsRequired = false, Name=@"nChampionBridgeRanking", DataFormat = DataFormat.TwosComplement)]

		public ulong nChampionBridgeRanking
		{
			get { return _nChampionBridgeRanking ?? default(ulong); }
			set { _nChampionBridgeRanking = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nChampionBridgeRankingSpecified
		{
			get { return _nChampionBridgeRanking != null; }
			set { if (value == (_nChampionBridgeRanking == null)) _nChampionBridgeRanking = value ? nChampionBridgeRanking : (ulong?)null; }
		}
		private bool ShouldSerializenChampionBridgeRanking() { return nChampionBridgeRankingSpecified; }
		private void ResetnChampionBridgeRanking() { nChampionBridgeRankingSpecified = false; }

		/// <summary>
		/// Repeated tag 14. Like every list in this class, it is filled in place on read and is
		/// never replaced.
		/// </summary>
		private readonly List<landario.RuneItemInfo> _listRuneItem = new List<landario.RuneItemInfo>();
		[ProtoMember(14, Name=@"listRuneItem", DataFormat = DataFormat.Default)]
		public List<landario.RuneItemInfo> listRuneItem
		{
			get { return _listRuneItem; }
		}

		private readonly List<landario.RuneSlotInfo> _listRuneSlotInfo = new List<landario.RuneSlotInfo>();
		[ProtoMember(15, Name=@"listRuneSlotInfo", DataFormat = DataFormat.Default)]
		public List<landario.RuneSlotInfo> listRuneSlotInfo
		{
			get { return _listRuneSlotInfo; }
		}

		private readonly List<landario.QuestInfo> _listQuestInfo = new List<landario.QuestInfo>();
		[ProtoMember(16, Name=@"listQuestInfo", DataFormat = DataFormat.Default)]
		public List<landario.QuestInfo> listQuestInfo
		{
			get { return _listQuestInfo; }
		}

		private readonly List<landario.QuestDailyInfo> _listQuestDailyInfo = new List<landario.QuestDailyInfo>();
		[ProtoMember(17, Name=@"listQuestDailyInfo", DataFormat = DataFormat.Default)]
		public List<landario.QuestDailyInfo> listQuestDailyInfo
		{
			get { return _listQuestDailyInfo; }
		}

		private readonly List<landario.MissionDailyInfo> _listMissionDailyInfo = new List<landario.MissionDailyInfo>();
		[ProtoMember(18, Name=@"listMissionDailyInfo", DataFormat = DataFormat.Default)]
		public List<landario.MissionDailyInfo> listMissionDailyInfo
		{
			get { return _listMissionDailyInfo; }
		}

		private readonly List<landario.MailInfo> _listMailInfo = new List<landario.MailInfo>();
		[ProtoMember(19, Name=@"listMailInfo", DataFormat = DataFormat.Default)]
		public List<landario.MailInfo> listMailInfo
		{
			get { return _listMailInfo; }
		}

		private readonly List<landario.SkillPassiveInfo> _listSkillPassive = new List<landario.SkillPassiveInfo>();
		[ProtoMember(20, Name=@"listSkillPassive", DataFormat = DataFormat.Default)]
		public List<landario.SkillPassiveInfo> listSkillPassive
		{
			get { return _listSkillPassive; }
		}

		private landario.GuildLoginUserInfo _infoGuildLoginUser = null;
		[ProtoMember(21, IsRequired = false, Name=@"infoGuildLoginUser", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.GuildLoginUserInfo))]
		public landario.GuildLoginUserInfo infoGuildLoginUser
		{
			get { return _infoGuildLoginUser; }
			set { _infoGuildLoginUser = value; }
		}

		private landario.GuildDungeonInfo _infoGuildDungeon = null;
		[ProtoMember(22, IsRequired = false, Name=@"infoGuildDungeon", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.GuildDungeonInfo))]
		public landario.GuildDungeonInfo infoGuildDungeon
		{
			get { return _infoGuildDungeon; }
			set { _infoGuildDungeon = value; }
		}

		private readonly List<landario.GuildDungeonClearTimeInfo> _listGuildDungeonClearTime = new List<landario.GuildDungeonClearTimeInfo>();
		[ProtoMember(23, Name=@"listGuildDungeonClearTime", DataFormat = DataFormat.Default)]
		public List<landario.GuildDungeonClearTimeInfo> listGuildDungeonClearTime
		{
			get { return _listGuildDungeonClearTime; }
		}

		private readonly List<landario.StoreBuyInfo> _listStoreBuyInfo = new List<landario.StoreBuyInfo>();
		[ProtoMember(24, Name=@"listStoreBuyInfo", DataFormat = DataFormat.Default)]
		public List<landario.StoreBuyInfo> listStoreBuyInfo
		{
			get { return _listStoreBuyInfo; }
		}

		private landario.ChampionBridgeRemainInfo _infoChampionBridgeRemain = null;
		[ProtoMember(25, IsRequired = false, Name=@"infoChampionBridgeRemain", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.ChampionBridgeRemainInfo))]
		public landario.ChampionBridgeRemainInfo infoChampionBridgeRemain
		{
			get { return _infoChampionBridgeRemain; }
			set { _infoChampionBridgeRemain = value; }
		}

		private landario.AbyssRemainInfo _infoAbyssRemain = null;
		[ProtoMember(26, IsRequired = false, Name=@"infoAbyssRemain", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.AbyssRemainInfo))]
		public landario.AbyssRemainInfo infoAbyssRemain
		{
			get { return _infoAbyssRemain; }
			set { _infoAbyssRemain = value; }
		}

		private landario.ColosseumRemainInfo _infoColosseumRemain = null;
		[ProtoMember(27, IsRequired = false, Name=@"infoColosseumRemain", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.ColosseumRemainInfo))]
		public landario.ColosseumRemainInfo infoColosseumRemain
		{
			get { return _infoColosseumRemain; }
			set { _infoColosseumRemain = value; }
		}

		private readonly List<landario.ChatInfo> _listChatInfo = new List<landario.ChatInfo>();
		[ProtoMember(28, Name=@"listChatInfo", DataFormat = DataFormat.Default)]
		public List<landario.ChatInfo> listChatInfo
		{
			get { return _listChatInfo; }
		}

		/// <summary>
		/// A repeated scalar list of 32-bit unsigned values. Each element is written under tag 29
		/// using the format given in the attribute.
		/// </summary>
		private readonly List<uint> _listEquipItemGet = new List<uint>();
		/// <summary>
		/// IsPacked is not set here. protobuf-net then writes one tagged varint per element instead
		/// of a single length-prefixed block, and that choice affects how other protobuf readers
		/// must parse the field.
		/// </summary>
		[ProtoMember(29, Name=@"listEquipItemGet", DataFormat = DataFormat.TwosComplement)]
		public List<uint> listEquipItemGet
		{
			get { return _listEquipItemGet; }
		}

		/// <summary>
		/// The only signed 32-bit scalar in the class. Null still means absent.
		/// </summary>
		private int? _nCurrentWeight;
		/// <summary>
		/// With TwosComplement, a negative value is written as a sign-extended varint that takes
		/// ten bytes, while non-negative values stay short.
		/// </summary>
		[ProtoMember(30, IsRequired = false, Name=@"nCurrentWeight", DataFormat = DataFormat.TwosComplement)]

		public int nCurrentWeight
		{
			// Unset reads as 0, the same value as an explicit zero weight. Use
			// nCurrentWeightSpecified to tell the two apart.
			get { return _nCurrentWeight ?? default(int); }
			set { _nCurrentWeight = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nCurrentWeightSpecified
		{
			get { return _nCurrentWeight != null; }
			// Setting true while unset stores 0. Setting false drops any stored value, negative
			// ones included.
			set { if (value == (_nCurrentWeight == null)) _nCurrentWeight = value ? nCurrentWeight : (int?)null; }
		}
		private bool ShouldSerializenCurrentWeight() { return nCurrentWeightSpecified; }
		private void ResetnCurrentWeight() { nCurrentWeightSpecified = false; }

		private landario.VipInfo _infoVip = null;
		[ProtoMember(31, IsRequired = false, Name=@"infoVip", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.VipInfo))]
		public landario.VipInfo infoVip
		{
			get { return _infoVip; }
			set { _infoVip = value; }
		}

		private landario.EllaBlessInfo _infoEllaBless = null;
		[ProtoMember(32, IsRequired = false, Name=@"infoEllaBless", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.EllaBlessInfo))]
		public landario.EllaBlessInfo infoEllaBless
		{
			get { return _infoEllaBless; }
			set { _infoEllaBless = value; }
		}

		private uint? _nEquipCostume;
		[ProtoMember(33, IsRequired = false, Name=@"nEquipCostume", DataFormat = DataFormat.TwosComplement)]

		public uint nEquipCostume
		{
			get { return _nEquipCostume ?? default(uint); }
			set { _nEquipCostume = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nEquipCostumeSpecified
		{
			get { return _nEquipCostume != null; }
			set { if (value == (_nEquipCostume == null)) _nEquipCostume = value ? nEquipCostume : (uint?)null; }
		}
		private bool ShouldSerializenEquipCostume() { return nEquipCostumeSpecified; }
		private void ResetnEquipCostume() { nEquipCostumeSpecified = false; }

		/// <summary>
		/// Repeated uint values under tag 34. Duplicates are kept as they are, because nothing here
		/// checks that entries are unique.
		/// </summary>
		private readonly List<uint> _listHaveCostume = new List<uint>();
		[ProtoMember(34, Name=@"listHaveCostume", DataFormat = DataFormat.TwosComplement)]
		public List<uint> listHaveCostume
		{
			get { return _listHaveCostume; }
		}

		/// <summary>
		/// Repeated uint values under tag 35, appended on read like the other lists. Order follows
		/// the order on the wire.
		/// </summary>
		private readonly List<uint> _listCompleteTutorial = new List<uint>();
		[ProtoMember(35, Name=@"listCompleteTutorial", DataFormat = DataFormat.TwosComplement)]
		public List<uint> listCompleteTutorial
		{
			get { return _listCompleteTutorial; }
		}

		private readonly List<landario.StageMonsterKillInfo> _listStageMonsterKillInfo = new List<landario.StageMonsterKillInfo>();
		[ProtoMember(36, Name=@"listStageMonsterKillInfo", DataFormat = DataFormat.Default)]
		public List<landario.StageMonsterKillInfo> listStageMonsterKillInfo
		{
			get { return _listStageMonsterKillInfo; }
		}

		private readonly List<landario.GrowthInfo> _listGrowth = new List<landario.GrowthInfo>();
		[ProtoMember(37, Name=@"listGrowth", DataFormat = DataFormat.Default)]
		public List<landario.GrowthInfo> listGrowth
		{
			get { return _listGrowth; }
		}

		private landario.EventRelayInfo _infoRelay = null;
		[ProtoMember(38, IsRequired = false, Name=@"infoRelay", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.EventRelayInfo))]
		public landario.EventRelayInfo infoRelay
		{
			get { return _infoRelay; }
			set { _infoRelay = value; }
		}

		private readonly List<landario.BlockInfo> _listBlockInfo = new List<landario.BlockInfo>();
		[ProtoMember(39, Name=@"listBlockInfo", DataFormat = DataFormat.Default)]
		public List<landario.BlockInfo> listBlockInfo
		{
			get { return _listBlockInfo; }
		}

		/// <summary>
		/// Optional 32-bit id under tag 40. Absent and 0 both read as 0 through the getter.
		/// </summary>
		private uint? _nFirstPetId;
		[ProtoMember(40, IsRequired = false, Name=@"nFirstPetId", DataFormat = DataFormat.TwosComplement)]

		public uint nFirstPetId
		{
			get { return _nFirstPetId ?? default(uint); }
			set { _nFirstPetId = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nFirstPetIdSpecified
		{
			get { return _nFirstPetId != null; }
			set { if (value == (_nFirstPetId == null)) _nFirstPetId = value ? nFirstPetId : (uint?)null; }
		}
		private bool ShouldSerializenFirstPetId() { return nFirstPetIdSpecified; }
		private void ResetnFirstPetId() { nFirstPetIdSpecified = false; }

		private readonly List<landario.ReadChatInfo> _listReadChat = new List<landario.ReadChatInfo>();
		[ProtoMember(41, Name=@"listReadChat", DataFormat = DataFormat.Default)]
		public List<landario.ReadChatInfo> listReadChat
		{
			get { return _listReadChat; }
		}

		/// <summary>
		/// Repeated uint values under tag 42, stored one element per occurrence because the field
		/// is not packed.
		/// </summary>
		private readonly List<uint> _listOpenEliteStageByRuby = new List<uint>();
		[ProtoMember(42, Name=@"listOpenEliteStageByRuby", DataFormat = DataFormat.TwosComplement)]
		public List<uint> listOpenEliteStageByRuby
		{
			get { return _listOpenEliteStageByRuby; }
		}

		private landario.IllusionDungeonInfo _infoIllusionDungeon = null;
		[ProtoMember(43, IsRequired = false, Name=@"infoIllusionDungeon", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.IllusionDungeonInfo))]
		public landario.IllusionDungeonInfo infoIllusionDungeon
		{
			get { return _infoIllusionDungeon; }
			set { _infoIllusionDungeon = value; }
		}

		/// <summary>
		/// Repeated uint values under tag 44. Like every list here, the serializer skips it when it
		/// is empty.
		/// </summary>
		private readonly List<uint> _listMakeDesignId = new List<uint>();
		[ProtoMember(44, Name=@"listMakeDesignId", DataFormat = DataFormat.TwosComplement)]
		public List<uint> listMakeDesignId
		{
			get { return _listMakeDesignId; }
		}

		private readonly List<landario.QuickSlotInfo> _listQuickSlot = new List<landario.QuickSlotInfo>();
		[ProtoMember(45, Name=@"listQuickSlot", DataFormat = DataFormat.Default)]
		public List<landario.QuickSlotInfo> listQuickSlot
		{
			get { return _listQuickSlot; }
		}

		private landario.ColosseumInfo _infoColosseum = null;
		[ProtoMember(46, IsRequired = false, Name=@"infoColosseum", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.ColosseumInfo))]
		public landario.ColosseumInfo infoColosseum
		{
			get { return _infoColosseum; }
			set { _infoColosseum = value; }
		}

		private readonly List<landario.UseItemGroupDateInfo> _listUseItemGroupDate = new List<landario.UseItemGroupDateInfo>();
		[ProtoMember(47, Name=@"listUseItemGroupDate", DataFormat = DataFormat.Default)]
		public List<landario.UseItemGroupDateInfo> listUseItemGroupDate
		{
			get { return _listUseItemGroupDate; }
		}

		/// <summary>
		/// Optional counter under tag 48. Being unsigned, it cannot hold a negative value.
		/// </summary>
		private uint? _nWorldChatingCount;
		[ProtoMember(48, IsRequired = false, Name=@"nWorldChatingCount", DataFormat = DataFormat.TwosComplement)]

		public uint nWorldChatingCount
		{
			get { return _nWorldChatingCount ?? default(uint); }
			set { _nWorldChatingCount = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nWorldChatingCountSpecified
		{
			get { return _nWorldChatingCount != null; }
			set { if (value == (_nWorldChatingCount == null)) _nWorldChatingCount = value ? nWorldChatingCount : (uint?)null; }
		}
		private bool ShouldSerializenWorldChatingCount() { return nWorldChatingCountSpecified; }
		private void ResetnWorldChatingCount() { nWorldChatingCountSpecified = false; }

		/// <summary>
		/// Tags 49 and 50 are separate optional fields. Nothing in this class links them or checks
		/// that one stays within the other.
		/// </summary>
		private uint? _nExchangeMaxCount;
		[ProtoMember(49, IsRequired = false, Name=@"nExchangeMaxCount", DataFormat = DataFormat.TwosComplement)]

		public uint nExchangeMaxCount
		{
			get { return _nExchangeMaxCount ?? default(uint); }
			set { _nExchangeMaxCount = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nExchangeMaxCountSpecified
		{
			get { return _nExchangeMaxCount != null; }
			set { if (value == (_nExchangeMaxCount == null)) _nExchangeMaxCount = value ? nExchangeMaxCount : (uint?)null; }
		}
		private bool ShouldSerializenExchangeMaxCount() { return nExchangeMaxCountSpecified; }
		private void ResetnExchangeMaxCount() { nExchangeMaxCountSpecified = false; }

		/// <summary>
		/// Presence is tracked on its own for this field, so one of the pair can be sent without
		/// the other.
		/// </summary>
		private uint? _nExchangeCurCount;
		[ProtoMember(50, IsRequired = false, Name=@"nExchangeCurCount", DataFormat = DataFormat.TwosComplement)]

		public uint nExchangeCurCount
		{
			get { return _nExchangeCurCount ?? default(uint); }
			set { _nExchangeCurCount = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nExchangeCurCountSpecified
		{
			get { return _nExchangeCurCount != null; }
			set { if (value == (_nExchangeCurCount == null)) _nExchangeCurCount = value ? nExchangeCurCount : (uint?)null; }
		}
		private bool ShouldSerializenExchangeCurCount() { return nExchangeCurCountSpecified; }
		private void ResetnExchangeCurCount() { nExchangeCurCountSpecified = false; }

		/// <summary>
		/// A nullable bool lets "not sent" be told apart from an explicit false, which the plain
		/// bool getter alone cannot show.
		/// </summary>
		private bool? _isPartyInvitationOption;
		/// <summary>
		/// DataFormat.Default for a bool writes it as a varint of 0 or 1.
		/// </summary>
		[ProtoMember(51, IsRequired = false, Name=@"isPartyInvitationOption", DataFormat = DataFormat.Default)]

		public bool isPartyInvitationOption
		{
			// Unset reads as false. Check isPartyInvitationOptionSpecified before treating false
			// as a real choice.
			get { return _isPartyInvitationOption ?? default(bool); }
			set { _isPartyInvitationOption = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool isPartyInvitationOptionSpecified
		{
			get { return _isPartyInvitationOption != null; }
			// Setting true while unset stores false, because that is the getter's default, so the
			// field is then sent as an explicit false.
			set { if (value == (_isPartyInvitationOption == null)) _isPartyInvitationOption = value ? isPartyInvitationOption : (bool?)null; }
		}
		private bool ShouldSerializeisPartyInvitationOption() { return isPartyInvitationOptionSpecified; }
		private void ResetisPartyInvitationOption() { isPartyInvitationOptionSpecified = false; }

		private readonly List<landario.MonthlyGoodsInfo> _listMonthlyGoods = new List<landario.MonthlyGoodsInfo>();
		[ProtoMember(52, Name=@"listMonthlyGoods", DataFormat = DataFormat.Default)]
		public List<landario.MonthlyGoodsInfo> listMonthlyGoods
		{
			get { return _listMonthlyGoods; }
		}

		private readonly List<landario.EventCombinationRewardCountInfo> _listCombinationReward = new List<landario.EventCombinationRewardCountInfo>();
		[ProtoMember(53, Name=@"listCombinationReward", DataFormat = DataFormat.Default)]
		public List<landario.EventCombinationRewardCountInfo> listCombinationReward
		{
			get { return _listCombinationReward; }
		}

		/// <summary>
		/// Optional uint under tag 54, following the same presence pattern as the other scalars.
		/// </summary>
		private uint? _nBlockType;
		[ProtoMember(54, IsRequired = false, Name=@"nBlockType", DataFormat = DataFormat.TwosComplement)]

		public uint nBlockType
		{
			get { return _nBlockType ?? default(uint); }
			set { _nBlockType = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nBlockTypeSpecified
		{
			get { return _nBlockType != null; }
			set { if (value == (_nBlockType == null)) _nBlockType = value ? nBlockType : (uint?)null; }
		}
		private bool ShouldSerializenBlockType() { return nBlockTypeSpecified; }
		private void ResetnBlockType() { nBlockTypeSpecified = false; }

		/// <summary>
		/// Optional count under tag 55. Unset reads as 0, the same as an explicit zero.
		/// </summary>
		private uint? _nRemainBlockSec;
		[ProtoMember(55, IsRequired = false, Name=@"nRemainBlockSec", DataFormat = DataFormat.TwosComplement)]

		public uint nRemainBlockSec
		{
			get { return _nRemainBlockSec ?? default(uint); }
			set { _nRemainBlockSec = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nRemainBlockSecSpecified
		{
			get { return _nRemainBlockSec != null; }
			set { if (value == (_nRemainBlockSec == null)) _nRemainBlockSec = value ? nRemainBlockSec : (uint?)null; }
		}
		private bool ShouldSerializenRemainBlockSec() { return nRemainBlockSecSpecified; }
		private void ResetnRemainBlockSec() { nRemainBlockSecSpecified = false; }

		/// <summary>
		/// Strings are reference types, so null alone marks absence here and no nullable wrapper is
		/// needed. The field still gets a Specified flag, unlike the nested-message members.
		/// </summary>
		private string _strBlockReason;
		[ProtoMember(56, IsRequired = false, Name=@"strBlockReason", DataFormat = DataFormat.Default)]
		public string strBlockReason
		{
			// Returns an empty string when unset, so callers never get null. Because of this, an
			// empty string that was explicitly set cannot be told from an absent one through the
			// getter.
			get { return _strBlockReason ?? ""; }
			// Unlike the value-type setters, this one accepts null, and assigning null makes the
			// field unspecified again.
			set { _strBlockReason = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool strBlockReasonSpecified
		{
			get { return _strBlockReason != null; }
			// Setting true while unset stores the getter's result, an empty string, so the field
			// is then written as a present, zero-length string.
			set { if (value == (_strBlockReason == null)) _strBlockReason = value ? strBlockReason : (string)null; }
		}
		/// <summary>
		/// An explicitly set empty string is still written, because only null is skipped.
		/// </summary>
		private bool ShouldSerializestrBlockReason() { return strBlockReasonSpecified; }
		private void ResetstrBlockReason() { strBlockReasonSpecified = false; }

		private readonly List<landario.StoreBuffUseInfo> _listStoreBuffUseInfo = new List<landario.StoreBuffUseInfo>();
		[ProtoMember(57, Name=@"listStoreBuffUseInfo", DataFormat = DataFormat.Default)]
		public List<landario.StoreBuffUseInfo> listStoreBuffUseInfo
		{
			get { return _listStoreBuffUseInfo; }
		}

		private readonly List<landario.QuestScrollInfo> _listQuestScrollInfo = new List<landario.QuestScrollInfo>();
		[ProtoMember(58, Name=@"listQuestScrollInfo", DataFormat = DataFormat.Default)]
		public List<landario.QuestScrollInfo> listQuestScrollInfo
		{
			get { return _listQuestScrollInfo; }
		}

		private landario.QuestScrollDailyInfo _infoQuestScrollDailyInfo = null;
		[ProtoMember(59, IsRequired = false, Name=@"infoQuestScrollDailyInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.QuestScrollDailyInfo))]
		public landario.QuestScrollDailyInfo infoQuestScrollDailyInfo
		{
			get { return _infoQuestScrollDailyInfo; }
			set { _infoQuestScrollDailyInfo = value; }
		}

		private uint? _nLastColosseumRanking;
		[ProtoMember(60, IsRequired = false, Name=@"nLastColosseumRanking", DataFormat = DataFormat.TwosComplement)]

		public uint nLastColosseumRanking
		{
			get { return _nLastColosseumRanking ?? default(uint); }
			set { _nLastColosseumRanking = value; }
		}
		[XmlIgnore, global::System.ComponentModel.Browsable(false)]
		public bool nLastColosseumRankingSpecified
		{
			get { return _nLastColosseumRanking != null; }
			set { if (value == (_nLastColosseumRanking == null)) _nLastColosseumRanking = value ? nLastColosseumRanking : (uint?)null; }
		}
		private bool ShouldSerializenLastColosseumRanking() { return nLastColosseumRankingSpecified; }
		private void ResetnLastColosseumRanking() { nLastColosseumRankingSpecified = false; }

		private landario.BlizzardFieldRemainInfo _infoBlizzardFieldRemain = null;
		[ProtoMember(61, IsRequired = false, Name=@"infoBlizzardFieldRemain", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(landario.BlizzardFieldRemainInfo))]
		public landario.BlizzardFieldRemainInfo infoBlizzardFieldRemain
		{
			get { return _infoBlizzardFieldRemain; }
			set { _infoBlizzardFieldRemain = value; }
		}

		/// <summary>
		/// Although the name starts with "info", this member is a repeated list (tag 62) handled
		/// like the other lists, not a single nested message.
		/// </summary>
		private readonly List<landario.EnchantBookInfo> _infoEnchantBooks = new List<landario.EnchantBookInfo>();
		[ProtoMember(62, Name=@"infoEnchantBooks", DataFormat = DataFormat.Default)]
		public List<landario.EnchantBookInfo> infoEnchantBooks
		{
			get { return _infoEnchantBooks; }
		}

		/// <summary>
		/// Also a repeated list despite its name. Tag 63 is the highest tag declared in this class.
		/// </summary>
		private readonly List<landario.CharacterAwakeInfo> _infoCharacterAwakes = new List<landario.CharacterAwakeInfo>();
		[ProtoMember(63, Name=@"infoCharacterAwakes", DataFormat = DataFormat.Default)]
		public List<landario.CharacterAwakeInfo> infoCharacterAwakes
		{
			get { return _infoCharacterAwakes; }
		}

		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference.
		/// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true;
		/// otherwise it returns whatever is already in the field.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		/// <summary>
		/// Holds fields whose tags are not declared above, so they are written back out when a
		/// decoded message is serialized again. It stays null until an unknown field is read or the
		/// store is asked for with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;
	}
}
