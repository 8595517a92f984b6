/*
 * Holds three gacha tables in memory and moves them between two storage forms. LoadLowData fills
 * GroupInfoList, DataInfoList and ExpeditionDataInfoList in one of two ways. It either parses
 * per-row JSON files field by field or, when GameDefine.LowDataBinaryLoad is set, takes whole
 * lists from binary files. LowDataConverter writes the current lists out under those same binary
 * file names. So the binary files come from a JSON-mode load followed by a conversion, and the
 * binary path later reads them back. Most fields sit behind properties that route every read and
 * write through EncryptHelper.
 */
using UnityEngine;
using System.Collections.Generic;

public class GachaLowData
{
	#region Constructor
	public GachaLowData() {}
	#endregion Constructor

	#region Variables
	/// <summary>
	/// Filled by LoadLowData. In JSON mode rows are appended, so a second call in that mode adds
	/// every row again. In binary mode the list object is replaced outright.
	/// </summary>
	public List<GroupInfo> GroupInfoList = new List<GroupInfo>();
	/// <summary>
	/// Rows here link to GroupInfo entries only through the plain gachaGroupIdx value; nothing in
	/// this class checks that a matching group exists.
	/// </summary>
	public List<DataInfo> DataInfoList = new List<DataInfo>();
	public List<ExpeditionDataInfo> ExpeditionDataInfoList = new List<ExpeditionDataInfo>();
	#endregion Variables

