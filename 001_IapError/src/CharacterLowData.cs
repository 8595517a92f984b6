/*
 * Loads six character tables: base stats by class, item rows per class, experience by level,
 * transforms, growth slots and class equipment conversions. Each section comes from a JSON file or
 * a binary file, as GameDefine.LowDataBinaryLoad selects. Three tables go into dictionaries
 * through Add and three into lists that keep file order. LoadLowData reads them in a fixed order
 * with no links between sections, and LowDataConverter saves all six in that same order,
 * collecting the file names for its callback. Integer columns sit behind EncryptHelper-wrapped
 * properties, except each row class's first column, and float and string columns are plain fields.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

public class CharacterLowData
{
    /// <summary>
    /// Keyed by classId. A second row with the same classId makes Add throw, which stops every
    /// later section from loading.
    /// </summary>
    public Dictionary<uint, BaseDataInfo> BaseDataInfoDic = new Dictionary<uint, BaseDataInfo>();
    /// <summary>
    /// Several rows may share a classId, so a per-class lookup has to filter the whole list.
    /// </summary>
    public List<BaseProvideInfo> BaseProvideInfoList = new List<BaseProvideInfo>();
    /// <summary>
    /// Keyed by a short level, so a level cell above 32767 cannot be stored and fails in
    /// short.Parse.
    /// </summary>
    public Dictionary<short, ExpInfo> ExpInfoDic = new Dictionary<short, ExpInfo>();
    /// <summary>
    /// Keyed by transformId, not by classId, so several transforms may carry the same classId.
    /// </summary>
    public Dictionary<uint, TransformInfo> TransformInfoDic = new Dictionary<uint, TransformInfo>();
    /// <summary>
    /// Has no key, and rows stay in file order.
    /// </summary>
    public List<CharGrowthLevelInfo> CharGrowthLevelInfoList = new List<CharGrowthLevelInfo>();
    /// <summary>
    /// Each row pairs an owned equip index with a converted one for a class, and duplicate rows are
    /// kept.
    /// </summary>
    public List<ConvertClassEquipInfo> ConvertClassEquipInfoList = new List<ConvertClassEquipInfo>();

    public CharacterLowData()
    {
    }

    /// <summary>
    /// Runs the six sections in sequence. Any Parse or Add failure throws out of the method, and
    /// the collections of later sections stay as they were.
    /// </summary>
    public void LoadLowData()
    {
        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Character_BaseData.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                BaseDataInfo basedatainfo = new BaseDataInfo();

                // Each numeric cell goes through ToString and then the Parse call matching its
                // suffix: _ui for uint, _b for byte, _f for float, _s for short, _us for ushort,
                // _ul for ulong and _i for int.
                basedatainfo.classId = uint.Parse(json[i]["classId_ui"].ToString());
                basedatainfo.className = uint.Parse(json[i]["className_ui"].ToString());
                basedatainfo.resourceId = uint.Parse(json[i]["resourceId_ui"].ToString());
                basedatainfo.baseStr = uint.Parse(json[i]["baseStr_ui"].ToString());
                basedatainfo.baseDex = uint.Parse(json[i]["baseDex_ui"].ToString());
                basedatainfo.baseCon = uint.Parse(json[i]["baseCon_ui"].ToString());
                // The HP and MP ranges are parsed with float.Parse under the invariant culture.
                // Nothing checks that min <= max.
                basedatainfo.hpValueMin = float.Parse(json[i]["hpValueMin_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.hpValueMax = float.Parse(json[i]["hpValueMax_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.baseWiz = uint.Parse(json[i]["baseWiz_ui"].ToString());
                basedatainfo.mpValueMin = float.Parse(json[i]["mpValueMin_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.mpValueMax = float.Parse(json[i]["mpValueMax_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.baseInt = uint.Parse(json[i]["baseInt_ui"].ToString());
                basedatainfo.attackRange = uint.Parse(json[i]["attackRange_ui"].ToString());
                basedatainfo.attackSpeed = float.Parse(json[i]["attackSpeed_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.moveSpeed = float.Parse(json[i]["moveSpeed_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.maxWeight = uint.Parse(json[i]["maxWeight_ui"].ToString());
                basedatainfo.baseHit = float.Parse(json[i]["baseHit_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.baseStun = float.Parse(json[i]["baseStun_f"].ToString(), CultureInfo.InvariantCulture);
                basedatainfo.baseCritical = float.Parse(json[i]["baseCritical_f"].ToString(), CultureInfo.InvariantCulture);
                // baseMagicCritical is a byte, unlike baseHit, baseStun and baseCritical, which
                // are floats. A cell like "1.5" or "300" therefore throws from byte.Parse.
                basedatainfo.baseMagicCritical = byte.Parse(json[i]["baseMagicCritical_b"].ToString());

                // Example: a row with classId_ui "3" becomes key 3, and its value is the row
                // object holding every stat parsed above.
                BaseDataInfoDic.Add(basedatainfo.classId, basedatainfo);
            }
        }
        else
        {
            // Binary mode replaces the dictionary object, dropping anything that was already in
            // it.
            BaseDataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, BaseDataInfo>>("Character_BaseData_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Character_BaseProvide.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                BaseProvideInfo baseprovideinfo = new BaseProvideInfo();

                baseprovideinfo.classId = uint.Parse(json[i]["classId_ui"].ToString());
                baseprovideinfo.itemType = byte.Parse(json[i]["itemType_b"].ToString());
                baseprovideinfo.itemGroup = byte.Parse(json[i]["itemGroup_b"].ToString());
                baseprovideinfo.itemLink = uint.Parse(json[i]["itemLink_ui"].ToString());
                // value is a signed int, the only signed column in this row. A cell like "-5"
                // parses here, where the uint and byte columns would throw.
                baseprovideinfo.value = int.Parse(json[i]["value_i"].ToString());
                // isEquip is read as a byte, not a bool, so any number from 0 to 255 is accepted.
                baseprovideinfo.isEquip = byte.Parse(json[i]["isEquip_b"].ToString());

                BaseProvideInfoList.Add(baseprovideinfo);
            }
        }
        else
        {
            BaseProvideInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<BaseProvideInfo>>("Character_BaseProvide_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Character_Exp.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                ExpInfo expinfo = new ExpInfo();

                expinfo.level = short.Parse(json[i]["level_s"].ToString());
                // Both experience columns are ulong, so totals larger than uint.MaxValue still
                // fit. Nothing checks that totalExp and nextExp agree between consecutive levels.
                expinfo.totalExp = ulong.Parse(json[i]["totalExp_ul"].ToString());
                expinfo.nextExp = ulong.Parse(json[i]["nextExp_ul"].ToString());

                // Levels are the keys, so a level absent from the file has no entry, and reading
                // it with the indexer throws KeyNotFoundException.
                ExpInfoDic.Add(expinfo.level, expinfo);
            }
        }
        else
        {
            ExpInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<short, ExpInfo>>("Character_Exp_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Character_Transform.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                TransformInfo transforminfo = new TransformInfo();

                transforminfo.transformId = uint.Parse(json[i]["transformId_ui"].ToString());
                transforminfo.classId = uint.Parse(json[i]["classId_ui"].ToString());
                transforminfo.monsterName = uint.Parse(json[i]["monsterName_ui"].ToString());
                transforminfo.resourceId = uint.Parse(json[i]["resourceId_ui"].ToString());
                // needLevel and funcValue are short, so cells outside -32768 to 32767 throw
                // OverflowException.
                transforminfo.needLevel = short.Parse(json[i]["needLevel_s"].ToString());
                transforminfo.funcValue = short.Parse(json[i]["funcValue_s"].ToString());
                // icon is text and is read through .str instead of Parse.
                transforminfo.icon = json[i]["icon_c"].str;

                // Two transforms with the same transformId make Add throw.
                TransformInfoDic.Add(transforminfo.transformId, transforminfo);
            }
        }
        else
        {
            TransformInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, TransformInfo>>("Character_Transform_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Character_CharGrowthLevel.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                CharGrowthLevelInfo chargrowthlevelinfo = new CharGrowthLevelInfo();

                // charClass is a ushort here, while classId columns in the other tables are uint.
                // This code does no conversion between the two.
                chargrowthlevelinfo.charClass = ushort.Parse(json[i]["charClass_us"].ToString());
                chargrowthlevelinfo.slotOpenLv = ushort.Parse(json[i]["slotOpenLv_us"].ToString());
                // outputStarValue is a byte, so only 0 to 255 parse.
                chargrowthlevelinfo.outputStarValue = byte.Parse(json[i]["outputStarValue_b"].ToString());

                CharGrowthLevelInfoList.Add(chargrowthlevelinfo);
            }
        }
        else
        {
            CharGrowthLevelInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<CharGrowthLevelInfo>>("Character_CharGrowthLevel_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Character_ConvertClassEquip.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                ConvertClassEquipInfo convertclassequipinfo = new ConvertClassEquipInfo();

                convertclassequipinfo.classId = uint.Parse(json[i]["classId_ui"].ToString());
                convertclassequipinfo.haveEquipIndex = uint.Parse(json[i]["haveEquipIndex_ui"].ToString());
                convertclassequipinfo.convertEquipIndex = uint.Parse(json[i]["convertEquipIndex_ui"].ToString());

                ConvertClassEquipInfoList.Add(convertclassequipinfo);
            }
        }
        else
        {
            ConvertClassEquipInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<ConvertClassEquipInfo>>("Character_ConvertClassEquip_Binary.json");
        }
    }

    /// <summary>
    /// Writes the six collections in the same order LoadLowData reads them. tempList ends with six
    /// names, Character_BaseData_Binary.json first and Character_ConvertClassEquip_Binary.json
    /// last, and CB gets the list once, after the last save.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string strFileName;
        List<string> tempList = new List<string>();

        strFileName = "Character_BaseData_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, BaseDataInfo>>(strFileName, BaseDataInfoDic);

        strFileName = "Character_BaseProvide_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<BaseProvideInfo>>(strFileName, BaseProvideInfoList);

        strFileName = "Character_Exp_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<short, ExpInfo>>(strFileName, ExpInfoDic);

        strFileName = "Character_Transform_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, TransformInfo>>(strFileName, TransformInfoDic);

        strFileName = "Character_CharGrowthLevel_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<CharGrowthLevelInfo>>(strFileName, CharGrowthLevelInfoList);

        strFileName = "Character_ConvertClassEquip_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<ConvertClassEquipInfo>>(strFileName, ConvertClassEquipInfoList);

        CB(tempList);
    }

    /// <summary>
    /// Holds one class's base stats. Every uint and byte column except classId has its setter store
    /// the SSecure result and its getter return the GSecure result, while the float stats are plain
    /// public fields read and written directly.
    /// </summary>
    [Serializable]
    public class BaseDataInfo
    {
        public uint classId; 
        private uint _className;
        /// <summary>
        /// className holds a number parsed from the file, not text.
        /// </summary>
        public uint className
        {
            get { return EncryptHelper.GSecureUINT(_className); }
            set { _className = EncryptHelper.SSecureUINT(value); }
        }
        private uint _resourceId;
        public uint resourceId
        {
            get { return EncryptHelper.GSecureUINT(_resourceId); }
            set { _resourceId = EncryptHelper.SSecureUINT(value); }
        }
        private uint _baseStr;
        public uint baseStr
        {
            get { return EncryptHelper.GSecureUINT(_baseStr); }
            set { _baseStr = EncryptHelper.SSecureUINT(value); }
        }
        private uint _baseDex;
        public uint baseDex
        {
            get { return EncryptHelper.GSecureUINT(_baseDex); }
            set { _baseDex = EncryptHelper.SSecureUINT(value); }
        }
        private uint _baseCon;
        public uint baseCon
        {
            get { return EncryptHelper.GSecureUINT(_baseCon); }
            set { _baseCon = EncryptHelper.SSecureUINT(value); }
        }
        public float hpValueMin;
        public float hpValueMax;
        private uint _baseWiz;
        public uint baseWiz
        {
            get { return EncryptHelper.GSecureUINT(_baseWiz); }
            set { _baseWiz = EncryptHelper.SSecureUINT(value); }
        }
        public float mpValueMin;
        public float mpValueMax;
        private uint _baseInt;
        public uint baseInt
        {
            get { return EncryptHelper.GSecureUINT(_baseInt); }
            set { _baseInt = EncryptHelper.SSecureUINT(value); }
        }
        private uint _attackRange;
        public uint attackRange
        {
            get { return EncryptHelper.GSecureUINT(_attackRange); }
            set { _attackRange = EncryptHelper.SSecureUINT(value); }
        }
        public float attackSpeed;
        public float moveSpeed;
        private uint _maxWeight;
        public uint maxWeight
        {
            get { return EncryptHelper.GSecureUINT(_maxWeight); }
            set { _maxWeight = EncryptHelper.SSecureUINT(value); }
        }
        public float baseHit;
        public float baseStun;
        public float baseCritical;
        private byte _baseMagicCritical;
        public byte baseMagicCritical
        {
            get { return EncryptHelper.GSecureBYTE(_baseMagicCritical); }
            set { _baseMagicCritical = EncryptHelper.SSecureBYTE(value); }
        }
    }

    /// <summary>
    /// One item row for a class. Every column except classId goes through EncryptHelper, and the
    /// signed value uses the INT helper pair.
    /// </summary>
    [Serializable]
    public class BaseProvideInfo
    {
        public uint classId;
        private byte _itemType;
        public byte itemType
        {
            get { return EncryptHelper.GSecureBYTE(_itemType); }
            set { _itemType = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _itemGroup;
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _itemLink;
        public uint itemLink
        {
            get { return EncryptHelper.GSecureUINT(_itemLink); }
            set { _itemLink = EncryptHelper.SSecureUINT(value); }
        }
        private int _value;
        public int value
        {
            get { return EncryptHelper.GSecureINT(_value); }
            set { _value = EncryptHelper.SSecureINT(value); }
        }
        private byte _isEquip;
        public byte isEquip
        {
            get { return EncryptHelper.GSecureBYTE(_isEquip); }
            set { _isEquip = EncryptHelper.SSecureBYTE(value); }
        }
    }

    /// <summary>
    /// Both experience counts use the ULONG helper pair, while level, which is also the dictionary
    /// key, stays a plain short.
    /// </summary>
    [Serializable]
    public class ExpInfo
    {
        public short level;
        private ulong _totalExp;
        public ulong totalExp
        {
            get { return EncryptHelper.GSecureULONG(_totalExp); }
            set { _totalExp = EncryptHelper.SSecureULONG(value); }
        }
        private ulong _nextExp;
        public ulong nextExp
        {
            get { return EncryptHelper.GSecureULONG(_nextExp); }
            set { _nextExp = EncryptHelper.SSecureULONG(value); }
        }
    }

    /// <summary>
    /// classId is wrapped here, unlike BaseDataInfo.classId, while transformId, the dictionary key,
    /// is plain. needLevel and funcValue use the SHORT helper pair.
    /// </summary>
    [Serializable]
    public class TransformInfo
    {
        public uint transformId;
        private uint _classId;
        public uint classId
        {
            get { return EncryptHelper.GSecureUINT(_classId); }
            set { _classId = EncryptHelper.SSecureUINT(value); }
        }
        private uint _monsterName;
        public uint monsterName
        {
            get { return EncryptHelper.GSecureUINT(_monsterName); }
            set { _monsterName = EncryptHelper.SSecureUINT(value); }
        }
        private uint _resourceId;
        public uint resourceId
        {
            get { return EncryptHelper.GSecureUINT(_resourceId); }
            set { _resourceId = EncryptHelper.SSecureUINT(value); }
        }
        private short _needLevel;
        public short needLevel
        {
            get { return EncryptHelper.GSecureSHORT(_needLevel); }
            set { _needLevel = EncryptHelper.SSecureSHORT(value); }
        }
        private short _funcValue;
        public short funcValue
        {
            get { return EncryptHelper.GSecureSHORT(_funcValue); }
            set { _funcValue = EncryptHelper.SSecureSHORT(value); }
        }
        public string icon;
    }

    /// <summary>
    /// slotOpenLv uses the USHORT helper pair and outputStarValue the BYTE pair, while charClass is
    /// a plain field.
    /// </summary>
    [Serializable]
    public class CharGrowthLevelInfo
    {
        public ushort charClass; //character class
        private ushort _slotOpenLv;
        public ushort slotOpenLv
        {
            get { return EncryptHelper.GSecureUSHORT(_slotOpenLv); }
            set { _slotOpenLv = EncryptHelper.SSecureUSHORT(value); }
        }
        private byte _outputStarValue;
        public byte outputStarValue
        {
            get { return EncryptHelper.GSecureBYTE(_outputStarValue); }
            set { _outputStarValue = EncryptHelper.SSecureBYTE(value); }
        }
    }

    /// <summary>
    /// Both equip indices are wrapped uint properties, and classId is a plain field.
    /// </summary>
    [Serializable]
    public class ConvertClassEquipInfo
    {
        public uint classId;
        private uint _haveEquipIndex;
        public uint haveEquipIndex
        {
            get { return EncryptHelper.GSecureUINT(_haveEquipIndex); }
            set { _haveEquipIndex = EncryptHelper.SSecureUINT(value); }
        }
        private uint _convertEquipIndex;
        public uint convertEquipIndex
        {
            get { return EncryptHelper.GSecureUINT(_convertEquipIndex); }
            set { _convertEquipIndex = EncryptHelper.SSecureUINT(value); }
        }
    }
}
