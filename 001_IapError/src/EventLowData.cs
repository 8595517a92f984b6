/*
 * Holds the event tables as in-memory collections and fills them from data files. LoadLowData
 * walks nine tables in a fixed order. For each table it either parses a JSON array of row objects
 * into row instances or, when GameDefine.LowDataBinaryLoad is set, replaces the collection with
 * one read from the matching _Binary.json file through JsonLoader. LowDataConverter goes the other
 * way: it writes every current collection to those same binary names and hands the list of names
 * to a callback, so it belongs after a load has filled the collections. Most numeric columns in
 * the row classes live in private backing fields that are written through EncryptHelper's SSecure
 * methods and read through the matching GSecure methods.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// The nine collection fields are public and reassigned wholesale on the binary load path. Any
/// reference to one of them taken before LoadLowData runs in binary mode keeps pointing at the old
/// instance.
/// </summary>
public class EventLowData
{
	/// <summary>
	/// One row of Event_IndexDictionary, keyed in IndexDictionaryInfoDic by transDic. transDic
	/// stays a plain public field, while itemLink goes through EncryptHelper.
	/// </summary>
	[Serializable]
	public class IndexDictionaryInfo
	{
		public ushort transDic;
		/// <summary>
		/// Holds whatever SSecureUINT returned for the assigned number, not the number itself. Read
		/// and write it only through itemLink so the helper calls are applied.
		/// </summary>
		uint _itemLink;

		/// <summary>
		/// Every wrapped property below follows this pattern: the setter stores SSecure*(value) in
		/// the backing field and the getter returns GSecure* of it. Loaders and initialisers must
		/// assign through the property, never the field.
		/// </summary>
		public uint itemLink
		{
			get { return EncryptHelper.GSecureUINT(_itemLink); }
			set { _itemLink = EncryptHelper.SSecureUINT(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventManager, keyed by eventIndex. sDate and eDate keep the raw strings of the
	/// sDate_c and eDate_c columns; nothing here turns them into dates.
	/// </summary>
	[Serializable]
	public class EventManagerInfo
	{
		public uint eventIndex;
		uint _eventLocale;
		/// <summary>
		/// _array goes through the USHORT helpers and _eventType through the BYTE helpers, matching
		/// each property's type.
		/// </summary>
		ushort _array;
		byte _eventType;
		public string sDate;
		public string eDate;

		public uint eventLocale
		{
			get { return EncryptHelper.GSecureUINT(_eventLocale); }
			set { _eventLocale = EncryptHelper.SSecureUINT(value); }
		}
		public ushort array
		{
			get { return EncryptHelper.GSecureUSHORT(_array); }
			set { _array = EncryptHelper.SSecureUSHORT(value); }
		}
		public byte eventType
		{
			get { return EncryptHelper.GSecureBYTE(_eventType); }
			set { _eventType = EncryptHelper.SSecureBYTE(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventGacha, kept in file order in EventGachaInfoList. Its values are taken as
	/// parsed from the columns; the only limits applied are the ranges of their C# types, such as 0
	/// to 255 for the byte fields.
	/// </summary>
	[Serializable]
	public class EventGachaInfo
	{
		public uint index;
		byte _gachaLoop;
		byte _gachaType;
		byte _takeType;
		uint _typeValue;
		uint _itemLink;
		uint _rate;
		uint _minValue;
		uint _maxValue;
		public string sDate;
		public string eDate;

		public byte gachaLoop
		{
			get { return EncryptHelper.GSecureBYTE(_gachaLoop); }
			set { _gachaLoop = EncryptHelper.SSecureBYTE(value); }
		}
		public byte gachaType
		{
			get { return EncryptHelper.GSecureBYTE(_gachaType); }
			set { _gachaType = EncryptHelper.SSecureBYTE(value); }
		}
		public byte takeType
		{
			get { return EncryptHelper.GSecureBYTE(_takeType); }
			set { _takeType = EncryptHelper.SSecureBYTE(value); }
		}
		public uint typeValue
		{
			get { return EncryptHelper.GSecureUINT(_typeValue); }
			set { _typeValue = EncryptHelper.SSecureUINT(value); }
		}
		public uint itemLink
		{
			get { return EncryptHelper.GSecureUINT(_itemLink); }
			set { _itemLink = EncryptHelper.SSecureUINT(value); }
		}
		public uint rate
		{
			get { return EncryptHelper.GSecureUINT(_rate); }
			set { _rate = EncryptHelper.SSecureUINT(value); }
		}
		public uint minValue
		{
			get { return EncryptHelper.GSecureUINT(_minValue); }
			set { _minValue = EncryptHelper.SSecureUINT(value); }
		}
		public uint maxValue
		{
			get { return EncryptHelper.GSecureUINT(_maxValue); }
			set { _maxValue = EncryptHelper.SSecureUINT(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventReward. The loader reads packeageIdx from a column spelled packeageIdx_b,
	/// so that key string must keep this spelling to match the data file.
	/// </summary>
	[Serializable]
	public class EventRewardInfo
	{
		public uint rewardIndex;
		byte _packeageIdx;
		byte _takeClass;
		uint _itemLink;
		byte _itemType;
		byte _itemGroup;
		uint _rewardValue;

		public byte packeageIdx
		{
			get { return EncryptHelper.GSecureBYTE(_packeageIdx); }
			set { _packeageIdx = EncryptHelper.SSecureBYTE(value); }
		}
		public byte takeClass
		{
			get { return EncryptHelper.GSecureBYTE(_takeClass); }
			set { _takeClass = EncryptHelper.SSecureBYTE(value); }
		}
		public uint itemLink
		{
			get { return EncryptHelper.GSecureUINT(_itemLink); }
			set { _itemLink = EncryptHelper.SSecureUINT(value); }
		}
		public byte itemType
		{
			get { return EncryptHelper.GSecureBYTE(_itemType); }
			set { _itemType = EncryptHelper.SSecureBYTE(value); }
		}
		public byte itemGroup
		{
			get { return EncryptHelper.GSecureBYTE(_itemGroup); }
			set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		public uint rewardValue
		{
			get { return EncryptHelper.GSecureUINT(_rewardValue); }
			set { _rewardValue = EncryptHelper.SSecureUINT(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventRelay with ushort group and step. rubyCmpleteValue is read from the column
	/// rubyCmpleteValue_ui, spelled the same way.
	/// </summary>
	[Serializable]
	public class EventRelayInfo
	{
		public uint index;
		ushort _group;
		ushort _step;
		byte _completeFlag;
		uint _flagValue;
		uint _rewardIndex;
		uint _rubyCmpleteValue;
		/// <summary>
		/// group is a ushort here, while the pocket row classes hold their group as a byte.
		/// </summary>
		public ushort group
		{
			get { return EncryptHelper.GSecureUSHORT(_group); }
			set { _group = EncryptHelper.SSecureUSHORT(value); }
		}
		public ushort step
		{
			get { return EncryptHelper.GSecureUSHORT(_step); }
			set { _step = EncryptHelper.SSecureUSHORT(value); }
		}
		public byte completeFlag
		{
			get { return EncryptHelper.GSecureBYTE(_completeFlag); }
			set { _completeFlag = EncryptHelper.SSecureBYTE(value); }
		}
		public uint flagValue
		{
			get { return EncryptHelper.GSecureUINT(_flagValue); }
			set { _flagValue = EncryptHelper.SSecureUINT(value); }
		}
		public uint rewardIndex
		{
			get { return EncryptHelper.GSecureUINT(_rewardIndex); }
			set { _rewardIndex = EncryptHelper.SSecureUINT(value); }
		}
		public uint rubyCmpleteValue
		{
			get { return EncryptHelper.GSecureUINT(_rubyCmpleteValue); }
			set { _rubyCmpleteValue = EncryptHelper.SSecureUINT(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventCombination, keyed by recipeIdx. combination is a JsonCustomData built
	/// from the text of the combination_j value and is stored without EncryptHelper wrapping.
	/// </summary>
	[Serializable]
	public class EventCombinationInfo
	{
		public uint recipeIdx;
		uint _eventIdx;
		ushort _array;
		public JsonCustomData combination;
		uint _rewardIndex;
		uint _rewardMaxNum;

		public uint eventIdx
		{
			get { return EncryptHelper.GSecureUINT(_eventIdx); }
			set { _eventIdx = EncryptHelper.SSecureUINT(value); }
		}
		public ushort array
		{
			get { return EncryptHelper.GSecureUSHORT(_array); }
			set { _array = EncryptHelper.SSecureUSHORT(value); }
		}
		public uint rewardIndex
		{
			get { return EncryptHelper.GSecureUINT(_rewardIndex); }
			set { _rewardIndex = EncryptHelper.SSecureUINT(value); }
		}
		public uint rewardMaxNum
		{
			get { return EncryptHelper.GSecureUINT(_rewardMaxNum); }
			set { _rewardMaxNum = EncryptHelper.SSecureUINT(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventStack. costitemLink and costValue come from the costitemLink_ui and
	/// costValue_ui columns.
	/// </summary>
	[Serializable]
	public class EventStackInfo
	{
		public uint index;
		ushort _array;
		uint _costitemLink;
		uint _costValue;
		uint _rewardIndex;

		public ushort array
		{
			get { return EncryptHelper.GSecureUSHORT(_array); }
			set { _array = EncryptHelper.SSecureUSHORT(value); }
		}
		public uint costitemLink
		{
			get { return EncryptHelper.GSecureUINT(_costitemLink); }
			set { _costitemLink = EncryptHelper.SSecureUINT(value); }
		}
		public uint costValue
		{
			get { return EncryptHelper.GSecureUINT(_costValue); }
			set { _costValue = EncryptHelper.SSecureUINT(value); }
		}
		public uint rewardIndex
		{
			get { return EncryptHelper.GSecureUINT(_rewardIndex); }
			set { _rewardIndex = EncryptHelper.SSecureUINT(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventPocketInfo. Its id field and column are spelled pockertIndex, unlike
	/// pocketIndex in EventPocketListInfo. resetTime stays a raw string and costRuby a
	/// JsonCustomData, both unwrapped.
	/// </summary>
	[Serializable]
	public class EventPocketInfoInfo
	{
		public uint pockertIndex;
		byte _group;
		public string resetTime;
		byte _freeCount;
		public JsonCustomData costRuby;

		public byte group
		{
			get { return EncryptHelper.GSecureBYTE(_group); }
			set { _group = EncryptHelper.SSecureBYTE(value); }
		}

		public byte freeCount
		{
			get { return EncryptHelper.GSecureBYTE(_freeCount); }
			set { _freeCount = EncryptHelper.SSecureBYTE(value); }
		}
	}

	/// <summary>
	/// Row of Event_EventPocketList. It carries the same item triple (itemType, itemGroup,
	/// itemLink) as EventRewardInfo, plus rate, listValue and provideValue.
	/// </summary>
	[Serializable]
	public class EventPocketListInfo
	{
		public uint pocketIndex;
		byte _group;
		uint _rate;
		uint _listValue;
		byte _itemType;
		byte _itemGroup;
		uint _itemLink;
		uint _provideValue;

		public byte group
		{
			get { return EncryptHelper.GSecureBYTE(_group); }
			set { _group = EncryptHelper.SSecureBYTE(value); }
		}
		public uint rate
		{
			get { return EncryptHelper.GSecureUINT(_rate); }
			set { _rate = EncryptHelper.SSecureUINT(value); }
		}
		public uint listValue
		{
			get { return EncryptHelper.GSecureUINT(_listValue); }
			set { _listValue = EncryptHelper.SSecureUINT(value); }
		}
		public byte itemType
		{
			get { return EncryptHelper.GSecureBYTE(_itemType); }
			set { _itemType = EncryptHelper.SSecureBYTE(value); }
		}
		public byte itemGroup
		{
			get { return EncryptHelper.GSecureBYTE(_itemGroup); }
			set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		public uint itemLink
		{
			get { return EncryptHelper.GSecureUINT(_itemLink); }
			set { _itemLink = EncryptHelper.SSecureUINT(value); }
		}
		public uint provideValue
		{
			get { return EncryptHelper.GSecureUINT(_provideValue); }
			set { _provideValue = EncryptHelper.SSecureUINT(value); }
		}
	}
	#region DATA_MEMBER
	/// <summary>
	/// Keyed by transDic. The JSON path uses Add, so two rows with the same transDic throw
	/// ArgumentException, which stops LoadLowData before any later table is read.
	/// </summary>
	public Dictionary<ushort, IndexDictionaryInfo> IndexDictionaryInfoDic = new Dictionary<ushort, IndexDictionaryInfo>();
	/// <summary>
	/// Keyed by eventIndex; a duplicate eventIndex throws the same way on the JSON path.
	/// </summary>
	public Dictionary<uint, EventManagerInfo> EventManagerInfoDic = new Dictionary<uint, EventManagerInfo>();
	/// <summary>
	/// List tables keep rows in file order and accept repeated index values, so finding a row means
	/// scanning the list.
	/// </summary>
	public List<EventGachaInfo> EventGachaInfoList = new List<EventGachaInfo>();
	public List<EventRewardInfo> EventRewardInfoList = new List<EventRewardInfo>();
	public List<EventRelayInfo> EventRelayInfoList = new List<EventRelayInfo>();
	/// <summary>
	/// Keyed by recipeIdx, not by eventIdx; several recipes can share one eventIdx.
	/// </summary>
	public Dictionary<uint, EventCombinationInfo> EventCombinationInfoDic = new Dictionary<uint, EventCombinationInfo>();
	public List<EventStackInfo> EventStackInfoList = new List<EventStackInfo>();
	public List<EventPocketInfoInfo> EventPocketInfoInfoList = new List<EventPocketInfoInfo>();
	public List<EventPocketListInfo> EventPocketListInfoList = new List<EventPocketListInfo>();
	#endregion

	/// <summary>
	/// Loads the tables one after another in the order of the fields above. An exception in any
	/// table (a missing column, an unparsable number, a duplicate key) leaves that table and all
	/// later ones as they were. In JSON mode rows are appended with Add to the existing
	/// collections, so the method expects the empty collections the field initialisers create. In
	/// binary mode each collection is replaced outright.
	/// </summary>
	public void LoadLowData()
	{
		//Event_IndexDictionary.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			// The JSON file is read as an array of row objects. Row i is taken with [i] and each
			// column by its suffixed name. list.Count is the row count, so an empty array adds
			// nothing.
			JSONObject Event_IndexDictionaryJson = JsonLoader.instance.LoadJsonFile("Event_IndexDictionary.json");
			for (int i = 0; i < Event_IndexDictionaryJson.list.Count; i++)
			{
				IndexDictionaryInfo data = new IndexDictionaryInfo();
				// Numbers are parsed from the column's ToString() text. For example, a transDic_us
				// of 70000 exceeds ushort's 65535 and throws OverflowException, and a negative
				// value in any unsigned column does the same.
				data.transDic = ushort.Parse(Event_IndexDictionaryJson[i]["transDic_us"].ToString());
				// Assigning through itemLink stores SSecureUINT of the parsed value in _itemLink.
				data.itemLink = uint.Parse(Event_IndexDictionaryJson[i]["itemLink_ui"].ToString());
				IndexDictionaryInfoDic.Add(data.transDic, data);
			}
		}
		else
		{
			// Binary mode swaps in the dictionary BinaryLoadTableData returns for this file name
			// and drops the current instance along with anything already in it.
			IndexDictionaryInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<ushort, IndexDictionaryInfo>>("Event_IndexDictionary_Binary.json");
		}
		//Event_EventManager.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventManagerJson = JsonLoader.instance.LoadJsonFile("Event_EventManager.json");
			for (int i = 0; i < Event_EventManagerJson.list.Count; i++)
			{
				EventManagerInfo data = new EventManagerInfo();
				// The column suffix decides the parse: _ui columns go through uint.Parse, _us
				// through ushort.Parse and _b through byte.Parse.
				data.eventIndex = uint.Parse(Event_EventManagerJson[i]["eventIndex_ui"].ToString());
				data.eventLocale = uint.Parse(Event_EventManagerJson[i]["eventLocale_ui"].ToString());
				data.array = ushort.Parse(Event_EventManagerJson[i]["array_us"].ToString());
				data.eventType = byte.Parse(Event_EventManagerJson[i]["eventType_b"].ToString());
				// String columns (suffix _c) are read with .str, the value's string content,
				// instead of the ToString() used for numeric columns.
				data.sDate = Event_EventManagerJson[i]["sDate_c"].str;
				data.eDate = Event_EventManagerJson[i]["eDate_c"].str;
				EventManagerInfoDic.Add(data.eventIndex, data);
			}
		}
		else
		{
			EventManagerInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, EventManagerInfo>>("Event_EventManager_Binary.json");
		}
		//Event_EventGacha.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventGachaJson = JsonLoader.instance.LoadJsonFile("Event_EventGacha.json");
			for (int i = 0; i < Event_EventGachaJson.list.Count; i++)
			{
				EventGachaInfo data = new EventGachaInfo();
				data.index = uint.Parse(Event_EventGachaJson[i]["index_ui"].ToString());
				// A gachaLoop_b of 2 becomes byte 2 and is stored as SSecureBYTE(2), while 300
				// throws OverflowException.
				data.gachaLoop = byte.Parse(Event_EventGachaJson[i]["gachaLoop_b"].ToString());
				data.gachaType = byte.Parse(Event_EventGachaJson[i]["gachaType_b"].ToString());
				data.takeType = byte.Parse(Event_EventGachaJson[i]["takeType_b"].ToString());
				data.typeValue = uint.Parse(Event_EventGachaJson[i]["typeValue_ui"].ToString());
				data.itemLink = uint.Parse(Event_EventGachaJson[i]["itemLink_ui"].ToString());
				data.rate = uint.Parse(Event_EventGachaJson[i]["rate_ui"].ToString());
				data.minValue = uint.Parse(Event_EventGachaJson[i]["minValue_ui"].ToString());
				data.maxValue = uint.Parse(Event_EventGachaJson[i]["maxValue_ui"].ToString());
				data.sDate = Event_EventGachaJson[i]["sDate_c"].str;
				data.eDate = Event_EventGachaJson[i]["eDate_c"].str;
				// Rows are added in file order; no key check is made, so repeated index values are
				// all kept.
				EventGachaInfoList.Add(data);
			}
		}
		else
		{
			// Replaces the list with the one read from the binary file, whatever LowDataBinaryLoad
			// held for the earlier tables in this call.
			EventGachaInfoList = JsonLoader.instance.BinaryLoadTableData<List<EventGachaInfo>>("Event_EventGacha_Binary.json");
		}
		//Event_EventReward.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventRewardJson = JsonLoader.instance.LoadJsonFile("Event_EventReward.json");
			for (int i = 0; i < Event_EventRewardJson.list.Count; i++)
			{
				EventRewardInfo data = new EventRewardInfo();
				data.rewardIndex = uint.Parse(Event_EventRewardJson[i]["rewardIndex_ui"].ToString());
				// Column key keeps the packeageIdx spelling of the data file.
				data.packeageIdx = byte.Parse(Event_EventRewardJson[i]["packeageIdx_b"].ToString());
				data.takeClass = byte.Parse(Event_EventRewardJson[i]["takeClass_b"].ToString());
				data.itemLink = uint.Parse(Event_EventRewardJson[i]["itemLink_ui"].ToString());
				data.itemType = byte.Parse(Event_EventRewardJson[i]["itemType_b"].ToString());
				data.itemGroup = byte.Parse(Event_EventRewardJson[i]["itemGroup_b"].ToString());
				data.rewardValue = uint.Parse(Event_EventRewardJson[i]["rewardValue_ui"].ToString());
				EventRewardInfoList.Add(data);
			}
		}
		else
		{
			EventRewardInfoList = JsonLoader.instance.BinaryLoadTableData<List<EventRewardInfo>>("Event_EventReward_Binary.json");
		}
		//Event_EventRelay.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventRelayJson = JsonLoader.instance.LoadJsonFile("Event_EventRelay.json");
			for (int i = 0; i < Event_EventRelayJson.list.Count; i++)
			{
				EventRelayInfo data = new EventRelayInfo();
				data.index = uint.Parse(Event_EventRelayJson[i]["index_ui"].ToString());
				// group_us and step_us are parsed as ushort, so values from 0 to 65535 are
				// accepted.
				data.group = ushort.Parse(Event_EventRelayJson[i]["group_us"].ToString());
				data.step = ushort.Parse(Event_EventRelayJson[i]["step_us"].ToString());
				data.completeFlag = byte.Parse(Event_EventRelayJson[i]["completeFlag_b"].ToString());
				data.flagValue = uint.Parse(Event_EventRelayJson[i]["flagValue_ui"].ToString());
				data.rewardIndex = uint.Parse(Event_EventRelayJson[i]["rewardIndex_ui"].ToString());
				data.rubyCmpleteValue = uint.Parse(Event_EventRelayJson[i]["rubyCmpleteValue_ui"].ToString());
				EventRelayInfoList.Add(data);
			}
		}
		else
		{
			EventRelayInfoList = JsonLoader.instance.BinaryLoadTableData<List<EventRelayInfo>>("Event_EventRelay_Binary.json");
		}
		//Event_EventCombination.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventCombinationJson = JsonLoader.instance.LoadJsonFile("Event_EventCombination.json");
			for (int i = 0; i < Event_EventCombinationJson.list.Count; i++)
			{
				EventCombinationInfo data = new EventCombinationInfo();
				data.recipeIdx = uint.Parse(Event_EventCombinationJson[i]["recipeIdx_ui"].ToString());
				data.eventIdx = uint.Parse(Event_EventCombinationJson[i]["eventIdx_ui"].ToString());
				data.array = ushort.Parse(Event_EventCombinationJson[i]["array_us"].ToString());
				// The _j column is passed to JsonCustomData as the text ToString() produces for
				// that JSON value, not as the JSONObject itself.
				data.combination = new JsonCustomData(Event_EventCombinationJson[i]["combination_j"].ToString());
				data.rewardIndex = uint.Parse(Event_EventCombinationJson[i]["rewardIndex_ui"].ToString());
				data.rewardMaxNum = uint.Parse(Event_EventCombinationJson[i]["rewardMaxNum_ui"].ToString());
				// Keyed by recipeIdx, so a repeated recipeIdx throws ArgumentException here.
				EventCombinationInfoDic.Add(data.recipeIdx, data);
			}
		}
		else
		{
			EventCombinationInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, EventCombinationInfo>>("Event_EventCombination_Binary.json");
		}
		//Event_EventStack.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventStackJson = JsonLoader.instance.LoadJsonFile("Event_EventStack.json");
			for (int i = 0; i < Event_EventStackJson.list.Count; i++)
			{
				EventStackInfo data = new EventStackInfo();
				data.index = uint.Parse(Event_EventStackJson[i]["index_ui"].ToString());
				data.array = ushort.Parse(Event_EventStackJson[i]["array_us"].ToString());
				data.costitemLink = uint.Parse(Event_EventStackJson[i]["costitemLink_ui"].ToString());
				data.costValue = uint.Parse(Event_EventStackJson[i]["costValue_ui"].ToString());
				data.rewardIndex = uint.Parse(Event_EventStackJson[i]["rewardIndex_ui"].ToString());
				EventStackInfoList.Add(data);
			}
		}
		else
		{
			EventStackInfoList = JsonLoader.instance.BinaryLoadTableData<List<EventStackInfo>>("Event_EventStack_Binary.json");
		}
		//Event_EventPocketInfo.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventPocketInfoJson = JsonLoader.instance.LoadJsonFile("Event_EventPocketInfo.json");
			for (int i = 0; i < Event_EventPocketInfoJson.list.Count; i++)
			{
				EventPocketInfoInfo data = new EventPocketInfoInfo();
				// Column key keeps the pockertIndex spelling to match the data file.
				data.pockertIndex = uint.Parse(Event_EventPocketInfoJson[i]["pockertIndex_ui"].ToString());
				data.group = byte.Parse(Event_EventPocketInfoJson[i]["group_b"].ToString());
				// resetTime is kept as the column's raw string; no time parsing happens here.
				data.resetTime = Event_EventPocketInfoJson[i]["resetTime_c"].str;
				data.freeCount = byte.Parse(Event_EventPocketInfoJson[i]["freeCount_b"].ToString());
				// costRuby, like combination above, is built from the column's JSON text.
				data.costRuby = new JsonCustomData(Event_EventPocketInfoJson[i]["costRuby_j"].ToString());
				EventPocketInfoInfoList.Add(data);
			}
		}
		else
		{
			EventPocketInfoInfoList = JsonLoader.instance.BinaryLoadTableData<List<EventPocketInfoInfo>>("Event_EventPocketInfo_Binary.json");
		}
		//Event_EventPocketList.json
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject Event_EventPocketListJson = JsonLoader.instance.LoadJsonFile("Event_EventPocketList.json");
			for (int i = 0; i < Event_EventPocketListJson.list.Count; i++)
			{
				EventPocketListInfo data = new EventPocketListInfo();
				// This table's id column is pocketIndex, spelled differently from pockertIndex in
				// the PocketInfo table.
				data.pocketIndex = uint.Parse(Event_EventPocketListJson[i]["pocketIndex_ui"].ToString());
				data.group = byte.Parse(Event_EventPocketListJson[i]["group_b"].ToString());
				data.rate = uint.Parse(Event_EventPocketListJson[i]["rate_ui"].ToString());
				data.listValue = uint.Parse(Event_EventPocketListJson[i]["listValue_ui"].ToString());
				data.itemType = byte.Parse(Event_EventPocketListJson[i]["itemType_b"].ToString());
				data.itemGroup = byte.Parse(Event_EventPocketListJson[i]["itemGroup_b"].ToString());
				data.itemLink = uint.Parse(Event_EventPocketListJson[i]["itemLink_ui"].ToString());
				data.provideValue = uint.Parse(Event_EventPocketListJson[i]["provideValue_ui"].ToString());
				EventPocketListInfoList.Add(data);
			}
		}
		else
		{
			// Last table; after this line every collection has been filled from one source or the
			// other.
			EventPocketListInfoList = JsonLoader.instance.BinaryLoadTableData<List<EventPocketListInfo>>("Event_EventPocketList_Binary.json");
		}
	}

	/// <summary>
	/// Writes each of the nine collections to the _Binary.json name LoadLowData reads in binary
	/// mode, in the same order, then passes those names to CB. Run it after LoadLowData has filled
	/// the collections; after a binary load it writes back what was read. CB is invoked only after
	/// all nine saves have run, so an exception from any save skips it. A null CB throws
	/// NullReferenceException at Invoke.
	/// </summary>
	public void LowDataConverter(Action<List<string>> CB)
    {
        // Collects file names in save order; CB receives nine entries.
        List<string> list = new List<string>();
        // One variable is reused so that the name added to the list is the same string passed to
        // the save.
        string header;

        header = "Event_IndexDictionary_Binary.json";
        list.Add(header);
        // Uses the same type argument as the matching BinaryLoadTableData call in LoadLowData,
        // here Dictionary<ushort, IndexDictionaryInfo>.
        JsonLoader.instance.BinarySaveTableData<Dictionary<ushort, IndexDictionaryInfo>>(header, IndexDictionaryInfoDic);

        header = "Event_EventManager_Binary.json";
        list.Add(header);
        JsonLoader.instance.BinarySaveTableData<Dictionary<uint, EventManagerInfo>>(header, EventManagerInfoDic);

        header = "Event_EventGacha_Binary.json";
        list.Add(header);
        // List tables are saved as List<T> with the row class they hold, matching how LoadLowData
        // reads them back.
        JsonLoader.instance.BinarySaveTableData<List<EventGachaInfo>>(header, EventGachaInfoList);

        header = "Event_EventReward_Binary.json";
        list.Add(header);
        JsonLoader.instance.BinarySaveTableData<List<EventRewardInfo>>(header, EventRewardInfoList);

        header = "Event_EventRelay_Binary.json";
        list.Add(header);
        JsonLoader.instance.BinarySaveTableData<List<EventRelayInfo>>(header, EventRelayInfoList);

        header = "Event_EventCombination_Binary.json";
        list.Add(header);
        // Saves the combination dictionary keyed by recipeIdx, as loaded.
        JsonLoader.instance.BinarySaveTableData<Dictionary<uint, EventCombinationInfo>>(header, EventCombinationInfoDic);

        header = "Event_EventStack_Binary.json";
        list.Add(header);
        JsonLoader.instance.BinarySaveTableData<List<EventStackInfo>>(header, EventStackInfoList);

        header = "Event_EventPocketInfo_Binary.json";
        list.Add(header);
        JsonLoader.instance.BinarySaveTableData<List<EventPocketInfoInfo>>(header, EventPocketInfoInfoList);

        header = "Event_EventPocketList_Binary.json";
        list.Add(header);
        // Final save; the name list now holds all nine file names.
        JsonLoader.instance.BinarySaveTableData<List<EventPocketListInfo>>(header, EventPocketListInfoList);

        // The callback runs synchronously on the calling thread before LowDataConverter returns.
        CB.Invoke(list);
    }
}
