/*
 * Loads two word-filter tables, one for chat and one for nicknames, each keyed by id.
 * GameDefine.LowDataBinaryLoad chooses whether they come from JSON or from binary files.
 * LowDataConverter saves both back to binary and reports the file names through its callback. The
 * two tables have the same row shape but use separate row classes and separate files.
 */
using System.Collections.Generic;
using System;

public class BanWomimeVik
{
    public Dictionary<uint, ChatFilterInfo> ChatFilterInfoDic = new Dictionary<uint, ChatFilterInfo>();
    public Dictionary<uint, NickFilterInfo> NickFilterInfoDic = new Dictionary<uint, NickFilterInfo>();

    public BanWomimeVik()
    {
    }

    /// <summary>
    /// In JSON mode rows are added to the existing dictionaries, so this should run once per
    /// instance. A repeated id throws ArgumentException from Add.
    /// </summary>
    public void LoadLowData()
    {
        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("BanWord_ChatFilter.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                ChatFilterInfo chatfilterinfo = new ChatFilterInfo();

                chatfilterinfo.id = uint.Parse(json[i]["id_ui"].ToString());
                chatfilterinfo.type = byte.Parse(json[i]["type_b"].ToString());
                // Text cells are read through .str rather than through ToString and Parse like the
                // numeric cells, so banWord takes the cell's string value.
                chatfilterinfo.banWord = json[i]["banWord_c"].str;

                ChatFilterInfoDic.Add(chatfilterinfo.id, chatfilterinfo);
            }
        }
        else
        {
            // Binary mode swaps in a new dictionary object, discarding anything added before.
            ChatFilterInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, ChatFilterInfo>>("BanWord_ChatFilter_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("BanWord_NickFilter.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                NickFilterInfo nickfilterinfo = new NickFilterInfo();

                nickfilterinfo.id = uint.Parse(json[i]["id_ui"].ToString());
                nickfilterinfo.type = byte.Parse(json[i]["type_b"].ToString());
                nickfilterinfo.banWord = json[i]["banWord_c"].str;

                NickFilterInfoDic.Add(nickfilterinfo.id, nickfilterinfo);
            }
        }
        else
        {
            NickFilterInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, NickFilterInfo>>("BanWord_NickFilter_Binary.json");
        }
    }

    /// <summary>
    /// Writes the chat table before the nick table. The callback sees the two names in that order,
    /// once both saves have returned.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string strFileName;
        List<string> tempList = new List<string>();

        strFileName = "BanWord_ChatFilter_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, ChatFilterInfo>>(strFileName, ChatFilterInfoDic);

        strFileName = "BanWord_NickFilter_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, NickFilterInfo>>(strFileName, NickFilterInfoDic);

        CB(tempList);
    }

    [Serializable]
    public class ChatFilterInfo
    {
        public uint id;
        /// <summary>
        /// type is stored through SSecureBYTE and read through GSecureBYTE, while id and banWord
        /// stay plain. A type cell above 255 fails earlier, in byte.Parse.
        /// </summary>
        private byte _type;
        public byte type
        {
            get { return EncryptHelper.GSecureBYTE(_type); }
            set { _type = EncryptHelper.SSecureBYTE(value); }
        }
        public string banWord;
    }

    [Serializable]
    public class NickFilterInfo
    {
        public uint id;
        private byte _type;
        public byte type
        {
            get { return EncryptHelper.GSecureBYTE(_type); }
            set { _type = EncryptHelper.SSecureBYTE(value); }
        }
        public string banWord;
    }
}
