/*
 * Holds the store's lookup tables in memory and moves them between two on-disk forms. LoadLowData
 * fills eight collections, one per table. Each is either parsed row by row and field by field from
 * a JSON file or, when GameDefine.LowDataBinaryLoad is set, taken whole from the matching
 * _Binary.json file through JsonLoader. LowDataConverter writes the current collections back out
 * under those same binary file names and then hands the list of names to a callback. Most row
 * values sit in private fields that are reached only through EncryptHelper's SSecure setters and
 * GSecure getters.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One instance owns all eight tables and none of its members are static, so callers must keep and
/// reuse the same instance that ran LoadLowData.
/// </summary>
public class StoreLowData {
    /// <summary>
    /// Row of Store_Group, a group and its tab. Only storeGroup is a plain field; the other three
    /// values pass through EncryptHelper on every get and set. Rows are kept in a list, so two rows
    /// with the same storeGroup both survive.
    /// </summary>
    [Serializable]
    public class GroupInfo {
        public byte storeGroup;
        /// <summary>
        /// Backing field for groupName. It holds whatever SSecureUINT returned for the assigned
        /// value, so other code should read it only through groupName, which passes it back through
        /// GSecureUINT.
        /// </summary>
        private uint _groupName;
        /// <summary>
        /// Every wrapped property in these row classes has this shape: the setter stores
        /// SSecure*(value) and the getter returns GSecure*(field). The helper always matches the
        /// field's type (UINT, USHORT, SHORT or BYTE), and a new property must keep that pairing.
        /// </summary>
        public uint groupName { get { return EncryptHelper.GSecureUINT(_groupName); } set { _groupName = EncryptHelper.SSecureUINT(value); } }
        private short _groupTab;
        public short groupTab { get { return EncryptHelper.GSecureSHORT(_groupTab); } set { _groupTab = EncryptHelper.SSecureSHORT(value); } }
        private uint _tabName;
        public uint tabName { get { return EncryptHelper.GSecureUINT(_tabName); } set { _tabName = EncryptHelper.SSecureUINT(value); } }
    }

    /// <summary>
    /// Row of Store_Data, one store entry, keyed in DataInfoDic by storeId. Its values cover
    /// grouping, reward, cost, product ids, date strings, icons and gift fields, as named by the
    /// JSON keys they are read from.
    /// </summary>
    [Serializable]
    public class DataInfo {
        /// <summary>
        /// Plain field because it is the dictionary key: LoadLowData reads it directly when calling
        /// DataInfoDic.Add.
        /// </summary>
        public uint storeId;
        private uint _productName;
        public uint productName { get { return EncryptHelper.GSecureUINT(_productName); } set { _productName = EncryptHelper.SSecureUINT(value); } }
        private ushort _tabArray;
        public ushort tabArray { get { return EncryptHelper.GSecureUSHORT(_tabArray); } set { _tabArray = EncryptHelper.SSecureUSHORT(value); } }
        /// <summary>
        /// Unlike the plain storeGroup in GroupInfo, this storeGroup goes through EncryptHelper, so
        /// compare the two only through their properties.
        /// </summary>
        private byte _storeGroup;
        public byte storeGroup { get { return EncryptHelper.GSecureBYTE(_storeGroup); } set { _storeGroup = EncryptHelper.SSecureBYTE(value); } }
        private byte _sellType;
        public byte sellType { get { return EncryptHelper.GSecureBYTE(_sellType); } set { _sellType = EncryptHelper.SSecureBYTE(value); } }
        /// <summary>
        /// Built by passing the raw ToString text of the classType_j node to the JsonCustomData
        /// constructor; how that text is read is left to JsonCustomData.
        /// </summary>
        public JsonCustomData classType;
        private short _groupTab;
        public short groupTab { get { return EncryptHelper.GSecureSHORT(_groupTab); } set { _groupTab = EncryptHelper.SSecureSHORT(value); } }
        private uint _itemLink;
        public uint itemLink { get { return EncryptHelper.GSecureUINT(_itemLink); } set { _itemLink = EncryptHelper.SSecureUINT(value); } }
        private uint _rewardValue;
        public uint rewardValue { get { return EncryptHelper.GSecureUINT(_rewardValue); } set { _rewardValue = EncryptHelper.SSecureUINT(value); } }
        /// <summary>The number of items the entry gives (its rewardValue), as the purchase toasts call it.</summary>
        public uint count { get { return rewardValue; } }
        private uint _bonusValue;
        public uint bonusValue { get { return EncryptHelper.GSecureUINT(_bonusValue); } set { _bonusValue = EncryptHelper.SSecureUINT(value); } }
        private uint _mailage;
        public uint mailage { get { return EncryptHelper.GSecureUINT(_mailage); } set { _mailage = EncryptHelper.SSecureUINT(value); } }
        private byte _costType;
        public byte costType { get { return EncryptHelper.GSecureBYTE(_costType); } set { _costType = EncryptHelper.SSecureBYTE(value); } }
        private uint _costValue;
        public uint costValue { get { return EncryptHelper.GSecureUINT(_costValue); } set { _costValue = EncryptHelper.SSecureUINT(value); } }
        private uint _costLink;
        public uint costLink { get { return EncryptHelper.GSecureUINT(_costLink); } set { _costLink = EncryptHelper.SSecureUINT(value); } }
        private uint _inappProductName;
        public uint inappProductName { get { return EncryptHelper.GSecureUINT(_inappProductName); } set { _inappProductName = EncryptHelper.SSecureUINT(value); } }
        /// <summary>
        /// The strings and the bool below are plain fields with no EncryptHelper step. The loader
        /// fills the strings from the JSON node's str member rather than from ToString.
        /// </summary>
        public string productId;
        public string googleProductId;
        public bool visibleType;
        /// <summary>
        /// sDate and eDate stay as the text read from sDate_c and eDate_c; nothing in this class
        /// turns them into dates.
        /// </summary>
        public string sDate;
        public string eDate;
        private byte _preLimit;
        public byte preLimit { get { return EncryptHelper.GSecureBYTE(_preLimit); } set { _preLimit = EncryptHelper.SSecureBYTE(value); } }
        /// <summary>
        /// buyTime is a short, so the JSON value must fit -32768 to 32767, or short.Parse throws
        /// OverflowException during loading.
        /// </summary>
        private short _buyTime;
        public short buyTime { get { return EncryptHelper.GSecureSHORT(_buyTime); } set { _buyTime = EncryptHelper.SSecureSHORT(value); } }
        public string ribbonIcon;
        public string callProductFx;
        public string icon;
        private byte _gneedLevel;
        public byte gneedLevel { get { return EncryptHelper.GSecureBYTE(_gneedLevel); } set { _gneedLevel = EncryptHelper.SSecureBYTE(value); } }
        private byte _ggiftType;
        public byte ggiftType { get { return EncryptHelper.GSecureBYTE(_ggiftType); } set { _ggiftType = EncryptHelper.SSecureBYTE(value); } }
        private uint _ggiftValue;
        public uint ggiftValue { get { return EncryptHelper.GSecureUINT(_ggiftValue); } set { _ggiftValue = EncryptHelper.SSecureUINT(value); } }
        private byte _productDesc;
        public byte productDesc { get { return EncryptHelper.GSecureBYTE(_productDesc); } set { _productDesc = EncryptHelper.SSecureBYTE(value); } }
    }

    /// <summary>
    /// Row of Store_PackageData. Its storeId is plain but is not used as a key here: rows sit in a
    /// list, so one storeId can appear on several rows, each with its own item link, type, group,
    /// reward and bonus.
    /// </summary>
    [Serializable]
    public class PackageDataInfo {
        public uint storeId;
        private byte _packeageIdx;
        public byte packeageIdx { get { return EncryptHelper.GSecureBYTE(_packeageIdx); } set { _packeageIdx = EncryptHelper.SSecureBYTE(value); } }
        private byte _buffCheck;
        public byte buffCheck { get { return EncryptHelper.GSecureBYTE(_buffCheck); } set { _buffCheck = EncryptHelper.SSecureBYTE(value); } }
        private uint _itemLink;
        public uint itemLink { get { return EncryptHelper.GSecureUINT(_itemLink); } set { _itemLink = EncryptHelper.SSecureUINT(value); } }
        private byte _itemType;
        public byte itemType { get { return EncryptHelper.GSecureBYTE(_itemType); } set { _itemType = EncryptHelper.SSecureBYTE(value); } }
        private byte _itemGroup;
        public byte itemGroup { get { return EncryptHelper.GSecureBYTE(_itemGroup); } set { _itemGroup = EncryptHelper.SSecureBYTE(value); } }
        private uint _rewardValue;
        public uint rewardValue { get { return EncryptHelper.GSecureUINT(_rewardValue); } set { _rewardValue = EncryptHelper.SSecureUINT(value); } }
        private uint _bonusValue;
        public uint bonusValue { get { return EncryptHelper.GSecureUINT(_bonusValue); } set { _bonusValue = EncryptHelper.SSecureUINT(value); } }
    }

    /// <summary>
    /// Row of Store_Buff, keyed in BuffInfoDic by the plain storeBuffId. petIcon is the only other
    /// plain field; every other value goes through EncryptHelper.
    /// </summary>
    [Serializable]
    public class BuffInfo {
        public uint storeBuffId;
        private uint _storeBuffName;
        public uint storeBuffName { get { return EncryptHelper.GSecureUINT(_storeBuffName); } set { _storeBuffName = EncryptHelper.SSecureUINT(value); } }
        private uint _storeBuffStory;
        public uint storeBuffStory { get { return EncryptHelper.GSecureUINT(_storeBuffStory); } set { _storeBuffStory = EncryptHelper.SSecureUINT(value); } }
        private byte _infoArray;
        public byte infoArray { get { return EncryptHelper.GSecureBYTE(_infoArray); } set { _infoArray = EncryptHelper.SSecureBYTE(value); } }
        private byte _visible;
        public byte visible { get { return EncryptHelper.GSecureBYTE(_visible); } set { _visible = EncryptHelper.SSecureBYTE(value); } }
        private uint _storeBuffType;
        public uint storeBuffType { get { return EncryptHelper.GSecureUINT(_storeBuffType); } set { _storeBuffType = EncryptHelper.SSecureUINT(value); } }
        private uint _storeBuffGroup;
        public uint storeBuffGroup { get { return EncryptHelper.GSecureUINT(_storeBuffGroup); } set { _storeBuffGroup = EncryptHelper.SSecureUINT(value); } }
        private uint _optionValue;
        public uint optionValue { get { return EncryptHelper.GSecureUINT(_optionValue); } set { _optionValue = EncryptHelper.SSecureUINT(value); } }
        private byte _buffMaxLevel;
        public byte buffMaxLevel { get { return EncryptHelper.GSecureBYTE(_buffMaxLevel); } set { _buffMaxLevel = EncryptHelper.SSecureBYTE(value); } }
        public string petIcon;
        /// <summary>
        /// expireDate is a short number read from expireDate_s, not a date string like
        /// DataInfo.sDate; this class gives it no unit.
        /// </summary>
        private short _expireDate;
        public short expireDate { get { return EncryptHelper.GSecureSHORT(_expireDate); } set { _expireDate = EncryptHelper.SSecureSHORT(value); } }
        private byte _accumulateCheck;
        public byte accumulateCheck { get { return EncryptHelper.GSecureBYTE(_accumulateCheck); } set { _accumulateCheck = EncryptHelper.SSecureBYTE(value); } }
        private uint _resourceId;
        public uint resourceId { get { return EncryptHelper.GSecureUINT(_resourceId); } set { _resourceId = EncryptHelper.SSecureUINT(value); } }
    }

    /// <summary>
    /// Row of Store_GrowthManager, keyed in GrowthManagerInfoDic by the plain packageIdx. A second
    /// row with the same packageIdx makes Dictionary.Add throw ArgumentException during a JSON
    /// load.
    /// </summary>
    [Serializable]
    public class GrowthManagerInfo {
        public uint packageIdx;
        private uint _purchaseFlag;
        public uint purchaseFlag { get { return EncryptHelper.GSecureUINT(_purchaseFlag); } set { _purchaseFlag = EncryptHelper.SSecureUINT(value); } }
        private byte _achieveType;
        public byte achieveType { get { return EncryptHelper.GSecureBYTE(_achieveType); } set { _achieveType = EncryptHelper.SSecureBYTE(value); } }
        public string productImg;
        public string productIcon;
    }

    /// <summary>
    /// Row of Store_GrowthData. It carries a packageIdx like GrowthManagerInfo, but its rows live
    /// in a list, so several steps can share one packageIdx. Rows stay in file order; nothing here
    /// sorts them by step.
    /// </summary>
    [Serializable]
    public class GrowthDataInfo {
        public uint packageIdx;
        private byte _step;
        public byte step { get { return EncryptHelper.GSecureBYTE(_step); } set { _step = EncryptHelper.SSecureBYTE(value); } }
        private uint _achieveValue;
        public uint achieveValue { get { return EncryptHelper.GSecureUINT(_achieveValue); } set { _achieveValue = EncryptHelper.SSecureUINT(value); } }
        private byte _itemType;
        public byte itemType { get { return EncryptHelper.GSecureBYTE(_itemType); } set { _itemType = EncryptHelper.SSecureBYTE(value); } }
        private byte _itemGroup;
        public byte itemGroup { get { return EncryptHelper.GSecureBYTE(_itemGroup); } set { _itemGroup = EncryptHelper.SSecureBYTE(value); } }
        private uint _itemLink;
        public uint itemLink { get { return EncryptHelper.GSecureUINT(_itemLink); } set { _itemLink = EncryptHelper.SSecureUINT(value); } }
        private uint _rewardValue;
        public uint rewardValue { get { return EncryptHelper.GSecureUINT(_rewardValue); } set { _rewardValue = EncryptHelper.SSecureUINT(value); } }
        private uint _rewardIndex;
        public uint rewardIndex { get { return EncryptHelper.GSecureUINT(_rewardIndex); } set { _rewardIndex = EncryptHelper.SSecureUINT(value); } }
    }

    /// <summary>
    /// Row of Store_MonthlyManager, keyed in MonthlyManagerInfoDic by packageIdx. It has the same
    /// fields as GrowthManagerInfo except productIcon.
    /// </summary>
    [Serializable]
    public class MonthlyManagerInfo {
        public uint packageIdx;
        private uint _purchaseFlag;
        public uint purchaseFlag { get { return EncryptHelper.GSecureUINT(_purchaseFlag); } set { _purchaseFlag = EncryptHelper.SSecureUINT(value); } }
        private byte _achieveType;
        public byte achieveType { get { return EncryptHelper.GSecureBYTE(_achieveType); } set { _achieveType = EncryptHelper.SSecureBYTE(value); } }
        public string productImg;
    }

    /// <summary>
    /// Row of Store_MonthlyGoods, kept in a list in file order. GoodsIdx is its only plain field,
    /// read from the key GoodsIdx_ui with the same capital letter.
    /// </summary>
    [Serializable]
    public class MonthlyGoodsInfo {
        public uint GoodsIdx;
        private byte _step;
        public byte step { get { return EncryptHelper.GSecureBYTE(_step); } set { _step = EncryptHelper.SSecureBYTE(value); } }
        private byte _itemType;
        public byte itemType { get { return EncryptHelper.GSecureBYTE(_itemType); } set { _itemType = EncryptHelper.SSecureBYTE(value); } }
        private byte _itemGroup;
        public byte itemGroup { get { return EncryptHelper.GSecureBYTE(_itemGroup); } set { _itemGroup = EncryptHelper.SSecureBYTE(value); } }
        private uint _itemLink;
        public uint itemLink { get { return EncryptHelper.GSecureUINT(_itemLink); } set { _itemLink = EncryptHelper.SSecureUINT(value); } }
        private uint _rewardValue;
        public uint rewardValue { get { return EncryptHelper.GSecureUINT(_rewardValue); } set { _rewardValue = EncryptHelper.SSecureUINT(value); } }
    }

    /// <summary>
    /// All eight collections start empty. They are public, non-readonly fields because the binary
    /// path of LoadLowData replaces each one with a new instance, so any reference taken before
    /// that call keeps pointing at the old collection.
    /// </summary>
    public List<GroupInfo> GroupInfoList = new List<GroupInfo>();
    /// <summary>
    /// Keyed by DataInfo.storeId. The indexer throws KeyNotFoundException for a missing id, so use
    /// TryGetValue for ids that may be absent.
    /// </summary>
    public Dictionary<uint, DataInfo> DataInfoDic = new Dictionary<uint, DataInfo>();
    /// <summary>
    /// Kept as a list, so package rows that repeat a storeId are all retained.
    /// </summary>
    public List<PackageDataInfo> PackageDataInfoList = new List<PackageDataInfo>();
    public Dictionary<uint, BuffInfo> BuffInfoDic = new Dictionary<uint, BuffInfo>();
    public Dictionary<uint, GrowthManagerInfo> GrowthManagerInfoDic = new Dictionary<uint, GrowthManagerInfo>();
    public List<GrowthDataInfo> GrowthDataInfoList = new List<GrowthDataInfo>();
    public Dictionary<uint, MonthlyManagerInfo> MonthlyManagerInfoDic = new Dictionary<uint, MonthlyManagerInfo>();
    public List<MonthlyGoodsInfo> MonthlyGoodsInfoList = new List<MonthlyGoodsInfo>();
    /// <summary>
    /// Fills the tables in a fixed order: Group, Data, PackageData, Buff, GrowthManager,
    /// GrowthData, MonthlyManager, MonthlyGoods. GameDefine.LowDataBinaryLoad is checked again
    /// before each table. Nothing is caught, so a value that fails to parse or falls outside its
    /// type's range stops the method. Tables before it stay filled and tables after it stay as they
    /// were.
    /// </summary>
    public void LoadLowData() {
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_GroupJsonObject = JsonLoader.instance.LoadJsonFile("Store_Group.json");
            // Walks the file's top-level list by index, with each element one row read by key. An
            // empty list leaves GroupInfoList unchanged.
            for (int i = 0; i < Store_GroupJsonObject.list.Count; ++i) {
                GroupInfo Data = new GroupInfo();
                // Each JSON key ends in a suffix naming its type, and the parse call matches it:
                // _b byte, _s short, _us ushort, _ui uint, _is bool, _c string, _j JsonCustomData.
                // For example, a node printing 12 under storeGroup_b becomes byte 12, while 256
                // would make byte.Parse throw OverflowException.
                Data.storeGroup = byte.Parse(Store_GroupJsonObject[i]["storeGroup_b"].ToString());
                Data.groupName = uint.Parse(Store_GroupJsonObject[i]["groupName_ui"].ToString());
                Data.groupTab = short.Parse(Store_GroupJsonObject[i]["groupTab_s"].ToString());
                Data.tabName = uint.Parse(Store_GroupJsonObject[i]["tabName_ui"].ToString());
                // Appended, not replaced: the list is not cleared first, so a second JSON load
                // adds every row again.
                GroupInfoList.Add(Data);
            }
        } else {
            // Binary path: the whole list comes from JsonLoader in one call and replaces the
            // field, so no row from an earlier load remains.
            GroupInfoList = JsonLoader.instance.BinaryLoadTableData<List<GroupInfo>>("Store_Group_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_DataJsonObject = JsonLoader.instance.LoadJsonFile("Store_Data.json");
            for (int i = 0; i < Store_DataJsonObject.list.Count; ++i) {
                // One DataInfo per row. Each wrapped value is assigned through its property
                // setter, so it passes through EncryptHelper as it is stored.
                DataInfo Data = new DataInfo();
                Data.storeId = uint.Parse(Store_DataJsonObject[i]["storeId_ui"].ToString());
                Data.productName = uint.Parse(Store_DataJsonObject[i]["productName_ui"].ToString());
                Data.tabArray = ushort.Parse(Store_DataJsonObject[i]["tabArray_us"].ToString());
                Data.storeGroup = byte.Parse(Store_DataJsonObject[i]["storeGroup_b"].ToString());
                Data.sellType = byte.Parse(Store_DataJsonObject[i]["sellType_b"].ToString());
                Data.classType = new JsonCustomData(Store_DataJsonObject[i]["classType_j"].ToString());
                Data.groupTab = short.Parse(Store_DataJsonObject[i]["groupTab_s"].ToString());
                Data.itemLink = uint.Parse(Store_DataJsonObject[i]["itemLink_ui"].ToString());
                Data.rewardValue = uint.Parse(Store_DataJsonObject[i]["rewardValue_ui"].ToString());
                Data.bonusValue = uint.Parse(Store_DataJsonObject[i]["bonusValue_ui"].ToString());
                Data.mailage = uint.Parse(Store_DataJsonObject[i]["mailage_ui"].ToString());
                Data.costType = byte.Parse(Store_DataJsonObject[i]["costType_b"].ToString());
                Data.costValue = uint.Parse(Store_DataJsonObject[i]["costValue_ui"].ToString());
                Data.costLink = uint.Parse(Store_DataJsonObject[i]["costLink_ui"].ToString());
                Data.inappProductName = uint.Parse(Store_DataJsonObject[i]["inappProductName_ui"].ToString());
                // productId and googleProductId take the node's str value as text, with no number
                // parsing.
                Data.productId = Store_DataJsonObject[i]["productId_c"].str;
                Data.googleProductId = Store_DataJsonObject[i]["googleProductId_c"].str;
                // bool.Parse accepts only true or false text, in any letter case and with
                // surrounding spaces; text such as 1 throws FormatException.
                Data.visibleType = bool.Parse(Store_DataJsonObject[i]["visibleType_is"].ToString());
                Data.sDate = Store_DataJsonObject[i]["sDate_c"].str;
                Data.eDate = Store_DataJsonObject[i]["eDate_c"].str;
                Data.preLimit = byte.Parse(Store_DataJsonObject[i]["preLimit_b"].ToString());
                Data.buyTime = short.Parse(Store_DataJsonObject[i]["buyTime_s"].ToString());
                Data.ribbonIcon = Store_DataJsonObject[i]["ribbonIcon_c"].str;
                Data.callProductFx = Store_DataJsonObject[i]["callProductFx_c"].str;
                Data.icon = Store_DataJsonObject[i]["icon_c"].str;
                Data.gneedLevel = byte.Parse(Store_DataJsonObject[i]["gneedLevel_b"].ToString());
                Data.ggiftType = byte.Parse(Store_DataJsonObject[i]["ggiftType_b"].ToString());
                Data.ggiftValue = uint.Parse(Store_DataJsonObject[i]["ggiftValue_ui"].ToString());
                Data.productDesc = byte.Parse(Store_DataJsonObject[i]["productDesc_b"].ToString());
                // Added with Add rather than the indexer, so a repeated storeId in the file throws
                // ArgumentException. A second JSON load into the same instance throws the same
                // way, because the dictionary is not cleared.
                DataInfoDic.Add(Data.storeId, Data);
            }
        } else {
            // Binary path for DataInfoDic: the dictionary returned by JsonLoader replaces the
            // field together with all of its keys.
            DataInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, DataInfo>>("Store_Data_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_PackageDataJsonObject = JsonLoader.instance.LoadJsonFile("Store_PackageData.json");
            for (int i = 0; i < Store_PackageDataJsonObject.list.Count; ++i) {
                PackageDataInfo Data = new PackageDataInfo();
                Data.storeId = uint.Parse(Store_PackageDataJsonObject[i]["storeId_ui"].ToString());
                Data.packeageIdx = byte.Parse(Store_PackageDataJsonObject[i]["packeageIdx_b"].ToString());
                Data.buffCheck = byte.Parse(Store_PackageDataJsonObject[i]["buffCheck_b"].ToString());
                Data.itemLink = uint.Parse(Store_PackageDataJsonObject[i]["itemLink_ui"].ToString());
                Data.itemType = byte.Parse(Store_PackageDataJsonObject[i]["itemType_b"].ToString());
                Data.itemGroup = byte.Parse(Store_PackageDataJsonObject[i]["itemGroup_b"].ToString());
                Data.rewardValue = uint.Parse(Store_PackageDataJsonObject[i]["rewardValue_ui"].ToString());
                Data.bonusValue = uint.Parse(Store_PackageDataJsonObject[i]["bonusValue_ui"].ToString());
                // Every row is kept even when storeId repeats, so callers must scan the list to
                // find all package rows for one store entry.
                PackageDataInfoList.Add(Data);
            }
        } else {
            PackageDataInfoList = JsonLoader.instance.BinaryLoadTableData<List<PackageDataInfo>>("Store_PackageData_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_BuffJsonObject = JsonLoader.instance.LoadJsonFile("Store_Buff.json");
            for (int i = 0; i < Store_BuffJsonObject.list.Count; ++i) {
                BuffInfo Data = new BuffInfo();
                Data.storeBuffId = uint.Parse(Store_BuffJsonObject[i]["storeBuffId_ui"].ToString());
                Data.storeBuffName = uint.Parse(Store_BuffJsonObject[i]["storeBuffName_ui"].ToString());
                Data.storeBuffStory = uint.Parse(Store_BuffJsonObject[i]["storeBuffStory_ui"].ToString());
                Data.infoArray = byte.Parse(Store_BuffJsonObject[i]["infoArray_b"].ToString());
                Data.visible = byte.Parse(Store_BuffJsonObject[i]["visible_b"].ToString());
                Data.storeBuffType = uint.Parse(Store_BuffJsonObject[i]["storeBuffType_ui"].ToString());
                Data.storeBuffGroup = uint.Parse(Store_BuffJsonObject[i]["storeBuffGroup_ui"].ToString());
                Data.optionValue = uint.Parse(Store_BuffJsonObject[i]["optionValue_ui"].ToString());
                Data.buffMaxLevel = byte.Parse(Store_BuffJsonObject[i]["buffMaxLevel_b"].ToString());
                Data.petIcon = Store_BuffJsonObject[i]["petIcon_c"].str;
                Data.expireDate = short.Parse(Store_BuffJsonObject[i]["expireDate_s"].ToString());
                Data.accumulateCheck = byte.Parse(Store_BuffJsonObject[i]["accumulateCheck_b"].ToString());
                Data.resourceId = uint.Parse(Store_BuffJsonObject[i]["resourceId_ui"].ToString());
                // Keyed by storeBuffId with Add, so the same duplicate rule as DataInfoDic
                // applies.
                BuffInfoDic.Add(Data.storeBuffId, Data);
            }
        } else {
            BuffInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, BuffInfo>>("Store_Buff_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_GrowthManagerJsonObject = JsonLoader.instance.LoadJsonFile("Store_GrowthManager.json");
            for (int i = 0; i < Store_GrowthManagerJsonObject.list.Count; ++i) {
                GrowthManagerInfo Data = new GrowthManagerInfo();
                Data.packageIdx = uint.Parse(Store_GrowthManagerJsonObject[i]["packageIdx_ui"].ToString());
                Data.purchaseFlag = uint.Parse(Store_GrowthManagerJsonObject[i]["purchaseFlag_ui"].ToString());
                Data.achieveType = byte.Parse(Store_GrowthManagerJsonObject[i]["achieveType_b"].ToString());
                Data.productImg = Store_GrowthManagerJsonObject[i]["productImg_c"].str;
                Data.productIcon = Store_GrowthManagerJsonObject[i]["productIcon_c"].str;
                // Keyed by packageIdx with Add, so each package has at most one growth manager
                // row.
                GrowthManagerInfoDic.Add(Data.packageIdx, Data);
            }
        } else {
            GrowthManagerInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, GrowthManagerInfo>>("Store_GrowthManager_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_GrowthDataJsonObject = JsonLoader.instance.LoadJsonFile("Store_GrowthData.json");
            for (int i = 0; i < Store_GrowthDataJsonObject.list.Count; ++i) {
                GrowthDataInfo Data = new GrowthDataInfo();
                Data.packageIdx = uint.Parse(Store_GrowthDataJsonObject[i]["packageIdx_ui"].ToString());
                Data.step = byte.Parse(Store_GrowthDataJsonObject[i]["step_b"].ToString());
                Data.achieveValue = uint.Parse(Store_GrowthDataJsonObject[i]["achieveValue_ui"].ToString());
                Data.itemType = byte.Parse(Store_GrowthDataJsonObject[i]["itemType_b"].ToString());
                Data.itemGroup = byte.Parse(Store_GrowthDataJsonObject[i]["itemGroup_b"].ToString());
                Data.itemLink = uint.Parse(Store_GrowthDataJsonObject[i]["itemLink_ui"].ToString());
                Data.rewardValue = uint.Parse(Store_GrowthDataJsonObject[i]["rewardValue_ui"].ToString());
                Data.rewardIndex = uint.Parse(Store_GrowthDataJsonObject[i]["rewardIndex_ui"].ToString());
                // GrowthDataInfoList keeps file order; nothing here groups its rows by packageIdx.
                GrowthDataInfoList.Add(Data);
            }
        } else {
            GrowthDataInfoList = JsonLoader.instance.BinaryLoadTableData<List<GrowthDataInfo>>("Store_GrowthData_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_MonthlyManagerJsonObject = JsonLoader.instance.LoadJsonFile("Store_MonthlyManager.json");
            for (int i = 0; i < Store_MonthlyManagerJsonObject.list.Count; ++i) {
                MonthlyManagerInfo Data = new MonthlyManagerInfo();
                Data.packageIdx = uint.Parse(Store_MonthlyManagerJsonObject[i]["packageIdx_ui"].ToString());
                Data.purchaseFlag = uint.Parse(Store_MonthlyManagerJsonObject[i]["purchaseFlag_ui"].ToString());
                Data.achieveType = byte.Parse(Store_MonthlyManagerJsonObject[i]["achieveType_b"].ToString());
                Data.productImg = Store_MonthlyManagerJsonObject[i]["productImg_c"].str;
                // Same Add rule: a repeated packageIdx throws. The monthly and growth dictionaries
                // are separate, so one packageIdx may appear in both.
                MonthlyManagerInfoDic.Add(Data.packageIdx, Data);
            }
        } else {
            MonthlyManagerInfoDic = JsonLoader.instance.BinaryLoadTableData<Dictionary<uint, MonthlyManagerInfo>>("Store_MonthlyManager_Binary.json");
        }
        if (!GameDefine.LowDataBinaryLoad) {
            JSONObject Store_MonthlyGoodsJsonObject = JsonLoader.instance.LoadJsonFile("Store_MonthlyGoods.json");
            for (int i = 0; i < Store_MonthlyGoodsJsonObject.list.Count; ++i) {
                MonthlyGoodsInfo Data = new MonthlyGoodsInfo();
                Data.GoodsIdx = uint.Parse(Store_MonthlyGoodsJsonObject[i]["GoodsIdx_ui"].ToString());
                Data.step = byte.Parse(Store_MonthlyGoodsJsonObject[i]["step_b"].ToString());
                Data.itemType = byte.Parse(Store_MonthlyGoodsJsonObject[i]["itemType_b"].ToString());
                Data.itemGroup = byte.Parse(Store_MonthlyGoodsJsonObject[i]["itemGroup_b"].ToString());
                Data.itemLink = uint.Parse(Store_MonthlyGoodsJsonObject[i]["itemLink_ui"].ToString());
                Data.rewardValue = uint.Parse(Store_MonthlyGoodsJsonObject[i]["rewardValue_ui"].ToString());
                MonthlyGoodsInfoList.Add(Data);
            }
        } else {
            // Last binary replacement; on this path every table now comes from its _Binary.json
            // file.
            MonthlyGoodsInfoList = JsonLoader.instance.BinaryLoadTableData<List<MonthlyGoodsInfo>>("Store_MonthlyGoods_Binary.json");
        }
    }
    /// <summary>
    /// Saves each of the eight in-memory collections through JsonLoader.BinarySaveTableData under
    /// the file names LoadLowData reads on its binary path, in the same order. It then calls CB
    /// once with those eight names. It reads the fields as they stand, so it must follow a load;
    /// run earlier, it writes the empty collections the fields start with.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB) {
        // Path is reused for each table, so the name added to the list and the name passed to the
        // save call are always the same.
        string Path;
        List<string> lowDataPathList = new List<string>();
        Path = "Store_Group_Binary.json";
        lowDataPathList.Add(Path);
        // The name is added before the save, so if a save throws, the list already holds that
        // name, but the exception leaves the method and CB is never called.
        JsonLoader.instance.BinarySaveTableData(Path, GroupInfoList);
        Path = "Store_Data_Binary.json";
        lowDataPathList.Add(Path);
        JsonLoader.instance.BinarySaveTableData(Path, DataInfoDic);
        Path = "Store_PackageData_Binary.json";
        lowDataPathList.Add(Path);
        JsonLoader.instance.BinarySaveTableData(Path, PackageDataInfoList);
        Path = "Store_Buff_Binary.json";
        lowDataPathList.Add(Path);
        JsonLoader.instance.BinarySaveTableData(Path, BuffInfoDic);
        Path = "Store_GrowthManager_Binary.json";
        lowDataPathList.Add(Path);
        JsonLoader.instance.BinarySaveTableData(Path, GrowthManagerInfoDic);
        Path = "Store_GrowthData_Binary.json";
        lowDataPathList.Add(Path);
        JsonLoader.instance.BinarySaveTableData(Path, GrowthDataInfoList);
        Path = "Store_MonthlyManager_Binary.json";
        lowDataPathList.Add(Path);
        JsonLoader.instance.BinarySaveTableData(Path, MonthlyManagerInfoDic);
        Path = "Store_MonthlyGoods_Binary.json";
        lowDataPathList.Add(Path);
        JsonLoader.instance.BinarySaveTableData(Path, MonthlyGoodsInfoList);
        // Reached only after all eight save calls have returned. A null CB throws
        // NullReferenceException here, after the saves.
        CB(lowDataPathList);
    }
}
