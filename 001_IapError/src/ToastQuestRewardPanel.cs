/*
 * Pops up a short toast listing the rewards of a just-claimed quest. LateInit reads the quest and
 * an optional finish callback from the panel parameters. SetRewardData then picks the reward
 * source by quest type, adds experience and guild experience entries, and appends items from the
 * reward list, filtered by the player's class. One prefab instance per entry is laid out in a
 * centred row, and a coroutine stretches the panel in, holds it, fades it out, calls the finish
 * callback and hides the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ToastQuestRewardPanel : UIBasePanel {


    public GameObject RewardBase, StageRewardContentPref;

    public UILabel TitleLbl;

    NetData.QuestData QuestData;

    /// <summary>
    /// Rewards to show, in this order: experience, guild experience, then reward-list items. The
    /// list is rebuilt on every SetRewardData call.
    /// </summary>
    List<NetData.DropItemInfo> ListRightData = new List<NetData.DropItemInfo>();

    /// <summary>
    /// Instances made for the previous quest. They are destroyed before new ones are made, so a
    /// reused panel does not stack rows.
    /// </summary>
    List<GameObject> ListRewardObj = new List<GameObject>();

    System.Action FinishCallBack;

    /// <summary>
    /// The title text comes from locale row 10016.
    /// </summary>
    public override void Init()
    {
        base.Init();

        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10016u).title;        
    }

    public override void LateInit()
    {
        base.LateInit();

        // Parameters are positional: [0] is the quest data and [1] is an optional Action called
        // when the toast finishes.
        if (this.parameters.Length > 0)
            this.QuestData = parameters[0] as NetData.QuestData;

        if (this.parameters.Length > 1)
            this.FinishCallBack = this.parameters[1] as Action;

        SetRewardData();
    }

    void SetRewardData()
    {
        if (QuestData != null)
        {
            ListRightData.Clear();
            // Reward-list key taken from the quest's table row; it stays 0 when no branch finds a
            // row.
            uint takeIdx = 0;

            // Daily, mission and scroll quests look up their rows by QuestId. Other types fall
            // back to the table objects already attached to the quest data, checking
            // QuestInfoTable before DailyQuesInfoTable.
            if (QuestData.QuestType == eQuestType.Daily)
            {
                QuestLowData.QuestDailyDataInfo dailyInfo = Immortal<LowDataMgr>.instance.GetDailyQuestData(this.QuestData.QuestId);
                if (dailyInfo != null)
                {
                    takeIdx = dailyInfo.rewardItem;
                    // Zero experience is left out, so a quest with only items shows no experience
                    // entry.
                    if (dailyInfo.rewardExp > 0)
                    {
                        NetData.DropItemInfo exp = new NetData.DropItemInfo();
                        exp.Exp = dailyInfo.rewardExp;

                        ListRightData.Add(exp);
                    }

                    if (dailyInfo.rewardGExp > 0)
                    {
                        NetData.DropItemInfo gexp = new NetData.DropItemInfo();
                        gexp.GuildExp = dailyInfo.rewardGExp;

                        ListRightData.Add(gexp);
                    }
                }
            }
            else if (QuestData.QuestType == eQuestType.Mission)
            {
                QuestLowData.MissionDailyDataInfo missionInfo = Immortal<LowDataMgr>.instance.GetMissionInfo(this.QuestData.QuestId);
                if (missionInfo != null)
                {
                    takeIdx = missionInfo.rewardItem;
                    if (missionInfo.rewardExp > 0)
                    {
                        NetData.DropItemInfo exp = new NetData.DropItemInfo();
                        exp.Exp = missionInfo.rewardExp;

                        ListRightData.Add(exp);
                    }

                    if (missionInfo.rewardGExp > 0)
                    {
                        NetData.DropItemInfo gexp = new NetData.DropItemInfo();
                        gexp.GuildExp = missionInfo.rewardGExp;

                        ListRightData.Add(gexp);
                    }
                }
            }   
            else if(QuestData.QuestType == eQuestType.Scroll)
            {
                QuestLowData.ScrollQuestInfo scrollInfo = Immortal<LowDataMgr>.instance.GetScrollQuestInfo(this.QuestData.QuestId);
                if (scrollInfo != null)
                {
                    takeIdx = scrollInfo.rewardItem;
                    if (scrollInfo.rewardExp > 0)
                    {
                        NetData.DropItemInfo exp = new NetData.DropItemInfo();
                        exp.Exp = scrollInfo.rewardExp;

                        ListRightData.Add(exp);
                    }

                    if (scrollInfo.rewardGExp > 0)
                    {
                        NetData.DropItemInfo gexp = new NetData.DropItemInfo();
                        gexp.GuildExp = scrollInfo.rewardGExp;

                        ListRightData.Add(gexp);
                    }
                }
            }
            else if (QuestData.QuestInfoTable != null)
            {
                QuestLowData.QuestDataInfo questInfo = this.QuestData.QuestInfoTable as QuestLowData.QuestDataInfo;

                takeIdx = questInfo.rewardItem;
                if (questInfo.rewardExp > 0)
                {
                    NetData.DropItemInfo exp = new NetData.DropItemInfo();
                    exp.Exp = questInfo.rewardExp;

                    ListRightData.Add(exp);
                }

                if (questInfo.rewardGExp > 0)
                {
                    NetData.DropItemInfo gexp = new NetData.DropItemInfo();
                    gexp.GuildExp = questInfo.rewardGExp;

                    ListRightData.Add(gexp);
                }
            }
            else if (QuestData.DailyQuesInfoTable != null)
            {
                QuestLowData.QuestDailyDataInfo questInfo = this.QuestData.DailyQuesInfoTable as QuestLowData.QuestDailyDataInfo;

                takeIdx = questInfo.rewardItem;
                if (questInfo.rewardExp > 0)
                {
                    NetData.DropItemInfo exp = new NetData.DropItemInfo();
                    exp.Exp = questInfo.rewardExp;

                    ListRightData.Add(exp);
                }
                if (questInfo.rewardGExp > 0)
                {
                    NetData.DropItemInfo gexp = new NetData.DropItemInfo();
                    gexp.GuildExp = questInfo.rewardGExp;

                    ListRightData.Add(gexp);
                }
            }


            // Each reward row is filtered and, if kept, turned into one entry.
            List<QuestLowData.QuestRewardInfo> rewardList = Immortal<LowDataMgr>.instance.GetQuestRewardList(takeIdx);
            for (int i = 0; i < rewardList.Count; i++)
            {
                // takeClass 0 means any class; otherwise the row is skipped unless the player's
                // class matches.
                if (rewardList[i].takeClass != 0 &&
                   !UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, rewardList[i].takeClass))
                    continue;

                // itemType 3 resolves through the equipment table and any other type through the
                // item table. Rows whose lookup finds nothing are dropped.
                if (rewardList[i].itemType == 3)
                {
                    NetData.DropItemInfo drop = new NetData.DropItemInfo();
                    drop.EquipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(rewardList[i].itemLink);
                    drop.Cnt = rewardList[i].rewardValue;

                    if (drop.EquipInfo != null)
                        ListRightData.Add(drop);
                }
                else
                {
                    NetData.DropItemInfo drop = new NetData.DropItemInfo();
                    drop.ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(rewardList[i].itemLink);
                    drop.Cnt = rewardList[i].rewardValue;

                    if (drop.ItemInfo != null)
                        ListRightData.Add(drop);
                }
            }

            for (int i = 0; i < ListRewardObj.Count; i++)
                GameObject.Destroy(ListRewardObj[i]);

            ListRewardObj.Clear();
            // Entries are spaced 105 units apart along x.
            float fWidth = 105f;
            for (int i = 0; i < ListRightData.Count; i++)
            {
                GameObject itemObj = GameObject.Instantiate(StageRewardContentPref) as GameObject;
                itemObj.transform.parent = RewardBase.transform;
                itemObj.transform.localPosition = new Vector3((fWidth * i), 0, 0);
                itemObj.transform.localScale = Vector3.one;

                StageRewardContent rewardContent = itemObj.GetComponent<StageRewardContent>();
                if (rewardContent != null)
                {
                    rewardContent.Init(null, ListRightData[i]);
                    rewardContent.SetName(ListRightData[i].Cnt);
                }

                ListRewardObj.Add(itemObj);
            }

            // Shifts the row left by half its span so it is centred. Three entries sit at 0, 105
            // and 210, and the base moves to -105, which puts the middle one at 0.
            RewardBase.transform.localPosition = new Vector3(-(fWidth / 2f * (ListRightData.Count - 1)), RewardBase.transform.localPosition.y, 0);

            // Stops a running toast animation, so a second reward restarts the timing.
            if (this.QuestRewardCor != null)
                StopCoroutine(this.QuestRewardCor);
            this.QuestRewardCor = null;
            this.QuestRewardCor = StartCoroutine(this._QuestReward());
        }
    }

    Coroutine QuestRewardCor;
    /// <summary>
    /// Without a UIPanel the animation is skipped, and the callback and hide happen at once.
    /// </summary>
    IEnumerator _QuestReward()
    {
        UIPanel uiPanel = GetComponent<UIPanel>();
        if (uiPanel != null)
        {
            float fCurAlpha = 0f;
            uiPanel.alpha = 0f;

            // X scale follows alpha, so the toast stretches open horizontally as it fades in.
            this.transform.localScale = new Vector3(fCurAlpha, 1f, 1f);

            while (uiPanel.alpha < 1f)
            {
                // At 12 per second the fade-in lasts about 1/12 of a second, roughly 5 frames at
                // 60 frames per second.
                fCurAlpha += (Time.deltaTime * 12f);

                uiPanel.alpha = fCurAlpha;
                this.transform.localScale = new Vector3(fCurAlpha, 1f, 1f);

                yield return null;
            }

            // Snaps to exact final values, since the last step can overshoot 1.
            uiPanel.alpha = 1f;
            this.transform.localScale = Vector3.one;

            // Holds the toast fully visible for 1.2 seconds, then fades it out at 1.8 per second,
            // which takes about 0.56 seconds.
            yield return new WaitForSeconds(1.2f);

            while (uiPanel.alpha > 0f)
            {
                uiPanel.alpha -= (Time.deltaTime * 1.8f);
                yield return null;
            }
        }

        // The finish callback runs before the panel is hidden.
        if (FinishCallBack != null)
            FinishCallBack();
        this.Hide();

    }

}
