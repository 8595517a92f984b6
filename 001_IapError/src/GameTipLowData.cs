/*
 * Keeps the game tip table as a dictionary keyed by tipId. It is loaded from per-row JSON or, when
 * GameDefine.LowDataBinaryLoad is set, from a binary file that LowDataConverter writes out of the
 * loaded dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameTipLowData
{
	#region Constructor
	public GameTipLowData() {}
	#endregion Constructor

	#region Variables
	public Dictionary<uint, GameTipInfo> GameTipInfoDic = new Dictionary<uint, GameTipInfo>();
	#endregion Variables

	#region Define
	[System.Serializable]
	public class GameTipInfo
	{
		public uint tipId;
		private byte _tipType = 0;
		public byte tipType
		{
			get { return EncryptHelper.GSecureBYTE(_tipType); }
			set { _tipType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _tipValue = 0;
		public byte tipValue
		{
			get { return EncryptHelper.GSecureBYTE(_tipValue); }
			set { _tipValue = EncryptHelper.SSecureBYTE(value); }
		}
		/// <summary>
		/// Kept as a plain string, unlike the numeric columns, which go through EncryptHelper.
		/// </summary>
		public string tipPagename;
		private uint _tipName = 0;
		public uint tipName
		{
			get { return EncryptHelper.GSecureUINT(_tipName); }
			set { _tipName = EncryptHelper.SSecureUINT(value); }
		}
	}
	#endregion Define

	#region Function
	public void LoadLowData()
	{
		#region GameTipData
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj = Singleton<JsonLoader>.instance.LoadJsonFile("GameTip_GameTip.json");
			for (int i=0; i<jsonObj.list.Count; ++i)
			{
				GameTipInfo info = new GameTipInfo();
				info.tipId = uint.Parse(jsonObj[i]["tipId_ui"].ToString());
				info.tipType = byte.Parse(jsonObj[i]["tipType_b"].ToString());
				info.tipValue = byte.Parse(jsonObj[i]["tipValue_b"].ToString());
				// Read with .str instead of ToString plus Parse, because the _c column holds text
				// rather than a number.
				info.tipPagename = jsonObj[i]["tipPagename_c"].str;
				info.tipName = uint.Parse(jsonObj[i]["tipName_ui"].ToString());
				// Dictionary.Add throws ArgumentException if two rows share a tipId, and also on a
				// second JSON-mode LoadLowData call.
				GameTipInfoDic.Add(info.tipId, info);
			}
		}
		else
		{
			GameTipInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData< Dictionary<uint, GameTipInfo> >("GameTip_GameTip_Binary.json");
		}
		#endregion GameTipData
	}

	/// <summary>
	/// Writes GameTipInfoDic to the file the binary branch loads and passes that single file name
	/// to CB.
	/// </summary>
	public void LowDataConverter(System.Action<List<string>> CB)
	{
		List<string> fileNameList = new List<string>();
		string filename;
		filename = "GameTip_GameTip_Binary.json"; fileNameList.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData< Dictionary<uint, GameTipInfo> >(filename, GameTipInfoDic);
		CB(fileNameList);
	}
	#endregion Function
}
