/*
 * Drives the seven HUD skill buttons for the skill controller set through
 * `SetOwnerSkillController`. Slot i always shows controller skill i+1, so skill 0 never gets a
 * button. Filling the slots sets icons, levels and locks. `Update` redraws cool-time fill and
 * seconds each frame. Clicking a slot uses that skill on the leader, and holding a slot for half a
 * second shows the skill's name and description from the skill table.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using darkload_common_info;

public class IngameHud_Skill : MonoBehaviour {

    public GameObject[] Skillbutton;
    public UISprite[] SkillIcon;
    public UISprite[] SkillCoolTimeSprite;
    public UISprite[] SkillLock;
    public UILabel[] label_SkillCoolTime;
    public UILabel[] SkillLvLbl;

    public GameObject SkillInfoBase;

    SkillController OwnerSkillCtrl = null;

    Coroutine _SkillInfo = null;

    void Awake()
    {
        // All six slot arrays must have at least seven entries.
        for (int i = 0; i < 7; ++i)
        {
            UIEventListener.Get(Skillbutton[i]).onClick = SkillButtonClk;
			UIEventListener.Get(Skillbutton[i]).onPress = OnPressSkillInfo;
            // Buttons are tagged 1 to 7, which is the controller skill index each slot uses.
            UIParameter.Get(Skillbutton[i]).intValue = i + 1;
        }
    }

    public void RefreshSkillSlots()
    {
        if(null == OwnerSkillCtrl)
        {
            return;
        }

        initData();
    }

    public void SetOwnerSkillController(SkillController skillController)
    {
        OwnerSkillCtrl = skillController;
        RefreshSkillSlots();
    }

    private void OnEnable()
    {
        SkillInfoBase.SetActive(false);
    }

    private void Update()
    {
        SkillSlotUpdate();
    }

    void initData()
    {
        List<SkillTablesLowData.InfoInfo> skills = Immortal<LowDataMgr>.instance.GetSkillActionInfo(Immortal<NetData>.instance.MainUnit.nCid);
        int nSlotIdx = 0;

        for (int i = 0; i < 7; ++i)
        {
            // A slot is locked when the controller has no skill at `nSlotIdx+1`. With
            // `Skills.Count` 4, slots 0 to 2 show skills 1 to 3 and slots 3 to 6 lock. Once one
            // slot locks, `nSlotIdx` stops growing, so every later slot locks too.
            if (OwnerSkillCtrl.Skills.Count <= nSlotIdx + 1)
            {
                SetSlotLock(i, true);
            }
            else
            {
                SetSlotLock(i, false);
                Skill skill = OwnerSkillCtrl.Skills[nSlotIdx + 1];
                SkillIcon[i].spriteName = skill.SkillIcon;
                uint nSkillLvl = 1;
                // The level uses the skill table entry at `nSlotIdx`, not `nSlotIdx+1`. It
                // defaults to 1 when the table is shorter or the player has no level stored for
                // that skill.
                if (skills.Count > nSlotIdx && Immortal <NetData>.instance.MainUnit.SkillLevelDic.ContainsKey(skills[nSlotIdx].skillIdx))
                {
                    nSkillLvl = Immortal<NetData>.instance.MainUnit.SkillLevelDic[skills[nSlotIdx].skillIdx];
                }

                SkillLvLbl[i].text = nSkillLvl.ToString();

                nSlotIdx++;
            }
        }
    }

    void SetSlotLock(int nIdx, bool isLock)
    {
        SkillLock[nIdx].gameObject.SetActive(isLock);
        SkillIcon[nIdx].gameObject.SetActive(!isLock);
        SkillLvLbl[nIdx].gameObject.SetActive(!isLock);
        SkillCoolTimeSprite[nIdx].gameObject.SetActive(!isLock);
        label_SkillCoolTime[nIdx].gameObject.SetActive(!isLock);
    }

	void OnPressSkillInfo(GameObject sender, bool press)
	{
		// Any pending hold timer is stopped, so a release or a new press cancels an earlier
		// half-second wait.
		if (_SkillInfo != null)
			StopCoroutine(_SkillInfo);

		if (press)
		{
			_SkillInfo = StartCoroutine(_OnPressSkillInfo(sender, press));
		}
		else
		{
			SkillInfoBase.SetActive(false);
		}
	}

	private IEnumerator _OnPressSkillInfo(GameObject sender, bool press)
	{
		// The info box appears only after a 0.5 second hold.
		yield return new WaitForSeconds(0.5f);

		if (press)
		{
			List<SkillTablesLowData.InfoInfo> skills = Immortal<LowDataMgr>.instance.GetSkillActionInfo(Immortal<NetData>.instance.MainUnit.nCid);

			// The tag minus one indexes the skill table, the same entry the level lookup uses.
			int nIdx = UIParameter.Get(sender).intValue - 1;
			int nDataIdx = 0;

			nDataIdx += nIdx;

			if (skills.Count > nDataIdx)
			{
				SkillInfoBase.SetActive(press);
				SkillInfoBase.transform.FindChild("title").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(skills[nDataIdx].skillName).title;
				SkillInfoBase.transform.FindChild("desc").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(skills[nDataIdx].skillName).desc;
			}
		}
		else
		{
			SkillInfoBase.SetActive(false);
		}
	}

    void SkillButtonClk(GameObject go)
    {
        // The tutorial step is completed on every click, even when the checks below ignore it.
        Immortal<TutorialMgr>.instance.TutorialComplete(eOPEN_TUTORIAL_TYPE.ENTER_SKILL_UPGRADE, 101001);

        if (OwnerSkillCtrl == null ||
            Immortal<CharacterMgr>.instance.Leader == null ||
            Immortal<CharacterMgr>.instance.Leader.Usable == false)
            return;

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        int nIdx = UIParameter.Get(go).intValue;
        int nDataIdx = 0;
        // The tag, 1 to 7, is used directly as the controller skill index. If no skill exists
        // there, toast 70458 is shown instead.
        nDataIdx += nIdx;

        if (OwnerSkillCtrl.Skills.Count > nDataIdx)
        {
            Immortal<CharacterMgr>.instance.Leader.UseSkill(nDataIdx, true);
        }
        else
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70458).title);
        }
    }

    void SkillSlotUpdate()
    {
        if (OwnerSkillCtrl == null ||
            OwnerSkillCtrl.Skills == null)
        {
            return;
        }
        float fSec = 0;

        int nSlotIdx = 0;

        for(int i = 0; i < 7; ++i)
        {
            // Slots past the last available skill are skipped and keep their locked look.
            if (OwnerSkillCtrl.Skills.Count <= nSlotIdx + 1)
            {
                continue;
            }
            else
            {
                SkillCoolTimeSprite[i].fillAmount = OwnerSkillCtrl.IsSkillCoolTimePecent(nSlotIdx + 1);
                fSec = OwnerSkillCtrl.getSkillCoolSec(nSlotIdx + 1);
                if (fSec > 0)
                {
                    label_SkillCoolTime[i].gameObject.SetActive(true);
                    // "N0" rounds the seconds, so 2.6 shows as "3" and 0.4 shows as "0" while
                    // still counting.
                    label_SkillCoolTime[i].text = fSec.ToString("N0");
                }
                else
                {
                    label_SkillCoolTime[i].gameObject.SetActive(false);
                }
                nSlotIdx++;
            }
        }
    }
}
