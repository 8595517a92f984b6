/*
 * Loads the item-making lookup tables into memory and can write them back out in a binary form.
 * The tables are MakingManager, AlchemyInfo, ComposeInfo, UpgradeInfo, RecipeList, RecipeStatus
 * and TakePlace. LoadLowData fills the public collections, and GameDefine.LowDataBinaryLoad picks
 * the source: either it parses each JSON file row by row, or it asks JsonLoader to deserialize the
 * matching "_Binary.json" file whole. LowDataConverter saves whatever the collections hold under
 * those same binary names, so it must run after a JSON load for the binary path to find complete
 * data. Each row type keeps most values behind properties that route through EncryptHelper, and
 * only the key fields stay plain.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one instance of each table; the nested row classes are referenced from outside as
/// ItemMakingLowData.MakingManagerInfo and so on.
/// </summary>
public class ItemMakingLowData
{
	/// <summary>
	/// The lists keep rows in file order and allow duplicates. The dictionaries are keyed by each
	/// row's plain index field, so lookups need that exact uint.
	/// </summary>
	public List<MakingManagerInfo>MakingManagerInfoList = new List<MakingManagerInfo>();
	public Dictionary<uint, AlchemyInfoInfo>AlchemyInfoInfoDic = new Dictionary<uint, AlchemyInfoInfo>();
	public Dictionary<uint, ComposeInfoInfo>ComposeInfoInfoDic = new Dictionary<uint, ComposeInfoInfo>();
	public Dictionary<uint, UpgradeInfoInfo>UpgradeInfoInfoDic = new Dictionary<uint, UpgradeInfoInfo>();
	public List<RecipeListInfo>RecipeListInfoList = new List<RecipeListInfo>();
	public List<RecipeStatusInfo>RecipeStatusInfoList = new List<RecipeStatusInfo>();
	public List<TakePlaceInfo>TakePlaceInfoList = new List<TakePlaceInfo>();


	#region [ Low Data LoadLowData]
	/// <summary>
	/// Loads the seven tables one after another in a fixed order. If any parse or load throws, the
	/// exception leaves this method, so the tables loaded before it stay filled and the ones after
	/// it stay as they were.
	/// </summary>
	public void LoadLowData ()
	{
		// The same flag is tested again before every table, so the source for each table follows
		// the value of GameDefine.LowDataBinaryLoad at the moment that table is reached.
		if (GameDefine.LowDataBinaryLoad == false) {
			// The JSON branch adds to the existing collection rather than replacing it. A second
			// call therefore appends every list row again, and Dictionary.Add throws
			// ArgumentException on the first index already present.
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile ("ItemMaking_MakingManager.json" );
			// Each element of the top-level JSON array is one row, read by position. An empty
			// array leaves the collection empty, and a missing key or bad number in any row throws
			// before the rest are read.
			for (int i = 0; i  < jsonData.list.Count; ++i) {
				MakingManagerInfo addtable = new MakingManagerInfo ();
				// The suffix on each JSON key matches the target type: _b is byte, _ui is uint, _s
				// is short, _us is ushort and _j is JsonCustomData. Values outside the type's
				// range throw OverflowException from Parse. For example, "300" fails for a byte,
				// which allows 0 to 255, and "-1" fails for any unsigned type.
				addtable.makingGroup = byte.Parse (jsonData[i]["makingGroup_b"].ToString());
				// Assigning to the property, not its backing field, sends the parsed value through
				// EncryptHelper before it is stored.
				addtable.groupName = uint.Parse (jsonData[i]["groupName_ui"].ToString());
				addtable.groupTab = short.Parse (jsonData[i]["groupTab_s"].ToString());
				addtable.tabArray = byte.Parse (jsonData[i]["tabArray_b"].ToString());
				addtable.tabName = uint.Parse (jsonData[i]["tabName_ui"].ToString());
				MakingManagerInfoList.Add (addtable);
			}
		} else {
			// The binary branch replaces the field with the deserialized list, so the empty list
			// from the initializer is discarded. This file name is the one LowDataConverter
			// writes.
			MakingManagerInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<MakingManagerInfo>>("ItemMaking_MakingManager_Binary.json");	
		}
		if (GameDefine.LowDataBinaryLoad == false) {
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile ("ItemMaking_AlchemyInfo.json" );
			for (int i = 0; i  < jsonData.list.Count; ++i) {
				AlchemyInfoInfo addtable = new AlchemyInfoInfo ();
				// index is a plain field, not a wrapped property, and it becomes the dictionary
				// key a few lines below.
				addtable.index = uint.Parse (jsonData[i]["index_ui"].ToString());
				addtable.tabGroup = ushort.Parse (jsonData[i]["tabGroup_us"].ToString());
				addtable.array = ushort.Parse (jsonData[i]["array_us"].ToString());
				addtable.name = uint.Parse (jsonData[i]["name_ui"].ToString());
				addtable.recipeList = uint.Parse (jsonData[i]["recipeList_ui"].ToString());
				addtable.classId = uint.Parse (jsonData[i]["classId_ui"].ToString());
				addtable.costDesign = uint.Parse (jsonData[i]["costDesign_ui"].ToString());
				addtable.designVisible = byte.Parse (jsonData[i]["designVisible_b"].ToString());
				addtable.costType = byte.Parse (jsonData[i]["costType_b"].ToString());
				addtable.costValue = uint.Parse (jsonData[i]["costValue_ui"].ToString());
				addtable.rate = uint.Parse (jsonData[i]["rate_ui"].ToString());
				addtable.itemType = byte.Parse (jsonData[i]["itemType_b"].ToString());
				addtable.itemGroup = byte.Parse (jsonData[i]["itemGroup_b"].ToString());
				addtable.itemId = uint.Parse (jsonData[i]["itemId_ui"].ToString());
				addtable.resultValue = uint.Parse (jsonData[i]["resultValue_ui"].ToString());
				// Adding under the row's own index means two rows with the same index_ui make
				// Dictionary.Add throw ArgumentException, ending the whole load.
				AlchemyInfoInfoDic.Add(addtable.index , addtable);
			}
		} else {
			// Replaces the whole dictionary with the stored one, keys included, so the keys come
			// from the saved data and are not rebuilt from each row's index.
			AlchemyInfoInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, AlchemyInfoInfo>>("ItemMaking_AlchemyInfo_Binary.json");	
		}
		if (GameDefine.LowDataBinaryLoad == false) {
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile ("ItemMaking_ComposeInfo.json" );
			for (int i = 0; i  < jsonData.list.Count; ++i) {
				ComposeInfoInfo addtable = new ComposeInfoInfo ();
				addtable.index = uint.Parse (jsonData[i]["index_ui"].ToString());
				addtable.tabGroup = ushort.Parse (jsonData[i]["tabGroup_us"].ToString());
				addtable.array = ushort.Parse (jsonData[i]["array_us"].ToString());
				addtable.name = uint.Parse (jsonData[i]["name_ui"].ToString());
				addtable.recipeList = uint.Parse (jsonData[i]["recipeList_ui"].ToString());
				// ComposeInfo differs from AlchemyInfo and UpgradeInfo here: classId comes from
				// the classId_j key and is kept as a JsonCustomData built from that node's text,
				// not parsed as a uint.
				addtable.classId = new JsonCustomData(jsonData[i]["classId_j"].ToString());
				addtable.costDesign = uint.Parse (jsonData[i]["costDesign_ui"].ToString());
				addtable.designVisible = byte.Parse (jsonData[i]["designVisible_b"].ToString());
				addtable.costType = byte.Parse (jsonData[i]["costType_b"].ToString());
				addtable.costValue = uint.Parse (jsonData[i]["costValue_ui"].ToString());
				addtable.rate = uint.Parse (jsonData[i]["rate_ui"].ToString());
				addtable.itemType = byte.Parse (jsonData[i]["itemType_b"].ToString());
				addtable.itemGroup = byte.Parse (jsonData[i]["itemGroup_b"].ToString());
				addtable.itemId = uint.Parse (jsonData[i]["itemId_ui"].ToString());
				addtable.resultValue = uint.Parse (jsonData[i]["resultValue_ui"].ToString());
				// Keyed the same way as AlchemyInfoInfoDic, so index values need to be unique
				// within ComposeInfo but may repeat across the other tables.
				ComposeInfoInfoDic.Add(addtable.index , addtable);
			}
		} else {
			ComposeInfoInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, ComposeInfoInfo>>("ItemMaking_ComposeInfo_Binary.json");	
		}
		if (GameDefine.LowDataBinaryLoad == false) {
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile ("ItemMaking_UpgradeInfo.json" );
			for (int i = 0; i  < jsonData.list.Count; ++i) {
				UpgradeInfoInfo addtable = new UpgradeInfoInfo ();
				addtable.index = uint.Parse (jsonData[i]["index_ui"].ToString());
				addtable.tabGroup = ushort.Parse (jsonData[i]["tabGroup_us"].ToString());
				addtable.array = ushort.Parse (jsonData[i]["array_us"].ToString());
				addtable.name = uint.Parse (jsonData[i]["name_ui"].ToString());
				addtable.recipeList = uint.Parse (jsonData[i]["recipeList_ui"].ToString());
				addtable.classId = uint.Parse (jsonData[i]["classId_ui"].ToString());
				addtable.costDesign = uint.Parse (jsonData[i]["costDesign_ui"].ToString());
				addtable.designVisible = byte.Parse (jsonData[i]["designVisible_b"].ToString());
				addtable.costType = byte.Parse (jsonData[i]["costType_b"].ToString());
				addtable.costValue = uint.Parse (jsonData[i]["costValue_ui"].ToString());
				addtable.rate = uint.Parse (jsonData[i]["rate_ui"].ToString());
				addtable.itemType = byte.Parse (jsonData[i]["itemType_b"].ToString());
				addtable.itemGroup = byte.Parse (jsonData[i]["itemGroup_b"].ToString());
				addtable.itemId = uint.Parse (jsonData[i]["itemId_ui"].ToString());
				addtable.resultValue = uint.Parse (jsonData[i]["resultValue_ui"].ToString());
				// UpgradeInfo rows parse exactly the same keys and types as AlchemyInfo rows; only
				// the source file and target dictionary differ.
				UpgradeInfoInfoDic.Add(addtable.index , addtable);
			}
		} else {
			UpgradeInfoInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, UpgradeInfoInfo>>("ItemMaking_UpgradeInfo_Binary.json");	
		}
		if (GameDefine.LowDataBinaryLoad == false) {
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile ("ItemMaking_RecipeList.json" );
			for (int i = 0; i  < jsonData.list.Count; ++i) {
				RecipeListInfo addtable = new RecipeListInfo ();
				// recipeIndex is stored as a plain field and is not unique-checked, because this
				// table goes into a list; several rows may share one recipeIndex.
				addtable.recipeIndex = uint.Parse (jsonData[i]["recipeIndex_ui"].ToString());
				addtable.array = ushort.Parse (jsonData[i]["array_us"].ToString());
				addtable.recipeItemType = byte.Parse (jsonData[i]["recipeItemType_b"].ToString());
				addtable.recipeItemGroup = byte.Parse (jsonData[i]["recipeItemGroup_b"].ToString());
				addtable.equipEnchantValue = byte.Parse (jsonData[i]["equipEnchantValue_b"].ToString());
				addtable.recipeItemId = uint.Parse (jsonData[i]["recipeItemId_ui"].ToString());
				addtable.takePlaceIdx = uint.Parse (jsonData[i]["takePlaceIdx_ui"].ToString());
				addtable.recipeValue = uint.Parse (jsonData[i]["recipeValue_ui"].ToString());
				// RecipeListInfoList keeps file order, so positional meaning comes only from the
				// JSON array order or the stored binary list.
				RecipeListInfoList.Add (addtable);
			}
		} else {
			RecipeListInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<RecipeListInfo>>("ItemMaking_RecipeList_Binary.json");	
		}
		if (GameDefine.LowDataBinaryLoad == false) {
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile ("ItemMaking_RecipeStatus.json" );
			for (int i = 0; i  < jsonData.list.Count; ++i) {
				RecipeStatusInfo addtable = new RecipeStatusInfo ();
				// RecipeStatus rows carry just three columns; itemIndex stays a plain field while
				// the other two go through EncryptHelper.
				addtable.itemIndex = uint.Parse (jsonData[i]["itemIndex_ui"].ToString());
				addtable.recipeType = byte.Parse (jsonData[i]["recipeType_b"].ToString());
				addtable.useClassType = uint.Parse (jsonData[i]["useClassType_ui"].ToString());
				RecipeStatusInfoList.Add (addtable);
			}
		} else {
			RecipeStatusInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<RecipeStatusInfo>>("ItemMaking_RecipeStatus_Binary.json");	
		}
		if (GameDefine.LowDataBinaryLoad == false) {
			JSONObject jsonData = Singleton<JsonLoader>.instance.LoadJsonFile ("ItemMaking_TakePlace.json" );
			for (int i = 0; i  < jsonData.list.Count; ++i) {
				TakePlaceInfo addtable = new TakePlaceInfo ();
				addtable.takePlaceIdx = uint.Parse (jsonData[i]["takePlaceIdx_ui"].ToString());
				addtable.takePlaceName = uint.Parse (jsonData[i]["takePlaceName_ui"].ToString());
				addtable.quickType = byte.Parse (jsonData[i]["quickType_b"].ToString());
				// quickValue is built from the quickValue_j node's text as a JsonCustomData, like
				// ComposeInfo's classId, so its contents are not checked here.
				addtable.quickValue = new JsonCustomData(jsonData[i]["quickValue_j"].ToString());
				TakePlaceInfoList.Add (addtable);
			}
		} else {
			// Last table in the sequence. If an earlier table threw, this assignment never runs
			// and TakePlaceInfoList keeps its previous contents.
			TakePlaceInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<TakePlaceInfo>>("ItemMaking_TakePlace_Binary.json");	
		}
	}
	#endregion

	#region [Low Data Converter ]
	/// <summary>
	/// Writes each in-memory table to its binary file in the order LoadLowData reads them, then
	/// hands the callback the seven file names in that same order. The data saved is only what the
	/// collections hold now; if they were never loaded, empty tables are written.
	/// </summary>
	public void LowDataConverter (System.Action <List<string>> CB)
	{
		// FileName is reused for every table, so each name is added to FileList before the save
		// call that uses it.
		string FileName ;
		List <string>FileList = new List<string>();
		FileName = "ItemMaking_MakingManager_Binary.json";
		FileList.Add (FileName);
		// The generic type given here has to match the one LoadLowData passes to
		// BinaryLoadTableData for the same file, or the binary path cannot read the table back as
		// that type.
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<MakingManagerInfo>>(FileName , MakingManagerInfoList );
		FileName = "ItemMaking_AlchemyInfo_Binary.json";
		FileList.Add (FileName);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, AlchemyInfoInfo>>(FileName , AlchemyInfoInfoDic );
		FileName = "ItemMaking_ComposeInfo_Binary.json";
		FileList.Add (FileName);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, ComposeInfoInfo>>(FileName , ComposeInfoInfoDic );
		FileName = "ItemMaking_UpgradeInfo_Binary.json";
		FileList.Add (FileName);
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, UpgradeInfoInfo>>(FileName , UpgradeInfoInfoDic );
		FileName = "ItemMaking_RecipeList_Binary.json";
		FileList.Add (FileName);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<RecipeListInfo>>(FileName , RecipeListInfoList );
		FileName = "ItemMaking_RecipeStatus_Binary.json";
		FileList.Add (FileName);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<RecipeStatusInfo>>(FileName , RecipeStatusInfoList );
		FileName = "ItemMaking_TakePlace_Binary.json";
		FileList.Add (FileName);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<TakePlaceInfo>>(FileName , TakePlaceInfoList );

		// CB is invoked synchronously after the last save and is not null-checked; passing null
		// throws NullReferenceException only after all seven files have been written.
		CB (FileList);
	}
	#endregion
	#region [Low Data Table Class ]
	/// <summary>
	/// Marked serializable so whole lists and dictionaries of these rows can pass through
	/// JsonLoader's binary save and load. makingGroup is the only plain field; the other three
	/// values are stored in EncryptHelper's form.
	/// </summary>
	[System.Serializable]
	public class MakingManagerInfo
	{
		public byte makingGroup ;
		/// <summary>
		/// The backing field holds the value returned by SSecureUINT, not the plain number. Code
		/// inside the class should read and write through groupName so both EncryptHelper calls
		/// stay paired.
		/// </summary>
		private uint _groupName ;
		public uint groupName 
		{
			get { return EncryptHelper.GSecureUINT(_groupName); }
			set { _groupName = EncryptHelper.SSecureUINT(value); }
		}
		/// <summary>
		/// short is the only signed type in these tables, so groupTab alone can hold negative
		/// values, from -32768 to 32767.
		/// </summary>
		private short _groupTab ;
		public short groupTab 
		{
			get { return EncryptHelper.GSecureSHORT(_groupTab); }
			set { _groupTab = EncryptHelper.SSecureSHORT(value); }
		}
		private byte _tabArray ;
		public byte tabArray 
		{
			get { return EncryptHelper.GSecureBYTE(_tabArray); }
			set { _tabArray = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _tabName ;
		public uint tabName 
		{
			get { return EncryptHelper.GSecureUINT(_tabName); }
			set { _tabName = EncryptHelper.SSecureUINT(value); }
		}
	}
	/// <summary>
	/// One alchemy entry, stored by LoadLowData under its plain index. Every other column is a
	/// property whose getter calls a GSecure method and whose setter calls the matching SSecure
	/// method for the same width.
	/// </summary>
	[System.Serializable]
	public class AlchemyInfoInfo
	{
		public uint index ;
		/// <summary>
		/// ushort columns use the USHORT pair of EncryptHelper calls. Mixing widths between the
		/// getter and setter would break the round trip.
		/// </summary>
		private ushort _tabGroup ;
		public ushort tabGroup 
		{
			get { return EncryptHelper.GSecureUSHORT(_tabGroup); }
			set { _tabGroup = EncryptHelper.SSecureUSHORT(value); }
		}
		private ushort _array ;
		public ushort array 
		{
			get { return EncryptHelper.GSecureUSHORT(_array); }
			set { _array = EncryptHelper.SSecureUSHORT(value); }
		}
		private uint _name ;
		public uint name 
		{
			get { return EncryptHelper.GSecureUINT(_name); }
			set { _name = EncryptHelper.SSecureUINT(value); }
		}
		private uint _recipeList ;
		public uint recipeList 
		{
			get { return EncryptHelper.GSecureUINT(_recipeList); }
			set { _recipeList = EncryptHelper.SSecureUINT(value); }
		}
		/// <summary>
		/// Unlike ComposeInfoInfo, classId here is a single uint behind EncryptHelper.
		/// </summary>
		private uint _classId ;
		public uint classId 
		{
			get { return EncryptHelper.GSecureUINT(_classId); }
			set { _classId = EncryptHelper.SSecureUINT(value); }
		}
		private uint _costDesign ;
		public uint costDesign 
		{
			get { return EncryptHelper.GSecureUINT(_costDesign); }
			set { _costDesign = EncryptHelper.SSecureUINT(value); }
		}
		private byte _designVisible ;
		public byte designVisible 
		{
			get { return EncryptHelper.GSecureBYTE(_designVisible); }
			set { _designVisible = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _costType ;
		public byte costType 
		{
			get { return EncryptHelper.GSecureBYTE(_costType); }
			set { _costType = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _costValue ;
		public uint costValue 
		{
			get { return EncryptHelper.GSecureUINT(_costValue); }
			set { _costValue = EncryptHelper.SSecureUINT(value); }
		}
		private uint _rate ;
		public uint rate 
		{
			get { return EncryptHelper.GSecureUINT(_rate); }
			set { _rate = EncryptHelper.SSecureUINT(value); }
		}
		private byte _itemType ;
		public byte itemType 
		{
			get { return EncryptHelper.GSecureBYTE(_itemType); }
			set { _itemType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _itemGroup ;
		public byte itemGroup 
		{
			get { return EncryptHelper.GSecureBYTE(_itemGroup); }
			set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _itemId ;
		public uint itemId 
		{
			get { return EncryptHelper.GSecureUINT(_itemId); }
			set { _itemId = EncryptHelper.SSecureUINT(value); }
		}
		private uint _resultValue ;
		public uint resultValue 
		{
			get { return EncryptHelper.GSecureUINT(_resultValue); }
			set { _resultValue = EncryptHelper.SSecureUINT(value); }
		}
	}
	/// <summary>
	/// Same columns as AlchemyInfoInfo except classId, which is a JsonCustomData. That lets one
	/// compose entry carry a structured value where the other two tables carry one number.
	/// </summary>
	[System.Serializable]
	public class ComposeInfoInfo
	{
		/// <summary>
		/// Plain dictionary key, kept outside EncryptHelper like the index fields of the other row
		/// types.
		/// </summary>
		public uint index ;
		private ushort _tabGroup ;
		public ushort tabGroup 
		{
			get { return EncryptHelper.GSecureUSHORT(_tabGroup); }
			set { _tabGroup = EncryptHelper.SSecureUSHORT(value); }
		}
		private ushort _array ;
		public ushort array 
		{
			get { return EncryptHelper.GSecureUSHORT(_array); }
			set { _array = EncryptHelper.SSecureUSHORT(value); }
		}
		private uint _name ;
		public uint name 
		{
			get { return EncryptHelper.GSecureUINT(_name); }
			set { _name = EncryptHelper.SSecureUINT(value); }
		}
		private uint _recipeList ;
		public uint recipeList 
		{
			get { return EncryptHelper.GSecureUINT(_recipeList); }
			set { _recipeList = EncryptHelper.SSecureUINT(value); }
		}
		/// <summary>
		/// Public field with no EncryptHelper wrapping. Whatever LoadLowData or the binary load put
		/// here is read back unchanged.
		/// </summary>
		public JsonCustomData classId ;
		private uint _costDesign ;
		public uint costDesign 
		{
			get { return EncryptHelper.GSecureUINT(_costDesign); }
			set { _costDesign = EncryptHelper.SSecureUINT(value); }
		}
		private byte _designVisible ;
		public byte designVisible 
		{
			get { return EncryptHelper.GSecureBYTE(_designVisible); }
			set { _designVisible = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _costType ;
		public byte costType 
		{
			get { return EncryptHelper.GSecureBYTE(_costType); }
			set { _costType = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _costValue ;
		public uint costValue 
		{
			get { return EncryptHelper.GSecureUINT(_costValue); }
			set { _costValue = EncryptHelper.SSecureUINT(value); }
		}
		private uint _rate ;
		public uint rate 
		{
			get { return EncryptHelper.GSecureUINT(_rate); }
			set { _rate = EncryptHelper.SSecureUINT(value); }
		}
		private byte _itemType ;
		public byte itemType 
		{
			get { return EncryptHelper.GSecureBYTE(_itemType); }
			set { _itemType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _itemGroup ;
		public byte itemGroup 
		{
			get { return EncryptHelper.GSecureBYTE(_itemGroup); }
			set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _itemId ;
		public uint itemId 
		{
			get { return EncryptHelper.GSecureUINT(_itemId); }
			set { _itemId = EncryptHelper.SSecureUINT(value); }
		}
		private uint _resultValue ;
		public uint resultValue 
		{
			get { return EncryptHelper.GSecureUINT(_resultValue); }
			set { _resultValue = EncryptHelper.SSecureUINT(value); }
		}
	}
	/// <summary>
	/// Field-for-field the same shape as AlchemyInfoInfo. A change to one row layout has to be
	/// matched in the JSON parsing block and the binary files for that table.
	/// </summary>
	[System.Serializable]
	public class UpgradeInfoInfo
	{
		public uint index ;
		private ushort _tabGroup ;
		public ushort tabGroup 
		{
			get { return EncryptHelper.GSecureUSHORT(_tabGroup); }
			set { _tabGroup = EncryptHelper.SSecureUSHORT(value); }
		}
		private ushort _array ;
		public ushort array 
		{
			get { return EncryptHelper.GSecureUSHORT(_array); }
			set { _array = EncryptHelper.SSecureUSHORT(value); }
		}
		private uint _name ;
		public uint name 
		{
			get { return EncryptHelper.GSecureUINT(_name); }
			set { _name = EncryptHelper.SSecureUINT(value); }
		}
		private uint _recipeList ;
		public uint recipeList 
		{
			get { return EncryptHelper.GSecureUINT(_recipeList); }
			set { _recipeList = EncryptHelper.SSecureUINT(value); }
		}
		private uint _classId ;
		public uint classId 
		{
			get { return EncryptHelper.GSecureUINT(_classId); }
			set { _classId = EncryptHelper.SSecureUINT(value); }
		}
		private uint _costDesign ;
		public uint costDesign 
		{
			get { return EncryptHelper.GSecureUINT(_costDesign); }
			set { _costDesign = EncryptHelper.SSecureUINT(value); }
		}
		private byte _designVisible ;
		public byte designVisible 
		{
			get { return EncryptHelper.GSecureBYTE(_designVisible); }
			set { _designVisible = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _costType ;
		public byte costType 
		{
			get { return EncryptHelper.GSecureBYTE(_costType); }
			set { _costType = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _costValue ;
		public uint costValue 
		{
			get { return EncryptHelper.GSecureUINT(_costValue); }
			set { _costValue = EncryptHelper.SSecureUINT(value); }
		}
		private uint _rate ;
		public uint rate 
		{
			get { return EncryptHelper.GSecureUINT(_rate); }
			set { _rate = EncryptHelper.SSecureUINT(value); }
		}
		private byte _itemType ;
		public byte itemType 
		{
			get { return EncryptHelper.GSecureBYTE(_itemType); }
			set { _itemType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _itemGroup ;
		public byte itemGroup 
		{
			get { return EncryptHelper.GSecureBYTE(_itemGroup); }
			set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _itemId ;
		public uint itemId 
		{
			get { return EncryptHelper.GSecureUINT(_itemId); }
			set { _itemId = EncryptHelper.SSecureUINT(value); }
		}
		private uint _resultValue ;
		public uint resultValue 
		{
			get { return EncryptHelper.GSecureUINT(_resultValue); }
			set { _resultValue = EncryptHelper.SSecureUINT(value); }
		}
	}
	/// <summary>
	/// One row of the recipe list. Only recipeIndex is plain; the item type, group, enchant value,
	/// item id, takePlaceIdx and recipeValue are all stored through EncryptHelper.
	/// </summary>
	[System.Serializable]
	public class RecipeListInfo
	{
		public uint recipeIndex ;
		private ushort _array ;
		public ushort array 
		{
			get { return EncryptHelper.GSecureUSHORT(_array); }
			set { _array = EncryptHelper.SSecureUSHORT(value); }
		}
		private byte _recipeItemType ;
		public byte recipeItemType 
		{
			get { return EncryptHelper.GSecureBYTE(_recipeItemType); }
			set { _recipeItemType = EncryptHelper.SSecureBYTE(value); }
		}
		private byte _recipeItemGroup ;
		public byte recipeItemGroup 
		{
			get { return EncryptHelper.GSecureBYTE(_recipeItemGroup); }
			set { _recipeItemGroup = EncryptHelper.SSecureBYTE(value); }
		}
		/// <summary>
		/// A byte, so a JSON value above 255 fails in byte.Parse during the JSON load rather than
		/// being truncated.
		/// </summary>
		private byte _equipEnchantValue ;
		public byte equipEnchantValue 
		{
			get { return EncryptHelper.GSecureBYTE(_equipEnchantValue); }
			set { _equipEnchantValue = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _recipeItemId ;
		public uint recipeItemId 
		{
			get { return EncryptHelper.GSecureUINT(_recipeItemId); }
			set { _recipeItemId = EncryptHelper.SSecureUINT(value); }
		}
		/// <summary>
		/// Parsed from the takePlaceIdx_ui key, the same key name TakePlace rows use for their
		/// plain takePlaceIdx field.
		/// </summary>
		private uint _takePlaceIdx ;
		public uint takePlaceIdx 
		{
			get { return EncryptHelper.GSecureUINT(_takePlaceIdx); }
			set { _takePlaceIdx = EncryptHelper.SSecureUINT(value); }
		}
		private uint _recipeValue ;
		public uint recipeValue 
		{
			get { return EncryptHelper.GSecureUINT(_recipeValue); }
			set { _recipeValue = EncryptHelper.SSecureUINT(value); }
		}
	}
	/// <summary>
	/// Three-column row; itemIndex is plain, recipeType is a byte and useClassType a uint, both
	/// stored through EncryptHelper.
	/// </summary>
	[System.Serializable]
	public class RecipeStatusInfo
	{
		public uint itemIndex ;
		private byte _recipeType ;
		public byte recipeType 
		{
			get { return EncryptHelper.GSecureBYTE(_recipeType); }
			set { _recipeType = EncryptHelper.SSecureBYTE(value); }
		}
		private uint _useClassType ;
		public uint useClassType 
		{
			get { return EncryptHelper.GSecureUINT(_useClassType); }
			set { _useClassType = EncryptHelper.SSecureUINT(value); }
		}
	}
	/// <summary>
	/// takePlaceIdx is plain, takePlaceName and quickType are stored through EncryptHelper, and
	/// quickValue is a plain JsonCustomData.
	/// </summary>
	[System.Serializable]
	public class TakePlaceInfo
	{
		public uint takePlaceIdx ;
		private uint _takePlaceName ;
		public uint takePlaceName 
		{
			get { return EncryptHelper.GSecureUINT(_takePlaceName); }
			set { _takePlaceName = EncryptHelper.SSecureUINT(value); }
		}
		private byte _quickType ;
		public byte quickType 
		{
			get { return EncryptHelper.GSecureBYTE(_quickType); }
			set { _quickType = EncryptHelper.SSecureBYTE(value); }
		}
		/// <summary>
		/// Like ComposeInfoInfo.classId, this value has no EncryptHelper wrapping and is exposed as
		/// a public field.
		/// </summary>
		public JsonCustomData quickValue ;
	}
	#endregion
}