	#region Define
	/// <summary>
	/// One row of the group table. gachaIdx is a plain field. The other four values live in private
	/// fields that store the result of EncryptHelper.SSecure* and are read back through the
	/// matching GSecure* call, so code should use the properties rather than the backing fields.
	/// </summary>
	[System.Serializable]
	public class GroupInfo
	{
		public uint gachaIdx;
		private byte _takeValue = 0;
		public byte takeValue
		{
			get { return EncryptHelper.GSecureBYTE(_takeValue); }
			set { _takeValue = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _groupRate = 0;
		public uint groupRate
		{
			get { return EncryptHelper.GSecureUINT(_groupRate); }
			set { _groupRate = EncryptHelper.SSecureUINT(value); }
		}
		private uint _callGachaGroupIdx = 0;
		public uint callGachaGroupIdx
		{
			get { return EncryptHelper.GSecureUINT(_callGachaGroupIdx); }
			set { _callGachaGroupIdx = EncryptHelper.SSecureUINT(value); }
		}
		private byte _gachaType = 0;
		public byte gachaType
		{
			get { return EncryptHelper.GSecureBYTE(_gachaType); }
			set { _gachaType = EncryptHelper.SSecureBYTE(value); }
		}
	}

	/// <summary>
	/// One row of the gacha item table. Its byte, uint and int members match the _b, _ui and _i
	/// suffixes of the JSON keys that LoadLowData parses them from.
	/// </summary>
	[System.Serializable]
	public class DataInfo
	{
		public uint gachaGroupIdx;
		private byte _gachaLoop = 0;
		public byte gachaLoop
		{
			get { return EncryptHelper.GSecureBYTE(_gachaLoop); }
			set { _gachaLoop = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _gachaType = 0;
		public byte gachaType
		{
			get { return EncryptHelper.GSecureBYTE(_gachaType); }
			set { _gachaType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _itemType = 0;
		public byte itemType
		{
			get { return EncryptHelper.GSecureBYTE(_itemType); }
			set { _itemType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _itemGroup = 0;
		public byte itemGroup
		{
			get { return EncryptHelper.GSecureBYTE(_itemGroup); }
			set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _itemLink = 0;
		public uint itemLink
		{
			get { return EncryptHelper.GSecureUINT(_itemLink); }
			set { _itemLink = EncryptHelper.SSecureUINT(value); }
		}
		private byte _enchantValue = 0;
		public byte enchantValue
		{
			get { return EncryptHelper.GSecureBYTE(_enchantValue); }
			set { _enchantValue = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _blessValue = 0;
		public byte blessValue
		{
			get { return EncryptHelper.GSecureBYTE(_blessValue); }
			set { _blessValue = EncryptHelper.SSecureBYTE(value); }
		}
		private int _minValue = 0;
		public int minValue
		{
			get { return EncryptHelper.GSecureINT(_minValue); }
			set { _minValue = EncryptHelper.SSecureINT(value); }
		}
		private int _maxValue = 0;
		public int maxValue
		{
			get { return EncryptHelper.GSecureINT(_maxValue); }
			set { _maxValue = EncryptHelper.SSecureINT(value); }
		}
		private uint _dice = 0;
		public uint dice
		{
			get { return EncryptHelper.GSecureUINT(_dice); }
			set { _dice = EncryptHelper.SSecureUINT(value); }
		}
		private uint _eiliteBounus = 0;
		public uint eiliteBounus
		{
			get { return EncryptHelper.GSecureUINT(_eiliteBounus); }
			set { _eiliteBounus = EncryptHelper.SSecureUINT(value); }
		}
	}

	/// <summary>
	/// Same layout as DataInfo, with costType and costValue added and no enchantValue, blessValue
	/// or eiliteBounus.
	/// </summary>
	[System.Serializable]
	public class ExpeditionDataInfo
	{
		public uint gachaGroupIdx;
		private byte _costType = 0;
		public byte costType
		{
			get { return EncryptHelper.GSecureBYTE(_costType); }
			set { _costType = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _costValue = 0;
		public uint costValue
		{
			get { return EncryptHelper.GSecureUINT(_costValue); }
			set { _costValue = EncryptHelper.SSecureUINT(value); }
		}
		private byte _gachaLoop = 0;
		public byte gachaLoop
		{
			get { return EncryptHelper.GSecureBYTE(_gachaLoop); }
			set { _gachaLoop = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _gachaType = 0;
		public byte gachaType
		{
			get { return EncryptHelper.GSecureBYTE(_gachaType); }
			set { _gachaType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _itemType = 0;
		public byte itemType
		{
			get { return EncryptHelper.GSecureBYTE(_itemType); }
			set { _itemType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _itemGroup = 0;
		public byte itemGroup
		{
			get { return EncryptHelper.GSecureBYTE(_itemGroup); }
			set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _itemLink = 0;
		public uint itemLink
		{
			get { return EncryptHelper.GSecureUINT(_itemLink); }
			set { _itemLink = EncryptHelper.SSecureUINT(value); }
		}
		private int _minValue = 0;
		public int minValue
		{
			get { return EncryptHelper.GSecureINT(_minValue); }
			set { _minValue = EncryptHelper.SSecureINT(value); }
		}
		private int _maxValue = 0;
		public int maxValue
		{
			get { return EncryptHelper.GSecureINT(_maxValue); }
			set { _maxValue = EncryptHelper.SSecureINT(value); }
		}
		private uint _dice = 0;
		public uint dice
		{
			get { return EncryptHelper.GSecureUINT(_dice); }
			set { _dice = EncryptHelper.SSecureUINT(value); }
		}
	}
	#endregion Define

	#region Function
	/// <summary>
	/// Each of the three sections checks GameDefine.LowDataBinaryLoad on its own and loads one
	/// table, so the sections do not depend on each other's results.
	/// </summary>
	public void LoadLowData()
	{
		#region GachaGroupData
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj = Singleton<JsonLoader>.instance.LoadJsonFile("Gacha_Group.json");
			// Rows are read by index from the JSON array. Each column is fetched by its suffixed
			// key, turned to text with ToString and parsed, so a value out of range throws and
			// stops the whole load. For example, byte.Parse of "300" for takeValue_b raises
			// OverflowException.
			for (int i=0; i<jsonObj.list.Count; ++i)
			{
				GroupInfo info = new GroupInfo();
				info.gachaIdx = uint.Parse(jsonObj[i]["gachaIdx_ui"].ToString());
				info.takeValue = byte.Parse(jsonObj[i]["takeValue_b"].ToString());
				info.groupRate = uint.Parse(jsonObj[i]["groupRate_ui"].ToString());
				info.callGachaGroupIdx = uint.Parse(jsonObj[i]["callGachaGroupIdx_ui"].ToString());
				info.gachaType = byte.Parse(jsonObj[i]["gachaType_b"].ToString());
				GroupInfoList.Add(info);
			}
		}
		else
		{
			// Takes whatever the loader returns for the file that LowDataConverter writes,
			// replacing the list instead of appending to it.
			GroupInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData< List<GroupInfo> >("Gacha_Group_Binary.json");
		}
		#endregion GachaGroupData

		#region GachaData
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj = Singleton<JsonLoader>.instance.LoadJsonFile("Gacha_Data.json");
			for (int i=0; i<jsonObj.list.Count; ++i)
			{
				DataInfo info = new DataInfo();
				info.gachaGroupIdx = uint.Parse(jsonObj[i]["gachaGroupIdx_ui"].ToString());
				info.gachaLoop = byte.Parse(jsonObj[i]["gachaLoop_b"].ToString());
				info.gachaType = byte.Parse(jsonObj[i]["gachaType_b"].ToString());
				info.itemType = byte.Parse(jsonObj[i]["itemType_b"].ToString());
				info.itemGroup = byte.Parse(jsonObj[i]["itemGroup_b"].ToString());
				info.itemLink = uint.Parse(jsonObj[i]["itemLink_ui"].ToString());
				info.enchantValue = byte.Parse(jsonObj[i]["enchantValue_b"].ToString());
				info.blessValue = byte.Parse(jsonObj[i]["blessValue_b"].ToString());
				// minValue and maxValue are parsed as signed int, so "-5" is accepted here, while
				// uint.Parse of "-5" for a _ui column such as dice_ui throws.
				info.minValue = int.Parse(jsonObj[i]["minValue_i"].ToString());
				info.maxValue = int.Parse(jsonObj[i]["maxValue_i"].ToString());
				info.dice = uint.Parse(jsonObj[i]["dice_ui"].ToString());
				info.eiliteBounus = uint.Parse(jsonObj[i]["eiliteBounus_ui"].ToString());
				DataInfoList.Add(info);
			}
		}
		else
		{
			DataInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData< List<DataInfo> >("Gacha_Data_Binary.json");
		}
		#endregion GachaData

		#region GachaExpeditionData
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj = Singleton<JsonLoader>.instance.LoadJsonFile("Gacha_ExpeditionData.json");
			for (int i=0; i<jsonObj.list.Count; ++i)
			{
				ExpeditionDataInfo info = new ExpeditionDataInfo();
				info.gachaGroupIdx = uint.Parse(jsonObj[i]["gachaGroupIdx_ui"].ToString());
				info.costType = byte.Parse(jsonObj[i]["costType_b"].ToString());
				info.costValue = uint.Parse(jsonObj[i]["costValue_ui"].ToString());
				info.gachaLoop = byte.Parse(jsonObj[i]["gachaLoop_b"].ToString());
				info.gachaType = byte.Parse(jsonObj[i]["gachaType_b"].ToString());
				info.itemType = byte.Parse(jsonObj[i]["itemType_b"].ToString());
				info.itemGroup = byte.Parse(jsonObj[i]["itemGroup_b"].ToString());
				info.itemLink = uint.Parse(jsonObj[i]["itemLink_ui"].ToString());
				info.minValue = int.Parse(jsonObj[i]["minValue_i"].ToString());
				info.maxValue = int.Parse(jsonObj[i]["maxValue_i"].ToString());
				info.dice = uint.Parse(jsonObj[i]["dice_ui"].ToString());
				ExpeditionDataInfoList.Add(info);
			}
		}
		else
		{
			ExpeditionDataInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData< List<ExpeditionDataInfo> >("Gacha_ExpeditionData_Binary.json");
		}
		#endregion GachaExpeditionData
	}

	/// <summary>
	/// Saves all three lists in their current state under the file names that the binary branches
	/// of LoadLowData read. It then hands those names to CB in save order. Call it after a
	/// JSON-mode load, since lists that were never filled are saved empty.
	/// </summary>
	public void LowDataConverter(System.Action<List<string>> CB)
	{
		List<string> fileNameList = new List<string>();
		string filename;
		filename = "Gacha_Group_Binary.json"; fileNameList.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData< List<GroupInfo> >(filename, GroupInfoList);
		filename = "Gacha_Data_Binary.json"; fileNameList.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData< List<DataInfo> >(filename, DataInfoList);
		filename = "Gacha_ExpeditionData_Binary.json"; fileNameList.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData< List<ExpeditionDataInfo> >(filename, ExpeditionDataInfoList);
		// CB runs only after all three save calls have been made, so a null CB throws here after
		// the files are already written.
		CB(fileNameList);
	}
	#endregion Function
}
