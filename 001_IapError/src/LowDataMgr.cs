/*
 * Holds one object for each game data table, loads them all through LoadLowData, and offers
 * lookups that read their dictionaries and lists by key, by matching fields, or by a full scan.
 * Single-row getters mostly return null when nothing matches, and list getters return an empty
 * list, while the locale getters return a placeholder object built from the id. Several text
 * getters turn the literal two characters "/n" into a newline and "/titlename" into the main
 * unit's nickname taken from NetData; most of them write the converted text back into the stored
 * table entry. The awake status text methods combine CharacterAwakeLowData rows with format
 * strings fetched through GetLocale. The class derives from Immortal<LowDataMgr>, the same generic
 * base through which NetData is reached here with instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Lookup facade over the private table objects below; outside code reaches the table data only
/// through these methods and properties.
/// </summary>
public class LowDataMgr : Immortal<LowDataMgr>
{
	/// <summary>
	/// Each table object is created with the manager, and no code in this class assigns these
	/// fields again, so every getter reads the same instances that LoadLowData loaded.
	/// </summary>
	private CharacterLowData _CharacterLowData = new CharacterLowData();
	private ConfigLowData _ConfigLowData = new ConfigLowData();
	private ItemLowData _ItemLowData = new ItemLowData();
	private RuneLowData _RuneLowData = new RuneLowData();
    private LocaleLowData _LocaleLowData = new LocaleLowData();
	private MonsterLowData _MonsterLowData = new MonsterLowData();
	private ResourceLowData _ResourceLowData = new ResourceLowData();
	private StageInfoLowData _StageInfoLowData = new StageInfoLowData();
	private StoreLowData _StoreLowData = new StoreLowData();
    private SkillPatternLowData _SkillPattern = new SkillPatternLowData();
    private SkillTablesLowData _SkillTablesLowData = new SkillTablesLowData();
    private ContentsLowData _ContentTablesLowData = new ContentsLowData();
    private QuestLowData _QuestTablesLowData = new QuestLowData();
    private ContestLowData _ContestLowData = new ContestLowData();
    private EllaBlessLowData _EllaBlessLowData = new EllaBlessLowData();
    private GuildLowData _GuildLowData = new GuildLowData();
    private StoryLowData _StoryLowData = new StoryLowData();
    private VipLowData _VipLowData = new VipLowData();
    private GameTipLowData _GameTipLowData = new GameTipLowData();
    private DailyCheckLowData _DailyCheckLowData = new DailyCheckLowData();
    private GoodsInfoLowData _GoodsInfoLowData = new GoodsInfoLowData();
    private SideMenuLowData _SideMenuLowData = new SideMenuLowData();
    private LevelingGuideLowData _LevelingGuideLowData = new LevelingGuideLowData();
    private NpcLowData _NpcLowData = new NpcLowData();
    private EventLowData _EventLowData = new EventLowData();
    /// <summary>
    /// Supplies the nick and chat filter dictionaries handed out in the BadWord region.
    /// </summary>
    private BanWomimeVik _BanWomimeVik = new BanWomimeVik();
    private AddSlotDataLowData _AddSlotDataLowData = new AddSlotDataLowData();
    private ItemMakingLowData _ItemMakingLowData = new ItemMakingLowData();
    private PvPRulesLowData _PvPRulesLowData = new PvPRulesLowData();
    private popUpLowData _popUpLowData = new popUpLowData();
    private AuctionLowData _AuctionLowData = new AuctionLowData();
    private EnchantBookLowData _EnchantBookLowData = new EnchantBookLowData();
    private CharacterAwakeLowData _CharacterAwakeLowData = new CharacterAwakeLowData();
    /// <summary>
    /// Calls LoadLowData on every table field in turn. The getters below never load anything
    /// themselves, so lookups made before this call see only what the table objects hold right
    /// after construction. An exception thrown by one load stops the sequence and leaves the tables
    /// after it unloaded.
    /// </summary>
    public void LoadLowData()
    {
        _CharacterLowData.LoadLowData();
        _ConfigLowData.LoadLowData();
        _ItemLowData.LoadLowData();
        _RuneLowData.LoadLowData();
        _LocaleLowData.LoadLowData();
        _MonsterLowData.LoadLowData();
        _ResourceLowData.LoadLowData();
        _StageInfoLowData.LoadLowData();
        _StoreLowData.LoadLowData();
        _SkillPattern.LoadLowData();
        _SkillTablesLowData.LoadLowData();
        _ContentTablesLowData.LoadLowData();
        _QuestTablesLowData.LoadLowData();
        _ContestLowData.LoadLowData();
        _EllaBlessLowData.LoadLowData();
        _GuildLowData.LoadLowData();
        _StoryLowData.LoadLowData();		
        _VipLowData.LoadLowData();		
        _GameTipLowData.LoadLowData();		
        _DailyCheckLowData.LoadLowData();		
        _GoodsInfoLowData.LoadLowData();		
        _SideMenuLowData.LoadLowData();		
        _LevelingGuideLowData.LoadLowData();		
        _NpcLowData.LoadLowData();		
        _EventLowData.LoadLowData();		
        _BanWomimeVik.LoadLowData();
        _AddSlotDataLowData.LoadLowData();		
        _ItemMakingLowData.LoadLowData();		
        _PvPRulesLowData.LoadLowData();		
        _popUpLowData.LoadLowData();
        _AuctionLowData.LoadLowData();		
        _EnchantBookLowData.LoadLowData();
        _CharacterAwakeLowData.LoadLowData();
    }
    
    /// <summary>
    /// Hands back the list the enchant book table holds as is; no new list is built here.
    /// </summary>
    public List<EnchantBookLowData.DataInfo> GetEnchantBookList()
    {
        return _EnchantBookLowData.DataInfoList;
    }

    /// <summary>
    /// Returns the first row whose group, grade, tier and enchant all equal the arguments, or null.
    /// The predicate tests the fields in a different order from the parameters, but each parameter
    /// is compared only to its own field.
    /// </summary>
    public EnchantBookLowData.DataInfo GetEnchantBoolData(byte ItemGroup, byte ItemGrade, byte tier, byte Enchant)
    {
        return _EnchantBookLowData.DataInfoList.Find(data => data.itemGrade == ItemGrade && data.itemGroup == ItemGroup && data.enchant == Enchant && data.tier == tier);
    }
	#region CharacterLowData
	
    /// <summary>
    /// The ulong id is cast to uint before the lookup, so only its low 32 bits count: an id of
    /// 4294967297 (2^32 + 1) looks up key 1. Returns null when the key is absent.
    /// </summary>
    public CharacterLowData.BaseDataInfo GetUnitData(ulong id)
    {
        if (_CharacterLowData.BaseDataInfoDic.ContainsKey((uint)id))
        {
            return _CharacterLowData.BaseDataInfoDic[(uint)id];
        }

        return null;
    }

    /// <summary>
    /// Direct key lookup in the transform table; null when the id is absent.
    /// </summary>
    public CharacterLowData.TransformInfo GetTransformInfo(uint id)
    {
        if (_CharacterLowData.TransformInfoDic.ContainsKey(id))
        {
            return _CharacterLowData.TransformInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// Scans every transform entry of the class and keeps the last one, in dictionary enumeration
    /// order, whose needLevel is at or below level. Example: entries with needLevel 1, 30 and 60
    /// enumerated in that order and level 45 give the needLevel 30 entry, because 60 fails the
    /// test. Null when the class has no entry or every needLevel is above level.
    /// </summary>
    public CharacterLowData.TransformInfo GetTransformInfo(uint classtype, uint level)
    {
        CharacterLowData.TransformInfo transformInfo = null;

        foreach (KeyValuePair<uint, CharacterLowData.TransformInfo> pair in _CharacterLowData.TransformInfoDic)
        {
            if (pair.Value.classId == classtype)
            {
                if (pair.Value.needLevel <= level)
                {
                    transformInfo = pair.Value;
                }
            }
        }

        return transformInfo;
    }

    /// <summary>
    /// Linear scan that returns the first transform whose resourceId matches; null when none does.
    /// </summary>
    public CharacterLowData.TransformInfo GetTransformInfo_FromResourceID(uint nResoureId)
    {
        foreach (KeyValuePair<uint, CharacterLowData.TransformInfo> pair in _CharacterLowData.TransformInfoDic)
        {
            if (pair.Value.resourceId == nResoureId)
            {
                return pair.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// Exposes the transform dictionary itself, so callers enumerate and can change the same
    /// entries the lookups above read.
    /// </summary>
    public Dictionary<uint, CharacterLowData.TransformInfo> GetTransformDic()
    {
        return _CharacterLowData.TransformInfoDic;
    }

    /// <summary>
    /// Exp rows are keyed by a short level; a level with no row gives null.
    /// </summary>
    public CharacterLowData.ExpInfo GetExpData(short level)
    {
        if (_CharacterLowData.ExpInfoDic.ContainsKey(level))
        {
            return _CharacterLowData.ExpInfoDic[level];
        }

        return null;
    }

    /// <summary>
    /// Walks the exp rows in enumeration order and returns the level of the last row whose totalExp
    /// is at or below exp, stopping at the first row above it, so rows are expected in ascending
    /// totalExp order. Example: rows (level 1, 0), (2, 100), (3, 250) with exp 180 set ret to 1,
    /// then 2, then break at 250, giving 2.
    /// </summary>
    public uint GetLevel(ulong exp)
    {
        // Starting at 1 means an empty exp table, or an exp below the first row's totalExp, yields
        // level 1.
        uint ret = 1;

        foreach (KeyValuePair<short, CharacterLowData.ExpInfo> data in _CharacterLowData.ExpInfoDic)
        {
            if (exp < data.Value.totalExp)
            {
                break;
            }

            ret = (uint)data.Value.level;
        }

        return ret;
    }

    /// <summary>
    /// First base unit whose resourceId matches, found by scanning the whole dictionary; null when
    /// none does.
    /// </summary>
    public CharacterLowData.BaseDataInfo GetUnitDataFromResourceId(uint resourceId)
    {
        foreach (KeyValuePair<uint, CharacterLowData.BaseDataInfo> data in _CharacterLowData.BaseDataInfoDic)
        {
            if (data.Value.resourceId == resourceId)
            {
                return data.Value;
            }
        }

        return null;
    }
	#endregion


	#region ResourceLowData
	/// <summary>
	/// Returns the resource unit dictionary itself instead of building a list.
	/// </summary>
	public Dictionary<uint, ResourceLowData.UnitInfo> GetResourceUnitDic()
	{
		return _ResourceLowData.UnitInfoDic;
	}

	/// <summary>
	/// id 는 unitId
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public ResourceLowData.UnitInfo GetResourceUnitData(uint id)
	{
		// Null when the resource table holds no unit row for the id.
		if (_ResourceLowData.UnitInfoDic.ContainsKey(id))
		{
			return _ResourceLowData.UnitInfoDic[id];
		}

		return null;
	}


    /// <summary>
    /// NPC resource rows live in their own dictionary, apart from unit rows; null when the id is
    /// absent.
    /// </summary>
    public ResourceLowData.NpcInfo GetResourceNpcData(uint id)
	{
		if (_ResourceLowData.NpcInfoDic.ContainsKey(id))
		{
			return _ResourceLowData.NpcInfoDic[id];
		}

		return null;
	}
	#endregion

	
	#region ItemLowData

	/// <summary>
	/// Returns the item dictionary itself; GetItemData and GetAssetData read the same dictionary.
	/// </summary>
	public Dictionary<uint, ItemLowData.DataInfo> GetItemDatas()
	{
		return _ItemLowData.DataInfoDic;
	}

    /// <summary>
    /// Single keyed lookup; null when the item id has no row.
    /// </summary>
    public ItemLowData.DataInfo GetItemData(uint id)
    {
        if (_ItemLowData.DataInfoDic.ContainsKey(id))
        {
            return _ItemLowData.DataInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// Maps each listed cost type to a fixed item id and fetches that item through GetItemData. The
    /// result is null either when the enum value has no case here or when the mapped id has no item
    /// row.
    /// </summary>
    public ItemLowData.DataInfo GetAssetData(eCostType _eCostType)
    {
        switch (_eCostType)
        {
            case eCostType.GOLD: return GetItemData(1601001);
            case eCostType.RUBY: return GetItemData(1601002);
            case eCostType.DIA: return GetItemData(1601003);
            case eCostType.MITHRIL: return GetItemData(1601004);
            case eCostType.ACHIEVEMENT: return GetItemData(1601005);
            case eCostType.HONOR: return GetItemData(1601006);
            case eCostType.HOLYWATER: return GetItemData(1601007);
            case eCostType.KINGDOMSCOIN: return GetItemData(1601008);
            case eCostType.GUILDCOIN: return GetItemData(1601009);
            case eCostType.MILEAGE: return GetItemData(1601010);
            case eCostType.VIPPOINT: return GetItemData(1601011);
            case eCostType.DARKCOIN: return GetItemData(1601012);

        }
        return null;
    }

	/// <summary>
	/// Returns the equipment dictionary itself.
	/// </summary>
	public Dictionary<uint, ItemLowData.EquipmentInfo> GetEquipDataDic()
	{
		return _ItemLowData.EquipmentInfoDic;
	}

    /// <summary>
    /// Builds a new list of equipment rows whose itemGroup equals the slot type's int value;
    /// eEquipSlotType.NONE matches every group. A nonzero nCid also keeps only rows whose classType
    /// passes UIHelper.ClassTypeCheck against it, while the default 0 skips that class test.
    /// </summary>
    public List<ItemLowData.EquipmentInfo> GetEquipDataList(eEquipSlotType eEqiupType, int nCid=0)
    {
        List<ItemLowData.EquipmentInfo> retList = new List<ItemLowData.EquipmentInfo>();

        foreach (KeyValuePair<uint, ItemLowData.EquipmentInfo> pair in _ItemLowData.EquipmentInfoDic)
        {
            if ((int)eEqiupType == pair.Value.itemGroup || eEqiupType == eEquipSlotType.NONE)
            {
                if (nCid != 0)
                {
                    // Both values are cast to eUnitClassType before the check; a row that fails is
                    // skipped with continue and never reaches the Add.
                    if (UIHelper.ClassTypeCheck((eUnitClassType)(nCid), (eUnitClassType)(pair.Value.classType)) == false)
                        continue;
                }

                retList.Add(pair.Value);
            }
        }

        return retList;
    }

    /// <summary>
    /// Null when the equipment id has no row.
    /// </summary>
    public ItemLowData.EquipmentInfo GetEquipmentData(uint id)
    {
        if (_ItemLowData.EquipmentInfoDic.ContainsKey(id))
        {
            return _ItemLowData.EquipmentInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// First enchant row whose enchantId and enchantValue both match, or null.
    /// </summary>
    public ItemLowData.EnchantInfo GetEnchantData(uint idx, uint nEnchant)
    {
        return _ItemLowData.EnchantInfoList.Find(data => data.enchantId == idx && data.enchantValue == nEnchant);
    }

    /// <summary>
    /// Linear search for the first upgrade row whose itemGroup equals the slot type's int value and
    /// whose tier equals byTier; null when no row has both.
    /// </summary>
    public ItemLowData.UpgradeInfo GetUpgradeData(eEquipSlotType eItemGroup, byte byTier)
    {
        for (int j = 0; j < _ItemLowData.UpgradeInfoList.Count; j++)
        {
            if (_ItemLowData.UpgradeInfoList[j].itemGroup == (int)eItemGroup && _ItemLowData.UpgradeInfoList[j].tier == byTier)
                return _ItemLowData.UpgradeInfoList[j];
        }
        return null;
    }

    /// <summary>
    /// 룬
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ItemLowData.RuneInfo GetRuneInfo(uint id)
	{
		// Rune rows are read from the item table, not from the rune table used by the methods
		// below; null when the id is absent.
		if (_ItemLowData.RuneInfoDic.ContainsKey(id))
		{
			return _ItemLowData.RuneInfoDic[id];
		}

		return null;
	}

	/// <summary>
	/// Compose, change and callback rows are each keyed by tier in their own dictionary, and each
	/// of these three getters returns null for a tier with no row.
	/// </summary>
	public RuneLowData.ComposeInfo GetRuneComposeInfo(byte byTier)
	{
		if (_RuneLowData.ComposeInfoDic.ContainsKey(byTier))
		{
			return _RuneLowData.ComposeInfoDic[byTier];
		}
		return null;
	}

	public RuneLowData.ChangeInfo GetRuneChangeInfo(byte byTier)
	{
		if (_RuneLowData.ChangeInfoDic.ContainsKey(byTier))
		{
			return _RuneLowData.ChangeInfoDic[byTier];
		}
		return null;
	}

	public RuneLowData.CallbackInfo GetRuneCallbackInfo(byte byTier)
	{
		if (_RuneLowData.CallbackInfoDic.ContainsKey(byTier))
        {
			return _RuneLowData.CallbackInfoDic[byTier];
		}
		return null;
	}

	/// <summary>
	/// Cash socket rows are keyed by slot number instead of tier; null when the slot has no row.
	/// </summary>
	public RuneLowData.CashSocketInfo GetRuneCashSocketInfo(byte SlotNum)
	{
		if (_RuneLowData.CashSocketInfoDic.ContainsKey(SlotNum))
		{
			return _RuneLowData.CashSocketInfoDic[SlotNum];
		}
		return null;
	}

	/// <summary>
	/// Collects every add-option row of the tier into a new list in list order; an unknown tier
	/// gives an empty list, not null.
	/// </summary>
	public List<RuneLowData.AddOptionInfo> GetRuneAddOptionList(byte byTier)
	{
		List<RuneLowData.AddOptionInfo> retInfo = new List<RuneLowData.AddOptionInfo>();

		for (int i = 0; i < _RuneLowData.AddOptionInfoList.Count; i++)
		{
			if (_RuneLowData.AddOptionInfoList[i].tier == byTier)
			{
				retInfo.Add(_RuneLowData.AddOptionInfoList[i]);
			}
		}

		return retInfo;
	}

	/// <summary>
	/// First add-option row whose optionIndex equals the id, across all tiers; null when none does.
	/// </summary>
	public RuneLowData.AddOptionInfo GetRuneAddOptionInfo(uint nOptionID)
	{
		RuneLowData.AddOptionInfo retStruct = _RuneLowData.AddOptionInfoList.Find(inData => inData.optionIndex == nOptionID);
		return retStruct;
	}
	#endregion


	#region StoreLowData
	/// <summary>
	/// 카테고리별 상점정보
	/// </summary>
	/// <param name="_storeGroup"></param>
	/// <returns></returns>
	public List<StoreLowData.DataInfo> GetStoreByCategory(byte _storeGroup)
	{
		// A new list of all store rows whose storeGroup equals the category, in dictionary
		// enumeration order; empty when none match.
		List<StoreLowData.DataInfo> list = new List<StoreLowData.DataInfo>();

		foreach (KeyValuePair<uint, StoreLowData.DataInfo> pair in _StoreLowData.DataInfoDic)
		{
			if (pair.Value.storeGroup == _storeGroup)
				list.Add(pair.Value);
		}

		return list;
	}

	/// <summary>
	/// 골드, 다이아, 루비 구매/판매 정보
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public StoreLowData.DataInfo GetStoreData(uint id)
	{
		// Keyed lookup by store id; null when absent.
		if (_StoreLowData.DataInfoDic.ContainsKey(id))
		{
			return _StoreLowData.DataInfoDic[id];
		}
		
		return null;

	}

	/// <summary>
	/// 버프 정보
	/// </summary>
	/// <returns></returns>
	public List<StoreLowData.BuffInfo> GetStoreBuffList()
	{
		// Copies every buff row of the store table into a new list with no filter.
		List<StoreLowData.BuffInfo> list = new List<StoreLowData.BuffInfo>();
		
		foreach (KeyValuePair<uint, StoreLowData.BuffInfo> pair in _StoreLowData.BuffInfoDic)
		{
			list.Add(pair.Value);
		}
		
		return list;
	}
	/// <summary>
	/// Null when the store buff id is absent.
	/// </summary>
	public StoreLowData.BuffInfo GetStoreBuffInfo(uint id)
	{
		if (_StoreLowData.BuffInfoDic.ContainsKey(id))
		{
			return _StoreLowData.BuffInfoDic[id];
		}
		
		return null;
		
	}

	/// <summary>
	/// First package row of the store; GetStorePackageInfoList below returns all of them, for
	/// stores that have several package rows.
	/// </summary>
	public StoreLowData.PackageDataInfo GetStorePackageInfo(uint storeid)
	{


		return _StoreLowData.PackageDataInfoList.Find(data => data.storeId == storeid);
	}

    /// <summary>
    /// FindAll yields a new list, empty when the store has no package rows.
    /// </summary>
    public List<StoreLowData.PackageDataInfo> GetStorePackageInfoList(uint storeId)
    {
        return _StoreLowData.PackageDataInfoList.FindAll(data => data.storeId == storeId);
    }

	/// <summary>
	/// Growth and monthly manager rows are keyed by package id in separate dictionaries; both
	/// getters return null when the package has no row.
	/// </summary>
	public StoreLowData.GrowthManagerInfo GetStoreGrowManagerInfo(uint packageId)
	{
		if (_StoreLowData.GrowthManagerInfoDic.ContainsKey(packageId) == true)
		{
			return _StoreLowData.GrowthManagerInfoDic[packageId];
		}

		return null;
	}

	public StoreLowData.MonthlyManagerInfo GetStoreMonthManagerInfo(uint packageId)
	{
		if (_StoreLowData.MonthlyManagerInfoDic.ContainsKey(packageId) == true)
		{
			return _StoreLowData.MonthlyManagerInfoDic[packageId];
		}

		return null;
	}

	/// <summary>
	/// All monthly goods rows with the given GoodsIdx, as a new list built by FindAll.
	/// </summary>
	public List<StoreLowData.MonthlyGoodsInfo> GetStoreMonthlyGoodsInfoList(uint goodsIdx)
	{
		return _StoreLowData.MonthlyGoodsInfoList.FindAll(data => data.GoodsIdx == goodsIdx);
	}

	#endregion


	#region ConfigLowData
	/// <summary>
	/// Returns the value stored under the string key, or 0 when the key is missing, so a caller
	/// cannot tell a missing key from a stored zero.
	/// </summary>
	public uint GetConfigValue(string strKey)
	{
		if (_ConfigLowData.DataInfoDic.ContainsKey(strKey))
		{
			return _ConfigLowData.DataInfoDic[strKey].value;
		}
		
		return 0;
	}
	#endregion


    #region LocaleLowData
    //index 캐시템, 버프 , 옥션

    public LocaleLowData.DataInfo GetLocale(uint id)
    {

        // A missing id returns a fresh placeholder whose title and desc are the id followed by a
        // fixed suffix. It is not added to the dictionary, so every miss builds a new object.
        if (_LocaleLowData.DataInfoDic.ContainsKey(id) == false)
        {
            return new LocaleLowData.DataInfo()
            {
                title = id.ToString() + "번 테이블 없음",
                desc = id.ToString() + "번 테이블 없음"
            };
        }
        // The literal two-character sequence "/n" becomes a real newline, and the result is
        // written back into the stored entry, so later calls get the converted text and the
        // Replace finds nothing more to change.
        _LocaleLowData.DataInfoDic[id].title = _LocaleLowData.DataInfoDic[id].title.Replace("/n", "\n");
        _LocaleLowData.DataInfoDic[id].desc = _LocaleLowData.DataInfoDic[id].desc.Replace("/n", "\n");

        return _LocaleLowData.DataInfoDic[id];
    }

    public LocaleLowData.QuestInfo GetQuestLocale(uint id)
    {
        // The placeholder for a missing quest id sets only questName; text and textvalue keep
        // whatever defaults the type gives them.
        if (_LocaleLowData.QuestInfoDic.ContainsKey(id) == false)
        {
            return new LocaleLowData.QuestInfo()
            {
                questName = id.ToString() + "번 테이블 없음"
            };
        }

        // All three quest texts are converted and stored back in the same way as in GetLocale.
        _LocaleLowData.QuestInfoDic[id].questName = _LocaleLowData.QuestInfoDic[id].questName.Replace("/n", "\n");
        _LocaleLowData.QuestInfoDic[id].text = _LocaleLowData.QuestInfoDic[id].text.Replace("/n", "\n");
        _LocaleLowData.QuestInfoDic[id].textvalue = _LocaleLowData.QuestInfoDic[id].textvalue.Replace("/n", "\n");
        return _LocaleLowData.QuestInfoDic[id];
    }

    public LocaleLowData.MailDataInfo GetmailLocale(ushort mailType)
    {
        // Mail text is keyed by a ushort mail type; a missing type gets a placeholder that carries
        // the type and a text built from it.
        if (_LocaleLowData.MailDataInfoDic.ContainsKey(mailType) == false)
        {
            return new LocaleLowData.MailDataInfo()
            {
                mailType = mailType,
                text = mailType.ToString() + "번 테이블 없음"
            };
        }

        // Only the text field is converted, and the stored entry is updated in place.
        _LocaleLowData.MailDataInfoDic[mailType].text = _LocaleLowData.MailDataInfoDic[mailType].text.Replace("/n", "\n");

        return _LocaleLowData.MailDataInfoDic[mailType];
    }

    /// <summary>
    /// Every tutorial dialog row of the quest and dialog type, in list order; no newline or
    /// nickname conversion is applied, unlike GetQuestDialogList below.
    /// </summary>
    public List<LocaleLowData.TutorialDialogInfo> GetTutorialLocalList(uint questId, byte dialogType)
    {
        return _LocaleLowData.TutorialDialogInfoList.FindAll(data => data.questId == questId && data.dialogType == dialogType);
    }

    /// <summary>
    /// 스토리 퀘스트 스타트 체인지 다이얼로그 리스트
    /// </summary>
    /// <param name="nQuestIdx"></param>
    /// <param name="nType"></param>
    /// <returns></returns>
    public List<LocaleLowData.QuestDialogInfo> GetQuestDialogList(uint nQuestIdx, int nType)
    {
        // Only matching rows are converted: "/n" becomes a newline and "/titlename" becomes the
        // main unit's nickname. Both results are written back into the shared row, so after the
        // first call the placeholder is gone and later calls keep the nickname inserted first.
        List<LocaleLowData.QuestDialogInfo> retList = new List<LocaleLowData.QuestDialogInfo>();
        for (int i = 0; i < _LocaleLowData.QuestDialogInfoList.Count; i++)
        {
            if (_LocaleLowData.QuestDialogInfoList[i].questId == nQuestIdx && _LocaleLowData.QuestDialogInfoList[i].dialogType == nType)
            {
                _LocaleLowData.QuestDialogInfoList[i].text = _LocaleLowData.QuestDialogInfoList[i].text.Replace("/n", "\n");
                // NetData's MainUnit is read for each matching row, so the main unit has to be set
                // before dialogs of a matching quest are requested.
                _LocaleLowData.QuestDialogInfoList[i].text = _LocaleLowData.QuestDialogInfoList[i].text.Replace("/titlename", Immortal<NetData>.instance.MainUnit.strNick);
                retList.Add(_LocaleLowData.QuestDialogInfoList[i]);
            }
        }
        return retList;
    }


    /// <summary>
    /// Gathers every talk line of the NPC and returns one picked at random, or string.Empty when
    /// the NPC has no line.
    /// </summary>
    public string GetNpcTalk(uint NpcId)
    {
        List<string> talkList = new List<string>();

        for (int i = 0; i < _LocaleLowData.NpcTalkInfoList.Count; ++i)
        {
            if (_LocaleLowData.NpcTalkInfoList[i].id == NpcId)
            {
                talkList.Add(_LocaleLowData.NpcTalkInfoList[i].talk);
            }
        }

        if (talkList.Count == 0)
        {
            return string.Empty;
        }

        // UnityEngine.Random.Range with int bounds excludes the upper bound, so three lines give
        // an index of 0, 1 or 2. Only the returned copy is converted; the stored lines keep their
        // "/n" and "/titlename" text.
        string str = talkList[UnityEngine.Random.Range(0, talkList.Count)];
        str = str.Replace("/n", "\n");
        str = str.Replace("/titlename", Immortal<NetData>.instance.MainUnit.strNick);
        return str;
    }



    #endregion

	#region BadWord

	/// <summary>
	/// Hands back the nick filter dictionary of the BadWord table as the table holds it.
	/// </summary>
	public Dictionary<uint, BanWomimeVik.NickFilterInfo> GetNickFilterDic()
	{
		return _BanWomimeVik.NickFilterInfoDic;
	}

	/// <summary>
	/// Chat filter counterpart of GetNickFilterDic, also returned as the table holds it.
	/// </summary>
	public Dictionary<uint, BanWomimeVik.ChatFilterInfo> GetChatFilterDic()
	{
		return _BanWomimeVik.ChatFilterInfoDic;
	}

	#endregion

	#region NpcLowData

	/// <summary>
	/// New list of NPC rows whose area equals the stage enum's uint value; empty when the stage has
	/// none.
	/// </summary>
	public List<NpcLowData.InfoInfo> GetStageNpcInfoList(eSTAGEIDX eStageIdx)
	{
		List<NpcLowData.InfoInfo> retList = new List<NpcLowData.InfoInfo>();

		foreach (KeyValuePair<uint, NpcLowData.InfoInfo> pair in _NpcLowData.InfoInfoDic)
		{
			if (pair.Value.area == (uint)eStageIdx)
			{
				retList.Add(pair.Value);
			}
		}

		return retList;
	}

	/// <summary>
	/// Null when the NPC index is absent.
	/// </summary>
	public NpcLowData.InfoInfo GetStageNpcInfo(uint nNpcIdx)
	{
		if (_NpcLowData.InfoInfoDic.ContainsKey(nNpcIdx))
		{
			return _NpcLowData.InfoInfoDic[nNpcIdx];
		}

		return null;
	}

    /// <summary>
    /// 환상의 숲 
    /// </summary>
    /// <param name="npcIndex"></param>
    /// <returns></returns>
    public NpcLowData.IllusionlDungeonNPCInfo GetIllusionlDungeonNPCInfo(uint npcIndex)
    {
        // Null when the dungeon NPC index is absent.
        if (_NpcLowData.IllusionlDungeonNPCInfoDic.ContainsKey(npcIndex) == true)
        {
            return _NpcLowData.IllusionlDungeonNPCInfoDic[npcIndex];
        }

        return null;
    }

    /// <summary>
    /// 용 던전 npc정보
    /// </summary>
    /// <returns>The gold dungeon NPC info.</returns>
    /// <param name="npcIndex">Npc index.</param>
    public NpcLowData.GoldDungeonNPCInfo GetGoldDungeonNPCInfo(uint npcIndex)
    {
        // Same keyed pattern for the gold dungeon NPC dictionary; null when absent.
        if (_NpcLowData.GoldDungeonNPCInfoDic.ContainsKey(npcIndex) == true)
        {
            return _NpcLowData.GoldDungeonNPCInfoDic[npcIndex];
        }

        return null;
    }

	#endregion


	#region MonsterLowData
	/// <summary>
	/// Copies all monster base rows into a new list with no filter.
	/// </summary>
	public List<MonsterLowData.BaseDataInfo> GetMonsterBaseList()
	{
		List<MonsterLowData.BaseDataInfo> retList = new List<MonsterLowData.BaseDataInfo>();

		foreach (KeyValuePair<uint, MonsterLowData.BaseDataInfo> pair in _MonsterLowData.BaseDataInfoDic)
		{
			retList.Add(pair.Value);
		}

		return retList;
	}


	/// <summary>
	/// As in GetUnitData, the ulong id is narrowed to uint, so only its low 32 bits select the row.
	/// </summary>
	public MonsterLowData.BaseDataInfo GetMonsterInfo(ulong id)
	{
		if (_MonsterLowData.BaseDataInfoDic.ContainsKey((uint)id))
		{
			return _MonsterLowData.BaseDataInfoDic[((uint)id)];
		}

		return null;
	}

    /// <summary>
    /// First base row whose stage field equals stageId, found by a full scan; when several monsters
    /// share the stage, whichever is enumerated first is returned.
    /// </summary>
    public MonsterLowData.BaseDataInfo GetMonsterInfoFromStageId(uint stageId)
    {
        foreach (KeyValuePair<uint, MonsterLowData.BaseDataInfo> pair in _MonsterLowData.BaseDataInfoDic)
        {
            if (pair.Value.stage == stageId)
            {
                return pair.Value;
            }
        }

        return null;
    }

	/// <summary>
	/// Walks the respawn rows of the stage and returns the base data of each monster whose respawn
	/// gradeType equals grade; with isboss set, boss-grade rows are taken as well. With overLap
	/// set, a monster already in the result is skipped so each monsterId appears once; without it,
	/// a monster spawned by three rows appears three times.
	/// </summary>
	public List<MonsterLowData.BaseDataInfo> GetMonsterInfoList(uint stageIdx, byte grade, bool overLap = false, bool isboss = false)
	{
		List<MonsterLowData.BaseDataInfo> retList = new List<MonsterLowData.BaseDataInfo>();

		for (int i = 0; i < _MonsterLowData.RespawnInfoList.Count; ++i)
		{
			if (_MonsterLowData.RespawnInfoList[i].stage == stageIdx)
			{
                // Any grade argument combined with isboss still admits boss rows, because the two
                // tests are joined by OR.
                if (_MonsterLowData.RespawnInfoList[i].gradeType == grade || (isboss && _MonsterLowData.RespawnInfoList[i].gradeType ==(byte) eMonsterGrade.MGRADEBOSS)) // 보스던전에서는 보스타입도 특수타입처리해준다.
				{
					if (overLap)
					{
						MonsterLowData.BaseDataInfo retStruct = retList.Find(indata => indata.monsterId == _MonsterLowData.RespawnInfoList[i].monsterId);

						if (retStruct != null)
							continue;
					}
					// The respawn row's monsterId is used as a key with no ContainsKey check, so a
					// respawn row naming a monster missing from the base table throws
					// KeyNotFoundException.
					retList.Add(_MonsterLowData.BaseDataInfoDic[_MonsterLowData.RespawnInfoList[i].monsterId]);
				}
			}
		}
		return retList;
	}

	/// <summary>
	/// 해당스테이지에있는 몬스터 정보를 가져온다
	/// </summary>
	/// <param name="stageidx"></param>
	/// <returns></returns>
	public Dictionary<uint, MonsterLowData.RespawnInfo> GetMonsterSpawnDic(uint stageidx)
	{
		// The result is keyed by monsterGroup, and Dictionary.Add throws ArgumentException if two
		// respawn rows of the stage share a monsterGroup, so each group in a stage is expected to
		// have one row.
		Dictionary<uint, MonsterLowData.RespawnInfo> retList = new Dictionary<uint, MonsterLowData.RespawnInfo>();
		for (int i = 0; i < _MonsterLowData.RespawnInfoList.Count; ++i)
		{
			if (_MonsterLowData.RespawnInfoList[i].stage == stageidx)
			{
                retList.Add((uint)_MonsterLowData.RespawnInfoList[i].monsterGroup, _MonsterLowData.RespawnInfoList[i]);
			}
		}

		return retList;
	}

	public Dictionary<uint, MonsterLowData.RespawnInfo> GetMonsterSpawnWithGroupDic(uint stageidx,short group)
	{
		// Same walk as GetMonsterSpawnDic but filtered by spawnGroup too and keyed by monsterId;
		// two rows with the same monsterId in one stage and spawn group make Add throw.
		Dictionary<uint, MonsterLowData.RespawnInfo> retList = new Dictionary<uint, MonsterLowData.RespawnInfo>();
		for (int i = 0; i < _MonsterLowData.RespawnInfoList.Count; ++i)
		{
			if (_MonsterLowData.RespawnInfoList[i].stage == stageidx && _MonsterLowData.RespawnInfoList[i].spawnGroup == group)
			{
				retList.Add(_MonsterLowData.RespawnInfoList[i].monsterId, _MonsterLowData.RespawnInfoList[i]);
			}
		}

		return retList;
	}

    /// <summary>
    /// First respawn row for the stage and monster pair, or null.
    /// </summary>
    public MonsterLowData.RespawnInfo GetMonsterRespawnInfoWithMonsterId(uint stageid, uint monsterid)
    {
       return _MonsterLowData.RespawnInfoList.Find(data => data.stage == stageid && data.monsterId == monsterid);
    }

	/// <summary>
	/// Picks a random talk line for the unit and talk type. When enemy is true an empty string is
	/// added first as one more candidate, so the result can be empty even when lines exist: with
	/// three lines, one pick in four returns string.Empty. No newline or nickname replacement is
	/// applied, unlike GetNpcTalk.
	/// </summary>
	public string GetMoneterTalk(uint unitid, uint type, bool enemy)
	{
		List<string> talkList = new List<string>();

		if (enemy)
		{
			talkList.Add(string.Empty);
		}

		for (int i = 0; i < _MonsterLowData.MonsterTalkInfoList.Count; ++i)
		{
			if (_MonsterLowData.MonsterTalkInfoList[i].id == unitid && _MonsterLowData.MonsterTalkInfoList[i].talktype == type)
			{
				talkList.Add(_MonsterLowData.MonsterTalkInfoList[i].talk);
			}
		}

		// With enemy set the list already holds one entry, so this branch runs only when enemy is
		// false and no line matches.
		if (talkList.Count == 0)
		{
			return string.Empty;
		}

		return talkList[UnityEngine.Random.Range(0, talkList.Count)];
	}
	#endregion

	#region SkillPatternLowData
    
    /// <summary>
    /// All region boss pattern rows of the group, as a new list from FindAll.
    /// </summary>
    public List<SkillPatternLowData.RegionBossInfo> GetRegionBossInfoList(uint group)
    {
        return _SkillPattern.RegionBossInfoList.FindAll(data => data.groupId == group);
    }

	/// <summary>
	/// Every gold dungeon pattern row of the monster; GetSkillPatternGoldDragon below narrows the
	/// same list to one pattern.
	/// </summary>
	public List<SkillPatternLowData.GoldDungeonInfo> GetGoldDragonList(uint monsteridx)
	{
		return _SkillPattern.GoldDungeonInfoList.FindAll(data => data.monsterIdx == monsteridx);
	}

	/// <summary>
	/// First action row with the pattern id, or null.
	/// </summary>
	public SkillPatternLowData.ActionInfo SkillPatternAction(uint id)
	{
		return _SkillPattern.ActionInfoList.Find(data => data.patternId == id);
	}

	public SkillPatternLowData.GoldDungeonInfo GetSkillPatternGoldDragon(uint id, uint pattern)
	{
		return _SkillPattern.GoldDungeonInfoList.Find(data => data.monsterIdx == id && data.patternId == pattern);
	}
	#endregion
	#region StageInfoLowData
	/// <summary>
	/// Null when the stage id is absent.
	/// </summary>
	public StageInfoLowData.DataInfo GetStageData(uint id)
	{
		if (_StageInfoLowData.DataInfoDic.ContainsKey(id))
		{
			return _StageInfoLowData.DataInfoDic[id];
		}

		return null;
	}

    /// <summary>
    /// Copies every stage row into a new list, unfiltered, in dictionary enumeration order.
    /// </summary>
    public List<StageInfoLowData.DataInfo> GetStageListData()
    {
        List<StageInfoLowData.DataInfo> retList = new List<StageInfoLowData.DataInfo>();

        foreach (KeyValuePair<uint, StageInfoLowData.DataInfo> pair in _StageInfoLowData.DataInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }
	#endregion


	#region SkillTablesLowData

    /// <summary>
    /// Ids at or below the NEUTRAL class value are treated as class types and matched through
    /// UIHelper.ClassTypeCheck; larger ids must equal a row's unitIdx exactly. Both branches leave
    /// out rows whose skillNumber is 0.
    /// </summary>
    public List<SkillTablesLowData.InfoInfo> GetSkillActionInfo(int unitidx)
	{
		List<SkillTablesLowData.InfoInfo> retList = new List<SkillTablesLowData.InfoInfo>();

		if (unitidx <= (int)eUnitClassType.NEUTRAL)
		{
			for (int i = 0; i < _SkillTablesLowData.InfoInfoList.Count; ++i)
			{
				if (UIHelper.ClassTypeCheck(unitidx, _SkillTablesLowData.InfoInfoList[i].unitIdx) && _SkillTablesLowData.InfoInfoList[i].skillNumber != 0)
				{
					retList.Add(_SkillTablesLowData.InfoInfoList[i]);
				}
			}
		}
		else
		{
			for (int i = 0; i < _SkillTablesLowData.InfoInfoList.Count; ++i)
			{
				if (_SkillTablesLowData.InfoInfoList[i].unitIdx == (uint)unitidx && _SkillTablesLowData.InfoInfoList[i].skillNumber != 0)
				{
					retList.Add(_SkillTablesLowData.InfoInfoList[i]);
				}
			}	
		}
		return retList;
	}

	/// <summary>
	/// Same split as GetSkillActionInfo but with a strict less-than, so a unitidx equal to the
	/// NEUTRAL value takes the exact-match branch here. Only rows with the given skillNumber are
	/// kept.
	/// </summary>
	public List<SkillTablesLowData.AbilityInfo> GetSkillInfo_SkillNumber(int unitidx, uint skillNumber)
	{
		List<SkillTablesLowData.AbilityInfo> retList = new List<SkillTablesLowData.AbilityInfo>();

		if(unitidx < (int)eUnitClassType.NEUTRAL)
		{
		    for (int i = 0; i < _SkillTablesLowData.AbilityInfoList.Count; ++i)
		    {
		    	if (UIHelper.ClassTypeCheck(unitidx, _SkillTablesLowData.AbilityInfoList[i].unitIdx) && _SkillTablesLowData.AbilityInfoList[i].skillNumber == skillNumber)
		    	{
		    		retList.Add(_SkillTablesLowData.AbilityInfoList[i]);
		    	}
		    }
		}
		else
		{
		    for (int i = 0; i < _SkillTablesLowData.AbilityInfoList.Count; ++i)
		    {
		    	if (_SkillTablesLowData.AbilityInfoList[i].unitIdx == (uint)unitidx && _SkillTablesLowData.AbilityInfoList[i].skillNumber == skillNumber)
		    	{
		    		retList.Add(_SkillTablesLowData.AbilityInfoList[i]);
		    	}
		    }
		}

		return retList;
	}

	/// <summary>
	/// No class or exact-match split here: every row is tested with UIHelper.ClassTypeCheck against
	/// unitidx, together with an equal skillIdx.
	/// </summary>
	public List<SkillTablesLowData.AbilityInfo> GetSkillInfo_SkillIdx(int unitidx, uint skillIdx)
	{
		List<SkillTablesLowData.AbilityInfo> retList = new List<SkillTablesLowData.AbilityInfo>();

		for (int i = 0; i < _SkillTablesLowData.AbilityInfoList.Count; ++i)
		{
			if (UIHelper.ClassTypeCheck(unitidx, _SkillTablesLowData.AbilityInfoList[i].unitIdx) && _SkillTablesLowData.AbilityInfoList[i].skillIdx == skillIdx)
			{
				retList.Add(_SkillTablesLowData.AbilityInfoList[i]);
			}
		}

		return retList;
	}

	/// <summary>
	/// First ability row with the skill id and noti id; nNotiId is 1 when the caller omits it.
	/// </summary>
	public SkillTablesLowData.AbilityInfo GetSkillInfo_NotiId(uint nSkillId, uint nNotiId = 1)
	{
		for (int i = 0; i < _SkillTablesLowData.AbilityInfoList.Count; i++)
		{
			if (_SkillTablesLowData.AbilityInfoList[i].skillIdx == nSkillId && _SkillTablesLowData.AbilityInfoList[i].notiIdx == nNotiId)
				return _SkillTablesLowData.AbilityInfoList[i];
		}
		return null;
	}

	/// <summary>
	/// Keyed lookup in the projectile table; null when absent.
	/// </summary>
	public SkillTablesLowData.ProjectileInfo GetProjecttileInfo(uint idx)
	{
		if (_SkillTablesLowData.ProjectileInfoDic.ContainsKey(idx))
		{
			return _SkillTablesLowData.ProjectileInfoDic[idx];
		}

		return null;
	}

	/// <summary>
	/// Buff rows are held in a list, so this is a linear search for the first buffIndex match; null
	/// when none.
	/// </summary>
	public SkillTablesLowData.BuffInfo GetBuffInfo(uint idx)
	{
		for (int i = 0; i < _SkillTablesLowData.BuffInfoList.Count; ++i)
		{
			if (_SkillTablesLowData.BuffInfoList[i].buffIndex == idx)
			{
				return _SkillTablesLowData.BuffInfoList[i];
			}
		}

		return null;

	}

	/// <summary>
	/// The default ePassiveGroup.MAX acts as no filter and returns every passive row; any other
	/// value keeps rows whose passiveGroup equals its uint value.
	/// </summary>
	public List<SkillTablesLowData.OptionPassiveInfo> GetOptionPassiveInfoList(ePassiveGroup _ePassiveGroup = ePassiveGroup.MAX)
	{
		List<SkillTablesLowData.OptionPassiveInfo> ret = new List<SkillTablesLowData.OptionPassiveInfo>();

		for (int i = 0; i < _SkillTablesLowData.OptionPassiveInfoList.Count; ++i)
		{
            if (_ePassiveGroup == ePassiveGroup.MAX || (uint)_ePassiveGroup == _SkillTablesLowData.OptionPassiveInfoList[i].passiveGroup)
            {
                ret.Add(_SkillTablesLowData.OptionPassiveInfoList[i]);
            }
		}

		return ret;
	}

    /// <summary>
    /// First cost row of the passive group whose passiveIndex equals _nextLv; null for a level the
    /// table does not list.
    /// </summary>
    public SkillTablesLowData.PassiveCostTableInfo GetPassiveCostInfo(ePassiveGroup _ePassiveGroup, byte _nextLv)
    {
        for (int i = 0; i < _SkillTablesLowData.PassiveCostTableInfoList.Count; ++i)
        {                
            if (_SkillTablesLowData.PassiveCostTableInfoList[i].passiveGroup == (uint)_ePassiveGroup && _SkillTablesLowData.PassiveCostTableInfoList[i].passiveIndex == _nextLv)
            {
                return _SkillTablesLowData.PassiveCostTableInfoList[i];
            }
        }

        return null;
    }

    #endregion


    #region ContentsLowData
    /// <summary>
    /// These three properties return the content table dictionaries themselves, so callers
    /// enumerate the same objects the Get methods below read.
    /// </summary>
    public Dictionary<short, ContentsLowData.ContentsGroupInfo> DicContentsGroup
    {
        get { return _ContentTablesLowData.ContentsGroupInfoDic; }
    }

    public Dictionary<uint, ContentsLowData.GoldDungeonDataInfo> DicGoldDungeonData
    {
        get { return _ContentTablesLowData.GoldDungeonDataInfoDic; }
    }

    public Dictionary<uint, ContentsLowData.InfinityDataInfo> DicInfinityData
    {
        get { return _ContentTablesLowData.InfinityDataInfoDic; }
    }

    /// <summary>
    /// Contents groups are keyed by a short type; null when absent.
    /// </summary>
    public ContentsLowData.ContentsGroupInfo GetContentsGroup(short type)
    {
        if (_ContentTablesLowData.ContentsGroupInfoDic.ContainsKey(type))
        {
            return _ContentTablesLowData.ContentsGroupInfoDic[type];
        }

        return null;
    }

    /// <summary>
    /// Null when the gold dungeon id is absent.
    /// </summary>
    public ContentsLowData.GoldDungeonDataInfo GetGoldDungeonData(uint id)
    {
        if (_ContentTablesLowData.GoldDungeonDataInfoDic.ContainsKey(id))
        {
            return _ContentTablesLowData.GoldDungeonDataInfoDic[id];
        }

        return null;
    }

    public ContentsLowData.InfinityDataInfo GetInfinityData(uint id)
    {
        if (_ContentTablesLowData.InfinityDataInfoDic.ContainsKey(id))
        {
            return _ContentTablesLowData.InfinityDataInfoDic[id];
        }

        return null;
    }
	/// <summary>
	/// Null when the guild dungeon id is absent.
	/// </summary>
	public ContentsLowData.GuildDungeonDataInfo GetGuildDungeonData(uint id)
	{
		if (_ContentTablesLowData.GuildDungeonDataInfoDic.ContainsKey(id))
		{
			return _ContentTablesLowData.GuildDungeonDataInfoDic[id];
		}
		
		return null;
	}

	/// <summary>
	/// eGUILDDUNGEON_TYPE.MAX, the default, keeps every row; any other value keeps rows whose
	/// gateType equals its int value.
	/// </summary>
	public List<ContentsLowData.GuildDungeonDataInfo> GetGuildDungeonDataList(eGUILDDUNGEON_TYPE eType= eGUILDDUNGEON_TYPE.MAX)
	{
		List<ContentsLowData.GuildDungeonDataInfo> retList = new List<ContentsLowData.GuildDungeonDataInfo>();

		foreach (KeyValuePair<uint, ContentsLowData.GuildDungeonDataInfo> pair in _ContentTablesLowData.GuildDungeonDataInfoDic)
		{
			if (eType != eGUILDDUNGEON_TYPE.MAX)
			{
				if ((int)eType != pair.Value.gateType)
					continue;
			}
			retList.Add(pair.Value);
		}

		return retList;
	}
    /// <summary>
    /// First static reward row whose rewardIndex matches, or null; later rows sharing the index are
    /// never returned.
    /// </summary>
    public ContentsLowData.ContentsStaticRewardInfo GetStaticRewardInfo(uint rewardIndex)
    {
        for (int i = 0; i < _ContentTablesLowData.ContentsStaticRewardInfoList.Count; i++)
        {
            if (_ContentTablesLowData.ContentsStaticRewardInfoList[i].rewardIndex == rewardIndex)
                return _ContentTablesLowData.ContentsStaticRewardInfoList[i];
        }
        return null;
    }

    /// <summary>
    /// 환상의숲
    /// </summary>
    /// <param name="contentsIdx"></param>
    /// <returns></returns>
    public ContentsLowData.IllusionlDungeonInfo GetIllusionDungeonInfo(uint contentsIdx)
    {
        // Null when the contents index has no dungeon row.
        if (_ContentTablesLowData.IllusionlDungeonInfoDic.ContainsKey(contentsIdx))
        {
            return _ContentTablesLowData.IllusionlDungeonInfoDic[contentsIdx];
        }

        return null;
    }

    /// <summary>
    /// Copies all dungeon rows into a new list.
    /// </summary>
    public List<ContentsLowData.IllusionlDungeonInfo> GetIllusionDungeonInfoList()
    {
        List<ContentsLowData.IllusionlDungeonInfo> retList = new List<ContentsLowData.IllusionlDungeonInfo>();

        foreach (KeyValuePair<uint, ContentsLowData.IllusionlDungeonInfo> pair in _ContentTablesLowData.IllusionlDungeonInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }

    /// <summary>
    /// 환상의 숲 컷신 리스트
    /// </summary>
    /// <returns></returns>
    public List<ContentsLowData.IllusionlDungeonCutsceneInfo> GetIllusuinDungeonCutSceneInfoList(uint contentsIdx)
    {
        // Every cutscene row of the contents index, in list order.
        return _ContentTablesLowData.IllusionlDungeonCutsceneInfoList.FindAll(data => data.contentsIdx == contentsIdx);
    }

    #region 길드레이드
    /// <summary>
    /// Null when the raid id is absent.
    /// </summary>
    public ContentsLowData.GuildraidInfo GetGuildRaidInfo(uint id)
    {
        if (_ContentTablesLowData.GuildraidInfoDic.ContainsKey(id) == true)
        {
            return _ContentTablesLowData.GuildraidInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// 버그 방지
    /// </summary>
    /// <returns></returns>
    public ContentsLowData.GuildraidInfo GetGuildRaidInfo_BossID(uint BossID)
    {
        // Scans raid rows for the first whose bossId matches, for callers that hold only the boss
        // id; null when none does.
        foreach (KeyValuePair<uint, ContentsLowData.GuildraidInfo> pair in _ContentTablesLowData.GuildraidInfoDic)
        {
            if (pair.Value.bossId == BossID)
            {
               return pair.Value;
            }
        }
       
        return null;
    }
    #endregion

    #region 월드레이드
    /// <summary>
    /// Reads one hard-coded key through the indexer with no ContainsKey check, so if the world boss
    /// table lacks that row this throws KeyNotFoundException instead of returning null.
    /// </summary>
    public ContentsLowData.WorldBossRaidInfo GetFirstWorldBossInfo()
    {
        // 고정
        return _ContentTablesLowData.WorldBossRaidInfoDic[7060001];
    }

    /// <summary>
    /// Null when the contents id is absent.
    /// </summary>
    public ContentsLowData.WorldBossRaidInfo GetWorldBossInfo(uint ContentsId)
    {
        if (_ContentTablesLowData.WorldBossRaidInfoDic.ContainsKey(ContentsId))
        {
            return _ContentTablesLowData.WorldBossRaidInfoDic[ContentsId];
        }
        return null;
    }

    /// <summary>
    /// acceptLevel holds two numeric strings, parsed on each call as inclusive lower and upper
    /// level bounds. Example: bounds "10" and "29" match any level from 10 to 29. The first row in
    /// enumeration order whose range contains level is returned, and uint.Parse throws on text that
    /// is not a number.
    /// </summary>
    public ContentsLowData.WorldBossRaidInfo GetWorldBossInfo_Level(uint level)
    {
        foreach (KeyValuePair<uint, ContentsLowData.WorldBossRaidInfo> pair in _ContentTablesLowData.WorldBossRaidInfoDic)
        {
            if (uint.Parse(pair.Value.acceptLevel[0]) <= level && uint.Parse(pair.Value.acceptLevel[1]) >= level)
            {
               return pair.Value;
            }
        }

        return null;
    }

    #endregion
    #endregion


    #region QuestLowData

    /// <summary>
    /// Property that exposes the quest dictionary itself, despite its Get prefix.
    /// </summary>
    public Dictionary<uint, QuestLowData.QuestDataInfo> GetQuestDataDic
    {
        get { return _QuestTablesLowData.QuestDataInfoDic; }
    }

    /// <summary>
    /// Null when the quest id is absent.
    /// </summary>
    public QuestLowData.QuestDataInfo GetQuestData(uint id)
    {
        if(_QuestTablesLowData.QuestDataInfoDic.ContainsKey(id) == true)
        {
            return _QuestTablesLowData.QuestDataInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// Daily quests sit in a list, so this returns the first row with the quest id, or null.
    /// </summary>
    public QuestLowData.QuestDailyDataInfo GetDailyQuestData(uint id)
    {
        return _QuestTablesLowData.QuestDailyDataInfoList.Find(data => data.questId == id);
    }

    /// <summary>
    /// Null when the mission id is absent.
    /// </summary>
    public QuestLowData.MissionDailyDataInfo GetMissionInfo(uint id)
    {
        if (_QuestTablesLowData.MissionDailyDataInfoDic.ContainsKey(id) == true)
        {
            return _QuestTablesLowData.MissionDailyDataInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// First scroll quest row with the id, or null.
    /// </summary>
    public QuestLowData.ScrollQuestInfo GetScrollQuestInfo(uint id)
    {
        return _QuestTablesLowData.ScrollQuestInfoList.Find(data => data.questId == id);
    }

    /// <summary>
    /// New list of quests whose questType equals type.
    /// </summary>
    public List<QuestLowData.QuestDataInfo> GetQuestDataList(byte type)
    {
        List<QuestLowData.QuestDataInfo> ret = new List<QuestLowData.QuestDataInfo>();

        foreach (KeyValuePair<uint, QuestLowData.QuestDataInfo> pair in _QuestTablesLowData.QuestDataInfoDic)
        {
            if (pair.Value.questType == type)
            {
                ret.Add(pair.Value);
            }
        }
        return ret;
    }

    /// <summary>
    /// First reward row of the index; GetQuestRewardList below returns every row sharing it, since
    /// one index can carry several rewards.
    /// </summary>
    public QuestLowData.QuestRewardInfo GetQuestRewardInfo(uint id)
    {
        for (int i = 0; i < _QuestTablesLowData.QuestRewardInfoList.Count; i++)
        {
            if (_QuestTablesLowData.QuestRewardInfoList[i].rewardIndex == id)
                return _QuestTablesLowData.QuestRewardInfoList[i];
        }

        return null;
    }

    /// <summary>
    /// Every reward row of the index, in list order; empty when none.
    /// </summary>
    public List<QuestLowData.QuestRewardInfo> GetQuestRewardList(uint RewardIndex)
    {
        List<QuestLowData.QuestRewardInfo> list = new List<QuestLowData.QuestRewardInfo>();
        for(int i = 0; i < _QuestTablesLowData.QuestRewardInfoList.Count; i++)
        {
            if(_QuestTablesLowData.QuestRewardInfoList[i].rewardIndex == RewardIndex)
            {
                list.Add(_QuestTablesLowData.QuestRewardInfoList[i]);
            }
        }

        return list;
    }
    #endregion
    #region ContestLowData
    /// <summary>
    /// rankType 토토 시스템 
    /// </summary>
    /// <param name="rankType"></param>
    /// <returns></returns>
    public List<ContestLowData.BridgeInfo> GetContestBrideInfoFromRankTypeList(byte rankType)
    {
        // New list of bridge rows with the rank type, in dictionary enumeration order.
        List<ContestLowData.BridgeInfo> retList = new List<ContestLowData.BridgeInfo>();

        foreach (KeyValuePair<uint, ContestLowData.BridgeInfo> pair in _ContestLowData.BridgeInfoDic)
        {
            if (pair.Value.rankType == rankType)
            {
                retList.Add(pair.Value);
            }
        }

        return retList;
    }

    /// <summary>
    /// Null when the rank id is absent.
    /// </summary>
    public ContestLowData.BridgeInfo GetBridgeInfo(uint nRankId)
    {
        if(_ContestLowData.BridgeInfoDic.ContainsKey(nRankId) == true)
        {
            return _ContestLowData.BridgeInfoDic[nRankId];
        }
        return null;
    }

    /// <summary>
    /// Null when the reward id is absent.
    /// </summary>
    public ContestLowData.RewardInfo GetContestRewardInfo(uint id)
    {
        if(_ContestLowData.RewardInfoDic.ContainsKey(id) == true)
        {
            return _ContestLowData.RewardInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// First base row of the contest type; the overload below also requires the stage id, for types
    /// that have a row per stage.
    /// </summary>
    public ContestLowData.BaseInfoInfo GetContestInfo(short contestType)
    {
        return _ContestLowData.BaseInfoInfoList.Find(indata => indata.contentsType == contestType);
    }

    public ContestLowData.BaseInfoInfo GetContestInfo(short contestType , uint nStageIdx)
    {
        return _ContestLowData.BaseInfoInfoList.Find(indata => indata.contentsType == contestType && indata.stageId == nStageIdx);
    }
    /// <summary>
    /// All base rows of the type, as a new list.
    /// </summary>
    public List<ContestLowData.BaseInfoInfo> GetContestInfoList(short type)
    {
        return _ContestLowData.BaseInfoInfoList.FindAll(data => data.contentsType == type);
    }

    /// <summary>
    /// Expedition rows are keyed by stage index; null when absent.
    /// </summary>
    public ContestLowData.ExpeditionInfo GetContestExpeditionInfo(uint stageIdx)
    {
        if(_ContestLowData.ExpeditionInfoDic.ContainsKey(stageIdx) == true)
        {
            return _ContestLowData.ExpeditionInfoDic[stageIdx];
        }

        return null;
    }

    #region Coloseum
    /// <summary>
    /// Copies all colosseum rows into a new list.
    /// </summary>
    public List<ContestLowData.ColosseumInfo> GetColoseumInfoList()
    {
        List<ContestLowData.ColosseumInfo> retList = new List<ContestLowData.ColosseumInfo>();

        foreach(KeyValuePair<uint , ContestLowData.ColosseumInfo> pair in _ContestLowData.ColosseumInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }

    /// <summary>
    /// Null when the colosseum id is absent.
    /// </summary>
    public ContestLowData.ColosseumInfo GetColoseumInfo(uint id)
    {
        if(_ContestLowData.ColosseumInfoDic.ContainsKey(id) == true)
        {
            return _ContestLowData.ColosseumInfoDic[id];
        }

        return null;
    }

    #endregion
    #endregion

    #region EllaBlessLowData

    /// <summary>
    /// Rows of the option group whose visible flag equals the given byte; both must match.
    /// </summary>
    public List<EllaBlessLowData.EllaBlessInfoInfo> GetEllaBlessInfoList(ushort optionGroup , byte visible)
    {
        return _EllaBlessLowData.EllaBlessInfoInfoList.FindAll(data => data.optionGroup == optionGroup && data.visible == visible);
    }

    /// <summary>
    /// First row with the index, found by linear search.
    /// </summary>
    public EllaBlessLowData.EllaBlessInfoInfo GetEllaBlessInfo(uint idx)
    {
        return _EllaBlessLowData.EllaBlessInfoInfoList.Find(data => data.index == idx);
    }

    /// <summary>
    /// Same pattern as GetEllaBlessInfoList but against the data list and its descVisible flag.
    /// </summary>
    public List<EllaBlessLowData.EllaBlessDataInfo> GetEllaBlessDataInfoList(ushort optionGroup , byte descVisible)
    {
        return _EllaBlessLowData.EllaBlessDataInfoList.FindAll(data => data.optionGroup == optionGroup && data.descVisible == descVisible);
    }

    #endregion

    #region GuildLowData

    /// <summary>
    /// 길드엠블럼 테이블 리스트
    /// </summary>
    /// <returns></returns>
    public List<GuildLowData.EmblemInfo> GetGuildEmblemList()
    {
        // Every emblem row in dictionary enumeration order, unsorted, unlike the overload below.
        List<GuildLowData.EmblemInfo> retList = new List<GuildLowData.EmblemInfo>();
       
        foreach(KeyValuePair<uint, GuildLowData.EmblemInfo> pair in _GuildLowData.EmblemInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }

    /// <summary>
    /// 타입에 따른 리스트 반환 레벨도 체크
    /// </summary>
    /// <param name="eType"></param>
    /// <returns></returns>
    public List<GuildLowData.EmblemInfo> GetGuildEmblemList(eGUILDICON_TYPE eType, int nLvLimit = int.MaxValue)
    {
        // Keeps emblems of the icon type whose giconneedLevel is at or below nLvLimit; the default
        // int.MaxValue lets every level through.
        List<GuildLowData.EmblemInfo> retList = new List<GuildLowData.EmblemInfo>();

        foreach (KeyValuePair<uint, GuildLowData.EmblemInfo> pair in _GuildLowData.EmblemInfoDic)
        {
             if (pair.Value.giconType == (int)eType)
             {
                 if(pair.Value.giconneedLevel <= nLvLimit)
                 {
                     retList.Add(pair.Value);
                 }
             }
        }

        // Sorting ascending by giconIdx makes the result order independent of dictionary
        // enumeration order.
        retList.Sort(delegate(GuildLowData.EmblemInfo data1, GuildLowData.EmblemInfo data2)
        {
            return data1.giconIdx.CompareTo(data2.giconIdx);
        });

        return retList;
    }

    /// <summary>
    /// 길드엠블럼 테이블에서 idx에 의한 정보 확인
    /// </summary>
    /// <param name="nTableIdx"></param>
    /// <returns></returns>
    public GuildLowData.EmblemInfo GetGuildEmblemData(uint nTableIdx)
    {
        // Null when the emblem index is absent.
        if (_GuildLowData.EmblemInfoDic.ContainsKey(nTableIdx) == true)
        {
            return _GuildLowData.EmblemInfoDic[nTableIdx];
        }

        return null;
    }

    /// <summary>
    /// 길드 레벨 테이블
    /// </summary>
    /// <param name="nLevel"></param>
    /// <returns></returns>
    public GuildLowData.LevelInfo GetGuildLevelInfo(int nLevel)
    {
        // The int level is cast to byte for the key, so values outside 0 to 255 wrap: 256 looks up
        // level 0.
        if (_GuildLowData.LevelInfoDic.ContainsKey((byte)nLevel) == true)
        {
            return _GuildLowData.LevelInfoDic[(byte)nLevel];
        }
        else
        { return null; }
    }
    /// <summary>
    /// 길드 출석보상 테이블
    /// </summary>
    /// <returns></returns>
    public Dictionary<byte, GuildLowData.AttendanceInfo> GetGuildAttendDic()
    {
        // Returns the attendance dictionary itself.
        return _GuildLowData.AttendanceInfoDic;
    }
    /// <summary>
    /// 출석 보상
    /// </summary>
    /// <param name="nAttendCnt"></param>
    /// <returns></returns>
    public GuildLowData.AttendanceInfo GetGuildAttendInfo(byte nAttendCnt)
    {
        // Keyed by attendance count; null when that count has no reward row.
        if (_GuildLowData.AttendanceInfoDic.ContainsKey(nAttendCnt))
        {
            return _GuildLowData.AttendanceInfoDic[nAttendCnt];
        }

        return null;
    }

    /// <summary>
    /// 길드 직위 테이블
    /// </summary>
    /// <param name="ePosition"></param>
    /// <returns></returns>
    public GuildLowData.PositionInfo GetGuildMemeberPower(landario.GuildPositionType ePosition)
    {
        // Scans positions for the first whose gpositonType equals the enum's int value; null when
        // none does.
        foreach (KeyValuePair<uint, GuildLowData.PositionInfo> pair in _GuildLowData.PositionInfoDic)
        {
            if (pair.Value.gpositonType == (int)ePosition)
            {
                return pair.Value;
            }
        }
        return null;
    }
    /// <summary>
    /// 해당직위가 허용 존가능 행동
    /// </summary>
    /// <param name="ePosition"></param>
    /// <param name="eCategory"></param>
    /// <returns></returns>
    public byte GetGuildMemeberPower(landario.GuildPositionType ePosition, eGUILD_MEMBERPOWER_CATEGORY eCategory)
    {
        // Finds the position row as above and returns its byte field for the category. The result
        // is 0 both when the position has no row and when the category has no case, so 0 cannot be
        // told apart from a stored 0.
        foreach (KeyValuePair<uint, GuildLowData.PositionInfo> pair in _GuildLowData.PositionInfoDic)
        {
            if (pair.Value.gpositonType == (int)ePosition)
            {
                switch (eCategory)
                {
                    case eGUILD_MEMBERPOWER_CATEGORY.GUILD_LEVELUP: return pair.Value.glevelup;
                    case eGUILD_MEMBERPOWER_CATEGORY.ATTEND: return pair.Value.gAttendance;
                    case eGUILD_MEMBERPOWER_CATEGORY.DONATION: return pair.Value.gDonation;
                    case eGUILD_MEMBERPOWER_CATEGORY.BUFF_BUY: return pair.Value.gbuffBuy;
                    case eGUILD_MEMBERPOWER_CATEGORY.BUFF_LEVELUP: return pair.Value.gbuffLevelup;
                    case eGUILD_MEMBERPOWER_CATEGORY.RECV_ACHIEVEREWARD: return pair.Value.gAchivement;
                    case eGUILD_MEMBERPOWER_CATEGORY.GUILD_SHOP: return pair.Value.gShop;
                    case eGUILD_MEMBERPOWER_CATEGORY.GUILD_NOTICE_EDIT: return pair.Value.gNotice;
                    case eGUILD_MEMBERPOWER_CATEGORY.BOARD_READ: return pair.Value.gBoardreading;
                    case eGUILD_MEMBERPOWER_CATEGORY.BOARD_WRITE: return pair.Value.gBoardwriting;
                    case eGUILD_MEMBERPOWER_CATEGORY.MEMBER_JOINACCEPT: return pair.Value.gJoing;
                    case eGUILD_MEMBERPOWER_CATEGORY.GUILD_JOINCONDITIONCHANGE: return pair.Value.gJoingoption;
                    case eGUILD_MEMBERPOWER_CATEGORY.GUILD_EMBLEMCHANGE: return pair.Value.giconset;
                    case eGUILD_MEMBERPOWER_CATEGORY.MEMBER_POSITIONCHANGE: return pair.Value.gpositionChage;
                    case eGUILD_MEMBERPOWER_CATEGORY.MEMBER_POSITIONCHANGE_VALUE: return pair.Value.gpositionchagValue;
                    case eGUILD_MEMBERPOWER_CATEGORY.MEMBER_VOTE: return pair.Value.gDeport;
                    default: return 0;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 길드 버프
    /// </summary>
    /// <returns></returns>
    public List<GuildLowData.BuffInfo> GetGuildBuffList()
    {
        // Returns the buff list the guild table holds as is.
        return _GuildLowData.BuffInfoList;
    }

    /// <summary>
    /// First buff row of the skill index at the given level, or null.
    /// </summary>
    public GuildLowData.BuffInfo GetGuildBuffInfo(uint nBuffIdx , uint nLv )
    {
        return _GuildLowData.BuffInfoList.Find(inData => inData.gskillIdx == nBuffIdx && inData.gbuffLevel == nLv);
    }
    /// <summary>
    /// 길드 히스토리
    /// </summary>
    /// <param name="historyId"></param>
    /// <returns></returns>
    public GuildLowData.HistoryInfo GetGuildHistoryInfo(uint historyId)
    {
        // Null when the history id is absent.
        if(_GuildLowData.HistoryInfoDic.ContainsKey(historyId))
        {
            return _GuildLowData.HistoryInfoDic[historyId];
        }
        return null;
    }

    /// <summary>
    /// 길드 업적
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public GuildLowData.AchievementInfo GetGuildAchievementInfo(uint id)
    {
        // Null when the achievement id is absent.
        if (_GuildLowData.AchievementInfoDic.ContainsKey(id))
        {
            return _GuildLowData.AchievementInfoDic[id];
        }
        return null;
    }

    /// <summary>
    /// First sub-achievement row for the id at the level, or null.
    /// </summary>
    public GuildLowData.AchievementsubInfo GetGuildAchievementSub(uint id, uint level)
    {
        return _GuildLowData.AchievementsubInfoList.Find(data => data.achievementsubIdx == id && data.achievementLevel == level);
    }
    #endregion

    #region StoryLowData
    
    /// <summary>
    /// Null when the story id is absent.
    /// </summary>
    public StoryLowData.StoryInfoInfo GetStoryInfo(uint id)
    {
        if (_StoryLowData.StoryInfoInfoDic.ContainsKey(id) == true)
        {
            return _StoryLowData.StoryInfoInfoDic[id];
        }
        return null;
    }

    /// <summary>
    /// New list of story rows whose Group equals group.
    /// </summary>
    public List<StoryLowData.StoryInfoInfo> GetStoryInfoList(ushort group)
    {
        List<StoryLowData.StoryInfoInfo> ret = new List<StoryLowData.StoryInfoInfo>();

        foreach (KeyValuePair<uint, StoryLowData.StoryInfoInfo> pair in _StoryLowData.StoryInfoInfoDic)
        {
            if (pair.Value.Group == group)
            {
                ret.Add(pair.Value);
            }
        }

        return ret;
    }
    /// <summary>
    /// All reward rows of the index, as a new list.
    /// </summary>
    public List<StoryLowData.StoryRewardInfo> GetStoryRewardInfo(uint rewardIndex)
    {
        return _StoryLowData.StoryRewardInfoList.FindAll(data => data.rewardIndex == rewardIndex);
    }

    /// <summary>
    /// First step row of the chapter and step, or null.
    /// </summary>
    public StoryLowData.StoryStepInfo GetStoryStep(uint chapter, ushort step)
    {
        return _StoryLowData.StoryStepInfoList.Find(data => data.chapter == chapter && data.step == step);
    }

    /// <summary>
    /// Every step of the chapter in list order.
    /// </summary>
    public List<StoryLowData.StoryStepInfo> GetStoryStepList(uint chapter)
    {
        return _StoryLowData.StoryStepInfoList.FindAll(data => data.chapter == chapter);
    }

    public List<StoryLowData.NpcDialogInfo> GetStoryNpcDialogList(uint dialogindex)
    {
        // Converts the text of every dialog row in the table, not only those of dialogindex,
        // before filtering, and skips null rows in this loop. Results are stored back, so
        // "/titlename" is replaced once and later calls keep the nickname inserted then.
        for (int i = 0; i < _StoryLowData.NpcDialogInfoList.Count; ++i)
        {
            if (_StoryLowData.NpcDialogInfoList[i] == null)
                continue;

            _StoryLowData.NpcDialogInfoList[i].text = _StoryLowData.NpcDialogInfoList[i].text.Replace("/n", "\n");
            _StoryLowData.NpcDialogInfoList[i].text = _StoryLowData.NpcDialogInfoList[i].text.Replace("/titlename", Immortal<NetData>.instance.MainUnit.strNick);
        }

        // Filtering comes after the conversion, so the returned rows already hold converted text.
        return _StoryLowData.NpcDialogInfoList.FindAll(data => data.dialogIndex == dialogindex);
    }

    public StoryLowData.NpcDialogInfo GetStoryNpcDialog(uint dialogIndex, ushort step)
    {
        // First dialog row whose dialogIndex and stepArray match; it is converted in place only
        // when found, and a null result is returned as is.
        StoryLowData.NpcDialogInfo ret = _StoryLowData.NpcDialogInfoList.Find(data => data.dialogIndex == dialogIndex && data.stepArray == step);
        if (ret != null)
        {
            ret.text = ret.text.Replace("/n", "\n");
            ret.text = ret.text.Replace("/titlename", Immortal<NetData>.instance.MainUnit.strNick);
        }
        return ret;
    }

    /// <summary>
    /// Null when the story NPC index is absent.
    /// </summary>
    public StoryLowData.StroyNPCInfo GetStoryNpcInfo(uint npcindex)
    {
        if(_StoryLowData.StroyNPCInfoDic.ContainsKey(npcindex) == true)
        {
            return _StoryLowData.StroyNPCInfoDic[npcindex];
        }
        return null;
    }

    public StoryLowData.StoryLocaleInfo GetStoryLocal(uint id)
    {
        // A missing id gives a placeholder with title, textValue and desc all built from the id,
        // created anew on every miss.
        if (_StoryLowData.StoryLocaleInfoDic.ContainsKey(id) == false)
        {
            return new StoryLowData.StoryLocaleInfo()
            {
                title = id.ToString() + "번 테이블 없음",
                textValue = id.ToString() + "번 테이블 없음",
                desc = id.ToString() + "번 테이블 없음"
            };
        }
        // Each of the three texts is converted from "/n" and stored back into the entry.
        _StoryLowData.StoryLocaleInfoDic[id].title = _StoryLowData.StoryLocaleInfoDic[id].title.Replace("/n", "\n");
        _StoryLowData.StoryLocaleInfoDic[id].textValue = _StoryLowData.StoryLocaleInfoDic[id].textValue.Replace("/n", "\n");
        _StoryLowData.StoryLocaleInfoDic[id].desc = _StoryLowData.StoryLocaleInfoDic[id].desc.Replace("/n", "\n");
        return _StoryLowData.StoryLocaleInfoDic[id];
    }
	#endregion
	
	#region VipLowData
	
	/// <summary>
	/// Keyed by grade byte; null when absent.
	/// </summary>
	public VipLowData.VipGradeInfo GetVipGradeInfo(byte grade)
	{
		if (_VipLowData.VipGradeInfoDic.ContainsKey(grade) == true)
		{
			return _VipLowData.VipGradeInfoDic[grade];
		}
		
		return null;
	}

	/// <summary>
	/// Copies all grade rows into a new list in dictionary enumeration order.
	/// </summary>
	public List<VipLowData.VipGradeInfo> GetVipGradeInfoList()
	{
		List<VipLowData.VipGradeInfo> retList = new List<VipLowData.VipGradeInfo>();
		
		foreach(KeyValuePair<byte, VipLowData.VipGradeInfo> pair in _VipLowData.VipGradeInfoDic)
		{
			retList.Add(pair.Value);
		}
		
		return retList;
	}

	/// <summary>
	/// New list of reward rows of the grade, in list order.
	/// </summary>
	public List<VipLowData.VipRewardInfo> GetVipRewardInfoList(byte grade)
	{
		List<VipLowData.VipRewardInfo> retList = new List<VipLowData.VipRewardInfo>();
		
		for(int i = 0; i < _VipLowData.VipRewardInfoList.Count;i++)
		{
			if(grade == _VipLowData.VipRewardInfoList[i].grade)
			{
				retList.Add(_VipLowData.VipRewardInfoList[i]);
			}
		}
		return retList;
		
	}

    #endregion
	
    #region GoodsInfoLowData

    /// <summary>
    /// The cost type is cast to byte and used as the key, so only a row stored under that byte
    /// value is found; null otherwise.
    /// </summary>
    public GoodsInfoLowData.InfoInfo GetGoodsInfo(eCostType eCostType)
    {
        if (_GoodsInfoLowData.InfoInfoDic.ContainsKey((byte)eCostType) == true)
        {
            return _GoodsInfoLowData.InfoInfoDic[(byte)eCostType];
        }

        return null;
    }   
    /// <summary>
    /// Same byte-key lookup against the quick info dictionary; null when the cost type has no row.
    /// </summary>
    public GoodsInfoLowData.NeedGoodSQuickInfo GetLackGoodsInfo(eCostType eCostType)
    {
        if (_GoodsInfoLowData.NeedGoodSQuickInfoDic.ContainsKey((byte)eCostType) == true)
        {
            return _GoodsInfoLowData.NeedGoodSQuickInfoDic[(byte)eCostType];
        }

        return null;
    }

    #endregion
	
	#region LevelingGuideLowData
	/// <summary>
	/// Returns the guide list the table holds as is.
	/// </summary>
	public List<LevelingGuideLowData.InfoInfo> GetLevelingGuideInfo()
	{
		return _LevelingGuideLowData.InfoInfoList;
	}

    #endregion

	#region GameTipLowData
	
	/// <summary>
	/// Both tipType and tipValue must match; the result is a new list.
	/// </summary>
	public List<GameTipLowData.GameTipInfo> GetGameTipList(byte type, byte value)
	{
		List<GameTipLowData.GameTipInfo> retList = new List<GameTipLowData.GameTipInfo>();
		
		foreach (KeyValuePair<uint, GameTipLowData.GameTipInfo> pair in _GameTipLowData.GameTipInfoDic)
		{
			if (pair.Value.tipType == type)
			{
				if (pair.Value.tipValue == value)
				{
					retList.Add(pair.Value);
				}
			}
		}
		
		return retList;
	}
	
	#endregion

	#region SideMenuLowData
	
	/// <summary>
	/// Returns the side menu list the table holds as is.
	/// </summary>
	public List<SideMenuLowData.SideMenuManagerInfo> GetSideMenuList()
	{
		return _SideMenuLowData.SideMenuManagerInfoList;
	}

    /// <summary>
    /// First row with the id, or null.
    /// </summary>
    public SideMenuLowData.SideMenuManagerInfo GetSideMenuManagerInfo(uint id)
    {
         return _SideMenuLowData.SideMenuManagerInfoList.Find(data => data.id == id);
    }

	#endregion

	#region DailyCheckLowData
	
	public List<NetData.AttendanceInfo> GetDailyCheckList(short checkType, uint index)
	{

        List<NetData.AttendanceInfo> retList = new List<NetData.AttendanceInfo>();

        // The CHAIN category reads the chain list and any other checkType reads the normal list.
        // In either list a row must match both checkType and index, and each match is passed to a
        // new NetData.AttendanceInfo.
        if (checkType == (int)eDailyCheckCategory.CHAIN)
        {
            for  (int i = 0 ; i < _DailyCheckLowData.DailyCheckChainInfoList.Count; i++ )
            {
                if (_DailyCheckLowData.DailyCheckChainInfoList[i].checkType == checkType &&  _DailyCheckLowData.DailyCheckChainInfoList[i].index == index)
                {
                    retList.Add(new NetData.AttendanceInfo(_DailyCheckLowData.DailyCheckChainInfoList[i]));
                }
            }	
        }
        else
        {

            for (int i = 0; i < _DailyCheckLowData.DailyCheckNormalInfoList.Count; i++)
            {
                if (_DailyCheckLowData.DailyCheckNormalInfoList[i].checkType == checkType && _DailyCheckLowData.DailyCheckNormalInfoList[i].index == index)
                {
                    retList.Add(new NetData.AttendanceInfo(_DailyCheckLowData.DailyCheckNormalInfoList[i]));
                }
            }
        }

		return retList;
	}
	
	/// <summary>
	/// If the matched reward has a nonzero takeClass, it is replaced by the first row with the same
	/// rewardIndex whose takeClass passes ClassTypeCheck for the main unit.
	/// If none passes, the original match is kept.
	/// </summary>
	public DailyCheckLowData.DailyCheckRewardInfo GetDailyCheckRewardInfo(uint id)
	{
        DailyCheckLowData.DailyCheckRewardInfo result = _DailyCheckLowData.DailyCheckRewardInfoList.Find(data => data.rewardIndex == id);
		
		if (result != null)
		{
			if (result.takeClass != 0)
			{
				for ( int i = 0; i < _DailyCheckLowData.DailyCheckRewardInfoList.Count; i++ )
				{
					// NetData's MainUnit nCid is read for each row with the reward index, so the
					// main unit has to be set before a class-restricted reward is requested.
					if (_DailyCheckLowData.DailyCheckRewardInfoList[i].rewardIndex == id && UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, _DailyCheckLowData.DailyCheckRewardInfoList[i].takeClass))
					{
                        result = _DailyCheckLowData.DailyCheckRewardInfoList[i];
						break;
					}
				}
			}
		}
		
		return result;
	}

    /// <summary>
    /// Every reward row of the index, without the class choice made by GetDailyCheckRewardInfo.
    /// </summary>
    public List<DailyCheckLowData.DailyCheckRewardInfo> GetDailyCheckRewardInfos(uint id)
    {
        List<DailyCheckLowData.DailyCheckRewardInfo> retInfo = new List<DailyCheckLowData.DailyCheckRewardInfo>();


        for (int i = 0; i < _DailyCheckLowData.DailyCheckRewardInfoList.Count; i++)
        {
            if (id == _DailyCheckLowData.DailyCheckRewardInfoList[i].rewardIndex)
            { 
                retInfo.Add(_DailyCheckLowData.DailyCheckRewardInfoList[i]);
            }
        }

        return retInfo;
    }
	#endregion
	
    #region EventLowData
    
    /// <summary>
    /// Null when the event index is absent.
    /// </summary>
    public EventLowData.EventManagerInfo GetEventManager(uint eventIndex)
    {
        if(_EventLowData.EventManagerInfoDic.ContainsKey(eventIndex) == true)
        {
            return _EventLowData.EventManagerInfoDic[eventIndex];
        }
 
        return null;
    }

    /// <summary>
    /// Returns the relay list as is; the overload further down filters it by index.
    /// </summary>
    public List<EventLowData.EventRelayInfo> GetEventRelayInfoList()
    {
        return _EventLowData.EventRelayInfoList;
    }

    /// <summary>
    /// Copies all combination rows into a new list.
    /// </summary>
    public List<EventLowData.EventCombinationInfo> GetEventCombinationInfoList()
    {
        List<EventLowData.EventCombinationInfo> retList = new List<EventLowData.EventCombinationInfo>();

        foreach (KeyValuePair<uint, EventLowData.EventCombinationInfo> pair in _EventLowData.EventCombinationInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }

    /// <summary>
    /// Null when the id is absent.
    /// </summary>
    public EventLowData.IndexDictionaryInfo GetIndexDictionaryInfo(ushort id)
    {
        if(_EventLowData.IndexDictionaryInfoDic.ContainsKey(id) == true)
        {
            return _EventLowData.IndexDictionaryInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// 그리드 띄우기
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public List<EventLowData.EventRelayInfo> GetEventRelayInfoList(uint index)
    {
        // Rows of the relay index with step 0 are left out, so only numbered steps come back.
        return _EventLowData.EventRelayInfoList.FindAll(data => data.index == index && data.step != 0);
    }

    /// <summary>
    /// First relay row for the index and step; step 0 can be fetched here even though the list
    /// overload skips it.
    /// </summary>
    public EventLowData.EventRelayInfo GetEventRelayInfo(uint index, ushort step)
    {
        return  _EventLowData.EventRelayInfoList.Find(data => data.index == index && data.step == step);
    }

    /// <summary>
    /// First reward row of the index, or null.
    /// </summary>
    public EventLowData.EventRewardInfo GetEventRewardInfo(uint rewardIndex)
    {
        return _EventLowData.EventRewardInfoList.Find(data => data.rewardIndex == rewardIndex);
    }
    #endregion

    #region AddSlotData
    /// <summary>
    /// Keyed by slot number byte; null when absent.
    /// </summary>
    public AddSlotDataLowData.DataInfo GetAddSlotInfo(byte slotNumber)
    {
        if (_AddSlotDataLowData.DataInfoDic.ContainsKey(slotNumber))
        {
            return _AddSlotDataLowData.DataInfoDic[slotNumber];
        }

        return null;
    }
    /// <summary>
    /// Copies all slot rows into a new list.
    /// </summary>
    public List<AddSlotDataLowData.DataInfo> GetAddSlotInfoList()
    {
        List<AddSlotDataLowData.DataInfo> retList = new List<AddSlotDataLowData.DataInfo>();

        foreach(KeyValuePair<byte, AddSlotDataLowData.DataInfo> pair in _AddSlotDataLowData.DataInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }
    #endregion


    #region ItemMakingData

    /// <summary>
    /// 아이템 제작 메니저 
    /// </summary>
    /// <param name="groupName">소분류</param>
    /// <param name="groupTab">중분류</param>
    /// <returns></returns>
    public ItemMakingLowData.MakingManagerInfo GetItemMakingManager(uint groupName , uint groupTab)
    {
        // First manager row whose groupName and groupTab both match, or null.
        return _ItemMakingLowData.MakingManagerInfoList.Find(data => data.groupName == groupName && data.groupTab == groupTab);
    }

    /// <summary>
    /// 연금로브 리스트
    /// </summary>
    /// <returns></returns>
    public List<ItemMakingLowData.AlchemyInfoInfo>  GetItemMakingAlchemyInfoInfoList()
    {
        // Copies all alchemy rows into a new list.
        List<ItemMakingLowData.AlchemyInfoInfo> retList = new List<ItemMakingLowData.AlchemyInfoInfo>();
        
        foreach(KeyValuePair<uint, ItemMakingLowData.AlchemyInfoInfo> pair in _ItemMakingLowData.AlchemyInfoInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }

    /// <summary>
    /// 연금 로브 데이터
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public ItemMakingLowData.AlchemyInfoInfo GetItemMakingAlchemyInfoInfo(uint index)
    {
        // Null when the alchemy index is absent.
        if (_ItemMakingLowData.AlchemyInfoInfoDic.ContainsKey(index))
        {
            return _ItemMakingLowData.AlchemyInfoInfoDic[index];
        }

        return null;
    }

    /// <summary>
    /// 보석 조합 리스트
    /// </summary>
    /// <returns></returns>
    public List<ItemMakingLowData.ComposeInfoInfo> GetItemMakingComposeInfoList()
    {
        // Copies all compose rows into a new list.
        List<ItemMakingLowData.ComposeInfoInfo> retList = new List<ItemMakingLowData.ComposeInfoInfo>();

        foreach (KeyValuePair<uint, ItemMakingLowData.ComposeInfoInfo> pair in _ItemMakingLowData.ComposeInfoInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }

    /// <summary>
    /// 장비 업그레이드 리스트
    /// </summary>
    /// <returns></returns>
    public List<ItemMakingLowData.UpgradeInfoInfo> GetItemMakingUpgradeInfoList()
    {
        // Copies all upgrade rows into a new list.
        List<ItemMakingLowData.UpgradeInfoInfo> retList = new List<ItemMakingLowData.UpgradeInfoInfo>();

        foreach (KeyValuePair<uint, ItemMakingLowData.UpgradeInfoInfo> pair in _ItemMakingLowData.UpgradeInfoInfoDic)
        {
            retList.Add(pair.Value);
        }

        return retList;
    }

    /// <summary>
    /// 보석 조합 데이터
    /// </summary>
    /// <returns></returns>
    public ItemMakingLowData.ComposeInfoInfo GetItemMakingComposeInfoInfo(uint index)
    {
        // Null when the compose index is absent.
        if (_ItemMakingLowData.ComposeInfoInfoDic.ContainsKey(index))
        {
            return _ItemMakingLowData.ComposeInfoInfoDic[index];
        }

        return null;
    }

    /// <summary>
    /// 아이템 제작 레시피 리스트
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public ItemMakingLowData.RecipeListInfo GetItemMakingRecipe(uint index)
    {
        // First recipe row with the index; GetItemMakingRecipeList below returns every row sharing
        // it.
        return _ItemMakingLowData.RecipeListInfoList.Find(data => data.recipeIndex == index);
    }
    /// <summary>
    /// 주먹구구식 급조함..
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public List<ItemMakingLowData.RecipeListInfo> GetItemMakingRecipeList(uint index)
    {
        // All recipe rows with the index, in list order.
        return _ItemMakingLowData.RecipeListInfoList.FindAll(data => data.recipeIndex == index);
    }

    /// <summary>
    /// 레시피 내에서 내가 가지고 있는 재료 index 데이터
    /// </summary>
    /// <param name="takePlaceIdx"></param>
    /// <returns></returns>
    public List<ItemMakingLowData.TakePlaceInfo> GetItemMakingTakePlace(uint takePlaceIdx)
    {
        // All take-place rows with the index, as a new list.
        return _ItemMakingLowData.TakePlaceInfoList.FindAll(data => data.takePlaceIdx == takePlaceIdx);
    }

    /// <summary>
    /// 디자인 클레스 타입 가져오기
    /// </summary>
    /// <param name="nItemId">해당 디자인 아이템 id</param>
    /// <returns></returns>
    public eUnitClassType GetItemDesignClassType(uint nItemId)
    {
        // The class type comes from the first recipe status row whose itemIndex matches;
        // eUnitClassType.NONE when no row does.
        ItemMakingLowData.RecipeStatusInfo RecipeInfo = _ItemMakingLowData.RecipeStatusInfoList.Find(data => data.itemIndex == nItemId);

        if(RecipeInfo != null)
        {
            return (eUnitClassType)RecipeInfo.useClassType;
        }
        return eUnitClassType.NONE;
    }

    /// <summary>
    /// 장착 방어구 , 장신구인지 여부
    /// </summary>
    /// <param name="nItemId"></param>
    /// <returns></returns>
    public bool IsEquipItemDesign(uint nItemId)
    {
        // True only when a matching recipe status row exists and its recipeType is 2; any other
        // type, or no row, gives false.
        ItemMakingLowData.RecipeStatusInfo RecipeInfo = _ItemMakingLowData.RecipeStatusInfoList.Find(data => data.itemIndex == nItemId);

        if (RecipeInfo != null)
        {
            if(RecipeInfo.recipeType == 2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return false;
    }
    #endregion

    #region PvpLowData

    /// <summary>
    /// Null when the tendency level is absent.
    /// </summary>
    public PvPRulesLowData.PvPTendencyInfo GetPvPTendencyInfo(byte lv)
    {
        if (_PvPRulesLowData.PvPTendencyInfoDic.ContainsKey(lv) == true)
        {
            return _PvPRulesLowData.PvPTendencyInfoDic[lv];
        }
        return null;
    }
    #endregion
   
    # region popupLowData

    /// <summary>
    /// Null when the popup id is absent.
    /// </summary>
    public popUpLowData.DataInfo GetPopupInfo(uint id)
    {
        if(_popUpLowData.DataInfoDic.ContainsKey(id))
        {
            return _popUpLowData.DataInfoDic[id];
        }

        return null;
    }

    /// <summary>
    /// Copies all popup rows into a new list, then sorts it ascending by the array field.
    /// </summary>
    public List<popUpLowData.DataInfo> GetPopupInfoList()
    {
        List<popUpLowData.DataInfo> ret = new List<popUpLowData.DataInfo>();

        foreach(KeyValuePair<uint, popUpLowData.DataInfo> pair in _popUpLowData.DataInfoDic)
        {
            ret.Add(pair.Value);
        }

        //우선 순위에 의한 정렬
        ret.Sort(delegate(popUpLowData.DataInfo data1 , popUpLowData.DataInfo data2)
        {
            return data1.array.CompareTo(data2.array);
        });
        
        return ret;
    }

    /// <summary>
    /// Returns the banner slot list as is.
    /// </summary>
    public List<popUpLowData.BannerSlotDataInfo> GetBannerSlotDataInfoList()
    {
        return _popUpLowData.BannerSlotDataInfoList;
    }

    /// <summary>
    /// All banner slots of the id, as a new list.
    /// </summary>
    public List<popUpLowData.BannerSlotDataInfo> GetBannerSlotDataInfoList(uint id)
    {
        return _popUpLowData.BannerSlotDataInfoList.FindAll(data =>  data.id == id);
    }

    /// <summary>
    /// First slot of the id at the array position, or null.
    /// </summary>
    public popUpLowData.BannerSlotDataInfo GetBannerSlotDataInfo(uint id ,uint array)
    {
        return _popUpLowData.BannerSlotDataInfoList.Find(data => data.id == id && data.array == array);
    }
    #endregion
    #region Auction

    /// <summary>
    /// Null when the auction id is absent.
    /// </summary>
    public AuctionLowData.AuctionGroupInfo GetAuctionGroupInfo(uint AuctionId)
    {
        if (_AuctionLowData.AuctionGroupInfoDic.ContainsKey(AuctionId) == true)
        {
            return _AuctionLowData.AuctionGroupInfoDic[AuctionId];
        }
        return null;
    }

    #endregion
    #region CharacterAwake
    /// <summary>
    /// 각성 관련 테이블
    /// </summary>
    /// <param name="itemTier"></param>
    /// <param name="itemGroup"></param>
    /// <param name="itemGrade"></param>
    /// <returns></returns>
    public CharacterAwakeLowData.DataInfo GetCharacterAwakeData(uint itemTier, uint itemGroup, uint itemGrade)
    {
        // First awake row whose tier, itemGroup and itemGrade all match, or null; the
        // three-argument GetCharacterAwakeStatusInfo uses it to pick the option gacha group.
        for (int i = 0; i < _CharacterAwakeLowData.DataInfoList.Count; i++)
        {
            if (_CharacterAwakeLowData.DataInfoList[i].tier == itemTier &&
                _CharacterAwakeLowData.DataInfoList[i].itemGroup == itemGroup &&
                _CharacterAwakeLowData.DataInfoList[i].itemGrade == itemGrade)
            {
                return _CharacterAwakeLowData.DataInfoList[i];
            }
            
        }
        return null;
    }
    /// <summary>
    /// Multiplies StatusValue by the targetvalue of the first gacha row with GachaId, then
    /// truncates to uint. Example: targetvalue 1.5 and StatusValue 10 give 15; 0.35 and 10 give
    /// 3.5, returned as 3. When no row matches, StatusValue itself is truncated and returned.
    /// </summary>
    public uint GetCharacterAwakeGachaStatusValue(uint GachaId , float StatusValue)
    {
        for (int i = 0; i < _CharacterAwakeLowData.GachaInfoList.Count; i++)
        {
            if (_CharacterAwakeLowData.GachaInfoList[i].Id ==  GachaId)
            {
                StatusValue = _CharacterAwakeLowData.GachaInfoList[i].targetvalue * StatusValue;
                break;
            }
            
        }
        return (uint)StatusValue;
    }
    /// <summary>
    /// Resolves a gacha row id to an awake row in two scans: first the gachaIdx of the first gacha
    /// row with that Id, then the first awake row whose optionGachaIdx equals it. That row's tier,
    /// group and grade go to the three-argument overload, which builds the text.
    /// </summary>
    public string GetCharacterAwakeStatusInfo( uint targetid)
    {
        // If no gacha row has the id, itemidx stays 0 and the second scan looks for an awake row
        // with optionGachaIdx 0.
        uint itemidx = 0;
        for (int i = 0; i < _CharacterAwakeLowData.GachaInfoList.Count; i++)
        {
            if (_CharacterAwakeLowData.GachaInfoList[i].Id == targetid)
            {
                itemidx = _CharacterAwakeLowData.GachaInfoList[i].gachaIdx;
                break;
            }

        }
        // -1 marks that no awake row was found, which yields string.Empty below.
        int idx = -1;

        for (int i = 0; i < _CharacterAwakeLowData.DataInfoList.Count; i++)
        {
            if (_CharacterAwakeLowData.DataInfoList[i].optionGachaIdx == itemidx)
            {
                idx = i;
                break;
            }

        }
        if (idx != -1)
        {
            return GetCharacterAwakeStatusInfo((uint)_CharacterAwakeLowData.DataInfoList[idx].tier, (uint)_CharacterAwakeLowData.DataInfoList[idx].itemGroup, (uint)_CharacterAwakeLowData.DataInfoList[idx].itemGrade);
        }
        else
        {
            return string.Empty;
        }
    }
    
    /// <summary>
    /// Builds one line for each gacha row in the awake row's option group, joined by newlines. Each
    /// line fills a locale title chosen by statusType with targetvalue times maxValue cast to int.
    /// Example: targetvalue 0.5 and maxValue 31 give 15.5, written as 15. No matching awake row
    /// gives string.Empty.
    /// </summary>
    public string GetCharacterAwakeStatusInfo(uint itemTier, uint itemGroup, uint itemGrade)
    {
        CharacterAwakeLowData.DataInfo dataInfo = null;
        dataInfo = GetCharacterAwakeData(itemTier, itemGroup, itemGrade);
        
        if (dataInfo == null)
        {
            return string.Empty;
        }
        string retString = string.Empty;
        for(int i = 0; i <  _CharacterAwakeLowData.GachaInfoList.Count; i++)
        {

            if( _CharacterAwakeLowData.GachaInfoList[i].gachaIdx == dataInfo.optionGachaIdx)
            {
                // The newline goes in before the switch, so a later row whose statusType has no
                // case adds a newline with no text after it.
                if (retString != string.Empty)
                {
                    retString += "\n";
                }
                switch (_CharacterAwakeLowData.GachaInfoList[i].statusType)
                {
                    case (int)eCharacterAwakeStatusType.HP:
                        // Each case uses its own fixed locale id; GetLocale turns a missing id
                        // into placeholder text rather than a null reference.
                        retString += string.Format(GetLocale(8100051).title,
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;
                    case (int)eCharacterAwakeStatusType.ATTACK:
                        retString += string.Format(GetLocale(8100052).title,
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;
                    case (int)eCharacterAwakeStatusType.DEFENSE:
                        retString += string.Format(GetLocale(8100053).title,
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;
                    case (int)eCharacterAwakeStatusType.MAGIC:
                        retString += string.Format(GetLocale(8100054).title, 
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;

                    case (int)eCharacterAwakeStatusType.RESIST:
                        retString += string.Format(GetLocale(8100055).title, 
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;

                    case (int)eCharacterAwakeStatusType.CRI:
                        retString += string.Format(GetLocale(8100056).title, 
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;
                   case (int)eCharacterAwakeStatusType.GIVEDMG:
                        retString += string.Format(GetLocale(8100057).title, 
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;
                    case (int)eCharacterAwakeStatusType.RECVDMG:
                        retString += string.Format(GetLocale(8100058).title, 
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;

                    case (int)eCharacterAwakeStatusType.EXP:
                        retString += string.Format(GetLocale(8100059).title, 
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;

                    case (int)eCharacterAwakeStatusType.GOLD:
                        retString += string.Format(GetLocale(8100060).title, 
                            (int)(_CharacterAwakeLowData.GachaInfoList[i].targetvalue * _CharacterAwakeLowData.GachaInfoList[i].maxValue));
                        break;
                }
            }
        }
        return retString;
    }
    #endregion
}
