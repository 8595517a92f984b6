/*
 * Loads the enchant bonus table into DataInfoList. Each row names an itemGroup, itemGrade, tier
 * and enchant level and carries ten float bonuses. The JSON file is parsed field by field when
 * GameDefine.LowDataBinaryLoad is false; otherwise the list comes whole from its binary file. Rows
 * keep file order, with no index and no duplicate check, so finding a row means scanning the list
 * and matching all four columns.
 */
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Bonus stats of an equipment group, grade and tier at each enchant level (EnchantBook_Data.json).
/// </summary>
public class EnchantBookLowData
{
  public List<DataInfo> DataInfoList = new List<DataInfo>();

  public void LoadLowData()
  {
    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData = Singleton<JsonLoader>.instance.LoadJsonFile("EnchantBook_Data.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new DataInfo();

        tempData.itemGroup = byte.Parse(JData[i]["itemGroup_b"].ToString());
        tempData.itemGrade = byte.Parse(JData[i]["itemGrade_b"].ToString());
        tempData.tier = byte.Parse(JData[i]["tier_b"].ToString());
        tempData.enchant = byte.Parse(JData[i]["enchant_b"].ToString());
        // InvariantCulture makes the parse expect a dot as the decimal separator. A value such as
        // 1.5 then reads as 1.5 even on a device whose locale writes decimals with a comma; under
        // such a locale the plain parse would fail or misread the number.
        tempData.attack = float.Parse(JData[i]["attack_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.defense = float.Parse(JData[i]["defense_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.attackAdd = float.Parse(JData[i]["attackAdd_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.decDamage = float.Parse(JData[i]["decDamage_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.hit = float.Parse(JData[i]["hit_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.hpRecover = float.Parse(JData[i]["hpRecover_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.maxHpUp = float.Parse(JData[i]["maxHpUp_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.mpRecover = float.Parse(JData[i]["mpRecover_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.maxMpUp = float.Parse(JData[i]["maxMpUp_f"].ToString(), CultureInfo.InvariantCulture);
        tempData.potionRecover = float.Parse(JData[i]["potionRecover_f"].ToString(), CultureInfo.InvariantCulture);

        DataInfoList.Add(tempData);
      }
    }
    else
    {
      // Binary mode replaces the list, while the JSON path appends to it.
      DataInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<DataInfo>>("EnchantBook_Data_Binary.json");
    }
  }

  [System.Serializable]
  public class DataInfo
  {
    public byte itemGroup;
    // compared with the equipment's itemCategory
    public byte itemGrade;
    public byte tier;
    public byte enchant;
    public float attack;
    public float defense;
    public float attackAdd;
    public float decDamage;
    public float hit;
    public float hpRecover;
    public float maxHpUp;
    public float mpRecover;
    public float maxMpUp;
    public float potionRecover;
  }
}
