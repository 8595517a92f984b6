/*
 * Displays one skill entry, either an active skill or a passive skill. The two SetData overloads
 * each clear the other data field, so at most one is set, and null data hides the slot's contents.
 * Clicks arrive through the listener attached in Awake and are forwarded to whichever callback the
 * latest SetData supplied. SkillUpEffect shows the level before the upgrade, then the stored
 * level, so SetData must already have been called with the new level.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 스킬 슬롯
/// </summary>
public class SkillSlot : MonoBehaviour
{
    public GameObject goCenter;
    public UISprite spr_SkillIcon_Active;             // 액티브 이미지
    public UISprite spr_SkillIcon_Passive;            // 패시브 스킬 이미지
    public UISprite spr_SelectLine;             // 선택
    public UILabel label_SkillName;             // skill name
    public UILabel label_SkillLevel;            // skill level

    /// <summary>
    /// This label is shown only during the level-up animation; both SetData overloads hide it and
    /// SkillUpFinish hides it again.
    /// </summary>
    public UILabel SkillUpLbl;                  // UPGRADE!!

    private SkillTablesLowData.InfoInfo m_skillInfoData;
    /// <summary>
    /// The click callback receives this slot and uses these getters to tell which skill was picked.
    /// At most one of them is non-null.
    /// </summary>
    public SkillTablesLowData.InfoInfo inSkillInfoData { get {return m_skillInfoData; } }
    private SkillTablesLowData.OptionPassiveInfo m_passiveSkillData;
    public SkillTablesLowData.OptionPassiveInfo inPassiveSkillData { get { return m_passiveSkillData; } }

    /// <summary>
    /// This is replaced on every SetData, even with null, so a slot rebound without a callback
    /// stops reacting to clicks.
    /// </summary>
    private System.Action<SkillSlot> callbackOnClick;

    /// <summary>
    /// Holds the level from the last SetData; SkillUpEffect and _SkillLevel use it to draw the
    /// before and after text.
    /// </summary>
    uint SkillLevel;

    private void Awake()
    {
        UIEventListener.Get(gameObject).onClick = thisSlotClick;
    }

    void Start()
    {
        // This sets the label's text once, when the component first starts, replacing whatever
        // text the prefab carried.
        SkillUpLbl.text = "버프 레벨업";
    }

    public void SetData(SkillTablesLowData.InfoInfo SkillInfoData, uint nNowSkillLevel , bool isSelected = false, System.Action<SkillSlot> onclickCallback = null)
    {
        callbackOnClick = onclickCallback;

        m_skillInfoData = SkillInfoData;
        // Clearing the passive field lets thisSlotClick and inPassiveSkillData see only the active
        // skill now bound.
        m_passiveSkillData = null;

        if (m_skillInfoData == null)
        {
            // A null skill hides the contents and returns early, so the labels keep their old text
            // under the hidden center. The stored callback is never invoked, because thisSlotClick
            // returns while both data fields are null.
            SetActiveCenter(false);
            return;
        }

        SetActiveCenter(true);

        SkillUpLbl.gameObject.SetActive(false);

        // name
        label_SkillName.text = Immortal<LowDataMgr>.instance.GetLocale(m_skillInfoData.skillName).title;
        // level
        SkillLevel = nNowSkillLevel;
        // Level 0 means locked and shows localized text instead of a number; level 3 shows "Lv.3".
        if (SkillLevel > 0)
        {
            label_SkillLevel.text = string.Format("Lv.{0}", SkillLevel);
        }
        else
        {
            label_SkillLevel.text = Immortal<LowDataMgr>.instance.GetLocale(70048).title;   //"잠김";
        }

        // skillIcon
        spr_SkillIcon_Active.gameObject.SetActive(true);
        // Only one icon sprite is visible at a time. Active skills use the active sprite, and the
        // passive overload flips both flags.
        spr_SkillIcon_Passive.gameObject.SetActive(false);
        spr_SkillIcon_Active.spriteName = m_skillInfoData.icon;
        spr_SelectLine.gameObject.SetActive(isSelected);

        SkillUpLbl.gameObject.SetActive(false);
    }

    /// <summary>
    /// 패시브 스킬 세팅
    /// </summary>
    /// <param name="PassiveSkillData"></param>
    /// <param name="isSelected"></param>
    /// <param name="onclickCallback"></param>
    public void SetData(SkillTablesLowData.OptionPassiveInfo PassiveSkillData, uint nNowSkillLevel, bool isSelected = false, System.Action<SkillSlot> onclickCallback = null)
    {
        callbackOnClick = onclickCallback;

        m_passiveSkillData = PassiveSkillData;
        // Mirrors the active overload: the active-skill field is cleared so only passive data
        // remains.
        m_skillInfoData = null;

        if (m_passiveSkillData == null)
        {
            SetActiveCenter(false);
            return;
        }

        SetActiveCenter(true);

        SkillUpLbl.gameObject.SetActive(false);

        // name
        label_SkillName.text = Immortal<LowDataMgr>.instance.GetLocale(m_passiveSkillData.passiveName).title;

        // level
        SkillLevel = nNowSkillLevel;
        if (SkillLevel > 0)
        {
            label_SkillLevel.text = string.Format("Lv.{0}", SkillLevel);
        }
        else
        {
            // Same lock rule as the active overload: 0 shows the locked text.
            label_SkillLevel.text = Immortal<LowDataMgr>.instance.GetLocale(70048).title;   //"잠김";
        }

        // skillIcon
        spr_SkillIcon_Active.gameObject.SetActive(false);
        spr_SkillIcon_Passive.gameObject.SetActive(true);
        spr_SkillIcon_Passive.spriteName = m_passiveSkillData.icon;
        spr_SelectLine.gameObject.SetActive(isSelected);

        SkillUpLbl.gameObject.SetActive(false);
    }
    public void SetActiveCenter(bool bActive)
    {
        goCenter.SetActive(bActive);
    }

    public void thisSlotClick(GameObject go)
    {
        // Empty slots ignore clicks. The sound plays only when a callback exists, so a slot
        // without one is silent.
        if (m_skillInfoData == null && m_passiveSkillData == null)
            return;

        if (callbackOnClick != null)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main");
            callbackOnClick(this);
        }
    }

    public void SkillUpEffect()
    {
        // GetEffect receives the effect name, this transform, a callback, and 5. The callback
        // first shows the level minus one. For example, with SkillLevel 4 the label reads "Lv.3"
        // and then changes to "Lv.4" after 0.3 seconds.
        Immortal<UIMgr>.instance.GetEffect("fx_skill_ui", transform, (GameObject effect) =>
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_skillupgrade_01");

            // Both 1 and 0 fall through to the locked text. This avoids subtracting 1 from an
            // unsigned 0, which would wrap around to 4294967295.
            if (SkillLevel > 1)
            {
                label_SkillLevel.text = string.Format("Lv.{0}", SkillLevel -1);
            }
            else
            {
                label_SkillLevel.text = Immortal<LowDataMgr>.instance.GetLocale(70048).title;
            }

            // The coroutine runs on this MonoBehaviour, so it needs the slot's GameObject to be
            // active.
            StartCoroutine(_SkillLevel());
        },5);
    }

    IEnumerator _SkillLevel()
    {
        yield return new WaitForSeconds(0.3f);

        if (SkillLevel > 0)
        {
            label_SkillLevel.text = string.Format("Lv.{0}", SkillLevel);
        }
        else
        {
            label_SkillLevel.text = Immortal<LowDataMgr>.instance.GetLocale(70048).title;   //"잠김";
        }

        SkillUpLbl.gameObject.SetActive(true);

        // SkillUpLbl must carry a TweenScale. ResetToBeginning rewinds it, so a repeated level-up
        // replays from the start, and the finish handler hides the label again.
        TweenScale tween = SkillUpLbl.GetComponent<TweenScale>();
        tween.ResetToBeginning();
        tween.PlayForward();
        tween.SetOnFinished(this.SkillUpFinish );
    }

    void SkillUpFinish()
    {
        SkillUpLbl.gameObject.SetActive(false);
    }
}
