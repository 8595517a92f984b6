/*
 * Tracks one skill slot of a unit: its table data, a cooldown counted down in seconds, and a check
 * of whether the skill can be used right now. The controller creates each Skill and calls Init,
 * then calls SkillUpdate every frame to tick the cooldown. UseSkillUpdate starts the cooldown, and
 * UseSkill fires the abilities tied to a notice index. Cooldowns arrive in milliseconds and are
 * stored as seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public enum SkillActiveCondition
{
    eAvailable = 0,         //사용가능
    eCoolTime,              //쿨타임
    eNotMp,                 //마력 부족
    eNeedTarget,            //타겟 필요
    eFarFromTarget,         //타겟과 너무 멀리 떨어짐
    eNeedTransfrom,         //변신 필요
}

public class Skill
{
    #region 스킬 데이터

    /// <summary>
    /// Remaining cooldown in seconds; zero or below means ready.
    /// </summary>
    private float _CoolTime;
    private byte SkillSlot; //스킬 슬롯
    /// <summary>
    /// True for the normal attack, which is created with a null Actioninfo.
    /// </summary>
    private bool Normal;
    private SkillController Parent;
    public SkillTablesLowData.InfoInfo Actioninfo;
    public List<SkillTablesLowData.AbilityInfo> SkillAbilityInfo;

    #endregion

    #region 속성

    public float CoolTime
    {
        // 쿨타임...
        get
        {
            return _CoolTime > 0 ? _CoolTime : 0;
        }
    }

    #endregion

    #region 메서드

    public void Init(byte _slot, uint unitIdx, SkillTablesLowData.InfoInfo _ActionIinfo, SkillController _Parent, bool _Normal = false)
    {
        SkillSlot = _slot;
        Parent = _Parent;
        Actioninfo = _ActionIinfo;
        Normal = _Normal;
        // The normal attack looks up its abilities under skill number 0, and every other skill
        // under its slot number.
        SkillAbilityInfo = Immortal<LowDataMgr>.instance.GetSkillInfo_SkillNumber((int)unitIdx, (uint)(Normal ? 0 : SkillSlot));

        // Restores a cooldown that is still running, stored in milliseconds per skill index. This
        // is skipped for the normal attack because its Actioninfo is null.
        if (null != Actioninfo && null != _Parent.Owner.MainUnitData.dic_SkillCool && _Parent.Owner.MainUnitData.dic_SkillCool.ContainsKey(Actioninfo.skillIdx))
        {
            SetSkillCoolTime(_Parent.Owner.MainUnitData.dic_SkillCool[Actioninfo.skillIdx]);
        }
    }

    //사용 가능 여부
    public SkillActiveCondition GetCondition()
    {
        // Checks run in a fixed order and the first one that fails is returned, so cooldown
        // outranks lack of MP, which outranks the class and target checks.
        if (_CoolTime > 0.0f)
        {
            return SkillActiveCondition.eCoolTime;
        }

        if (Parent.Owner.CharInfo.Mp < Actioninfo.needMp)
        {
            return SkillActiveCondition.eNotMp;
        }

        if (Parent.Owner.UnitType == MainUnit.MAIN_MINE)
        {
            bool isUsable = Parent.Owner.MainUnitData.isUsable_UpgradeClassSkill;  // 승급 스킬 사용 가능 여부

            // Only the player's own main unit is checked, and only for skills whose class has an
            // upgrade value above zero.
            if (false == isUsable && UIHelper.CheckClassUpgradeValue((eUnitClassType)(int)Actioninfo.unitIdx) > 0)
            {
                return SkillActiveCondition.eNeedTransfrom;
            }
        }

        if (Actioninfo.needTarget == 1)
        {
            if (Parent.Owner.TargetUnit == null || !Parent.Owner.TargetUnit.Usable)
            {
                return SkillActiveCondition.eNeedTarget;
            }
        }

        if (1 == Actioninfo.needTarget && !MathHelper.IsInRange(Parent.Owner.TargetUnit.cachedTransform.position - Parent.Owner.cachedTransform.position, Actioninfo.range * 1.1f, Parent.Owner.CharInfo.radius, Parent.Owner.TargetUnit.CharInfo.radius)) //유닛들 사이의 거리가 너무 멀 급우 //오차범위를 두기 위해 너무 정확하게 계산하는 사거리에 * 1.1발함.
        {
            return SkillActiveCondition.eFarFromTarget;
        }

        return SkillActiveCondition.eAvailable;
    }

    //스킬 쿨타임 갱신.
    public void SkillUpdate()
    {
        if (_CoolTime > 0.0f)
        {
            // Clamped to exactly zero so CoolTime and GetCondition see the skill as ready.
            _CoolTime -= Time.deltaTime;

            if (_CoolTime <= 0.0f)
            {
                _CoolTime = 0.0f;
            }
        }
    }

    //쿨타임 세팅
    public void SetSkillCoolTime(ulong remainMSec)
    {
        // For example, 2500 ms becomes 2.5 seconds.
        _CoolTime = ((float)remainMSec) / 1000.0f;
    }
    public void UseSkillUpdate()
    {
        if (null == Actioninfo)
            return;

        uint level = 1;
        if (Parent != null && null != Parent.Owner && null != Parent.Owner.MainUnitData.SkillLevelDic && Parent.Owner.MainUnitData.SkillLevelDic.ContainsKey(Actioninfo.skillIdx))
        {
            level = Parent.Owner.MainUnitData.SkillLevelDic[Actioninfo.skillIdx];
        }

        // Each skill level shortens the cooldown by removeSkillCoolTime, and the level defaults to
        // 1 when it has no entry. For example, cooltime 10000, removeSkillCoolTime 500 and level 3
        // give (10000 - 1500) * 0.001 = 8.5 seconds.
        _CoolTime = (Actioninfo.cooltime - (Actioninfo.removeSkillCoolTime * level)) * 0.001f;
    }

    //스킬 발동 바로 시작
    public void UseSkill(int noticeIdx)
    {
        // Only non-special abilities whose notiIdx matches fire, and several can fire for one
        // notice.
        for (int i = 0; i < SkillAbilityInfo.Count; i++)
        {
            //스페셜 스킬이 아닐경우
            if (SkillAbilityInfo[i].special == 0 && SkillAbilityInfo[i].notiIdx == noticeIdx)
            {
                SkillAbility.ActiveSkill(Parent.Owner, Actioninfo, SkillAbilityInfo[i], Normal);
            }
        }
    }

    //쿨타임 퍼센트 리턴 (1= 100%)
    public float IsSkillCoolTimePecent()
    {
        // The normal attack always reports no cooldown.
        if (Normal)
        {
            return 0.0f; ;
        }

        uint level = 1;
        if (Parent != null && null != Parent.Owner && null != Parent.Owner.MainUnitData.SkillLevelDic && Parent.Owner.MainUnitData.SkillLevelDic.ContainsKey(Actioninfo.skillIdx))
        {
            level = Parent.Owner.MainUnitData.SkillLevelDic[Actioninfo.skillIdx];
        }

        uint fCooltime = Actioninfo.cooltime - (Actioninfo.removeSkillCoolTime * level);

        // Remaining time over full cooldown, so 4.25 s left of 8.5 s gives 0.5.
        return _CoolTime / (fCooltime * 0.001f);
    }
    public string SkillIcon
    {
        get
        {
            return Actioninfo != null ? Actioninfo.icon : null;
        }
    }
    #endregion
}
