/*
 * Loads three attendance tables into public lists. When GameDefine.LowDataBinaryLoad is false it
 * reads each JSON file row by row; otherwise it takes each list whole from its binary file. Chain
 * and normal rows share one column set, so both loops hand each row to ReadDay, which fills the
 * common DailyCheckDayInfo base, while reward rows are parsed inline. The JSON path adds to
 * whatever the lists already hold, so a second call would keep every row twice.
 */
using System.Collections.Generic;

/// <summary>
/// Attendance days: the chain table (DailyCheck_DailyCheckChain.json), the other check types
/// (DailyCheck_DailyCheckNormal.json) and the rewards they point to (DailyCheck_DailyCheckReward.json).
/// </summary>
public class DailyCheckLowData
{
  public List<DailyCheckChainInfo> DailyCheckChainInfoList = new List<DailyCheckChainInfo>();
  public List<DailyCheckNormalInfo> DailyCheckNormalInfoList = new List<DailyCheckNormalInfo>();
  public List<DailyCheckRewardInfo> DailyCheckRewardInfoList = new List<DailyCheckRewardInfo>();

  public void LoadLowData()
  {
    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData = Singleton<JsonLoader>.instance.LoadJsonFile("DailyCheck_DailyCheckChain.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new DailyCheckChainInfo();
        ReadDay(JData[i], tempData);
        DailyCheckChainInfoList.Add(tempData);
      }

      JData = Singleton<JsonLoader>.instance.LoadJsonFile("DailyCheck_DailyCheckNormal.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new DailyCheckNormalInfo();
        ReadDay(JData[i], tempData);
        DailyCheckNormalInfoList.Add(tempData);
      }

      JData = Singleton<JsonLoader>.instance.LoadJsonFile("DailyCheck_DailyCheckReward.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new DailyCheckRewardInfo();

        tempData.rewardIndex = uint.Parse(JData[i]["rewardIndex_ui"].ToString());
        tempData.takeClass = uint.Parse(JData[i]["takeClass_ui"].ToString());
        // itemType is parsed as a byte, so a value above 255 throws OverflowException and the load
        // stops at that row.
        tempData.itemType = byte.Parse(JData[i]["itemType_b"].ToString());
        tempData.itemLink = uint.Parse(JData[i]["itemLink_ui"].ToString());
        tempData.rewardValue = uint.Parse(JData[i]["rewardValue_ui"].ToString());

        DailyCheckRewardInfoList.Add(tempData);
      }
    }
    else
    {
      // Binary mode assigns new lists, dropping anything the JSON path or an earlier call added.
      DailyCheckChainInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<DailyCheckChainInfo>>("DailyCheck_DailyCheckChain_Binary.json");
      DailyCheckNormalInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<DailyCheckNormalInfo>>("DailyCheck_DailyCheckNormal_Binary.json");
      DailyCheckRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<DailyCheckRewardInfo>>("DailyCheck_DailyCheckReward_Binary.json");
    }
  }

  // The chain and normal tables have the same columns.
  static void ReadDay(JSONObject row, DailyCheckDayInfo day)
  {
    day.checkType = byte.Parse(row["checkType_b"].ToString());
    day.index = uint.Parse(row["index_ui"].ToString());
    // progressCnt and checkType are bytes, so a table value of 256 or a negative number throws.
    day.progressCnt = byte.Parse(row["progressCnt_b"].ToString());
    day.rewardIdx = uint.Parse(row["rewardIdx_ui"].ToString());
    // The dates are kept as the raw text of sDate_c and eDate_c, and nothing here parses them.
    day.sDate = row["sDate_c"].str;
    day.eDate = row["eDate_c"].str;
  }

  [System.Serializable]
  public class DailyCheckDayInfo
  {
    public byte checkType;
    public uint index;
    // day number within the check
    public byte progressCnt;
    public uint rewardIdx;
    public string sDate;
    public string eDate;
  }

  /// <summary>
  /// The two empty subclasses give the chain list and the normal list their own element types,
  /// while ReadDay fills either one through the base class.
  /// </summary>
  [System.Serializable]
  public class DailyCheckChainInfo : DailyCheckDayInfo { }

  [System.Serializable]
  public class DailyCheckNormalInfo : DailyCheckDayInfo { }

  [System.Serializable]
  public class DailyCheckRewardInfo
  {
    public uint rewardIndex;
    // 0: every class
    public uint takeClass;
    public byte itemType;
    public uint itemLink;
    public uint rewardValue;
  }
}
