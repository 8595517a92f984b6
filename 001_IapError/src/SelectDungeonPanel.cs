/*
 * Runs a dungeon-selection panel. A row of tabs, one per DungeonType, picks which of seven content
 * areas is visible. The Exp, Fantasy, GuildRaid and WorldBoss areas are delegated to their own
 * components, while the Gold, Infinite and Guild areas are built here. eDungeonType is the shared
 * state: Init wires buttons and labels once, then LateInit, a tab click, the delayed SetTabEnter
 * or the OnSelectDungeonTabMove event set it and rerun SetTab, SetDungeonList and SetTicketInfo.
 * Gold and Infinite entries are copied from static data into DungeonData lists and shown through
 * ObjectPaging, whose callbacks fill each pooled row. The Infinite area also tracks a selected
 * floor, scrolls to the floor that follows the last clear, and shows reward details with a
 * countdown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SelectDungeonPanel : UIBasePanel 
{
	/// <summary>
	/// Values double as tab indexes. SetTab and OnClickDungeonTab cast DungeonGroup positions
	/// straight to this enum, so DungeonGroup[i] must be the tab for value i (Exp at 0 through
	/// GuildRaid at 6).
	/// </summary>
	public enum DungeonType
	{
		Exp = 0,
		Gold,
		Infinite,
		Fantasy,
        WorldBoss,
        Guild,
		GuildRaid,
	}

    /// <summary>
    /// The active tab. Every refresh method branches on it, and it stays Exp unless LateInit
    /// receives a parameter or a tab change sets it.
    /// </summary>
    public SelectDungeonPanel.DungeonType   eDungeonType = DungeonType.Exp;

   

	public ExpDungeon                       _ExpDungeon;      
	public FantasyDungeon                   _FantasyDungeon;
    public GuildRaidDungeon                 _GuildRaidDungeon;

    public WorldBossBase                    _WorldBossBase;

	public GameObject                       ExpDungeonBase;   
	public GameObject                       GoldDungeonBase;  
	public GameObject                       InfiniteDungeonBase;
	public GameObject                       GuildDungeonBase;
    public GameObject                       GuildRaidBase;
    public GameObject                       FantasyDungeonBase;
    public GameObject                       TicketBase;
	public GameObject                       QuestionBtn;   
    public GameObject                       WorldBossBase;
    public GameObject                       BackBtn;


    public GameObject                       NewStoryIcon;
    public GameObject                       NewGoldDungeonIcon;
    public GameObject                       NewInfiniteIcon;
    public GameObject                       NewGuildDungeonIcon;
    public GameObject                       NewFantasyDungeonIcon;
   

	/// <summary>
	/// Tab buttons indexed by DungeonType value. Init writes labels to indexes 0 through 6, so at
	/// least seven are required. OnClickDungeonTab reads the index back from each button's name, so
	/// names must be "SlotContent" followed by that number.
	/// </summary>
	public GameObject                       [] DungeonGroup;

	public UIScrollView                     ScrollView;

	public UIGrid                           Grid;
	
	public GameObject                       go_btn_Guildmenu;
	public GameObject                       go_btn_Guildmenu_GuildRaid;
	public UILabel                          label_GuildMenuDesc;
	public UILabel                          label_GuildBtnDesc;
	public UILabel                          EnterCountLbl;
    public UILabel                          ResetEnterDescLbl;

    //GoldDungeon
    public GameObject GoldDungeonPrefab;
    public UIScrollView GoldDungeonScrollView;
    public UIGrid GoldDungeonGrid;

    /// <summary>
    /// Built on the first Gold list build and reused afterwards through NowCreate, so the pooled
    /// rows are created only once.
    /// </summary>
    private ObjectPaging GoldDungeonPaging = null;
    /// <summary>
    /// Cleared and refilled from static data on every Gold list build; GoldDungeonContentCallBack
    /// reads rows from it by index.
    /// </summary>
    private List<NetData.DungeonData> ListGoldDungeon = new List<NetData.DungeonData>();

    public GameObject InfiniteStartBtn;
    public GameObject DayilClearBtn;
    public GameObject InfinitTop;
    
    public GameObject InfiniteDungeonPrefab;
    public UIScrollView InfiniteDungeonScrollView;
    public UIGrid InfiniteDungeonGrid;

    public UISprite RewardEquipIcon;
    public UISprite RewardCommonIcon;

    public UILabel RightTitleLbl;
    public UILabel InfiniteTopTitleLbl;
    public UILabel InfiniteBottomTitleLbl;
    public UILabel DayRewardLbl;
    public UILabel RewardTimeLbl;
    public UILabel RewardTopTitleLbl;

    private ObjectPaging InfiniteDungeonPaging = null;
    private List<NetData.DungeonData> ListInfiniteDungeon = new List<NetData.DungeonData>();
    /// <summary>
    /// Id of the chosen Infinite floor, or 0 for none. The start button, the reward press handler
    /// and SetRightInfo all look the floor up by this id. InfiniteTopFocussing can set it without
    /// setting SelectInfinite, so the two may disagree.
    /// </summary>
    private uint SelectInfiniteId = 0;
    /// <summary>
    /// Row component of the chosen floor, used to move the highlight and to read its Lock state. It
    /// may be null while SelectInfiniteId is set.
    /// </summary>
    private InfiniteDungeonContent SelectInfinite = null;
    /// <summary>
    /// Index into ListInfiniteDungeon that InfiniteTopFocussing turns into a scroll offset.
    /// </summary>
    private int LastFloor = 0;

    /// <summary>
    /// Created once by InfiniteInit and shared by the press handler and CreateInfiniteDungeonList,
    /// which both call Show or Hide on it.
    /// </summary>
    private RewardInfoPanel _RewardInfoPanel = null;


    public GameObject go_guild_None;
	public GameObject go_guild_None_GuildRaid;

	//길드던전.
	public GameObject[] go_GuildModeObj;

    /// <summary>
    /// One-time setup: tab labels, click handlers and child component initialisation. LateInit
    /// later picks the tab and fills the content.
    /// </summary>
    public override void Init()
    {
        base.Init();

        // The locale ids are not in tab order (index 3 uses 39005, index 5 uses 39004), so
        // reordering tabs or enum values means updating these pairs as well.
        DungeonGroup[0].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(39001).title;
        DungeonGroup[1].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(39002).title;
        DungeonGroup[2].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(39003).title;
        DungeonGroup[3].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(39005).title;
        DungeonGroup[4].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(39007).title;
        DungeonGroup[5].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(39004).title;
        DungeonGroup[6].transform.FindChild("Lbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(39006).title;

        // Back steps the UI manager back one level; Prev below decides what reopens.
        UIEventListener.Get(BackBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
            Immortal<UIMgr>.instance.Prev(1);
        };

        // Every tab shares one handler, which tells tabs apart by the sender's name.
        for (int i = 0; i < DungeonGroup.Length; i++)
        {
            UIEventListener.Get(DungeonGroup[i]).onClick = OnClickDungeonTab;
        }

        // Both guild buttons hide this panel before opening the guild panel; the hidden panel
        // keeps its state for a later return.
        UIEventListener.Get(go_btn_Guildmenu).onClick = (GameObject go) => {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			this.Hide();
			UIMgr.Open("Guild/Guildpanel");
		};
		
		UIEventListener.Get(go_btn_Guildmenu_GuildRaid).onClick = (GameObject go) => {
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
			this.Hide();
			UIMgr.Open("Guild/Guildpanel");
		};

		// The sound plays even during the prologue, where the handler then stops. Otherwise it
		// first jumps to the Exp tab, because OnSelectDungeonTabMove maps 0 to Exp, and then
		// raises the question call.
		UIEventListener.Get(QuestionBtn).onClick = delegate (GameObject sender)
		{
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            if (PrologueMgr.PrologueActive()) { return; }              
            OnSelectDungeonTabMove(0);
            Immortal<TutorialMgr>.instance.QuestionCall(80002003);
        };
		
		label_GuildMenuDesc.text = Immortal<LowDataMgr>.instance.GetLocale(70060).title;
		label_GuildBtnDesc.text = Immortal<LowDataMgr>.instance.GetLocale(70232).title;

        // Each child area gets this panel as its owner. InfiniteInit has to run here, before any
        // Infinite list build, because CreateInfiniteDungeonList calls Hide on the
        // _RewardInfoPanel that InfiniteInit creates.
        _ExpDungeon.Init(this);
        _FantasyDungeon.Init(this);
        _GuildRaidDungeon.Init(this);
        _WorldBossBase.Init(this);
        InfiniteInit();

        initGuildDungeon();
    }
    /// <summary>
    /// When GetFirstUI is not a SelectDungeonPanel, this panel is opened again before the base
    /// class handles the back step.
    /// </summary>
    public override PrevReturnType Prev()
    {
        if (!(Immortal<UIMgr>.instance.GetFirstUI() is SelectDungeonPanel))
        {
            UIMgr.Open("SelectDungeonPanel");
        }

        return base.Prev();
    }



    /// <summary>
    /// An optional first parameter selects the starting tab. It is cast directly, so it must be a
    /// boxed value convertible to DungeonType. The full refresh sequence then runs: tab highlight,
    /// tab scroll reset, content area, new-content icons, ticket count and finally the tutorial
    /// check.
    /// </summary>
    public override void LateInit() 
	{
        base.LateInit();

		if (parameters.Length > 0)
		{
			eDungeonType = (SelectDungeonPanel.DungeonType)parameters[0];
		}

        SetTab();
        CreateList();
        SetDungeonList();
        NewIconCheck();
		SetTicketInfo();
        OnTutorialCheck();
    }

    /// <summary>
    /// All five badges are cleared first, so each one lights only when its own conditions hold on
    /// this call. Gold and Fantasy need the player's level to reach their content group's
    /// activeLevel and a ticket with free entries left. Infinite needs the level plus a pending
    /// reward count and a nonzero last-cleared floor. Guild needs only a non-empty guild name and
    /// free guild tickets. NewStoryIcon is only ever cleared here.
    /// </summary>
    private void NewIconCheck()
    {
        NewStoryIcon.SetActive(false);
        NewGoldDungeonIcon.SetActive(false);
        NewInfiniteIcon.SetActive(false);
        NewGuildDungeonIcon.SetActive(false);
        NewFantasyDungeonIcon.SetActive(false);


        ContentsLowData.ContentsGroupInfo group = null;
        NetData.TicketData ticket = null;

        group = Immortal<LowDataMgr>.instance.GetContentsGroup(1);
        ticket = Immortal<NetData>.instance.GetTicket(eTicket.GoldDungeon_Ticket);

        if (group != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv >= group.activeLevel)
            {
                if (ticket != null)
                {
                    if (ticket.FreeRemainCount > 0)
                    {
                        NewGoldDungeonIcon.SetActive(true);
                    }
                }
            }
        }

        group = Immortal<LowDataMgr>.instance.GetContentsGroup(2);

        if (group != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv >= group.activeLevel)
            {
                if (Immortal<NetData>.instance.IsInfiniteRewardCount > 0 && Immortal<NetData>.instance.nLastClearInfinityId != 0)
                {
                    NewInfiniteIcon.SetActive(true);
                }
            }
        }

        group = Immortal<LowDataMgr>.instance.GetContentsGroup(6);
        ticket = Immortal<NetData>.instance.GetTicket(eTicket.FantasyDungeon_Ticket);

        if (group != null)
        {
            if (Immortal<NetData>.instance.MainUnit.nLv >= group.activeLevel)
            {
                if (ticket != null)
                {
                    if (ticket.FreeRemainCount > 0)
                    {
                        NewFantasyDungeonIcon.SetActive(true);
                    }
                }
            }
        }

        // The guild badge skips the level check and uses guild membership instead.
        ticket = Immortal<NetData>.instance.GetTicket(eTicket.GuildDungeon_Ticket);

        if (!string.IsNullOrEmpty(Immortal<NetData>.instance.MainUnit.strGuildName))
        {
            if (ticket != null)
            {
                if (ticket.FreeRemainCount > 0)
                {
                    NewGuildDungeonIcon.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// The ticket panel appears only for the Gold, Fantasy and Guild tabs. For any other tab, or a
    /// missing ticket, the count label still gets filled, showing 0.
    /// </summary>
    public void SetTicketInfo()
	{
		TicketBase.SetActive(false);
		NetData.TicketData Ticket = null;
        ResetEnterDescLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70214).title;

        if (eDungeonType == DungeonType.Gold)
		{
			TicketBase.SetActive(true);
            Ticket = Immortal<NetData>.instance.GetTicket(eTicket.GoldDungeon_Ticket);
		}
		else if (eDungeonType == DungeonType.Fantasy)
		{
			TicketBase.SetActive(true);
            Ticket = Immortal<NetData>.instance.GetTicket(eTicket.FantasyDungeon_Ticket);
		}
		else if (eDungeonType == DungeonType.Guild)
		{
			TicketBase.SetActive(true);
            Ticket = Immortal<NetData>.instance.GetTicket(eTicket.GuildDungeon_Ticket);
		}

		if (Ticket != null)
		{
			EnterCountLbl.text = string.Format(string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(70032).title, Ticket.FreeRemainCount));
		}
		else
		{
			EnterCountLbl.text = string.Format(string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(70032).title, 0));
		}
	}

	#region DungeonTab

	/// <summary>
	/// Starts the coroutine that switches tabs with a two-frame delay.
	/// </summary>
	public void SetTabEnter(DungeonType tab)
	{
		StartCoroutine(_SetTabEnter(tab));
	}

	/// <summary>
	/// Waits two frames, then runs the same refresh as LateInit apart from the badge and tutorial
	/// checks, and it also resets the tab scroll view.
	/// </summary>
	IEnumerator _SetTabEnter(DungeonType tab)
	{
		yield return null;
		yield return null;
		eDungeonType = tab;
		SetTab();
		CreateList();
		SetDungeonList();		
		SetTicketInfo();
		yield break;
	}

	/// <summary>
	/// Gets the tab index from the button name: "SlotContent3" becomes 3, which is Fantasy. Names
	/// that do not parse are ignored. Clicking the active tab does nothing, and unlike other tab
	/// changes this path does not reset the tab scroll view.
	/// </summary>
	private void OnClickDungeonTab(GameObject sender)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        int selectTab = 0;

		if (int.TryParse(sender.name.Replace("SlotContent", string.Empty), out selectTab))
		{
			if (eDungeonType != (DungeonType)selectTab)
			{
				eDungeonType = (DungeonType)selectTab;
				SetTab();
				SetDungeonList();
				SetTicketInfo();
			}
		}
	}

	/// <summary>
	/// Hides all seven content areas and then shows only the one for eDungeonType. The chosen
	/// area's LateInit or list builder runs each time its tab is shown, so content is rebuilt on
	/// every switch.
	/// </summary>
	private void SetDungeonList()
	{
		ExpDungeonBase.SetActive(false);
		GoldDungeonBase.SetActive(false);
		InfiniteDungeonBase.SetActive(false);
		GuildDungeonBase.SetActive(false);
        FantasyDungeonBase.SetActive(false);
		GuildRaidBase.SetActive(false);
        WorldBossBase.SetActive(false);

        if (eDungeonType == DungeonType.Exp)
		{
			ExpDungeonBase.SetActive(true);
			_ExpDungeon.LateInit();
		}
		else if (eDungeonType == DungeonType.Gold)
		{
			GoldDungeonBase.SetActive(true);
            CreateGoldDungeonList();
		}
		else if (eDungeonType == DungeonType.Infinite)
		{
			InfiniteDungeonBase.SetActive(true);
            CreateInfiniteDungeonList();
        }
		else if (eDungeonType == DungeonType.Guild)
		{
			GuildDungeonBase.SetActive(true);
            LateInit_GuildDungeon();
        }
        else if (eDungeonType == DungeonType.Fantasy)
        {
            FantasyDungeonBase.SetActive(true);
            _FantasyDungeon.LateInit();
        }
        else if (eDungeonType == DungeonType.GuildRaid)
		{
			GuildRaidBase.SetActive(true);
			// The no-guild overlay is shown when the user's guild id is 0 and hidden otherwise;
			// the raid component still initialises either way.
			go_guild_None_GuildRaid.SetActive(Immortal<NetData>.instance._userGuildData.nGuildId != 0 ? false : true);
            _GuildRaidDungeon.LateInit();
        }
        else if (eDungeonType == DungeonType.WorldBoss)
        {
            WorldBossBase.SetActive(true);
            _WorldBossBase.LateInit();
        }
    }

	/// <summary>
	/// Highlights the tab whose index equals eDungeonType by showing its BackGround child and
	/// making its label white; every other tab gets a grey label (174,174,174) and no background.
	/// </summary>
	private void SetTab()
	{
		for (int i = 0; i < DungeonGroup.Length; i++)
		{
			if (eDungeonType == (DungeonType)i)
			{
				DungeonGroup[i].transform.FindChild("BackGround").gameObject.SetActive(true);
				DungeonGroup[i].transform.FindChild("Lbl").GetComponent<UILabel>().color = Color.white;
			}
			else
			{
				DungeonGroup[i].transform.FindChild("BackGround").gameObject.SetActive(false);
				DungeonGroup[i].transform.FindChild("Lbl").GetComponent<UILabel>().color = new Color32(174, 174, 174, 255);
			}
		}
	}
    #endregion

    #region ScrollView
    /// <summary>
    /// Moves the tab scroll view back to the origin. Dragging is then left on only when there are
    /// more than 6 tabs, so with the seven tabs Init needs it stays scrollable.
    /// </summary>
    private void CreateList()
	{
		if(ScrollView.transform.localPosition != Vector3.zero)
		{
			ScrollView.SetPanelPos(Vector3.zero);
		}
        ScrollView.enabled = true;

        ScrollView.ResetPosition();
		ScrollView.enabled = DungeonGroup.Length > 6;        
    }

    /// <summary>
    /// Rebuilds ListGoldDungeon from every entry in the static Gold dungeon table. When the active
    /// tab is not Gold, the list stays empty and the pager is rebuilt with zero rows.
    /// </summary>
    private void CreateGoldDungeonList()
    {
        ListGoldDungeon.Clear();

        if (eDungeonType == DungeonType.Gold)
        {
            foreach (var info in Immortal<LowDataMgr>.instance.DicGoldDungeonData.Values)
            {
                NetData.DungeonData data = new NetData.DungeonData();

                data.Id = info.contentsIdx;
                data.ContentNameId = info.contentsName;
                data.StageResource = info.stageResource;
                data.FloorLevel = info.level;
                data.RequireId = info.requireIdx;
                data.TakeGoldValue = info.takeGoldValue;
                data.ClearBonusValue = info.clearBonusValue;
                data.MonsterIcon = info.monsterIcon;
                ListGoldDungeon.Add(data);
            }
        }

        if (GoldDungeonScrollView.transform.localPosition != Vector3.zero)
        {
            GoldDungeonScrollView.SetPanelPos(Vector3.zero);
        }
        
        // The first build creates the horizontal pager with the current row count. Later builds
        // only refresh it through NowCreate with the new count, so the prefab and callback set
        // here stay fixed.
        if (GoldDungeonPaging == null)
        {
            //	int nPageOrder, int pageCount, int dataCount
            GoldDungeonPaging = ObjectPaging.CreatePagingPanel(GoldDungeonScrollView.gameObject, GoldDungeonGrid.gameObject, GoldDungeonPrefab
                                , 1, 6, ListGoldDungeon.Count, 5, GoldDungeonContentCallBack, ObjectPaging.eScrollType.Horizontal);
        }
        else
        {
            GoldDungeonPaging.NowCreate(ListGoldDungeon.Count);
        }
        
        GoldDungeonScrollView.enabled = true;
        GoldDungeonScrollView.ResetPosition();
        // Dragging is allowed only for more than 3 entries; 3 or fewer fit without scrolling, so
        // the view stays locked.
        GoldDungeonScrollView.enabled = ListGoldDungeon.Count > 3;
    }

    /// <summary>
    /// Pager callback for one pooled row. An index inside the list fills the row with that entry
    /// and a callback that closes this panel. An index past the end calls Init(null) to blank the
    /// reused row.
    /// </summary>
    void GoldDungeonContentCallBack(int idx, GameObject obj)
    {
        GoldDungeonContent content = obj.GetComponent<GoldDungeonContent>();

        if (idx < ListGoldDungeon.Count)
        {
            System.Action callback = () =>
            {
                Close();
            };

            content.Init(ListGoldDungeon[idx], eDungeonType, callback, this);
        }
        else
        {
            content.Init(null);
        }
    }

    /// <summary>
    /// Sets the static Infinite labels, wires the start, daily reward and reward-preview handlers,
    /// and creates the reward info panel once.
    /// </summary>
    private void InfiniteInit()
    {
        InfiniteTopTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70230).title;
        InfiniteBottomTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70231).title;
        RewardTimeLbl.text = string.Empty;

        // The start button does nothing when no floor is selected or its static data is missing.
        // Otherwise it checks, in order, the content level, the floor's requirement against the
        // last cleared floor, and the leader not being in battle or stunned. A leader that is not
        // dying or ended is forced to Idle before the enter request is sent.
        UIEventListener.Get(InfiniteStartBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            ContentsLowData.ContentsGroupInfo groupInfo = Immortal<LowDataMgr>.instance.GetContentsGroup(2);
            ContentsLowData.InfinityDataInfo infinityInfo = Immortal<LowDataMgr>.instance.GetInfinityData(SelectInfiniteId);

            if (groupInfo != null && infinityInfo != null)
            {

                if (Immortal<NetData>.instance.MainUnit.nLv < groupInfo.activeLevel)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, groupInfo.activeLevel));
                    return;
                }

                // A requireIdx of 0 means the floor has no prerequisite. Otherwise the last
                // cleared floor id must be at least the required id.
                if (infinityInfo.requireIdx > 0)
                {
                    if (Immortal<NetData>.instance.nLastClearInfinityId < infinityInfo.requireIdx)
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70229).title);
                        return;
                    }
                }


                Unit _leader = Immortal<CharacterMgr>.instance.Leader;

                if (_leader != null)
                {
                    if (Immortal<CharacterMgr>.instance.Leader.BattleMode() == true)
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
                        return;
                    }
                    //자신이 기절 상태이면
                    else if (_leader.CurrentState == UnitState.Stun)
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                        return;
                    }
                    else if (_leader.CurrentState != UnitState.Dying
                    && _leader.CurrentState != UnitState.End)
                    {
                        _leader.ChangeState(UnitState.Idle, false);
                    }
                }

                // The indicator stays up until the server responds. SelectStageIdx is set before
                // the request, so the dungeon state already has the stage when the scene changes.
                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

                InfiniteDungeonState.SelectStageIdx = infinityInfo.contentsIdx;

                Immortal<MClient>.instance.EnterDungeon(infinityInfo.contentsIdx , false , (object message) =>
                {
                    Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                    // On a ResError response the handler stops after removing the indicator and
                    // stays on this panel. On success the scene action runs and closes this panel
                    // through its callback.
                    if (message is darkload_common_info.ResError)
                        return;
                    Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_INFINITE_DUNGEON, () => Close());
                    }
                );
            }
        };

        // The daily reward needs at least one cleared floor and a positive reward count; each
        // failure shows its own toast and sends no request.
        UIEventListener.Get(DayilClearBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
            if (Immortal<NetData>.instance.nLastClearInfinityId == 0)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70225).title);
                return;
            }


            if (Immortal<NetData>.instance.IsInfiniteRewardCount <= 0)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70226).title);
                return;
            }


            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

            Immortal<MClient>.instance.RewardInfinityDungeon((object message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                    return;

                // After a successful claim the button and badge are refreshed first. The popup
                // amount then comes from the last cleared floor's dayClearRewardValue, not from
                // the selected floor. SelectInfinite still has to be non-null, or only the toast
                // shows.
                SetInfiniteRewardBtn();
                if (SelectInfinite != null && SelectInfinite.GetInfiniteInfo != null)
                {
                    ContentsLowData.InfinityDataInfo infinityInfo = Immortal<LowDataMgr>.instance.GetInfinityData(Immortal<NetData>.instance.nLastClearInfinityId);

                    if (infinityInfo != null)
                    {
                        Immortal<NetData>.instance.ListRewardItem.Clear();

                        NetData.DropItemInfo dropInfo = new NetData.DropItemInfo();
                        dropInfo.Dia = infinityInfo.dayClearRewardValue;
                        dropInfo.eType = eItemType.Goods;

                        Immortal<NetData>.instance.ListRewardItem.Add(dropInfo);

                        UIMgr.OpenPopupRewardItem("", string.Format(Immortal<LowDataMgr>.instance.GetLocale(70426).title, infinityInfo.level));
                    }
                    else
                    {
                        Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70228).title);
                    }
                }
                else
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70228).title);
                }

            });
        };

        // Pressing the top area shows the selected floor's reward in the info panel and releasing
        // it hides the panel again. An itemType of 3 is looked up as equipment and any other value
        // as a general item. Each press with a valid reward also starts another countdown
        // coroutine.
        UIEventListener.Get(InfinitTop).onPress = delegate (GameObject sender, bool isPress)
        {
            if (isPress)
            {
                Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
                ContentsLowData.InfinityDataInfo infinityInfo = Immortal<LowDataMgr>.instance.GetInfinityData(SelectInfiniteId);

                if (infinityInfo != null)
                {
                    ContentsLowData.ContentsStaticRewardInfo rewardInfo = Immortal<LowDataMgr>.instance.GetStaticRewardInfo(infinityInfo.callRewardIndex);
                    if (rewardInfo != null)
                    {
                        switch (rewardInfo.itemType)
                        {
                            case 3:
                                ItemLowData.EquipmentInfo equipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(rewardInfo.itemLink);
                                if (equipInfo != null)
                                {
                                    _RewardInfoPanel.Show(equipInfo);
                                }
                                break;
                            default:
                                ItemLowData.DataInfo itemInfo = Immortal<LowDataMgr>.instance.GetItemData(rewardInfo.itemLink);
                                if (itemInfo != null)
                                {
                                    _RewardInfoPanel.Show(itemInfo);
                                }
                                break;
                        }

                        DayRewardLbl.text = string.Format("x{0}", infinityInfo.dayClearRewardValue.ToString("N0"));
                        StartCoroutine(_RewardTime());
                    }
                }
            }
            else
            {
                _RewardInfoPanel.Hide();
            }
        };




        // The reward panel is loaded from Resources only when none exists yet. It is parented
        // under the Infinite area, so it shows and hides with that area, and it is placed at a
        // fixed local offset.
        if (_RewardInfoPanel == null)
        {
            GameObject obj = (GameObject)Instantiate((GameObject)Resources.Load("UI/Etc/RewardInfoPanel"));
            obj.transform.parent = InfiniteDungeonBase.transform;
            obj.transform.localScale = Vector3.one;

            if (obj != null)
            {
                _RewardInfoPanel = obj.GetComponent<RewardInfoPanel>();
                _RewardInfoPanel.SetPosition(new Vector3(90.0f, 225.0f, 0));
            }
        }
    }

    /// <summary>
    /// Dims the daily reward button to half alpha when nothing has been cleared yet or no reward
    /// count remains. The Infinite badge uses the same two conditions with the opposite result.
    /// </summary>
    private void SetInfiniteRewardBtn()
    {
        DayilClearBtn.GetComponent<UISprite>().alpha = 1.0f;

        if (Immortal<NetData>.instance.nLastClearInfinityId == 0 || Immortal<NetData>.instance.IsInfiniteRewardCount <= 0)
        {
            DayilClearBtn.GetComponent<UISprite>().alpha = 0.5f;
        }
        NewInfiniteIcon.SetActive(Immortal<NetData>.instance.IsInfiniteRewardCount > 0 && Immortal<NetData>.instance.nLastClearInfinityId != 0);
    }

    /// <summary>
    /// Hides the reward panel and resets the selection before rebuilding, so no row from a previous
    /// build stays selected. It then rebuilds the list from the static Infinite table, refreshes
    /// the vertical pager and scrolls to the focus floor.
    /// </summary>
    private void CreateInfiniteDungeonList()
    {
        _RewardInfoPanel.Hide();
        SetInfiniteRewardBtn();

        SelectInfiniteId = 0;
        SelectInfinite = null;
        ListInfiniteDungeon.Clear();

        if (eDungeonType == DungeonType.Infinite)
        {
            foreach (var info in Immortal<LowDataMgr>.instance.DicInfinityData.Values)
            {
                NetData.DungeonData data = new NetData.DungeonData();

                data.Id = info.contentsIdx;
                data.ContentNameId = info.contentsName;
                data.StageResource = info.stageResource;
                data.FloorLevel = info.level;
                data.RequireId = info.requireIdx;
                data.DayClearReward = info.dayClearRewardValue;
                data.MonsterIcon = info.monsterIcon;

                ListInfiniteDungeon.Add(data);
            }
        }

        if (InfiniteDungeonScrollView.transform.localPosition != Vector3.zero)
        {
            InfiniteDungeonScrollView.SetPanelPos(Vector3.zero);
        }

        // Same create-once, refresh-later pattern as the Gold pager, but vertical and with its own
        // row prefab and callback.
        if (InfiniteDungeonPaging == null)
        {
            InfiniteDungeonPaging = ObjectPaging.CreatePagingPanel(InfiniteDungeonScrollView.gameObject, InfiniteDungeonGrid.gameObject, InfiniteDungeonPrefab
                                , 1, 5, ListInfiniteDungeon.Count, 1, InfiniteDungeonContentCallBack, ObjectPaging.eScrollType.Vertical);
        }
        else
        {
            InfiniteDungeonPaging.NowCreate(ListInfiniteDungeon.Count);
        }

        InfiniteDungeonScrollView.enabled = true;
        InfiniteDungeonScrollView.ResetPosition();
        InfiniteTopFocussing();
    }

    /// <summary>
    /// Fills one pooled Infinite row and attaches the click handler. Rows past the end of the list
    /// are blanked with Init(null).
    /// </summary>
    void InfiniteDungeonContentCallBack(int idx, GameObject obj)
    {
        InfiniteDungeonContent content = obj.GetComponent<InfiniteDungeonContent>();

        if (idx < ListInfiniteDungeon.Count)
        {
            content.Init(ListInfiniteDungeon[idx], eDungeonType);
            UIEventListener.Get(content.gameObject).onClick = OnClickInfiniteInfo;
            // The first filled row whose requirement equals the last cleared floor becomes
            // SelectInfinite, which is the floor the player can play next. The highlight then goes
            // to whichever row matches SelectInfiniteId at the time the row is filled.
            if (SelectInfinite == null && Immortal<NetData>.instance.nLastClearInfinityId == content.GetInfiniteInfo.requireIdx)
            {
                SelectInfinite = content;
                SetRightInfo();
            }
            content.SetSelect(SelectInfiniteId == content.DungeonData.Id);

        }
        else
        {
            content.Init(null);
        }
    }

    /// <summary>
    /// Finds the last list index whose RequireId equals the last cleared floor id and selects that
    /// entry. Example: with RequireIds 0, 101, 102, 103 and a last clear of 102, index 2 is chosen.
    /// </summary>
    private void InfiniteTopFocussing()
    {
        LastFloor = 0;
        for (int i = 0; i < ListInfiniteDungeon.Count; i++)
        {
            if (ListInfiniteDungeon[i].RequireId == Immortal<NetData>.instance.nLastClearInfinityId)
            {
                LastFloor = i;
                SelectInfiniteId = ListInfiniteDungeon[i].Id;
            }
        }

        // When a floor has been cleared but no later entry matched, the panel focuses the end of
        // the list: LastFloor becomes the list count and the final entry is selected.
        if (Immortal<NetData>.instance.nLastClearInfinityId > 0 && LastFloor == 0)
        {
            LastFloor = ListInfiniteDungeon.Count;
            SelectInfiniteId = ListInfiniteDungeon[ListInfiniteDungeon.Count - 1].Id;
        }

        // A SpringPanel is added once, the first time this runs, before the view is repositioned.
        if (!InfiniteDungeonScrollView.GetComponent<SpringPanel>())
        {
            InfiniteDungeonScrollView.gameObject.AddComponent<SpringPanel>();
            InfiniteDungeonScrollView.GetComponent<SpringPanel>().enabled = true;
            InfiniteDungeonScrollView.ResetPosition();
        }


        float Position = 0;

        // Each index past the first moves the panel by 255 units. For example, LastFloor 4 gives
        // Position 765, so the panel is set to y = -765. Indexes 0 and 1 leave it at the top.
        if (LastFloor > 1)
        {
            Position = (LastFloor - 1) * 255;
        }

        InfiniteDungeonScrollView.SetPanelPos(new Vector3(0, -Position, 0));
        InfiniteDungeonScrollView.Press(false);

        if (SelectInfinite != null)
        {
            SelectInfinite.SetSelect(true);
        }

        SetRightInfo();
    }

    /// <summary>
    /// Moves the highlight from the old row to the clicked one and updates the id and the
    /// right-hand details. Rows without DungeonData, such as blanked ones, are ignored.
    /// </summary>
    private void OnClickInfiniteInfo(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        InfiniteDungeonContent thisContent = sender.GetComponent<InfiniteDungeonContent>();
        if (thisContent != null && thisContent.DungeonData != null)
        {

            if (SelectInfinite != null)
            {
                SelectInfinite.SetSelect(false);
            }

            thisContent.SetSelect(true);

            SelectInfiniteId = thisContent.DungeonData.Id;
            SelectInfinite = thisContent;

            SetRightInfo();
        }
    }

    /// <summary>
    /// Icons and the reward title are reset to the common-item state first. With no selection (id
    /// 0), everything below is skipped, leaving the title, reward labels and start button as they
    /// were.
    /// </summary>
    private void SetRightInfo()
    {
        RewardCommonIcon.gameObject.SetActive(true);
        RewardEquipIcon.gameObject.SetActive(false);
        RewardTopTitleLbl.gameObject.SetActive(false);
        if (SelectInfiniteId > 0)
        {
          
            ContentsLowData.InfinityDataInfo infinityInfo = Immortal<LowDataMgr>.instance.GetInfinityData(SelectInfiniteId);

            if (infinityInfo != null)
            {
                RightTitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70233).title, infinityInfo.level);

                ContentsLowData.ContentsStaticRewardInfo rewardInfo = Immortal<LowDataMgr>.instance.GetStaticRewardInfo(infinityInfo.callRewardIndex);

                if (rewardInfo != null)
                {
                    RewardTopTitleLbl.gameObject.SetActive(true);

                    // Equipment rewards (itemType 3) swap to the equip icon and use the item's
                    // name as the title. Any other type uses the common icon and a comma-grouped
                    // amount such as "x1,500".
                    switch (rewardInfo.itemType)
                    {
                        case 3:
                            RewardCommonIcon.gameObject.SetActive(false);
                            RewardEquipIcon.gameObject.SetActive(true);

                            ItemLowData.EquipmentInfo equipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(rewardInfo.itemLink);
                            if(equipInfo != null)
                            {
                                RewardEquipIcon.spriteName = equipInfo.icon;
                                RewardEquipIcon.MakePixelPerfect();
                                RewardTopTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(equipInfo.itemName).title;
                            }
                            break;
                        default:
                            RewardCommonIcon.gameObject.SetActive(true);
                            RewardEquipIcon.gameObject.SetActive(false);

                            ItemLowData.DataInfo dataInfo = Immortal<LowDataMgr>.instance.GetItemData(rewardInfo.itemLink);
                            if (dataInfo != null)
                            {
                                RewardCommonIcon.spriteName = dataInfo.icon;
                                RewardCommonIcon.MakePixelPerfect();
                            }

                            RewardTopTitleLbl.text = "x" + rewardInfo.rewardValue.ToString("N0");
                            break;
                    }

                    DayRewardLbl.text = string.Format("x{0}", infinityInfo.dayClearRewardValue.ToString("N0"));
                    StartCoroutine(_RewardTime());
                }           
            }

            // The start button is dimmed and shows the required level while the player is under
            // the content level. Otherwise it shows the normal label and is dimmed only if the
            // selected row is locked.
            ContentsLowData.ContentsGroupInfo group = Immortal<LowDataMgr>.instance.GetContentsGroup(2);

            if (group != null && Immortal<NetData>.instance.MainUnit.nLv < group.activeLevel)
            {
                InfiniteStartBtn.GetComponent<UISprite>().alpha = 0.5f;
                InfiniteStartBtn.transform.FindChild("name").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, group.activeLevel);
            }
            else
            {
                InfiniteStartBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70332).title;
                if (SelectInfinite != null && SelectInfinite.Lock)
                {
                    InfiniteStartBtn.GetComponent<UISprite>().alpha = 0.5f;
                }
                else
                {
                    InfiniteStartBtn.GetComponent<UISprite>().alpha = 1.0f;
                }
            }
        }
     
    }

    /// <summary>
    /// Updates the label every second with a countdown to the next 04:00 local time. At 10:15:30
    /// the hour part is 23-10+4 = 17, giving "17:44:29"; at 02:00:00 it is 23-2-20 = 1, giving
    /// "01:59:59". The loop never ends on its own.
    /// </summary>
    IEnumerator _RewardTime()
    {
        while (true)
        {
            int Hour = 23 - System.DateTime.Now.Hour;

            if (System.DateTime.Now.Hour >= 0 && System.DateTime.Now.Hour <= 3)
            {
                Hour -= 20;
            }
            else
            {
                Hour += 4;
            }

            int Minute = 59 - System.DateTime.Now.Minute;
            int Second = 59 - System.DateTime.Now.Second;

            RewardTimeLbl.text = string.Format("{0:00}:{1:00}:{2:00}", Hour, Minute, Second);
            yield return new WaitForSeconds(1.0f);
        }
    }
    #endregion

    #region GuildDungeon

    void initGuildDungeon()
	{
		initGuildComponent();
	}

	/// <summary>
	/// Sets up each guild mode button. The cost text and icon come from the first data entry for
	/// that mode, so each mode's data list must be non-empty. The title depends on the mode, and
	/// the mode value is stored on the button for the click handler.
	/// </summary>
	void initGuildComponent()
	{
		LowDataMgr mgr = Immortal<LowDataMgr>.instance;

		for (int i = 0; i < go_GuildModeObj.Length; i++)
		{
			UILabel title = go_GuildModeObj[i].transform.FindChild("title").GetComponent<UILabel>();
			UILabel desc = go_GuildModeObj[i].transform.FindChild("desc").GetComponent<UILabel>();
			UISprite spr_cost = go_GuildModeObj[i].transform.FindChild("spr_cost").GetComponent<UISprite>();

			// Button order matters: element 0 is eGUILDDUNGEON_TYPE value 1, element 1 is value 2,
			// and so on.
			eGUILDDUNGEON_TYPE type = (eGUILDDUNGEON_TYPE)(i + 1);
			List<ContentsLowData.GuildDungeonDataInfo> dataList = mgr.GetGuildDungeonDataList(type);

			desc.text = string.Format(mgr.GetLocale(102006).title, UIHelper.GetCostTypeName((eCostType)dataList[0].itemGroup));
			spr_cost.spriteName = UIHelper.GetCostTypeIcon((eCostType)dataList[0].itemGroup);

			switch (type)
			{
				case eGUILDDUNGEON_TYPE.EAST:
					title.text = mgr.GetLocale(102002).title;					
					break;
				case eGUILDDUNGEON_TYPE.WEST:
					title.text = mgr.GetLocale(102003).title;					
					break;
				case eGUILDDUNGEON_TYPE.SOUTH:
					title.text = mgr.GetLocale(102004).title;
					break;
				case eGUILDDUNGEON_TYPE.NORTH:
					title.text = mgr.GetLocale(102005).title;
					break;
			}

			UIEventListener.Get(go_GuildModeObj[i]).onClick = OnClick_GuildMode;
			// The mode is stored as an int on the button so the shared click handler can read it
			// back.
			UIParameter.Get(go_GuildModeObj[i]).intValue = (int)type;
		}
	}

	/// <summary>
	/// Reads back the mode stored by initGuildComponent, hides this panel and opens the guild
	/// dungeon ready panel with that mode as its parameter.
	/// </summary>
	void OnClick_GuildMode(GameObject go)
	{
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        eGUILDDUNGEON_TYPE mode = (eGUILDDUNGEON_TYPE)UIParameter.Get(go).intValue;
		Debug.Log(mode);

		Hide();
		UIMgr.Open("Guild/GuildDungeon/GuildDungeon_ReadyPanel", mode);
	}

	/// <summary>
	/// The no-guild overlay covers the guild dungeon area whenever the user's guild id is 0.
	/// </summary>
	void LateInit_GuildDungeon()
	{
		go_guild_None.SetActive(Immortal<NetData>.instance._userGuildData.nGuildId != 0 ? false : true);
	}
    #endregion
    #region Tutorial

    /// <summary>
    /// Listens for tab-move events only while enabled. OnDisable removes the same handler, so a
    /// hidden panel does not react to them.
    /// </summary>
    void OnEnable()
    {

        Singleton<EventListner>.instance.RegisterListner(EventIndex.OnSelectDungeonTabMove.ToString(), OnSelectDungeonTabMove);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent(EventIndex.OnSelectDungeonTabMove.ToString(), OnSelectDungeonTabMove);
    }

    /// <summary>
    /// The dungeon tutorial starts only outside the prologue, when no tutorial is already running,
    /// and when TutorialCheck reports that it has not been done.
    /// </summary>
    void OnTutorialCheck()
    {
        if (G_GameInfo.GameMode == GAME_MODE.PROLOGUE)
        {
            return;
        }      

        if (TutorialMgr.TutorialActive)
        {
            return;
        }
        if (!TutorialMgr.TutorialCheck(80002003, false))
        {
            TutorialMgr.Setup();
            Immortal<TutorialMgr>.instance.StartTutorial(80002003);
        }
    }

    /// <summary>
    /// Tab switch driven by events or the question button. A null parameter is ignored. The
    /// parameter is read as an int and mapped to a tab; unlisted values such as 1, or anything
    /// above 7, fall back to Exp. The mapped values differ from the enum numbers, for example 2
    /// gives Gold, which is 1. The full refresh then runs without the badge check.
    /// </summary>
    void OnSelectDungeonTabMove(object param)
    {
        if (param != null)
        {
            DungeonType type = DungeonType.Exp;

            switch ((int)param)
            {
                case 0:
                    type = DungeonType.Exp;
                    break;
                case 2:
                    type = DungeonType.Gold;
                    break;
                case 3:
                    type = DungeonType.Infinite;
                    break;
                case 4:
                    type = DungeonType.Fantasy;
                    break;
                case 5:
                    type = DungeonType.WorldBoss;
                    break;
                case 6:
                    type = DungeonType.Guild;
                    break;
                case 7:
                    type = DungeonType.GuildRaid;
                    break;
            }

            eDungeonType = type;
            SetTab();
            CreateList();
            SetDungeonList();
            SetTicketInfo();
        }
    }
    #endregion
}
