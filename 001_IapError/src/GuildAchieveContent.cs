/*
 * Fills one guild achievement row from a quest record and lets the player claim its reward. Init
 * takes the quest data and an optional callback from a params array, wires the claim button and
 * calls UpdateData. UpdateData reads lookup tables to draw the title, description, reward icon and
 * name, the guild experience and the progress bar. OnClickGetReward applies the same claim
 * condition that UpdateData uses to dim the button, checks the member's guild permission and sends
 * the claim request. On success it shows a toast and invokes the callback.
 */
using UnityEngine;

public class GuildAchieveContent : MonoBehaviour
{
    public GameObject Center;
    public UILabel TitleLbl;
    public UILabel DescLbl;
    public UILabel RewardTitleLbl;
    public UILabel RewardNameLbl;
    public UILabel RewardExpTitleLbl;
    public UILabel RewardExpNameLbl;
    public UILabel ProgressBarPercntLbl;
    public UILabel ProgressBarValueLbl;
    public UIProgressBar ProgressBar;
    public GameObject GetRewardBtn;    
    public GameObject FinishMark;

    public UISprite Icon;
    public UISprite ItemIcon;
    public UISprite EquipIcon;

    /// <summary>
    /// Set only by Init. UpdateData draws nothing while this is null, and the click handler returns
    /// early.
    /// </summary>
    NetData.GuildQuestData GuildQuestData;
    System.Action GetRewardCallBack;
    public NetData.GuildQuestData GetGuildQuestData { get { return GuildQuestData; } }
    //_baseData[0] = GuildQuestData
    //_baseData[1] = GetRewardCallBack
    public void Init(params object[] _baseData)
    {
        // An empty or null array hides Center and returns before the listener is wired, so the
        // fields keep whatever an earlier Init stored.
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }
        Center.SetActive(true);
        GetRewardBtn.transform.FindChild("name").GetComponent<UILabel>().text = Single.low.GetLocale(100211).title;
        RewardTitleLbl.text = Single.low.GetLocale(100212).title;

        // Assigning onClick instead of adding to it means repeated Init calls replace the handler
        // rather than stacking it.
        UIEventListener.Get(GetRewardBtn).onClick = OnClickGetReward;

        // The casts yield null for a wrong type, which makes UpdateData skip all drawing and the
        // click handler do nothing.
        if(_baseData.Length > 0)
            GuildQuestData = _baseData[0] as NetData.GuildQuestData;

        if (_baseData.Length > 1)
            GetRewardCallBack = _baseData[1] as System.Action;

