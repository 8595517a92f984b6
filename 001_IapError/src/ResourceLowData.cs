/*
 * Fills two lookup tables of unit and NPC resource rows keyed by resource id. Each table is either
 * parsed row by row from its JSON file or taken whole from a saved binary copy, as
 * GameDefine.LowDataBinaryLoad selects. LowDataConverter writes whatever the two dictionaries hold
 * at that moment back out as binary files and reports their names to the caller, so it only has
 * content to save after LoadLowData has filled them. The nested UnitInfo and NpcInfo classes are
 * the row shapes that both paths share.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

public class ResourceLowData
{
    /// <summary>
    /// Keyed by resourceId. The JSON path adds into this initial dictionary, while the binary path
    /// replaces the whole instance.
    /// </summary>
    public Dictionary<uint, UnitInfo> UnitInfoDic = new Dictionary<uint, UnitInfo>();
    public Dictionary<uint, NpcInfo> NpcInfoDic = new Dictionary<uint, NpcInfo>();

    public ResourceLowData()
    {
    }

    /// <summary>
    /// Each table checks the flag on its own. On the JSON path rows go in through Dictionary.Add,
    /// so a repeated resourceId throws ArgumentException. A second call on the same instance throws
    /// on its first row, because the dictionaries are never cleared. An empty file leaves its table
    /// empty.
    /// </summary>
    public void LoadLowData()
    {
        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Resource_Unit.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                UnitInfo infoUI = new UnitInfo();
                // Numbers are read by turning the node back into text and parsing it. A missing or
                // non-numeric cell throws FormatException, and a unitType above 255 throws
                // OverflowException.
                infoUI.resourceId = uint.Parse(jsonObject[i]["resourceId_ui"].ToString()); /// 리소스ID
                infoUI.unitType = byte.Parse(jsonObject[i]["unitType_b"].ToString()); /// 유닛타입
                infoUI.modelFile = jsonObject[i]["modelFile_c"].str; /// 모델파일
                infoUI.thumbnail = jsonObject[i]["thumbnail_c"].str; /// 썸네일
                infoUI.resourceFile = jsonObject[i]["resourceFile_c"].str; /// 리소스파일
                infoUI.sndAttack01 = jsonObject[i]["sndAttack01_c"].str; /// 사운드공격01
                infoUI.sndAttack02 = jsonObject[i]["sndAttack02_c"].str; /// 사운드공격02
                infoUI.sndAttack03 = jsonObject[i]["sndAttack03_c"].str; /// 사운드공격03
                infoUI.sndSkill1 = jsonObject[i]["sndSkill1_c"].str; /// 사운드스킬1
                infoUI.sndSkill2 = jsonObject[i]["sndSkill2_c"].str; /// 사운드스킬2
                infoUI.sndSkill3 = jsonObject[i]["sndSkill3_c"].str; /// 사운드스킬3
                infoUI.sndSkill4 = jsonObject[i]["sndSkill4_c"].str; /// 사운드스킬4
                infoUI.sndSkill5 = jsonObject[i]["sndSkill5_c"].str; /// 사운드스킬5
                infoUI.sndSkill6 = jsonObject[i]["sndSkill6_c"].str; /// 사운드스킬6
                infoUI.sndSkill7 = jsonObject[i]["sndSkill7_c"].str; /// 사운드스킬7
                // sndHit is not a plain string: the node's whole text is handed to JsonCustomData
                // to interpret.
                infoUI.sndHit = new JsonCustomData(jsonObject[i]["sndHit_j"].ToString()); /// 사운드공격
                infoUI.sndCriHit = jsonObject[i]["sndCriHit_c"].str; /// 사운드치명타공격
                infoUI.sndDie = jsonObject[i]["sndDie_c"].str; /// 사운드죽음
                infoUI.sndClick = jsonObject[i]["sndClick_c"].str; /// 사운드클릭
                infoUI.sndStun = jsonObject[i]["sndStun_c"].str; /// 사운드기절
                // With the invariant culture a cell of "0.8" reads as 0.8 even where the machine's
                // own culture writes decimals as "0,8".
                infoUI.sizeSelect = float.Parse(jsonObject[i]["sizeSelect_f"].ToString(), CultureInfo.InvariantCulture); /// 선택크기
                infoUI.sizeDetail = float.Parse(jsonObject[i]["sizeDetail_f"].ToString(), CultureInfo.InvariantCulture); /// 정보창크기
                infoUI.sizeField = float.Parse(jsonObject[i]["sizeField_f"].ToString(), CultureInfo.InvariantCulture); /// 필드크기
                this.UnitInfoDic.Add(infoUI.resourceId, infoUI);
            }
        }
        else
        {
            // The loaded dictionary replaces the field, so its contents come entirely from the
            // saved file.
            this.UnitInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, UnitInfo>>("Resource_Unit_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Resource_Npc.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                NpcInfo infoUI = new NpcInfo();
                infoUI.resourceId = uint.Parse(jsonObject[i]["resourceId_ui"].ToString()); /// 리소스ID
                infoUI.modelFile = jsonObject[i]["modelFile_c"].str; /// 모델파일
                infoUI.sizeField = float.Parse(jsonObject[i]["sizeField_f"].ToString(), CultureInfo.InvariantCulture); /// 필드크기
                this.NpcInfoDic.Add(infoUI.resourceId, infoUI);
            }
        }
        else
        {
            this.NpcInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, NpcInfo>>("Resource_Npc_Binary.json");
        }
    }

    /// <summary>
    /// Saves in a fixed order, unit table then NPC table, and passes the two file names in that
    /// same order to CB once both saves return. If CB is null, the call throws
    /// NullReferenceException after the files are already written.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string convertFileName;
        List<string> fileListName = new List<string>();

        convertFileName = "Resource_Unit_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, UnitInfo>>(convertFileName, UnitInfoDic);

        convertFileName = "Resource_Npc_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, NpcInfo>>(convertFileName, NpcInfoDic);

        CB(fileListName);
    }

    /// <summary>
    /// Row shape for Resource_Unit. Only unitType goes through EncryptHelper; every other field is
    /// stored exactly as parsed.
    /// </summary>
    [Serializable]
    public class UnitInfo
    {
        public uint resourceId; /// 리소스ID
        /// <summary>
        /// Holds whatever SSecureBYTE returned for the assigned value, and every read passes it
        /// through GSecureBYTE. Code in this class should therefore reach it only through unitType.
        /// </summary>
        byte _unitType; /// 유닛타입
        public byte unitType
        {
            get { return EncryptHelper.GSecureBYTE(_unitType); }
            set { _unitType = EncryptHelper.SSecureBYTE(value); }
        }
        public string modelFile; /// 모델파일
        public string thumbnail; /// 썸네일
        public string resourceFile; /// 리소스파일
        public string sndAttack01; /// 사운드공격01
        public string sndAttack02; /// 사운드공격02
        public string sndAttack03; /// 사운드공격03
        public string sndSkill1; /// 사운드스킬1
        public string sndSkill2; /// 사운드스킬2
        public string sndSkill3; /// 사운드스킬3
        public string sndSkill4; /// 사운드스킬4
        public string sndSkill5; /// 사운드스킬5
        public string sndSkill6; /// 사운드스킬6
        public string sndSkill7; /// 사운드스킬7
        public JsonCustomData sndHit; /// 사운드공격
        public string sndCriHit; /// 사운드치명타공격
        public string sndDie; /// 사운드죽음
        public string sndClick; /// 사운드클릭
        public string sndStun; /// 사운드기절
        public float sizeSelect; /// 선택크기
        public float sizeDetail; /// 정보창크기
        public float sizeField; /// 필드크기
    }
    
    /// <summary>
    /// Row shape for Resource_Npc. All three fields are plain, with no EncryptHelper wrapping.
    /// </summary>
    [Serializable]
    public class NpcInfo
    {
        public uint resourceId; /// 리소스ID
        public string modelFile; /// 모델파일
        public float sizeField; /// 필드크기
    }
}
