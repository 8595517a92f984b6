/*
 * Holds four stage-related lookup tables and fills them either by parsing JSON rows field by field
 * or by reading prebuilt binary files, and can write the in-memory tables back out as those binary
 * files. LoadLowData checks GameDefine.LowDataBinaryLoad once per table: when it is false, rows
 * from the StageInfo_*.json files are parsed into DataInfo, TownInfo, BossRewardInfo and
 * SafetyZoneInfo objects and added to the existing collections; when it is true, each collection
 * is replaced by what JsonLoader.BinaryLoadTableData returns. LowDataConverter saves the four
 * collections under the same file names the binary branch reads, so running it after a JSON load
 * produces the files a later binary load expects. Every numeric column except the stage and town
 * ids is kept in a private backing field that is written through an EncryptHelper SSecure method
 * and read back through the matching GSecure method.
 */
using System.Collections.Generic;
using UnityEngine;

public class StageInfoLowData
{
    /// <summary>
    /// One row of the StageInfo_Data table, stored in DataInfoDic under its stage value.
    /// </summary>
    [System.Serializable]
    public class DataInfo
    {
        /// <summary>
        /// Plain field, unlike the other numeric columns, and used as the DataInfoDic key, so two
        /// rows with the same stage cannot both be loaded from JSON.
        /// </summary>
        public uint stage;
        /// <summary>
        /// Backing field holds the value as returned by EncryptHelper.SSecureBYTE, not the assigned
        /// value; read it only through visibleType, which converts it back with GSecureBYTE.
        /// </summary>
        private byte _visibleType;
        public byte visibleType
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_visibleType);
            }
            set
            {
                _visibleType = EncryptHelper.SSecureBYTE(value);
            }
        }
        private byte _pkFlag;
        public byte pkFlag
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_pkFlag);
            }
            set
            {
                _pkFlag = EncryptHelper.SSecureBYTE(value);
            }
        }
        /// <summary>
        /// The same backing-field-plus-property pattern repeats for every numeric column below,
        /// using the BYTE, SHORT or UINT helper pair that matches the field's type.
        /// </summary>
        private uint _stageName;
        public uint stageName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_stageName);
            }
            set
            {
                _stageName = EncryptHelper.SSecureUINT(value);
            }
        }
        private uint _mapName;
        public uint mapName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_mapName);
            }
            set
            {
                _mapName = EncryptHelper.SSecureUINT(value);
            }
        }
        /// <summary>
        /// String columns are plain public fields and are stored exactly as read from the JSON row.
        /// </summary>
        public string stageResource;
        private short _stageAttr;
        public short stageAttr
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_stageAttr);
            }
            set
            {
                _stageAttr = EncryptHelper.SSecureSHORT(value);
            }
        }
        private uint _acceptValue;
        public uint acceptValue
        {
            get
            {
                return EncryptHelper.GSecureUINT(_acceptValue);
            }
            set
            {
                _acceptValue = EncryptHelper.SSecureUINT(value);
            }
        }
        private short _openLevel;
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
        /// <summary>
        /// Columns whose JSON key ends in _j are kept as JsonCustomData built from the cell's
        /// ToString() text, so their inner structure is interpreted by JsonCustomData, not by this
        /// class.
        /// </summary>
        public JsonCustomData monLv;
        public JsonCustomData mirrorOpen;
        private uint _monsterName;
        public uint monsterName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterName);
            }
            set
            {
                _monsterName = EncryptHelper.SSecureUINT(value);
            }
        }
        public string monsterIcon;
        private uint _regionBossName;
        public uint regionBossName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_regionBossName);
            }
            set
            {
                _regionBossName = EncryptHelper.SSecureUINT(value);
            }
        }
        public JsonCustomData regionBossTime;
        private short _resgionBossCool;
        public short resgionBossCool
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_resgionBossCool);
            }
            set
            {
                _resgionBossCool = EncryptHelper.SSecureSHORT(value);
            }
        }
        public string RegionBossIcon;
        private uint _bigBoxIdx;
        public uint bigBoxIdx
        {
            get
            {
                return EncryptHelper.GSecureUINT(_bigBoxIdx);
            }
            set
            {
                _bigBoxIdx = EncryptHelper.SSecureUINT(value);
            }
        }
        public JsonCustomData bigBoxRespawn;
        public JsonCustomData dropEquipment;
        public JsonCustomData dropItem;
        private uint _moveStage1;
        public uint moveStage1
        {
            get
            {
                return EncryptHelper.GSecureUINT(_moveStage1);
            }
            set
            {
                _moveStage1 = EncryptHelper.SSecureUINT(value);
            }
        }
        private uint _moveStage2;
        public uint moveStage2
        {
            get
            {
                return EncryptHelper.GSecureUINT(_moveStage2);
            }
            set
            {
                _moveStage2 = EncryptHelper.SSecureUINT(value);
            }
        }
        public string bgm;
        private uint _respawnTime;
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
        private uint _respawnPrice;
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
        private uint _ellaVal;
        public uint ellaVal
        {
            get
            {
                return EncryptHelper.GSecureUINT(_ellaVal);
            }
            set
            {
                _ellaVal = EncryptHelper.SSecureUINT(value);
            }
        }
    }
    /// <summary>
    /// One row of the StageInfo_Town table, stored in TownInfoDic under its town value; town is the
    /// one plain numeric field and must be unique per file.
    /// </summary>
    [System.Serializable]
    public class TownInfo
    {
        public uint town;
        private byte _visibleType;
        public byte visibleType
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_visibleType);
            }
            set
            {
                _visibleType = EncryptHelper.SSecureBYTE(value);
            }
        }
        private uint _townName;
        public uint townName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_townName);
            }
            set
            {
                _townName = EncryptHelper.SSecureUINT(value);
            }
        }
        public string townResource;
        private short _stageAttr;
        public short stageAttr
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_stageAttr);
            }
            set
            {
                _stageAttr = EncryptHelper.SSecureSHORT(value);
            }
        }
        private short _openLevel;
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
        private uint _moveStage1;
        public uint moveStage1
        {
            get
            {
                return EncryptHelper.GSecureUINT(_moveStage1);
            }
            set
            {
                _moveStage1 = EncryptHelper.SSecureUINT(value);
            }
        }
        private uint _moveStage2;
        public uint moveStage2
        {
            get
            {
                return EncryptHelper.GSecureUINT(_moveStage2);
            }
            set
            {
                _moveStage2 = EncryptHelper.SSecureUINT(value);
            }
        }
        public string bgm;
        /// <summary>
        /// Four separate JsonCustomData columns, filled from recallPosition1_j through
        /// recallPosition4_j in that order.
        /// </summary>
        public JsonCustomData recallPosition1;
        public JsonCustomData recallPosition2;
        public JsonCustomData recallPosition3;
        public JsonCustomData recallPosition4;
    }
    /// <summary>
    /// One row of the StageInfo_BossReward table; rows sit in a list rather than a dictionary, so
    /// any number of rows may share the same stage.
    /// </summary>
    [System.Serializable]
    public class BossRewardInfo
    {
        public uint stage;
        private short _rewardGrade;
        public short rewardGrade
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_rewardGrade);
            }
            set
            {
                _rewardGrade = EncryptHelper.SSecureSHORT(value);
            }
        }
        private byte _itemType;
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
        private byte _itemGroup;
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
        private uint _itemId;
        public uint itemId
        {
            get
            {
                return EncryptHelper.GSecureUINT(_itemId);
            }
            set
            {
                _itemId = EncryptHelper.SSecureUINT(value);
            }
        }
        private short _rewardNum;
        public short rewardNum
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_rewardNum);
            }
            set
            {
                _rewardNum = EncryptHelper.SSecureSHORT(value);
            }
        }
        private short _dcoinReward;
        public short dcoinReward
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_dcoinReward);
            }
            set
            {
                _dcoinReward = EncryptHelper.SSecureSHORT(value);
            }
        }
    }
    /// <summary>
    /// One row of the StageInfo_SafetyZone table; like BossRewardInfo it is kept in a list, so
    /// stage is not required to be unique.
    /// </summary>
    [System.Serializable]
    public class SafetyZoneInfo
    {
        public uint stage;
        public JsonCustomData safetyXZ;
    }

    /// <summary>
    /// Keyed by DataInfo.stage when built from JSON; the binary branch of LoadLowData replaces this
    /// whole instance.
    /// </summary>
    public Dictionary<uint, DataInfo> DataInfoDic = new Dictionary<uint, DataInfo>();
    public Dictionary<uint, TownInfo> TownInfoDic = new Dictionary<uint, TownInfo>();
    /// <summary>
    /// Kept in file order when built from JSON; the binary branch replaces the whole list.
    /// </summary>
    public List<BossRewardInfo> BossRewardInfoList = new List<BossRewardInfo>();
    public List<SafetyZoneInfo> SafetyZoneInfoList = new List<SafetyZoneInfo>();

    /// <summary>
    /// Builds each table in turn, Data, Town, BossReward, then SafetyZone, and any parse or load
    /// exception stops the method, leaving the tables that come later unloaded. In the JSON branch
    /// rows are added to the current collections, so a second call on the same instance meets
    /// DataInfoDic.Add with stage keys that are already present and throws ArgumentException.
    /// </summary>
    public void LoadLowData()
    {
        // The flag is read again before each table, so all four tables normally come from the same
        // source, JSON or binary.
        if (!GameDefine.LowDataBinaryLoad)
        {
            // Each array element is one row, read by index i and then by column key; the suffix of
            // each key matches how it is parsed: _ui as UInt32, _b as Byte, _s as Int16, _c as a
            // string via .str, _j as JsonCustomData.
            JSONObject _json = Singleton<JsonLoader>.instance.LoadJsonFile("StageInfo_Data.json");
            for (int i = 0; i < _json.list.Count; i++)
            {
                DataInfo pdata = new DataInfo();
                // System.UInt32.Parse throws FormatException on text that is not an integer and
                // OverflowException outside 0 to 4294967295, for example a negative stage.
                pdata.stage = System.UInt32.Parse(_json[i]["stage_ui"].ToString());
                // Byte.Parse accepts only 0 to 255, so a cell such as 300 throws
                // OverflowException; the assignment goes through the property setter, so the
                // stored byte is the SSecureBYTE result.
                pdata.visibleType = System.Byte.Parse(_json[i]["visibleType_b"].ToString());
                pdata.pkFlag = System.Byte.Parse(_json[i]["pkFlag_b"].ToString());
                pdata.stageName = System.UInt32.Parse(_json[i]["stageName_ui"].ToString());
                pdata.mapName = System.UInt32.Parse(_json[i]["mapName_ui"].ToString());
                // Taken from .str instead of ToString(), unlike the numeric and _j columns.
                pdata.stageResource = _json[i]["stageResource_c"].str;
                // Int16.Parse accepts only -32768 to 32767; a value like 40000 throws
                // OverflowException here.
                pdata.stageAttr = System.Int16.Parse(_json[i]["stageAttr_s"].ToString());
                pdata.acceptValue = System.UInt32.Parse(_json[i]["acceptValue_ui"].ToString());
                pdata.openLevel = System.Int16.Parse(_json[i]["openLevel_s"].ToString());
                // The cell is passed to JsonCustomData as text from ToString() rather than as the
                // JSONObject itself.
                pdata.monLv = new JsonCustomData(_json[i]["monLv_j"].ToString());
                pdata.mirrorOpen = new JsonCustomData(_json[i]["mirrorOpen_j"].ToString());
                pdata.monsterName = System.UInt32.Parse(_json[i]["monsterName_ui"].ToString());
                pdata.monsterIcon = _json[i]["monsterIcon_c"].str;
                pdata.regionBossName = System.UInt32.Parse(_json[i]["regionBossName_ui"].ToString());
                pdata.regionBossTime = new JsonCustomData(_json[i]["regionBossTime_j"].ToString());
                pdata.resgionBossCool = System.Int16.Parse(_json[i]["resgionBossCool_s"].ToString());
                pdata.RegionBossIcon = _json[i]["RegionBossIcon_c"].str;
                pdata.bigBoxIdx = System.UInt32.Parse(_json[i]["bigBoxIdx_ui"].ToString());
                pdata.bigBoxRespawn = new JsonCustomData(_json[i]["bigBoxRespawn_j"].ToString());
                pdata.dropEquipment = new JsonCustomData(_json[i]["dropEquipment_j"].ToString());
                pdata.dropItem = new JsonCustomData(_json[i]["dropItem_j"].ToString());
                pdata.moveStage1 = System.UInt32.Parse(_json[i]["moveStage1_ui"].ToString());
                pdata.moveStage2 = System.UInt32.Parse(_json[i]["moveStage2_ui"].ToString());
                pdata.bgm = _json[i]["bgm_c"].str;
                pdata.respawnTime = System.UInt32.Parse(_json[i]["respawnTime_ui"].ToString());
                pdata.respawnPrice = System.UInt32.Parse(_json[i]["respawnPrice_ui"].ToString());
                pdata.ellaVal = System.UInt32.Parse(_json[i]["ellaVal_ui"].ToString());

                // Dictionary.Add throws ArgumentException if the stage value is already present,
                // which stops the load partway through this table.
                DataInfoDic.Add(pdata.stage, pdata);
            }
        }
        else
        {
            // Replaces the dictionary object rather than merging into it, so entries added earlier
            // are dropped and other holders of the old reference keep the old contents.
            DataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, DataInfo>>("StageInfo_Data_Binary.json");
        }
        // Same two-branch choice for the town table, keyed by town instead of stage.
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject _json = Singleton<JsonLoader>.instance.LoadJsonFile("StageInfo_Town.json");
            for (int i = 0; i < _json.list.Count; i++)
            {
                TownInfo pdata = new TownInfo();
                pdata.town = System.UInt32.Parse(_json[i]["town_ui"].ToString());
                pdata.visibleType = System.Byte.Parse(_json[i]["visibleType_b"].ToString());
                pdata.townName = System.UInt32.Parse(_json[i]["townName_ui"].ToString());
                pdata.townResource = _json[i]["townResource_c"].str;
                pdata.stageAttr = System.Int16.Parse(_json[i]["stageAttr_s"].ToString());
                pdata.openLevel = System.Int16.Parse(_json[i]["openLevel_s"].ToString());
                pdata.moveStage1 = System.UInt32.Parse(_json[i]["moveStage1_ui"].ToString());
                pdata.moveStage2 = System.UInt32.Parse(_json[i]["moveStage2_ui"].ToString());
                pdata.bgm = _json[i]["bgm_c"].str;
                pdata.recallPosition1 = new JsonCustomData(_json[i]["recallPosition1_j"].ToString());
                pdata.recallPosition2 = new JsonCustomData(_json[i]["recallPosition2_j"].ToString());
                pdata.recallPosition3 = new JsonCustomData(_json[i]["recallPosition3_j"].ToString());
                pdata.recallPosition4 = new JsonCustomData(_json[i]["recallPosition4_j"].ToString());

                // Duplicate town values throw ArgumentException, as in the stage table.
                TownInfoDic.Add(pdata.town, pdata);
            }
        }
        else
        {
            // The file name matches the one LowDataConverter writes for TownInfoDic.
            TownInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, TownInfo>>("StageInfo_Town_Binary.json");
        }
        // Boss reward rows are only appended, so repeated stages are kept as separate entries in
        // file order.
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject _json = Singleton<JsonLoader>.instance.LoadJsonFile("StageInfo_BossReward.json");
            for (int i = 0; i < _json.list.Count; i++)
            {
                BossRewardInfo pdata = new BossRewardInfo();
                pdata.stage = System.UInt32.Parse(_json[i]["stage_ui"].ToString());
                pdata.rewardGrade = System.Int16.Parse(_json[i]["rewardGrade_s"].ToString());
                pdata.itemType = System.Byte.Parse(_json[i]["itemType_b"].ToString());
                pdata.itemGroup = System.Byte.Parse(_json[i]["itemGroup_b"].ToString());
                pdata.itemId = System.UInt32.Parse(_json[i]["itemId_ui"].ToString());
                pdata.rewardNum = System.Int16.Parse(_json[i]["rewardNum_s"].ToString());
                pdata.dcoinReward = System.Int16.Parse(_json[i]["dcoinReward_s"].ToString());

                BossRewardInfoList.Add(pdata);
            }
        }
        else
        {
            // The generic type here must match the List<BossRewardInfo> that LowDataConverter
            // saves under this file name.
            BossRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<BossRewardInfo>>("StageInfo_BossReward_Binary.json");
        }
        // Safety zone rows read only the stage id and the safetyXZ_j cell.
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject _json = Singleton<JsonLoader>.instance.LoadJsonFile("StageInfo_SafetyZone.json");
            for (int i = 0; i < _json.list.Count; i++)
            {
                SafetyZoneInfo pdata = new SafetyZoneInfo();
                pdata.stage = System.UInt32.Parse(_json[i]["stage_ui"].ToString());
                pdata.safetyXZ = new JsonCustomData(_json[i]["safetyXZ_j"].ToString());

                // Appended without any duplicate check, like the boss reward rows.
                SafetyZoneInfoList.Add(pdata);
            }
        }
        else
        {
            // Last table loaded; when binary loading is on, all four collections have been
            // replaced once this line returns.
            SafetyZoneInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<SafetyZoneInfo>>("StageInfo_SafetyZone_Binary.json");
        }
    }
    /// <summary>
    /// Writes each in-memory table to its binary file in the order Data, Town, BossReward,
    /// SafetyZone, then calls CB once with the four file names in that same order. It saves
    /// whatever the collections hold at the moment of the call, so empty tables are written as
    /// empty if LoadLowData has not run yet. CB is invoked without a null check, so a null callback
    /// throws NullReferenceException after all four saves.
    /// </summary>
    public void LowDataConverter(System.Action<List<string>> CB)
    {
        // _fileName is reused for each table, and the list records each name before its save call
        // runs.
        string _fileName = "";
        List<string> _fileNames = new List<string>();

        _fileName = "StageInfo_Data_Binary.json";
        _fileNames.Add(_fileName);
        // The generic type given to BinarySaveTableData matches the one LoadLowData passes to
        // BinaryLoadTableData for this file name, so the two methods stay paired.
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, DataInfo>>(_fileName, DataInfoDic);
        _fileName = "StageInfo_Town_Binary.json";
        _fileNames.Add(_fileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, TownInfo>>(_fileName, TownInfoDic);
        _fileName = "StageInfo_BossReward_Binary.json";
        _fileNames.Add(_fileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<BossRewardInfo>>(_fileName, BossRewardInfoList);
        _fileName = "StageInfo_SafetyZone_Binary.json";
        _fileNames.Add(_fileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<SafetyZoneInfo>>(_fileName, SafetyZoneInfoList);

        // Runs synchronously after the fourth save call returns, so the callback sees all four
        // names.
        CB(_fileNames);
    }
}
