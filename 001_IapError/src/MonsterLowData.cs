/*
 * Loads three monster tables (base stats, talk lines, respawn entries) into public collections and
 * can write those collections back out as binary files. LoadLowData picks the source of each table
 * from GameDefine.LowDataBinaryLoad. When the flag is false it parses each JSON row column by
 * column; when it is true it replaces each collection with what JsonLoader.BinaryLoadTableData
 * returns. LowDataConverter saves the current collections under the same *_Binary.json names the
 * binary branch reads, so it writes real data only after a load has filled them. Most integer row
 * fields live in private backing fields that pass through EncryptHelper on every set and get.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

#region Monster_BaseData

/// <summary>
/// Holds the loaded monster tables for one instance. The JSON branch of LoadLowData adds to the
/// existing collections without clearing them, so a second JSON load on the same instance throws at
/// the first repeated monsterId in BaseDataInfoDic.
/// </summary>
public class MonsterLowData
{
	/// <summary>
	/// Keyed by monsterId, so each id maps to exactly one row. The binary branch swaps in a new
	/// dictionary object instead of filling this one.
	/// </summary>
	public Dictionary<uint, BaseDataInfo> BaseDataInfoDic = new Dictionary<uint, BaseDataInfo>();
	/// <summary>
	/// Kept as a list in file order. Rows are not keyed, so rows with the same id are kept side by
	/// side.
	/// </summary>
	public List<MonsterTalkInfo> MonsterTalkInfoList = new List<MonsterTalkInfo>();
	/// <summary>
	/// Also a plain list in file order, so several rows may share a stage or a monsterId.
	/// </summary>
	public List<RespawnInfo> RespawnInfoList = new List<RespawnInfo>();

	/// <summary>
	/// Fills the three collections in a fixed order: base data, then talk, then respawn. A parse
	/// failure or a duplicate key throws out of the method, which leaves the earlier tables loaded
	/// and the later ones untouched.
	/// </summary>
	public void LoadLowData()
	{
        // The flag is read again before each table. When false, rows come from the source JSON.
        // When true, they come from the file name that LowDataConverter writes.
        if (GameDefine.LowDataBinaryLoad == false)
        {
			// Monster_BaseData
            {
                // The result is indexed as an array. jsonList.list.Count gives the row count, and
                // jsonList[i] is one row object whose columns are looked up by name.
                JSONObject jsonList = Singleton<JsonLoader>.instance.LoadJsonFile("Monster_BaseData.json");

                // An empty array leaves the dictionary as it was.
                for(int i = 0; i < jsonList.list.Count; i++)
                {
                    BaseDataInfo newData = new BaseDataInfo();
                    // Each column name ends in a suffix that matches the parse used: _ui is uint,
                    // _s is short, _b is byte, _f is float and _j is kept as JSON text. uint.Parse
                    // throws OverflowException on text such as "-1" and FormatException on
                    // non-numeric text.
                    newData.monsterId = uint.Parse(jsonList[i]["monsterId_ui"].ToString());
                    newData.monsterName = uint.Parse(jsonList[i]["monsterName_ui"].ToString());
                    newData.resourceId = uint.Parse(jsonList[i]["resourceId_ui"].ToString());
                    newData.stage = uint.Parse(jsonList[i]["stage_ui"].ToString());
                    newData.monsterLevel = uint.Parse(jsonList[i]["monsterLevel_ui"].ToString());
                    // The column's raw JSON text, as ToString returns it, is wrapped in
                    // JsonCustomData instead of being parsed into a number here.
                    newData.monsterType = new JsonCustomData(jsonList[i]["monsterType_j"].ToString());
                    newData.monsterAttack = uint.Parse(jsonList[i]["monsterAttack_ui"].ToString());
                    // Elite columns are signed shorts, so "-20" parses to -20. Values outside
                    // -32768 to 32767 throw.
                    newData.eliteAttack = short.Parse(jsonList[i]["eliteAttack_s"].ToString());
                    newData.monsterDefense = uint.Parse(jsonList[i]["monsterDefense_ui"].ToString());
                    newData.eilteDefense = short.Parse(jsonList[i]["eilteDefense_s"].ToString());
                    newData.monsterMagicDef = uint.Parse(jsonList[i]["monsterMagicDef_ui"].ToString());
                    newData.monsterHp = uint.Parse(jsonList[i]["monsterHp_ui"].ToString());
                    newData.eliteHp = short.Parse(jsonList[i]["eliteHp_s"].ToString());
                    newData.monsterExp = uint.Parse(jsonList[i]["monsterExp_ui"].ToString());
                    newData.eliteExp = short.Parse(jsonList[i]["eliteExp_s"].ToString());
                    newData.itemDrop = uint.Parse(jsonList[i]["itemDrop_ui"].ToString());
                    newData.monsterAttr = uint.Parse(jsonList[i]["monsterAttr_ui"].ToString());
                    // float.Parse uses the invariant culture, so the decimal separator is always
                    // a dot.
                    newData.monsterAtkSpeed = float.Parse(jsonList[i]["monsterAtkSpeed_f"].ToString(), CultureInfo.InvariantCulture);
                    newData.monsterAtkDeley = float.Parse(jsonList[i]["monsterAtkDeley_f"].ToString(), CultureInfo.InvariantCulture);
                    newData.monsterRange = uint.Parse(jsonList[i]["monsterRange_ui"].ToString());
                    newData.monsterVision = uint.Parse(jsonList[i]["monsterVision_ui"].ToString());
                    newData.monsterSpeed = float.Parse(jsonList[i]["monsterSpeed_f"].ToString(), CultureInfo.InvariantCulture);
                    newData.baseHit = float.Parse(jsonList[i]["baseHit_f"].ToString(), CultureInfo.InvariantCulture);
                    newData.baseStun = float.Parse(jsonList[i]["baseStun_f"].ToString(), CultureInfo.InvariantCulture);
                    newData.baseCritical = float.Parse(jsonList[i]["baseCritical_f"].ToString(), CultureInfo.InvariantCulture);
                    // byte.Parse accepts only 0 to 255, so "256" or "-1" throws OverflowException.
                    newData.baseMagicCritical = byte.Parse(jsonList[i]["baseMagicCritical_b"].ToString());
                    newData.sizeRadius = float.Parse(jsonList[i]["sizeRadius_f"].ToString(), CultureInfo.InvariantCulture);
                    newData.callSkillAI = uint.Parse(jsonList[i]["callSkillAI_ui"].ToString());
                    newData.activeRange = byte.Parse(jsonList[i]["activeRange_b"].ToString());
                    // Dictionary.Add throws ArgumentException if a later row repeats a monsterId,
                    // and the whole load stops at that row.
                    BaseDataInfoDic.Add(newData.monsterId, newData);
                }
            }
        }
        else
        {
            // The cast result replaces the field entirely, so the old dictionary's contents are
            // dropped. The type argument must match the one LowDataConverter saves with.
            BaseDataInfoDic = (Dictionary<uint, BaseDataInfo>)Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, BaseDataInfo>>("Monster_BaseData_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
			// Monster_MonsterTalk
            {
                JSONObject jsonList = Singleton<JsonLoader>.instance.LoadJsonFile("Monster_MonsterTalk.json");

                for(int i = 0; i < jsonList.list.Count; i++)
                {
                    MonsterTalkInfo newData = new MonsterTalkInfo();
                    newData.id = uint.Parse(jsonList[i]["id_ui"].ToString());
                    newData.talktype = byte.Parse(jsonList[i]["talktype_b"].ToString());
                    // The string column is read from the node's str field, whereas the numeric
                    // columns go through ToString() text.
                    newData.talk = jsonList[i]["talk_c"].str;
                    // List.Add never rejects repeats, so duplicate rows pass through unchanged.
                    MonsterTalkInfoList.Add(newData);
                }
            }
        }
        else
        {
            // Replaces the list with the loaded one, using the same element type that
            // LowDataConverter saves.
            MonsterTalkInfoList = (List<MonsterTalkInfo>)Singleton<JsonLoader>.instance.BinaryLoadTableData<List<MonsterTalkInfo>>("Monster_MonsterTalk_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
			// Monster_Respawn
            {
                JSONObject jsonList = Singleton<JsonLoader>.instance.LoadJsonFile("Monster_Respawn.json");

                for(int i = 0; i < jsonList.list.Count; i++)
                {
                    RespawnInfo newData = new RespawnInfo();
                    newData.stage = uint.Parse(jsonList[i]["stage_ui"].ToString());
                    newData.monsterId = uint.Parse(jsonList[i]["monsterId_ui"].ToString());
                    // monsterGroup accepts 0 to 65535 and spawnGroup accepts -32768 to 32767. Text
                    // outside either range throws.
                    newData.monsterGroup = ushort.Parse(jsonList[i]["monsterGroup_us"].ToString());
                    newData.spawnGroup = short.Parse(jsonList[i]["spawnGroup_s"].ToString());
                    newData.gradeType = byte.Parse(jsonList[i]["gradeType_b"].ToString());
                    // spawnRange keeps its raw JSON text, the same way monsterType does.
                    newData.spawnRange = new JsonCustomData(jsonList[i]["spawnRange_j"].ToString());
                    newData.maxNum = uint.Parse(jsonList[i]["maxNum_ui"].ToString());
                    newData.dieBuffId = uint.Parse(jsonList[i]["dieBuffId_ui"].ToString());
                    RespawnInfoList.Add(newData);
                }
            }
        }
        else
        {
            RespawnInfoList = (List<RespawnInfo>)Singleton<JsonLoader>.instance.BinaryLoadTableData<List<RespawnInfo>>("Monster_Respawn_Binary.json");
        }
    }

    /// <summary>
    /// Writes each collection as it currently stands to a binary file, then reports the file names
    /// to CB. Nothing checks that the collections were loaded, so on a fresh instance it writes
    /// empty ones.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string sSavePath;
        // Collects the names in write order: base data, talk, respawn.
        List<string> sSaveList = new List<string>();

        // Monster_BaseData
        {
            // This name must match the one LoadLowData passes to BinaryLoadTableData, or the
            // saving and loading paths would not meet.
            sSavePath = "Monster_BaseData_Binary.json";
            sSaveList.Add(sSavePath);
            Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, BaseDataInfo>>(sSavePath, BaseDataInfoDic);
        }

        // Monster_MonsterTalk
        {
            sSavePath = "Monster_MonsterTalk_Binary.json";
            sSaveList.Add(sSavePath);
            Singleton<JsonLoader>.instance.BinarySaveTableData<List<MonsterTalkInfo>>(sSavePath, MonsterTalkInfoList);
        }

        // Monster_Respawn
        {
            sSavePath = "Monster_Respawn_Binary.json";
            sSaveList.Add(sSavePath);
            Singleton<JsonLoader>.instance.BinarySaveTableData<List<RespawnInfo>>(sSavePath, RespawnInfoList);
        }
        // CB is called once, synchronously, after all three saves return. If a save throws, CB is
        // never reached.
        CB(sSaveList);
    }
  
    /// <summary>
    /// One row of the base table. Fields without a leading underscore are stored as given. Each
    /// underscored field is reachable only through its property, which stores EncryptHelper's
    /// SSecure result on set and returns the GSecure result of the stored value on get.
    /// </summary>
    [Serializable]
    public class BaseDataInfo
    {
        /// <summary>
        /// monsterId stays a plain public field and is also the dictionary key.
        /// </summary>
        public uint monsterId;
        uint _monsterName;
        uint _resourceId;
        uint _stage;
        uint _monsterLevel;
        /// <summary>
        /// monsterType holds the column's JSON text wrapped in JsonCustomData.
        /// </summary>
        public JsonCustomData monsterType;
        uint _monsterAttack;
        short _eliteAttack;
        uint _monsterDefense;
        short _eilteDefense;
        uint _monsterMagicDef;
        uint _monsterHp;
        short _eliteHp;
        uint _monsterExp;
        short _eliteExp;
        uint _itemDrop;
        uint _monsterAttr;
        /// <summary>
        /// Every float stat in this class is a plain field. Only the integer-typed values other
        /// than monsterId go through EncryptHelper.
        /// </summary>
        public float monsterAtkSpeed;
        public float monsterAtkDeley;
        uint _monsterRange;
        uint _monsterVision;
        public float monsterSpeed;
        public float baseHit;
        public float baseStun;
        public float baseCritical;
        byte _baseMagicCritical;
        public float sizeRadius;
        uint _callSkillAI;
        byte _activeRange;

        /// <summary>
        /// Both reads and writes must go through the property. Assigning _monsterName directly
        /// would skip SSecureUINT, and the getter would then apply GSecureUINT to a value
        /// SSecureUINT never produced.
        /// </summary>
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
        public uint resourceId
        {
            get
            {
                return EncryptHelper.GSecureUINT(_resourceId);
            }
            set
            {
                _resourceId = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint stage
        {
            get
            {
                return EncryptHelper.GSecureUINT(_stage);
            }
            set
            {
                _stage = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint monsterLevel
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterLevel);
            }
            set
            {
                _monsterLevel = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint monsterAttack
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterAttack);
            }
            set
            {
                _monsterAttack = EncryptHelper.SSecureUINT(value);
            }
        }
        /// <summary>
        /// Short properties use the SHORT helper pair. Each property's get and set must use the
        /// pair that matches its own type.
        /// </summary>
        public short eliteAttack
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_eliteAttack);
            }
            set
            {
                _eliteAttack = EncryptHelper.SSecureSHORT(value);
            }
        }
        public uint monsterDefense
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterDefense);
            }
            set
            {
                _monsterDefense = EncryptHelper.SSecureUINT(value);
            }
        }
        public short eilteDefense
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_eilteDefense);
            }
            set
            {
                _eilteDefense = EncryptHelper.SSecureSHORT(value);
            }
        }
        public uint monsterMagicDef
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterMagicDef);
            }
            set
            {
                _monsterMagicDef = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint monsterHp
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterHp);
            }
            set
            {
                _monsterHp = EncryptHelper.SSecureUINT(value);
            }
        }
        public short eliteHp
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_eliteHp);
            }
            set
            {
                _eliteHp = EncryptHelper.SSecureSHORT(value);
            }
        }
        public uint monsterExp
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterExp);
            }
            set
            {
                _monsterExp = EncryptHelper.SSecureUINT(value);
            }
        }
        public short eliteExp
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_eliteExp);
            }
            set
            {
                _eliteExp = EncryptHelper.SSecureSHORT(value);
            }
        }
        public uint itemDrop
        {
            get
            {
                return EncryptHelper.GSecureUINT(_itemDrop);
            }
            set
            {
                _itemDrop = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint monsterAttr
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterAttr);
            }
            set
            {
                _monsterAttr = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint monsterRange
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterRange);
            }
            set
            {
                _monsterRange = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint monsterVision
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterVision);
            }
            set
            {
                _monsterVision = EncryptHelper.SSecureUINT(value);
            }
        }
        /// <summary>
        /// Byte properties use the BYTE helper pair in the same way.
        /// </summary>
        public byte baseMagicCritical
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_baseMagicCritical);
            }
            set
            {
                _baseMagicCritical = EncryptHelper.SSecureBYTE(value);
            }
        }
        public uint callSkillAI
        {
            get
            {
                return EncryptHelper.GSecureUINT(_callSkillAI);
            }
            set
            {
                _callSkillAI = EncryptHelper.SSecureUINT(value);
            }
        }
        public byte activeRange
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_activeRange);
            }
            set
            {
                _activeRange = EncryptHelper.SSecureBYTE(value);
            }
        }

    }
    /// <summary>
    /// A talk row. id and talk are plain fields, and only talktype goes through the BYTE helpers.
    /// </summary>
    [Serializable]
    public class MonsterTalkInfo
    {
        public uint id;
        byte _talktype;
        public string talk;

        public byte talktype
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_talktype);
            }
            set
            {
                _talktype = EncryptHelper.SSecureBYTE(value);
            }
        }
    }
    /// <summary>
    /// A respawn row. Here stage is the plain field and monsterId sits behind EncryptHelper, the
    /// reverse of BaseDataInfo.
    /// </summary>
    [Serializable]
    public class RespawnInfo
    {
        public uint stage;
        uint _monsterId;
        ushort _monsterGroup;
        short _spawnGroup;
        byte _gradeType;
        public JsonCustomData spawnRange;
        uint _maxNum;
        uint _dieBuffId;

        /// <summary>
        /// The stored _monsterId is the SSecureUINT output, so comparing it directly with
        /// BaseDataInfo.monsterId would not match. Compare through this property instead.
        /// </summary>
        public uint monsterId
        {
            get
            {
                return EncryptHelper.GSecureUINT(_monsterId);
            }
            set
            {
                _monsterId = EncryptHelper.SSecureUINT(value);
            }
        }
        /// <summary>
        /// Uses the USHORT helper pair, matching the ushort field type.
        /// </summary>
        public ushort monsterGroup
        {
            get
            {
                return EncryptHelper.GSecureUSHORT(_monsterGroup);
            }
            set
            {
                _monsterGroup = EncryptHelper.SSecureUSHORT(value);
            }
        }
        public short spawnGroup
        {
            get
            {
                return EncryptHelper.GSecureSHORT(_spawnGroup);
            }
            set
            {
                _spawnGroup = EncryptHelper.SSecureSHORT(value);
            }
        }
        public byte gradeType
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_gradeType);
            }
            set
            {
                _gradeType = EncryptHelper.SSecureBYTE(value);
            }
        }
        public uint maxNum
        {
            get
            {
                return EncryptHelper.GSecureUINT(_maxNum);
            }
            set
            {
                _maxNum = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint dieBuffId
        {
            get
            {
                return EncryptHelper.GSecureUINT(_dieBuffId);
            }
            set
            {
                _dieBuffId = EncryptHelper.SSecureUINT(value);
            }
        }

    }
}
#endregion
