/*
 * Loads six rune tables, each either parsed from its JSON file or taken whole from its saved
 * binary copy, depending on GameDefine.LowDataBinaryLoad. LowDataConverter writes the six
 * in-memory collections back out as binary files in the same order. Compose, Change, Callback and
 * CashSocket rows are kept in dictionaries keyed by a single byte, so each of those files can hold
 * at most one row per tier or socket number. TransRate and AddOption rows go into lists, which
 * allow any number of rows sharing a tier. The nested classes are the row shapes, and most of
 * their values pass through EncryptHelper on write and read.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

public class RuneLowData
{
    /// <summary>
    /// Keyed by tier alone, so two compose rows with the same tier make LoadLowData throw
    /// ArgumentException on the JSON path.
    /// </summary>
    public Dictionary<byte, ComposeInfo> ComposeInfoDic = new Dictionary<byte, ComposeInfo>();
    public Dictionary<byte, ChangeInfo> ChangeInfoDic = new Dictionary<byte, ChangeInfo>();
    /// <summary>
    /// A list rather than a dictionary, because several item rows may share one tier. Finding them
    /// means scanning the list in file order.
    /// </summary>
    public List<TransRateInfo> TransRateInfoList = new List<TransRateInfo>();
    public Dictionary<byte, CallbackInfo> CallbackInfoDic = new Dictionary<byte, CallbackInfo>();
    /// <summary>
    /// Keyed by socketNum instead of tier.
    /// </summary>
    public Dictionary<byte, CashSocketInfo> CashSocketInfoDic = new Dictionary<byte, CashSocketInfo>();
    public List<AddOptionInfo> AddOptionInfoList = new List<AddOptionInfo>();

    public RuneLowData()
    {
    }

    /// <summary>
    /// The six tables load in a fixed order and independently, so if one parse throws, the tables
    /// after it stay as they were. On the JSON path nothing is cleared first: calling this twice on
    /// one instance throws on the dictionaries and doubles the rows in both lists.
    /// </summary>
    public void LoadLowData()
    {
        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Rune_Compose.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                ComposeInfo infoUI = new ComposeInfo();
                // byte.Parse caps tier at 255. A cell such as "300" throws OverflowException, and
                // a cell that is not a whole number throws FormatException.
                infoUI.tier = byte.Parse(jsonObject[i]["tier_b"].ToString()); /// 티어
                infoUI.itmeType = byte.Parse(jsonObject[i]["itmeType_b"].ToString()); /// 아이템 타입
                infoUI.itemGroup = byte.Parse(jsonObject[i]["itemGroup_b"].ToString()); /// 아이템 그룹
                // The parsed value goes through the priceVal setter, so the stored value is
                // SSecureUINT's result, not the raw number.
                infoUI.priceVal = uint.Parse(jsonObject[i]["priceVal_ui"].ToString()); /// 재화소모 골드
                infoUI.needNum = byte.Parse(jsonObject[i]["needNum_b"].ToString()); /// 필요 슬롯 갯수
                infoUI.successRate = uint.Parse(jsonObject[i]["successRate_ui"].ToString()); /// 기본 성공확률
                // With tier as the key, a file with tiers 1, 2 and 2 fails on its third row, after
                // the first two are already in the dictionary.
                this.ComposeInfoDic.Add(infoUI.tier, infoUI);
            }
        }
        else
        {
            // The saved dictionary replaces the field outright, so its keys are exactly those in
            // the binary file.
            this.ComposeInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, ComposeInfo>>("Rune_Compose_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Rune_Change.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                // Same row layout and key rule as the compose table, but read from its own file
                // into its own dictionary.
                ChangeInfo infoUI = new ChangeInfo();
                infoUI.tier = byte.Parse(jsonObject[i]["tier_b"].ToString()); /// 티어
                infoUI.itmeType = byte.Parse(jsonObject[i]["itmeType_b"].ToString()); /// 아이템 타입
                infoUI.itemGroup = byte.Parse(jsonObject[i]["itemGroup_b"].ToString()); /// 아이템 그룹
                infoUI.priceVal = uint.Parse(jsonObject[i]["priceVal_ui"].ToString()); /// 재화소모 골드
                infoUI.needNum = byte.Parse(jsonObject[i]["needNum_b"].ToString()); /// 필요 슬롯 갯수
                infoUI.successRate = uint.Parse(jsonObject[i]["successRate_ui"].ToString()); /// 기본 성공확률
                this.ChangeInfoDic.Add(infoUI.tier, infoUI);
            }
        }
        else
        {
            this.ChangeInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, ChangeInfo>>("Rune_Change_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Rune_TransRate.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                TransRateInfo infoUI = new TransRateInfo();
                infoUI.tier = byte.Parse(jsonObject[i]["tier_b"].ToString()); /// 티어
                infoUI.itemId = uint.Parse(jsonObject[i]["itemId_ui"].ToString()); /// 아이템id
                infoUI.takeRate = uint.Parse(jsonObject[i]["takeRate_ui"].ToString()); /// 아이템 소유확률
                // Rows are appended in file order with no key check, so repeated tiers or item ids
                // are all kept.
                this.TransRateInfoList.Add(infoUI);
            }
        }
        else
        {
            this.TransRateInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<TransRateInfo>>("Rune_TransRate_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Rune_Callback.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                // Callback rows carry no needNum or successRate. They are keyed by tier with the
                // same one-row-per-tier rule.
                CallbackInfo infoUI = new CallbackInfo();
                infoUI.tier = byte.Parse(jsonObject[i]["tier_b"].ToString()); /// 티어
                infoUI.itmeType = byte.Parse(jsonObject[i]["itmeType_b"].ToString()); /// 아이템 타입
                infoUI.itemGroup = byte.Parse(jsonObject[i]["itemGroup_b"].ToString()); /// 아이템 그룹
                infoUI.priceVal = uint.Parse(jsonObject[i]["priceVal_ui"].ToString()); /// 재화소모 골드
                this.CallbackInfoDic.Add(infoUI.tier, infoUI);
            }
        }
        else
        {
            this.CallbackInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, CallbackInfo>>("Rune_Callback_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Rune_CashSocket.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                CashSocketInfo infoUI = new CashSocketInfo();
                // socketNum is the key here and is parsed as a byte, so socket numbers must lie
                // between 0 and 255 and be unique within the file.
                infoUI.socketNum = byte.Parse(jsonObject[i]["socketNum_b"].ToString()); /// 업그레이드 차수
                infoUI.itmeType = byte.Parse(jsonObject[i]["itmeType_b"].ToString()); /// 아이템 타입
                infoUI.itemGroup = byte.Parse(jsonObject[i]["itemGroup_b"].ToString()); /// 아이템 그룹
                infoUI.priceVal = uint.Parse(jsonObject[i]["priceVal_ui"].ToString()); /// 재화소모 골드
                // float.Parse uses the invariant culture, so "1.5" reads the same on any machine.
                infoUI.statBonus = float.Parse(jsonObject[i]["statBonus_f"].ToString(), CultureInfo.InvariantCulture); /// 추가 스탯 보너스
                this.CashSocketInfoDic.Add(infoUI.socketNum, infoUI);
            }
        }
        else
        {
            this.CashSocketInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, CashSocketInfo>>("Rune_CashSocket_Binary.json");
        }

        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("Rune_AddOption.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                AddOptionInfo infoUI = new AddOptionInfo();
                infoUI.tier = byte.Parse(jsonObject[i]["tier_b"].ToString()); /// 티어
                infoUI.optionIndex = uint.Parse(jsonObject[i]["optionIndex_ui"].ToString()); /// 옵션 인덱스
                infoUI.desc = uint.Parse(jsonObject[i]["desc_ui"].ToString()); /// id_desc 참조
                // applyTarget and flagType are stored as read. This loader does not check that
                // they fall within any particular set of values.
                infoUI.applyTarget = byte.Parse(jsonObject[i]["applyTarget_b"].ToString()); /// 1아군2적
                infoUI.flagType = byte.Parse(jsonObject[i]["flagType_b"].ToString()); /// 1고정치 2배율
                infoUI.rate = uint.Parse(jsonObject[i]["rate_ui"].ToString()); /// 성공확률
                infoUI.callBuffIdx = uint.Parse(jsonObject[i]["callBuffIdx_ui"].ToString()); /// 적용 버프
                // Appended in file order, so many rows may share a tier, each with its own
                // optionIndex.
                this.AddOptionInfoList.Add(infoUI);
            }
        }
        else
        {
            this.AddOptionInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<AddOptionInfo>>("Rune_AddOption_Binary.json");
        }
    }

    /// <summary>
    /// Writes the six collections in the order compose, change, trans-rate, callback, cash-socket,
    /// add-option. Once all saves return, it hands CB the six file names in that order. It saves
    /// whatever is in memory, so running it before LoadLowData writes empty collections.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string convertFileName;
        List<string> fileListName = new List<string>();

        convertFileName = "Rune_Compose_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, ComposeInfo>>(convertFileName, ComposeInfoDic);

        convertFileName = "Rune_Change_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, ChangeInfo>>(convertFileName, ChangeInfoDic);

        convertFileName = "Rune_TransRate_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<TransRateInfo>>(convertFileName, TransRateInfoList);

        convertFileName = "Rune_Callback_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, CallbackInfo>>(convertFileName, CallbackInfoDic);

        convertFileName = "Rune_CashSocket_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, CashSocketInfo>>(convertFileName, CashSocketInfoDic);

        convertFileName = "Rune_AddOption_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<AddOptionInfo>>(convertFileName, AddOptionInfoList);

        CB(fileListName);
    }

    /// <summary>
    /// Row shape for Rune_Compose. tier is a plain field, while the other five values sit in
    /// private backing fields reached only through EncryptHelper-wrapped properties.
    /// </summary>
    [Serializable]
    public class ComposeInfo
    {
        public byte tier; /// 티어
        /// <summary>
        /// Holds the result of SSecureBYTE, not the assigned number, and the getter passes it
        /// through GSecureBYTE. If the table serializer works on fields, as .NET [Serializable]
        /// runtime serialization does, this stored form is what goes into the binary file.
        /// </summary>
        byte _itmeType; /// 아이템 타입
        public byte itmeType
        {
            get { return EncryptHelper.GSecureBYTE(_itmeType); }
            set { _itmeType = EncryptHelper.SSecureBYTE(value); }
        }
        byte _itemGroup; /// 아이템 그룹
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        uint _priceVal; /// 재화소모 골드
        public uint priceVal
        {
            get { return EncryptHelper.GSecureUINT(_priceVal); }
            set { _priceVal = EncryptHelper.SSecureUINT(value); }
        }
        byte _needNum; /// 필요 슬롯 갯수
        public byte needNum
        {
            get { return EncryptHelper.GSecureBYTE(_needNum); }
            set { _needNum = EncryptHelper.SSecureBYTE(value); }
        }
        uint _successRate; /// 기본 성공확률
        public uint successRate
        {
            get { return EncryptHelper.GSecureUINT(_successRate); }
            set { _successRate = EncryptHelper.SSecureUINT(value); }
        }
    }
    
    /// <summary>
    /// Same fields and wrapping as ComposeInfo but a distinct type, so the compose and change
    /// dictionaries cannot be swapped for one another.
    /// </summary>
    [Serializable]
    public class ChangeInfo
    {
        public byte tier; /// 티어
        byte _itmeType; /// 아이템 타입
        public byte itmeType
        {
            get { return EncryptHelper.GSecureBYTE(_itmeType); }
            set { _itmeType = EncryptHelper.SSecureBYTE(value); }
        }
        byte _itemGroup; /// 아이템 그룹
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        uint _priceVal; /// 재화소모 골드
        public uint priceVal
        {
            get { return EncryptHelper.GSecureUINT(_priceVal); }
            set { _priceVal = EncryptHelper.SSecureUINT(value); }
        }
        byte _needNum; /// 필요 슬롯 갯수
        public byte needNum
        {
            get { return EncryptHelper.GSecureBYTE(_needNum); }
            set { _needNum = EncryptHelper.SSecureBYTE(value); }
        }
        uint _successRate; /// 기본 성공확률
        public uint successRate
        {
            get { return EncryptHelper.GSecureUINT(_successRate); }
            set { _successRate = EncryptHelper.SSecureUINT(value); }
        }
    }
    
    /// <summary>
    /// Row shape for Rune_TransRate. tier is plain, while itemId and takeRate are wrapped.
    /// </summary>
    [Serializable]
    public class TransRateInfo
    {
        public byte tier; /// 티어
        uint _itemId; /// 아이템id
        public uint itemId
        {
            get { return EncryptHelper.GSecureUINT(_itemId); }
            set { _itemId = EncryptHelper.SSecureUINT(value); }
        }
        uint _takeRate; /// 아이템 소유확률
        public uint takeRate
        {
            get { return EncryptHelper.GSecureUINT(_takeRate); }
            set { _takeRate = EncryptHelper.SSecureUINT(value); }
        }
    }
    
    /// <summary>
    /// Row shape for Rune_Callback: tier plus three wrapped values, with no slot count or success
    /// rate.
    /// </summary>
    [Serializable]
    public class CallbackInfo
    {
        public byte tier; /// 티어
        byte _itmeType; /// 아이템 타입
        public byte itmeType
        {
            get { return EncryptHelper.GSecureBYTE(_itmeType); }
            set { _itmeType = EncryptHelper.SSecureBYTE(value); }
        }
        byte _itemGroup; /// 아이템 그룹
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        uint _priceVal; /// 재화소모 골드
        public uint priceVal
        {
            get { return EncryptHelper.GSecureUINT(_priceVal); }
            set { _priceVal = EncryptHelper.SSecureUINT(value); }
        }
    }
    
    /// <summary>
    /// Row shape for Rune_CashSocket. socketNum and the float statBonus are stored plain, while the
    /// byte and uint values are wrapped.
    /// </summary>
    [Serializable]
    public class CashSocketInfo
    {
        public byte socketNum; /// 업그레이드 차수
        byte _itmeType; /// 아이템 타입
        public byte itmeType
        {
            get { return EncryptHelper.GSecureBYTE(_itmeType); }
            set { _itmeType = EncryptHelper.SSecureBYTE(value); }
        }
        byte _itemGroup; /// 아이템 그룹
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        uint _priceVal; /// 재화소모 골드
        public uint priceVal
        {
            get { return EncryptHelper.GSecureUINT(_priceVal); }
            set { _priceVal = EncryptHelper.SSecureUINT(value); }
        }
        public float statBonus; /// 추가 스탯 보너스
    }
    
    /// <summary>
    /// Row shape for Rune_AddOption. Every value except tier passes through EncryptHelper.
    /// </summary>
    [Serializable]
    public class AddOptionInfo
    {
        public byte tier; /// 티어
        uint _optionIndex; /// 옵션 인덱스
        public uint optionIndex
        {
            get { return EncryptHelper.GSecureUINT(_optionIndex); }
            set { _optionIndex = EncryptHelper.SSecureUINT(value); }
        }
        uint _desc; /// id_desc 참조
        public uint desc
        {
            get { return EncryptHelper.GSecureUINT(_desc); }
            set { _desc = EncryptHelper.SSecureUINT(value); }
        }
        /// <summary>
        /// The property accepts any byte. Nothing in this class restricts it to the values listed
        /// in the comment beside it.
        /// </summary>
        byte _applyTarget; /// 1아군2적
        public byte applyTarget
        {
            get { return EncryptHelper.GSecureBYTE(_applyTarget); }
            set { _applyTarget = EncryptHelper.SSecureBYTE(value); }
        }
        byte _flagType; /// 1고정치 2배율
        public byte flagType
        {
            get { return EncryptHelper.GSecureBYTE(_flagType); }
            set { _flagType = EncryptHelper.SSecureBYTE(value); }
        }
        uint _rate; /// 성공확률
        public uint rate
        {
            get { return EncryptHelper.GSecureUINT(_rate); }
            set { _rate = EncryptHelper.SSecureUINT(value); }
        }
        uint _callBuffIdx; /// 적용 버프
        public uint callBuffIdx
        {
            get { return EncryptHelper.GSecureUINT(_callBuffIdx); }
            set { _callBuffIdx = EncryptHelper.SSecureUINT(value); }
        }
    }
}
