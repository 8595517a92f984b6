/*
 * Loads six skill-related data tables (skill info, abilities, projectiles, buffs, option passives
 * and passive level-up costs) into in-memory collections and can write them back out as binary
 * files. LoadLowData fills each collection either by parsing a JSON file row by row or, when
 * GameDefine.LowDataBinaryLoad is set, by handing back whatever the loader deserializes from a
 * matching "_Binary.json" file. LowDataConverter saves the current collections under those same
 * binary file names, so it only produces useful files after the tables have been filled through
 * the JSON path. Most numeric row values are held in private fields that pass through
 * EncryptHelper on every read and write.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Holds all six tables for one load. The constructor does no work, so every collection stays empty
/// until LoadLowData runs.
/// </summary>
public class SkillTablesLowData
{
	/// <summary>
	/// One row of the skill info table, built from SkillTables_Info.json or taken from the binary
	/// file. Every numeric property except unitIdx and addFactorRate keeps its value in a private
	/// field that is reached only through EncryptHelper.
	/// </summary>
	[Serializable]
	public class InfoInfo
	{
		/// <summary>
		/// A plain public field with no EncryptHelper step, unlike the skillIdx just below it, even
		/// though both are parsed the same way.
		/// </summary>
		public uint unitIdx = 0;

		/// <summary>
		/// The initializer writes 0 straight into the field without calling SSecureUINT, so a row
		/// whose setter never runs reads back whatever GSecureUINT returns for 0.
		/// </summary>
		uint _skillIdx = 0;
		/// <summary>
		/// Writes store SSecureUINT(value), and reads return GSecureUINT of the stored field. Code
		/// must use the property: reading or assigning _skillIdx directly skips that conversion.
		/// Every other wrapped property in this file follows the same pattern with the helper for
		/// its own type.
		/// </summary>
		public uint skillIdx
		{
			get { return EncryptHelper.GSecureUINT(_skillIdx);  }
			set { _skillIdx = EncryptHelper.SSecureUINT(value);   }
		}

		short _skillOpenLv = 0;
		/// <summary>
		/// A short property, parsed with short.Parse, so the JSON value must lie between -32768 and
		/// 32767 or loading stops with an OverflowException.
		/// </summary>
		public short skillOpenLv
		{
			get { return EncryptHelper.GSecureSHORT(_skillOpenLv);  }
			set { _skillOpenLv = EncryptHelper.SSecureSHORT(value);   }
		}

		byte _skillNumber = 0;
		public byte skillNumber
		{
			get { return EncryptHelper.GSecureBYTE(_skillNumber);  }
			set { _skillNumber = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _skillType = 0;
		public byte skillType
		{
			get { return EncryptHelper.GSecureBYTE(_skillType);  }
			set { _skillType = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _needTarget = 0;
		public byte needTarget
		{
			get { return EncryptHelper.GSecureBYTE(_needTarget);  }
			set { _needTarget = EncryptHelper.SSecureBYTE(value);   }
		}

		short _range = 0;
		public short range
		{
			get { return EncryptHelper.GSecureSHORT(_range);  }
			set { _range = EncryptHelper.SSecureSHORT(value);   }
		}

		byte _applyTarget = 0;
		public byte applyTarget
		{
			get { return EncryptHelper.GSecureBYTE(_applyTarget);  }
			set { _applyTarget = EncryptHelper.SSecureBYTE(value);   }
		}

		short _count = 0;
		public short count
		{
			get { return EncryptHelper.GSecureSHORT(_count);  }
			set { _count = EncryptHelper.SSecureSHORT(value);   }
		}

		uint _delay = 0;
		public uint delay
		{
			get { return EncryptHelper.GSecureUINT(_delay);  }
			set { _delay = EncryptHelper.SSecureUINT(value);   }
		}

		uint _skillName = 0;
		public uint skillName
		{
			get { return EncryptHelper.GSecureUINT(_skillName);  }
			set { _skillName = EncryptHelper.SSecureUINT(value);   }
		}

		uint _skillValueDesc = 0;
		public uint skillValueDesc
		{
			get { return EncryptHelper.GSecureUINT(_skillValueDesc);  }
			set { _skillValueDesc = EncryptHelper.SSecureUINT(value);   }
		}

		/// <summary>
		/// Taken from the node's str member, not from ToString like the numeric columns, and stored
		/// as is with no EncryptHelper step.
		/// </summary>
		public string icon;

		short _needMp = 0;
		public short needMp
		{
			get { return EncryptHelper.GSecureSHORT(_needMp);  }
			set { _needMp = EncryptHelper.SSecureSHORT(value);   }
		}

		uint _cooltime = 0;
		public uint cooltime
		{
			get { return EncryptHelper.GSecureUINT(_cooltime);  }
			set { _cooltime = EncryptHelper.SSecureUINT(value);   }
		}

		/// <summary>
		/// Stored as a plain float. Its JSON text is parsed with the invariant culture, so "0.5"
		/// reads as one half even on devices whose locale uses a comma as the decimal separator.
		/// </summary>
		public float addFactorRate = 0f;

		uint _addBuffDurationTime = 0;
		public uint addBuffDurationTime
		{
			get { return EncryptHelper.GSecureUINT(_addBuffDurationTime);  }
			set { _addBuffDurationTime = EncryptHelper.SSecureUINT(value);   }
		}

		uint _removeSkillCoolTime = 0;
		public uint removeSkillCoolTime
		{
			get { return EncryptHelper.GSecureUINT(_removeSkillCoolTime);  }
			set { _removeSkillCoolTime = EncryptHelper.SSecureUINT(value);   }
		}

		uint _skillupCostLink = 0;
		public uint skillupCostLink
		{
			get { return EncryptHelper.GSecureUINT(_skillupCostLink);  }
			set { _skillupCostLink = EncryptHelper.SSecureUINT(value);   }
		}

		uint _TradeTypeCostLink = 0;
		public uint TradeTypeCostLink
		{
			get { return EncryptHelper.GSecureUINT(_TradeTypeCostLink);  }
			set { _TradeTypeCostLink = EncryptHelper.SSecureUINT(value);   }
		}

		uint _maxLevel = 0;
		public uint maxLevel
		{
			get { return EncryptHelper.GSecureUINT(_maxLevel);  }
			set { _maxLevel = EncryptHelper.SSecureUINT(value);   }
		}

		/// <summary>
		/// Kept as the raw string from the table. Nothing in this class splits or parses it.
		/// </summary>
		public string effectPtRange;
	}

	/// <summary>
	/// One row of the ability table. It shares unitIdx, skillIdx and skillNumber with InfoInfo, and
	/// it adds hit, area and chained buff or ability indexes.
	/// </summary>
	[Serializable]
	public class AbilityInfo
	{
		public uint unitIdx = 0;

		uint _skillIdx = 0;
		public uint skillIdx
		{
			get { return EncryptHelper.GSecureUINT(_skillIdx);  }
			set { _skillIdx = EncryptHelper.SSecureUINT(value);   }
		}

		byte _hitCnt = 0;
		public byte hitCnt
		{
			get { return EncryptHelper.GSecureBYTE(_hitCnt);  }
			set { _hitCnt = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _skillNumber = 0;
		public byte skillNumber
		{
			get { return EncryptHelper.GSecureBYTE(_skillNumber);  }
			set { _skillNumber = EncryptHelper.SSecureBYTE(value);   }
		}

		uint _notiIdx = 0;
		public uint notiIdx
		{
			get { return EncryptHelper.GSecureUINT(_notiIdx);  }
			set { _notiIdx = EncryptHelper.SSecureUINT(value);   }
		}

		byte _special = 0;
		public byte special
		{
			get { return EncryptHelper.GSecureBYTE(_special);  }
			set { _special = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _skillType = 0;
		public byte skillType
		{
			get { return EncryptHelper.GSecureBYTE(_skillType);  }
			set { _skillType = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _applyTarget = 0;
		public byte applyTarget
		{
			get { return EncryptHelper.GSecureBYTE(_applyTarget);  }
			set { _applyTarget = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _targetCount = 0;
		public byte targetCount
		{
			get { return EncryptHelper.GSecureBYTE(_targetCount);  }
			set { _targetCount = EncryptHelper.SSecureBYTE(value);   }
		}

		/// <summary>
		/// A ushort property, parsed with ushort.Parse, so only 0 to 65535 is accepted: "-10" or
		/// "70000" throws an OverflowException and aborts LoadLowData.
		/// </summary>
		ushort _angle = 0;
		public ushort angle
		{
			get { return EncryptHelper.GSecureUSHORT(_angle);  }
			set { _angle = EncryptHelper.SSecureUSHORT(value);   }
		}

		ushort _radius = 0;
		public ushort radius
		{
			get { return EncryptHelper.GSecureUSHORT(_radius);  }
			set { _radius = EncryptHelper.SSecureUSHORT(value);   }
		}

		byte _baseFactor = 0;
		public byte baseFactor
		{
			get { return EncryptHelper.GSecureBYTE(_baseFactor);  }
			set { _baseFactor = EncryptHelper.SSecureBYTE(value);   }
		}

		/// <summary>
		/// A plain float like addFactorRate, parsed with the invariant culture and not passed
		/// through EncryptHelper.
		/// </summary>
		public float factorRate = 0f;

		uint _buffDurationTime = 0;
		public uint buffDurationTime
		{
			get { return EncryptHelper.GSecureUINT(_buffDurationTime);  }
			set { _buffDurationTime = EncryptHelper.SSecureUINT(value);   }
		}

		uint _callBuffIdx = 0;
		public uint callBuffIdx
		{
			get { return EncryptHelper.GSecureUINT(_callBuffIdx);  }
			set { _callBuffIdx = EncryptHelper.SSecureUINT(value);   }
		}

		uint _callAbilityIdx = 0;
		public uint callAbilityIdx
		{
			get { return EncryptHelper.GSecureUINT(_callAbilityIdx);  }
			set { _callAbilityIdx = EncryptHelper.SSecureUINT(value);   }
		}

		public string effectTarget;
	}

	/// <summary>
	/// One projectile definition. It is the only table kept in a dictionary keyed by idx, so
	/// callers can look it up directly instead of scanning a list.
	/// </summary>
	[Serializable]
	public class ProjectileInfo
	{
		/// <summary>
		/// The dictionary key on the JSON path. Two rows with the same idx make Dictionary.Add
		/// throw an ArgumentException during loading.
		/// </summary>
		public uint idx = 0;
		public string prefab;
		public string colideEffect;
		/// <summary>
		/// The three float columns are stored plainly and parsed with the invariant culture.
		/// </summary>
		public float moveSpeed = 0f;
		public float maxDistance = 0f;
		public float trueRange = 0f;
		byte _penetrate = 0;
		public byte penetrate
		{
			get { return EncryptHelper.GSecureBYTE(_penetrate);  }
			set { _penetrate = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _targetCount = 0;
		public byte targetCount
		{
			get { return EncryptHelper.GSecureBYTE(_targetCount);  }
			set { _targetCount = EncryptHelper.SSecureBYTE(value);   }
		}

		public string castDummy;
	}

	/// <summary>
	/// One buff row. The table is a list, not keyed by buffIndex, so finding a buff by index means
	/// searching the list.
	/// </summary>
	[Serializable]
	public class BuffInfo
	{
		/// <summary>
		/// A plain field that is not routed through EncryptHelper, while every other numeric column
		/// of the row apart from factorRate and trueRange is.
		/// </summary>
		public uint buffIndex = 0;

		uint _group = 0;
		public uint group
		{
			get { return EncryptHelper.GSecureUINT(_group);  }
			set { _group = EncryptHelper.SSecureUINT(value);   }
		}

		byte _buffType = 0;
		public byte buffType
		{
			get { return EncryptHelper.GSecureBYTE(_buffType);  }
			set { _buffType = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _buffOverlap = 0;
		public byte buffOverlap
		{
			get { return EncryptHelper.GSecureBYTE(_buffOverlap);  }
			set { _buffOverlap = EncryptHelper.SSecureBYTE(value);   }
		}

		uint _buffName = 0;
		public uint buffName
		{
			get { return EncryptHelper.GSecureUINT(_buffName);  }
			set { _buffName = EncryptHelper.SSecureUINT(value);   }
		}

		uint _rate = 0;
		public uint rate
		{
			get { return EncryptHelper.GSecureUINT(_rate);  }
			set { _rate = EncryptHelper.SSecureUINT(value);   }
		}

		byte _applyTarget = 0;
		public byte applyTarget
		{
			get { return EncryptHelper.GSecureBYTE(_applyTarget);  }
			set { _applyTarget = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _baseFactor = 0;
		public byte baseFactor
		{
			get { return EncryptHelper.GSecureBYTE(_baseFactor);  }
			set { _baseFactor = EncryptHelper.SSecureBYTE(value);   }
		}

		public float factorRate = 0f;

		uint _buffDurationTime = 0;
		public uint buffDurationTime
		{
			get { return EncryptHelper.GSecureUINT(_buffDurationTime);  }
			set { _buffDurationTime = EncryptHelper.SSecureUINT(value);   }
		}

		uint _tick = 0;
		public uint tick
		{
			get { return EncryptHelper.GSecureUINT(_tick);  }
			set { _tick = EncryptHelper.SSecureUINT(value);   }
		}

		public float trueRange = 0f;

		byte _targetCount = 0;
		public byte targetCount
		{
			get { return EncryptHelper.GSecureBYTE(_targetCount);  }
			set { _targetCount = EncryptHelper.SSecureBYTE(value);   }
		}

		public string Icon;
		public string effect;
	}

	/// <summary>
	/// One option passive row, loaded from SkillTables_OptionPassive.json into a list in file
	/// order.
	/// </summary>
	[Serializable]
	public class OptionPassiveInfo
	{
		public uint passiveGroup = 0;

		uint _passiveIndex = 0;
		public uint passiveIndex
		{
			get { return EncryptHelper.GSecureUINT(_passiveIndex);  }
			set { _passiveIndex = EncryptHelper.SSecureUINT(value);   }
		}

		uint _passiveType = 0;
		public uint passiveType
		{
			get { return EncryptHelper.GSecureUINT(_passiveType);  }
			set { _passiveType = EncryptHelper.SSecureUINT(value);   }
		}

		uint _passiveName = 0;
		public uint passiveName
		{
			get { return EncryptHelper.GSecureUINT(_passiveName);  }
			set { _passiveName = EncryptHelper.SSecureUINT(value);   }
		}

		/// <summary>
		/// Unlike the float factorRate in AbilityInfo and BuffInfo, this one is a uint and is read
		/// with uint.Parse, so a fractional value such as "1.5" in the JSON throws a
		/// FormatException.
		/// </summary>
		uint _factorRate = 0;
		public uint factorRate
		{
			get { return EncryptHelper.GSecureUINT(_factorRate);  }
			set { _factorRate = EncryptHelper.SSecureUINT(value);   }
		}

		uint _maxLevel = 0;
		public uint maxLevel
		{
			get { return EncryptHelper.GSecureUINT(_maxLevel);  }
			set { _maxLevel = EncryptHelper.SSecureUINT(value);   }
		}

		public string icon;
	}

	/// <summary>
	/// One passive level-up cost row. passiveGroup and passiveIndex are bytes here but uints in
	/// OptionPassiveInfo, so a group or index above 255 fails byte.Parse with an OverflowException
	/// on this table while it still loads in the other.
	/// </summary>
	[Serializable]
	public class PassiveCostTableInfo
	{
		public byte passiveGroup = 0;

		byte _passiveIndex = 0;
		public byte passiveIndex
		{
			get { return EncryptHelper.GSecureBYTE(_passiveIndex);  }
			set { _passiveIndex = EncryptHelper.SSecureBYTE(value);   }
		}

		byte _levelupCostType = 0;
		public byte levelupCostType
		{
			get { return EncryptHelper.GSecureBYTE(_levelupCostType);  }
			set { _levelupCostType = EncryptHelper.SSecureBYTE(value);   }
		}

		uint _levelupCostValue = 0;
		public uint levelupCostValue
		{
			get { return EncryptHelper.GSecureUINT(_levelupCostValue);  }
			set { _levelupCostValue = EncryptHelper.SSecureUINT(value);   }
		}

		byte _levelupFactorVal = 0;
		public byte levelupFactorVal
		{
			get { return EncryptHelper.GSecureBYTE(_levelupFactorVal);  }
			set { _levelupFactorVal = EncryptHelper.SSecureBYTE(value);   }
		}
	}

	/// <summary>
	/// Public collections that LoadLowData fills and LowDataConverter saves. On the JSON path rows
	/// are appended to the existing instances. On the binary path each field is replaced by a new
	/// object, so any reference taken before loading keeps pointing at the old, empty collection.
	/// </summary>
	public List<InfoInfo> InfoInfoList = new List<InfoInfo>();
	public List<AbilityInfo> AbilityInfoList = new List<AbilityInfo>();
	/// <summary>
	/// Keyed by ProjectileInfo.idx on the JSON path; on the binary path the keys are whatever the
	/// stored dictionary held when it was saved.
	/// </summary>
	public Dictionary<uint, ProjectileInfo> ProjectileInfoDic = new Dictionary<uint, ProjectileInfo>();
	public List<BuffInfo> BuffInfoList = new List<BuffInfo>();
	public List<OptionPassiveInfo> OptionPassiveInfoList = new List<OptionPassiveInfo>();
	public List<PassiveCostTableInfo> PassiveCostTableInfoList = new List<PassiveCostTableInfo>();

	public SkillTablesLowData() {}

	/// <summary>
	/// Fills all six collections in a fixed order: info, ability, projectile, buff, option passive,
	/// passive cost. Any parse failure throws out of the method and leaves the tables after it
	/// untouched. On the JSON path, calling it twice appends every list row a second time, and it
	/// throws when a projectile row is added again.
	/// </summary>
	public void LoadLowData()
	{
		// The same flag is tested again before each table, so a change to it in the middle of a
		// load would mix the two sources.
		if(!GameDefine.LowDataBinaryLoad)
		{
			// The JSON root is indexed by row position and each row by column name. The suffix on
			// each name (_ui, _s, _b, _us, _f, _c) matches the C# type that column is parsed into.
			JSONObject jsonObj =  Singleton<JsonLoader>.instance.LoadJsonFile("SkillTables_Info.json");

			// An empty root list leaves InfoInfoList unchanged and raises no error.
			for (int i = 0; i < jsonObj.list.Count; i++)
			{ 
				InfoInfo infoInfo = new InfoInfo();
				// Each numeric column is turned back into text with ToString and then parsed.
				// Integer parses pass no culture argument, while the float columns pass
				// CultureInfo.InvariantCulture.
				infoInfo.unitIdx = uint.Parse(jsonObj[i]["unitIdx_ui"].ToString());
				infoInfo.skillIdx = uint.Parse(jsonObj[i]["skillIdx_ui"].ToString());
				infoInfo.skillOpenLv = short.Parse(jsonObj[i]["skillOpenLv_s"].ToString());
				infoInfo.skillNumber = byte.Parse(jsonObj[i]["skillNumber_b"].ToString());
				infoInfo.skillType = byte.Parse(jsonObj[i]["skillType_b"].ToString());
				infoInfo.needTarget = byte.Parse(jsonObj[i]["needTarget_b"].ToString());
				infoInfo.range = short.Parse(jsonObj[i]["range_s"].ToString());
				infoInfo.applyTarget = byte.Parse(jsonObj[i]["applyTarget_b"].ToString());
				infoInfo.count = short.Parse(jsonObj[i]["count_s"].ToString());
				infoInfo.delay = uint.Parse(jsonObj[i]["delay_ui"].ToString());
				infoInfo.skillName = uint.Parse(jsonObj[i]["skillName_ui"].ToString());
				infoInfo.skillValueDesc = uint.Parse(jsonObj[i]["skillValueDesc_ui"].ToString());
				infoInfo.icon = jsonObj[i]["icon_c"].str;
				infoInfo.needMp = short.Parse(jsonObj[i]["needMp_s"].ToString());
				infoInfo.cooltime = uint.Parse(jsonObj[i]["cooltime_ui"].ToString());
				// For example, "1.25" becomes 1.25f under the invariant culture whatever the
				// device locale is.
				infoInfo.addFactorRate = float.Parse(jsonObj[i]["addFactorRate_f"].ToString(), CultureInfo.InvariantCulture);
				infoInfo.addBuffDurationTime = uint.Parse(jsonObj[i]["addBuffDurationTime_ui"].ToString());
				infoInfo.removeSkillCoolTime = uint.Parse(jsonObj[i]["removeSkillCoolTime_ui"].ToString());
				infoInfo.skillupCostLink = uint.Parse(jsonObj[i]["skillupCostLink_ui"].ToString());
				infoInfo.TradeTypeCostLink = uint.Parse(jsonObj[i]["TradeTypeCostLink_ui"].ToString());
				infoInfo.maxLevel = uint.Parse(jsonObj[i]["maxLevel_ui"].ToString());
				infoInfo.effectPtRange = jsonObj[i]["effectPtRange_c"].str;
				// Each row is added after all its columns have parsed, so a failing column leaves
				// that row out and stops the loop.
				InfoInfoList.Add(infoInfo);
			}
		}

		else
		{
			// Replaces the list with whatever the loader returns for the binary file, and none of
			// the per-column parsing above runs.
			InfoInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<InfoInfo>>("SkillTables_Info_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj =  Singleton<JsonLoader>.instance.LoadJsonFile("SkillTables_Ability.json");

			for (int i = 0; i < jsonObj.list.Count; i++)
			{ 
				AbilityInfo abilityInfo = new AbilityInfo();
				abilityInfo.unitIdx = uint.Parse(jsonObj[i]["unitIdx_ui"].ToString());
				abilityInfo.skillIdx = uint.Parse(jsonObj[i]["skillIdx_ui"].ToString());
				abilityInfo.hitCnt = byte.Parse(jsonObj[i]["hitCnt_b"].ToString());
				abilityInfo.skillNumber = byte.Parse(jsonObj[i]["skillNumber_b"].ToString());
				abilityInfo.notiIdx = uint.Parse(jsonObj[i]["notiIdx_ui"].ToString());
				abilityInfo.special = byte.Parse(jsonObj[i]["special_b"].ToString());
				abilityInfo.skillType = byte.Parse(jsonObj[i]["skillType_b"].ToString());
				abilityInfo.applyTarget = byte.Parse(jsonObj[i]["applyTarget_b"].ToString());
				abilityInfo.targetCount = byte.Parse(jsonObj[i]["targetCount_b"].ToString());
				// angle and radius are the only ushort columns, so they are the only ones parsed
				// with ushort.Parse.
				abilityInfo.angle = ushort.Parse(jsonObj[i]["angle_us"].ToString());
				abilityInfo.radius = ushort.Parse(jsonObj[i]["radius_us"].ToString());
				abilityInfo.baseFactor = byte.Parse(jsonObj[i]["baseFactor_b"].ToString());
				abilityInfo.factorRate = float.Parse(jsonObj[i]["factorRate_f"].ToString(), CultureInfo.InvariantCulture);
				abilityInfo.buffDurationTime = uint.Parse(jsonObj[i]["buffDurationTime_ui"].ToString());
				abilityInfo.callBuffIdx = uint.Parse(jsonObj[i]["callBuffIdx_ui"].ToString());
				abilityInfo.callAbilityIdx = uint.Parse(jsonObj[i]["callAbilityIdx_ui"].ToString());
				abilityInfo.effectTarget = jsonObj[i]["effectTarget_c"].str;
				AbilityInfoList.Add(abilityInfo);
			}
		}

		else
		{
			AbilityInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<AbilityInfo>>("SkillTables_Ability_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj =  Singleton<JsonLoader>.instance.LoadJsonFile("SkillTables_Projectile.json");

			for (int i = 0; i < jsonObj.list.Count; i++)
			{ 
				ProjectileInfo projectileInfo = new ProjectileInfo();
				projectileInfo.idx = uint.Parse(jsonObj[i]["idx_ui"].ToString());
				projectileInfo.prefab = jsonObj[i]["prefab_c"].str;
				projectileInfo.colideEffect = jsonObj[i]["colideEffect_c"].str;
				projectileInfo.moveSpeed = float.Parse(jsonObj[i]["moveSpeed_f"].ToString(), CultureInfo.InvariantCulture);
				projectileInfo.maxDistance = float.Parse(jsonObj[i]["maxDistance_f"].ToString(), CultureInfo.InvariantCulture);
				projectileInfo.trueRange = float.Parse(jsonObj[i]["trueRange_f"].ToString(), CultureInfo.InvariantCulture);
				projectileInfo.penetrate = byte.Parse(jsonObj[i]["penetrate_b"].ToString());
				projectileInfo.targetCount = byte.Parse(jsonObj[i]["targetCount_b"].ToString());
				projectileInfo.castDummy = jsonObj[i]["castDummy_c"].str;
				// Uses Add rather than the indexer, so a repeated idx throws an ArgumentException
				// instead of overwriting the earlier row.
				ProjectileInfoDic.Add(projectileInfo.idx, projectileInfo);
			}
		}

		else
		{
			// The stored dictionary replaces the one created by the field initializer, together
			// with its keys.
			ProjectileInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, ProjectileInfo>>("SkillTables_Projectile_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj =  Singleton<JsonLoader>.instance.LoadJsonFile("SkillTables_Buff.json");

			for (int i = 0; i < jsonObj.list.Count; i++)
			{ 
				BuffInfo buffInfo = new BuffInfo();
				buffInfo.buffIndex = uint.Parse(jsonObj[i]["buffIndex_ui"].ToString());
				buffInfo.group = uint.Parse(jsonObj[i]["group_ui"].ToString());
				buffInfo.buffType = byte.Parse(jsonObj[i]["buffType_b"].ToString());
				buffInfo.buffOverlap = byte.Parse(jsonObj[i]["buffOverlap_b"].ToString());
				buffInfo.buffName = uint.Parse(jsonObj[i]["buffName_ui"].ToString());
				buffInfo.rate = uint.Parse(jsonObj[i]["rate_ui"].ToString());
				buffInfo.applyTarget = byte.Parse(jsonObj[i]["applyTarget_b"].ToString());
				buffInfo.baseFactor = byte.Parse(jsonObj[i]["baseFactor_b"].ToString());
				buffInfo.factorRate = float.Parse(jsonObj[i]["factorRate_f"].ToString(), CultureInfo.InvariantCulture);
				buffInfo.buffDurationTime = uint.Parse(jsonObj[i]["buffDurationTime_ui"].ToString());
				buffInfo.tick = uint.Parse(jsonObj[i]["tick_ui"].ToString());
				buffInfo.trueRange = float.Parse(jsonObj[i]["trueRange_f"].ToString(), CultureInfo.InvariantCulture);
				buffInfo.targetCount = byte.Parse(jsonObj[i]["targetCount_b"].ToString());
				buffInfo.Icon = jsonObj[i]["Icon_c"].str;
				buffInfo.effect = jsonObj[i]["effect_c"].str;
				BuffInfoList.Add(buffInfo);
			}
		}

		else
		{
			BuffInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<BuffInfo>>("SkillTables_Buff_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj =  Singleton<JsonLoader>.instance.LoadJsonFile("SkillTables_OptionPassive.json");

			for (int i = 0; i < jsonObj.list.Count; i++)
			{ 
				OptionPassiveInfo optionPassiveInfo = new OptionPassiveInfo();
				optionPassiveInfo.passiveGroup = uint.Parse(jsonObj[i]["passiveGroup_ui"].ToString());
				optionPassiveInfo.passiveIndex = uint.Parse(jsonObj[i]["passiveIndex_ui"].ToString());
				optionPassiveInfo.passiveType = uint.Parse(jsonObj[i]["passiveType_ui"].ToString());
				optionPassiveInfo.passiveName = uint.Parse(jsonObj[i]["passiveName_ui"].ToString());
				// Integer parse of factorRate_ui, matching the uint property. The _f columns of
				// the other tables go through float.Parse instead.
				optionPassiveInfo.factorRate = uint.Parse(jsonObj[i]["factorRate_ui"].ToString());
				optionPassiveInfo.maxLevel = uint.Parse(jsonObj[i]["maxLevel_ui"].ToString());
				optionPassiveInfo.icon = jsonObj[i]["icon_c"].str;
				OptionPassiveInfoList.Add(optionPassiveInfo);
			}
		}

		else
		{
			OptionPassiveInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<OptionPassiveInfo>>("SkillTables_OptionPassive_Binary.json");
		}

		if(!GameDefine.LowDataBinaryLoad)
		{
			JSONObject jsonObj =  Singleton<JsonLoader>.instance.LoadJsonFile("SkillTables_PassiveCostTable.json");

			for (int i = 0; i < jsonObj.list.Count; i++)
			{ 
				PassiveCostTableInfo passiveCostTableInfo = new PassiveCostTableInfo();
				// Byte parses accept only 0 to 255.
				passiveCostTableInfo.passiveGroup = byte.Parse(jsonObj[i]["passiveGroup_b"].ToString());
				passiveCostTableInfo.passiveIndex = byte.Parse(jsonObj[i]["passiveIndex_b"].ToString());
				passiveCostTableInfo.levelupCostType = byte.Parse(jsonObj[i]["levelupCostType_b"].ToString());
				passiveCostTableInfo.levelupCostValue = uint.Parse(jsonObj[i]["levelupCostValue_ui"].ToString());
				passiveCostTableInfo.levelupFactorVal = byte.Parse(jsonObj[i]["levelupFactorVal_b"].ToString());
				PassiveCostTableInfoList.Add(passiveCostTableInfo);
			}
		}

		else
		{
			// This is the last table loaded. Once it returns, all six collections are set from the
			// same source.
			PassiveCostTableInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<PassiveCostTableInfo>>("SkillTables_PassiveCostTable_Binary.json");
		}
	}

	/// <summary>
	/// Writes each collection to its binary file, in the same order and under the same names that
	/// the binary path of LoadLowData reads. The file names are collected as they are written and
	/// handed to CB at the end. If it is called before LoadLowData, the files hold empty
	/// collections. If a save throws, CB is never called.
	/// </summary>
	public void LowDataConverter(Action<List<string>> CB)
	{
		string jsonFilePath;
		// The names are added before each save, so if a save throws, the list already holds the
		// name of the file that failed.
		List<string> jsonList = new List<string>();

		jsonFilePath = "SkillTables_Info_Binary.json";
		jsonList.Add(jsonFilePath);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<InfoInfo>>(jsonFilePath, InfoInfoList);

		jsonFilePath = "SkillTables_Ability_Binary.json";
		jsonList.Add(jsonFilePath);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<AbilityInfo>>(jsonFilePath, AbilityInfoList);

		jsonFilePath = "SkillTables_Projectile_Binary.json";
		jsonList.Add(jsonFilePath);
		// The projectile table is saved as the whole dictionary, which lets the binary load
		// restore it without rebuilding the keys.
		Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, ProjectileInfo>>(jsonFilePath, ProjectileInfoDic);

		jsonFilePath = "SkillTables_Buff_Binary.json";
		jsonList.Add(jsonFilePath);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<BuffInfo>>(jsonFilePath, BuffInfoList);

		jsonFilePath = "SkillTables_OptionPassive_Binary.json";
		jsonList.Add(jsonFilePath);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<OptionPassiveInfo>>(jsonFilePath, OptionPassiveInfoList);

		jsonFilePath = "SkillTables_PassiveCostTable_Binary.json";
		jsonList.Add(jsonFilePath);
		Singleton<JsonLoader>.instance.BinarySaveTableData<List<PassiveCostTableInfo>>(jsonFilePath, PassiveCostTableInfoList);

		// CB receives all six names in write order, and is called synchronously only after every
		// save call has returned.
		CB(jsonList);
	}
}
