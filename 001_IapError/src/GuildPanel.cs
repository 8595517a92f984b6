/*
 * Top-level guild window that switches among three sub-pages (intro, main and emblem setting)
 * according to one static eGUILDPAGESTATE. changeGuildPageState hides all pages, stores the new
 * state, then shows and initialises the page for it; it can be called directly or through the
 * changeGuildPageState event. Init resets the state to Intro and wires the back button and asset
 * bar. LateInit registers four events and opens the main info page when the user has a guild, or
 * the intro page otherwise; Hide and Close both remove those four events. Back navigation maps
 * each sub-state to its parent, and emblem picks arrive through the setEmblemIdx event.
 */
using UnityEngine;

/// <summary>
/// Members without explicit values count up from None = 0, so Intro is 1 and Main_Member is 14; MAX
/// is the largest uint value.
/// </summary>
public enum eGUILDPAGESTATE : uint
{
	None = 0,
	Intro,
	Intro_Join,		// 길드 가입 화면
	Intro_Create,	// 길드 설립 화면

	Main_Info,		// 내 길드 정보
	Main_Shop,		// 길드 상점
    Main_Board,     // 길드 게시판
	Main_Rank,
	Main_MemberManagement,	// 길드원 관리
	Main_MemberPower,

    IconSetting_Normal, // 아이콘 설정
	IconSetting_Create, // 아이콘 설정
	
	Search, // 검색

	Rank, // 길드 랭킹
	Main_Member,    // 길드원

	MAX = 0xFFFFFFFF,
}

public class GuildPanel : UIBasePanel
{
    /// <summary>
    /// Static, so the state is shared by all instances and stays readable through guildPageState
    /// even while the panel is closed.
    /// </summary>
    private static eGUILDPAGESTATE ePageState = eGUILDPAGESTATE.Intro;

    public static eGUILDPAGESTATE guildPageState
    {
        get { return ePageState; }
    }

    public UILabel label_mainTitle;
    public Guild_Intro introPage;
    public Guild_Main mainPage;
    public Guild_EmblemSetting emblemSettingPage;

    public GameObject goPrevBtn;

    private SimpleAssetInPanel simpleAsset = null;


    public override void Init() 
    {
        base.Init();
        label_mainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(38016).title;
        // Reset on Init so a fresh panel never starts in the state a previous one left behind.
        ePageState = eGUILDPAGESTATE.Intro;

        UIEventListener.Get(goPrevBtn).onClick = new UIEventListener.VoidDelegate(OnClick_Prev);

        // The asset bar's close callback hides this panel, which also removes its event listeners.
        simpleAsset = UIMgr.AtachSimpleAssetInPanel(this.gameObject, () =>
        {
            this.Hide();
        });

        simpleAsset.SetCenterPosition(new Vector3(270f, 330f, 0f));

        // Only the main and emblem pages are initialised here; the intro page is driven through
        // changeGuildPageState.
        mainPage.Init();
        emblemSettingPage.Init();
    }

    public override void LateInit()
    {
        base.LateInit();
        Singleton<EventListner>.instance.RegisterListner("GuildPanelHide", GuildPanelHide);
        Singleton<EventListner>.instance.RegisterListner("GuildPanelClose", GuildPanelClose);
        Singleton<EventListner>.instance.RegisterListner("changeGuildPageState", changeGuildPageState);
        // The four listeners are registered here rather than in Init and stay until Hide or Close
        // removes them.
        Singleton<EventListner>.instance.RegisterListner("setEmblemIdx", setEmblemIdx);
        simpleAsset.SetShowAssetType(7);
        Singleton<EventListner>.instance.TriggerEvent("SimpleAssetUpdate", null);

        // A guild id above 0 opens the main info page; 0 opens the intro.
        if (Immortal<NetData>.instance._userGuildData.nGuildId > 0) 
        {
            changeGuildPageState(eGUILDPAGESTATE.Main_Info);
        }
        else
        {
            changeGuildPageState(eGUILDPAGESTATE.Intro);
        }
    }

    private void OnClick_Prev(GameObject go) 
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

