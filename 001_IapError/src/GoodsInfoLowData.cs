/*
 * Keeps two goods tables, each keyed by the byte itemGroup. LoadLowData either parses per-row JSON
 * or, when GameDefine.LowDataBinaryLoad is set, takes whole dictionaries from binary files.
 * LowDataConverter writes the current dictionaries to those binary file names, so a JSON-mode load
 * must come first to produce them. The quickMove columns are not split into fields; their cell
 * text is handed to JsonCustomData objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoodsInfoLowData
{
	#region Constructor
	public GoodsInfoLowData() {}
	#endregion Constructor

	#region Variables
	/// <summary>
	/// Both dictionaries use a byte key, so each holds at most 256 entries, one per itemGroup value
	/// from 0 to 255.
	/// </summary>
	public Dictionary<byte, InfoInfo> InfoInfoDic = new Dictionary<byte, InfoInfo>();
	public Dictionary<byte, NeedGoodSQuickInfo> NeedGoodSQuickInfoDic = new Dictionary<byte, NeedGoodSQuickInfo>();
	#endregion Variables

	#region Define
	[System.Serializable]
	public class InfoInfo
	{
		public byte itemGroup;
		private uint _desc = 0;
		public uint desc
		{
			get { return EncryptHelper.GSecureUINT(_desc); }
			set { _desc = EncryptHelper.SSecureUINT(value); }
		}
		private uint _quickName1 = 0;
		public uint quickName1
		{
			get { return EncryptHelper.GSecureUINT(_quickName1); }
			set { _quickName1 = EncryptHelper.SSecureUINT(value); }
		}
		private uint _quickName2 = 0;
		public uint quickName2
		{
			get { return EncryptHelper.GSecureUINT(_quickName2); }
			set { _quickName2 = EncryptHelper.SSecureUINT(value); }
		}
		/// <summary>
		/// Built from the text of the quickMove1_j and quickMove2_j cells; how that text is
		/// interpreted is left to JsonCustomData.
		/// </summary>
		public JsonCustomData quickMove1;
		public JsonCustomData quickMove2;
	}

	[System.Serializable]
	public class NeedGoodSQuickInfo
	{
		public byte itemGroup;
		private uint _quickMoveName = 0;
		public uint quickMoveName
		{
			get { return EncryptHelper.GSecureUINT(_quickMoveName); }
			set { _quickMoveName = EncryptHelper.SSecureUINT(value); }
		}
		public JsonCustomData quickMove1;
	}
	#endregion Define

	#region Function
	public void LoadLowData()
	{
		#region InfoData
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj = Singleton<JsonLoader>.instance.LoadJsonFile("GoodsInfo_Info.json");
			for (int i=0; i<jsonObj.list.Count; ++i)
			{
				InfoInfo info = new InfoInfo();
				info.itemGroup = byte.Parse(jsonObj[i]["itemGroup_b"].ToString());
				info.desc = uint.Parse(jsonObj[i]["desc_ui"].ToString());
				info.quickName1 = uint.Parse(jsonObj[i]["quickName1_ui"].ToString());
				info.quickName2 = uint.Parse(jsonObj[i]["quickName2_ui"].ToString());
				// The nested cell is passed on as the string its ToString returns, not parsed into
				// fields here.
				info.quickMove1 = new JsonCustomData( jsonObj[i]["quickMove1_j"].ToString() );
				info.quickMove2 = new JsonCustomData( jsonObj[i]["quickMove2_j"].ToString() );
				// Throws ArgumentException on a repeated itemGroup, and on a second JSON-mode
				// LoadLowData call, because Add never overwrites an existing key.
				InfoInfoDic.Add(info.itemGroup, info);
			}
		}
		else
		{
			InfoInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData< Dictionary<byte, InfoInfo> >("GoodsInfo_Info_Binary.json");
		}
		#endregion InfoData

		#region NeedGoodSQuickData
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj = Singleton<JsonLoader>.instance.LoadJsonFile("GoodsInfo_NeedGoodSQuick.json");
			for (int i=0; i<jsonObj.list.Count; ++i)
			{
				NeedGoodSQuickInfo info = new NeedGoodSQuickInfo();
				info.itemGroup = byte.Parse(jsonObj[i]["itemGroup_b"].ToString());
				info.quickMoveName = uint.Parse(jsonObj[i]["quickMoveName_ui"].ToString());
				info.quickMove1 = new JsonCustomData( jsonObj[i]["quickMove1_j"].ToString() );
				// Same duplicate rule as InfoInfoDic: a repeated itemGroup throws.
				NeedGoodSQuickInfoDic.Add(info.itemGroup, info);
			}
		}
		else
		{
			NeedGoodSQuickInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData< Dictionary<byte, NeedGoodSQuickInfo> >("GoodsInfo_NeedGoodSQuick_Binary.json");
		}
		#endregion NeedGoodSQuickData
	}

	/// <summary>
	/// Saves both dictionaries in order and reports the two file names to CB. Dictionaries that
	/// were never loaded are written empty.
	/// </summary>
	public void LowDataConverter(System.Action<List<string>> CB)
	{
		List<string> fileNameList = new List<string>();
		string filename;
		filename = "GoodsInfo_Info_Binary.json"; fileNameList.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData< Dictionary<byte, InfoInfo> >(filename, InfoInfoDic);
		filename = "GoodsInfo_NeedGoodSQuick_Binary.json"; fileNameList.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData< Dictionary<byte, NeedGoodSQuickInfo> >(filename, NeedGoodSQuickInfoDic);
		CB(fileNameList);
	}
	#endregion Function
}
