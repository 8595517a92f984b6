/*
 * Fills DataInfoDic with one unsigned value per setting name. The values come from the JSON table
 * row by row, or from the binary file in one step when GameDefine.LowDataBinaryLoad is set.
 */
using System.Collections.Generic;

/// <summary>
/// Named game settings (Config_Data.json), read through LowDataMgr.GetConfigValue(key).
/// </summary>
public class ConfigLowData
{
  public Dictionary<string, DataInfo> DataInfoDic = new Dictionary<string, DataInfo>();

  public void LoadLowData()
  {
    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData = Singleton<JsonLoader>.instance.LoadJsonFile("Config_Data.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new DataInfo();

        tempData.key = JData[i]["key_c"].str;
        tempData.value = uint.Parse(JData[i]["value_ui"].ToString());

        // Dictionary.Add throws on a repeated key_c, so each name may appear only once in the
        // table.
        DataInfoDic.Add(tempData.key, tempData);
      }
    }
    else
    {
      DataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<string, DataInfo>>("Config_Data_Binary.json");
    }
  }

  [System.Serializable]
  public class DataInfo
  {
    public string key;
    public uint value;
  }
}
