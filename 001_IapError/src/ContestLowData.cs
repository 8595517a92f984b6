/*
 * Loads the contest tables into in-memory collections and can write those collections back out as
 * binary table files. LoadLowData chooses one source per table from GameDefine.LowDataBinaryLoad:
 * it either parses the JSON rows field by field or replaces the whole collection with the binary
 * copy. LowDataConverter saves the current contents of all eight collections and passes their file
 * names to a callback, so it only has useful data after a JSON-mode load. The nested row classes
 * keep most numeric values in private backing fields that are written through EncryptHelper's
 * SSecure methods and read through its GSecure methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The public collections are shared state: LoadLowData fills or replaces them and LowDataConverter
/// reads them, so callers should run LoadLowData first.
/// </summary>
public class ContestLowData
{
    /// <summary>
    /// A list rather than a dictionary, so lookups by stage must scan it. In JSON mode the rows
    /// keep the order of the source file.
    /// </summary>
    public List<BaseInfoInfo> BaseInfoInfoList = new List<BaseInfoInfo>();
    /// <summary>
    /// Keyed by ExpeditionInfo.stageIdx. Each dictionary table here is keyed by a plain, unwrapped
    /// field of its row.
    /// </summary>
    public Dictionary<uint, ExpeditionInfo> ExpeditionInfoDic = new Dictionary<uint, ExpeditionInfo>();
    /// <summary>
    /// Kept as a list because, unlike the keyed tables, several rows may share one stageIdx, one
    /// row per monster.
    /// </summary>
    public List<ExpeditionPointInfo> ExpeditionPointInfoList = new List<ExpeditionPointInfo>();
    public Dictionary<uint, BridgeInfo> BridgeInfoDic = new Dictionary<uint, BridgeInfo>();
    public Dictionary<uint, BlizzardFieldInfo> BlizzardFieldInfoDic = new Dictionary<uint, BlizzardFieldInfo>();
    public Dictionary<uint, ColosseumInfo> ColosseumInfoDic = new Dictionary<uint, ColosseumInfo>();
    public Dictionary<uint, ColosseumPcRespawnInfo> ColosseumPcRespawnInfoDic = new Dictionary<uint, ColosseumPcRespawnInfo>();
    public Dictionary<uint, RewardInfo> RewardInfoDic = new Dictionary<uint, RewardInfo>();

    public ContestLowData()
    {
    }

    /// <summary>
    /// Each of the eight tables repeats the same pattern: read JSON and parse each row, or load the
    /// binary file whole. In JSON mode rows are appended or added, so a second call on the same
    /// instance appends duplicate rows to the lists and throws on the first dictionary key that
    /// already exists.
    /// </summary>
    public void LoadLowData()
    {
        // The flag is read again before every table. A caller that wants a single source for all
        // tables must not change it while this method runs.
        if (GameDefine.LowDataBinaryLoad == false)
        {
            // The file name must match the one the table was exported under. The binary
            // counterpart in the else branch uses the same stem with a "_Binary" suffix.
            JSONObject jsonObject_Contest_BaseInfo = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_BaseInfo.json");

            // Row i of the top-level JSON array becomes one BaseInfoInfo. An empty array leaves
            // the list as it was.
            for (int i = 0; i < jsonObject_Contest_BaseInfo.list.Count; i++)
            {
                BaseInfoInfo infoClass = new BaseInfoInfo();
                // Each numeric column is parsed from its text form with the type named by the key
                // suffix (_s short, _ui uint, _us ushort, _b byte). Text that does not fit throws,
                // for example "-1" into a uint column throws OverflowException, and that stops the
                // whole load.
                infoClass.contentsType = short.Parse(jsonObject_Contest_BaseInfo[i]["contentsType_s"].ToString());
				infoClass.stageId = uint.Parse(jsonObject_Contest_BaseInfo[i]["stageId_ui"].ToString());
				infoClass.stageName = uint.Parse(jsonObject_Contest_BaseInfo[i]["stageName_ui"].ToString());
				infoClass.stageAttr = short.Parse(jsonObject_Contest_BaseInfo[i]["stageAttr_s"].ToString());
				// ushort accepts 0 to 65535, so an activeLevel of "70000" would throw
				// OverflowException here.
				infoClass.activeLevel = ushort.Parse(jsonObject_Contest_BaseInfo[i]["activeLevel_us"].ToString());
				infoClass.openLevel = short.Parse(jsonObject_Contest_BaseInfo[i]["openLevel_s"].ToString());
				// Columns with the _j suffix are nested JSON. Their raw text is handed to
				// JsonCustomData rather than being parsed into a fixed type.
				infoClass.openPoint = new JsonCustomData(jsonObject_Contest_BaseInfo[i]["openPoint_j"].ToString());
				infoClass.enterCount = short.Parse(jsonObject_Contest_BaseInfo[i]["enterCount_s"].ToString());
				infoClass.timeLimit = uint.Parse(jsonObject_Contest_BaseInfo[i]["timeLimit_ui"].ToString());
				// Columns with the _c suffix are read through .str instead of ToString(), so the
				// stored value is the string content rather than a serialized JSON form.
				infoClass.monsterIcon = jsonObject_Contest_BaseInfo[i]["monsterIcon_c"].str;
				infoClass.maxUser = short.Parse(jsonObject_Contest_BaseInfo[i]["maxUser_s"].ToString());
				// countTime is a byte, so only "0" to "255" parse. A value such as "300" throws
				// OverflowException.
				infoClass.countTime = byte.Parse(jsonObject_Contest_BaseInfo[i]["countTime_b"].ToString());
				infoClass.respawnTime = uint.Parse(jsonObject_Contest_BaseInfo[i]["respawnTime_ui"].ToString());
				infoClass.baseItem = new JsonCustomData(jsonObject_Contest_BaseInfo[i]["baseItem_j"].ToString());
				infoClass.potionPrice = new JsonCustomData(jsonObject_Contest_BaseInfo[i]["potionPrice_j"].ToString());
				infoClass.ticketPrice = new JsonCustomData(jsonObject_Contest_BaseInfo[i]["ticketPrice_j"].ToString());
				infoClass.respawnPrice = uint.Parse(jsonObject_Contest_BaseInfo[i]["respawnPrice_ui"].ToString());
				infoClass.sTime = new JsonCustomData(jsonObject_Contest_BaseInfo[i]["sTime_j"].ToString());
				infoClass.kTime = uint.Parse(jsonObject_Contest_BaseInfo[i]["kTime_ui"].ToString());
				infoClass.bgm = jsonObject_Contest_BaseInfo[i]["bgm_c"].str;
                // Each row is built fully before it is added. If a parse throws, the list keeps
                // only the earlier rows.
                this.BaseInfoInfoList.Add(infoClass);
            }
        }
		else
		{
			// Replaces the list instance created by the field initializer. Any reference a caller
			// took before this call still points to the old list.
			this.BaseInfoInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<BaseInfoInfo>>("Contest_BaseInfo_Binary.json");
		}

		if (GameDefine.LowDataBinaryLoad == false)
		{
			JSONObject jsonObject_Contest_Expedition = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_Expedition.json");

			for (int i = 0; i < jsonObject_Contest_Expedition.list.Count; i++)
			{
				// Same row pattern as above. Here stageIdx doubles as the dictionary key.
				ExpeditionInfo infoClass = new ExpeditionInfo();
				infoClass.stageIdx = uint.Parse(jsonObject_Contest_Expedition[i]["stageIdx_ui"].ToString());
				infoClass.monsterMaxCount = uint.Parse(jsonObject_Contest_Expedition[i]["monsterMaxCount_ui"].ToString());
				infoClass.bossBattleTime = uint.Parse(jsonObject_Contest_Expedition[i]["bossBattleTime_ui"].ToString());
				infoClass.ratingValue1 = new JsonCustomData(jsonObject_Contest_Expedition[i]["ratingValue1_j"].ToString());
				infoClass.pointReward = new JsonCustomData(jsonObject_Contest_Expedition[i]["pointReward_j"].ToString());
				infoClass.ratingValue2 = new JsonCustomData(jsonObject_Contest_Expedition[i]["ratingValue2_j"].ToString());
				infoClass.boxGachaIdx = new JsonCustomData(jsonObject_Contest_Expedition[i]["boxGachaIdx_j"].ToString());
                // Dictionary.Add throws ArgumentException on a duplicate key. Two rows with the
                // same stageIdx therefore abort the load instead of one row overwriting the other.
                this.ExpeditionInfoDic.Add(infoClass.stageIdx, infoClass);
            }
        }
		else
		{
			// The whole dictionary is swapped for the deserialized one, so its keys come from the
			// binary file rather than from re-reading stageIdx.
			this.ExpeditionInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, ExpeditionInfo>>("Contest_Expedition_Binary.json");
		}

		if (GameDefine.LowDataBinaryLoad == false)
		{
			JSONObject jsonObject_Contest_ExpeditionPoint = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_ExpeditionPoint.json");

			for (int i = 0; i < jsonObject_Contest_ExpeditionPoint.list.Count; i++)
			{
				ExpeditionPointInfo infoClass = new ExpeditionPointInfo();
				// stageIdx is not unique in this table. Callers filter the list by stageIdx and
				// monsterId to find one row.
				infoClass.stageIdx = uint.Parse(jsonObject_Contest_ExpeditionPoint[i]["stageIdx_ui"].ToString());
				infoClass.monsterId = uint.Parse(jsonObject_Contest_ExpeditionPoint[i]["monsterId_ui"].ToString());
				// point is a short, so values outside -32768 to 32767 fail to parse.
				infoClass.point = short.Parse(jsonObject_Contest_ExpeditionPoint[i]["point_s"].ToString());
                this.ExpeditionPointInfoList.Add(infoClass);
            }
        }
		else
		{
			this.ExpeditionPointInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<ExpeditionPointInfo>>("Contest_ExpeditionPoint_Binary.json");
		}

		if (GameDefine.LowDataBinaryLoad == false)
		{
			JSONObject jsonObject_Contest_Bridge = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_Bridge.json");

			for (int i = 0; i < jsonObject_Contest_Bridge.list.Count; i++)
			{
				BridgeInfo infoClass = new BridgeInfo();
				// rankId is the key for BridgeInfoDic, so it must be unique across the Bridge
				// file.
				infoClass.rankId = uint.Parse(jsonObject_Contest_Bridge[i]["rankId_ui"].ToString());
				infoClass.gradeGroup = byte.Parse(jsonObject_Contest_Bridge[i]["gradeGroup_b"].ToString());
				infoClass.gradeName = uint.Parse(jsonObject_Contest_Bridge[i]["gradeName_ui"].ToString());
				infoClass.grade = byte.Parse(jsonObject_Contest_Bridge[i]["grade_b"].ToString());
				infoClass.rankType = byte.Parse(jsonObject_Contest_Bridge[i]["rankType_b"].ToString());
				infoClass.rankMinValue = uint.Parse(jsonObject_Contest_Bridge[i]["rankMinValue_ui"].ToString());
				// The MAX spelling in this key and in the property must match the JSON column name
				// exactly. Renaming either side breaks the lookup.
				infoClass.rankMAXValue = uint.Parse(jsonObject_Contest_Bridge[i]["rankMAXValue_ui"].ToString());
				// In this table rewardId is nested JSON. In the Colosseum table the same column
				// name is a single uint, so the two cannot be read the same way.
				infoClass.rewardId = new JsonCustomData(jsonObject_Contest_Bridge[i]["rewardId_j"].ToString());
				infoClass.icon = jsonObject_Contest_Bridge[i]["icon_c"].str;
                this.BridgeInfoDic.Add(infoClass.rankId, infoClass);
            }
        }
		else
		{
			this.BridgeInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, BridgeInfo>>("Contest_Bridge_Binary.json");
		}

		if (GameDefine.LowDataBinaryLoad == false)
		{
			JSONObject jsonObject_Contest_BlizzardField = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_BlizzardField.json");

			for (int i = 0; i < jsonObject_Contest_BlizzardField.list.Count; i++)
			{
				BlizzardFieldInfo infoClass = new BlizzardFieldInfo();
				infoClass.stageIdx = uint.Parse(jsonObject_Contest_BlizzardField[i]["stageIdx_ui"].ToString());
				infoClass.winTeamRewardGacha = uint.Parse(jsonObject_Contest_BlizzardField[i]["winTeamRewardGacha_ui"].ToString());
				infoClass.loseTeamRewardGacha = uint.Parse(jsonObject_Contest_BlizzardField[i]["loseTeamRewardGacha_ui"].ToString());
				infoClass.winTeamReward = uint.Parse(jsonObject_Contest_BlizzardField[i]["winTeamReward_ui"].ToString());
				infoClass.winTeamRewardCount = uint.Parse(jsonObject_Contest_BlizzardField[i]["winTeamRewardCount_ui"].ToString());
				infoClass.loseTeamReward = uint.Parse(jsonObject_Contest_BlizzardField[i]["loseTeamReward_ui"].ToString());
				infoClass.loseTeamRewardCount = uint.Parse(jsonObject_Contest_BlizzardField[i]["loseTeamRewardCount_ui"].ToString());
                // Keyed by stageIdx, so there is at most one BlizzardField row per stage.
                this.BlizzardFieldInfoDic.Add(infoClass.stageIdx, infoClass);
            }
        }
		else
		{
			this.BlizzardFieldInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, BlizzardFieldInfo>>("Contest_BlizzardField_Binary.json");
		}

		if (GameDefine.LowDataBinaryLoad == false)
		{
			JSONObject jsonObject_Contest_Colosseum = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_Colosseum.json");

			for (int i = 0; i < jsonObject_Contest_Colosseum.list.Count; i++)
			{
				ColosseumInfo infoClass = new ColosseumInfo();
				infoClass.rankId = uint.Parse(jsonObject_Contest_Colosseum[i]["rankId_ui"].ToString());
				infoClass.rankType = byte.Parse(jsonObject_Contest_Colosseum[i]["rankType_b"].ToString());
				// The column array_us is stored in a property named array. It is an ordinary
				// ushort, not a collection.
				infoClass.array = ushort.Parse(jsonObject_Contest_Colosseum[i]["array_us"].ToString());
				infoClass.rankMinValue = uint.Parse(jsonObject_Contest_Colosseum[i]["rankMinValue_ui"].ToString());
				infoClass.rankMaxValue = uint.Parse(jsonObject_Contest_Colosseum[i]["rankMaxValue_ui"].ToString());
				// A single uint. It can serve as a key into RewardInfoDic, which is keyed by the
				// same name.
				infoClass.rewardId = uint.Parse(jsonObject_Contest_Colosseum[i]["rewardId_ui"].ToString());
                this.ColosseumInfoDic.Add(infoClass.rankId, infoClass);
            }
        }
		else
		{
			this.ColosseumInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, ColosseumInfo>>("Contest_Colosseum_Binary.json");
		}

		if (GameDefine.LowDataBinaryLoad == false)
		{
			JSONObject jsonObject_Contest_ColosseumPcRespawn = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_ColosseumPcRespawn.json");

			for (int i = 0; i < jsonObject_Contest_ColosseumPcRespawn.list.Count; i++)
			{
				ColosseumPcRespawnInfo infoClass = new ColosseumPcRespawnInfo();
				infoClass.spawnIdx = uint.Parse(jsonObject_Contest_ColosseumPcRespawn[i]["spawnIdx_ui"].ToString());
				// spawnXY keeps its raw nested JSON, so the coordinates stay unparsed until
				// JsonCustomData is read.
				infoClass.spawnXY = new JsonCustomData(jsonObject_Contest_ColosseumPcRespawn[i]["spawnXY_j"].ToString());
                // A duplicate spawnIdx throws, just as with the other dictionaries.
                this.ColosseumPcRespawnInfoDic.Add(infoClass.spawnIdx, infoClass);
            }
        }
		else
		{
			this.ColosseumPcRespawnInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, ColosseumPcRespawnInfo>>("Contest_ColosseumPcRespawn_Binary.json");
		}

		if (GameDefine.LowDataBinaryLoad == false)
		{
			JSONObject jsonObject_Contest_Reward = Singleton<JsonLoader>.instance.LoadJsonFile("Contest_Reward.json");

			for (int i = 0; i < jsonObject_Contest_Reward.list.Count; i++)
			{
				RewardInfo infoClass = new RewardInfo();
				infoClass.rewardId = uint.Parse(jsonObject_Contest_Reward[i]["rewardId_ui"].ToString());
				infoClass.itemLink = uint.Parse(jsonObject_Contest_Reward[i]["itemLink_ui"].ToString());
				infoClass.itemType = byte.Parse(jsonObject_Contest_Reward[i]["itemType_b"].ToString());
				infoClass.itemGroup = byte.Parse(jsonObject_Contest_Reward[i]["itemGroup_b"].ToString());
				infoClass.rewardValue = uint.Parse(jsonObject_Contest_Reward[i]["rewardValue_ui"].ToString());
                // rewardId must be unique in the Reward file, so each reward id maps to exactly
                // one item row.
                this.RewardInfoDic.Add(infoClass.rewardId, infoClass);
            }
        }
		else
		{
			this.RewardInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, RewardInfo>>("Contest_Reward_Binary.json");
		}

	}

	/// <summary>
	/// Writes every table in its current in-memory state, in the same order that LoadLowData reads
	/// them. CB then receives the written file names in that order, eight entries. A null CB throws
	/// only after all eight saves have already run.
	/// </summary>
	public void LowDataConverter(Action<List<string>> CB)
	{
		string tableName;
		// Collects the file names in save order. It is the only data passed to the callback.
		List<string> convertTableList = new List<string>();

		// These names must stay identical to the ones in LoadLowData's binary branches, or a later
		// binary-mode load will not find the files.
		tableName = "Contest_BaseInfo_Binary.json";
		convertTableList.Add(tableName);
		// Whatever the list holds now is saved. If LoadLowData has not run in JSON mode, this is
		// an empty list or the earlier binary copy.
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, BaseInfoInfoList);

		tableName = "Contest_Expedition_Binary.json";
		convertTableList.Add(tableName);
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, ExpeditionInfoDic);

		tableName = "Contest_ExpeditionPoint_Binary.json";
		convertTableList.Add(tableName);
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, ExpeditionPointInfoList);

		tableName = "Contest_Bridge_Binary.json";
		convertTableList.Add(tableName);
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, BridgeInfoDic);

		tableName = "Contest_BlizzardField_Binary.json";
		convertTableList.Add(tableName);
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, BlizzardFieldInfoDic);

		tableName = "Contest_Colosseum_Binary.json";
		convertTableList.Add(tableName);
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, ColosseumInfoDic);

		tableName = "Contest_ColosseumPcRespawn_Binary.json";
		convertTableList.Add(tableName);
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, ColosseumPcRespawnInfoDic);

		tableName = "Contest_Reward_Binary.json";
		convertTableList.Add(tableName);
		Singleton<JsonLoader>.instance.BinarySaveTableData(tableName, RewardInfoDic);

		// Runs synchronously after the last save, so the callback can assume every listed file
		// write has been requested.
		CB(convertTableList);
	}


	// 로우 데이터
	[Serializable]
	public class BaseInfoInfo
	{
		/// <summary>
		/// contentsType is a plain field, while most of the numeric columns beside it go through
		/// EncryptHelper.
		/// </summary>
		public short contentsType;
		/// <summary>
		/// Holds the value returned by SSecureUINT, not the stage id itself. Code must go through
		/// the stageId property; reading _stageId directly yields the stored form.
		/// </summary>
		private uint _stageId;
		/// <summary>
		/// The getter applies GSecureUINT to the stored form on every read, so the stored form is
		/// never handed out as the stage id.
		/// </summary>
		public uint stageId
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._stageId);
			}
			set
			{
				this._stageId = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _stageName;
		public uint stageName
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._stageName);
			}
			set
			{
				this._stageName = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private short _stageAttr;
		public short stageAttr
		{
			get
			{
				return EncryptHelper.GSecureSHORT(this._stageAttr);
			}
			set
			{
				this._stageAttr = EncryptHelper.SSecureSHORT(value);
			}
		}
		
		

		private ushort _activeLevel;
		public ushort activeLevel
		{
			get
			{
				return EncryptHelper.GSecureUSHORT(this._activeLevel);
			}
			set
			{
				this._activeLevel = EncryptHelper.SSecureUSHORT(value);
			}
		}
		
		

		private short _openLevel;
		public short openLevel
		{
			get
			{
				return EncryptHelper.GSecureSHORT(this._openLevel);
			}
			set
			{
				this._openLevel = EncryptHelper.SSecureSHORT(value);
			}
		}
		
		/// <summary>
		/// Nested JSON columns are kept as plain public JsonCustomData fields and do not pass
		/// through EncryptHelper.
		/// </summary>
		public JsonCustomData openPoint;
		

		private short _enterCount;
		public short enterCount
		{
			get
			{
				return EncryptHelper.GSecureSHORT(this._enterCount);
			}
			set
			{
				this._enterCount = EncryptHelper.SSecureSHORT(value);
			}
		}
		
		

		private uint _timeLimit;
		public uint timeLimit
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._timeLimit);
			}
			set
			{
				this._timeLimit = EncryptHelper.SSecureUINT(value);
			}
		}
		
		/// <summary>
		/// Plain string read from the _c column. It holds the icon value as text and is not
		/// wrapped.
		/// </summary>
		public string monsterIcon;
		

		/// <summary>
		/// maxUser is signed short, matching the _s suffix of its column, so it must fit -32768 to
		/// 32767.
		/// </summary>
		private short _maxUser;
		public short maxUser
		{
			get
			{
				return EncryptHelper.GSecureSHORT(this._maxUser);
			}
			set
			{
				this._maxUser = EncryptHelper.SSecureSHORT(value);
			}
		}
		
		

		private byte _countTime;
		public byte countTime
		{
			get
			{
				return EncryptHelper.GSecureBYTE(this._countTime);
			}
			set
			{
				this._countTime = EncryptHelper.SSecureBYTE(value);
			}
		}
		
		

		private uint _respawnTime;
		public uint respawnTime
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._respawnTime);
			}
			set
			{
				this._respawnTime = EncryptHelper.SSecureUINT(value);
			}
		}
		
		public JsonCustomData baseItem;
		public JsonCustomData potionPrice;
		public JsonCustomData ticketPrice;
		

		private uint _respawnPrice;
		public uint respawnPrice
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._respawnPrice);
			}
			set
			{
				this._respawnPrice = EncryptHelper.SSecureUINT(value);
			}
		}
		
		public JsonCustomData sTime;
		

		private uint _kTime;
		public uint kTime
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._kTime);
			}
			set
			{
				this._kTime = EncryptHelper.SSecureUINT(value);
			}
		}
		
		public string bgm;
	}

	/// <summary>
	/// One row of the expedition table, stored in ExpeditionInfoDic under stageIdx.
	/// </summary>
	[Serializable]
	public class ExpeditionInfo
	{
		/// <summary>
		/// Left unwrapped because it is the dictionary key written by LoadLowData.
		/// </summary>
		public uint stageIdx;
		private uint _monsterMaxCount;
		public uint monsterMaxCount
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._monsterMaxCount);
			}
			set
			{
				this._monsterMaxCount = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _bossBattleTime;
		public uint bossBattleTime
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._bossBattleTime);
			}
			set
			{
				this._bossBattleTime = EncryptHelper.SSecureUINT(value);
			}
		}
		
		public JsonCustomData ratingValue1;
		public JsonCustomData pointReward;
		public JsonCustomData ratingValue2;
		public JsonCustomData boxGachaIdx;
	}

	/// <summary>
	/// One row of the expedition point table. Rows are looked up by pairing stageIdx with
	/// monsterId.
	/// </summary>
	[Serializable]
	public class ExpeditionPointInfo
	{
		/// <summary>
		/// Plain field, unlike monsterId and point, which go through EncryptHelper.
		/// </summary>
		public uint stageIdx;
		private uint _monsterId;
		public uint monsterId
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._monsterId);
			}
			set
			{
				this._monsterId = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private short _point;
		public short point
		{
			get
			{
				return EncryptHelper.GSecureSHORT(this._point);
			}
			set
			{
				this._point = EncryptHelper.SSecureSHORT(value);
			}
		}
		
	}

	/// <summary>
	/// One grade band of the bridge ranking. rankMinValue and rankMAXValue give its lower and upper
	/// bounds.
	/// </summary>
	[Serializable]
	public class BridgeInfo
	{
		/// <summary>
		/// Plain key field for BridgeInfoDic.
		/// </summary>
		public uint rankId;
		private byte _gradeGroup;
		public byte gradeGroup
		{
			get
			{
				return EncryptHelper.GSecureBYTE(this._gradeGroup);
			}
			set
			{
				this._gradeGroup = EncryptHelper.SSecureBYTE(value);
			}
		}
		
		

		private uint _gradeName;
		public uint gradeName
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._gradeName);
			}
			set
			{
				this._gradeName = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private byte _grade;
		public byte grade
		{
			get
			{
				return EncryptHelper.GSecureBYTE(this._grade);
			}
			set
			{
				this._grade = EncryptHelper.SSecureBYTE(value);
			}
		}
		
		

		private byte _rankType;
		public byte rankType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(this._rankType);
			}
			set
			{
				this._rankType = EncryptHelper.SSecureBYTE(value);
			}
		}
		
		

		private uint _rankMinValue;
		public uint rankMinValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._rankMinValue);
			}
			set
			{
				this._rankMinValue = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _rankMAXValue;
		public uint rankMAXValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._rankMAXValue);
			}
			set
			{
				this._rankMAXValue = EncryptHelper.SSecureUINT(value);
			}
		}
		
		/// <summary>
		/// Nested JSON of reward ids, unlike ColosseumInfo.rewardId, which is a single uint.
		/// </summary>
		public JsonCustomData rewardId;
		public string icon;
	}

	/// <summary>
	/// One row per stage of the blizzard field table, holding separate reward values for the
	/// winning and losing teams.
	/// </summary>
	[Serializable]
	public class BlizzardFieldInfo
	{
		/// <summary>
		/// Plain key field for BlizzardFieldInfoDic.
		/// </summary>
		public uint stageIdx;
		private uint _winTeamRewardGacha;
		public uint winTeamRewardGacha
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._winTeamRewardGacha);
			}
			set
			{
				this._winTeamRewardGacha = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _loseTeamRewardGacha;
		public uint loseTeamRewardGacha
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._loseTeamRewardGacha);
			}
			set
			{
				this._loseTeamRewardGacha = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _winTeamReward;
		public uint winTeamReward
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._winTeamReward);
			}
			set
			{
				this._winTeamReward = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _winTeamRewardCount;
		public uint winTeamRewardCount
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._winTeamRewardCount);
			}
			set
			{
				this._winTeamRewardCount = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _loseTeamReward;
		public uint loseTeamReward
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._loseTeamReward);
			}
			set
			{
				this._loseTeamReward = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _loseTeamRewardCount;
		public uint loseTeamRewardCount
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._loseTeamRewardCount);
			}
			set
			{
				this._loseTeamRewardCount = EncryptHelper.SSecureUINT(value);
			}
		}
		
	}

	/// <summary>
	/// One colosseum rank band, keyed by rankId, that links to a single reward through rewardId.
	/// </summary>
	[Serializable]
	public class ColosseumInfo
	{
		/// <summary>
		/// Plain key field for ColosseumInfoDic.
		/// </summary>
		public uint rankId;
		private byte _rankType;
		public byte rankType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(this._rankType);
			}
			set
			{
				this._rankType = EncryptHelper.SSecureBYTE(value);
			}
		}
		
		

		/// <summary>
		/// Backing field for the array property. It is stored through SSecureUSHORT like the other
		/// wrapped values.
		/// </summary>
		private ushort _array;
		public ushort array
		{
			get
			{
				return EncryptHelper.GSecureUSHORT(this._array);
			}
			set
			{
				this._array = EncryptHelper.SSecureUSHORT(value);
			}
		}
		
		

		private uint _rankMinValue;
		public uint rankMinValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._rankMinValue);
			}
			set
			{
				this._rankMinValue = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _rankMaxValue;
		public uint rankMaxValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._rankMaxValue);
			}
			set
			{
				this._rankMaxValue = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private uint _rewardId;
		public uint rewardId
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._rewardId);
			}
			set
			{
				this._rewardId = EncryptHelper.SSecureUINT(value);
			}
		}
		
	}

	/// <summary>
	/// A row with no wrapped members: the spawn index and its raw coordinate JSON are both plain
	/// fields.
	/// </summary>
	[Serializable]
	public class ColosseumPcRespawnInfo
	{
		/// <summary>
		/// Key for ColosseumPcRespawnInfoDic.
		/// </summary>
		public uint spawnIdx;
		public JsonCustomData spawnXY;
	}

	/// <summary>
	/// One item entry of the reward table, reachable from the uint rewardId values held in other
	/// tables.
	/// </summary>
	[Serializable]
	public class RewardInfo
	{
		/// <summary>
		/// Plain key field for RewardInfoDic.
		/// </summary>
		public uint rewardId;
		/// <summary>
		/// As in the other row classes, only the property returns the real value. Copying _itemLink
		/// directly copies the stored form.
		/// </summary>
		private uint _itemLink;
		public uint itemLink
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._itemLink);
			}
			set
			{
				this._itemLink = EncryptHelper.SSecureUINT(value);
			}
		}
		
		

		private byte _itemType;
		public byte itemType
		{
			get
			{
				return EncryptHelper.GSecureBYTE(this._itemType);
			}
			set
			{
				this._itemType = EncryptHelper.SSecureBYTE(value);
			}
		}
		
		

		private byte _itemGroup;
		public byte itemGroup
		{
			get
			{
				return EncryptHelper.GSecureBYTE(this._itemGroup);
			}
			set
			{
				this._itemGroup = EncryptHelper.SSecureBYTE(value);
			}
		}
		
		

		private uint _rewardValue;
		public uint rewardValue
		{
			get
			{
				return EncryptHelper.GSecureUINT(this._rewardValue);
			}
			set
			{
				this._rewardValue = EncryptHelper.SSecureUINT(value);
			}
		}
		
	}
}
