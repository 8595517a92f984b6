/*
 * Loads the side menu entries into one list, either parsed from SideMenu_SideMenuManager.json or
 * taken whole from its binary copy, as GameDefine.LowDataBinaryLoad selects. LowDataConverter
 * saves that list back as a binary file. Each entry's id and icon are plain fields, while its
 * other numeric values are stored through EncryptHelper-wrapped properties.
 */
using System.Collections.Generic;
using System;

public class SideMenuLowData
{
    /// <summary>
    /// Entries stay in file order. Nothing in this class sorts them by array or filters them by
    /// visible.
    /// </summary>
    public List<SideMenuManagerInfo> SideMenuManagerInfoList = new List<SideMenuManagerInfo>();

    public SideMenuLowData()
    {
    }

    /// <summary>
    /// ushort.Parse limits contentsType and array to 0 through 65535, so a value of 70000 throws
    /// OverflowException. Nothing is cleared first, so a second JSON load appends every entry
    /// again.
    /// </summary>
    public void LoadLowData()
    {
        if (GameDefine.LowDataBinaryLoad == false)
        {
            JSONObject jsonObject = null;
            jsonObject = Singleton<JsonLoader>.instance.LoadJsonFile("SideMenu_SideMenuManager.json");
            for (int i = 0; i < jsonObject.list.Count; ++i)
            {
                SideMenuManagerInfo infoUI = new SideMenuManagerInfo();
                infoUI.id = uint.Parse(jsonObject[i]["id_ui"].ToString()); /// ID
                infoUI.contentsType = ushort.Parse(jsonObject[i]["contentsType_us"].ToString()); /// 컨텐츠 타입
                infoUI.array = ushort.Parse(jsonObject[i]["array_us"].ToString()); /// 정렬순서
                infoUI.visible = byte.Parse(jsonObject[i]["visible_b"].ToString()); /// 표시여부
                infoUI.contentsName = uint.Parse(jsonObject[i]["contentsName_ui"].ToString()); /// 컨텐츠 이름(id_ing 참조)
                infoUI.contentsLink = uint.Parse(jsonObject[i]["contentsLink_ui"].ToString()); /// 컨텐츠 링크(id_pr 참조)
                infoUI.icon = jsonObject[i]["icon_c"].str; /// 아이콘
                this.SideMenuManagerInfoList.Add(infoUI);
            }
        }
        else
        {
            this.SideMenuManagerInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<SideMenuManagerInfo>>("SideMenu_SideMenuManager_Binary.json");
        }
    }

    /// <summary>
    /// Saves the list as it stands and passes CB a list holding one name. Run LoadLowData first, or
    /// an empty list is written.
    /// </summary>
    public void LowDataConverter(Action<List<string>> CB)
    {
        string convertFileName;
        List<string> fileListName = new List<string>();

        convertFileName = "SideMenu_SideMenuManager_Binary.json";
        fileListName.Add(convertFileName);
        Singleton<JsonLoader>.instance.BinarySaveTableData<List<SideMenuManagerInfo>>(convertFileName, SideMenuManagerInfoList);

        CB(fileListName);
    }

    [Serializable]
    public class SideMenuManagerInfo
    {
        public uint id; /// ID
        ushort _contentsType; /// 컨텐츠 타입
        public ushort contentsType
        {
            get { return EncryptHelper.GSecureUSHORT(_contentsType); }
            set { _contentsType = EncryptHelper.SSecureUSHORT(value); }
        }
        /// <summary>
        /// Holds SSecureUSHORT's result rather than the assigned number, so reads and comparisons
        /// should go through the array property.
        /// </summary>
        ushort _array; /// 정렬순서
        public ushort array
        {
            get { return EncryptHelper.GSecureUSHORT(_array); }
            set { _array = EncryptHelper.SSecureUSHORT(value); }
        }
        byte _visible; /// 표시여부
        public byte visible
        {
            get { return EncryptHelper.GSecureBYTE(_visible); }
            set { _visible = EncryptHelper.SSecureBYTE(value); }
        }
        uint _contentsName; /// 컨텐츠 이름(id_ing 참조)
        public uint contentsName
        {
            get { return EncryptHelper.GSecureUINT(_contentsName); }
            set { _contentsName = EncryptHelper.SSecureUINT(value); }
        }
        uint _contentsLink; /// 컨텐츠 링크(id_pr 참조)
        public uint contentsLink
        {
            get { return EncryptHelper.GSecureUINT(_contentsLink); }
            set { _contentsLink = EncryptHelper.SSecureUINT(value); }
        }
        public string icon; /// 아이콘
    }
}
