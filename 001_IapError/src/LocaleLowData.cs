/*
 * Holds eight locale tables as dictionaries or lists of small Serializable row classes.
 * LoadLowData fills them in a fixed order. Each one is either parsed from its "Locale_*.json" text
 * held by JsonLoader or, when GameDefine.LowDataBinaryLoad is set, taken whole from
 * BinaryLoadTableData under the matching "_Binary" name. Four tables are dictionaries keyed by the
 * row's id, questId or mailType; the other four stay lists in file order. LowDataConverter passes
 * each collection to BinarySaveTableData under that same "_Binary" name and reports the names in
 * order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LocaleLowData
{
	/// <summary>
	/// Marked Serializable so BinaryFormatter can write and read these rows; that formatter stores
	/// fields, whether public or private.
	/// </summary>
	[Serializable]
	public class DataInfo
	{
		public uint id;
		public string title;
		public string desc;
	}

	[Serializable]
	public class ChatColorInfo
	{
		public uint id;
		public string colorCode;
	}

	[Serializable]
	public class QuestInfo
	{
		public uint questId;
		public string questName;
		public string text;
		public string textvalue;
		public string completeText;
	}

	[Serializable]
	public class MailDataInfo
	{
		public ushort mailType;
		public string text;
	}

	[Serializable]
	public class NpcInfo
	{
		public uint npcIndex;
		public string basicText;
	}

	[Serializable]
	public class NpcTalkInfo
	{
		public uint id;
		public string talk;
	}

	/// <summary>
	/// The four small numbers live only in private fields behind EncryptHelper getters and setters;
	/// BinaryFormatter serializes those private fields, so a binary table holds the setters' output
	/// for them, while questId and text stay plain.
	/// </summary>
	[Serializable]
	public class TutorialDialogInfo
	{
		public uint questId;
		private byte _dialogType;
		private ushort _stepArray;
		private uint _npcIndex;
		private byte _npcSight;
		public string text;

		public byte dialogType
		{
			get { return EncryptHelper.GSecureBYTE(this._dialogType); }
			set { this._dialogType = EncryptHelper.SSecureBYTE(value); }
		}
		public ushort stepArray
		{
			get { return EncryptHelper.GSecureUSHORT(this._stepArray); }
			set { this._stepArray = EncryptHelper.SSecureUSHORT(value); }
		}
		public uint npcIndex
		{
			get { return EncryptHelper.GSecureUINT(this._npcIndex); }
			set { this._npcIndex = EncryptHelper.SSecureUINT(value); }
		}
		public byte npcSight
		{
			get { return EncryptHelper.GSecureBYTE(this._npcSight); }
			set { this._npcSight = EncryptHelper.SSecureBYTE(value); }
		}
	}

	/// <summary>
	/// Same layout as TutorialDialogInfo plus npcDialog, which also goes through EncryptHelper.
	/// </summary>
	[Serializable]
	public class QuestDialogInfo
	{
		public uint questId;
		private byte _dialogType;
		private ushort _stepArray;
		private uint _npcIndex;
		private byte _npcSight;
		private uint _npcDialog;
		public string text;

		public byte dialogType
		{
			get { return EncryptHelper.GSecureBYTE(this._dialogType); }
			set { this._dialogType = EncryptHelper.SSecureBYTE(value); }
		}
		public ushort stepArray
		{
			get { return EncryptHelper.GSecureUSHORT(this._stepArray); }
			set { this._stepArray = EncryptHelper.SSecureUSHORT(value); }
		}
		public uint npcIndex
		{
			get { return EncryptHelper.GSecureUINT(this._npcIndex); }
			set { this._npcIndex = EncryptHelper.SSecureUINT(value); }
		}
		public byte npcSight
		{
			get { return EncryptHelper.GSecureBYTE(this._npcSight); }
			set { this._npcSight = EncryptHelper.SSecureBYTE(value); }
		}
		public uint npcDialog
		{
			get { return EncryptHelper.GSecureUINT(this._npcDialog); }
			set { this._npcDialog = EncryptHelper.SSecureUINT(value); }
		}
	}


	/// <summary>
	/// Add throws ArgumentException on a repeated id, so each Locale_Data row must have a distinct
	/// id_ui value.
	/// </summary>
	public Dictionary<uint, DataInfo> DataInfoDic = new Dictionary<uint, DataInfo>();
	public Dictionary<uint, ChatColorInfo> ChatColorInfoDic = new Dictionary<uint, ChatColorInfo>();
	public Dictionary<uint, QuestInfo> QuestInfoDic = new Dictionary<uint, QuestInfo>();
	/// <summary>
	/// Keyed by mailType, a ushort, so mail rows must have distinct mailType values.
	/// </summary>
	public Dictionary<ushort, MailDataInfo> MailDataInfoDic = new Dictionary<ushort, MailDataInfo>();
	/// <summary>
	/// Kept as a list, so repeated npcIndex values are all kept and any lookup must scan the rows.
	/// </summary>
	public List<NpcInfo> NpcInfoList = new List<NpcInfo>();
	public List<NpcTalkInfo> NpcTalkInfoList = new List<NpcTalkInfo>();
	public List<TutorialDialogInfo> TutorialDialogInfoList = new List<TutorialDialogInfo>();
	public List<QuestDialogInfo> QuestDialogInfoList = new List<QuestDialogInfo>();

	public void LoadLowData()
	{
		// Every table reads the same GameDefine.LowDataBinaryLoad value, so one setting picks the
		// source for all eight.
		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_Data.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				DataInfo data = new DataInfo();
				// Each numeric cell is turned back into text and parsed; each key's suffix matches
				// the parse used. A value outside the type's range, such as 300 for byte or -1 for
				// uint, throws OverflowException, and non-numeric text throws FormatException.
				data.id = uint.Parse(json1[i]["id_ui"].ToString());
				data.title = json1[i]["title_c"].str;
				data.desc = json1[i]["desc_c"].str;
				// The JSON branch adds to the existing dictionary, so calling LoadLowData twice
				// throws on the first repeated id.
				DataInfoDic.Add(data.id, data);
			}
		}
		else
		{
			// The binary branch assigns a new collection, dropping anything loaded before.
			DataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, DataInfo>>("Locale_Data_Binary.json");
		}

		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_ChatColor.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				ChatColorInfo data = new ChatColorInfo();
				data.id = uint.Parse(json1[i]["id_ui"].ToString());
				data.colorCode = json1[i]["colorCode_c"].str;
				ChatColorInfoDic.Add(data.id, data);
			}
		}
		else
		{
			ChatColorInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, ChatColorInfo>>("Locale_ChatColor_Binary.json");
		}

		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_Quest.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				QuestInfo data = new QuestInfo();
				data.questId = uint.Parse(json1[i]["questId_ui"].ToString());
				data.questName = json1[i]["questName_c"].str;
				data.text = json1[i]["text_c"].str;
				data.textvalue = json1[i]["textvalue_c"].str;
				data.completeText = json1[i]["completeText_c"].str;
				// Keyed by questId; the tutorial and quest dialogue rows also carry questId but
				// are kept as lists, so many dialogue rows can share one quest.
				QuestInfoDic.Add(data.questId, data);
			}
		}
		else
		{
			QuestInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, QuestInfo>>("Locale_Quest_Binary.json");
		}

		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_MailData.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				MailDataInfo data = new MailDataInfo();
				data.mailType = ushort.Parse(json1[i]["mailType_us"].ToString());
				data.text = json1[i]["text_c"].str;
				MailDataInfoDic.Add(data.mailType, data);
			}
		}
		else
		{
			MailDataInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<ushort, MailDataInfo>>("Locale_MailData_Binary.json");
		}

		if (!GameDefine.LowDataBinaryLoad)
		{
			// A missing file makes LoadJsonFile log and return null; the json1.list access then
			// throws, and the tables after this one stay empty.
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_Npc.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				NpcInfo data = new NpcInfo();
				data.npcIndex = uint.Parse(json1[i]["npcIndex_ui"].ToString());
				data.basicText = json1[i]["basicText_c"].str;
				NpcInfoList.Add(data);
			}
		}
		else
		{
			NpcInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<NpcInfo>>("Locale_Npc_Binary.json");
		}

		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_NpcTalk.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				NpcTalkInfo data = new NpcTalkInfo();
				data.id = uint.Parse(json1[i]["id_ui"].ToString());
				data.talk = json1[i]["talk_c"].str;
				NpcTalkInfoList.Add(data);
			}
		}
		else
		{
			NpcTalkInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<NpcTalkInfo>>("Locale_NpcTalk_Binary.json");
		}

		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_TutorialDialog.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				TutorialDialogInfo data = new TutorialDialogInfo();
				data.questId = uint.Parse(json1[i]["questId_ui"].ToString());
				// The wrapped fields are assigned through their properties, so EncryptHelper
				// transforms each parsed value before it is stored.
				data.dialogType = byte.Parse(json1[i]["dialogType_b"].ToString());
				data.stepArray = ushort.Parse(json1[i]["stepArray_us"].ToString());
				data.npcIndex = uint.Parse(json1[i]["npcIndex_ui"].ToString());
				data.npcSight = byte.Parse(json1[i]["npcSight_b"].ToString());
				data.text = json1[i]["text_c"].str;
				TutorialDialogInfoList.Add(data);
			}
		}
		else
		{
			TutorialDialogInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<TutorialDialogInfo>>("Locale_TutorialDialog_Binary.json");
		}

		if (!GameDefine.LowDataBinaryLoad)
		{
			JSONObject json1 = Singleton<JsonLoader>.instance.LoadJsonFile("Locale_QuestDialog.json");
			for (int i = 0; i < json1.list.Count; i++)
			{
				QuestDialogInfo data = new QuestDialogInfo();
				data.questId = uint.Parse(json1[i]["questId_ui"].ToString());
				data.dialogType = byte.Parse(json1[i]["dialogType_b"].ToString());
				data.stepArray = ushort.Parse(json1[i]["stepArray_us"].ToString());
				data.npcIndex = uint.Parse(json1[i]["npcIndex_ui"].ToString());
				data.npcSight = byte.Parse(json1[i]["npcSight_b"].ToString());
				data.npcDialog = uint.Parse(json1[i]["npcDialog_ui"].ToString());
				data.text = json1[i]["text_c"].str;
				QuestDialogInfoList.Add(data);
			}
		}
		else
		{
			QuestDialogInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<QuestDialogInfo>>("Locale_QuestDialog_Binary.json");
		}

	}

	/// <summary>
	/// Saves in the same order LoadLowData loads, and CB receives the eight names in that order
	/// after all save calls have returned.
	/// </summary>
	public void LowDataConverter(Action<List<string>> CB)
	{
		string filename;
		List<string> filename_list = new List<string>();



		filename = "Locale_Data_Binary.json";
		filename_list.Add(filename);
		// Each name matches the one the binary branch of LoadLowData reads, so renaming one side
		// means renaming the other.
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, DataInfo>>(filename, DataInfoDic);

		filename = "Locale_ChatColor_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, ChatColorInfo>>(filename, ChatColorInfoDic);

		filename = "Locale_Quest_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, QuestInfo>>(filename, QuestInfoDic);

		filename = "Locale_MailData_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<ushort, MailDataInfo>>(filename, MailDataInfoDic);

		filename = "Locale_Npc_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<NpcInfo>>(filename, NpcInfoList);

		filename = "Locale_NpcTalk_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<NpcTalkInfo>>(filename, NpcTalkInfoList);

		filename = "Locale_TutorialDialog_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<TutorialDialogInfo>>(filename, TutorialDialogInfoList);

		filename = "Locale_QuestDialog_Binary.json";
		filename_list.Add(filename);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<QuestDialogInfo>>(filename, QuestDialogInfoList);


		CB(filename_list);

	}


}
