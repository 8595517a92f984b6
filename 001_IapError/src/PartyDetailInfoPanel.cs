/*
 * Battle-detail panel with two scrollable unit lists, one per party, and an in-game chat list,
 * each filled row by row through ObjectPaging callbacks. Init sets the localized titles and the
 * close button. LateInit chooses which headers to show from the game mode, splits the character
 * units into ListUnit1 and ListUnit2, and builds the three paged lists. While the panel is enabled
 * it listens for events that refresh the pagers, recompute the unit split or rebuild the chat. The
 * paging callbacks read the shared lists by index, so the lists must be filled before a pager is
 * created or given a new count.
 */
using UnityEngine;
using System.Collections.Generic;
using static ContestLowData;

public class PartyDetailInfoPanel : UIBasePanel
{
    public GameObject CloseBtn;
    public UILabel TitleLbl;         // "전투상세정보"
    public UILabel ColoseumSubTitleLbl;
    public UILabel Unit1TeamLbl;    // "파티1 정보"
    public UILabel Unit2TeamLbl;    // "파티2 정보"
    public UIScrollView Unit1ScrollView;    // 유닛정보 Scrollview
    public UIScrollView Unit2ScrollView;    // 유닛정보 Scrollview
    public UIGrid Unit1Grid;
    public UIGrid Unit2Grid;
    public GameObject PartyDetailInfoContentPref;
    /// <summary>
    /// Each pager is created on the first build and reused afterwards through NowCreate.
    /// </summary>
    ObjectPaging Unit1Paging;
    ObjectPaging Unit2Paging;
    public UIScrollView ChatScrollView;
    public UIGrid ChatGrid;
    public GameObject PartyDetailChattinContentPref;
    ObjectPaging ChatPaging;
    /// <summary>
    /// Filled by CreateUnitList and read by index in the paging callbacks. It is cleared at every
    /// rebuild.
    /// </summary>
    private List<Unit> ListUnit1 = new List<Unit>();
    private List<Unit> ListUnit2 = new List<Unit>();

