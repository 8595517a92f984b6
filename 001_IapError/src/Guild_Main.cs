using UnityEngine;

/// <summary>
/// The guild panel's page for a member: info, shop, board, rank and member management, one shown
/// at a time by the page state, chosen by the main tabs.
/// </summary>
public class Guild_Main : MonoBehaviour
{
    public Guild_InfoPage infoPage;
    public Guild_ShopPage shopPage;
    public Guild_BoardPage boardPage;
    public Guild_RankPage rankPage;
    public Guild_MemberManagePage memberManagePage;

    /// <summary>
    /// The main tabs, each named after the page state it opens (Main_Info, Main_Shop...), holding
    /// its label (locale 9500000 + the state) and its dot.
    /// </summary>
    public GameObject[] go_MainTabs;

    public void Init()
    {
        for (int i = 0; i < go_MainTabs.Length; i++)
        {
            UIEventListener.Get(go_MainTabs[i]).onClick = OnClick_MainTab;
            eGUILDPAGESTATE eState = (eGUILDPAGESTATE)System.Enum.Parse(typeof(eGUILDPAGESTATE), go_MainTabs[i].name);
            go_MainTabs[i].GetComponentInChildren<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(9500000u + (uint)eState).title;
            go_MainTabs[i].transform.FindChild("dot").gameObject.SetActive(false);
        }

        infoPage.Init();
        shopPage.Init();
        boardPage.Init();
        rankPage.Init();
        memberManagePage.Init();
    }

    void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("CheckMainTabDot", CheckMainTabDot);
        Singleton<EventListner>.instance.RegisterListner("SetMainTabDot", SetMainTabDot);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("CheckMainTabDot", CheckMainTabDot);
        Singleton<EventListner>.instance.RemoveEvent("SetMainTabDot", SetMainTabDot);
    }

    void OnClick_MainTab(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
        Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", System.Enum.Parse(typeof(eGUILDPAGESTATE), go.name));
    }

    /// <summary>
    /// The member management dot: applicants wait and this member may accept them. The board dot:
    /// this member may read it and a post is not in the list last read.
    /// </summary>
    void CheckMainTabDot(object eState)
    {
        NetData net = Immortal<NetData>.instance;
        LowDataMgr low = Immortal<LowDataMgr>.instance;
        bool isActive = false;
        switch ((eGUILDPAGESTATE)eState)
        {
            case eGUILDPAGESTATE.Main_MemberManagement:
                isActive = low.GetGuildMemeberPower(net._userGuildMemberData.ePosition, eGUILD_MEMBERPOWER_CATEGORY.MEMBER_JOINACCEPT) > 0
                    && net._userGuildMemberList.Exists(inData => inData.ePosition == landario.GuildPositionType.StandByJoin);
                break;
            case eGUILDPAGESTATE.Main_Board:
                string readList = "-" + PlayerPrefs.GetString(string.Format("{0}_GuildBoard_ReadList", net.MainUnit.nCuid), string.Empty);
                isActive = low.GetGuildMemeberPower(net._userGuildMemberData.ePosition, eGUILD_MEMBERPOWER_CATEGORY.BOARD_READ) > 0
                    && net._guildBoardList.Exists(inData => !readList.Contains("-" + inData.nNoticeId + "-"));
                break;
        }
        SetMainTabDot(eState, isActive);
    }

    void SetMainTabDot(object eState, object isActive)
    {
        foreach (GameObject tab in go_MainTabs)
        {
            if (tab.name == eState.ToString())
            {
                tab.transform.FindChild("dot").gameObject.SetActive((bool)isActive);
            }
        }
    }

    public void LateInit(eGUILDPAGESTATE eState)
    {
        infoPage.gameObject.SetActive(eState == eGUILDPAGESTATE.Main_Info);
        shopPage.gameObject.SetActive(eState == eGUILDPAGESTATE.Main_Shop);
        boardPage.gameObject.SetActive(eState == eGUILDPAGESTATE.Main_Board);
        rankPage.gameObject.SetActive(eState == eGUILDPAGESTATE.Main_Rank);
        memberManagePage.gameObject.SetActive(eState == eGUILDPAGESTATE.Main_MemberManagement || eState == eGUILDPAGESTATE.Main_MemberPower);

        switch (eState)
        {
        case eGUILDPAGESTATE.Main_Info:
            infoPage.LateInit(eGUILDINFO_TAB.INFO);
            break;
        case eGUILDPAGESTATE.Main_Shop:
            shopPage.LateInit(eGUILDSHOP_MAIN_TAB.NORMAL);
            break;
        case eGUILDPAGESTATE.Main_Board:
            boardPage.LateInit();
            break;
        case eGUILDPAGESTATE.Main_Rank:
            rankPage.LateInit();
            break;
        default:
            memberManagePage.LateInit(eGUILDMEMBER_MANAGE_TAB.INFO);
            break;
        }
    }
}
