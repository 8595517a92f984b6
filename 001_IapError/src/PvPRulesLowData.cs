/*
 * Loads the PvP tendency table into a dictionary keyed by tendencyLv, reading JSON rows or a
 * binary file depending on GameDefine.LowDataBinaryLoad. LowDataConverter saves that dictionary
 * back under the binary name the loader reads.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

#region PvPRules_PvPTendency

public class PvPRulesLowData
{
	/// <summary>
	/// The byte key allows at most 256 distinct levels, 0 to 255. A repeated tendencyLv makes Add
	/// throw ArgumentException.
	/// </summary>
	public Dictionary<byte, PvPTendencyInfo> PvPTendencyInfoDic = new Dictionary<byte, PvPTendencyInfo>();

	public void LoadLowData()
	{
        if (GameDefine.LowDataBinaryLoad == false)
        {
			// PvPRules_PvPTendency
            {
                JSONObject jsonList = Singleton<JsonLoader>.instance.LoadJsonFile("PvPRules_PvPTendency.json");

                for(int i = 0; i < jsonList.list.Count; i++)
                {
                    PvPTendencyInfo newData = new PvPTendencyInfo();
                    newData.tendencyLv = byte.Parse(jsonList[i]["tendencyLv_b"].ToString());
                    newData.tendencyMin = uint.Parse(jsonList[i]["tendencyMin_ui"].ToString());
                    newData.tendencyMax = uint.Parse(jsonList[i]["tendencyMax_ui"].ToString());
                    // Both bonus columns use the invariant culture, so "1.5" reads as 1.5 under
                    // any device locale.
                    newData.bonusPvP = float.Parse(jsonList[i]["bonusPvP_f"].ToString(), CultureInfo.InvariantCulture);
                    newData.bonusPvE = float.Parse(jsonList[i]["bonusPvE_f"].ToString(), CultureInfo.InvariantCulture);
                    PvPTendencyInfoDic.Add(newData.tendencyLv, newData);
                }
            }
        }
        else
        {
            // Replaces the whole dictionary, and its type argument must match the one used when
            // saving.
            PvPTendencyInfoDic = (Dictionary<byte, PvPTendencyInfo>)Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, PvPTendencyInfo>>("PvPRules_PvPTendency_Binary.json");
        }
    }

    public void LowDataConverter(Action<List<string>> CB)
    {
        string sSavePath;
        List<string> sSaveList = new List<string>();

        // PvPRules_PvPTendency
        {
            sSavePath = "PvPRules_PvPTendency_Binary.json";
            sSaveList.Add(sSavePath);
            Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, PvPTendencyInfo>>(sSavePath, PvPTendencyInfoDic);
        }
        // CB receives a one-element list once the save returns.
        CB(sSaveList);
    }
  
    /// <summary>
    /// tendencyMin and tendencyMax go through EncryptHelper, while the level and both bonuses are
    /// plain. Nothing here checks that tendencyMin does not exceed tendencyMax.
    /// </summary>
    [Serializable]
    public class PvPTendencyInfo
    {
        public byte tendencyLv;
        uint _tendencyMin;
        uint _tendencyMax;
        public float bonusPvP;
        public float bonusPvE;

        public uint tendencyMin
        {
            get
            {
                return EncryptHelper.GSecureUINT(_tendencyMin);
            }
            set
            {
                _tendencyMin = EncryptHelper.SSecureUINT(value);
            }
        }
        public uint tendencyMax
        {
            get
            {
                return EncryptHelper.GSecureUINT(_tendencyMax);
            }
            set
            {
                _tendencyMax = EncryptHelper.SSecureUINT(value);
            }
        }

    }
}
#endregion
