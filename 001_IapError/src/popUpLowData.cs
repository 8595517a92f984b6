/*
 * Loads the popup table into a dictionary keyed by id and the banner slot table into a list. When
 * GameDefine.LowDataBinaryLoad is off, rows are parsed from JSON; when it is on, whole binary
 * files are loaded. LowDataConverter saves both collections under the binary names LoadLowData
 * reads. The ids are plain fields, sDate, eDate and bannerName are plain strings, and the other
 * numbers are wrapped in EncryptHelper properties.
 */
using System.Collections.Generic;

/// <summary>
/// 팝업 저가시 데이터용
/// </summary>
public class popUpLowData
{
  /// <summary>
  /// 팝업 리스트
  /// </summary>
  public Dictionary<uint, DataInfo> DataInfoDic = new Dictionary<uint, DataInfo>();

  /// <summary>
  /// 배너 슬롯 리스트
  /// </summary>
  public List<BannerSlotDataInfo> BannerSlotDataInfoList = new List<BannerSlotDataInfo>();

  /// <summary>
  /// 생성자
  /// </summary>
  public popUpLowData()
  {

  }

  /// <summary>
  /// The JSON branch appends, so call this once per instance. A duplicate id throws at Add and a
  /// bad number throws at Parse; if either happens in the popup table, the banner table is never
  /// loaded.
  /// </summary>
  public void LoadLowData()
  {

    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("popUp_Data.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new DataInfo();
        tempData.id = uint.Parse(JData[i]["id_ui"].ToString());
        tempData.array = ushort.Parse(JData[i]["array_us"].ToString());
        tempData.nameIndex = uint.Parse(JData[i]["nameIndex_ui"].ToString());
        tempData.popType = byte.Parse(JData[i]["popType_b"].ToString());
          tempData.sDate = JData[i][" sDate_c"].str;
        // The dates are kept as raw strings, and no date parsing happens at load time.
        tempData.eDate = JData[i]["eDate_c"].str;
        tempData.popUpTime = uint.Parse(JData[i]["popUpTime_ui"].ToString());
        tempData.timeStringUse = byte.Parse(JData[i]["timeStringUse_b"].ToString());
        tempData.popUpUse = byte.Parse(JData[i]["popUpUse_b"].ToString());
        DataInfoDic.Add(tempData.id, tempData);
      }
    }
    else
    {
      DataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, DataInfo>>("popUp_Data_Binary.json");
    }

    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("popUp_BannerSlotData.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new BannerSlotDataInfo();
        tempData.id = uint.Parse(JData[i]["id_ui"].ToString());
        // array is parsed as uint here, but DataInfo.array is a ushort. A value of 70000 therefore
        // loads in a banner row, while the same value in a popup row throws OverflowException.
        tempData.array = uint.Parse(JData[i]["array_ui"].ToString());
        tempData.linkType = byte.Parse(JData[i]["linkType_b"].ToString());
        tempData.linkIndex = uint.Parse(JData[i]["linkIndex_ui"].ToString());
          tempData.bannerName = JData[i]["bannerName_c"].str;

        BannerSlotDataInfoList.Add(tempData);
      }
    }
    else
    {
      BannerSlotDataInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<BannerSlotDataInfo>>("popUp_BannerSlotData_Binary.json");
    }
  }

  // Low 데이터 바이너리화 배포
  public void LowDataConverter(System.Action<List<string>> CB)
  {
    // Saves both tables in load order and passes the two file names to CB only after both saves
    // return.
    string tempName;
    List<string> DataList = new List<string>();
    tempName = "popUp_Data_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, DataInfo>>(tempName, DataInfoDic);
    tempName = "popUp_BannerSlotData_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<List<BannerSlotDataInfo>>(tempName, BannerSlotDataInfoList);

    CB(DataList);
  }

  /// <summary>
  /// id is the plain DataInfoDic key; the other numbers use the EncryptHelper property pattern.
  /// </summary>
  [System.Serializable]
  /// <summary>
  /// 팝업 리스트
  /// </summary>
  public class DataInfo
  {
    public uint id;
    ushort _array;
    public ushort array
    {
      get { return EncryptHelper.GSecureUSHORT(_array); }
      set { _array = EncryptHelper.SSecureUSHORT(value); }
    }
    uint _nameIndex; 
    public uint nameIndex
    {
      get { return EncryptHelper.GSecureUINT(_nameIndex); }
      set { _nameIndex = EncryptHelper.SSecureUINT(value); }
    }
    // 팝업 타입(0-배너 1-이미지)
    byte _popType;
    public byte popType
    {
      get { return EncryptHelper.GSecureBYTE(_popType); }
      set { _popType = EncryptHelper.SSecureBYTE(value); }
    }
    public string sDate;
    public string eDate;
    uint _popUpTime;
    public uint popUpTime
    {
      get { return EncryptHelper.GSecureUINT(_popUpTime); }
      set { _popUpTime = EncryptHelper.SSecureUINT(value); }
    }
    byte _timeStringUse;
    public byte timeStringUse
    {
      get { return EncryptHelper.GSecureBYTE(_timeStringUse); }
      set { _timeStringUse = EncryptHelper.SSecureBYTE(value); }
    }
    byte _popUpUse;
    public byte popUpUse
    {
      get { return EncryptHelper.GSecureBYTE(_popUpUse); }
      set { _popUpUse = EncryptHelper.SSecureBYTE(value); }
    }
  }

  [System.Serializable]
  /// <summary>
  /// 배너 슬롯 리스트
  /// </summary>
  public class BannerSlotDataInfo
  {
    /// <summary>
    /// id is a plain field and is not forced to be unique, since banner rows sit in a list.
    /// </summary>
    public uint id;
    uint _array;
    public uint array
    {
      get { return EncryptHelper.GSecureUINT(_array); }
      set { _array = EncryptHelper.SSecureUINT(value); }
    }
    byte _linkType;
    public byte linkType
    {
      get { return EncryptHelper.GSecureBYTE(_linkType); }
      set { _linkType = EncryptHelper.SSecureBYTE(value); }
    }
    uint _linkIndex; 
    public uint linkIndex
    {
      get { return EncryptHelper.GSecureUINT(_linkIndex); }
      set { _linkIndex = EncryptHelper.SSecureUINT(value); }
    }
    public string bannerName;
  }
}
