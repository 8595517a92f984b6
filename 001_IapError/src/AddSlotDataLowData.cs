/*
 * Builds a dictionary of slot opening requirements keyed by slot number, either by parsing a JSON
 * file row by row or by reading a binary table in one step. LowDataConverter writes that
 * dictionary back out as the binary table, so LoadLowData must run first. Both requirement fields
 * pass through EncryptHelper on every set and get.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AddSlotDataLowData
{
    [Serializable]
    public class DataInfo
    {
        public byte slotNumber;
        /// <summary>
        /// Holds the SSecureUSHORT result. Read it only through slotOpenLv, which applies
        /// GSecureUSHORT.
        /// </summary>
        ushort _slotOpenLv;
        public ushort slotOpenLv
        {
            get
            {
                return EncryptHelper.GSecureUSHORT(_slotOpenLv);
            }
            set
            {
                _slotOpenLv = EncryptHelper.SSecureUSHORT(value);
            }
        }
        uint _slotOpenValue;
        public uint slotOpenValue
        {
            get
            {
                return EncryptHelper.GSecureUINT(_slotOpenValue);
            }
            set
            {
                _slotOpenValue = EncryptHelper.SSecureUINT(value);
            }
        }
    }
    public Dictionary<byte, DataInfo> DataInfoDic = new Dictionary<byte, DataInfo>();

    /// <summary>
    /// JSON 데이터를 로우 데이터화
    /// </summary>
    public void LoadLowData()
    {
        if (!GameDefine.LowDataBinaryLoad)
        {
            JSONObject _jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("AddSlotData_Data.json");

            for (int Index = 0; Index < _jsonObject.list.Count; Index++)
            {
                DataInfo tDataInfo = new DataInfo();

                // The key suffixes match the parsed types. Parse throws on an out-of-range value,
                // such as 300 for a byte.
                tDataInfo.slotNumber = byte.Parse(_jsonObject[Index]["slotNumber_b"].ToString());
                tDataInfo.slotOpenLv = ushort.Parse(_jsonObject[Index]["slotOpenLv_us"].ToString());
                tDataInfo.slotOpenValue = uint.Parse(_jsonObject[Index]["slotOpenValue_ui"].ToString());

                // Add throws if two rows share a slotNumber.
                DataInfoDic.Add(tDataInfo.slotNumber, tDataInfo);
            }
        }
        else
        {
            // The binary table replaces the dictionary as a whole instead of merging into it.
            DataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<byte, DataInfo>>("AddSlotData_Data_Binary.json");
        }
    }

    /// <summary>
    /// 로우 데이터를 바이너리 테이블 파일로 저장하는 부분
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        var jsonNameList = new List<string>();

        var jsonName = "";
        {
            jsonName = "AddSlotData_Data_Binary.json";
            jsonNameList.Add(jsonName);
            // Saves whatever DataInfoDic holds at this point, which is an empty table if nothing
            // was loaded.
            Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<byte, DataInfo>>(jsonName, DataInfoDic);
        }

        //파일 생성이 완료되었으니, 블럭 푼다.
        CB(jsonNameList);
    }
}
