/*
 * Represents one slot in a guild buff list. SetData stores the guild buff, looks up its skill buff
 * info through the table's gcallBuffIdx, and shows the name, level, icon and selection line.
 * Clicks go to the callback passed in SetData, and SkillUpEffect plays a level-up effect with a
 * scaling label that hides itself when the tween ends.
 */
using System;
using UnityEngine;

public class GuildBuffSlotPref : MonoBehaviour
{
    public GameObject goCenter;

    public UISprite spr_BuffIcon;

    public UISprite spr_SelectLine;

    public UILabel label_BuffName;
    public UILabel label_BuffLevel;
    public UILabel SkillUpLbl;

    NetData.GuildBuffData m_GuildBuff = null;
    public NetData.GuildBuffData inData { get { return m_GuildBuff; } }

    SkillTablesLowData.BuffInfo m_SkillBuffInfo = null;
    public SkillTablesLowData.BuffInfo inSkillBuffData { get { return m_SkillBuffInfo; } }


    Action<GameObject> callbackOnClick;

    public void SetActiveCenter(bool bActive)
    {
        goCenter.SetActive(bActive);
    }

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = thisSlotClick;
    }

    public void SetData(NetData.GuildBuffData guildBuffData, bool isSelected = false, Action<GameObject> onclickCallback = null)
    {
        callbackOnClick = onclickCallback;
        m_GuildBuff = guildBuffData;
        // The skill buff info is looked up on every bind, so inSkillBuffData always matches the
        // current guild buff.
        m_SkillBuffInfo = LowDataMgr.instance.GetBuffInfo(m_GuildBuff.tableData.gcallBuffIdx);

        SetActiveCenter(true);

        label_BuffName.text = LowDataMgr.instance.GetLocale(m_GuildBuff.tableData.buffName).title;
        // The level label shows only for a level above zero, e.g. "Lv.3"; at level 0 it is hidden.
        if (m_GuildBuff.nGBuffLV > 0)
        {
            label_BuffLevel.gameObject.SetActive(true);
            label_BuffLevel.text = string.Format("Lv.{0}", m_GuildBuff.nGBuffLV);
        }
        else
        {
            label_BuffLevel.gameObject.SetActive(false);
        }

        spr_BuffIcon.gameObject.SetActive(true);
        spr_BuffIcon.spriteName = m_GuildBuff.tableData.gbuffBicon;

        spr_SelectLine.gameObject.SetActive(isSelected);

        // Rebinding always hides the level-up label, so an effect left from a previous bind does
        // not linger.
        SkillUpLbl.gameObject.SetActive(false);
    }

    public void thisSlotClick(GameObject go)
    {
        // Before the first SetData both fields are null, so the click is ignored.
        if (m_GuildBuff == null && m_SkillBuffInfo == null)
            return;

        if (callbackOnClick != null)
        {
            // The click sound plays only when a callback is set, so slots without a handler stay
            // silent.
            SoundHelper.instance.PlaySound("ui_main", "UI");

            callbackOnClick(gameObject);
        }
    }

    public void SkillUpEffect()
    {
        // The label and tween start inside the effect callback, so they run only once the effect
        // has been obtained.
        UIMgr.instance.GetEffect("fx_skill_ui", transform, delegate (GameObject effect)
        {
            SkillUpLbl.gameObject.SetActive(true);
            TweenScale tw = SkillUpLbl.GetComponent<TweenScale>();
            // Resetting before PlayForward restarts the scale from its starting value when the
            // effect repeats, and SkillUpFinish then hides the label.
            tw.ResetToBeginning();
            tw.PlayForward();
            tw.SetOnFinished(SkillUpFinish);
        }, 5.0f, -1, -1, 5);
    }

    void SkillUpFinish()
    {
        SkillUpLbl.gameObject.SetActive(false);
    }
}
