/*
 * Loads three NPC tables (general NPC info and two dungeon NPC sets) into dictionaries keyed by
 * npcIndex, and can save them back as binary files. LoadLowData reads GameDefine.LowDataBinaryLoad
 * before each table. When the flag is false it parses the JSON rows column by column; when it is
 * true it replaces the dictionary with JsonLoader.BinaryLoadTableData's result. LowDataConverter
 * writes the current dictionaries under the *_Binary.json names the binary branch reads, then
 * passes those names to its callback. The row classes keep most integer fields behind
 * EncryptHelper, while JSON-text, string and float fields stay plain.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

#region Npc_Info

/// <summary>
/// Owns the three NPC dictionaries. The JSON branch adds into them without clearing, so calling
/// LoadLowData twice in that mode on one instance throws at the first repeated npcIndex.
/// </summary>
public class NpcLowData
{
	/// <summary>
	/// General NPC rows, keyed by npcIndex.
	/// </summary>
	public Dictionary<uint, InfoInfo> InfoInfoDic = new Dictionary<uint, InfoInfo>();
	/// <summary>
	/// Also keyed by npcIndex but kept apart from InfoInfoDic, so the same index may appear in both
	/// without clashing.
	/// </summary>
	public Dictionary<uint, IllusionlDungeonNPCInfo> IllusionlDungeonNPCInfoDic = new Dictionary<uint, IllusionlDungeonNPCInfo>();
	/// <summary>
	/// A third dictionary keyed by npcIndex and independent of the other two.
	/// </summary>
	public Dictionary<uint, GoldDungeonNPCInfo> GoldDungeonNPCInfoDic = new Dictionary<uint, GoldDungeonNPCInfo>();

	/// <summary>
	/// Loads the info table, then the IllusionlDungeonNPC table, then the GoldDungeonNPC table. An
	/// exception in one table stops the later ones, and the earlier ones stay loaded.
	/// </summary>
	public void LoadLowData()
	{
        if (GameDefine.LowDataBinaryLoad == false)
        {
			// Npc_Info
            {
                // Each array element is one row, and columns are looked up by name. The suffix
                // gives the type: _ui is uint, _b is byte, _j is JSON text, _c is string and _f is
                // float.
                JSONObject jsonList = Singleton<JsonLoader>.instance.LoadJsonFile("Npc_Info.json");

                for(int i = 0; i < jsonList.list.Count; i++)
                {
                    InfoInfo newData = new InfoInfo();
                    newData.npcIndex = uint.Parse(jsonList[i]["npcIndex_ui"].ToString());
                    // Byte columns accept only 0 to 255, so larger or negative text throws
                    // OverflowException.
                    newData.npcType = byte.Parse(jsonList[i]["npcType_b"].ToString());
                    newData.roamingState = byte.Parse(jsonList[i]["roamingState_b"].ToString());
                    newData.roamingGroup = uint.Parse(jsonList[i]["roamingGroup_ui"].ToString());
                    newData.npcName = uint.Parse(jsonList[i]["npcName_ui"].ToString());
                    newData.resourceIdx = uint.Parse(jsonList[i]["resourceIdx_ui"].ToString());
                    newData.area = uint.Parse(jsonList[i]["area_ui"].ToString());
                    // The createpos, createrot, roamingPos and quickMove columns are not parsed
                    // here. Their raw JSON text is wrapped in JsonCustomData.
                    newData.createpos = new JsonCustomData(jsonList[i]["createpos_j"].ToString());
                    newData.createrot = new JsonCustomData(jsonList[i]["createrot_j"].ToString());
                    newData.roamingPos = new JsonCustomData(jsonList[i]["roamingPos_j"].ToString());
                    // String columns are read from the node's str field, whereas numeric columns
                    // parse ToString() text.
                    newData.illust = jsonList[i]["illust_c"].str;
                    newData.greetings = jsonList[i]["greetings_c"].str;
                    newData.quickMove = new JsonCustomData(jsonList[i]["quickMove_j"].ToString());
                    newData.npcTypeIcon = jsonList[i]["npcTypeIcon_c"].str;
                    // A repeated npcIndex makes Dictionary.Add throw ArgumentException, which ends
                    // the load at that row.
                    InfoInfoDic.Add(newData.npcIndex, newData);
                }
            }
        }
        else
        {
            // The loaded dictionary replaces the field. Its type argument must match the one
            // LowDataConverter saves with.
            InfoInfoDic = (Dictionary<uint, InfoInfo>)Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, InfoInfo>>("Npc_Info_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
			// Npc_IllusionlDungeonNPC
            {
                // This table has the same column layout as the GoldDungeonNPC table and is parsed
                // the same way into a different class.
                JSONObject jsonList = Singleton<JsonLoader>.instance.LoadJsonFile("Npc_IllusionlDungeonNPC.json");

                for(int i = 0; i < jsonList.list.Count; i++)
                {
                    IllusionlDungeonNPCInfo newData = new IllusionlDungeonNPCInfo();
                    newData.npcIndex = uint.Parse(jsonList[i]["npcIndex_ui"].ToString());
                    newData.npcName = uint.Parse(jsonList[i]["npcName_ui"].ToString());
                    newData.npcType = byte.Parse(jsonList[i]["npcType_b"].ToString());
                    // textIndex is a byte column, so it accepts only 0 to 255.
                    newData.textIndex = byte.Parse(jsonList[i]["textIndex_b"].ToString());
                    newData.resourceIdx = uint.Parse(jsonList[i]["resourceIdx_ui"].ToString());
                    newData.createpos = new JsonCustomData(jsonList[i]["createpos_j"].ToString());
                    newData.createrot = new JsonCustomData(jsonList[i]["createrot_j"].ToString());
                    newData.greetings = jsonList[i]["greetings_c"].str;
                    newData.startani = jsonList[i]["startani_c"].str;
                    // aniLoop is parsed as uint, so "-1" throws OverflowException.
                    newData.aniLoop = uint.Parse(jsonList[i]["aniLoop_ui"].ToString());
                    // float.Parse uses the invariant culture's decimal separator.
                    newData.npcSize = float.Parse(jsonList[i]["npcSize_f"].ToString(), CultureInfo.InvariantCulture);
                    // Keyed by npcIndex, and a duplicate index throws.
                    IllusionlDungeonNPCInfoDic.Add(newData.npcIndex, newData);
                }
            }
        }
        else
        {
            IllusionlDungeonNPCInfoDic = (Dictionary<uint, IllusionlDungeonNPCInfo>)Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, IllusionlDungeonNPCInfo>>("Npc_IllusionlDungeonNPC_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
			// Npc_GoldDungeonNPC
            {
                // Parsed column for column like the IllusionlDungeonNPC table.
                JSONObject jsonList = Singleton<JsonLoader>.instance.LoadJsonFile("Npc_GoldDungeonNPC.json");

                for(int i = 0; i < jsonList.list.Count; i++)
                {
                    GoldDungeonNPCInfo newData = new GoldDungeonNPCInfo();
                    newData.npcIndex = uint.Parse(jsonList[i]["npcIndex_ui"].ToString());
                    newData.npcName = uint.Parse(jsonList[i]["npcName_ui"].ToString());
                    newData.npcType = byte.Parse(jsonList[i]["npcType_b"].ToString());
                    newData.textIndex = byte.Parse(jsonList[i]["textIndex_b"].ToString());
                    newData.resourceIdx = uint.Parse(jsonList[i]["resourceIdx_ui"].ToString());
                    newData.createpos = new JsonCustomData(jsonList[i]["createpos_j"].ToString());
                    newData.createrot = new JsonCustomData(jsonList[i]["createrot_j"].ToString());
                    newData.greetings = jsonList[i]["greetings_c"].str;
                    newData.startani = jsonList[i]["startani_c"].str;
                    newData.aniLoop = uint.Parse(jsonList[i]["aniLoop_ui"].ToString());
                    newData.npcSize = float.Parse(jsonList[i]["npcSize_f"].ToString(), CultureInfo.InvariantCulture);
                    // Like the other two tables, a repeated npcIndex throws here.
                    GoldDungeonNPCInfoDic.Add(newData.npcIndex, newData);
                }
            }
        }
        else
        {
            // Loaded with the GoldDungeonNPCInfo type argument, which must match the one used when
            // saving.
            GoldDungeonNPCInfoDic = (Dictionary<uint, GoldDungeonNPCInfo>)Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, GoldDungeonNPCInfo>>("Npc_GoldDungeonNPC_Binary.json");
        }
    }

    /// <summary>
    /// Saves the three dictionaries as they stand, in load order, then calls CB once with the three
    /// file names. Nothing checks that the dictionaries were loaded first.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string sSavePath;
        List<string> sSaveList = new List<string>();

        // Npc_Info
        {
            // Must equal the name LoadLowData reads in binary mode, or the saved file would never
            // be loaded.
            sSavePath = "Npc_Info_Binary.json";
            sSaveList.Add(sSavePath);
            Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, InfoInfo>>(sSavePath, InfoInfoDic);
        }

        // Npc_IllusionlDungeonNPC
        {
            sSavePath = "Npc_IllusionlDungeonNPC_Binary.json";
            sSaveList.Add(sSavePath);
            Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, IllusionlDungeonNPCInfo>>(sSavePath, IllusionlDungeonNPCInfoDic);
        }

        // Npc_GoldDungeonNPC
        {
            sSavePath = "Npc_GoldDungeonNPC_Binary.json";
            sSaveList.Add(sSavePath);
            Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, GoldDungeonNPCInfo>>(sSavePath, GoldDungeonNPCInfoDic);
        }
        // Reached only if every save returns normally.
        CB(sSaveList);
    }
  
    /// <summary>
    /// A general NPC row. npcIndex and the JSON-text and string columns are plain fields. The other
    /// byte and uint columns sit behind properties that store the SSecure output on set and return
    /// the GSecure output on get.
    /// </summary>
    [Serializable]
    public class InfoInfo
    {
        public uint npcIndex;
        byte _npcType;
        byte _roamingState;
        uint _roamingGroup;
        uint _npcName;
        uint _resourceIdx;
        uint _area;
        public JsonCustomData createpos;
        public JsonCustomData createrot;
        public JsonCustomData roamingPos;
        public string illust;
        public string greetings;
        public JsonCustomData quickMove;
        public string npcTypeIcon;

        /// <summary>
        /// Set and get must both go through the property. Writing _npcType directly would bypass
        /// SSecureBYTE, and the getter would then apply GSecureBYTE to a value SSecureBYTE never
        /// produced.
        /// </summary>
        public byte npcType
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_npcType);
            }
            set
            {
                _npcType = EncryptHelper.SSecureBYTE(value);
            }
        }
        public byte roamingState
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_roamingState);
            }
            set
            {
                _roamingState = EncryptHelper.SSecureBYTE(value);
            }
        }
        public uint roamingGroup
        {
            get
            {
                return EncryptHelper.GSecureUINT(_roamingGroup);
            }
            set
            {
                _roamingGroup = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint npcName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_npcName);
            }
            set
            {
                _npcName = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint resourceIdx
        {
            get
            {
                return EncryptHelper.GSecureUINT(_resourceIdx);
            }
            set
            {
                _resourceIdx = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint area
        {
            get
            {
                return EncryptHelper.GSecureUINT(_area);
            }
            set
            {
                _area = EncryptHelper.SSecureUINT(value);
            }
        }

    }
    /// <summary>
    /// Has the same fields and helper pairs as GoldDungeonNPCInfo but is a separate type. The two
    /// dictionaries therefore have different types, and each binary file is loaded with its own
    /// type argument.
    /// </summary>
    [Serializable]
    public class IllusionlDungeonNPCInfo
    {
        public uint npcIndex;
        uint _npcName;
        byte _npcType;
        byte _textIndex;
        uint _resourceIdx;
        public JsonCustomData createpos;
        public JsonCustomData createrot;
        public string greetings;
        public string startani;
        uint _aniLoop;
        /// <summary>
        /// npcSize is a plain float, parsed with the invariant culture.
        /// </summary>
        public float npcSize;

        public uint npcName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_npcName);
            }
            set
            {
                _npcName = EncryptHelper.SSecureUINT(value);
            }
        }
        public byte npcType
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_npcType);
            }
            set
            {
                _npcType = EncryptHelper.SSecureBYTE(value);
            }
        }
        public byte textIndex
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_textIndex);
            }
            set
            {
                _textIndex = EncryptHelper.SSecureBYTE(value);
            }
        }
        public uint resourceIdx
        {
            get
            {
                return EncryptHelper.GSecureUINT(_resourceIdx);
            }
            set
            {
                _resourceIdx = EncryptHelper.SSecureUINT(value);
            }
        }
        /// <summary>
        /// aniLoop uses the UINT helper pair, like the name and resource fields.
        /// </summary>
        public uint aniLoop
        {
            get
            {
                return EncryptHelper.GSecureUINT(_aniLoop);
            }
            set
            {
                _aniLoop = EncryptHelper.SSecureUINT(value);
            }
        }
    }
    /// <summary>
    /// A gold dungeon NPC row, field for field the same as IllusionlDungeonNPCInfo.
    /// </summary>
    [Serializable]
    public class GoldDungeonNPCInfo
    {
        public uint npcIndex;
        uint _npcName;
        byte _npcType;
        byte _textIndex;
        uint _resourceIdx;
        public JsonCustomData createpos;
        public JsonCustomData createrot;
        public string greetings;
        public string startani;
        uint _aniLoop;
        public float npcSize;

        public uint npcName
        {
            get
            {
                return EncryptHelper.GSecureUINT(_npcName);
            }
            set
            {
                _npcName = EncryptHelper.SSecureUINT(value);
            }
        }
        public byte npcType
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_npcType);
            }
            set
            {
                _npcType = EncryptHelper.SSecureBYTE(value);
            }
        }
        public byte textIndex
        {
            get
            {
                return EncryptHelper.GSecureBYTE(_textIndex);
            }
            set
            {
                _textIndex = EncryptHelper.SSecureBYTE(value);
            }
        }
        public uint resourceIdx
        {
            get
            {
                return EncryptHelper.GSecureUINT(_resourceIdx);
            }
            set
            {
                _resourceIdx = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint aniLoop
        {
            get
            {
                return EncryptHelper.GSecureUINT(_aniLoop);
            }
            set
            {
                _aniLoop = EncryptHelper.SSecureUINT(value);
            }
        }
    }
}
#endregion
