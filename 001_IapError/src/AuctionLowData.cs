/*
 * Builds two auction tables, a dictionary of group rows keyed by auction index and a list of gacha
 * rows. GameDefine.LowDataBinaryLoad chooses the source: JSON files parsed row by row, or binary
 * files loaded whole. LoadLowData fills both collections. LowDataConverter writes whatever they
 * currently hold back out as binary files and hands the file names to a callback, so its output
 * only has content after a load has run. Most numeric columns sit behind EncryptHelper-wrapped
 * properties, while each row's first column stays a plain field.
 */
using System.Collections.Generic;
using System;

public class AuctionLowData
{
    /// <summary>
    /// Filled through Add in JSON mode, so each auctionIdx may appear only once. In binary mode the
    /// whole dictionary object is replaced by the loader's result.
    /// </summary>
    public Dictionary<uint, AuctionGroupInfo> AuctionGroupInfoDic = new Dictionary<uint, AuctionGroupInfo>();
    /// <summary>
    /// A plain list, so rows keep file order and repeated gachaIdx values are kept without error.
    /// </summary>
    public List<AuctionGachaInfo> AuctionGachaInfoList = new List<AuctionGachaInfo>();

    public AuctionLowData()
    {
    }

    /// <summary>
    /// In JSON mode rows are appended to the existing collections rather than replacing them. A
    /// second call on the same instance would hit duplicate keys in Add and throw
    /// ArgumentException.
    /// </summary>
    public void LoadLowData()
    {
        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Auction_AuctionGroup.json");

            // Each array element is one row. Each column key carries a type suffix (_ui for uint,
            // _b for byte, _i for int) that matches the Parse call used on it, and a malformed or
            // out-of-range cell throws from Parse and ends the load there.
            for(int i = 0; i < json.list.Count; ++i)
            {
                AuctionGroupInfo auctiongroupinfo = new AuctionGroupInfo();

                auctiongroupinfo.auctionIdx = uint.Parse(json[i]["auctionIdx_ui"].ToString());
                auctiongroupinfo.itemBuyType = uint.Parse(json[i]["itemBuyType_ui"].ToString());
                // The end time is kept as a JsonCustomData built from the cell's raw text; no
                // numeric parsing of it happens in this method.
                auctiongroupinfo.endTime = new JsonCustomData(json[i]["endTime_j"].ToString());
                auctiongroupinfo.gachaIdx = uint.Parse(json[i]["gachaIdx_ui"].ToString());

                // Example: if two rows both have auctionIdx_ui "5", the first is added and the
                // second makes Add throw, so later rows are never read.
                AuctionGroupInfoDic.Add(auctiongroupinfo.auctionIdx, auctiongroupinfo);
            }
        }
        else
        {
            // Replaces the field outright, so the dictionary's contents come only from the binary
            // file.
            AuctionGroupInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, AuctionGroupInfo>>("Auction_AuctionGroup_Binary.json");
        }

        if(GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject json = Singleton<JsonLoader>.instance.LoadJsonFile("Auction_AuctionGacha.json");

            for(int i = 0; i < json.list.Count; ++i)
            {
                AuctionGachaInfo auctiongachainfo = new AuctionGachaInfo();

                auctiongachainfo.gachaIdx = uint.Parse(json[i]["gachaIdx_ui"].ToString());
                auctiongachainfo.costValue = uint.Parse(json[i]["costValue_ui"].ToString());
                auctiongachainfo.itemType = byte.Parse(json[i]["itemType_b"].ToString());
                auctiongachainfo.itemGroup = byte.Parse(json[i]["itemGroup_b"].ToString());
                auctiongachainfo.itemLink = uint.Parse(json[i]["itemLink_ui"].ToString());
                auctiongachainfo.itemValue = int.Parse(json[i]["itemValue_i"].ToString());
                auctiongachainfo.dice = uint.Parse(json[i]["dice_ui"].ToString());

                AuctionGachaInfoList.Add(auctiongachainfo);
            }
        }
        else
        {
            AuctionGachaInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<AuctionGachaInfo>>("Auction_AuctionGacha_Binary.json");
        }
    }

    /// <summary>
    /// Saves the group table and then the gacha table, adding each file name to tempList in that
    /// order. CB receives the list only after both save calls return, and a null CB throws at that
    /// point.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string strFileName;
        List<string> tempList = new List<string>();

        strFileName = "Auction_AuctionGroup_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, AuctionGroupInfo>>(strFileName, AuctionGroupInfoDic);

        strFileName = "Auction_AuctionGacha_Binary.json";
        tempList.Add(strFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<AuctionGachaInfo>>(strFileName, AuctionGachaInfoList);

        CB(tempList);
    }

    [Serializable]
    public class AuctionGroupInfo
    {
        public uint auctionIdx;
        /// <summary>
        /// The backing field holds whatever SSecureUINT returns, not necessarily the plain number.
        /// Read and write the value through the property, never the field.
        /// </summary>
        private uint _itemBuyType;
        public uint itemBuyType
        {
            get { return EncryptHelper.GSecureUINT(_itemBuyType); }
            set { _itemBuyType = EncryptHelper.SSecureUINT(value); }
        }
        public JsonCustomData endTime;
        private uint _gachaIdx;
        public uint gachaIdx
        {
            get { return EncryptHelper.GSecureUINT(_gachaIdx); }
            set { _gachaIdx = EncryptHelper.SSecureUINT(value); }
        }
    }

    [Serializable]
    public class AuctionGachaInfo
    {
        /// <summary>
        /// gachaIdx is a plain field in this row class. Every other column goes through the same
        /// SSecure setter and GSecure getter pairing used in AuctionGroupInfo.
        /// </summary>
        public uint gachaIdx;
        private uint _costValue;
        public uint costValue
        {
            get { return EncryptHelper.GSecureUINT(_costValue); }
            set { _costValue = EncryptHelper.SSecureUINT(value); }
        }
        private byte _itemType;
        public byte itemType
        {
            get { return EncryptHelper.GSecureBYTE(_itemType); }
            set { _itemType = EncryptHelper.SSecureBYTE(value); }
        }
        private byte _itemGroup;
        public byte itemGroup
        {
            get { return EncryptHelper.GSecureBYTE(_itemGroup); }
            set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
        }
        private uint _itemLink;
        public uint itemLink
        {
            get { return EncryptHelper.GSecureUINT(_itemLink); }
            set { _itemLink = EncryptHelper.SSecureUINT(value); }
        }
        private int _itemValue;
        public int itemValue
        {
            get { return EncryptHelper.GSecureINT(_itemValue); }
            set { _itemValue = EncryptHelper.SSecureINT(value); }
        }
        private uint _dice;
        public uint dice
        {
            get { return EncryptHelper.GSecureUINT(_dice); }
            set { _dice = EncryptHelper.SSecureUINT(value); }
        }
    }
}
