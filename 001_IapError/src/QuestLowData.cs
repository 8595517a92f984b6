/*
 * Holds six quest-related tables in memory (quests, daily quests, daily-mission settings, daily
 * missions, scroll quests and quest rewards) and fills them from table files. LoadLowData fills
 * each collection in a fixed order, either by parsing a JSON file row by row or by handing a
 * binary file to JsonLoader, and it checks GameDefine.LowDataBinaryLoad separately for each table.
 * LowDataConverter writes the same six collections out under the exact binary file names that the
 * binary branch of LoadLowData reads back, so it only has data to write after a load has filled
 * them. The row classes keep most numeric columns in private fields that pass through
 * EncryptHelper on every write and read, while the first column of each row class (the key for the
 * three dictionaries) stays a plain field.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestLowData
{
    #region QuestData
    /// <summary>
    /// Quest rows keyed by questId. In JSON mode rows are added to this existing instance with Add,
    /// so it must not already hold a questId from the file, or Add throws ArgumentException. In
    /// binary mode the field is replaced by a new dictionary, so any reference taken before
    /// LoadLowData keeps pointing at the old one.
    /// </summary>
    public Dictionary<uint, QuestDataInfo> QuestDataInfoDic = new Dictionary<uint, QuestDataInfo>();

    #endregion QuestData

    #region QuestDailyData
    /// <summary>
    /// Daily quest rows in file order; a list, so two rows with the same questId are both kept and
    /// lookups have to search it.
    /// </summary>
    public List<QuestDailyDataInfo> QuestDailyDataInfoList = new List<QuestDailyDataInfo>();

    #endregion QuestDailyData

    #region MissionDailyConfig
    /// <summary>
    /// Daily-mission settings keyed by the byte dailyAcceptCnt column, so at most 256 distinct rows
    /// can be held.
    /// </summary>
    public Dictionary<byte, MissionDailyConfigInfo> MissionDailyConfigInfoDic = new Dictionary<byte, MissionDailyConfigInfo>();

    #endregion MissionDailyConfig

    #region MissionDailyData
    /// <summary>
    /// Daily mission rows keyed by questId; the same Add and replacement rules as QuestDataInfoDic
    /// apply.
    /// </summary>
    public Dictionary<uint, MissionDailyDataInfo> MissionDailyDataInfoDic = new Dictionary<uint, MissionDailyDataInfo>();

    #endregion MissionDailyData

    #region ScrollQuest
    /// <summary>
    /// Scroll quest rows in file order; duplicate scrollIndex or questId values are all kept.
    /// </summary>
    public List<ScrollQuestInfo> ScrollQuestInfoList = new List<ScrollQuestInfo>();

    #endregion ScrollQuest

    #region QuestReward
    /// <summary>
    /// Reward rows in file order; nothing groups them by rewardIndex or packeageIdx, so callers
    /// filter the list themselves.
    /// </summary>
    public List<QuestRewardInfo> QuestRewardInfoList = new List<QuestRewardInfo>();

    #endregion QuestReward

    /// <summary>
    /// One row of Quest_QuestData. Apart from questId, sDate, eDate and the JsonCustomData fields,
    /// every column is a property over a private field of the same type.
    /// </summary>
    [System.Serializable]
    public class QuestDataInfo
    {
        /// <summary>
        /// Plain field used as the dictionary key in LoadLowData; changing it after the row is
        /// added does not move the row to a new key.
        /// </summary>
        public uint questId;

        /// <summary>
        /// Holds whatever EncryptHelper.SSecureUINT returned for the assigned value, not
        /// necessarily that value, so code inside the class must go through the array property
        /// rather than read _array directly.
        /// </summary>
        uint _array;
        public uint array
        {
            // Every setter in these row classes follows this shape: the value is passed through
            // the SSecure helper for its type (BYTE, USHORT or UINT) and the result is stored in
            // the backing field.
            set { _array = EncryptHelper.SSecureUINT(value); }
            // Every getter applies the matching GSecure helper to the stored field, so a read
            // costs one helper call each time rather than a plain field load.
            get { return EncryptHelper.GSecureUINT(_array); }
        }

        byte _questType;
        public byte questType
        {
            set { _questType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questType); }
        }

        byte _classId;
        public byte classId
        {
            set { _classId = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_classId); }
        }

        byte _questNpc;
        public byte questNpc
        {
            set { _questNpc = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questNpc); }
        }

        byte _acceptType;
        public byte acceptType
        {
            set { _acceptType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_acceptType); }
        }

        uint _acceptValue;
        public uint acceptValue
        {
            set { _acceptValue = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_acceptValue); }
        }

        byte _cntType;
        public byte cntType
        {
            set { _cntType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_cntType); }
        }

        byte _questLooptype;
        public byte questLooptype
        {
            set { _questLooptype = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questLooptype); }
        }

        uint _dailyLimiteCount;
        public uint dailyLimiteCount
        {
            set { _dailyLimiteCount = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_dailyLimiteCount); }
        }

        /// <summary>
        /// Start and end dates are stored as the raw string values of the sDate_c and eDate_c
        /// columns; nothing here parses them as dates.
        /// </summary>
        public string sDate;
        public string eDate;

        ushort _flagType;
        public ushort flagType
        {
            set { _flagType = EncryptHelper.SSecureUSHORT(value); }
            get { return EncryptHelper.GSecureUSHORT(_flagType); }
        }

        uint _flagValue01;
        public uint flagValue01
        {
            set { _flagValue01 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue01); }
        }

        uint _flagValue02;
        public uint flagValue02
        {
            set { _flagValue02 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue02); }
        }

        byte _quickType;
        public byte quickType
        {
            set { _quickType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_quickType); }
        }

        /// <summary>
        /// Built from the JSON text of the quickValue_j column, so its contents can be any JSON
        /// shape the table holds; its structure is left to JsonCustomData.
        /// </summary>
        public JsonCustomData quickValue;

        byte _openfieldFlag;
        public byte openfieldFlag
        {
            set { _openfieldFlag = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_openfieldFlag); }
        }

        uint _quickMoveUI;
        public uint quickMoveUI
        {
            set { _quickMoveUI = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_quickMoveUI); }
        }

        /// <summary>
        /// Built the same way as quickValue from the quickMoveXY_j column.
        /// </summary>
        public JsonCustomData quickMoveXY;

        uint _rewardItem;
        public uint rewardItem
        {
            set { _rewardItem = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardItem); }
        }

        uint _rewardExp;
        public uint rewardExp
        {
            set { _rewardExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardExp); }
        }

        uint _rewardGExp;
        public uint rewardGExp
        {
            set { _rewardGExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardGExp); }
        }

        byte _questClassType;
        public byte questClassType
        {
            set { _questClassType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questClassType); }
        }
    }

    /// <summary>
    /// One row of Quest_QuestDailyData. It carries no array, classId, acceptType, cntType, date or
    /// openfieldFlag columns, and its level requirement is a JSON value rather than a number.
    /// </summary>
    [System.Serializable]
    public class QuestDailyDataInfo
    {
        public uint questId;

        /// <summary>
        /// Taken from the acceptLevel_j column as JSON text, so it is not limited to a single
        /// number.
        /// </summary>
        public JsonCustomData acceptLevel;

        byte _questType;
        public byte questType
        {
            set { _questType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questType); }
        }

        byte _questNpc;
        public byte questNpc
        {
            set { _questNpc = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questNpc); }
        }

        ushort _flagType;
        public ushort flagType
        {
            set { _flagType = EncryptHelper.SSecureUSHORT(value); }
            get { return EncryptHelper.GSecureUSHORT(_flagType); }
        }

        uint _flagValue01;
        public uint flagValue01
        {
            set { _flagValue01 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue01); }
        }

        uint _flagValue02;
        public uint flagValue02
        {
            set { _flagValue02 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue02); }
        }

        byte _questLooptype;
        public byte questLooptype
        {
            set { _questLooptype = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questLooptype); }
        }

        uint _dailyLimiteCount;
        public uint dailyLimiteCount
        {
            set { _dailyLimiteCount = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_dailyLimiteCount); }
        }

        byte _quickType;
        public byte quickType
        {
            set { _quickType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_quickType); }
        }

        public JsonCustomData quickValue;

        uint _quickMoveUI;
        public uint quickMoveUI
        {
            set { _quickMoveUI = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_quickMoveUI); }
        }

        public JsonCustomData quickMoveXY;

        uint _rewardItem;
        public uint rewardItem
        {
            set { _rewardItem = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardItem); }
        }

        uint _rewardExp;
        public uint rewardExp
        {
            set { _rewardExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardExp); }
        }

        uint _rewardGExp;
        public uint rewardGExp
        {
            set { _rewardGExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardGExp); }
        }
    }

    /// <summary>
    /// One row of Quest_MissionDailyConfig; each row is stored under its dailyAcceptCnt value.
    /// </summary>
    [System.Serializable]
    public class MissionDailyConfigInfo
    {
        /// <summary>
        /// Plain byte that serves as the dictionary key, so it is not passed through EncryptHelper
        /// like the other counts.
        /// </summary>
        public byte dailyAcceptCnt;

        byte _acceptMaxCnt;
        public byte acceptMaxCnt
        {
            set { _acceptMaxCnt = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_acceptMaxCnt); }
        }

        byte _dailyFreeMaxRefreshCnt;
        public byte dailyFreeMaxRefreshCnt
        {
            set { _dailyFreeMaxRefreshCnt = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_dailyFreeMaxRefreshCnt); }
        }

        /// <summary>
        /// Unlike the other counts this is JSON data from the dailyPayMaxRefreshCnt_j column, so it
        /// can hold more than one value.
        /// </summary>
        public JsonCustomData dailyPayMaxRefreshCnt;

        byte _firstAcceptMissionCnt;
        public byte firstAcceptMissionCnt
        {
            set { _firstAcceptMissionCnt = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_firstAcceptMissionCnt); }
        }
    }

    /// <summary>
    /// One row of Quest_MissionDailyData, keyed by questId; rate is the only column it has that the
    /// other quest row classes lack.
    /// </summary>
    [System.Serializable]
    public class MissionDailyDataInfo
    {
        public uint questId;

        /// <summary>
        /// Stored as an unsigned whole number parsed from rate_ui, so the table gives no fractional
        /// rates.
        /// </summary>
        uint _rate;
        public uint rate
        {
            set { _rate = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rate); }
        }

        byte _questType;
        public byte questType
        {
            set { _questType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questType); }
        }

        byte _questNpc;
        public byte questNpc
        {
            set { _questNpc = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questNpc); }
        }

        ushort _flagType;
        public ushort flagType
        {
            set { _flagType = EncryptHelper.SSecureUSHORT(value); }
            get { return EncryptHelper.GSecureUSHORT(_flagType); }
        }

        uint _flagValue01;
        public uint flagValue01
        {
            set { _flagValue01 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue01); }
        }

        uint _flagValue02;
        public uint flagValue02
        {
            set { _flagValue02 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue02); }
        }

        byte _quickType;
        public byte quickType
        {
            set { _quickType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_quickType); }
        }

        public JsonCustomData quickValue;

        uint _quickMoveUI;
        public uint quickMoveUI
        {
            set { _quickMoveUI = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_quickMoveUI); }
        }

        public JsonCustomData quickMoveXY;

        uint _rewardItem;
        public uint rewardItem
        {
            set { _rewardItem = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardItem); }
        }

        uint _rewardExp;
        public uint rewardExp
        {
            set { _rewardExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardExp); }
        }

        uint _rewardGExp;
        public uint rewardGExp
        {
            set { _rewardGExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardGExp); }
        }
    }

    /// <summary>
    /// One row of Quest_ScrollQuest. Here questId goes through EncryptHelper and scrollIndex is the
    /// plain first field, the reverse of the quest classes, where questId is plain.
    /// </summary>
    [System.Serializable]
    public class ScrollQuestInfo
    {
        public uint scrollIndex;

        uint _questId;
        public uint questId
        {
            set { _questId = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_questId); }
        }

        byte _questType;
        public byte questType
        {
            set { _questType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questType); }
        }

        byte _scrollType;
        public byte scrollType
        {
            set { _scrollType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_scrollType); }
        }

        byte _questGroup;
        public byte questGroup
        {
            set { _questGroup = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_questGroup); }
        }

        /// <summary>
        /// Unsigned whole number from probability_ui; nothing here sums or scales it against other
        /// rows.
        /// </summary>
        uint _probability;
        public uint probability
        {
            set { _probability = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_probability); }
        }

        ushort _flagType;
        public ushort flagType
        {
            set { _flagType = EncryptHelper.SSecureUSHORT(value); }
            get { return EncryptHelper.GSecureUSHORT(_flagType); }
        }

        uint _flagValue01;
        public uint flagValue01
        {
            set { _flagValue01 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue01); }
        }

        uint _flagValue02;
        public uint flagValue02
        {
            set { _flagValue02 = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_flagValue02); }
        }

        byte _quickType;
        public byte quickType
        {
            set { _quickType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_quickType); }
        }

        public JsonCustomData quickValue;

        uint _rewardItem;
        public uint rewardItem
        {
            set { _rewardItem = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardItem); }
        }

        uint _rewardExp;
        public uint rewardExp
        {
            set { _rewardExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardExp); }
        }

        uint _rewardGExp;
        public uint rewardGExp
        {
            set { _rewardGExp = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardGExp); }
        }
    }

    /// <summary>
    /// One row of Quest_QuestReward; rewardIndex is plain, and every other column goes through
    /// EncryptHelper.
    /// </summary>
    [System.Serializable]
    public class QuestRewardInfo
    {
        public uint rewardIndex;

        /// <summary>
        /// Byte column, so values parsed from packeageIdx_b must fit 0 to 255 or byte.Parse throws
        /// while loading.
        /// </summary>
        byte _packeageIdx;
        public byte packeageIdx
        {
            set { _packeageIdx = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_packeageIdx); }
        }

        uint _takeClass;
        public uint takeClass
        {
            set { _takeClass = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_takeClass); }
        }

        uint _itemLink;
        public uint itemLink
        {
            set { _itemLink = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_itemLink); }
        }

        byte _itemType;
        public byte itemType
        {
            set { _itemType = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_itemType); }
        }

        byte _itemGroup;
        public byte itemGroup
        {
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
        }

        uint _enchantValue;
        public uint enchantValue
        {
            set { _enchantValue = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_enchantValue); }
        }

        byte _blessBeing;
        public byte blessBeing
        {
            set { _blessBeing = EncryptHelper.SSecureBYTE(value); }
            get { return EncryptHelper.GSecureBYTE(_blessBeing); }
        }

        uint _rewardValue;
        public uint rewardValue
        {
            set { _rewardValue = EncryptHelper.SSecureUINT(value); }
            get { return EncryptHelper.GSecureUINT(_rewardValue); }
        }
    }

    /// <summary>
    /// Runs six independent blocks in a fixed order, one per table, each choosing the JSON or
    /// binary source. An exception in any block stops the method, leaving the earlier tables filled
    /// and the later ones as they were.
    /// </summary>
    public void LoadLowData()
    {
        // Checked again before each table rather than once, so each block stands on its own and
        // can be moved or removed without touching the others.
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject json;

            #region QuestData
            // json.list.Count is the number of rows in the file, and json[i] is row i, read as an
            // object whose keys are the column names below.
            json = Singleton<JsonLoader>.instance.LoadJsonFile("Quest_QuestData.json");
            for (int i = 0; i < json.list.Count; i++)
            {
                var data = new QuestDataInfo();

                // The suffix on each key matches the parser used: _ui goes to uint.Parse, _b to
                // byte.Parse, _us to ushort.Parse, _c is read as a string and _j is wrapped in
                // JsonCustomData. A missing key or a value out of range throws; for example,
                // questType_b of 300 makes byte.Parse throw OverflowException and ends the whole
                // load.
                data.questId = uint.Parse(json[i]["questId_ui"].ToString());
                data.array = uint.Parse(json[i]["array_ui"].ToString());
                data.questType = byte.Parse(json[i]["questType_b"].ToString());
                data.classId = byte.Parse(json[i]["classId_b"].ToString());
                data.questNpc = byte.Parse(json[i]["questNpc_b"].ToString());
                data.acceptType = byte.Parse(json[i]["acceptType_b"].ToString());
                data.acceptValue = uint.Parse(json[i]["acceptValue_ui"].ToString());
                data.cntType = byte.Parse(json[i]["cntType_b"].ToString());
                data.questLooptype = byte.Parse(json[i]["questLooptype_b"].ToString());
                data.dailyLimiteCount = uint.Parse(json[i]["dailyLimiteCount_ui"].ToString());
                // The _c columns use .str, the node's string value, while the numeric columns
                // parse the text from ToString.
                data.sDate = json[i]["sDate_c"].str;
                data.eDate = json[i]["eDate_c"].str;
                data.flagType = ushort.Parse(json[i]["flagType_us"].ToString());
                data.flagValue01 = uint.Parse(json[i]["flagValue01_ui"].ToString());
                data.flagValue02 = uint.Parse(json[i]["flagValue02_ui"].ToString());
                data.quickType = byte.Parse(json[i]["quickType_b"].ToString());
                // The _j columns pass the node's full JSON text to JsonCustomData instead of
                // extracting a single value.
                data.quickValue = new JsonCustomData(json[i]["quickValue_j"].ToString());
                data.openfieldFlag = byte.Parse(json[i]["openfieldFlag_b"].ToString());
                data.quickMoveUI = uint.Parse(json[i]["quickMoveUI_ui"].ToString());
                data.quickMoveXY = new JsonCustomData(json[i]["quickMoveXY_j"].ToString());
                data.rewardItem = uint.Parse(json[i]["rewardItem_ui"].ToString());
                data.rewardExp = uint.Parse(json[i]["rewardExp_ui"].ToString());
                data.rewardGExp = uint.Parse(json[i]["rewardGExp_ui"].ToString());
                data.questClassType = byte.Parse(json[i]["questClassType_b"].ToString());
                // Add throws ArgumentException if two rows share a questId; rows added before the
                // duplicate stay in the dictionary.
                QuestDataInfoDic.Add(data.questId, data);
            }
            #endregion QuestData
        }
        else
        {
            // Binary mode assigns a whole new dictionary read from the _Binary file that
            // LowDataConverter writes, with no per-row parsing here.
            QuestDataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, QuestDataInfo>>("Quest_QuestData_Binary.json");
        }

        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject json;

            #region QuestDailyData
            // The JSON variable is local to each block, so one table's parse result is not visible
            // to the next block.
            json = Singleton<JsonLoader>.instance.LoadJsonFile("Quest_QuestDailyData.json");
            for (int i = 0; i < json.list.Count; i++)
            {
                var data = new QuestDailyDataInfo();

                data.questId = uint.Parse(json[i]["questId_ui"].ToString());
                data.acceptLevel = new JsonCustomData(json[i]["acceptLevel_j"].ToString());
                data.questType = byte.Parse(json[i]["questType_b"].ToString());
                data.questNpc = byte.Parse(json[i]["questNpc_b"].ToString());
                data.flagType = ushort.Parse(json[i]["flagType_us"].ToString());
                data.flagValue01 = uint.Parse(json[i]["flagValue01_ui"].ToString());
                data.flagValue02 = uint.Parse(json[i]["flagValue02_ui"].ToString());
                data.questLooptype = byte.Parse(json[i]["questLooptype_b"].ToString());
                data.dailyLimiteCount = uint.Parse(json[i]["dailyLimiteCount_ui"].ToString());
                data.quickType = byte.Parse(json[i]["quickType_b"].ToString());
                data.quickValue = new JsonCustomData(json[i]["quickValue_j"].ToString());
                data.quickMoveUI = uint.Parse(json[i]["quickMoveUI_ui"].ToString());
                data.quickMoveXY = new JsonCustomData(json[i]["quickMoveXY_j"].ToString());
                data.rewardItem = uint.Parse(json[i]["rewardItem_ui"].ToString());
                data.rewardExp = uint.Parse(json[i]["rewardExp_ui"].ToString());
                data.rewardGExp = uint.Parse(json[i]["rewardGExp_ui"].ToString());
                // List order follows row order in the file, and no key check is made.
                QuestDailyDataInfoList.Add(data);
            }
            #endregion QuestDailyData
        }
        else
        {
            // The _Binary file name matches the one LowDataConverter uses for this list.
            QuestDailyDataInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<QuestDailyDataInfo>>("Quest_QuestDailyData_Binary.json");
        }

        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject json;

            #region MissionDailyConfig
            json = Singleton<JsonLoader>.instance.LoadJsonFile("Quest_MissionDailyConfig.json");
            for (int i = 0; i < json.list.Count; i++)
            {
                var data = new MissionDailyConfigInfo();

                data.dailyAcceptCnt = byte.Parse(json[i]["dailyAcceptCnt_b"].ToString());
                data.acceptMaxCnt = byte.Parse(json[i]["acceptMaxCnt_b"].ToString());
                data.dailyFreeMaxRefreshCnt = byte.Parse(json[i]["dailyFreeMaxRefreshCnt_b"].ToString());
                data.dailyPayMaxRefreshCnt = new JsonCustomData(json[i]["dailyPayMaxRefreshCnt_j"].ToString());
                data.firstAcceptMissionCnt = byte.Parse(json[i]["firstAcceptMissionCnt_b"].ToString());
                // Keyed by dailyAcceptCnt, so a row with dailyAcceptCnt_b of 3 is found with
                // MissionDailyConfigInfoDic[3]; a second row with 3 makes Add throw.
                MissionDailyConfigInfoDic.Add(data.dailyAcceptCnt, data);
            }
            #endregion MissionDailyConfig
        }
        else
        {
            // Replaces the dictionary with the one read from the binary file, and the keys come
            // from that file's contents.
            MissionDailyConfigInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, MissionDailyConfigInfo>>("Quest_MissionDailyConfig_Binary.json");
        }

        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject json;

            #region MissionDailyData
            json = Singleton<JsonLoader>.instance.LoadJsonFile("Quest_MissionDailyData.json");
            for (int i = 0; i < json.list.Count; i++)
            {
                var data = new MissionDailyDataInfo();

                data.questId = uint.Parse(json[i]["questId_ui"].ToString());
                data.rate = uint.Parse(json[i]["rate_ui"].ToString());
                data.questType = byte.Parse(json[i]["questType_b"].ToString());
                data.questNpc = byte.Parse(json[i]["questNpc_b"].ToString());
                data.flagType = ushort.Parse(json[i]["flagType_us"].ToString());
                data.flagValue01 = uint.Parse(json[i]["flagValue01_ui"].ToString());
                data.flagValue02 = uint.Parse(json[i]["flagValue02_ui"].ToString());
                data.quickType = byte.Parse(json[i]["quickType_b"].ToString());
                data.quickValue = new JsonCustomData(json[i]["quickValue_j"].ToString());
                data.quickMoveUI = uint.Parse(json[i]["quickMoveUI_ui"].ToString());
                data.quickMoveXY = new JsonCustomData(json[i]["quickMoveXY_j"].ToString());
                data.rewardItem = uint.Parse(json[i]["rewardItem_ui"].ToString());
                data.rewardExp = uint.Parse(json[i]["rewardExp_ui"].ToString());
                data.rewardGExp = uint.Parse(json[i]["rewardGExp_ui"].ToString());
                // Keyed by questId; a questId repeated within this file throws on Add.
                MissionDailyDataInfoDic.Add(data.questId, data);
            }
            #endregion MissionDailyData
        }
        else
        {
            // The binary path replaces this dictionary just as it does for the quest data
            // dictionary.
            MissionDailyDataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, MissionDailyDataInfo>>("Quest_MissionDailyData_Binary.json");
        }

        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject json;

            #region ScrollQuest
            json = Singleton<JsonLoader>.instance.LoadJsonFile("Quest_ScrollQuest.json");
            for (int i = 0; i < json.list.Count; i++)
            {
                var data = new ScrollQuestInfo();

                data.scrollIndex = uint.Parse(json[i]["scrollIndex_ui"].ToString());
                // questId is parsed before it reaches the setter, so a bad value throws here
                // before EncryptHelper is called.
                data.questId = uint.Parse(json[i]["questId_ui"].ToString());
                data.questType = byte.Parse(json[i]["questType_b"].ToString());
                data.scrollType = byte.Parse(json[i]["scrollType_b"].ToString());
                data.questGroup = byte.Parse(json[i]["questGroup_b"].ToString());
                data.probability = uint.Parse(json[i]["probability_ui"].ToString());
                data.flagType = ushort.Parse(json[i]["flagType_us"].ToString());
                data.flagValue01 = uint.Parse(json[i]["flagValue01_ui"].ToString());
                data.flagValue02 = uint.Parse(json[i]["flagValue02_ui"].ToString());
                data.quickType = byte.Parse(json[i]["quickType_b"].ToString());
                data.quickValue = new JsonCustomData(json[i]["quickValue_j"].ToString());
                data.rewardItem = uint.Parse(json[i]["rewardItem_ui"].ToString());
                data.rewardExp = uint.Parse(json[i]["rewardExp_ui"].ToString());
                data.rewardGExp = uint.Parse(json[i]["rewardGExp_ui"].ToString());
                // Appended in file order with no check on scrollIndex or questId.
                ScrollQuestInfoList.Add(data);
            }
            #endregion ScrollQuest
        }
        else
        {
            // Replaces the list with the one read from the matching _Binary file.
            ScrollQuestInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<ScrollQuestInfo>>("Quest_ScrollQuest_Binary.json");
        }

        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject json;

            #region QuestReward
            json = Singleton<JsonLoader>.instance.LoadJsonFile("Quest_QuestReward.json");
            for (int i = 0; i < json.list.Count; i++)
            {
                var data = new QuestRewardInfo();

                data.rewardIndex = uint.Parse(json[i]["rewardIndex_ui"].ToString());
                data.packeageIdx = byte.Parse(json[i]["packeageIdx_b"].ToString());
                data.takeClass = uint.Parse(json[i]["takeClass_ui"].ToString());
                data.itemLink = uint.Parse(json[i]["itemLink_ui"].ToString());
                data.itemType = byte.Parse(json[i]["itemType_b"].ToString());
                data.itemGroup = byte.Parse(json[i]["itemGroup_b"].ToString());
                data.enchantValue = uint.Parse(json[i]["enchantValue_ui"].ToString());
                data.blessBeing = byte.Parse(json[i]["blessBeing_b"].ToString());
                data.rewardValue = uint.Parse(json[i]["rewardValue_ui"].ToString());
                // Appended in file order, so rows sharing a rewardIndex sit side by side only if
                // the file lists them that way.
                QuestRewardInfoList.Add(data);
            }
            #endregion QuestReward
        }
        else
        {
            // The last table; once this assignment returns, all six collections have been set for
            // this call.
            QuestRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<QuestRewardInfo>>("Quest_QuestReward_Binary.json");
        }
    }

    /// <summary>
    /// Saves each in-memory table through JsonLoader.BinarySaveTableData under the name that
    /// LoadLowData's binary branch loads. It writes whatever the collections hold at the time, so
    /// empty collections give empty tables. After all six saves it passes the six file names to CB
    /// in save order.
    /// </summary>
    public void LowDataConverter(System.Action<List<string>> CB)
    {
        string filename;
        // Collects the file names in the same order as the saves, so the callback can match each
        // entry to one table.
        List<string> savename = new List<string>();

        #region QuestData
        filename = "Quest_QuestData_Binary.json";
        // The name is added before the save call, so if a save throws, the list has an entry for a
        // file that was not written; the callback is not reached in that case.
        savename.Add(filename);
        // Each save call names its own generic type, which has to match the type the binary load
        // reads back for the same file.
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, QuestDataInfo>>(filename, QuestDataInfoDic);
        #endregion QuestData

        #region QuestDailyData
        filename = "Quest_QuestDailyData_Binary.json";
        savename.Add(filename);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<QuestDailyDataInfo>>(filename, QuestDailyDataInfoList);
        #endregion QuestDailyData

        #region MissionDailyConfig
        filename = "Quest_MissionDailyConfig_Binary.json";
        savename.Add(filename);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, MissionDailyConfigInfo>>(filename, MissionDailyConfigInfoDic);
        #endregion MissionDailyConfig

        #region MissionDailyData
        filename = "Quest_MissionDailyData_Binary.json";
        savename.Add(filename);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, MissionDailyDataInfo>>(filename, MissionDailyDataInfoDic);
        #endregion MissionDailyData

        #region ScrollQuest
        filename = "Quest_ScrollQuest_Binary.json";
        savename.Add(filename);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<ScrollQuestInfo>>(filename, ScrollQuestInfoList);
        #endregion ScrollQuest

        #region QuestReward
        filename = "Quest_QuestReward_Binary.json";
        savename.Add(filename);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<QuestRewardInfo>>(filename, QuestRewardInfoList);
        #endregion QuestReward

        // Runs only after all six saves return; a null CB makes Invoke throw
        // NullReferenceException after the files are already written.
        CB.Invoke(savename);
    }
}
