/*
 * Holds five item tables in memory (equipment, general item data, runes, enchants and upgrades)
 * and fills them either by parsing per-row JSON files or by reading back binary files, a choice
 * made per table by GameDefine.LowDataBinaryLoad. In the JSON path, LoadLowData walks each array
 * and parses every column according to the suffix of its key. It then adds one row object either
 * to a dictionary keyed by itemId or to a list kept in file order. LowDataConverter writes those
 * same in-memory collections out under the binary file names that LoadLowData's binary branch
 * reads, then hands the names to a callback. Most integer columns sit behind property pairs that
 * route each write through an EncryptHelper SSecure call and each read through the matching
 * GSecure call.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Other code reads the five collections below directly as public fields. Before LoadLowData has
/// run they are empty but not null, and nothing here stops a read at that point.
/// </summary>
public class ItemLowData {
  /// <summary>
  /// One row of the equipment table, stored in EquipmentInfoDic under its itemId. It is also the
  /// element type that the binary branch loads and LowDataConverter saves.
  /// </summary>
  [System.Serializable]
  public class EquipmentInfo {
    /// <summary>
    /// A plain field, not wrapped like most columns. Because it is the dictionary key, two JSON
    /// rows with the same itemId make the Add at the end of the equipment loop throw.
    /// </summary>
    public uint itemId;

    /// <summary>
    /// Holds whatever SSecureBYTE returned, which is not necessarily the table value. Read and
    /// write it only through itemType so that the GSecure and SSecure calls are always applied as a
    /// pair. The same pattern applies to every underscore field in these classes.
    /// </summary>
    byte _itemType;
    public byte itemType {
      get { return EncryptHelper.GSecureBYTE(_itemType); }
      set { _itemType = EncryptHelper.SSecureBYTE(value); }
    }

    byte _itemGroup;
    public byte itemGroup {
      get { return EncryptHelper.GSecureBYTE(_itemGroup); }
      set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
    }

    byte _makingFlag;
    public byte makingFlag {
      get { return EncryptHelper.GSecureBYTE(_makingFlag); }
      set { _makingFlag = EncryptHelper.SSecureBYTE(value); }
    }

    byte _itemTier;
    public byte itemTier {
      get { return EncryptHelper.GSecureBYTE(_itemTier); }
      set { _itemTier = EncryptHelper.SSecureBYTE(value); }
    }

    byte _tradeFlag;
    public byte tradeFlag {
      get { return EncryptHelper.GSecureBYTE(_tradeFlag); }
      set { _tradeFlag = EncryptHelper.SSecureBYTE(value); }
    }

    byte _tierVisibleType;
    public byte tierVisibleType {
      get { return EncryptHelper.GSecureBYTE(_tierVisibleType); }
      set { _tierVisibleType = EncryptHelper.SSecureBYTE(value); }
    }

    /// <summary>
    /// Read from the classType_ui column with uint.Parse, so a negative value in the table makes
    /// the load throw instead of wrapping.
    /// </summary>
    uint _classType;
    public uint classType {
      get { return EncryptHelper.GSecureUINT(_classType); }
      set { _classType = EncryptHelper.SSecureUINT(value); }
    }

    /// <summary>
    /// Here weight is a short read from weight_s, so it ranges from -32768 to 32767. DataInfo keeps
    /// weight as a uint read from a different key.
    /// </summary>
    short _weight;
    public short weight {
      get { return EncryptHelper.GSecureSHORT(_weight); }
      set { _weight = EncryptHelper.SSecureSHORT(value); }
    }

    uint _itemName;
    public uint itemName {
      get { return EncryptHelper.GSecureUINT(_itemName); }
      set { _itemName = EncryptHelper.SSecureUINT(value); }
    }

    byte _reqLevel;
    public byte reqLevel {
      get { return EncryptHelper.GSecureBYTE(_reqLevel); }
      set { _reqLevel = EncryptHelper.SSecureBYTE(value); }
    }

    uint _upgradeIdx;
    public uint upgradeIdx {
      get { return EncryptHelper.GSecureUINT(_upgradeIdx); }
      set { _upgradeIdx = EncryptHelper.SSecureUINT(value); }
    }

    uint _callEnchantIdx;
    public uint callEnchantIdx {
      get { return EncryptHelper.GSecureUINT(_callEnchantIdx); }
      set { _callEnchantIdx = EncryptHelper.SSecureUINT(value); }
    }

    /// <summary>
    /// The stat values are plain floats with no GSecure wrapper. Many of these names also exist as
    /// fields of EnchantInfo, which GetEquipmentValue looks up by name. The PvP ones, addWeight,
    /// the holy and bless ones and moveSpd do not exist there.
    /// </summary>
    public float attack;
    public float defense;
    public float magicAttack;
    public float magicDefense;
    public float attackAdd;
    public float decDamage;
    public float hit;
    public float addStr;
    public float addDex;
    public float addCon;
    public float addWiz;
    public float addInt;
    public float hpRecover;
    public float maxHpUp;
    public float mpRecover;
    public float maxMpUp;
    public float attackPvP;
    public float defensePvP;
    public float magicAttackPvP;
    public float magicDefensePvP;
    public float attackAddPvP;
    public float decDamagePvP;
    public float hitPvP;
    public float maxHpUpPvP;
    public float maxMpUpPvP;
    public float addWeight;
    public float potionRecover;
    public float stunResist;
    public float holyAttack;
    public float holyDefense;
    public float grassDefense;
    public float poisonDefense;
    public float waterDefense;
    public float groundDefense;
    public float fireDefense;
    public float blessHolyAttack;
    public float blessHolyDefense;

    uint _dissolveValue;
    public uint dissolveValue {
      get { return EncryptHelper.GSecureUINT(_dissolveValue); }
      set { _dissolveValue = EncryptHelper.SSecureUINT(value); }
    }

    uint _upgradeStoneIdx;
    public uint upgradeStoneIdx {
      get { return EncryptHelper.GSecureUINT(_upgradeStoneIdx); }
      set { _upgradeStoneIdx = EncryptHelper.SSecureUINT(value); }
    }

    short _upgradeStoneCnt;
    public short upgradeStoneCnt {
      get { return EncryptHelper.GSecureSHORT(_upgradeStoneCnt); }
      set { _upgradeStoneCnt = EncryptHelper.SSecureSHORT(value); }
    }

    /// <summary>
    /// Filled from the node's .str value rather than its ToString text, unlike the numeric columns.
    /// </summary>
    public string icon;

    byte _itemCategory;
    public byte itemCategory {
      get { return EncryptHelper.GSecureBYTE(_itemCategory); }
      set { _itemCategory = EncryptHelper.SSecureBYTE(value); }
    }
    /// <summary>
    /// An optional column. When a row lacks moveSpd_f, the loader skips it and this keeps the float
    /// default of 0.
    /// </summary>
    public float moveSpd;
  }

  /// <summary>
  /// One row of the general item table, stored in DataInfoDic under its itemId.
  /// </summary>
  [System.Serializable]
  public class DataInfo {
    public uint itemId;

    byte _itemType;
    public byte itemType {
      get { return EncryptHelper.GSecureBYTE(_itemType); }
      set { _itemType = EncryptHelper.SSecureBYTE(value); }
    }

    byte _itemGroup;
    public byte itemGroup {
      get { return EncryptHelper.GSecureBYTE(_itemGroup); }
      set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
    }

    byte _potionGroup;
    public byte potionGroup {
      get { return EncryptHelper.GSecureBYTE(_potionGroup); }
      set { _potionGroup = EncryptHelper.SSecureBYTE(value); }
    }

    byte _quickFlag;
    public byte quickFlag {
      get { return EncryptHelper.GSecureBYTE(_quickFlag); }
      set { _quickFlag = EncryptHelper.SSecureBYTE(value); }
    }

    byte _itemTier;
    public byte itemTier {
      get { return EncryptHelper.GSecureBYTE(_itemTier); }
      set { _itemTier = EncryptHelper.SSecureBYTE(value); }
    }

    byte _tradeFlag;
    public byte tradeFlag {
      get { return EncryptHelper.GSecureBYTE(_tradeFlag); }
      set { _tradeFlag = EncryptHelper.SSecureBYTE(value); }
    }

    uint _itemName;
    public uint itemName {
      get { return EncryptHelper.GSecureUINT(_itemName); }
      set { _itemName = EncryptHelper.SSecureUINT(value); }
    }

    byte _tierVisibleType;
    public byte tierVisibleType {
      get { return EncryptHelper.GSecureBYTE(_tierVisibleType); }
      set { _tierVisibleType = EncryptHelper.SSecureBYTE(value); }
    }

    /// <summary>
    /// Unlike EquipmentInfo and RuneInfo, this weight is a uint read from weight_ui, so it cannot
    /// be negative but may exceed 32767.
    /// </summary>
    uint _weight;
    public uint weight {
      get { return EncryptHelper.GSecureUINT(_weight); }
      set { _weight = EncryptHelper.SSecureUINT(value); }
    }

    uint _sellValue;
    public uint sellValue {
      get { return EncryptHelper.GSecureUINT(_sellValue); }
      set { _sellValue = EncryptHelper.SSecureUINT(value); }
    }

    /// <summary>
    /// Read the same way as EquipmentInfo.icon, through the node's .str value.
    /// </summary>
    public string icon;

    uint _collTime;
    public uint collTime {
      get { return EncryptHelper.GSecureUINT(_collTime); }
      set { _collTime = EncryptHelper.SSecureUINT(value); }
    }

    uint _callIndex;
    public uint callIndex {
      get { return EncryptHelper.GSecureUINT(_callIndex); }
      set { _callIndex = EncryptHelper.SSecureUINT(value); }
    }

    byte _reqLevel;
    public byte reqLevel {
      get { return EncryptHelper.GSecureBYTE(_reqLevel); }
      set { _reqLevel = EncryptHelper.SSecureBYTE(value); }
    }
  }

  /// <summary>
  /// One row of the rune table, stored in RuneInfoDic under its itemId. A rune carries a single
  /// attribute, given by attrType and attrVal, instead of a full stat set.
  /// </summary>
  [System.Serializable]
  public class RuneInfo {
    public uint itemId;

    byte _itemType;
    public byte itemType {
      get { return EncryptHelper.GSecureBYTE(_itemType); }
      set { _itemType = EncryptHelper.SSecureBYTE(value); }
    }

    byte _itemGroup;
    public byte itemGroup {
      get { return EncryptHelper.GSecureBYTE(_itemGroup); }
      set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
    }

    byte _itemTier;
    public byte itemTier {
      get { return EncryptHelper.GSecureBYTE(_itemTier); }
      set { _itemTier = EncryptHelper.SSecureBYTE(value); }
    }

    byte _tierVisibleType;
    public byte tierVisibleType {
      get { return EncryptHelper.GSecureBYTE(_tierVisibleType); }
      set { _tierVisibleType = EncryptHelper.SSecureBYTE(value); }
    }

    short _weight;
    public short weight {
      get { return EncryptHelper.GSecureSHORT(_weight); }
      set { _weight = EncryptHelper.SSecureSHORT(value); }
    }

    byte _attrType;
    public byte attrType {
      get { return EncryptHelper.GSecureBYTE(_attrType); }
      set { _attrType = EncryptHelper.SSecureBYTE(value); }
    }

    /// <summary>
    /// A plain float parsed with the invariant culture, while its partner attrType is wrapped.
    /// </summary>
    public float attrVal;

    uint _itemName;
    public uint itemName {
      get { return EncryptHelper.GSecureUINT(_itemName); }
      set { _itemName = EncryptHelper.SSecureUINT(value); }
    }

    public string icon;
  }

  /// <summary>
  /// One row of the enchant table. Rows go into EnchantInfoList in file order and are not keyed, so
  /// the loader does not stop two rows from sharing an enchantId.
  /// </summary>
  [System.Serializable]
  public class EnchantInfo {
    public uint enchantId;

    /// <summary>
    /// Stored the same way as the other underscore fields. GetEquipmentValue can find this private
    /// field by name, but cannot return it as a float (see below).
    /// </summary>
    uint _enchantValue;
    public uint enchantValue {
      get { return EncryptHelper.GSecureUINT(_enchantValue); }
      set { _enchantValue = EncryptHelper.SSecureUINT(value); }
    }

    public float attack;
    public float defense;
    public float magicAttack;
    public float magicDefense;
    public float attackAdd;
    public float decDamage;
    public float hit;
    public float addStr;
    public float addDex;
    public float addCon;
    public float addWiz;
    public float addInt;
    public float maxHpUp;
    public float hpRecover;
    public float maxMpUp;
    public float mpRecover;
    public float potionRecover;
    public float stunResist;
    public float grassDefense;
    public float poisonDefense;
    public float waterDefense;
    public float groundDefense;
    public float fireDefense;

    /// <summary>
    /// Returns one stat of this enchant row by field name, using reflection. For example, "attack"
    /// returns attack, while "holyAttack" (an EquipmentInfo-only stat) and "Attack" (wrong case)
    /// both return 0.
    /// </summary>
    public float GetEquipmentValue(string key) {
      // The flags include NonPublic, so private backing fields are matched as well as public ones.
      // GetField without IgnoreCase matches the name exactly, including case.
      System.Reflection.FieldInfo fieldInfo = GetType().GetField(key, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);

      // Starts at 0, so an unknown name gives 0 rather than an error.
      float val = 0;
      if (fieldInfo != null) {
        // This is an unboxing cast, so the field must really be a float. Naming enchantId or
        // _enchantValue, which are uint fields, makes it throw InvalidCastException.
        val = (float)fieldInfo.GetValue(this);
      }

      return val;
    }
  }

  /// <summary>
  /// One row of the upgrade table, kept in UpgradeInfoList in file order. Rows have no single key
  /// here; each carries an itemGroup and a tier alongside its costs.
  /// </summary>
  [System.Serializable]
  public class UpgradeInfo {
    /// <summary>
    /// Unlike the other columns of this class, itemGroup is a plain field and is stored exactly as
    /// parsed.
    /// </summary>
    public byte itemGroup;

    byte _tier;
    public byte tier {
      get { return EncryptHelper.GSecureBYTE(_tier); }
      set { _tier = EncryptHelper.SSecureBYTE(value); }
    }

    byte _upgradeCostType;
    public byte upgradeCostType {
      get { return EncryptHelper.GSecureBYTE(_upgradeCostType); }
      set { _upgradeCostType = EncryptHelper.SSecureBYTE(value); }
    }

    uint _upgradeCostValue;
    public uint upgradeCostValue {
      get { return EncryptHelper.GSecureUINT(_upgradeCostValue); }
      set { _upgradeCostValue = EncryptHelper.SSecureUINT(value); }
    }

    byte _blessCostType;
    public byte blessCostType {
      get { return EncryptHelper.GSecureBYTE(_blessCostType); }
      set { _blessCostType = EncryptHelper.SSecureBYTE(value); }
    }

    uint _blessCostValue;
    public uint blessCostValue {
      get { return EncryptHelper.GSecureUINT(_blessCostValue); }
      set { _blessCostValue = EncryptHelper.SSecureUINT(value); }
    }

    uint _needMithril;
    public uint needMithril {
      get { return EncryptHelper.GSecureUINT(_needMithril); }
      set { _needMithril = EncryptHelper.SSecureUINT(value); }
    }

    uint _needHolywater;
    public uint needHolywater {
      get { return EncryptHelper.GSecureUINT(_needHolywater); }
      set { _needHolywater = EncryptHelper.SSecureUINT(value); }
    }
  }

  /// <summary>
  /// The JSON path adds to this dictionary in place, while the binary path assigns a new dictionary
  /// to the field. Any reference taken before LoadLowData may therefore not see the loaded rows.
  /// </summary>
  public Dictionary<uint, EquipmentInfo> EquipmentInfoDic = new Dictionary<uint, EquipmentInfo>();
  public Dictionary<uint, DataInfo> DataInfoDic = new Dictionary<uint, DataInfo>();
  public Dictionary<uint, RuneInfo> RuneInfoDic = new Dictionary<uint, RuneInfo>();
  /// <summary>
  /// Row order matches the array order in Item_Enchant.json, since rows are appended in the loop.
  /// </summary>
  public List<EnchantInfo> EnchantInfoList = new List<EnchantInfo>();
  public List<UpgradeInfo> UpgradeInfoList = new List<UpgradeInfo>();

  /// <summary>
  /// Fills all five tables in the fixed order Equipment, Data, Rune, Enchant, Upgrade. Nothing
  /// catches exceptions, so a parse failure or duplicate key stops the method and leaves the later
  /// tables unloaded. Call it once per instance: a second JSON-path call would re-add every itemId
  /// and throw on the first dictionary Add.
  /// </summary>
  public void LoadLowData() {
    #region Equipment
    // The flag is read again in each of the five regions, so all tables use the same source only
    // if the flag does not change during the call. The else branch replaces the whole dictionary
    // with the one read from the binary file.
    if (GameDefine.LowDataBinaryLoad == false) {
      // The file is expected to hold an array of row objects. The loop counts list entries and
      // indexes rows by position.
      JSONObject jsonObject = JsonLoader.instance.LoadJsonFile("Item_Equipment.json");

      for (int i = 0; i < jsonObject.list.Count; i++) {
        EquipmentInfo equipmentInfo = new EquipmentInfo();
        // Each key's suffix decides how it is parsed: _ui uses uint.Parse, _b byte.Parse, _s
        // short.Parse, _f float.Parse with the invariant culture, and _c the .str text. None of
        // these keys are checked for presence, so every row must carry them.
        equipmentInfo.itemId = (uint)uint.Parse((jsonObject[i]["itemId_ui"].ToString()));
        // byte.Parse accepts only 0 to 255. A cell such as "300" throws OverflowException and
        // aborts the whole load.
        equipmentInfo.itemType = (byte)byte.Parse((jsonObject[i]["itemType_b"].ToString()));
        equipmentInfo.itemGroup = (byte)byte.Parse((jsonObject[i]["itemGroup_b"].ToString()));
        equipmentInfo.makingFlag = (byte)byte.Parse((jsonObject[i]["makingFlag_b"].ToString()));
        equipmentInfo.itemTier = (byte)byte.Parse((jsonObject[i]["itemTier_b"].ToString()));
        equipmentInfo.tradeFlag = (byte)byte.Parse((jsonObject[i]["tradeFlag_b"].ToString()));
        equipmentInfo.tierVisibleType = (byte)byte.Parse((jsonObject[i]["tierVisibleType_b"].ToString()));
        equipmentInfo.classType = (uint)uint.Parse((jsonObject[i]["classType_ui"].ToString()));
        equipmentInfo.weight = (short)short.Parse((jsonObject[i]["weight_s"].ToString()));
        equipmentInfo.itemName = (uint)uint.Parse((jsonObject[i]["itemName_ui"].ToString()));
        equipmentInfo.reqLevel = (byte)byte.Parse((jsonObject[i]["reqLevel_b"].ToString()));
        equipmentInfo.upgradeIdx = (uint)uint.Parse((jsonObject[i]["upgradeIdx_ui"].ToString()));
        equipmentInfo.callEnchantIdx = (uint)uint.Parse((jsonObject[i]["callEnchantIdx_ui"].ToString()));

        // float.Parse is given the invariant culture, so text like "1.5" is read the same under
        // any device culture.
        equipmentInfo.attack = float.Parse((jsonObject[i]["attack_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.defense = float.Parse((jsonObject[i]["defense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.magicAttack = float.Parse((jsonObject[i]["magicAttack_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.magicDefense = float.Parse((jsonObject[i]["magicDefense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.attackAdd = float.Parse((jsonObject[i]["attackAdd_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.decDamage = float.Parse((jsonObject[i]["decDamage_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.hit = float.Parse((jsonObject[i]["hit_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.addStr = float.Parse((jsonObject[i]["addStr_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.addDex = float.Parse((jsonObject[i]["addDex_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.addCon = float.Parse((jsonObject[i]["addCon_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.addWiz = float.Parse((jsonObject[i]["addWiz_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.addInt = float.Parse((jsonObject[i]["addInt_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.hpRecover = float.Parse((jsonObject[i]["hpRecover_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.maxHpUp = float.Parse((jsonObject[i]["maxHpUp_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.mpRecover = float.Parse((jsonObject[i]["mpRecover_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.maxMpUp = float.Parse((jsonObject[i]["maxMpUp_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.attackPvP = float.Parse((jsonObject[i]["attackPvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.defensePvP = float.Parse((jsonObject[i]["defensePvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.magicAttackPvP = float.Parse((jsonObject[i]["magicAttackPvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.magicDefensePvP = float.Parse((jsonObject[i]["magicDefensePvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.attackAddPvP = float.Parse((jsonObject[i]["attackAddPvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.decDamagePvP = float.Parse((jsonObject[i]["decDamagePvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.hitPvP = float.Parse((jsonObject[i]["hitPvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.maxHpUpPvP = float.Parse((jsonObject[i]["maxHpUpPvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.maxMpUpPvP = float.Parse((jsonObject[i]["maxMpUpPvP_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.addWeight = float.Parse((jsonObject[i]["addWeight_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.potionRecover = float.Parse((jsonObject[i]["potionRecover_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.stunResist = float.Parse((jsonObject[i]["stunResist_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.holyAttack = float.Parse((jsonObject[i]["holyAttack_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.holyDefense = float.Parse((jsonObject[i]["holyDefense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.grassDefense = float.Parse((jsonObject[i]["grassDefense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.poisonDefense = float.Parse((jsonObject[i]["poisonDefense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.waterDefense = float.Parse((jsonObject[i]["waterDefense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.groundDefense = float.Parse((jsonObject[i]["groundDefense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.fireDefense = float.Parse((jsonObject[i]["fireDefense_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.blessHolyAttack = float.Parse((jsonObject[i]["blessHolyAttack_f"].ToString()), CultureInfo.InvariantCulture);
        equipmentInfo.blessHolyDefense = float.Parse((jsonObject[i]["blessHolyDefense_f"].ToString()), CultureInfo.InvariantCulture);

        equipmentInfo.dissolveValue = (uint)uint.Parse((jsonObject[i]["dissolveValue_ui"].ToString()));
        equipmentInfo.upgradeStoneIdx = (uint)uint.Parse((jsonObject[i]["upgradeStoneIdx_ui"].ToString()));
        equipmentInfo.upgradeStoneCnt = (short)short.Parse((jsonObject[i]["upgradeStoneCnt_s"].ToString()));
        // Of all the columns in this loop, the icon and moveSpd columns are the only ones not
        // parsed from ToString text.
        equipmentInfo.icon = jsonObject[i]["icon_c"].str;

        equipmentInfo.itemCategory = (byte)byte.Parse((jsonObject[i]["itemCategory_b"].ToString()));
        // This null check makes moveSpd_f the only optional column in the equipment loop. Any
        // other missing key would fail when ToString is called on it.
        if (jsonObject[i]["moveSpd_f"] != null) {
          equipmentInfo.moveSpd = float.Parse((jsonObject[i]["moveSpd_f"].ToString()), CultureInfo.InvariantCulture);
        }

        // Dictionary.Add throws ArgumentException when an itemId repeats. Rows added before that
        // point stay in EquipmentInfoDic.
        EquipmentInfoDic.Add(equipmentInfo.itemId, equipmentInfo);
      }
    }
    else {
      //json 파일 바이너리 방식으로 로드함
      EquipmentInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, EquipmentInfo>>("Item_Equipment_Binary.json");
    }
    #endregion

    #region Data
    // The data table follows the same pattern as equipment: parse, then add, keyed by itemId.
    if (GameDefine.LowDataBinaryLoad == false) {
      JSONObject jsonObject = JsonLoader.instance.LoadJsonFile("Item_Data.json");

      for (int i = 0; i < jsonObject.list.Count; i++) {
        DataInfo dataInfo = new DataInfo();
        dataInfo.itemId = (uint)uint.Parse((jsonObject[i]["itemId_ui"].ToString()));
        dataInfo.itemType = (byte)byte.Parse((jsonObject[i]["itemType_b"].ToString()));
        dataInfo.itemGroup = (byte)byte.Parse((jsonObject[i]["itemGroup_b"].ToString()));
        dataInfo.potionGroup = (byte)byte.Parse((jsonObject[i]["potionGroup_b"].ToString()));
        dataInfo.quickFlag = (byte)byte.Parse((jsonObject[i]["quickFlag_b"].ToString()));
        dataInfo.itemTier = (byte)byte.Parse((jsonObject[i]["itemTier_b"].ToString()));
        dataInfo.tradeFlag = (byte)byte.Parse((jsonObject[i]["tradeFlag_b"].ToString()));
        dataInfo.itemName = (uint)uint.Parse((jsonObject[i]["itemName_ui"].ToString()));
        dataInfo.tierVisibleType = (byte)byte.Parse((jsonObject[i]["tierVisibleType_b"].ToString()));
        // This key carries the _ui suffix, matching the uint weight of DataInfo, not the _s used
        // by the equipment and rune tables.
        dataInfo.weight = (uint)uint.Parse((jsonObject[i]["weight_ui"].ToString()));
        dataInfo.sellValue = (uint)uint.Parse((jsonObject[i]["sellValue_ui"].ToString()));
        dataInfo.icon = jsonObject[i]["icon_c"].str;
        dataInfo.collTime = (uint)uint.Parse((jsonObject[i]["collTime_ui"].ToString()));
        dataInfo.callIndex = (uint)uint.Parse((jsonObject[i]["callIndex_ui"].ToString()));
        dataInfo.reqLevel = (byte)byte.Parse((jsonObject[i]["reqLevel_b"].ToString()));

        // As with equipment, a repeated itemId throws here and leaves the earlier rows in
        // DataInfoDic.
        DataInfoDic.Add(dataInfo.itemId, dataInfo);
      }
    }
    else {
      //json 파일 바이너리 방식으로 로드함
      DataInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, DataInfo>>("Item_Data_Binary.json");
    }
    #endregion

    #region Rune
    // The rune table follows the same pattern, with its own set of columns.
    if (GameDefine.LowDataBinaryLoad == false) {
      JSONObject jsonObject = JsonLoader.instance.LoadJsonFile("Item_Rune.json");

      for (int i = 0; i < jsonObject.list.Count; i++) {
        RuneInfo runeInfo = new RuneInfo();
        runeInfo.itemId = (uint)uint.Parse((jsonObject[i]["itemId_ui"].ToString()));
        runeInfo.itemType = (byte)byte.Parse((jsonObject[i]["itemType_b"].ToString()));
        runeInfo.itemGroup = (byte)byte.Parse((jsonObject[i]["itemGroup_b"].ToString()));
        runeInfo.itemTier = (byte)byte.Parse((jsonObject[i]["itemTier_b"].ToString()));
        runeInfo.tierVisibleType = (byte)byte.Parse((jsonObject[i]["tierVisibleType_b"].ToString()));
        // Parsed as a short, so the value must lie between -32768 and 32767.
        runeInfo.weight = (short)short.Parse((jsonObject[i]["weight_s"].ToString()));
        runeInfo.attrType = (byte)byte.Parse((jsonObject[i]["attrType_b"].ToString()));
        // The single attribute value is parsed with the invariant culture, like the other float
        // columns.
        runeInfo.attrVal = float.Parse((jsonObject[i]["attrVal_f"].ToString()), CultureInfo.InvariantCulture);
        runeInfo.itemName = (uint)uint.Parse((jsonObject[i]["itemName_ui"].ToString()));
        runeInfo.icon = jsonObject[i]["icon_c"].str;

        // A repeated itemId throws ArgumentException here, as in the other dictionary-backed
        // tables.
        RuneInfoDic.Add(runeInfo.itemId, runeInfo);
      }
    }
    else {
      //json 파일 바이너리 방식으로 로드함
      RuneInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, RuneInfo>>("Item_Rune_Binary.json");
    }
    #endregion

    #region Enchant
    // Enchant rows go into a list, so unlike the three tables above, duplicates are not rejected.
    if (GameDefine.LowDataBinaryLoad == false) {
      JSONObject jsonObject = JsonLoader.instance.LoadJsonFile("Item_Enchant.json");

      for (int i = 0; i < jsonObject.list.Count; i++) {
        EnchantInfo enchantInfo = new EnchantInfo();
        // enchantId is a plain field, while enchantValue goes through the secure setter.
        enchantInfo.enchantId = (uint)uint.Parse((jsonObject[i]["enchantId_ui"].ToString()));
        enchantInfo.enchantValue = (uint)uint.Parse((jsonObject[i]["enchantValue_ui"].ToString()));
        enchantInfo.attack = float.Parse((jsonObject[i]["attack_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.defense = float.Parse((jsonObject[i]["defense_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.magicAttack = float.Parse((jsonObject[i]["magicAttack_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.magicDefense = float.Parse((jsonObject[i]["magicDefense_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.attackAdd = float.Parse((jsonObject[i]["attackAdd_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.decDamage = float.Parse((jsonObject[i]["decDamage_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.hit = float.Parse((jsonObject[i]["hit_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.addStr = float.Parse((jsonObject[i]["addStr_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.addDex = float.Parse((jsonObject[i]["addDex_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.addCon = float.Parse((jsonObject[i]["addCon_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.addWiz = float.Parse((jsonObject[i]["addWiz_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.addInt = float.Parse((jsonObject[i]["addInt_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.maxHpUp = float.Parse((jsonObject[i]["maxHpUp_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.hpRecover = float.Parse((jsonObject[i]["hpRecover_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.maxMpUp = float.Parse((jsonObject[i]["maxMpUp_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.mpRecover = float.Parse((jsonObject[i]["mpRecover_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.potionRecover = float.Parse((jsonObject[i]["potionRecover_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.stunResist = float.Parse((jsonObject[i]["stunResist_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.grassDefense = float.Parse((jsonObject[i]["grassDefense_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.poisonDefense = float.Parse((jsonObject[i]["poisonDefense_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.waterDefense = float.Parse((jsonObject[i]["waterDefense_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.groundDefense = float.Parse((jsonObject[i]["groundDefense_f"].ToString()), CultureInfo.InvariantCulture);
        enchantInfo.fireDefense = float.Parse((jsonObject[i]["fireDefense_f"].ToString()), CultureInfo.InvariantCulture);

        // Appends in file order. The list is not cleared first, which is another reason
        // LoadLowData must run only once.
        EnchantInfoList.Add(enchantInfo);
      }
    }
    else {
      //json 파일 바이너리 방식으로 로드함
      EnchantInfoList = JsonLoader.instance.BinaryLoadTableData<List<EnchantInfo>>("Item_Enchant_Binary.json");
    }
    #endregion

    #region Upgrade
    // The upgrade table follows the same pattern, also list-backed and appended in file order.
    if (GameDefine.LowDataBinaryLoad == false) {
      JSONObject jsonObject = JsonLoader.instance.LoadJsonFile("Item_Upgrade.json");

      for (int i = 0; i < jsonObject.list.Count; i++) {
        UpgradeInfo upgradeInfo = new UpgradeInfo();
        // This assigns the plain itemGroup field directly. The remaining columns go through their
        // secure setters.
        upgradeInfo.itemGroup = (byte)byte.Parse((jsonObject[i]["itemGroup_b"].ToString()));
        upgradeInfo.tier = (byte)byte.Parse((jsonObject[i]["tier_b"].ToString()));
        upgradeInfo.upgradeCostType = (byte)byte.Parse((jsonObject[i]["upgradeCostType_b"].ToString()));
        upgradeInfo.upgradeCostValue = (uint)uint.Parse((jsonObject[i]["upgradeCostValue_ui"].ToString()));
        upgradeInfo.blessCostType = (byte)byte.Parse((jsonObject[i]["blessCostType_b"].ToString()));
        upgradeInfo.blessCostValue = (uint)uint.Parse((jsonObject[i]["blessCostValue_ui"].ToString()));
        upgradeInfo.needMithril = (uint)uint.Parse((jsonObject[i]["needMithril_ui"].ToString()));
        upgradeInfo.needHolywater = (uint)uint.Parse((jsonObject[i]["needHolywater_ui"].ToString()));

        // Appends without any key check, so repeated itemGroup and tier pairs are all kept.
        UpgradeInfoList.Add(upgradeInfo);
      }
    }
    else {
      //json 파일 바이너리 방식으로 로드함
      UpgradeInfoList = JsonLoader.instance.BinaryLoadTableData<List<UpgradeInfo>>("Item_Upgrade_Binary.json");
    }
    #endregion
  }

  /// <summary>
  /// Saves the current in-memory tables under the file names that LoadLowData's binary branch
  /// reads. It should run after LoadLowData has filled them; otherwise it writes empty collections.
  /// </summary>
  public void LowDataConverter(System.Action<List<string>> CB) {
    // Collects the saved file names in save order: Equipment, Data, Rune, Enchant, Upgrade.
    List<string> saveFileNameList = new List<string>();
    string fileName;

    #region Equipment
    // This name must stay identical to the one passed to BinaryLoadTableData in the equipment
    // region of LoadLowData, or the binary load will look for a different file.
    fileName = "Item_Equipment_Binary.json";
    saveFileNameList.Add(fileName);
    // The type argument must match the one used when loading this file. Here it is a dictionary
    // keyed by itemId, while Enchant and Upgrade are lists.
    JsonLoader.instance.BinarySaveTableData<Dictionary<uint, EquipmentInfo>>(fileName, EquipmentInfoDic);
    #endregion

    #region Data
    fileName = "Item_Data_Binary.json";
    saveFileNameList.Add(fileName);
    JsonLoader.instance.BinarySaveTableData<Dictionary<uint, DataInfo>>(fileName, DataInfoDic);
    #endregion

    #region Rune
    fileName = "Item_Rune_Binary.json";
    saveFileNameList.Add(fileName);
    JsonLoader.instance.BinarySaveTableData<Dictionary<uint, RuneInfo>>(fileName, RuneInfoDic);
    #endregion

    #region Enchant
    fileName = "Item_Enchant_Binary.json";
    saveFileNameList.Add(fileName);
    JsonLoader.instance.BinarySaveTableData<List<EnchantInfo>>(fileName, EnchantInfoList);
    #endregion

    #region Upgrade
    fileName = "Item_Upgrade_Binary.json";
    saveFileNameList.Add(fileName);
    JsonLoader.instance.BinarySaveTableData<List<UpgradeInfo>>(fileName, UpgradeInfoList);
    #endregion

    // Called once, only after all five saves have returned, with the five names in save order. If
    // CB is null, Invoke throws NullReferenceException.
    CB.Invoke(saveFileNameList);
  }
}
