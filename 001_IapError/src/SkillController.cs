/*
 * Builds and drives a unit's skills. Init puts a normal attack at index 0 and then one Skill per
 * table row, so table row i lives at Skills[i + 1]. ControllerUpdate ticks every cooldown each
 * frame, UseSkillUpdate starts a slot's cooldown, and UseSkill clears any area effect before
 * firing a slot's abilities. For field bosses it also loads and removes a single area indicator,
 * held in FieldAreaEffect and sized from the active ability's radius and angle.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class SkillController
{
    #region 스킬 데이터

    public Unit Owner;
    public Skill SelectSkill;   //선택된 스킬
    private List<SkillTablesLowData.InfoInfo> SkillInfo;
    /// <summary>
    /// Set to false when no table is found, which turns ControllerUpdate and UseSkill into no-ops.
    /// </summary>
    public bool SkillActive = true;

    public List<Skill> Skills = new List<Skill>();
    public GameObject FieldAreaEffect;

    #endregion

    #region 메서드

    public void Init(Unit _Owner)
    {
        Owner = _Owner;
        // Clearing first keeps a repeated Init from stacking skills.
        Skills.Clear();

        SkillInfo = Immortal<LowDataMgr>.instance.GetSkillActionInfo(Owner.UnitLowID);
        if (null == SkillInfo)
        {
            Debug.Log("스킬 테이블이 없습니다 " + Owner.UnitLowID);
            SkillActive = false;
            return;
        }

        Skill mPassive = new Skill();
        mPassive.Init(0, (uint)Owner.UnitLowID, null, this, true); //노말 공격임.
        Skills.Add(mPassive);

        for (int i = 0; i < SkillInfo.Count; i++)
        {
            Skill mSkill = new Skill();
            mSkill.Init((byte)(i + 1), (uint)Owner.UnitLowID, SkillInfo[i], this); //노말 공격아님.
            Skills.Add(mSkill);
        }

        // Runs after the loop, where each Skill.Init has already read its saved cooldown, so saved
        // cooldowns are applied only once.
        if (null != Owner.MainUnitData.dic_SkillCool)
        {
            Owner.MainUnitData.dic_SkillCool.Clear();
        }


        SkillActive = true;
    }

    public void ControllerUpdate()
    {
        // && binds tighter than ||, so a main unit keeps ticking even when it is not Usable.
        if (!SkillActive || null == Owner || !Owner.IsMain && !Owner.Usable)
        {
            return;
        }

        for (int i = 0; i < Skills.Count; i++)
        {
            Skills[i].SkillUpdate();
        }
    }
    public void UseSkillUpdate(int slot)
    {
        // slot indexes Skills, where 0 is the normal attack.
        SelectSkill = Skills[slot];
        if (null != SelectSkill)
        {
            SelectSkill.UseSkillUpdate();
        }
    }

    public void UseSkill(int slot, int noticeIdx)
    {
        if (!SkillActive)
        {
            return;
        }
        RemoveFieldEffect();

        Skills[slot].UseSkill(noticeIdx);
    }

    public float IsSkillCoolTimePecent(int slot)
    {
        return Skills[slot].IsSkillCoolTimePecent();
    }

    public float getSkillCoolSec(int slot)
    {
        return Skills[slot].CoolTime;
    }

    public string GetFieldBossEffectName(int slot)
    {
        // slot here indexes SkillInfo directly, which is one less than the matching Skills index.
        // An out-of-range slot gives an empty name.
        if (SkillInfo.Count <= slot)
            return string.Empty;

        return SkillInfo[slot].effectPtRange;
    }

    public bool IsBossSkillEffectTargetting(int slot)
    {
        if (SkillInfo.Count > slot && (int)eApplyTarget.TARGETTING == SkillInfo[slot].applyTarget)
            return true;

        return false;
    }

    //필드 보스 스킬인가?
    public bool IsFieldBossEffect(int slot)
    {
        // True only for a field-boss owner whose table row has an effect name that is neither
        // empty nor "0".
        if (null != Owner && (int)BOSS_GRADE.FIELD_BOSS == Owner.GradeType &&
           SkillInfo.Count > slot && false == string.IsNullOrEmpty(SkillInfo[slot].effectPtRange) &&
           "0" != SkillInfo[slot].effectPtRange)
            return true;

        return false;

    }

    //이펙트 배우쥬기
    public void RemoveFieldEffect()
    {
        if (null != FieldAreaEffect)
        {
            Object.Destroy(FieldAreaEffect);
        }
        // Cleared even when nothing was destroyed, so later checks see no effect.
        FieldAreaEffect = null;
    }

    public void NotiCreateSkillArea(Transform parent, Vector3? pos = null)
    {
        CreateSkillArea(parent, pos);
    }
    
    public void CreateSkillArea(Transform parent, Vector3? pos = null, float destroyTime = 5f, int nNotiId = default(int))
    {
        // Only one area effect exists at a time, so any earlier one is destroyed first.
        RemoveFieldEffect();

        if (null == FieldAreaEffect)
        {
            // UseSkillIdx - 1 converts the Skills index into a SkillInfo row, because Skills[0] is
            // the normal attack.
            string effectName = Owner._SkillController.GetFieldBossEffectName(Owner.UseSkillIdx - 1);
            if (!string.IsNullOrEmpty(effectName) && "0" != effectName)
            {
                Immortal<UIMgr>.instance.GetEffect(effectName, parent, (GameObject effect) =>
                {
                    // Runs when the effect is ready. nNotiId picks which ability of the skill in
                    // use supplies the radius and angle.
                    SkillTablesLowData.AbilityInfo mAbilityInfo = Skills[Owner.UseSkillIdx].SkillAbilityInfo[nNotiId];

                    float angle = mAbilityInfo.angle;
                    float radius = mAbilityInfo.radius;

                    if (pos.HasValue)
                    {
                        effect.transform.position = pos.Value;
                    }
                    else
                    {
                        // With no position given, the effect sits one unit above its parent.
                        effect.transform.localPosition = new Vector3(0.0f, 1.0f, 0.0f);
                    }

                    float targetRadius = 0.0f;
                    if (null != parent)
                    {
                        targetRadius = Owner.CharInfo.radius;
                    }
                    // Scale is a diameter, so ability radius 3 plus owner radius 0.5 gives a scale
                    // of 7.
                    effect.transform.localScale = Vector3.one * (radius + targetRadius) * 2.0f;

                    FieldAreaEffect = effect;
                    FieldAreaEffect.SetActive(true);

                    MeshRenderer meshRenderer = effect.GetComponentInChildren<MeshRenderer>();
                    if (null != meshRenderer)
                    {
                        // The ability angle is passed to the material's _Degree property.
                        meshRenderer.material.SetFloat("_Degree", angle);
                    }
                    else
                    {
                        Debug.Log("findChild Fail");
                    }
                }, destroyTime);
            }
        }
        else
        {
            FieldAreaEffect.SetActive(true);
        }
    }

    #endregion
}
