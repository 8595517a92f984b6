/*
 * Shows one quest in a quick-slot row and claims its reward when the player taps the completion
 * icon. Init takes the quest data and an optional completion callback as loose parameters, then
 * UpdateData fills the title, description, progress counter and background from that data and from
 * locale tables. The click handler sends the reward request that matches the quest type. On
 * success it calls the stored callback and raises the SetQuestQuickSlotData event. Main quests
 * with end dialogue rows are handed to QuestRequestPanel instead, which makes the reward request
 * itself.
 */
using UnityEngine;
using System;

public class QuestQuickSlot : MonoBehaviour
{

    #region Public..
    /// <summary>
    /// Read-only view of the quest last passed to Init; null until Init receives data.
    /// </summary>
    public NetData.QuestData GetQuestData { get { return this.QuestData; } }
    public GameObject Center;
    public UILabel QuestTitleLbl, QuestDescLbl, QuestCntLbl;
    public UISprite Back;
    //Complete Icon
    public UISprite CompleteIcon;
    #endregion

    #region Private..
    private NetData.QuestData QuestData;
    /// <summary>
    /// Optional. It is invoked with the quest after a successful reward claim, or passed on to
    /// QuestRequestPanel for main quests with end dialogue.
    /// </summary>
    Action<NetData.QuestData> CompleteCallBack;
    #endregion

    /// <summary>
    /// Expects _baseData[0] as a NetData.QuestData and, optionally, _baseData[1] as an
    /// Action&lt;NetData.QuestData&gt;; entries of another type become null through the as casts.
    /// Null or empty input hides the slot content and leaves the previous quest data in place.
    /// </summary>
    public void Init(params object[] _baseData)
    {
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
            return;
        }

        Center.SetActive(true);

        // Assigning onClick replaces any earlier handler, so repeated Init calls do not stack
        // click handlers.
        UIEventListener.Get(CompleteIcon.gameObject).onClick = OnClickCompleteBtn;

        if (_baseData.Length > 0)
            this.QuestData = _baseData[0] as NetData.QuestData;
        if (_baseData.Length > 1)
            this.CompleteCallBack = _baseData[1] as Action<NetData.QuestData>;

