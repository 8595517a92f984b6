/*
 * Loads eleven content tables into the dictionaries and lists declared below.
 * GameDefine.LowDataBinaryLoad picks the path for each table: either the JSON sheet is parsed row
 * by row, or a ready-made binary file is read. LowDataConverter saves the same collections under
 * the binary file names the loader reads, so running it after a JSON load produces the files a
 * later binary load needs. The nested row classes keep most numeric columns in private backing
 * fields. Each such value goes through an EncryptHelper setter call when stored and its getter
 * counterpart when read. The row key and the string, float and JsonCustomData columns stay plain
 * public fields.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.Globalization;

public class ContentsLowData
{
	public enum EffectType { None = 0, PhyPlus = 1, MagPlus = 2, SpdPlus = 3 }

	/// <summary>
	/// Keyed by contentsType, while the other dictionaries are keyed by contentsIdx. A JSON load
	/// appends rows to this existing instance, whereas a binary load replaces the instance with the
	/// one the loader returns.
	/// </summary>
	public Dictionary<short, ContentsGroupInfo> ContentsGroupInfoDic = new Dictionary<short, ContentsGroupInfo>();
	public Dictionary<uint, GoldDungeonDataInfo> GoldDungeonDataInfoDic = new Dictionary<uint, GoldDungeonDataInfo>();
	public Dictionary<uint, InfinityDataInfo> InfinityDataInfoDic = new Dictionary<uint, InfinityDataInfo>();
	/// <summary>
	/// The lists keep sheet row order and, unlike the dictionaries, accept any number of rows with
	/// the same index, so a lookup by index means scanning the list.
	/// </summary>
	public List<ContentsStaticRewardInfo> ContentsStaticRewardInfoList = new List<ContentsStaticRewardInfo>();
	public Dictionary<uint, GuildDungeonDataInfo> GuildDungeonDataInfoDic = new Dictionary<uint, GuildDungeonDataInfo>();
  public Dictionary<uint, IllusionlDungeonInfo> IllusionlDungeonInfoDic = new Dictionary<uint, IllusionlDungeonInfo>();
	public List<IllusionlDungeonCutsceneInfo> IllusionlDungeonCutsceneInfoList = new List<IllusionlDungeonCutsceneInfo>();
	public Dictionary<uint, GuildraidInfo> GuildraidInfoDic = new Dictionary<uint, GuildraidInfo>();
	public List<GuildraidRewardInfo> GuildraidRewardInfoList = new List<GuildraidRewardInfo>();
	public Dictionary<uint, WorldBossRaidInfo> WorldBossRaidInfoDic = new Dictionary<uint, WorldBossRaidInfo>();
	public List<WorldBossRaidRewardInfo> WorldBossRaidRewardInfoList = new List<WorldBossRaidRewardInfo>();


	/// <summary>
	/// Fills the tables one after another in the order the fields are declared. In JSON mode rows
	/// are added to the existing collections, so a second call throws ArgumentException at the
	/// first ContentsGroup row, because Dictionary.Add rejects a key already present. A
	/// FormatException from non-numeric text or an OverflowException from an out-of-range number
	/// stops the method, and every table after the failing one stays unloaded.
	/// </summary>
	public void LoadLowData()
	{

		// The flag is read again before each table, so all eleven tables take the same path only
		// if the flag does not change while this method runs.
		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_ContentsGroup.json");

			// jsonData.list holds one entry per sheet row, and jsonData[i] reaches the same row by
			// position, so the loop visits every row once.
			for (int i = 0; i < jsonData.list.Count; i++)
			{
				ContentsGroupInfo info = new ContentsGroupInfo();
				// Each column suffix matches the parse used: _s short, _us ushort, _ui uint, _b
				// byte, _f float, _c string read through .str, and _j text handed to
				// JsonCustomData. For example, 40000 fits activeLevel_us (ushort, up to 65535),
				// but in enterCount_s short.Parse throws OverflowException, because short stops at
				// 32767.
				info.contentsType = short.Parse(jsonData[i]["contentsType_s"].ToString());
				// This assignment and the other property assignments run through setters, so the
				// backing field holds what SSecureUSHORT returns, not the parsed number itself.
				info.activeLevel = ushort.Parse(jsonData[i]["activeLevel_us"].ToString());
				info.groupName = uint.Parse(jsonData[i]["groupName_ui"].ToString());
				info.image = jsonData[i]["image_c"].str;
				info.enterCount = short.Parse(jsonData[i]["enterCount_s"].ToString());
				info.enterAddCostType = short.Parse(jsonData[i]["enterAddCostType_s"].ToString());
				// The cell is turned back into JSON text with ToString, and that text goes to
				// JsonCustomData without being parsed here.
				info.enterAddCostValue = new JsonCustomData(jsonData[i]["enterAddCostValue_j"].ToString());
				info.baseItem = new JsonCustomData(jsonData[i]["baseItem_j"].ToString());
				info.potionPrice = new JsonCustomData(jsonData[i]["potionPrice_j"].ToString());
				info.playTime = uint.Parse(jsonData[i]["playTime_ui"].ToString());
				info.startTimer = uint.Parse(jsonData[i]["startTimer_ui"].ToString());
				info.bgm = jsonData[i]["bgm_c"].str;

				// Two rows sharing a contentsType make Add throw ArgumentException, which ends the
				// whole load.
				ContentsGroupInfoDic.Add(info.contentsType, info);
			}
		}
		else
		{
			// The file name must match the one LowDataConverter saves under, or this table cannot
			// be read in binary mode.
			ContentsGroupInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<short,ContentsGroupInfo>>("Contents_ContentsGroup_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_GoldDungeonData.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				GoldDungeonDataInfo info = new GoldDungeonDataInfo();
				// contentsIdx is a plain public field and the dictionary key; it is the one
				// numeric column of this row not routed through EncryptHelper.
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.contentsName = uint.Parse(jsonData[i]["contentsName_ui"].ToString());
				info.stageResource = jsonData[i]["stageResource_c"].str;
				info.level = short.Parse(jsonData[i]["level_s"].ToString());
				info.requireIdx = uint.Parse(jsonData[i]["requireIdx_ui"].ToString());
				// float.Parse uses the invariant culture, so a sheet value such as 1.5 reads the
				// same on any device.
				info.takeGoldValue = float.Parse(jsonData[i]["takeGoldValue_f"].ToString(), CultureInfo.InvariantCulture);
				info.clearBonusValue = uint.Parse(jsonData[i]["clearBonusValue_ui"].ToString());
				info.monsterIcon = jsonData[i]["monsterIcon_c"].str;

				// A repeated contentsIdx in the gold dungeon sheet throws here, in the same way as
				// the content group table.
				GoldDungeonDataInfoDic.Add(info.contentsIdx, info);
			}
		}
		else
		{
			GoldDungeonDataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint,GoldDungeonDataInfo>>("Contents_GoldDungeonData_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_InfinityData.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				InfinityDataInfo info = new InfinityDataInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.contentsName = uint.Parse(jsonData[i]["contentsName_ui"].ToString());
				info.stageResource = jsonData[i]["stageResource_c"].str;
				info.level = short.Parse(jsonData[i]["level_s"].ToString());
				info.playTime = uint.Parse(jsonData[i]["playTime_ui"].ToString());
				info.requireIdx = uint.Parse(jsonData[i]["requireIdx_ui"].ToString());
				// mode is parsed as a byte, so any sheet value above 255 or below 0 throws
				// OverflowException.
				info.mode = byte.Parse(jsonData[i]["mode_b"].ToString());
				info.callRewardIndex = uint.Parse(jsonData[i]["callRewardIndex_ui"].ToString());
				info.dayClearRewardValue = uint.Parse(jsonData[i]["dayClearRewardValue_ui"].ToString());
				info.monsterIcon = jsonData[i]["monsterIcon_c"].str;
				info.bgm = jsonData[i]["bgm_c"].str;

				InfinityDataInfoDic.Add(info.contentsIdx, info);
			}
		}
		else
		{
			InfinityDataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint,InfinityDataInfo>>("Contents_InfinityData_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_ContentsStaticReward.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
			    ContentsStaticRewardInfo info = new ContentsStaticRewardInfo();
				// rewardIndex is read into a public field and is not checked for repeats, because
				// the rows go into a list rather than a dictionary.
				info.rewardIndex = uint.Parse(jsonData[i]["rewardIndex_ui"].ToString());
				// The column is spelled packeageIdx in the sheet and in the class, and both
				// spellings must stay identical for the lookup to find it.
				info.packeageIdx = byte.Parse(jsonData[i]["packeageIdx_b"].ToString());
				info.itemLink = uint.Parse(jsonData[i]["itemLink_ui"].ToString());
				info.itemType = byte.Parse(jsonData[i]["itemType_b"].ToString());
				info.itemGroup = byte.Parse(jsonData[i]["itemGroup_b"].ToString());
				info.rewardValue = uint.Parse(jsonData[i]["rewardValue_ui"].ToString());

				ContentsStaticRewardInfoList.Add(info);
			}
		}
		else
		{
			ContentsStaticRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<ContentsStaticRewardInfo>>("Contents_ContentsStaticReward_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_GuildDungeonData.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				GuildDungeonDataInfo info = new GuildDungeonDataInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.gateType = byte.Parse(jsonData[i]["gateType_b"].ToString());
				info.contentsName = uint.Parse(jsonData[i]["contentsName_ui"].ToString());
				info.stageResource = jsonData[i]["stageResource_c"].str;
				info.level = short.Parse(jsonData[i]["level_s"].ToString());
				info.requireIdx = uint.Parse(jsonData[i]["requireIdx_ui"].ToString());
				info.timeLimit = short.Parse(jsonData[i]["timeLimit_s"].ToString());
				info.itemType = byte.Parse(jsonData[i]["itemType_b"].ToString());
				info.itemGroup = byte.Parse(jsonData[i]["itemGroup_b"].ToString());
				info.itemValue = uint.Parse(jsonData[i]["itemValue_ui"].ToString());
				info.monsterIcon = jsonData[i]["monsterIcon_c"].str;
				info.bgm = jsonData[i]["bgm_c"].str;

				// Guild dungeon rows are keyed by contentsIdx, so a repeated index throws
				// ArgumentException here.
				GuildDungeonDataInfoDic.Add(info.contentsIdx , info) ;
			}
		}
		else
		{
			GuildDungeonDataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, GuildDungeonDataInfo>>("Contents_GuildDungeonData_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_IllusionlDungeon.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				IllusionlDungeonInfo info = new IllusionlDungeonInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.contentsName = uint.Parse(jsonData[i]["contentsName_ui"].ToString());
				info.stageResource = jsonData[i]["stageResource_c"].str;
				info.openLevel = short.Parse(jsonData[i]["openLevel_s"].ToString());
				info.itemType = byte.Parse(jsonData[i]["itemType_b"].ToString());
				info.itemGroup = byte.Parse(jsonData[i]["itemGroup_b"].ToString());
				info.itemValue = uint.Parse(jsonData[i]["itemValue_ui"].ToString());
				info.itemClearValue = uint.Parse(jsonData[i]["itemClearValue_ui"].ToString());
				// cutScene is kept as the raw string from the sheet; this loader does not link it
				// to the cutscene table loaded next.
				info.cutScene = jsonData[i]["cutScene_c"].str;
				info.spawnNPCindex = uint.Parse(jsonData[i]["spawnNPCindex_ui"].ToString());

				IllusionlDungeonInfoDic.Add(info.contentsIdx, info);
			}
		}
		else
		{
			IllusionlDungeonInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, IllusionlDungeonInfo>>("Contents_IllusionlDungeon_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_IllusionlDungeonCutscene.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				IllusionlDungeonCutsceneInfo info = new IllusionlDungeonCutsceneInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				// array is stored through SSecureUINT like the other uint columns, and the sheet
				// supplies it as a plain unsigned number.
				info.array = uint.Parse(jsonData[i]["array_ui"].ToString());
				info.localeIndex = uint.Parse(jsonData[i]["localeIndex_ui"].ToString());
				// Parsed with the invariant culture, like takeGoldValue, and kept as a plain
				// public float rather than through EncryptHelper.
				info.textTime = float.Parse(jsonData[i]["textTime_f"].ToString(), CultureInfo.InvariantCulture);
				info.npcIndexSpawn = new JsonCustomData(jsonData[i]["npcIndexSpawn_j"].ToString());

				// Several cutscene rows may share one contentsIdx; the list keeps them in sheet
				// order.
				IllusionlDungeonCutsceneInfoList.Add(info);
			}
		}
		else
		{
			IllusionlDungeonCutsceneInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<IllusionlDungeonCutsceneInfo>>("Contents_IllusionlDungeonCutscene_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_Guildraid.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				GuildraidInfo info = new GuildraidInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.grade = short.Parse(jsonData[i]["grade_s"].ToString());
				// acceptLevel, dropEquipment, dropItem and bossRegenTime are JSON cells, each kept
				// as JsonCustomData built from the cell's text.
				info.acceptLevel = new JsonCustomData(jsonData[i]["acceptLevel_j"].ToString());
				info.contentsName = uint.Parse(jsonData[i]["contentsName_ui"].ToString());
				info.bossId = uint.Parse(jsonData[i]["bossId_ui"].ToString());
				info.boosImg = jsonData[i]["boosImg_c"].str;
				info.bossStory = uint.Parse(jsonData[i]["bossStory_ui"].ToString());
				info.refMonster = uint.Parse(jsonData[i]["refMonster_ui"].ToString());
				info.dropEquipment = new JsonCustomData(jsonData[i]["dropEquipment_j"].ToString());
				info.dropItem = new JsonCustomData(jsonData[i]["dropItem_j"].ToString());
				info.stageResource = jsonData[i]["stageResource_c"].str;
				info.openLevel = short.Parse(jsonData[i]["openLevel_s"].ToString());
				info.bossRegenTime = new JsonCustomData(jsonData[i]["bossRegenTime_j"].ToString());
				info.respawnTime = uint.Parse(jsonData[i]["respawnTime_ui"].ToString());
				info.respawnPrice = uint.Parse(jsonData[i]["respawnPrice_ui"].ToString());
                // enterCost_ui may be missing from a row. The null check then skips it and leaves
                // _enterCost at its zero default, which was never passed through SSecureUINT, so
                // the getter returns GSecureUINT(0) rather than a value stored by the setter.
                if (jsonData[i]["enterCost_ui"] != null)
					info.enterCost = uint.Parse(jsonData[i]["enterCost_ui"].ToString());
				info.monsterIcon = jsonData[i]["monsterIcon_c"].str;
				info.bgm = jsonData[i]["bgm_c"].str;

				// Guild raid rows are keyed by contentsIdx, so a repeated index throws
				// ArgumentException here.
				GuildraidInfoDic.Add(info.contentsIdx, info);
			}
		}
		else
		{
			GuildraidInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, GuildraidInfo>>("Contents_Guildraid_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_GuildraidReward.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				GuildraidRewardInfo info = new GuildraidRewardInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.rewardType = short.Parse(jsonData[i]["rewardType_s"].ToString());
				// rewardGrade and rewardPice are JSON cells, each stored as JsonCustomData.
				info.rewardGrade = new JsonCustomData(jsonData[i]["rewardGrade_j"].ToString());
				info.itemLink = uint.Parse(jsonData[i]["itemLink_ui"].ToString());
				info.itemType = byte.Parse(jsonData[i]["itemType_b"].ToString());
				info.itemGroup = byte.Parse(jsonData[i]["itemGroup_b"].ToString());
				info.rewardValue = uint.Parse(jsonData[i]["rewardValue_ui"].ToString());
				info.rewardGuildCoin = uint.Parse(jsonData[i]["rewardGuildCoin_ui"].ToString());
				info.rewardMithril = uint.Parse(jsonData[i]["rewardMithril_ui"].ToString());
				info.rewardPice = new JsonCustomData(jsonData[i]["rewardPice_j"].ToString());

				// Several reward rows may share one contentsIdx, because this is a list.
				GuildraidRewardInfoList.Add(info);
			}
		}
		else
		{
			GuildraidRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<GuildraidRewardInfo>>("Contents_GuildraidReward_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_WorldBossRaid.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				WorldBossRaidInfo info = new WorldBossRaidInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.acceptLevel = new JsonCustomData(jsonData[i]["acceptLevel_j"].ToString());
				info.contentsName = uint.Parse(jsonData[i]["contentsName_ui"].ToString());
				info.bossId = uint.Parse(jsonData[i]["bossId_ui"].ToString());
				info.boosImg = jsonData[i]["boosImg_c"].str;
				info.bossStory = uint.Parse(jsonData[i]["bossStory_ui"].ToString());
				info.refMonster = uint.Parse(jsonData[i]["refMonster_ui"].ToString());
				info.dropEquipment = new JsonCustomData(jsonData[i]["dropEquipment_j"].ToString());
				info.dropItem = new JsonCustomData(jsonData[i]["dropItem_j"].ToString());
				info.openLevel = short.Parse(jsonData[i]["openLevel_s"].ToString());
				info.respawnTime = uint.Parse(jsonData[i]["respawnTime_ui"].ToString());
				info.respawnPrice = uint.Parse(jsonData[i]["respawnPrice_ui"].ToString());
                // This is the same optional column, with the same zero-default outcome, as in the
                // guild raid table.
                if (jsonData[i]["enterCost_ui"] != null)
					info.enterCost = uint.Parse(jsonData[i]["enterCost_ui"].ToString());
				info.monsterIcon = jsonData[i]["monsterIcon_c"].str;
				info.bgm = jsonData[i]["bgm_c"].str;

				WorldBossRaidInfoDic.Add(info.contentsIdx, info);
			}
		}
		else
		{
			WorldBossRaidInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, WorldBossRaidInfo>>("Contents_WorldBossRaid_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile("Contents_WorldBossRaidReward.json");

			for (int i = 0; i < jsonData.list.Count; i++)
			{
				WorldBossRaidRewardInfo info = new WorldBossRaidRewardInfo();
				info.contentsIdx = uint.Parse(jsonData[i]["contentsIdx_ui"].ToString());
				info.rewardType = short.Parse(jsonData[i]["rewardType_s"].ToString());
				info.rewardGrade = new JsonCustomData(jsonData[i]["rewardGrade_j"].ToString());
				info.itemLink = uint.Parse(jsonData[i]["itemLink_ui"].ToString());
				info.itemType = byte.Parse(jsonData[i]["itemType_b"].ToString());
				info.itemGroup = byte.Parse(jsonData[i]["itemGroup_b"].ToString());
				info.rewardValue = uint.Parse(jsonData[i]["rewardValue_ui"].ToString());
				// rewarditemLink_ui and rewardValue2_ui are both optional. A row without them
				// leaves the matching backing field at zero, and that zero never went through the
				// setter.
				if (jsonData[i]["rewarditemLink_ui"] != null)
					info.rewarditemLink = uint.Parse(jsonData[i]["rewarditemLink_ui"].ToString());
				if (jsonData[i]["rewardValue2_ui"] != null)
					info.rewardValue2 = uint.Parse(jsonData[i]["rewardValue2_ui"].ToString());

				WorldBossRaidRewardInfoList.Add(info);
			}
		}
		else
		{
			// This is the last table; it is saved by the last call in LowDataConverter.
			WorldBossRaidRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<WorldBossRaidRewardInfo>>("Contents_WorldBossRaidReward_Binary.json");
		}
	}

	/// <summary>
	/// Saves all eleven collections with BinarySaveTableData, in the order LoadLowData loads them,
	/// and records each file name in the same order. CB then receives the list once every save call
	/// has returned. The collections are written as they stand, so calling this before LoadLowData
	/// saves empty ones. If a save throws, CB is never called, and a null CB throws only after all
	/// saves have run.
	/// </summary>
	public void LowDataConverter(Action<List<string>> CB)
	{
		// The variable is reused for each table, so the name added to the list is always the exact
		// string the table was saved under.
		string pass;


		List<string> retfileList = new List<string>();

		pass = "Contents_ContentsGroup_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<short, ContentsGroupInfo>>(pass, ContentsGroupInfoDic);
		pass = "Contents_GoldDungeonData_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, GoldDungeonDataInfo>>(pass, GoldDungeonDataInfoDic);
		pass = "Contents_InfinityData_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint,InfinityDataInfo>>(pass, InfinityDataInfoDic);
		pass = "Contents_ContentsStaticReward_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<ContentsStaticRewardInfo>>(pass, ContentsStaticRewardInfoList);
		pass = "Contents_GuildDungeonData_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint,GuildDungeonDataInfo>>(pass, GuildDungeonDataInfoDic);
		pass = "Contents_IllusionlDungeon_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, IllusionlDungeonInfo>>(pass, IllusionlDungeonInfoDic);
		pass = "Contents_IllusionlDungeonCutscene_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<IllusionlDungeonCutsceneInfo>>(pass, IllusionlDungeonCutsceneInfoList);
		pass = "Contents_Guildraid_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, GuildraidInfo>>(pass, GuildraidInfoDic);
		pass = "Contents_GuildraidReward_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<GuildraidRewardInfo>>(pass, GuildraidRewardInfoList);
		pass = "Contents_WorldBossRaid_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, WorldBossRaidInfo>>(pass, WorldBossRaidInfoDic);
		pass = "Contents_WorldBossRaidReward_Binary.json";
		retfileList.Add(pass);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<WorldBossRaidRewardInfo>>(pass, WorldBossRaidRewardInfoList);

		// The callback runs on the calling thread, after the last save call has returned.
		CB(retfileList);
	}

	/// <summary>
	/// Holds one content group row. contentsType, image, bgm and the three JsonCustomData columns
	/// are public fields holding the sheet values as given. The other numeric columns sit in
	/// private fields that hold EncryptHelper output and are reached through the properties below.
	/// </summary>
	[Serializable]
	public class ContentsGroupInfo
	{
		public short contentsType;
		/// <summary>
		/// Holds the SSecureUSHORT result for activeLevel. Writing this field directly would skip
		/// the setter, and the getter would then run GSecureUSHORT on a value that never went
		/// through SSecureUSHORT.
		/// </summary>
		private ushort _activeLevel;
		private uint _groupName;
		public string image;
		private short _enterCount;
		private short _enterAddCostType;
		public JsonCustomData enterAddCostValue;
		public JsonCustomData baseItem;
		public JsonCustomData potionPrice;
		private uint _playTime;
		private uint _startTimer;
		public string bgm;


		/// <summary>
		/// Set stores SSecureUSHORT(value) and get returns GSecureUSHORT of the stored field. Code
		/// should read the value back through this property rather than the field.
		/// </summary>
		public ushort activeLevel
		{
			get
			{
				return EncryptHelper.GSecureUSHORT(_activeLevel);
			}
			set
			{
				_activeLevel = EncryptHelper.SSecureUSHORT(value);
			}
		}

		/// <summary>
		/// This uses the uint pair, unlike activeLevel, because the sheet column is parsed as uint.
		/// </summary>
		public uint groupName
		{
			get
			{
				return EncryptHelper.GSecureUINT(_groupName);
			}
			set
			{
				_groupName = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// enterCount is a short, so a negative sheet value parses and is stored through
		/// SSecureSHORT like any other.
		/// </summary>
		public short enterCount
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_enterCount);
			}
			set
			{
				_enterCount = EncryptHelper.SSecureSHORT(value);
			}
		}

		public short enterAddCostType
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_enterAddCostType);
			}
			set
			{
				_enterAddCostType = EncryptHelper.SSecureSHORT(value);
			}
		}

		/// <summary>
		/// playTime and startTimer both come from uint columns, so any sheet value from 0 to
		/// 4294967295 is accepted.
		/// </summary>
		public uint playTime
		{
			get
			{
				return EncryptHelper.GSecureUINT(_playTime);
			}
			set
			{
				_playTime = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint startTimer
		{
			get
			{
				return EncryptHelper.GSecureUINT(_startTimer);
			}
			set
			{
				_startTimer = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one gold dungeon row, keyed by the public contentsIdx. takeGoldValue is a plain float;
	/// contentsName, level, requireIdx and clearBonusValue go through EncryptHelper pairs.
	/// </summary>
	[Serializable]
	public class GoldDungeonDataInfo
	{
		public uint contentsIdx;
		private uint _contentsName;
		public string stageResource;
		private short _level;
		private uint _requireIdx;
		public float takeGoldValue;
		private uint _clearBonusValue;
		public string monsterIcon;


		public uint contentsName
		{
			get
			{
				return EncryptHelper.GSecureUINT(_contentsName);
			}
			set
			{
				_contentsName = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// level uses the short pair, so it accepts sheet values from -32768 to 32767.
		/// </summary>
		public short level
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_level);
			}
			set
			{
				_level = EncryptHelper.SSecureSHORT(value);
			}
		}

		/// <summary>
		/// requireIdx is stored like the other uint columns; nothing in this class checks it
		/// against other rows.
		/// </summary>
		public uint requireIdx
		{
			get
			{
				return EncryptHelper.GSecureUINT(_requireIdx);
			}
			set
			{
				_requireIdx = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint clearBonusValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_clearBonusValue);
			}
			set
			{
				_clearBonusValue = EncryptHelper.SSecureUINT(value);
			}
		}
	}

	/// <summary>
	/// Holds one infinity dungeon row, keyed by contentsIdx. Apart from the key, stageResource,
	/// monsterIcon and bgm, every column uses an EncryptHelper pair.
	/// </summary>
	[Serializable]
	public class InfinityDataInfo
	{
		public uint contentsIdx;
		private uint _contentsName;
		public string stageResource;
		private short _level;
		private uint _playTime;
		private uint _requireIdx;
		private byte _mode;
		private uint _callRewardIndex;
		private uint _dayClearRewardValue;
		public string monsterIcon;
		public string bgm;


		public uint contentsName
		{
			get
			{
				return EncryptHelper.GSecureUINT(_contentsName);
			}
			set
			{
				_contentsName = EncryptHelper.SSecureUINT(value);
			}
		}

		public short level
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_level);
			}
			set
			{
				_level = EncryptHelper.SSecureSHORT(value);
			}
		}

		public uint playTime
		{
			get
			{
				return EncryptHelper.GSecureUINT(_playTime);
			}
			set
			{
				_playTime = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint requireIdx
		{
			get
			{
				return EncryptHelper.GSecureUINT(_requireIdx);
			}
			set
			{
				_requireIdx = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// mode is the only byte column of this row and so uses the BYTE pair of EncryptHelper
		/// calls.
		/// </summary>
		public byte mode
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_mode);
			}
			set
			{
				_mode = EncryptHelper.SSecureBYTE(value);
			}
		}

		/// <summary>
		/// callRewardIndex and dayClearRewardValue are plain uint columns; this class does not
		/// resolve them against the reward list.
		/// </summary>
		public uint callRewardIndex
		{
			get
			{
				return EncryptHelper.GSecureUINT(_callRewardIndex);
			}
			set
			{
				_callRewardIndex = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint dayClearRewardValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_dayClearRewardValue);
			}
			set
			{
				_dayClearRewardValue = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one static reward row. Only rewardIndex is a plain field; the package, item and value
	/// columns go through EncryptHelper pairs.
	/// </summary>
	[Serializable]
	public class ContentsStaticRewardInfo
	{
		public uint rewardIndex;
		private byte _packeageIdx;
		private uint _itemLink;
		private byte _itemType;
		private byte _itemGroup;
		private uint _rewardValue;


		/// <summary>
		/// packeageIdx is a byte column, so sheet values from 0 to 255 parse and anything else
		/// throws during loading.
		/// </summary>
		public byte packeageIdx
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_packeageIdx);
			}
			set
			{
				_packeageIdx = EncryptHelper.SSecureBYTE(value);
			}
		}

		public uint itemLink
		{
			get
			{
				return EncryptHelper.GSecureUINT(_itemLink);
			}
			set
			{
				_itemLink = EncryptHelper.SSecureUINT(value);
			}
		}

		public byte itemType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemType);
			}
			set
			{
				_itemType = EncryptHelper.SSecureBYTE(value);
			}
		}

		public byte itemGroup
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemGroup);
			}
			set
			{
				_itemGroup = EncryptHelper.SSecureBYTE(value);
			}
		}

		/// <summary>
		/// rewardValue is a uint, so a negative sheet value fails to parse instead of being stored.
		/// </summary>
		public uint rewardValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_rewardValue);
			}
			set
			{
				_rewardValue = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one guild dungeon row, keyed by contentsIdx. stageResource, monsterIcon and bgm are
	/// plain strings; the remaining columns use EncryptHelper pairs that match their types.
	/// </summary>
	[Serializable]
	public class GuildDungeonDataInfo
	{
		public uint contentsIdx;
		private byte _gateType;
		private uint _contentsName;
		public string stageResource;
		private short _level;
		private uint _requireIdx;
		private short _timeLimit;
		private byte _itemType;
		private byte _itemGroup;
		private uint _itemValue;
		public string monsterIcon;
		public string bgm;


		/// <summary>
		/// gateType is a byte column and uses the BYTE pair.
		/// </summary>
		public byte gateType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_gateType);
			}
			set
			{
				_gateType = EncryptHelper.SSecureBYTE(value);
			}
		}

		public uint contentsName
		{
			get
			{
				return EncryptHelper.GSecureUINT(_contentsName);
			}
			set
			{
				_contentsName = EncryptHelper.SSecureUINT(value);
			}
		}

		public short level
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_level);
			}
			set
			{
				_level = EncryptHelper.SSecureSHORT(value);
			}
		}

		public uint requireIdx
		{
			get
			{
				return EncryptHelper.GSecureUINT(_requireIdx);
			}
			set
			{
				_requireIdx = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// timeLimit is a short, so it accepts sheet values up to 32767.
		/// </summary>
		public short timeLimit
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_timeLimit);
			}
			set
			{
				_timeLimit = EncryptHelper.SSecureSHORT(value);
			}
		}

		public byte itemType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemType);
			}
			set
			{
				_itemType = EncryptHelper.SSecureBYTE(value);
			}
		}

		public byte itemGroup
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemGroup);
			}
			set
			{
				_itemGroup = EncryptHelper.SSecureBYTE(value);
			}
		}

		/// <summary>
		/// itemValue goes with itemType and itemGroup in the same row; the three are stored
		/// independently of each other.
		/// </summary>
		public uint itemValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_itemValue);
			}
			set
			{
				_itemValue = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one illusion dungeon row, keyed by contentsIdx. cutScene and stageResource are plain
	/// strings; the other columns use EncryptHelper pairs.
	/// </summary>
	[Serializable]
	public class IllusionlDungeonInfo
	{
		public uint contentsIdx;
		private uint _contentsName;
		public string stageResource;
		private short _openLevel;
		private byte _itemType;
		private byte _itemGroup;
		private uint _itemValue;
		private uint _itemClearValue;
		public string cutScene;
		private uint _spawnNPCindex;


		public uint contentsName
		{
			get
			{
				return EncryptHelper.GSecureUINT(_contentsName);
			}
			set
			{
				_contentsName = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// openLevel uses the short pair, the same as level in the other dungeon rows.
		/// </summary>
		public short openLevel
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_openLevel);
			}
			set
			{
				_openLevel = EncryptHelper.SSecureSHORT(value);
			}
		}

		public byte itemType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemType);
			}
			set
			{
				_itemType = EncryptHelper.SSecureBYTE(value);
			}
		}

		public byte itemGroup
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemGroup);
			}
			set
			{
				_itemGroup = EncryptHelper.SSecureBYTE(value);
			}
		}

		public uint itemValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_itemValue);
			}
			set
			{
				_itemValue = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// itemClearValue is stored separately from itemValue, and both go through SSecureUINT.
		/// </summary>
		public uint itemClearValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_itemClearValue);
			}
			set
			{
				_itemClearValue = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// spawnNPCindex is a uint column and goes through the uint pair like the other uint
		/// columns.
		/// </summary>
		public uint spawnNPCindex
		{
			get
			{
				return EncryptHelper.GSecureUINT(_spawnNPCindex);
			}
			set
			{
				_spawnNPCindex = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one cutscene row. contentsIdx, textTime and npcIndexSpawn are public; array and
	/// localeIndex go through the uint pair.
	/// </summary>
	[Serializable]
	public class IllusionlDungeonCutsceneInfo
	{
		public uint contentsIdx;
		private uint _array;
		private uint _localeIndex;
		public float textTime;
		public JsonCustomData npcIndexSpawn;


		/// <summary>
		/// The property is named array but holds a single uint, not a collection.
		/// </summary>
		public uint array
		{
			get
			{
				return EncryptHelper.GSecureUINT(_array);
			}
			set
			{
				_array = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint localeIndex
		{
			get
			{
				return EncryptHelper.GSecureUINT(_localeIndex);
			}
			set
			{
				_localeIndex = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one guild raid row, keyed by contentsIdx. The JSON columns, images, stage resource,
	/// icon and music are public fields; the numeric columns use EncryptHelper pairs.
	/// </summary>
	[Serializable]
	public class GuildraidInfo
	{
		public uint contentsIdx;
		private short _grade;
		public JsonCustomData acceptLevel;
		private uint _contentsName;
		private uint _bossId;
		public string boosImg;
		private uint _bossStory;
		private uint _refMonster;
		public JsonCustomData dropEquipment;
		public JsonCustomData dropItem;
		public string stageResource;
		private short _openLevel;
		public JsonCustomData bossRegenTime;
		private uint _respawnTime;
		private uint _respawnPrice;
		/// <summary>
		/// Unlike the other backing fields, this one may never be assigned, because the loader
		/// skips rows that lack enterCost_ui.
		/// </summary>
		private uint _enterCost;
		public string monsterIcon;
		public string bgm;


		/// <summary>
		/// grade is a short column stored through the SHORT pair.
		/// </summary>
		public short grade
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_grade);
			}
			set
			{
				_grade = EncryptHelper.SSecureSHORT(value);
			}
		}

		public uint contentsName
		{
			get
			{
				return EncryptHelper.GSecureUINT(_contentsName);
			}
			set
			{
				_contentsName = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint bossId
		{
			get
			{
				return EncryptHelper.GSecureUINT(_bossId);
			}
			set
			{
				_bossId = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint bossStory
		{
			get
			{
				return EncryptHelper.GSecureUINT(_bossStory);
			}
			set
			{
				_bossStory = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint refMonster
		{
			get
			{
				return EncryptHelper.GSecureUINT(_refMonster);
			}
			set
			{
				_refMonster = EncryptHelper.SSecureUINT(value);
			}
		}

		public short openLevel
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_openLevel);
			}
			set
			{
				_openLevel = EncryptHelper.SSecureSHORT(value);
			}
		}

		public uint respawnTime
		{
			get
			{
				return EncryptHelper.GSecureUINT(_respawnTime);
			}
			set
			{
				_respawnTime = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint respawnPrice
		{
			get
			{
				return EncryptHelper.GSecureUINT(_respawnPrice);
			}
			set
			{
				_respawnPrice = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// The getter runs even when the setter never did, in which case it decodes the field's
		/// zero default.
		/// </summary>
		public uint enterCost
		{
			get
			{
				return EncryptHelper.GSecureUINT(_enterCost);
			}
			set
			{
				_enterCost = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one guild raid reward row. contentsIdx, rewardGrade and rewardPice are public; the
	/// type, item, value, guild coin and mithril columns use EncryptHelper pairs.
	/// </summary>
	[Serializable]
	public class GuildraidRewardInfo
	{
		public uint contentsIdx;
		private short _rewardType;
		public JsonCustomData rewardGrade;
		private uint _itemLink;
		private byte _itemType;
		private byte _itemGroup;
		private uint _rewardValue;
		private uint _rewardGuildCoin;
		private uint _rewardMithril;
		public JsonCustomData rewardPice;

		/// <summary>
		/// rewardType is a short column, read and written only through this pair.
		/// </summary>
		public short rewardType
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_rewardType);
			}
			set
			{
				_rewardType = EncryptHelper.SSecureSHORT(value);
			}
		}

		public uint itemLink
		{
			get
			{
				return EncryptHelper.GSecureUINT(_itemLink);
			}
			set
			{
				_itemLink = EncryptHelper.SSecureUINT(value);
			}
		}

		public byte itemType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemType);
			}
			set
			{
				_itemType = EncryptHelper.SSecureBYTE(value);
			}
		}

		public byte itemGroup
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemGroup);
			}
			set
			{
				_itemGroup = EncryptHelper.SSecureBYTE(value);
			}
		}

		public uint rewardValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_rewardValue);
			}
			set
			{
				_rewardValue = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// rewardGuildCoin and rewardMithril are separate uint columns, and each is always set by
		/// the loader.
		/// </summary>
		public uint rewardGuildCoin
		{
			get
			{
				return EncryptHelper.GSecureUINT(_rewardGuildCoin);
			}
			set
			{
				_rewardGuildCoin = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint rewardMithril
		{
			get
			{
				return EncryptHelper.GSecureUINT(_rewardMithril);
			}
			set
			{
				_rewardMithril = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one world boss row: the same columns as GuildraidInfo without grade, stageResource and
	/// bossRegenTime, stored the same way.
	/// </summary>
	[Serializable]
	public class WorldBossRaidInfo
	{
		public uint contentsIdx;
		public JsonCustomData acceptLevel;
		private uint _contentsName;
		private uint _bossId;
		public string boosImg;
		private uint _bossStory;
		private uint _refMonster;
		public JsonCustomData dropEquipment;
		public JsonCustomData dropItem;
		private short _openLevel;
		private uint _respawnTime;
		private uint _respawnPrice;
		/// <summary>
		/// As in GuildraidInfo, this field stays at its default when the sheet row has no
		/// enterCost_ui.
		/// </summary>
		private uint _enterCost;
		public string monsterIcon;
		public string bgm;


		public uint contentsName
		{
			get
			{
				return EncryptHelper.GSecureUINT(_contentsName);
			}
			set
			{
				_contentsName = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint bossId
		{
			get
			{
				return EncryptHelper.GSecureUINT(_bossId);
			}
			set
			{
				_bossId = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint bossStory
		{
			get
			{
				return EncryptHelper.GSecureUINT(_bossStory);
			}
			set
			{
				_bossStory = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint refMonster
		{
			get
			{
				return EncryptHelper.GSecureUINT(_refMonster);
			}
			set
			{
				_refMonster = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// openLevel is a short here too, matching the guild raid row.
		/// </summary>
		public short openLevel
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_openLevel);
			}
			set
			{
				_openLevel = EncryptHelper.SSecureSHORT(value);
			}
		}

		public uint respawnTime
		{
			get
			{
				return EncryptHelper.GSecureUINT(_respawnTime);
			}
			set
			{
				_respawnTime = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint respawnPrice
		{
			get
			{
				return EncryptHelper.GSecureUINT(_respawnPrice);
			}
			set
			{
				_respawnPrice = EncryptHelper.SSecureUINT(value);
			}
		}

		public uint enterCost
		{
			get
			{
				return EncryptHelper.GSecureUINT(_enterCost);
			}
			set
			{
				_enterCost = EncryptHelper.SSecureUINT(value);
			}
		}

	}

	/// <summary>
	/// Holds one world boss reward row: the first seven columns of GuildraidRewardInfo, without
	/// guild coin, mithril or rewardPice, plus two optional uint columns.
	/// </summary>
	[Serializable]
	public class WorldBossRaidRewardInfo
	{
		public uint contentsIdx;
		private short _rewardType;
		public JsonCustomData rewardGrade;
		private uint _itemLink;
		private byte _itemType;
		private byte _itemGroup;
		private uint _rewardValue;
		private uint _rewarditemLink;
		private uint _rewardValue2;


		public short rewardType
		{
			get
			{
				return EncryptHelper.GSecureSHORT(_rewardType);
			}
			set
			{
				_rewardType = EncryptHelper.SSecureSHORT(value);
			}
		}

		public uint itemLink
		{
			get
			{
				return EncryptHelper.GSecureUINT(_itemLink);
			}
			set
			{
				_itemLink = EncryptHelper.SSecureUINT(value);
			}
		}

		public byte itemType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemType);
			}
			set
			{
				_itemType = EncryptHelper.SSecureBYTE(value);
			}
		}

		public byte itemGroup
		{
			get
			{
				return EncryptHelper.GSecureBYTE(_itemGroup);
			}
			set
			{
				_itemGroup = EncryptHelper.SSecureBYTE(value);
			}
		}

		public uint rewardValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(_rewardValue);
			}
			set
			{
				_rewardValue = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// rewarditemLink is only set when its column is present, otherwise the getter decodes the
		/// zero default.
		/// </summary>
		public uint rewarditemLink
		{
			get
			{
				return EncryptHelper.GSecureUINT(_rewarditemLink);
			}
			set
			{
				_rewarditemLink = EncryptHelper.SSecureUINT(value);
			}
		}

		/// <summary>
		/// rewardValue2 follows the same optional rule as rewarditemLink and is filled
		/// independently of it.
		/// </summary>
		public uint rewardValue2
		{
			get
			{
				return EncryptHelper.GSecureUINT(_rewardValue2);
			}
			set
			{
				_rewardValue2 = EncryptHelper.SSecureUINT(value);
			}
		}

	}

}
