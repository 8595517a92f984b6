/*
 * Builds a list of InfoInfo rows. It either parses the loaded "LevelingGuide_Info.json" text or,
 * when GameDefine.LowDataBinaryLoad is set, takes the whole list from
 * JsonLoader.BinaryLoadTableData. LowDataConverter passes that list to BinarySaveTableData and
 * reports the binary file name to its callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelingGuideLowData
{
	[Serializable]
	public class InfoInfo
	{
		public ushort openLevel;
		private ushort _array;
		private uint _contentsName;
		public string img;
		public JsonCustomData quickMove1;

		/// <summary>
		/// array and contentsName pass through EncryptHelper on every set and get, so the private
		/// field holds the setter's result rather than the plain value.
		/// </summary>
		public ushort array
		{
			get { return EncryptHelper.GSecureUSHORT(this._array); }
			set { this._array = EncryptHelper.SSecureUSHORT(value); }
		}
		public uint contentsName
		{
			get { return EncryptHelper.GSecureUINT(this._contentsName); }
			set { this._contentsName = EncryptHelper.SSecureUINT(value); }
		}
	}




	public List<InfoInfo> InfoInfoList = new List<InfoInfo>();




	public void LoadLowData()
	{
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("LevelingGuide_Info.json");
			// Appends without clearing, so a second call duplicates rows; a missing file makes
			// LoadJsonFile return null, and json1.list then throws.
			for (int i = 0; i < json1.list.Count; i++)
			{
				InfoInfo data = new InfoInfo();
				data.openLevel = ushort.Parse(json1[i]["openLevel_us"].ToString());
				data.array = ushort.Parse(json1[i]["array_us"].ToString());
				data.contentsName = uint.Parse(json1[i]["contentsName_ui"].ToString());
				data.img = json1[i]["img_c"].str;
				data.quickMove1 = new JsonCustomData(json1[i]["quickMove1_j"].ToString());
				InfoInfoList.Add(data);
			}
		}
		else
		{
			// The binary branch replaces the list outright instead of appending.
			InfoInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<InfoInfo>>("LevelingGuide_Info_Binary.json");
		}

	}




	public void LowDataConverter(Action<List<string>> CB)
	{
		string filename;
		List<string> filename_list = new List<string>();



		filename = "LevelingGuide_Info_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<InfoInfo>>(filename, InfoInfoList);



		CB(filename_list);

	}


}