        UpdateData();
    }

    /// <summary>
    /// Does nothing when no quest is stored. It can be called again after the quest's counts change
    /// to refresh the labels.
    /// </summary>
    public void UpdateData()
    {
        if (QuestData != null)
        {
            string QuestSubType = string.Empty;
            if (QuestData.QuestInfoTable != null)
            {
                QuestLowData.QuestDataInfo dataInfo = QuestData.QuestInfoTable as QuestLowData.QuestDataInfo;
                if (dataInfo != null)
                    QuestSubType = UIHelper.GetQuestSubType(dataInfo.questType);
            }
            else if (QuestData.DailyQuesInfoTable != null)
            {
                QuestLowData.QuestDailyDataInfo dataInfo = QuestData.DailyQuesInfoTable as QuestLowData.QuestDailyDataInfo;
                if (dataInfo != null)
                    QuestSubType = UIHelper.GetQuestSubType(dataInfo.questType);
            }

            // Title and description both come from the locale row keyed by QuestId.
            QuestTitleLbl.text = Immortal<LowDataMgr>.instance.GetQuestLocale(QuestData.QuestId).questName;
            QuestDescLbl.text = UIHelper.ViewText(Immortal<LowDataMgr>.instance.GetQuestLocale(QuestData.QuestId).textvalue);

            // Reaching or passing the goal counts as complete: the icon becomes clickable and the
            // counter text is cleared.
            if (QuestData.CurrentCount >= QuestData.GoalCount)
            {
                CompleteIcon.gameObject.SetActive(true);
                QuestCntLbl.text = string.Empty;
            }
            else
            {
                CompleteIcon.gameObject.SetActive(false);
                // N0 adds group separators, so 1200 of 5000 shows as 1,200/5,000 in a culture that
                // uses commas.
                QuestCntLbl.text = string.Format("{0}/{1}", QuestData.CurrentCount.ToString("N0"), QuestData.GoalCount.ToString("N0"));
            }

            // Main quests use background 01, or 02 when their table row has questClassType 2;
            // scroll quests use 04; every other type uses 03.
            if (QuestData.QuestType == eQuestType.Main)
            {
                Back.spriteName = "quest_bg_01";

                if (QuestData.QuestInfoTable != null && QuestData.QuestInfoTable.questClassType == 2)
                    Back.spriteName = "quest_bg_02";
            }
            else if (QuestData.QuestType == eQuestType.Scroll)
            {
                Back.spriteName = "quest_bg_04";
            }
            else
                Back.spriteName = "quest_bg_03";
        }


    }

    /// <summary>
    /// The click sound plays even when the quest is not yet complete, since the progress check
    /// comes after it.
    /// </summary>
    private void OnClickCompleteBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        if (QuestData.CurrentCount < QuestData.GoalCount)
            return;

        // Daily and mission rewards are requested by Quid, while scroll and main quests are
        // requested by QuestId.
        if (this.QuestData.QuestType == eQuestType.Daily)
        {
            Immortal<MClient>.instance.QuestDailyReward(QuestData.Quid,
                (data) =>
                {
                    // A ResError reply shows its mapped message in a popup and skips both the
                    // callback and the refresh event.
                    if ((data as darkload_common_info.ResError) != null)
                    {
                        UIMgr.OpenPopup(string.Empty,
                            UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError),
                            () => { });

                        return;
                    }

                    if (this.CompleteCallBack != null)
                        this.CompleteCallBack((NetData.QuestData)this.QuestData);


                    // Listeners use this event, with true, to refresh quick slot data after a
                    // claim.
                    Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", true);
                });
        }
        else if (this.QuestData.QuestType == eQuestType.Mission)
        {
            Immortal<MClient>.instance.MissionDailyReward(QuestData.Quid,
                (data) =>
                {
                    if ((data as darkload_common_info.ResError) != null)
                    {
                        UIMgr.OpenPopup(string.Empty,
                            UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError),
                            () => { });

                        return;
                    }

                    if (this.CompleteCallBack != null)
                        this.CompleteCallBack((NetData.QuestData)this.QuestData);


                    Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", true);
                });
        }
        else if (this.QuestData.QuestType == eQuestType.Scroll)
        {
            // On success, scroll quests only show the reward toast; they neither call
            // CompleteCallBack nor raise the refresh event.
            Immortal<MClient>.instance.ScrollQuestReward(this.QuestData.QuestId,
                (data) =>
                {
                    if ((data as darkload_common_info.ResError) != null)
                    {
                        UIMgr.OpenPopup(string.Empty,
                            UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError),
                            () => { });

                        return;
                    }

                    Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(QuestData);

                });

        }
        else
        {
            if (QuestData.QuestType == eQuestType.Main)
            {
                // Dialogue rows of type 2 for this quest are shown as Mission_End dialogue. When
                // any exist, QuestRequestPanel claims the reward after the dialogue instead of
                // this method.
                System.Collections.Generic.List<LocaleLowData.QuestDialogInfo> ListDialog = Immortal<LowDataMgr>.instance.GetQuestDialogList(QuestData.QuestId, 2);
                if (ListDialog != null && ListDialog.Count > 0)
                {
                    // Argument order must match QuestRequestPanel.LateInit: dialogue type,
                    // dialogue list, quest data, callback.
                    UIMgr.Open("Quest/QuestRequestPanel",
                        QuestRequestPanel.QusetDialogueType.Mission_End,
                        ListDialog,
                        QuestData,
                        this.CompleteCallBack);

                    return;
                }
            }

            // Reached by main quests without end dialogue and by any quest type not handled above.
            Immortal<MClient>.instance.QuestReward(this.QuestData.QuestId,
                (data) =>
                {
                    if ((data as darkload_common_info.ResError) != null)
                    {
                        UIMgr.OpenPopup(string.Empty,
                            UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError),
                            () => { });

                        return;
                    }

                    if (this.CompleteCallBack != null)
                        this.CompleteCallBack((NetData.QuestData)this.QuestData);


                    Singleton<EventListner>.instance.TriggerEvent("SetQuestQuickSlotData", true);
                });
        }


    }


}