        UpdateData();
    }

    public void UpdateData()
    {
        if (GuildQuestData != null)
        {
            GuildLowData.AchievementInfo info = Single.low.GetGuildAchievementInfo(GuildQuestData.QuestId);
            if (info != null)
            {
                // The sub-entry is keyed by the achievement index and the quest level. The title
                // is formatted with the level and the description with the required count.
                GuildLowData.AchievementsubInfo subInfo = Single.low.GetGuildAchievementSub(info.achievementIdx, GuildQuestData.QuestLv);
                if (subInfo != null)
                {
                    TitleLbl.text = string.Format(Single.low.GetLocale(info.achievementname).title, subInfo.achievementLevel);
                    DescLbl.text = string.Format(Single.low.GetLocale(info.achievementname).desc, subInfo.achievementCount);
                }
            }

            UISprite btnIcon = GetRewardBtn.GetComponent<UISprite>();
            // The reward is claimable only when CurrentCount has reached GoalCount and the quest
            // is not yet complete. For example, 3/5 dims the button, 5/5 shows it white, and a
            // completed quest dims it and shows FinishMark. OnClickGetReward uses the same test,
            // so the two must change together.
            if (GuildQuestData.CurrentCount < GuildQuestData.GoalCount || GuildQuestData.isComplete)
            {
                btnIcon.alpha = 0.5f;
                btnIcon.color = new Color(0, 0, 0);
            }
            else
            {
                btnIcon.alpha = 1f;
                btnIcon.color = Color.white;
            }
            FinishMark.SetActive(GuildQuestData.isComplete);

            string strRewardName = string.Empty;
            // Both icons are hidden first so only the one matching the reward type is shown. If
            // the lookup fails, neither is shown and the name stays empty, so the label reads only
            // "x" and the count.
            ItemIcon.gameObject.SetActive(false);
            EquipIcon.gameObject.SetActive(false);

            if (GuildQuestData.ItemType != eItemType.Equip)
            {
                ItemLowData.DataInfo info2 = Single.low.GetItemData(GuildQuestData.ItemId);
                if (info2 != null)
                {
                    ItemIcon.gameObject.SetActive(true);
                    ItemIcon.spriteName = info2.icon;
                    ItemIcon.MakePixelPerfect();
                    ItemIcon.transform.localScale = Vector3.one * 0.5f;
                    strRewardName = Single.low.GetLocale(info2.itemId).title;
                }
            }
            else
            {
                ItemLowData.EquipmentInfo info2 = Single.low.GetEquipmentData(GuildQuestData.ItemId);
                if (info2 != null)
                {
                    EquipIcon.gameObject.SetActive(true);
                    EquipIcon.spriteName = info2.icon;
                    EquipIcon.MakePixelPerfect();
                    EquipIcon.transform.localScale = Vector3.one * 0.5f;
                    strRewardName = Single.low.GetLocale(info2.itemId).title;
                }
            }

            RewardNameLbl.text = string.Format("{0}x{1}", strRewardName, GuildQuestData.RewardCount);
            RewardExpTitleLbl.text = Single.low.GetLocale(100213).title;
            RewardExpNameLbl.text = GuildQuestData.RewardGuildExp.ToString("N0");
            // A count of 3 toward a goal of 4 gives 0.75. The percent label reads the value back
            // from the bar, so it shows "75.00%".
            float val = (float)GuildQuestData.CurrentCount / (float)GuildQuestData.GoalCount;
            ProgressBar.value = val;
            ProgressBarPercntLbl.text = string.Format("{0:N2}%", ProgressBar.value * 100);
            ProgressBarValueLbl.text = string.Format("({0} / {1})", GuildQuestData.CurrentCount, GuildQuestData.GoalCount);
        }
    }

    void OnClickGetReward(GameObject sender)
    {
        // The sound plays before any check, so rejected clicks also play it.
        Single.sound.PlaySound("ui_main");

        if (GuildQuestData == null)
            return;

        if (GuildQuestData.CurrentCount < GuildQuestData.GoalCount || GuildQuestData.isComplete)
        {
            return;
        }

        // The permission comes from the member's guild position. A value of zero or less shows a
        // popup and sends no request.
        if (Single.low.GetGuildMemeberPower(Single.net._userGuildMemberData.ePosition, eGUILD_MEMBERPOWER_CATEGORY.RECV_ACHIEVEREWARD) <= 0)
        {
            UIMgr.OpenPopup(string.Empty, "길드업적 보상요청 권한이 없습니다.", () => { }, null);
            return;
        }

        // The indicator is hidden first in the reply, on both the error path and the success path.
        Single.ui.ShowIndicatorPanel(true);
        Single.talk.GuildQuestReward(GuildQuestData.QuestId,
            (object message) =>
            {
                Single.ui.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "ERROR", () => { }, null);
                    return;
                }

                // The achievement name is formatted with the quest level and then inserted into
                // the toast template.
                string strMsg = string.Format(Single.low.GetLocale(100231).title,
                    string.Format(Single.low.GetLocale(Single.low.GetGuildAchievementInfo(GuildQuestData.QuestId).achievementname).title, GuildQuestData.QuestLv));

                Single.ui.ShowToastMessagePanel(strMsg);

                // The callback runs only after a successful claim.
                if (null != GetRewardCallBack)
                {
                    GetRewardCallBack();
                }                
            }
        );
    }
}
