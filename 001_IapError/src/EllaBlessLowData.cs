/*
 * Loads the bless button rows and the guide-line rows into two public lists. When
 * GameDefine.LowDataBinaryLoad is false it parses each JSON file column by column; otherwise it
 * takes both lists whole from their binary files. optionGroup is the only column the two tables
 * share. The JSON path appends to the lists, so a second call would keep every row twice.
 */
using System.Collections.Generic;

/// <summary>
/// Ella bless buttons (EllaBless_EllaBlessInfo.json) and the guide lines of the bless panel
/// (EllaBless_EllaBlessData.json). optionGroup 1 is the normal bless, 2 the high bless.
/// </summary>
public class EllaBlessLowData
{
  public List<EllaBlessInfoInfo> EllaBlessInfoInfoList = new List<EllaBlessInfoInfo>();
  public List<EllaBlessDataInfo> EllaBlessDataInfoList = new List<EllaBlessDataInfo>();

  public void LoadLowData()
  {
    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData = Singleton<JsonLoader>.instance.LoadJsonFile("EllaBless_EllaBlessInfo.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new EllaBlessInfoInfo();

        tempData.index = uint.Parse(JData[i]["index_ui"].ToString());
        // ushort, byte and uint parsing throw on negative values and on values past the type's
        // range (65535 for optionGroup, 255 for visible and costType), which stops the load at
        // that row.
        tempData.optionGroup = ushort.Parse(JData[i]["optionGroup_us"].ToString());
        tempData.visible = byte.Parse(JData[i]["visible_b"].ToString());
        tempData.text = uint.Parse(JData[i]["text_ui"].ToString());
        tempData.value = uint.Parse(JData[i]["value_ui"].ToString());
        tempData.costType = byte.Parse(JData[i]["costType_b"].ToString());
        tempData.costValue = uint.Parse(JData[i]["costValue_ui"].ToString());

        EllaBlessInfoInfoList.Add(tempData);
      }

      JData = Singleton<JsonLoader>.instance.LoadJsonFile("EllaBless_EllaBlessData.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new EllaBlessDataInfo();

        // Guide rows have no index of their own; a row is told apart only by its optionGroup and
        // its place in the file.
        tempData.optionGroup = ushort.Parse(JData[i]["optionGroup_us"].ToString());
        tempData.descVisible = byte.Parse(JData[i]["descVisible_b"].ToString());
        tempData.optionType = byte.Parse(JData[i]["optionType_b"].ToString());
        tempData.optionDesc = uint.Parse(JData[i]["optionDesc_ui"].ToString());
        tempData.optionValue = uint.Parse(JData[i]["optionValue_ui"].ToString());

        EllaBlessDataInfoList.Add(tempData);
      }
    }
    else
    {
      // Binary mode replaces both lists rather than adding to them.
      EllaBlessInfoInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<EllaBlessInfoInfo>>("EllaBless_EllaBlessInfo_Binary.json");
      EllaBlessDataInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<EllaBlessDataInfo>>("EllaBless_EllaBlessData_Binary.json");
    }
  }

  [System.Serializable]
  public class EllaBlessInfoInfo
  {
    public uint index;
    public ushort optionGroup;
    public byte visible;
    // locale id of the title and the description
    public uint text;
    public uint value;
    public byte costType;
    public uint costValue;
  }

  [System.Serializable]
  public class EllaBlessDataInfo
  {
    public ushort optionGroup;
    public byte descVisible;
    public byte optionType;
    public uint optionDesc;
    public uint optionValue;
  }
}
