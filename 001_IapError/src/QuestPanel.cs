/*
 * Runs the quest screen. The left side lists quests of the active tab's type, the right side shows
 * the selected quest's text, progress and rewards, and buttons claim rewards, give up scroll
 * quests or send the player toward the quest's goal. Quest data is read from the NetData
 * singleton. SortList puts completed quests first, CreateList filters them by tab and feeds the
 * paging widget, and the paging callback picks the selection and fills the right pane. The
 * selection lives in SelectQuestId, SelectQuest and questdata, which tab changes, list refreshes
 * and SetTab reset. Event listeners registered while the panel is enabled trigger list rebuilds,
 * pane redraws and warp-button checks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Init runs the fixed setup of labels and handlers. LateInit resets the selection and reads the
/// starting tab, and the list is built one frame later. The quick-move methods at the end turn a
/// quest's table data into UI moves, stage entry or teleports.
/// </summary>
public class QuestPanel : UIBasePanel
{
    /// <summary>
    /// Each value doubles as an index into LeftTabGroup, and each member name must equal the name
    /// of its tab GameObject, because OnClickLeftTab parses sender.name back into this enum.
    /// Reordering or renaming members would mislabel tabs in Init and CheckCompleteIcon and break
    /// tab clicks.
    /// </summary>
    public enum LeftTabType
    {
        Main,
        Daily,
        Mission,
        Achievement,
        Scroll,
    }

    /// <summary>
    /// Holds the active tab and decides which quest type CreateList keeps. It starts as Main, the
    /// enum's first value, and changes through LateInit's first parameter, SetTab or a tab click.
    /// </summary>
    private LeftTabType eLeftTabType;
    /// <summary>
    /// Gates OnClickQuestComplete. _RefreshQuestList clears it while it waits and rebuilds, so no
    /// claim is sent for a selection that is about to be replaced, and sets it again after the
    /// rebuild.
    /// </summary>
    private bool CanIsComplete = true;

    public GameObject RewardInfoPanel;
    public GameObject BackBtn;
    public GameObject CompleteBtn;
    public GameObject DirectWarpBtn;
    public GameObject QuestionBtn;
    public GameObject GiveupBtn;
    /// <summary>
    /// Holds one object per LeftTabType in enum order. Each needs children named Lbl, BackGround
    /// and CompleteIcon, which Init, SetLeftTab and CheckCompleteIcon look up by name.
    /// </summary>
    public GameObject[] LeftTabGroup;

    public UILabel RewardLbl;
    public UILabel TitleLbl;
    public UILabel RightTitleLbl;
    public UILabel RightGuideLbl;
    public UILabel RightQuestCntLbl;
    public UILabel EmptyListLbl;
    public UILabel ScrollQuestCountLbl;

    /// <summary>
    /// SortList fills these per-type flags before CreateList's open and date checks. A flag is true
    /// when any quest of that type in NetData has CurrentCount &gt;= GoalCount, whichever tab is
    /// active, and CheckCompleteIcon turns the flags into tab icons.
    /// </summary>
    private bool IsCompleteMain = false;
    private bool IsCompleteDaily = false;
    private bool IsCompleteMission = false;
    private bool IsCompleteAchievement = false;
    private bool IsCompleteScroll = false;

    public UIScrollView LeftScrollView;
    public UIGrid LeftGrid;
    public GameObject QuestContentPrefab;
    /// <summary>
    /// The first CreateList call creates this paging object and later calls reuse it through
    /// NowCreate. It hands each left slot to LeftPagingCallBack.
    /// </summary>
    private ObjectPaging LeftPaging;
    /// <summary>
    /// Holds the active tab's quests after sorting and filtering. The paging callbacks index into
    /// this list, so it is cleared and refilled in place rather than replaced.
    /// </summary>
    private List<NetData.QuestData> ListLeftData = new List<NetData.QuestData>();
    /// <summary>
    /// Holds the slot component that currently shows the selection. It is null between a reset and
    /// the next bind.
    /// </summary>
    private QuestContent SelectQuest;
    /// <summary>
    /// Holds the selected quest id. 0 means nothing is selected, and the paging callback then
    /// auto-selects the slot it binds. A non-zero id with a null SelectQuest means a quest chosen
    /// through SetTab is still waiting for its slot to be bound.
    /// </summary>
    private uint SelectQuestId;
    private SimpleAssetInPanel simpleAsset;

    public UIScrollView RightScrollView;
    public UIGrid RightGrid;
    public GameObject QuestRewardContentPrefab;
    /// <summary>
    /// Works the same way as LeftPaging, but for the horizontal reward strip, whose slots go to
    /// RightPagingCallBack.
    /// </summary>
    private ObjectPaging RightPaging;
    /// <summary>
    /// Holds the reward entries of the selected quest: an exp entry and a guild exp entry when
    /// those are positive, followed by the items and equipment from the quest's reward group.
    /// </summary>
    private List<NetData.DropItemInfo> ListRightData = new List<NetData.DropItemInfo>();

    /// <summary>
    /// Holds the selected quest's data, fetched again from NetData by id at every selection.
    /// SetRightInfo and OnQuestDirectWarpBtn read progress from this field rather than from
    /// SelectQuest.
    /// </summary>
    NetData.QuestData questdata;

    /// <summary>
    /// Runs the fixed setup. It fills the static labels from locale ids and wires the buttons.
    /// Handlers are assigned with = rather than +=, so a second Init replaces each handler instead
    /// of stacking it.
    /// </summary>
    public override void Init()
    {
        base.Init();

        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10001).title; 
        // Each tab's label child is found by name at an enum index, so LeftTabGroup must hold at
        // least five tabs in enum order or these lines throw IndexOutOfRangeException.
        LeftTabGroup[(int)LeftTabType.Main].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10003).title;
        LeftTabGroup[(int)LeftTabType.Daily].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10004).title;
        LeftTabGroup[(int)LeftTabType.Mission].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10019).title;
        LeftTabGroup[(int)LeftTabType.Achievement].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10005).title;
        LeftTabGroup[(int)LeftTabType.Scroll].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10017).title;
        RewardLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10002).title; 
      
        DirectWarpBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70052).title; 
        GiveupBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10018).title; 

        // The back button plays the cancel sound and asks UIMgr to go back to the previous panel.
        UIEventListener.Get( BackBtn ).onClick = delegate( GameObject sender )
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel","UI", 1);
            Immortal<UIMgr>.instance.Prev();
        };

        // All tabs share one handler, which tells them apart by GameObject name.
        for (int i = 0; i < LeftTabGroup.Length; i++)
        {
            UIEventListener.Get(LeftTabGroup[i]).onClick = OnClickLeftTab;
        }

        UIEventListener.Get( CompleteBtn ).onClick = OnClickQuestComplete;
        UIEventListener.Get( DirectWarpBtn ).onClick = OnClickDirectWarp;
        UIEventListener.Get( GiveupBtn ).onClick = OnClickGiveupBtn;

        // The help button plays a click, opens the tutorial help for a fixed id, and also shows
        // the warp button.
        UIEventListener.Get( QuestionBtn ).onClick = delegate( GameObject sender )
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main","UI", 1);
            Immortal<TutorialMgr>.instance.QuestionCall( 80002005 );
            DirectWarpBtn.SetActive( true );

        };
        // The close callback of the asset bar hides this whole panel.
        simpleAsset = UIMgr.AtachSimpleAssetInPanel(gameObject, () => {
            this.Hide();
        });
        simpleAsset.SetCenterPosition(new Vector3(270, 330, 0));
    }

    /// <summary>
    /// Resets state on each call. It hides the empty-list label and the reward tooltip and clears
    /// the selection, so the first bound slot becomes selected. It reads an optional LeftTabType
    /// from the first parameter and starts _LateInit, which builds the list a frame later.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        this.EmptyListLbl.gameObject.SetActive(false);

        SelectQuestId = 0;
        this.SelectQuest = null;
        RewardInfoPanel.SetActive( false );

        // SimpleAssetUpdate is fired after the asset type is set, so listeners redraw with that
        // type.
        simpleAsset.SetShowAssetType(7);
        Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate");
        
        if (parameters.Length > 0)
        {
            // The cast needs a boxed LeftTabType or a boxed int; any other payload throws
            // InvalidCastException. Without parameters the tab from the previous opening stays.
            eLeftTabType = (LeftTabType)parameters[0];
        }
        StartCoroutine(_LateInit());
    }
    /// <summary>
    /// Waits one frame and then styles the tabs. SetLeftTab already calls CreateList for the active
    /// tab, and CreateList then runs again here. Claims are re-enabled only after both have run.
    /// </summary>
    IEnumerator _LateInit()
    {
        yield return null;

        SetLeftTab();
        CreateList();

        CanIsComplete = true;
    }
    /// <summary>
    /// The three event handlers are live only while the panel is enabled. OnDisable removes the
    /// same pairs, so a hidden panel doesn't react to refresh or warp events.
    /// </summary>
    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("RefreshQuestList", RefreshQuestList);
        Singleton<EventListner>.instance.RegisterListner("UpdateSelectQuest", UpdateSelectQuest);
        Singleton<EventListner>.instance.RegisterListner("OnQuestDirectWarpBtn", OnQuestDirectWarpBtn);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("RefreshQuestList",RefreshQuestList);
        Singleton<EventListner>.instance.RemoveEvent("UpdateSelectQuest", UpdateSelectQuest);
        Singleton<EventListner>.instance.RemoveEvent("OnQuestDirectWarpBtn", OnQuestDirectWarpBtn);
    }

    /// <summary>
    /// Recomputes the warp button's visibility. It hides the button first, then shows it only when
    /// the quest is unfinished and the first table found has quickType above 0. Tables are checked
    /// in the order daily, mission, scroll, main, the same order SetRightInfo uses. Progress is
    /// read from questdata, not from the slot.
    /// </summary>
    void OnQuestDirectWarpBtn(object param)
    {
        // The button is hidden first, so every early return below leaves it hidden.
        DirectWarpBtn.SetActive(false);
        
        if (this.SelectQuest == null || this.SelectQuest.GetQuestData == null)
        {
            return;
        }

        if (this.SelectQuest.GetQuestData.DailyQuesInfoTable != null)
        {
            QuestLowData.QuestDailyDataInfo infoTable = this.SelectQuest.GetQuestData.DailyQuesInfoTable;
            if (infoTable != null)
            {
                // For example, CurrentCount 3 against GoalCount 5 with quickType 2 shows the
                // button, while 5 of 5 keeps it hidden.
                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);

                    }
                }
            }
        }
        else if (this.SelectQuest.GetQuestData.MissionInfoTable != null)
        {
            QuestLowData.MissionDailyDataInfo infoTable = this.SelectQuest.GetQuestData.MissionInfoTable;
            if (infoTable != null)
            {
                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);

                    }
                }
            }
        }
        else if (this.SelectQuest.GetQuestData.ScrollInfoTable != null)
        {
            QuestLowData.ScrollQuestInfo infoTable = this.SelectQuest.GetQuestData.ScrollInfoTable;
            if (infoTable != null)
            {
                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);

                    }
                }
            }
        }
        else if (this.SelectQuest.GetQuestData.QuestInfoTable != null)
        {
            QuestLowData.QuestDataInfo infoTable = this.SelectQuest.GetQuestData.QuestInfoTable;
            if (infoTable != null)
            {
                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);

                    }
                }
            }
        }
    }

    /// <summary>
    /// Asks the left paging to recreate its slots for the current count, without refiltering the
    /// list, and then redraws the right pane from questdata. The reward strip is not rebuilt here.
    /// </summary>
    void UpdateSelectQuest(object obj)
    {
        if(LeftPaging != null)
        {
            LeftPaging.NowCreate(ListLeftData.Count);
        }
        SetRightInfo();
    }

    /// <summary>
    /// The event payload must be a boxed bool, or the cast throws InvalidCastException. True plays
    /// the clear sound and effect before the rebuild.
    /// </summary>
    void RefreshQuestList(object obj)
    {
        bool isEffect = (bool)obj;
        StartCoroutine(_RefreshQuestList(isEffect));
    }

    /// <summary>
    /// Blocks claims, optionally plays the clear sound and an effect attached to the selected slot,
    /// and waits 0.3 seconds. It then clears the selection so the first slot of the rebuilt list
    /// becomes selected, and rebuilds the list.
    /// </summary>
    IEnumerator _RefreshQuestList(bool isEffect)
    {
        CanIsComplete = false;
        
        if(isEffect && this.SelectQuest != null) 
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_questclear", "UI");
            // The effect callback is empty, so the effect is only requested and attached under the
            // old slot's transform.
            Immortal<UIMgr>.instance.GetEffect("fx_quest_ui", SelectQuest.transform, (GameObject effect) => 
            {
                
            });
        }

        // Because of this delay the effect starts on the old slot before the rebuild replaces the
        // slots' contents.
        yield return new WaitForSeconds(0.3f);

        SelectQuestId = 0;
        SelectQuest = null;
        CreateList();

        CanIsComplete = true;
    }

    /// <summary>
    /// Jumps to a given quest from outside. The work runs in a coroutine so it can wait frames,
    /// which means the panel's GameObject must be active, since Unity does not start coroutines on
    /// inactive objects.
    /// </summary>
    public void SetTab(uint id, eQuestType type)
    {
        StartCoroutine(_SetTab(id, type));

    }
    /// <summary>
    /// Waits two frames first. If this starts in the same frame as LateInit, it therefore acts
    /// after _LateInit's one-frame build.
    /// </summary>
    IEnumerator _SetTab(uint id, eQuestType type)
    {
        yield return null;
        yield return null;

        // Maps the quest type to its tab. A type missing from this switch leaves the current tab
        // unchanged.
        switch (type)
        {
            case eQuestType.Daily:
                eLeftTabType = LeftTabType.Daily;
                break;
            case eQuestType.Achievement:
                eLeftTabType = LeftTabType.Achievement;
                break;
            case eQuestType.Mission:
                eLeftTabType = LeftTabType.Mission;
                break;
            case eQuestType.Main:
                {
                    eLeftTabType = LeftTabType.Main;
                }
                break;
            case eQuestType.Scroll:
                eLeftTabType = LeftTabType.Scroll;
                break;
        }

        // Sets a non-zero id with a null SelectQuest, so LeftPagingCallBack selects the slot
        // holding this id when it binds it, instead of the first slot.
        SelectQuestId = id;
        SelectQuest = null;
        SetLeftTab();

        yield return null;
        yield return null;

        // Finds the quest's row index after two more frames. If the id is not in the list, Idx
        // stays 0 and no scroll happens.
        int Idx = 0;
        for (int i = 0; i < ListLeftData.Count; i++)
        {
            if(id == ListLeftData[i].QuestId)
            {
                Idx = i;
                break;
            }
        }

        // Only rows past index 5 cause a scroll, and the panel is then moved so the row sits three
        // rows below the top. For example, Idx 8 with cellHeight 100 moves the panel to y = -500.
        if(Idx > 5)
        {
            LeftScrollView.SetPanelPos(new Vector3(0,-LeftGrid.cellHeight * (Idx - 3), 0));

            LeftScrollView.Press(false);
        }
    }

    /// <summary>
    /// Enum.Parse throws ArgumentException if a tab's name is not a LeftTabType member. Clicking
    /// the tab that is already active only plays the sound and keeps the selection.
    /// </summary>
    void OnClickLeftTab( GameObject sender )
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main","UI", 1);
        LeftTabType eSeletType = (LeftTabType)System.Enum.Parse(typeof(LeftTabType), sender.name);
        if (eLeftTabType != eSeletType)
        {
            SelectQuestId = 0;
            this.SelectQuest = null;
            eLeftTabType = eSeletType;
            SetLeftTab();
        }
    }
    /// <summary>
    /// Highlights the active tab by turning its background on and making its label white, and greys
    /// the others. The list is rebuilt when the loop reaches the active index. The give-up button
    /// and the scroll count label appear only on the Scroll tab. The label fills the locale format
    /// string with the free count as argument 0 and the paid count as argument 1.
    /// </summary>
    void SetLeftTab()
    {
        for (int i = 0; i < LeftTabGroup.Length; i++)
        {
            if ((int)eLeftTabType == i)
            {
                LeftTabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(true);
                LeftTabGroup[i].transform.FindChild("Lbl").GetComponent<UILabel>().color = Color.white;
                // The list is rebuilt inside the loop, right when the active tab is styled, so
                // tabs after it are restyled after the list is already filled.
                CreateList();
            }
            else
            {
                LeftTabGroup[i].transform.FindChild("BackGround").gameObject.SetActive(false);
                LeftTabGroup[i].transform.FindChild("Lbl").GetComponent<UILabel>().color = new Color32(174, 174, 174, 255);
            }
        }

        GiveupBtn.SetActive(eLeftTabType == LeftTabType.Scroll);

        ScrollQuestCountLbl.gameObject.SetActive(false);
        if(eLeftTabType == LeftTabType.Scroll)
        {
            ScrollQuestCountLbl.gameObject.SetActive(true);
            ScrollQuestCountLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(10031).title,
                Immortal<NetData>.instance._scrollQuestManager.FreeCnt,
                Immortal<NetData>.instance._scrollQuestManager.PayCnt);
        }
    }

    /// <summary>
    /// Resets the per-type completion flags and sorts the list returned by NetData.QuestDatas in
    /// place by questClassType. It then copies that list in two passes: completed quests
    /// (CurrentCount &gt;= GoalCount) first, unfinished quests after, each pass keeping the sorted
    /// order. For example, the sorted order A 5/5, B 2/5, C 7/5 becomes A, C, B.
    /// </summary>
    List<NetData.QuestData> SortList()
    {
        IsCompleteMain = false;
        IsCompleteDaily = false;
        IsCompleteMission = false;
        IsCompleteAchievement = false;
        IsCompleteScroll = false;

        List<NetData.QuestData> ListData = Immortal<NetData>.instance.QuestDatas;
        List<NetData.QuestData> ListData2 = new List<NetData.QuestData>();
		
		// The comparer returns 0 whenever either quest has no QuestInfoTable. List.Sort is not
		// stable, so the relative order of such quests may change between calls.
		ListData.Sort((tmp1, tmp2) =>
                    {
            if (tmp1.QuestInfoTable != null && tmp2.QuestInfoTable != null)
            {
                return tmp1.QuestInfoTable.questClassType.CompareTo(tmp2.QuestInfoTable.questClassType);
            }
            return 0;
        });

        // Round 0 collects completed quests and raises their type's flag; round 1 collects the
        // rest. The two conditions exclude each other, so each quest is added exactly once.
        for(int iRound=0 ; iRound<2 ; ++iRound)
        {
            for (int i=0; i< ListData.Count; ++i)
            {
                if ( iRound==0 && ListData[i].CurrentCount >= ListData[i].GoalCount)
                {
                    ListData2.Add(ListData[i]);

                    switch(ListData[i].QuestType)
                    {
                        case eQuestType.Main:
                            IsCompleteMain = true;
                            break;
                        case eQuestType.Daily:
                            IsCompleteDaily = true;
                            break;
                        case eQuestType.Mission:
                            IsCompleteMission = true;
                            break;
                        case eQuestType.Achievement:
                            IsCompleteAchievement = true;
                            break;
                        case eQuestType.Scroll:
                            IsCompleteScroll = true;
                            break;
                    }
                }
                else if (iRound == 1 && ListData[i].CurrentCount < ListData[i].GoalCount)
                {
                    ListData2.Add(ListData[i]);
                }
            }

                
        }
        

        return ListData2;
    }

    /// <summary>
    /// Rebuilds the left list. It takes SortList's order, drops quests that QuestManager reports as
    /// not open, drops quests whose QuestInfoTable date window fails the time check, and keeps only
    /// the active tab's type. It then refreshes paging, scroll state, tab icons and the empty-list
    /// message. It does not touch the selection; callers that want a fresh selection clear
    /// SelectQuestId first.
    /// </summary>
    void CreateList()
    {
        ListLeftData.Clear();

        List<NetData.QuestData> SortListData = SortList();
        for (int i = 0; i < SortListData.Count; i++)
        {
            if (Singleton<QuestManager>.instance.QuestOpenCheck(SortListData[i]) == false)
            {
                continue;
            }
            
            // Quests with no QuestInfoTable skip the date check entirely.
            if(SortListData[i].QuestInfoTable != null)
            { 
                if 
                ( !Singleton<QuestManager>.instance.QuestTimeCheck(SortListData[i].QuestInfoTable.sDate, SortListData[i].QuestInfoTable.eDate) )
                {
                    continue;
                }
            }

            // Each case keeps only the quest type matching its tab, so a quest appears under one
            // tab at most.
            switch (eLeftTabType)
            {
                case LeftTabType.Main:
                    if (SortListData[i].QuestType == eQuestType.Main)
                    {
                        ListLeftData.Add(SortListData[i]);
                    }
                    break;
                case LeftTabType.Daily:
                    if (SortListData[i].QuestType == eQuestType.Daily)
                    {
                        ListLeftData.Add(SortListData[i]);
                    }
                    break;
                case LeftTabType.Mission:
                    if (SortListData[i].QuestType == eQuestType.Mission)
                    {
                        ListLeftData.Add(SortListData[i]);
                    }
                    break;
                case LeftTabType.Achievement:
                    if (SortListData[i].QuestType == eQuestType.Achievement)
                    {
                        ListLeftData.Add(SortListData[i]);
                    }
                    break;
                case LeftTabType.Scroll:
                    if (SortListData[i].QuestType == eQuestType.Scroll)
                    {
                        ListLeftData.Add(SortListData[i]);
                    }
                    break;
            }
        }

        // The panel position is zeroed before and after the paging rebuild, so a rebuilt list
        // starts at the top.
        if (LeftScrollView.transform.localPosition != Vector3.zero)
        {
            LeftScrollView.SetPanelPos(Vector3.zero);
        }

        // The first call creates a vertical paging with these sizes and the left callback. Later
        // calls only pass it the new count.
        if (LeftPaging == null)
        {
            LeftPaging = ObjectPaging.CreatePagingPanel(LeftScrollView.gameObject, LeftGrid.gameObject, QuestContentPrefab,
                                                        1, 7, ListLeftData.Count, 10f, LeftPagingCallBack, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            LeftPaging.NowCreate(ListLeftData.Count);
        }

        // ResetPosition runs while the scroll view is enabled. Scrolling then stays on only with
        // more than four quests, so lists of 0 to 4 stay fixed.
        LeftScrollView.enabled = true;
        LeftScrollView.ResetPosition();
        LeftScrollView.enabled = ListLeftData.Count > 4;

        if (LeftScrollView.transform.localPosition != Vector3.zero)
        {
            LeftScrollView.SetPanelPos(Vector3.zero);
        }
        // Tab icons use the flags SortList just set.
        CheckCompleteIcon();

        // The right pane's parent is hidden when the tab has no quests. The empty message then
        // uses its own locale entry for the mission and scroll tabs, and all other tabs share one
        // entry.
        RightTitleLbl.transform.parent.gameObject.SetActive(ListLeftData.Count > 0);
        EmptyListLbl.gameObject.SetActive(false);
        if (ListLeftData.Count <= 0)
        {
            EmptyListLbl.gameObject.SetActive(true);
            if(eLeftTabType == LeftTabType.Mission)
            {
                EmptyListLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70319).title;
            }
            else if (eLeftTabType == LeftTabType.Scroll)
            {
                EmptyListLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70465).title;
            }
            else
            {
                EmptyListLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70320).title;
            }
            
        }
    }
    /// <summary>
    /// Binds slot obj to row idx. Slots past the list end are cleared with Init(null). If no id is
    /// selected, the slot being bound takes the selection. If an id is pending with no SelectQuest,
    /// the slot holding that id takes it. Either way questdata is fetched fresh and the right pane
    /// and rewards are rebuilt.
    /// </summary>
    void LeftPagingCallBack(int idx, GameObject obj)
    {
        QuestContent content = obj.GetComponent<QuestContent>();

        if (ListLeftData.Count > idx)
        {
            content.Init(ListLeftData[idx]);
            // The click handler is reassigned on every bind, and = keeps only one handler even
            // though slots are reused.
            UIEventListener.Get(obj).onClick = OnClickLeftQuestSlot;

            if(SelectQuestId == 0)
            {
                SelectQuestId = content.GetQuestData.QuestId;
                SelectQuest = content;

                questdata = Immortal<NetData>.instance.GetQuestData(SelectQuestId);
                SetRightInfo();
                RigthCreateList();

            }
            else if (this.SelectQuest == null && SelectQuestId == content.GetQuestData.QuestId)
            {
                SelectQuest = content;

                questdata = Immortal<NetData>.instance.GetQuestData(SelectQuestId);
                SetRightInfo();
                RigthCreateList();
            }
           
            // The highlight is set by comparing ids, so a reused slot is highlighted only while it
            // holds the selected quest.
            content.SetSelect(SelectQuestId == content.GetQuestData.QuestId);
        }
        else
        {
            content.Init(null);
        }
    }
    
    /// <summary>
    /// Moves the selection. It unhighlights the previous slot, highlights this one, fetches
    /// questdata again by id and rebuilds the right pane and the reward strip. Clicking the slot
    /// that is already selected repeats the same refresh.
    /// </summary>
    void OnClickLeftQuestSlot(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main","UI", 1);
        QuestContent content = sender.GetComponent<QuestContent>();
        if (content == null)
        {
            return;
        }

		SelectQuestId = content.GetQuestData.QuestId;

        if (this.SelectQuest != null)
        {
            this.SelectQuest.SetSelect(false);
        }
        content.SetSelect(true);
        SelectQuest = content;

        questdata = Immortal<NetData>.instance.GetQuestData(SelectQuestId);
        SetRightInfo();
        RigthCreateList();
    }
    /// <summary>
    /// Each tab's CompleteIcon child shows the flag of its type from the last SortList run.
    /// </summary>
    void CheckCompleteIcon()
    {
        LeftTabGroup[(int)LeftTabType.Main].transform.FindChild("CompleteIcon").gameObject.SetActive(IsCompleteMain);
        LeftTabGroup[(int)LeftTabType.Daily].transform.FindChild("CompleteIcon").gameObject.SetActive(IsCompleteDaily);
        LeftTabGroup[(int)LeftTabType.Mission].transform.FindChild("CompleteIcon").gameObject.SetActive(IsCompleteMission);
        LeftTabGroup[(int)LeftTabType.Achievement].transform.FindChild("CompleteIcon").gameObject.SetActive(IsCompleteAchievement);
        LeftTabGroup[(int)LeftTabType.Scroll].transform.FindChild("CompleteIcon").gameObject.SetActive(IsCompleteScroll);
    }
    /// <summary>
    /// Fills the right pane from questdata and does nothing while it is null. The complete button's
    /// label is reset each time. Its sprite is at alpha 1 once CurrentCount reaches GoalCount and
    /// at 0.5 while unfinished. One table branch runs, checked in the order daily, mission, scroll,
    /// main. Each branch writes the title, the guide and a progress line, and for unfinished quests
    /// with quickType above 0 shows the warp button and may start the warp tutorial.
    /// </summary>
    void SetRightInfo()
    {
        if (questdata == null)
        {
            return;
        }

        CompleteBtn.GetComponent<UISprite>().alpha = 1;

        CompleteBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10006).title; 

        if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
        {
            CompleteBtn.GetComponent<UISprite>().alpha = 0.5f;			
		}
        // The warp button starts hidden, and only the matching branch below can show it again.
        DirectWarpBtn.SetActive(false);
        if (questdata.DailyQuesInfoTable != null)
        {
            QuestLowData.QuestDailyDataInfo infoTable = questdata.DailyQuesInfoTable;
            if (infoTable != null)
            {
                RightTitleLbl.text = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).questName;

                string value = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).text;

                // A locale text of "0" is treated as no guide text.
                if (value == "0")
                {
                    value = string.Empty;
                }

                RightGuideLbl.text = value;

                // A value text other than "0" gets a run of trailing spaces as a gap before the
                // count. For example, "Kills" at 3 of 10 gives "Kills       3/10". N0 adds group
                // separators by current culture, so 1500 shows as 1,500 under en-US.
                string valueText = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue;
                if (valueText != "0")
                {
                    valueText = string.Format("{0}       ", Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue);
                }
                else
                {
                    valueText = string.Empty;
                }

                if (questdata != null)
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, questdata.CurrentCount.ToString("N0"), questdata.GoalCount.ToString("N0"));
                }
                else
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, 0, infoTable.flagValue02.ToString("N0"));
                }
                
                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);
                        OnTutorialCheck();
                    }
                }
            }
        }
        else if (questdata.MissionInfoTable != null)
        {
            // Follows the same steps as the daily branch, reading the mission table.
            QuestLowData.MissionDailyDataInfo infoTable = questdata.MissionInfoTable;
            if (infoTable != null)
            {
                RightTitleLbl.text = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).questName;

                string value = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).text;
                if (value == "0")
                {
                    value = string.Empty;
                }
                RightGuideLbl.text = value;

                
                string valueText = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue;
                if (valueText != "0")
                {
                    valueText = string.Format("{0}       ", Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue);
                }
                else
                {
                    valueText = string.Empty;
                }

                if (questdata != null)
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, questdata.CurrentCount.ToString("N0"), questdata.GoalCount.ToString("N0"));
                }
                else
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, 0, infoTable.flagValue02.ToString("N0"));
                }

                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);
                        OnTutorialCheck();
                    }
                }
            }
        }
        else if (questdata.ScrollInfoTable != null)
        {
            // Follows the same steps, reading the scroll quest table.
            QuestLowData.ScrollQuestInfo infoTable = questdata.ScrollInfoTable;
            if (infoTable != null)
            {
                RightTitleLbl.text = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).questName;

                string value = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).text;
                if (value == "0")
                {
                    value = string.Empty;
                }
                RightGuideLbl.text = value;

                string valueText = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue;
                if (valueText != "0")
                {
                    valueText = string.Format("{0}       ", Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue);
                }
                else
                {
                    valueText = string.Empty;
                }

                if (questdata != null)
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, questdata.CurrentCount.ToString("N0"), questdata.GoalCount.ToString("N0"));
                }
                else
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, 0, infoTable.flagValue02.ToString("N0"));
                }
                
                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);
                        OnTutorialCheck();
                    }
                }
            }
        }
        else if (questdata.QuestInfoTable != null)
        {
            // Follows the same steps, reading the main quest table, which is reached only when no
            // daily, mission or scroll table is present.
            QuestLowData.QuestDataInfo infoTable = questdata.QuestInfoTable;
            if (infoTable != null)
            {
                RightTitleLbl.text = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).questName;
                string value = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).text;

                if (value == "0")
                {
                    value = string.Empty;
                }

                RightGuideLbl.text = value;

                string valueText = Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue;
                if (valueText != "0")
                {
                    valueText = string.Format("{0}       ", Immortal<LowDataMgr>.instance.GetQuestLocale(infoTable.questId).textvalue);
                }
                else
                {
                    valueText = string.Empty;
                }

                if (questdata != null)
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, questdata.CurrentCount.ToString("N0"), questdata.GoalCount.ToString("N0"));
                }
                else
                {
                    RightQuestCntLbl.text = string.Format("{0}{1}/{2}", valueText, 0, infoTable.flagValue02.ToString("N0"));
                }
                
                if (questdata != null && questdata.CurrentCount < questdata.GoalCount)
                {
                    if (infoTable.quickType > 0)
                    {
                        DirectWarpBtn.SetActive(true);
                        OnTutorialCheck();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds the reward strip for SelectQuest. It looks up the reward row by SelectQuestId in
    /// the table of the quest's type: daily, mission, scroll, or otherwise the main quest table,
    /// which achievements therefore use too. It adds exp and guild exp entries when they are
    /// positive, then expands the row's rewardItem group into items and equipment. SelectQuest must
    /// be set, and both callers set it just before calling.
    /// </summary>
    void RigthCreateList()
    {
        ListRightData.Clear();

        // Stays 0 when no table row is found, and the reward list is then requested for group 0.
        uint nRewardDrop = 0;

        if (SelectQuest.GetQuestData.QuestType == eQuestType.Daily)
        {
            QuestLowData.QuestDailyDataInfo infoTable = Immortal<LowDataMgr>.instance.GetDailyQuestData(SelectQuestId);
            if (infoTable != null)
            {
                nRewardDrop = infoTable.rewardItem;

                if (infoTable.rewardExp > 0)
                {
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.Exp = infoTable.rewardExp;
                    ListRightData.Add(info);
                }

               	if (infoTable.rewardGExp > 0)
               	{
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.GuildExp = infoTable.rewardGExp;
                    ListRightData.Add(info);
                }
            }
        }
        else if (SelectQuest.GetQuestData.QuestType == eQuestType.Mission)
        {
            QuestLowData.MissionDailyDataInfo infoTable = Immortal<LowDataMgr>.instance.GetMissionInfo(SelectQuestId);
            if (infoTable != null)
            {
                nRewardDrop = infoTable.rewardItem;

                if (infoTable.rewardExp > 0)
                {
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.Exp = infoTable.rewardExp;
                    ListRightData.Add(info);
                }

                if (infoTable.rewardGExp > 0)
                {
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.GuildExp = infoTable.rewardGExp;
                    ListRightData.Add(info);
                }
            }
        }
        else if (SelectQuest.GetQuestData.QuestType == eQuestType.Scroll)
        {

            QuestLowData.ScrollQuestInfo infoTable = Immortal<LowDataMgr>.instance.GetScrollQuestInfo(SelectQuestId);
            if ( infoTable!=null )
            {
                nRewardDrop = infoTable.rewardItem;

                if (infoTable.rewardExp > 0)
                {
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.Exp = infoTable.rewardExp;
                    ListRightData.Add(info);
                }

                if (infoTable.rewardGExp > 0)
                {
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.GuildExp = infoTable.rewardGExp;
                    ListRightData.Add(info);
                }
            }
        }
        else
        {
            // 퀘스트
            QuestLowData.QuestDataInfo infoTable = Immortal<LowDataMgr>.instance.GetQuestData(SelectQuestId);
            if (infoTable != null)
            {
                nRewardDrop = infoTable.rewardItem;

                if (infoTable.rewardExp > 0)
                {
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.Exp = infoTable.rewardExp;
                    ListRightData.Add(info);
                }

                if (infoTable.rewardGExp > 0)
                {
                    NetData.DropItemInfo info = new NetData.DropItemInfo();
                    info.GuildExp = infoTable.rewardGExp;
                    ListRightData.Add(info);
                }
            }
        }

		// Class-locked rewards, those with takeClass not 0, are skipped unless ClassTypeCheck
		// accepts the main unit's class id. itemType 3 resolves through the equipment table and
		// every other type through the item table. Rows whose link resolves to nothing are
		// dropped.
		List<QuestLowData.QuestRewardInfo> listReward = Immortal<LowDataMgr>.instance.GetQuestRewardList(nRewardDrop);
        for (int i=0; i<listReward.Count; ++i)
        {
            if (listReward[i].takeClass != 0 && !UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, listReward[i].takeClass, false))
            {
                continue;
            }

            if (listReward[i].itemType == 3)
            {
                NetData.DropItemInfo info = new NetData.DropItemInfo();
                info.EquipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(listReward[i].itemLink);
                info.Cnt = listReward[i].rewardValue;
                if (info.EquipInfo != null) ListRightData.Add(info);
            }
            else
            {
                NetData.DropItemInfo info = new NetData.DropItemInfo();
                info.ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(listReward[i].itemLink);
                info.Cnt = listReward[i].rewardValue;
                if (info.ItemInfo != null) ListRightData.Add(info);
            }
        }

        // Works like the left list: the panel is zeroed, the horizontal paging is created once and
        // then reused, and scrolling stays on only above four entries.
        if (RightScrollView.transform.localPosition != Vector3.zero)
        {
            RightScrollView.SetPanelPos(Vector3.zero);
        }

        if (RightPaging == null)
        {
            RightPaging = ObjectPaging.CreatePagingPanel(RightScrollView.gameObject, RightGrid.gameObject, QuestRewardContentPrefab,
                                                        1, 7, ListRightData.Count, 10f, RightPagingCallBack, ObjectPaging.eScrollType.Horizontal);
        }
        else
        {
            RightPaging.NowCreate(ListRightData.Count);
        }

        RightScrollView.enabled = true;
        RightScrollView.ResetPosition();
        RightScrollView.enabled = ListRightData.Count > 4;
    }
    /// <summary>
    /// Binds reward slots, with Init(null, null) for slots past the end. Exp and guild exp entries
    /// also get the press handler, which ignores them because they carry no item or equipment data.
    /// </summary>
    void RightPagingCallBack(int idx, GameObject obj)
    {
        StageRewardContent content = obj.GetComponent<StageRewardContent>();

        if (ListRightData.Count > idx)
        {
            content.Init(null, ListRightData[idx]);
            content.SetName(ListRightData[idx].Cnt, false);
            UIEventListener.Get(obj).onPress = OnPressRewardInfo;
        }
        else
        {
            content.Init(null, null);
        }
    }
    /// <summary>
    /// Shows the reward tooltip while a reward is pressed and hides it on release, but only for
    /// item or equipment entries. Pressing anything else leaves the tooltip as it was. When both
    /// item and equipment data are set, equipment wins.
    /// </summary>
    void OnPressRewardInfo(GameObject sender, bool press)
    {
        StageRewardContent content = sender.GetComponent<StageRewardContent>();
        if (content == null || content.GetDropInfo == null)
        {
            return;
        }

        if (content.GetDropInfo.ItemInfo == null && content.GetDropInfo.EquipInfo == null)
        {
            return;
        }

        RewardInfoPanel.SetActive(press);

        if (press)
        {
            UISprite itemSprite = RewardInfoPanel.transform.FindChild("ItemIcon").GetComponent<UISprite>();
            UISprite equipSprite = RewardInfoPanel.transform.FindChild("EquipIcon").GetComponent<UISprite>();

            // Both icons are hidden first, so only the one matching the reward kind shows.
            itemSprite.gameObject.SetActive(false);
            equipSprite.gameObject.SetActive(false);

            if (content.GetDropInfo.EquipInfo != null)
            {
                equipSprite.gameObject.SetActive(true);

                equipSprite.spriteName = content.GetDropInfo.EquipInfo.icon;
                equipSprite.MakePixelPerfect();

                // The name and the description come from the same locale entry, keyed by the
                // reward's itemName.
                RewardInfoPanel.transform.FindChild("NameLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.EquipInfo.itemName).title; 
                RewardInfoPanel.transform.FindChild("GuideLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.EquipInfo.itemName).desc; 
            }
            else if (content.GetDropInfo.ItemInfo != null)
            {
                itemSprite.gameObject.SetActive(true);

                itemSprite.spriteName = content.GetDropInfo.ItemInfo.icon;
                itemSprite.MakePixelPerfect();

                RewardInfoPanel.transform.FindChild("NameLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.ItemInfo.itemName).title; 
                RewardInfoPanel.transform.FindChild("GuideLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.ItemInfo.itemName).desc; 
            }
        }

    }
    /// <summary>
    /// Claims the selected quest's reward. It is ignored with no selection or while CanIsComplete
    /// is false, and unfinished quests get a toast instead. Daily and mission claims send Quid,
    /// scroll claims send QuestId, and other types send SelectQuestId. A main quest with end-dialog
    /// rows opens QuestRequestPanel instead of claiming. On success a reward toast opens; on
    /// ResError a popup shows the mapped error message.
    /// </summary>
    void OnClickQuestComplete(GameObject sender)
    {
        if (this.SelectQuest == null || this.SelectQuest.GetQuestData == null)
        {
            return;
        }

        if (CanIsComplete == false)
        {
            return;
        }

        if (this.SelectQuest.GetQuestData.CurrentCount < this.SelectQuest.GetQuestData.GoalCount)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale( 70041 ).title ); 
            return;
        }

        if (this.SelectQuest.GetQuestData.QuestType == eQuestType.Daily)
        {
            Immortal<MClient>.instance.QuestDailyReward(this.SelectQuest.GetQuestData.Quid, delegate (object data)
            {
                // The reply is either a ResError or a success object, and only the error type is
                // inspected.
                if (data is darkload_common_info.ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, msg,
                        () => {}
                    );
                }
                else
                {
                    // SelectQuest is read when the reply arrives, so the toast shows whatever
                    // quest is selected at that moment.
                    Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(this.SelectQuest.GetQuestData);
                }
            });
        }
        else if (this.SelectQuest.GetQuestData.QuestType == eQuestType.Mission)
        {
            Immortal<MClient>.instance.MissionDailyReward(this.SelectQuest.GetQuestData.Quid, delegate (object data)
            {
                if (data is darkload_common_info.ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, msg,
                        () => {}
                    );
                }
                else
                {
                    Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(this.SelectQuest.GetQuestData);
                }
            });
        }
        else if (this.SelectQuest.GetQuestData.QuestType == eQuestType.Scroll)
        {
            Immortal<MClient>.instance.ScrollQuestReward(this.SelectQuest.GetQuestData.QuestId, delegate (object data)
            {
                if (data is darkload_common_info.ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, msg,
                        () => { }
                    );
                }
                else
                {
                    Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(this.SelectQuest.GetQuestData);
                }
            });
        }
        else
        {
            if (SelectQuest.GetQuestData.QuestType == eQuestType.Main)
            {
                // If the quest has dialog rows for kind 2, the request panel takes over with those
                // rows and the quest data, and no reward request is sent from here.
                List<LocaleLowData.QuestDialogInfo> missionE = Immortal<LowDataMgr>.instance.GetQuestDialogList(this.SelectQuest.GetQuestData.QuestId, 2);
                if (missionE != null && missionE.Count > 0)
                {
                    UIMgr.Open("Quest/QuestRequestPanel", QuestRequestPanel.QusetDialogueType.Mission_End, missionE, this.SelectQuest.GetQuestData);
                    return;
                }
            }


			// Every quest type other than daily, mission and scroll reaches this request, keyed by
			// the selected id.
			Immortal<MClient>.instance.QuestReward(SelectQuestId, delegate (object data)
            {
                if (data is darkload_common_info.ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((data as darkload_common_info.ResError).eError);
					UIMgr.OpenPopup(string.Empty, msg,
						()=>{}
					);
				}
				else
				{
					Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(this.SelectQuest.GetQuestData);
				}
				

			});
		}
    }
    /// <summary>
    /// Asks for confirmation before giving up. The selection is checked inside the confirm
    /// callback, so the request goes for whatever quest is selected when the player confirms.
    /// Success shows a toast, and an error reply shows nothing.
    /// </summary>
    private void OnClickGiveupBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
        string showMsg = Immortal<LowDataMgr>.instance.GetLocale(70461).title;
        UIMgr.OpenPopup("",
                        showMsg,
                        () =>
                        {
                            if (this.SelectQuest == null || this.SelectQuest.GetQuestData == null)
                                return;
                            Immortal<MClient>.instance.CancelQuestScroll(this.SelectQuest.GetQuestData.QuestId, delegate (object message)
                            {
                                if (message is darkload_common_info.ResError)
                                {
                                }
                                else
                                {
                                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70466).title);
                                }
                                   
                            });
                        }, 
                        () => { },
                        Immortal<LowDataMgr>.instance.GetLocale(10018).title,
                        Immortal<LowDataMgr>.instance.GetLocale(70005).title
           );
    }
    /// <summary>
    /// Acts only on unfinished quests. Finished quests and an empty selection only play the click
    /// sound.
    /// </summary>
    void OnClickDirectWarp(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main","UI", 1);

        if (this.SelectQuest == null || this.SelectQuest.GetQuestData == null)
        {
            return;
        }

        if (this.SelectQuest.GetQuestData.CurrentCount < this.SelectQuest.GetQuestData.GoalCount)
        {
            QuickMove();
		}
		else
		{
            return;
        }
    }

    /// <summary>
    /// Gathers quick-move data from the first table present, checked in the order main, daily,
    /// mission, scroll, and dispatches on quickType. Type 1 hands the value list to
    /// UIMgr.QuickMove. Types 2 to 4 travel to a stage, only in town, single or open-stage mode and
    /// not while the leader is in battle. Other values do nothing.
    /// </summary>
    void QuickMove()
    {
        if (this.SelectQuest == null || this.SelectQuest.GetQuestData == null)
        {
            return;
        }

        // If no table is present, quickType stays 0 and the switch does nothing, so the null list
        // is never read. Only the main quest table supplies openFieldFlag; the others leave it at
        // 0.
        List<string> listQuick = null;
        byte quickType = 0;
        uint flagValue1 = 0;
        uint openFieldFlag = 0;

        if (this.SelectQuest.GetQuestData.QuestInfoTable != null)
        {
            listQuick = this.SelectQuest.GetQuestData.QuestInfoTable.quickValue.list;
            quickType = this.SelectQuest.GetQuestData.QuestInfoTable.quickType;
            flagValue1 = this.SelectQuest.GetQuestData.QuestInfoTable.flagValue01;
            openFieldFlag = this.SelectQuest.GetQuestData.QuestInfoTable.openfieldFlag;
        }
        else if (this.SelectQuest.GetQuestData.DailyQuesInfoTable != null)
        {
            listQuick = this.SelectQuest.GetQuestData.DailyQuesInfoTable.quickValue.list;
            quickType = this.SelectQuest.GetQuestData.DailyQuesInfoTable.quickType;
            flagValue1 = this.SelectQuest.GetQuestData.DailyQuesInfoTable.flagValue01;
        }
        else if (this.SelectQuest.GetQuestData.MissionInfoTable != null)
        {
            listQuick = this.SelectQuest.GetQuestData.MissionInfoTable.quickValue.list;
            quickType = this.SelectQuest.GetQuestData.MissionInfoTable.quickType;
            flagValue1 = this.SelectQuest.GetQuestData.MissionInfoTable.flagValue01;
        } 
        else if (this.SelectQuest.GetQuestData.ScrollInfoTable != null)
        {
            listQuick = this.SelectQuest.GetQuestData.ScrollInfoTable.quickValue.list;
            quickType = this.SelectQuest.GetQuestData.ScrollInfoTable.quickType;
            flagValue1 = this.SelectQuest.GetQuestData.ScrollInfoTable.flagValue01;
        }

        if (this.SelectQuest.GetQuestData.CurrentCount < this.SelectQuest.GetQuestData.GoalCount)
        {
            switch (quickType)
            {
                case 1:
                    // Runs after UIMgr's quick move. listQuick[0] must be an integer string, or
                    // int.Parse throws FormatException. An empty list defaults to Inventory. The
                    // panel hides unless the first value is Quest.
                    System.Action onQuickMove ;
			        onQuickMove = delegate ()
			        {
                        eQuickMoveFirstValue type;

                        if (listQuick.Count > 0)
                            type = (eQuickMoveFirstValue)(int.Parse(listQuick[0]));
                        else
                            type = eQuickMoveFirstValue.Inventory;

                        if (type != eQuickMoveFirstValue.Quest)
                        {
                            Hide();
                        }
                    };

                    Immortal<UIMgr>.instance.QuickMove(listQuick, onQuickMove);
                    break;
                case 2:
                    // Stage travel outside the three listed modes shows one toast, and travel
                    // while the leader is in battle shows another.
                    if (G_GameInfo.GameMode == GAME_MODE.TOWN || G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
                    {
                        if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.BattleMode())
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
                            return;
                        }
                        OnQuickMoveType2(listQuick, flagValue1, openFieldFlag);
                    }
                    else
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70321).title);
                    }
                    break;
                case 3:
                    if (G_GameInfo.GameMode == GAME_MODE.TOWN || G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
                    {
                        if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.BattleMode())
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
                            return;
                        }
                        OnQuickMoveType3(listQuick, openFieldFlag);
                    }
                    else
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70321).title);
                    }  
                    break;
                case 4:

                    if (G_GameInfo.GameMode == GAME_MODE.TOWN || G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
                    {
                        if (Immortal<CharacterMgr>.instance.Leader != null && Immortal<CharacterMgr>.instance.Leader.BattleMode())
                        {
                            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
                            return;
                        }
                        OnQuickMoveType4(listQuick, openFieldFlag);
                    }
                    else
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70321).title);
                    }
                    break;
               
            }
        
        }
        
    }
    /// <summary>
    /// Travels toward a monster inside a stage. listQuick[0] is the stage id and flagValue1 the
    /// monster id used to find its respawn row. The checks run in order: the id parses, the stage
    /// row exists, story progress, then level. The target takes x and z from the respawn range with
    /// y at 0. A TeleportCallBack is stored on UIMgr before any stage entry; the cancel and
    /// same-stage paths clear it.
    /// </summary>
    void OnQuickMoveType2(List<string> listQuick, uint flagValue1, uint openFieldFlag)
    {
        if (listQuick.Count <= 0)
            return;

        uint nStageId;
        if (uint.TryParse(listQuick[0], out nStageId))
        {
            StageInfoLowData.DataInfo StageData = Immortal<LowDataMgr>.instance.GetStageData(nStageId);
            if (StageData == null)
                return;

			// Story gate: if the last cleared chapter id is below the stage's acceptValue, a popup
			// offers to hide this panel and open the exp dungeon instead, and no travel happens.
			if (Immortal<NetData>.instance.nLastClearStoryChapterId < StageData.acceptValue)
			{
				UIMgr.OpenPopup(	Immortal<LowDataMgr>.instance.GetLocale(70044).title,
									Immortal<LowDataMgr>.instance.GetLocale(70241).title,
					()	=>	{
						Hide();
						UIMgr.OpenDungeon(SelectDungeonPanel.DungeonType.Exp);
					}, 
					()	=>	{}, 
					Immortal<LowDataMgr>.instance.GetLocale(70052).title,
					Immortal<LowDataMgr>.instance.GetLocale(70005).title,
					false, true);
				return;
			}

            // Level gate: for example, level 18 against openLevel 20 shows a toast with 20
            // inserted into the locale text.
            if (Immortal<NetData>.instance.MainUnit.nLv < StageData.openLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, StageData.openLevel));
                return;
            }

            float xPos = 0;
            float yPos = 0;
            float zPos = 0;
            MonsterLowData.RespawnInfo respawnInfo = Immortal<LowDataMgr>.instance.GetMonsterRespawnInfoWithMonsterId(nStageId, flagValue1);
            if (respawnInfo != null)
            {
                // Needs more than two entries, but only the first two are read: entry 0 for x and
                // entry 1 for z. Invariant culture makes "12.5" parse the same in every locale,
                // and a failed parse leaves 0.
                if (respawnInfo.spawnRange.list.Count > 2)
                {
                    if (float.TryParse(respawnInfo.spawnRange.list[0], NumberStyles.Float, CultureInfo.InvariantCulture, out xPos))
                    {
                    }

                    if (float.TryParse(respawnInfo.spawnRange.list[1], NumberStyles.Float, CultureInfo.InvariantCulture, out zPos))
                    {
                    }
                }
            }
            Vector3 targetPos = new Vector3(xPos, yPos, zPos);

            bool bisOpenStage = G_GameInfo.GameMode == GAME_MODE.OPENSTAGE;

            // The stored callback rebuilds the target from the captured x, y and z and reads the
            // leader's rotation when it runs, not now.
            Immortal<UIMgr>.instance.TeleportCallBack = () =>
            {
                Vector3 vTargetPos = new Vector3(xPos, yPos, zPos);
                Immortal<UIMgr>.instance.TeleportCharacter(true, vTargetPos, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true, () =>
                {
                });
            };

            // From town the stage is entered as multi with the monster id. Elsewhere the path
            // depends on whether the player is already in that stage.
            if (G_GameInfo.GameMode == GAME_MODE.TOWN)
            {
                EnterStage(StageData, landario.StageType.StageType_Multi, flagValue1);
            }
            else
            {
                bool isSameDungeon = false;
                // && binds tighter than ||, so this is two separate cases: open-stage mode
                // compares OpenStageGameState's index, any other mode compares SingleGameState's.
                if (bisOpenStage && OpenStageGameState.SelectStageIdx == nStageId ||
                    !bisOpenStage && SingleGameState.SelectStageIdx == nStageId)
                {
                    isSameDungeon = true;
                }

                // Outside open-stage mode, a non-zero openFieldFlag or a different stage asks for
                // confirmation before entering, and cancelling drops the stored callback. For
                // example, single mode on the same stage with flag 0 skips the popup and
                // teleports.
                if (bisOpenStage == false && (openFieldFlag != 0 || !isSameDungeon))
                {
                    UIMgr.OpenPopup(string.Empty,
                                    Immortal<LowDataMgr>.instance.GetLocale(70055).title,
                                    () => { EnterStage(StageData, landario.StageType.StageType_Multi, flagValue1); },
                                    () => { Immortal<UIMgr>.instance.TeleportCallBack = null; },
                                    Immortal<LowDataMgr>.instance.GetLocale(70028).title,
                                    Immortal<LowDataMgr>.instance.GetLocale(70005).title
                       );
                }
                else if (isSameDungeon)
                {
                    // In the same stage the pending callback is cleared, this panel closes through
                    // Prev, and the leader is teleported directly to the target.
                    Immortal<UIMgr>.instance.TeleportCallBack = null;
                    Immortal<UIMgr>.instance.Prev();
                    Immortal<UIMgr>.instance.TeleportCharacter(bisOpenStage, targetPos, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true,
                        () => {
                        }
                    );
                }
                else
                {
                    // Reached only in open-stage mode with a different stage.
                    EnterStage(StageData, landario.StageType.StageType_Multi, flagValue1);
                }
            }
        }
    }
    /// <summary>
    /// Sends the enter-stage request and, on success, records the stage id in the matching game
    /// state and fires the scene action: multi goes to the open stage, single to the game scene.
    /// When a leader exists, it must not be in battle or stunned, and it is set to Idle unless it
    /// is dying or ended. A loading indicator covers the request and is hidden when the reply
    /// arrives, error or not.
    /// </summary>
    void EnterStage(StageInfoLowData.DataInfo StageData, landario.StageType stageType, uint monsterId = 0)
    {
        Unit pLeaderUnit = Immortal<CharacterMgr>.instance.Leader;
        // Unity's bool conversion on the leader is false both when it is null and when it has been
        // destroyed.
        if (pLeaderUnit) // Ready for stage change
        {
            if (pLeaderUnit.BattleMode())
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
                return;
            }

            if (pLeaderUnit.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                return;
            }

            if (pLeaderUnit.CurrentState != UnitState.Dying &&
                pLeaderUnit.CurrentState != UnitState.End)
            {
                pLeaderUnit.ChangeState(UnitState.Idle, false);
            }
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        // A positive monsterId only chooses the EnterStage overload with one more 0 argument; the
        // monster id itself is not sent in either call.
        if (monsterId > 0)
        {
            Immortal<MClient>.instance.EnterStage(StageData.stage, stageType, 0, 0, delegate (object message)
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (message is darkload_common_info.ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, msg,
                        () => { }
                    );
                }
                else if (stageType == landario.StageType.StageType_Multi)
                {
                    OpenStageGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_OPENSTAGE);
                }
                else if (stageType == landario.StageType.StageType_Single)
                {
                    SingleGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GAME);
                }
            });
        }
        else
        {
            Immortal<MClient>.instance.EnterStage(StageData.stage, stageType, 0, delegate (object message)
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                if (message is darkload_common_info.ResError)
                {
                    string msg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                    UIMgr.OpenPopup(string.Empty, msg,
                        () => { }
                    );
                }
                else if (stageType == landario.StageType.StageType_Multi)
                {
                    OpenStageGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_OPENSTAGE);
                }
                else if (stageType == landario.StageType.StageType_Single)
                {
                    SingleGameState.SelectStageIdx = StageData.stage;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GAME);
                }
            }
            );
        }
    }
    /// <summary>
    /// Works like type 2 without a monster. The target comes from the value list itself, x from
    /// entry 1 and z from entry 3, and only when there are more than three entries. The stage is
    /// entered as multi without a monster id.
    /// </summary>
    void OnQuickMoveType3(List<string> listQuick, uint openFieldFlag)
    {
        if (listQuick.Count <= 0)
            return;

        uint nStageId;
        if (uint.TryParse(listQuick[0], out nStageId))
        {
            StageInfoLowData.DataInfo StageData = Immortal<LowDataMgr>.instance.GetStageData(nStageId);
            if (StageData == null)
                return;

			if (Immortal<NetData>.instance.nLastClearStoryChapterId < StageData.acceptValue)
			{
				UIMgr.OpenPopup(	Immortal<LowDataMgr>.instance.GetLocale(70044).title,
									Immortal<LowDataMgr>.instance.GetLocale(70241).title,
					()	=>	{
						Hide();
						UIMgr.OpenDungeon(SelectDungeonPanel.DungeonType.Exp);
					}, 
					()	=>	{}, 
					Immortal<LowDataMgr>.instance.GetLocale(70052).title,
					Immortal<LowDataMgr>.instance.GetLocale(70005).title,
					false, true);
				return;
			}

            if (Immortal<NetData>.instance.MainUnit.nLv < StageData.openLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, StageData.openLevel));
                return;
            }

            float xPos = 0;
            float yPos = 0;
            float zPos = 0;
            // For example, values "1001", "12.5", "0", "-3" give target (12.5, 0, -3). Entry 2 is
            // never read, and y stays 0.
            if (listQuick.Count > 3)
            {
                if (float.TryParse(listQuick[1], NumberStyles.Float, CultureInfo.InvariantCulture, out xPos))
                {
                }

                if (float.TryParse(listQuick[3], NumberStyles.Float, CultureInfo.InvariantCulture, out zPos))
                {
                }
            }
            Vector3 targetPos = new Vector3(xPos, yPos, zPos);

            bool bisOpenStage = G_GameInfo.GameMode == GAME_MODE.OPENSTAGE;

            Immortal<UIMgr>.instance.TeleportCallBack = () =>
            {
                Vector3 vTargetPos = new Vector3(xPos, yPos, zPos);
                Immortal<UIMgr>.instance.TeleportCharacter(true, vTargetPos, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true, () =>
                {
                });
            };

            if (G_GameInfo.GameMode == GAME_MODE.TOWN)
            {
                EnterStage(StageData, landario.StageType.StageType_Multi);
            }
            else
            {
                bool isSameDungeon = false;
                if (bisOpenStage && OpenStageGameState.SelectStageIdx == nStageId ||
                    !bisOpenStage && SingleGameState.SelectStageIdx == nStageId)
                {
                    isSameDungeon = true;
                }

                if (bisOpenStage == false && (openFieldFlag != 0 || !isSameDungeon))
                {
                    UIMgr.OpenPopup(string.Empty,
                                    Immortal<LowDataMgr>.instance.GetLocale(70055).title,
                                    () => { EnterStage(StageData, landario.StageType.StageType_Multi); },
                                    () => { Immortal<UIMgr>.instance.TeleportCallBack = null; },
                                    Immortal<LowDataMgr>.instance.GetLocale(70028).title,
                                    Immortal<LowDataMgr>.instance.GetLocale(70005).title
                       );
                }
                else if (isSameDungeon)
                {
                    Immortal<UIMgr>.instance.TeleportCallBack = null;
                    Immortal<UIMgr>.instance.Prev();
                    Immortal<UIMgr>.instance.TeleportCharacter(bisOpenStage, targetPos, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true,
                        () =>
                        {
                        }
                    );
                }
                else
                {
                    EnterStage(StageData, landario.StageType.StageType_Multi);
                }
            }
        }
    }
    /// <summary>
    /// Single-player stage variant. It adds an elite dungeon entry check before the story and level
    /// checks, enters with StageType_Single, and never asks for confirmation. Outside open-stage
    /// mode it teleports when the player is already in that stage and otherwise enters directly.
    /// </summary>
    void OnQuickMoveType4(List<string> listQuick, uint openFieldFlag)
    {
        if (listQuick.Count <= 0)
            return;

        uint nStageId;
        if (uint.TryParse(listQuick[0], out nStageId))
        {
            StageInfoLowData.DataInfo StageData = Immortal<LowDataMgr>.instance.GetStageData(nStageId);
            if (StageData == null)
                return;

            // When the elite dungeon condition fails, a fixed message string is shown and nothing
            // else happens.
            if(!Immortal<NetData>.instance._EliteDungeonInfo.checkEnterCondition(nStageId))
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel("아직 정예던전이 열리지 않았습니다");
                return;
            }

            if (Immortal<NetData>.instance.nLastClearStoryChapterId < StageData.acceptValue)
            {
                UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70044).title,
                    Immortal<LowDataMgr>.instance.GetLocale(70241).title,
                    () =>
                    {
                        Hide();
                        UIMgr.OpenDungeon(SelectDungeonPanel.DungeonType.Exp);
                    },
                    () => { },
                    Immortal<LowDataMgr>.instance.GetLocale(70052).title,
                    Immortal<LowDataMgr>.instance.GetLocale(70005).title,
                    false, true);
                return;
            }

            if (Immortal<NetData>.instance.MainUnit.nLv < StageData.openLevel)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, StageData.openLevel));
                return;
            }

            float xPos = 0;
            float yPos = 0;
            float zPos = 0;
            if (listQuick.Count > 3)
            {
                if (float.TryParse(listQuick[1], NumberStyles.Float, CultureInfo.InvariantCulture, out xPos))
                {
                }

                if (float.TryParse(listQuick[3], NumberStyles.Float, CultureInfo.InvariantCulture, out zPos))
                {
                }
            }
            Vector3 targetPos = new Vector3(xPos, yPos, zPos);

            bool bisOpenStage = G_GameInfo.GameMode == GAME_MODE.OPENSTAGE;

            Immortal<UIMgr>.instance.TeleportCallBack = () =>
            {
                Vector3 vTargetPos = new Vector3(xPos, yPos, zPos);
                Immortal<UIMgr>.instance.TeleportCharacter(true, vTargetPos, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true, () =>
                {
                });
            };

            if (G_GameInfo.GameMode == GAME_MODE.TOWN)
            {
                EnterStage(StageData, landario.StageType.StageType_Single);
            }
            else
            {
                bool isSameDungeon = false;
                // Only SingleGameState is compared, so in open-stage mode isSameDungeon stays
                // false and the stage is always entered.
                if (bisOpenStage == false && SingleGameState.SelectStageIdx == nStageId)
                {
                    isSameDungeon = true;
                }

                if (isSameDungeon)
                {
                    Immortal<UIMgr>.instance.TeleportCallBack = null;
                    Immortal<UIMgr>.instance.Prev();
                    Immortal<UIMgr>.instance.TeleportCharacter(bisOpenStage, targetPos, Immortal<CharacterMgr>.instance.Leader.transform.rotation.y, true,
                        () =>
                        {
                        }
                    );
                }
                else
                {
                    EnterStage(StageData, landario.StageType.StageType_Single);
                }
            }
        }
    }

    /// <summary>
    /// Starts the warp tutorial for a fixed id. It is skipped in prologue mode, while a tutorial is
    /// active, or when TutorialCheck returns true for that id. Setup runs before StartTutorial.
    /// </summary>
    void OnTutorialCheck()
    {
        if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE)
            return;

        if (TutorialMgr.TutorialActive)
            return;

        if (!TutorialMgr.TutorialCheck(80002005))
        {
            TutorialMgr.Setup();
            Immortal<TutorialMgr>.instance.StartTutorial(80002005);
        }
    }
}