    public override void Init()
    {
        base.Init();

        TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65007).title;
        Unit1TeamLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65009).title;
        Unit2TeamLbl.text = Immortal<LowDataMgr>.instance.GetLocale(65010).title;

        PartyDetailChattinContentPref.SetActive(false);

        UIEventListener.Get(CloseBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
            Close();
        };
    }
    public override void LateInit()
    {
        base.LateInit();

        // All three header labels are hidden first, and only the ones the mode needs are turned
        // back on. Other modes show none of them.
        ColoseumSubTitleLbl.gameObject.SetActive(false);
        Unit1TeamLbl.gameObject.SetActive(false);
        Unit2TeamLbl.gameObject.SetActive(false);

        switch (G_GameInfo.GameMode)
        {
            case GAME_MODE.ABYSS:
            case GAME_MODE.BLIZZARD_FIELD:
                Unit1TeamLbl.gameObject.SetActive(true);
                Unit2TeamLbl.gameObject.SetActive(true);
                break;
            case GAME_MODE.COLOSSEUM:
                ColoseumSubTitleLbl.gameObject.SetActive(true);
                SetColoseumSubTitle();
                break;
        }

        // CreateUnitList only splits units in ABYSS, BLIZZARD_FIELD and COLOSSEUM. In any other
        // mode both lists stay empty.
        CreateUnitList();
        CreateChatList();

        // When the player's team id is 1, the Unit1 header goes on the left (x -238) and Unit2 on
        // the right. Otherwise the two swap sides.
        if (Immortal<NetData>.instance.nMyTeamid == 1)    // 1 = 파티1
        {
            Unit1TeamLbl.transform.localPosition = new Vector3(-238f, 227f, 0f);
            Unit2TeamLbl.transform.localPosition = new Vector3(238f, 227f, 0f);
        }
        else
        {
            Unit1TeamLbl.transform.localPosition = new Vector3(238f, 227f, 0f);
            Unit2TeamLbl.transform.localPosition = new Vector3(-238f, 227f, 0f);
        }
    }

    /// <summary>
    /// The entries are sorted by openLevel in descending order, then the first entry whose openLevel
    /// the score reaches is used.
    /// </summary>
    void SetColoseumSubTitle()
    {
        var story = Immortal<LowDataMgr>.instance.GetContestInfoList(103);
        story.Sort((ContestLowData.BaseInfoInfo tmp1, ContestLowData.BaseInfoInfo tmp2) => { return tmp2.openLevel.CompareTo(tmp1.openLevel); });
        ContestLowData.BaseInfoInfo info = null;
        // With openLevels 0, 1000 and 2000 and a score of 1500, the sorted order is 2000, 1000, 0,
        // so the loop stops at 1000, the highest tier the score reaches.
        for (int i = 0; i < story.Count; i++)
        {
            if (Immortal<NetData>.instance.MainUnit._realTimeBattleData.ColoseumScore >= story[i].openLevel)
            {
                info = story[i];
                break;
            }
        }

        // When no entry is reached, including when the list is empty, a fixed fallback locale is
        // shown.
        if (info != null)
        {
            ColoseumSubTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(info.stageName).title;
        }

        else
        {
            ColoseumSubTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(8003001).title;
        }
    }

    void CreateUnitList()
    {
        // Clearing first lets OnRefreshUnitList call this again without adding units twice.
        ListUnit1.Clear();
        ListUnit2.Clear();

        switch (G_GameInfo.GameMode)
        {
            case GAME_MODE.ABYSS:
                var list = Immortal<CharacterMgr>.instance.AllUnits;
                for (int i = 0; i < list.Count; i++)
                {
                    // Only character units are listed. Every other unit type is skipped.
                    if (list[i].UnitType != UnitTypeFlag.Character) continue;

                    // In ABYSS, TeamID 0 is party 1 and any other id goes to party 2.
                    if (list[i].TeamID == 0)       // 0 = 파티1
                    {
                        ListUnit1.Add(list[i]);
                    }
                    else
                    {
                        ListUnit2.Add(list[i]);
                    }
                }
                break;
            case GAME_MODE.BLIZZARD_FIELD:
                var allUnits = Immortal<CharacterMgr>.instance.AllUnits;
                for (int i = 0; i < allUnits.Count; i++)
                {
                    if (allUnits[i].UnitType != UnitTypeFlag.Character) continue;

                    // In BLIZZARD_FIELD, TeamID 1 is party 1 and any other id goes to party 2.
                    if (allUnits[i].TeamID == 1)       // 1 = 파티1
                    {
                        ListUnit1.Add(allUnits[i]);
                    }
                    else
                    {
                        ListUnit2.Add(allUnits[i]);
                    }
                }
                break;
            case GAME_MODE.COLOSSEUM:
                var characters = Immortal<CharacterMgr>.instance.AllUnits;
                for (int i = 0; i < characters.Count; i++)
                {
                    if (characters[i].UnitType != UnitTypeFlag.Character) continue;

                    // Parity comes from the index in AllUnits, which also counts skipped
                    // non-character units. Characters at indexes 0, 1 and 3 go to party 1, party 2
                    // and party 2.
                    if (i % 2 == 0)       // 0 = 파티1
                    {
                        ListUnit1.Add(characters[i]);
                    }
                    else
                    {
                        ListUnit2.Add(characters[i]);
                    }
                }
                break;
        }

        CreateUnit1List();
        CreateUnit2List();
        
    }
    void CreateUnit1List(bool _repos = true)
    {
        // The scroll panel is moved back to the origin before the pager rebuilds its rows.
        if (Unit1ScrollView.transform.localPosition != Vector3.zero)
        {
            Unit1ScrollView.SetPanelPos(Vector3.zero);
        }
        if (Unit1Paging == null)
        {
            // The first build creates the pager with ListUnit1.Count items and Unit1PagingCallBack
            // to fill rows. Later builds only reset the item count.
            Unit1Paging = ObjectPaging.CreatePagingPanel(Unit1ScrollView.gameObject, Unit1Grid.gameObject, PartyDetailInfoContentPref, 1, 8, ListUnit1.Count, 1f, Unit1PagingCallBack);
        }
        else
        {
            Unit1Paging.NowCreate(ListUnit1.Count);
        }

        if (_repos)
        {
            // The view is enabled so ResetPosition can run, then left enabled only when more than
            // five units are listed, so five or fewer cannot be scrolled.
            Unit1ScrollView.enabled = true;
            Unit1ScrollView.ResetPosition();
            Unit1ScrollView.enabled = ListUnit1.Count > 5;
        }
    }

    void Unit1PagingCallBack(int idx, GameObject sender)
    {
        PartyDetailInfoContent tmpComponent = sender.GetComponent<PartyDetailInfoContent>();
        // Indexes past the end of the list get null instead of a unit.
        if (ListUnit1.Count > idx)
        {
            tmpComponent.Init(ListUnit1[idx], false);
        }
        else
        {
            tmpComponent.Init(null);
        }
    }

    void CreateUnit2List(bool _repos = true)
    {
        // Follows the same steps as CreateUnit1List, but for ListUnit2 and Unit2Paging.
        if (Unit2ScrollView.transform.localPosition != Vector3.zero)
        {
            Unit2ScrollView.SetPanelPos(Vector3.zero);
        }
        if (Unit2Paging == null)
        {
            Unit2Paging = ObjectPaging.CreatePagingPanel(Unit2ScrollView.gameObject, Unit2Grid.gameObject, PartyDetailInfoContentPref, 1, 8, ListUnit2.Count, 1f, Unit2PagingCallBack);
        }
        else
        {
            Unit2Paging.NowCreate(ListUnit2.Count);
        }

        if (_repos)
        {
            Unit2ScrollView.enabled = true;
            Unit2ScrollView.ResetPosition();
            Unit2ScrollView.enabled = ListUnit2.Count > 5;
        }
    }

    void Unit2PagingCallBack(int idx, GameObject sender)
    {
        PartyDetailInfoContent tmpComponent = sender.GetComponent<PartyDetailInfoContent>();
        if (ListUnit2.Count > idx)
        {
            tmpComponent.Init(ListUnit2[idx], false);
        }
        else
        {
            tmpComponent.Init(null);
        }
    }

    /// <summary>
    /// Re-fills the existing pagers with the current counts without recomputing which unit belongs
    /// to which party. Pagers that do not exist yet are skipped.
    /// </summary>
    public void OnRefreshData(object param)
    {
        if (Unit1Paging != null)
        {
            Unit1Paging.NowCreate(ListUnit1.Count);
        }

        if (Unit2Paging != null)
        {
            Unit2Paging.NowCreate(ListUnit2.Count);
        }

        if (ChatPaging != null)
        {
            ChatPaging.NowCreate(ChatMgr.list_IngameMessage.Count);
        }
    }

    /// <summary>
    /// Recomputes the party split and rebuilds both unit pagers, then refreshes the chat count.
    /// </summary>
    public void OnRefreshUnitList(object param)
    {
        CreateUnitList();

        if (ChatPaging != null)
        {
            ChatPaging.NowCreate(ChatMgr.list_IngameMessage.Count);
        }
    }

    // Chatting
    void CreateChatList(bool _repos = true)
    {
        if (ChatScrollView.transform.localPosition != Vector3.zero)
        {
            ChatScrollView.SetPanelPos(Vector3.zero);
        }
        if (ChatPaging == null)
        {
            // The chat pager is sized from the static ChatMgr.list_IngameMessage, and
            // ChatPagingCallBack reads that list by index when filling a row.
            ChatPaging = ObjectPaging.CreatePagingPanel(ChatScrollView.gameObject, ChatGrid.gameObject, PartyDetailChattinContentPref, 1, 12, ChatMgr.list_IngameMessage.Count, 1f, ChatPagingCallBack);
        }
        else
        {
            ChatPaging.NowCreate(ChatMgr.list_IngameMessage.Count);
        }

        if (_repos)
        {
            ChatScrollView.enabled = true;
            ChatScrollView.ResetPosition();
            // Chat scrolls only when there are more than eight messages.
            ChatScrollView.enabled = ChatMgr.list_IngameMessage.Count > 8;
        }
    }

    void ChatPagingCallBack(int idx, GameObject sender)
    {
        PartyDetailChattingContent tmpComponent = sender.GetComponent<PartyDetailChattingContent>();
        if (ChatMgr.list_IngameMessage.Count > idx)
        {
            tmpComponent.Init(ChatMgr.list_IngameMessage[idx]);
        }
        else
        {
            tmpComponent.Init(null);
        }
    }

    void OnEnable()
    {
        // Listeners are added while the panel is enabled and removed in OnDisable, so a hidden
        // panel gets no refresh events.
        Singleton<EventListner>.instance.RegisterListner("OnPartyDetailChatUpdate", OnPartyDetailChatUpdate);
        Singleton<EventListner>.instance.RegisterListner("OnRefreshData", OnRefreshData);
        Singleton<EventListner>.instance.RegisterListner("OnRefreshUnitList", OnRefreshUnitList);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("OnPartyDetailChatUpdate", OnPartyDetailChatUpdate);
        Singleton<EventListner>.instance.RemoveEvent("OnRefreshData", OnRefreshData);
        Singleton<EventListner>.instance.RemoveEvent("OnRefreshUnitList", OnRefreshUnitList);
    }

    void OnPartyDetailChatUpdate(object param)
    {
        CreateChatList();
    }
}