        PrevFunction();
    }

    public override PrevReturnType Prev()
    {
        // Top-level states return None without navigating; every other state steps back one
        // sub-page through PrevFunction and returns Not.
        switch(ePageState)
        {
        	case eGUILDPAGESTATE.Intro :
        	case eGUILDPAGESTATE.Main_Info :
        	case eGUILDPAGESTATE.Main_Shop :
            case eGUILDPAGESTATE.Main_Board:
            case eGUILDPAGESTATE.Main_Rank:
        	case eGUILDPAGESTATE.Main_MemberManagement :
            case eGUILDPAGESTATE.Main_MemberPower:
                return PrevReturnType.None;
        	default :
                PrevFunction();
                return PrevReturnType.Not;
        }
    }

    public void PrevFunction() 
    {
        // Maps each sub-state to its parent: join and create go back to the intro, emblem setting
        // during creation goes back to the create page, normal emblem setting goes back to guild
        // info, and top-level states step back through UIMgr.Prev(1); unlisted states do nothing.
        switch (ePageState)
        {
            case eGUILDPAGESTATE.Intro:         // 진입화면
            case eGUILDPAGESTATE.Main_Info:     // 길드 정보
            case eGUILDPAGESTATE.Main_Shop:     // 길드 상점
            case eGUILDPAGESTATE.Main_Board:     // 길드 게시판
            case eGUILDPAGESTATE.Main_Rank:
            case eGUILDPAGESTATE.Main_MemberManagement:  // 길드원 관리
            case eGUILDPAGESTATE.Main_MemberPower:
                Immortal<UIMgr>.instance.Prev(1);
                break;
            case eGUILDPAGESTATE.Intro_Join:    // 가입페이지
            case eGUILDPAGESTATE.Intro_Create:  // 설립페이지
                changeGuildPageState(eGUILDPAGESTATE.Intro);
                break;
            case eGUILDPAGESTATE.IconSetting_Create: // 기본 길드 에블렘 설정
                changeGuildPageState(eGUILDPAGESTATE.Intro_Create);
                break;
            case eGUILDPAGESTATE.IconSetting_Normal:
                changeGuildPageState(eGUILDPAGESTATE.Main_Info);
                break;
        }
    }

    public override void Hide() 
    {
        base.Hide();

        Singleton<EventListner>.instance.RemoveEvent("GuildPanelHide", GuildPanelHide);
        Singleton<EventListner>.instance.RemoveEvent("GuildPanelClose", GuildPanelClose);
        Singleton<EventListner>.instance.RemoveEvent("changeGuildPageState", changeGuildPageState);
        Singleton<EventListner>.instance.RemoveEvent("setEmblemIdx", setEmblemIdx);
    }

    public override void Close()
    {
        base.Close();

        Singleton<EventListner>.instance.RemoveEvent("GuildPanelHide", GuildPanelHide);
        Singleton<EventListner>.instance.RemoveEvent("GuildPanelClose", GuildPanelClose);
        Singleton<EventListner>.instance.RemoveEvent("changeGuildPageState", changeGuildPageState);
        Singleton<EventListner>.instance.RemoveEvent("setEmblemIdx", setEmblemIdx);
    }

    public void GuildPanelClose(object obj)
    {
        Close();
    }

    public void GuildPanelHide(object obj)
    {
        Hide();
    }

    public void changeGuildPageState(object eState)
    {
        // All three pages are hidden first, so after the switch at most one is active; states with
        // no case, such as Search, leave all three hidden.
        introPage.gameObject.SetActive(false);
        mainPage.gameObject.SetActive(false);
        emblemSettingPage.gameObject.SetActive(false);

        // Stored before the switch, so each page's init already sees the new guildPageState.
        ePageState = (eGUILDPAGESTATE)eState;
        
        switch (ePageState)
        {
            case eGUILDPAGESTATE.Intro:         // 진입화면
            case eGUILDPAGESTATE.Intro_Join:    // 가입페이지
            case eGUILDPAGESTATE.Intro_Create:  // 설립페이지
                introPage.gameObject.SetActive(true);
                introPage.changeGuildPageState(ePageState);
                break;
            case eGUILDPAGESTATE.Main_Info:
            case eGUILDPAGESTATE.Main_Shop:
            case eGUILDPAGESTATE.Main_Board:
            case eGUILDPAGESTATE.Main_Rank:
            case eGUILDPAGESTATE.Main_MemberManagement:
            case eGUILDPAGESTATE.Main_MemberPower:
                mainPage.gameObject.SetActive(true);
                mainPage.LateInit(ePageState);
                break;
            case eGUILDPAGESTATE.IconSetting_Create: // 기본 길드 에블렘 설정
                emblemSettingPage.gameObject.SetActive(true);
                // During guild creation the editor starts from the intro page's current picks,
                // passed icon first and background second.
                emblemSettingPage.LateInit(introPage.getEmblemIcon(eGUILDICON_TYPE.ICON), introPage.getEmblemIcon(eGUILDICON_TYPE.BACKGROUND));
                break;
            case eGUILDPAGESTATE.IconSetting_Normal:
                emblemSettingPage.gameObject.SetActive(true);
                // For an existing guild the editor starts from the guild's saved icon and
                // background.
                emblemSettingPage.LateInit(Immortal<NetData>.instance._userGuildData.nIcon, Immortal<NetData>.instance._userGuildData.nBackGround);
                break;
            default:
                break;
        }
    }

    public void setEmblemIdx(object eType, object nTableIdx) 
    {
        // Event entry point: both payloads are unboxed here, so they must arrive as a boxed
        // eGUILDICON_TYPE and a boxed uint.
        setEmblemIdx((eGUILDICON_TYPE)eType, (uint)nTableIdx);
    }

    private void setEmblemIdx(eGUILDICON_TYPE eType, uint nTableIdx) 
    {
        // The pick is forwarded to the intro page only during creation; the branches here do
        // nothing for any other state.
        if (ePageState == eGUILDPAGESTATE.IconSetting_Create)
        {
            introPage.setSelectIdx(eType, nTableIdx);
        }
        else if(ePageState == eGUILDPAGESTATE.IconSetting_Normal)
        {
        }
    }
}
