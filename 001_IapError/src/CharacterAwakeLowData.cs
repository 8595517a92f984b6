/*
 * Loads the character-awakening tables, a list of data rows (tier, item group, grade, option gacha
 * and gold cost) and a list of gacha option rows. GameDefine.LowDataBinaryLoad decides whether
 * each comes from JSON or from binary files. LoadLowData fills the data list first and then the
 * gacha list. On the JSON path a version check can end the method before the gacha file is read,
 * which leaves GachaInfoList empty. LowDataConverter saves both lists in the same order and passes
 * their file names to the callback.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

public class CharacterAwakeLowData
{
    /// <summary>
    /// Both tables are lists, so duplicate ids are kept and any lookup has to scan.
    /// </summary>
    public List<DataInfo> DataInfoList = new List<DataInfo>();
    public List<GachaInfo> GachaInfoList = new List<GachaInfo>();

    public CharacterAwakeLowData()
    {
    }

    /// <summary>
    /// Calling this again in JSON mode appends every row a second time, doubling the lists instead
    /// of throwing, since no dictionary Add is involved.
    /// </summary>
    public void LoadLowData()
    {
        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("CharacterAwake_Data.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                DataInfo datainfo = new DataInfo();

                datainfo.id = uint.Parse(json[i]["id_ui"].ToString());
                datainfo.tier = byte.Parse(json[i]["tier_b"].ToString());
                datainfo.itemGroup = byte.Parse(json[i]["itemGroup_b"].ToString());
                datainfo.itemGrade = byte.Parse(json[i]["itemGrade_b"].ToString());
                datainfo.optionGachaIdx = uint.Parse(json[i]["optionGachaIdx_ui"].ToString());
                // needGoldValue is parsed as uint, so a cell such as "-1" throws OverflowException
                // instead of becoming zero.
                datainfo.needGoldValue = uint.Parse(json[i]["needGoldValue_ui"].ToString());

                DataInfoList.Add(datainfo);
            }
        }
        else
        {
            DataInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<DataInfo>>("CharacterAwake_Data_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            // When GameDefine.GameVersion equals this string, return exits LoadLowData entirely
            // and the gacha JSON is never opened. The check sits only on the JSON path, so binary
            // mode still loads CharacterAwake_Gacha_Binary.json.
            if(GameDefine.GameVersion == "0.3.6") { 
                return;
            }
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("CharacterAwake_Gacha.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                GachaInfo gachainfo = new GachaInfo();

                // This key is the capitalised "Id_ui", matching the capitalised Id field. It
                // differs from the lowercase id used in the data table, and the key string must
                // match the file's column name exactly.
                gachainfo.Id = uint.Parse(json[i]["Id_ui"].ToString());
                gachainfo.gachaIdx = uint.Parse(json[i]["gachaIdx_ui"].ToString());
                gachainfo.groupRate = uint.Parse(json[i]["groupRate_ui"].ToString());
                gachainfo.statusType = uint.Parse(json[i]["statusType_ui"].ToString());
                // float.Parse uses the invariant culture, so these cells read the same on any device.
                gachainfo.minValue = float.Parse(json[i]["minValue_f"].ToString(), CultureInfo.InvariantCulture);
                gachainfo.maxValue = float.Parse(json[i]["maxValue_f"].ToString(), CultureInfo.InvariantCulture);
                gachainfo.targetvalue = uint.Parse(json[i]["targetvalue_ui"].ToString());

                GachaInfoList.Add(gachainfo);
            }
        }
        else
        {
            GachaInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<GachaInfo>>("CharacterAwake_Gacha_Binary.json");
        }
    }

    public void LowDataConverter(Action<List<string>> CB)
    {
        string strFileName;
        List<string> tempList = new List<string>();

        strFileName = "CharacterAwake_Data_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<DataInfo>>(strFileName, DataInfoList);

        // If the version check skipped the gacha JSON, this still writes a binary file, and that
        // file holds an empty list.
        strFileName = "CharacterAwake_Gacha_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<GachaInfo>>(strFileName, GachaInfoList);

        CB(tempList);
    }

    /// <summary>
    /// Every byte and uint column except id is stored through an SSecure setter and read through a
    /// GSecure getter, so the private backing fields do not necessarily hold the plain values.
    /// </summary>
    [Serializable]
    public class DataInfo
    {
        public uint id;
        private byte _tier;
        public byte tier
        {
            get { return EncryptHelper.GSecureBYTE(_tier); }
            set { _tier = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _itemGroup;
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _itemGrade;
        public byte itemGrade
        {
            get { return EncryptHelper.GSecureBYTE(_itemGrade); }
            set { _itemGrade = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _optionGachaIdx;
        public uint optionGachaIdx
        {
            get { return EncryptHelper.GSecureUINT(_optionGachaIdx); }
            set { _optionGachaIdx = EncryptHelper.SSecureUINT(value); }
        }
        private uint _needGoldValue;
        public uint needGoldValue
        {
            get { return EncryptHelper.GSecureUINT(_needGoldValue); }
            set { _needGoldValue = EncryptHelper.SSecureUINT(value); }
        }
    }

    [Serializable]
    public class GachaInfo
    {
        public uint Id;
        private uint _gachaIdx;
        public uint gachaIdx
        {
            get { return EncryptHelper.GSecureUINT(_gachaIdx); }
            set { _gachaIdx = EncryptHelper.SSecureUINT(value); }
        }
        private uint _groupRate;
        public uint groupRate
        {
            get { return EncryptHelper.GSecureUINT(_groupRate); }
            set { _groupRate = EncryptHelper.SSecureUINT(value); }
        }
        private uint _statusType;
        public uint statusType
        {
            get { return EncryptHelper.GSecureUINT(_statusType); }
            set { _statusType = EncryptHelper.SSecureUINT(value); }
        }
        /// <summary>
        /// minValue and maxValue are plain floats, not passed through EncryptHelper like the uint
        /// columns around them. Nothing here checks that minValue is no greater than maxValue.
        /// </summary>
        public float minValue;
        public float maxValue;
        private uint _targetvalue;
        public uint targetvalue
        {
            get { return EncryptHelper.GSecureUINT(_targetvalue); }
            set { _targetvalue = EncryptHelper.SSecureUINT(value); }
        }
    }
}
