/*
 * Lists repeat-type event quests and lets the player claim each quest's reward.
 * EventRepeatQuestPanel gathers repeat quests from NetData.QuestDatas that pass their date check
 * and orders normal quests before daily ones. It hands them to an ObjectPaging list whose callback
 * inits one EventRepeatQuestContent per row. Each row shows title, progress and daily limit, gates
 * its reward button, and builds its own horizontal reward list. After a successful claim the row
 * raises "RefreshQuestList"; the panel listens for it only while enabled and then rebuilds the
 * whole list.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventRepeatQuestContent : MonoBehaviour
{
    public GameObject Center;
    public GameObject GetRewardBtn;
    public UILabel QuestTitleLbl;
    public UILabel QuestCountLbl;
    public UILabel QuestDailyCompleteCountLbl;

    /// <summary>
    /// Quest shown by this row; set by Init from its first argument and read by the button and
    /// reward-list code.
    /// </summary>
    private NetData.QuestData QuestData;

    public NetData.QuestData GetQuestData
    {
        get { return QuestData; }
    }

    /// <summary>
    /// A null or empty argument array hides the row; PagingCallBack's Init(null) passes a null
    /// array and ends up here. The click handler is assigned rather than added, so a reused row
    /// keeps one handler. The first argument is taken with an as-cast, so a value that is not
    /// QuestData leaves QuestData null.
    /// </summary>
    public void Init(params object[] _baseData)
    {
        if (_baseData == null || _baseData.Length == 0)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);

            UIEventListener.Get(GetRewardBtn).onClick = OnClickGetReward;

            if (_baseData.Length > 0)
            {
                QuestData = _baseData[0] as NetData.QuestData;
            }

            //최초는 데이터만 갱신
            UpdateData();

            //right list
            RigthCreateList();
        }
    }

    /// <summary>
    /// Fills the title and shows progress as current/goal with N0 separators, e.g. 1200 of 5000
    /// shows "1,200/5,000". The daily label is hidden first and shown only for a daily quest whose
    /// limit is above zero, so a reused row never keeps a stale one.
    /// </summary>
    public void UpdateData()
    {
        if (QuestData != null)
        {
            QuestTitleLbl.text = Immortal<LowDataMgr>.instance.GetQuestLocale(QuestData.QuestId).questName;
            QuestCountLbl.text = string.Format("{0}/{1}", QuestData.CurrentCount.ToString("N0"), QuestData.GoalCount.ToString("N0"));

            QuestDailyCompleteCountLbl.gameObject.SetActive(false);
            if (QuestData.DailyQuesInfoTable != null && QuestData.DailyQuesInfoTable.dailyLimiteCount > 0)
            {
                QuestDailyCompleteCountLbl.gameObject.SetActive(true);
                QuestDailyCompleteCountLbl.text = string.Format("{0} {1}/{2}", Immortal<LowDataMgr>.instance.GetLocale(70444).title, DailyCount, QuestData.DailyQuesInfoTable.dailyLimiteCount.ToString("N0"));
            }
        }

        SetGetRewardBtn();
    }

    private int DailyCount;
    /// <summary>
    /// The BlindGetReward child covers the button by default. It is removed only when progress has
    /// reached the goal and the quest is either a normal quest or a daily quest whose DailyCount is
    /// under its limit.
    /// </summary>
    void SetGetRewardBtn()
    {
        GetRewardBtn.transform.FindChild("BlindGetReward").gameObject.SetActive(true);
        if (QuestData.CurrentCount >= QuestData.GoalCount)
        {
            if (QuestData.QuestInfoTable != null)
            {
                GetRewardBtn.transform.FindChild("BlindGetReward").gameObject.SetActive(false);
            }
            else if (QuestData.DailyQuesInfoTable != null && DailyCount < QuestData.DailyQuesInfoTable.dailyLimiteCount)
            {
                GetRewardBtn.transform.FindChild("BlindGetReward").gameObject.SetActive(false);
            }
        }
    }

    void OnClickGetReward(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // Checks run in this order: daily limit, then goal; each failure shows its own toast and
        // sends nothing.
        if (QuestData.DailyQuesInfoTable != null && DailyCount >= QuestData.DailyQuesInfoTable.dailyLimiteCount)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70445).title);
            return;
        }

        if (QuestData.CurrentCount < QuestData.GoalCount)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70446).title);
            return;
        }

        // The reward toast receives this QuestData, built with SetData from the row's quest before
        // the request, not the row's field itself.
        NetData.QuestData _BufQuestData = new NetData.QuestData();
        _BufQuestData.SetData(QuestData);

        // Daily quests are claimed by Quid and normal quests by QuestId; a quest with neither
        // table sends nothing.
        if (QuestData.DailyQuesInfoTable != null)
        {
            Immortal<MClient>.instance.QuestDailyReward(QuestData.Quid, (message) =>
            {
                if (message is darkload_common_info.ResError)
                {
                    UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    return;
                }

                Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(_BufQuestData, null);

                // Raising RefreshQuestList makes the panel rebuild every row, which reinitialises
                // this one too.
                Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", null);
            });
        }
        else if (QuestData.QuestInfoTable != null)
        {
            Immortal<MClient>.instance.QuestReward(QuestData.QuestId, (message) =>
            {
                if (message is darkload_common_info.ResError)
                {
                    UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    return;
                }

                Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(_BufQuestData, null);

                Singleton<EventListner>.instance.TriggerEvent("RefreshQuestList", null);
            });
        }
    }

    public UIScrollView EventRepeatQuestRewardScrollView;
    public UIGrid EventRepeatQuestRewardGrid;
    public GameObject QuestRewardContentPrefab;
    ObjectPaging EventRepeatQuestRewardPaging;
    /// <summary>
    /// Reward entries for this row's horizontal list; RigthCreateList clears and refills it on each
    /// call.
    /// </summary>
    List<NetData.DropItemInfo> ListEventRepeatQuestReward = new List<NetData.DropItemInfo>();

    /// <summary>
    /// Builds rewards in this order: exp, guild exp, then table items. A normal quest table takes
    /// precedence over a daily one. With no quest, rewardItem stays 0 and the reward table is
    /// looked up with 0.
    /// </summary>
    void RigthCreateList()
    {
        ListEventRepeatQuestReward.Clear();

        uint rewardItem = 0;
        if (QuestData != null)
        {
            if (QuestData.QuestInfoTable != null)
            {
                QuestLowData.QuestDataInfo _data = QuestData.QuestInfoTable;

                rewardItem = _data.rewardItem;

                if (_data.rewardExp > 0)
                {
                    NetData.DropItemInfo _Add = new NetData.DropItemInfo();
                    _Add.Exp = _data.rewardExp;
                    ListEventRepeatQuestReward.Add(_Add);
                }
                if (_data.rewardGExp > 0)
                {
                    NetData.DropItemInfo _Add = new NetData.DropItemInfo();
                    _Add.GuildExp = _data.rewardGExp;
                    ListEventRepeatQuestReward.Add(_Add);
                }
            }
            else if (QuestData.DailyQuesInfoTable != null)
            {
                QuestLowData.QuestDailyDataInfo _Data = QuestData.DailyQuesInfoTable;

                rewardItem = _Data.rewardItem;

                if (_Data.rewardExp > 0)
                {
                    NetData.DropItemInfo _Add = new NetData.DropItemInfo();
                    _Add.Exp = _Data.rewardExp;
                    ListEventRepeatQuestReward.Add(_Add);
                }
                if (_Data.rewardGExp > 0)
                {
                    NetData.DropItemInfo _Add = new NetData.DropItemInfo();
                    _Add.GuildExp = _Data.rewardGExp;
                    ListEventRepeatQuestReward.Add(_Add);
                }
            }
        }

        List<QuestLowData.QuestRewardInfo> ItemRewardBuffer = Immortal<LowDataMgr>.instance.GetQuestRewardList(rewardItem);
        if (ItemRewardBuffer != null)
        {
            for (int i = 0; i < ItemRewardBuffer.Count; ++i)
            {
                //step class check
                if (ItemRewardBuffer[i].takeClass != 0)
                {
                    if (UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, ItemRewardBuffer[i].takeClass, false) == false)
                        continue;
                }

                // itemType 3 is looked up as equipment and any other type as an item. Entries
                // whose lookup returns null are dropped, so the list can be shorter than the
                // reward table.
                if (ItemRewardBuffer[i].itemType == 3)
                {
                    NetData.DropItemInfo _Bufer = new NetData.DropItemInfo();
                    _Bufer.EquipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(ItemRewardBuffer[i].itemLink);
                    _Bufer.Cnt = ItemRewardBuffer[i].rewardValue;
                    if (_Bufer.EquipInfo != null)
                    {
                        ListEventRepeatQuestReward.Add(_Bufer);
                    }
                }
                else
                {
                    NetData.DropItemInfo _Bufer = new NetData.DropItemInfo();
                    _Bufer.ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(ItemRewardBuffer[i].itemLink);
                    _Bufer.Cnt = ItemRewardBuffer[i].rewardValue;
                    if (_Bufer.ItemInfo != null)
                    {
                        ListEventRepeatQuestReward.Add(_Bufer);
                    }
                }
            }
        }

        //Rewrad Grid 재생성
        if (EventRepeatQuestRewardScrollView.transform.localPosition != Vector3.zero)
        {
            EventRepeatQuestRewardScrollView.SetPanelPos(Vector3.zero);
        }

        // The paging panel is created once; later calls only resize it with NowCreate.
        if (EventRepeatQuestRewardPaging == null)
        {
            EventRepeatQuestRewardPaging = ObjectPaging.CreatePagingPanel(EventRepeatQuestRewardScrollView.gameObject, EventRepeatQuestRewardGrid.gameObject, QuestRewardContentPrefab,
            1, 3, ListEventRepeatQuestReward.Count, 1f, RewardPagingCallBack, ObjectPaging.eScrollType.Horizontal, false);
        }
        else
        {
            EventRepeatQuestRewardPaging.NowCreate(ListEventRepeatQuestReward.Count);
        }

        // The scroll view is switched on around ResetPosition and then left on only for more than
        // 10 rewards; e.g. 4 rewards leave it fixed.
        EventRepeatQuestRewardScrollView.enabled = true;
        EventRepeatQuestRewardScrollView.ResetPosition();
        EventRepeatQuestRewardScrollView.enabled = ListEventRepeatQuestReward.Count > 10;
    }

    /// <summary>
    /// Called by the paging for each slot it fills. An idx past the list clears the reused slot
    /// with Init(null, null). Otherwise the count is shown as the name, placed 50 units below the
    /// icon.
    /// </summary>
    void RewardPagingCallBack(int idx, GameObject obj)
    {
        StageRewardContent each = obj.GetComponent<StageRewardContent>();

        if (ListEventRepeatQuestReward.Count > idx)
        {
            each.Init(null, ListEventRepeatQuestReward[idx]);
            each.SetName(ListEventRepeatQuestReward[idx].Cnt, true);
            each.SetNamePosition(new Vector3(0, -50f, 0));

            UIEventListener.Get(obj).onPress = OnPressRewardInfo;
        }
        else
        {
            each.Init(null, null);
        }
    }

    void OnPressRewardInfo(GameObject sender, bool press)
    {
        StageRewardContent each = sender.GetComponent<StageRewardContent>();
        if (each == null || each.GetDropInfo == null) return;

        if (each.GetDropInfo.ItemInfo == null && each.GetDropInfo.EquipInfo == null)
            return;
    }
}

/// <summary>
/// Panel that owns the quest rows; Init sets the static texts and LateInit builds the list.
/// </summary>
public class EventRepeatQuestPanel : MonoBehaviour
{
    EventPanel _Parent;

    public GameObject Center;
    public UILabel EventRepeatQuestTitleLbl;
    public UILabel DateLbl;
    public UILabel DescLbl;
    public UIScrollView EventRepeatQuestScrollView;
    public UIGrid EventRepeatQuestGrid;
    public GameObject EventRepeatQuestContentPref;
    ObjectPaging EventRepeatQuestPaging;
    List<NetData.QuestData> ListEventRepeatQuest = new List<NetData.QuestData>();

    public void Init()
    {
        DescLbl.text = Immortal<LowDataMgr>.instance.GetLocale((uint)70443).title;

        // Title and date come from event manager entry 50001; if that entry is missing, these
        // labels keep their old text.
        EventLowData.EventManagerInfo Info = Immortal<LowDataMgr>.instance.GetEventManager(50001);
        if (Info != null)
        {
            EventRepeatQuestTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(Info.eventLocale).title;
            DateLbl.text = string.Format("{0} ~ {1}", Info.sDate, Info.eDate);
        }
    }

    public void SetParent(EventPanel parent)
    {
        _Parent = parent;
    }

    /// <summary>
    /// Because the listener exists only while the panel is enabled, a claim made while it is hidden
    /// does not rebuild it.
    /// </summary>
    private void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("RefreshQuestList", RefreshQuestList);
    }

    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("RefreshQuestList", RefreshQuestList);
    }

    private void RefreshQuestList(object obj)
    {
        CreateList();
    }

    public void LateInit(params object[] param)
    {
        CreateList();
    }

    /// <summary>
    /// Makes two passes over NetData.QuestDatas. Pass 0 adds repeat quests that have a normal table
    /// and pass 1 adds those with a daily table, so normal quests come first, each group in source
    /// order. A quest with no quest data row skips the date check.
    /// </summary>
    List<NetData.QuestData> SortList()
    {
        List<NetData.QuestData> _QuestData = Immortal<NetData>.instance.QuestDatas;
        List<NetData.QuestData> _BufList = new List<NetData.QuestData>();

        for (int i = 0; i < 2; ++i)
        {
            for (int j = 0; j < _QuestData.Count; ++j)
            {
                if (_QuestData[j].QuestType != eQuestType.Repeat)
                {
                    continue;
                }

                QuestLowData.QuestDataInfo _BufData = Immortal<LowDataMgr>.instance.GetQuestData(_QuestData[j].QuestId);
                if (_BufData != null)
                {
                    if (UIHelper.IsUseDateCheck(_BufData.sDate, _BufData.eDate) == false)
                        continue;
                }

                if (i == 0 && _QuestData[j].QuestInfoTable != null)
                {
                    _BufList.Add(_QuestData[j]);
                }
                else if (i == 1 && _QuestData[j].DailyQuesInfoTable != null)
                {
                    _BufList.Add(_QuestData[j]);
                }
            }
        }

        return _BufList;
    }

    /// <summary>
    /// With _respos (true by default) the view is moved back to zero and reset; with false the
    /// paging is resized without touching the scroll position.
    /// </summary>
    void CreateList(bool _respos = true)
    {
        ListEventRepeatQuest.Clear();

        List<NetData.QuestData> _Buflist = SortList();
        for (int i = 0; i < _Buflist.Count; ++i)
        {
            ListEventRepeatQuest.Add(_Buflist[i]);
        }

        if (_respos == true)
        {
            if (EventRepeatQuestScrollView.transform.localPosition != Vector3.zero)
            {
                EventRepeatQuestScrollView.SetPanelPos(Vector3.zero);
            }
        }

        if (EventRepeatQuestPaging == null)
        {
            EventRepeatQuestPaging = ObjectPaging.CreatePagingPanel(EventRepeatQuestScrollView.gameObject, EventRepeatQuestGrid.gameObject, EventRepeatQuestContentPref,
            1, 5, ListEventRepeatQuest.Count, 1f, PagingCallBack, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            EventRepeatQuestPaging.NowCreate(ListEventRepeatQuest.Count);
        }

        if (_respos)
        {
            EventRepeatQuestScrollView.enabled = true;
            EventRepeatQuestScrollView.ResetPosition();
            // Scrolling stays on only for more than 2 quests; Press(false) is sent after the
            // reset.
            EventRepeatQuestScrollView.enabled = ListEventRepeatQuest.Count > 2;
            EventRepeatQuestScrollView.Press(false);
        }
    }

    /// <summary>
    /// Reused row objects past the end of the list get Init(null), which hides their Center.
    /// </summary>
    void PagingCallBack(int idx, GameObject sender)
    {
        EventRepeatQuestContent each = sender.GetComponent<EventRepeatQuestContent>();

        if (ListEventRepeatQuest.Count > idx)
        {
            each.Init(ListEventRepeatQuest[idx]);
        }
        else
        {
            each.Init(null);
        }
    }
}
