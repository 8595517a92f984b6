/*
 * Loads the VIP grade table into a dictionary keyed by grade and the VIP reward table into a list.
 * When GameDefine.LowDataBinaryLoad is off, both are parsed from JSON rows; when it is on, both
 * are loaded from the binary files that LowDataConverter writes under the same names. grade is a
 * plain byte in both row types, and every other number is wrapped in EncryptHelper properties.
 */
using System.Collections.Generic;

/// <summary>
/// Vip 저가시 데이터용
/// </summary>
public class VipLowData
{
  /// <summary>
  /// Vip등급 정보
  /// </summary>
  public Dictionary<byte, VipGradeInfo> VipGradeInfoDic = new Dictionary<byte, VipGradeInfo>();

  /// <summary>
  /// Vip 보상 리스트
  /// </summary>
  public List<VipRewardInfo> VipRewardInfoList = new List<VipRewardInfo>();

  /// <summary>
  /// 생성자
  /// </summary>
  public VipLowData()
  {

  }

  /// <summary>
  /// The JSON branch appends to the collections created at construction, so call this once per
  /// instance; a second call throws at the first repeated grade in Dictionary.Add.
  /// </summary>
  public void LoadLowData()
  {
    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Vip_VipGrade.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new VipGradeInfo();

        // grade_b must be 0 to 255 and unique across rows, or byte.Parse or Add throws and the
        // reward table is never loaded.
        tempData.grade = byte.Parse(JData[i]["grade_b"].ToString());
        tempData.purchasePoint = uint.Parse(JData[i]["purchasePoint_ui"].ToString());
        tempData.dailyVipToken = uint.Parse(JData[i]["dailyVipToken_ui"].ToString());

        VipGradeInfoDic.Add(tempData.grade, tempData);
      }
    }
    else
    {
      VipGradeInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, VipGradeInfo>>("Vip_VipGrade_Binary.json");
    }

    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Vip_VipReward.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new VipRewardInfo();

        // Reward rows may repeat a grade freely because they sit in a list; nothing here groups
        // them by grade.
        tempData.grade = byte.Parse(JData[i]["grade_b"].ToString());
        tempData.packeageIdx = byte.Parse(JData[i]["packeageIdx_b"].ToString());
        tempData.itemLink = uint.Parse(JData[i]["itemLink_ui"].ToString());
        tempData.itemType = byte.Parse(JData[i]["itemType_b"].ToString());
        tempData.itemGroup = byte.Parse(JData[i]["itemGroup_b"].ToString());
        tempData.rewardValue = uint.Parse(JData[i]["rewardValue_ui"].ToString());

        VipRewardInfoList.Add(tempData);
      }
    }
    else
    {
      VipRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<VipRewardInfo>>("Vip_VipReward_Binary.json");
    }
  }

  // Low 데이터 바이너리화 배포
  public void LowDataConverter(System.Action<List<string>> CB)
  {
    // Saves both tables in load order and hands the two file names to CB after both saves return.
    string tempName;
    List<string> DataList = new List<string>();
    tempName = "Vip_VipGrade_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, VipGradeInfo>>(tempName, VipGradeInfoDic);
    tempName = "Vip_VipReward_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<List<VipRewardInfo>>(tempName, VipRewardInfoList);

    CB(DataList);
  }

  [System.Serializable]
  /// <summary>
  /// Vip등급 정보
  /// </summary>
  public class VipGradeInfo
  {
    public byte grade;
    // 필요 충전금액
    uint _purchasePoint;
    public uint purchasePoint
    {
      get { return EncryptHelper.GSecureUINT(_purchasePoint); }
      set { _purchasePoint = EncryptHelper.SSecureUINT(value); }
    }
    // 일일 보상 상품
    uint _dailyVipToken;
    public uint dailyVipToken
    {
      get { return EncryptHelper.GSecureUINT(_dailyVipToken); }
      set { _dailyVipToken = EncryptHelper.SSecureUINT(value); }
    }
  }

  [System.Serializable]
  /// <summary>
  /// Vip 보상 정보
  /// </summary>
  public class VipRewardInfo
  {
    /// <summary>
    /// A plain byte of the same type as the VipGradeInfoDic key; nothing here checks that a
    /// matching grade row exists.
    /// </summary>
    public byte grade;

    byte _packeageIdx;
    public byte packeageIdx
    {
      get { return EncryptHelper.GSecureBYTE(_packeageIdx); }
      set { _packeageIdx = EncryptHelper.SSecureBYTE(value); }
    }
    uint _itemLink;
    public uint itemLink
    {
      get { return EncryptHelper.GSecureUINT(_itemLink); }
      set { _itemLink = EncryptHelper.SSecureUINT(value); }
    }
    byte _itemType;
    public byte itemType
    {
      get { return EncryptHelper.GSecureBYTE(_itemType); }
      set { _itemType = EncryptHelper.SSecureBYTE(value); }
    }
    byte _itemGroup;
    public byte itemGroup
    {
      get { return EncryptHelper.GSecureBYTE(_itemGroup); }
      set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
    }
    uint _rewardValue;
    public uint rewardValue
    {
      get { return EncryptHelper.GSecureUINT(_rewardValue); }
      set { _rewardValue = EncryptHelper.SSecureUINT(value); }
    }
  }
}
