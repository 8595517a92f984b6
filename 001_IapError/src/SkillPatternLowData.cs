/*
 * Loads three skill-pattern tables into lists: region boss rows carrying a groupId, gold dungeon
 * rows carrying a monster index, and action rows carrying a patternId. Each table is parsed from
 * JSON or taken from a saved binary copy, depending on GameDefine.LowDataBinaryLoad. Boss and
 * dungeon rows hold a patternId, as ActionInfo rows do, but no lookup here joins them; all three
 * are plain lists searched by scanning. LowDataConverter writes the three lists back out in the
 * order they load.
 */
using System.Collections.Generic;
using System;

public class SkillPatternLowData
{
    /// <summary>
    /// A list, so one groupId can appear on several rows, each with its own rangeMin to rangeMax
    /// span.
    /// </summary>
    public List<RegionBossInfo> RegionBossInfoList = new List<RegionBossInfo>();
    public List<GoldDungeonInfo> GoldDungeonInfoList = new List<GoldDungeonInfo>();
    public List<ActionInfo> ActionInfoList = new List<ActionInfo>();

    public SkillPatternLowData()
    {
    }

    /// <summary>
    /// Tables load in the order region boss, gold dungeon, action, and a parse failure in one
    /// leaves the later ones untouched. On the JSON path rows are only appended, so a second call
    /// duplicates every row.
    /// </summary>
    public void LoadLowData()
    {
        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("SkillPattern_RegionBoss.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                RegionBossInfo infoUI = new RegionBossInfo();
                infoUI.groupId = uint.Parse(jsonObject[i]["groupId_ui"].ToString()); /// groupId
                // short.Parse accepts negative values and covers -32768 to 32767, so "40000"
                // throws OverflowException. The loader does not compare rangeMin with rangeMax, so
                // each row's span is taken as written.
                infoUI.rangeMin = short.Parse(jsonObject[i]["rangeMin_s"].ToString()); /// 패턴범위 시작
                infoUI.rangeMax = short.Parse(jsonObject[i]["rangeMax_s"].ToString()); /// 패턴범위 끝
                infoUI.executeType = short.Parse(jsonObject[i]["executeType_s"].ToString()); /// 활동방식
                infoUI.executeVal = short.Parse(jsonObject[i]["executeVal_s"].ToString()); /// 활동방식 수치
                infoUI.patternId = uint.Parse(jsonObject[i]["patternId_ui"].ToString()); /// 스킬발동확률 연관 id
                this.RegionBossInfoList.Add(infoUI);
            }
        }
        else
        {
            this.RegionBossInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<RegionBossInfo>>("SkillPattern_RegionBoss_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("SkillPattern_GoldDungeon.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                GoldDungeonInfo infoUI = new GoldDungeonInfo();
                infoUI.monsterIdx = uint.Parse(jsonObject[i]["monsterIdx_ui"].ToString()); /// 몬스터 Index
                infoUI.rangeMin = short.Parse(jsonObject[i]["rangeMin_s"].ToString()); /// 패턴범위 시작
                infoUI.rangeMax = short.Parse(jsonObject[i]["rangeMax_s"].ToString()); /// 패턴범위 끝
                infoUI.executeType = short.Parse(jsonObject[i]["executeType_s"].ToString()); /// 활동방식
                infoUI.executeVal = short.Parse(jsonObject[i]["executeVal_s"].ToString()); /// 활동방식 수치
                infoUI.patternId = uint.Parse(jsonObject[i]["patternId_ui"].ToString()); /// 스킬발동확률 연관 id
                // Only gold dungeon rows carry callSkillIdx; region boss rows have no matching
                // field.
                infoUI.callSkillIdx = uint.Parse(jsonObject[i]["callSkillIdx_ui"].ToString()); /// 호출할 스킬
                this.GoldDungeonInfoList.Add(infoUI);
            }
        }
        else
        {
            this.GoldDungeonInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<GoldDungeonInfo>>("SkillPattern_GoldDungeon_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("SkillPattern_Action.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                ActionInfo infoUI = new ActionInfo();
                // patternId is parsed into a plain field, while exeRate and rangeStartSkill go
                // through their wrapped setters.
                infoUI.patternId = uint.Parse(jsonObject[i]["patternId_ui"].ToString()); /// patternId
                infoUI.exeRate = uint.Parse(jsonObject[i]["exeRate_ui"].ToString()); /// 발동 확률
                infoUI.rangeStartSkill = uint.Parse(jsonObject[i]["rangeStartSkill_ui"].ToString()); /// 사거리 내 보스 발동 스킬
                this.ActionInfoList.Add(infoUI);
            }
        }
        else
        {
            this.ActionInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<ActionInfo>>("SkillPattern_Action_Binary.json");
        }
    }

    /// <summary>
    /// Saves the region boss, gold dungeon and action lists in that order, then calls CB with the
    /// three names in the same order. If LoadLowData has not run, the empty lists are written as
    /// they are.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string convertFileName;
        List<string> fileListName = new List<string>();

        convertFileName = "SkillPattern_RegionBoss_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<RegionBossInfo>>(convertFileName, RegionBossInfoList);

        convertFileName = "SkillPattern_GoldDungeon_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<GoldDungeonInfo>>(convertFileName, GoldDungeonInfoList);

        convertFileName = "SkillPattern_Action_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<ActionInfo>>(convertFileName, ActionInfoList);

        CB(fileListName);
    }

    /// <summary>
    /// Row shape for SkillPattern_RegionBoss. groupId is plain, and the five values after it are
    /// wrapped through EncryptHelper's short and uint helpers.
    /// </summary>
    [Serializable]
    public class RegionBossInfo
    {
        public uint groupId; /// groupId
        /// <summary>
        /// Holds SSecureSHORT's result, and the property reads it back through GSecureSHORT, so
        /// code should use rangeMin rather than this field.
        /// </summary>
        short _rangeMin; /// 패턴범위 시작
        public short rangeMin
        {
            get { return EncryptHelper.GSecureSHORT(_rangeMin); }
            set { _rangeMin = EncryptHelper.SSecureSHORT(value); }
        }
        short _rangeMax; /// 패턴범위 끝
        public short rangeMax
        {
            get { return EncryptHelper.GSecureSHORT(_rangeMax); }
            set { _rangeMax = EncryptHelper.SSecureSHORT(value); }
        }
        short _executeType; /// 활동방식
        public short executeType
        {
            get { return EncryptHelper.GSecureSHORT(_executeType); }
            set { _executeType = EncryptHelper.SSecureSHORT(value); }
        }
        short _executeVal; /// 활동방식 수치
        public short executeVal
        {
            get { return EncryptHelper.GSecureSHORT(_executeVal); }
            set { _executeVal = EncryptHelper.SSecureSHORT(value); }
        }
        uint _patternId; /// 스킬발동확률 연관 id
        public uint patternId
        {
            get { return EncryptHelper.GSecureUINT(_patternId); }
            set { _patternId = EncryptHelper.SSecureUINT(value); }
        }
    }
    
    /// <summary>
    /// Same range, execute and pattern fields as RegionBossInfo, with the plain monsterIdx in place
    /// of groupId, plus the wrapped callSkillIdx.
    /// </summary>
    [Serializable]
    public class GoldDungeonInfo
    {
        public uint monsterIdx; /// 몬스터 Index
        short _rangeMin; /// 패턴범위 시작
        public short rangeMin
        {
            get { return EncryptHelper.GSecureSHORT(_rangeMin); }
            set { _rangeMin = EncryptHelper.SSecureSHORT(value); }
        }
        short _rangeMax; /// 패턴범위 끝
        public short rangeMax
        {
            get { return EncryptHelper.GSecureSHORT(_rangeMax); }
            set { _rangeMax = EncryptHelper.SSecureSHORT(value); }
        }
        short _executeType; /// 활동방식
        public short executeType
        {
            get { return EncryptHelper.GSecureSHORT(_executeType); }
            set { _executeType = EncryptHelper.SSecureSHORT(value); }
        }
        short _executeVal; /// 활동방식 수치
        public short executeVal
        {
            get { return EncryptHelper.GSecureSHORT(_executeVal); }
            set { _executeVal = EncryptHelper.SSecureSHORT(value); }
        }
        uint _patternId; /// 스킬발동확률 연관 id
        public uint patternId
        {
            get { return EncryptHelper.GSecureUINT(_patternId); }
            set { _patternId = EncryptHelper.SSecureUINT(value); }
        }
        uint _callSkillIdx; /// 호출할 스킬
        public uint callSkillIdx
        {
            get { return EncryptHelper.GSecureUINT(_callSkillIdx); }
            set { _callSkillIdx = EncryptHelper.SSecureUINT(value); }
        }
    }
    
    /// <summary>
    /// Row shape for SkillPattern_Action. patternId is plain, while exeRate and rangeStartSkill are
    /// wrapped.
    /// </summary>
    [Serializable]
    public class ActionInfo
    {
        public uint patternId; /// patternId
        uint _exeRate; /// 발동 확률
        public uint exeRate
        {
            get { return EncryptHelper.GSecureUINT(_exeRate); }
            set { _exeRate = EncryptHelper.SSecureUINT(value); }
        }
        uint _rangeStartSkill; /// 사거리 내 보스 발동 스킬
        public uint rangeStartSkill
        {
            get { return EncryptHelper.GSecureUINT(_rangeStartSkill); }
            set { _rangeStartSkill = EncryptHelper.SSecureUINT(value); }
        }
    }
}
