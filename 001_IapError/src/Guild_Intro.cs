/*
 * Switches the guild intro screen between its main page, the join page and the create page. Awake
 * tags both buttons with their target state, sets their labels and runs Init on both sub-pages
 * once. A click does not switch pages directly; it broadcasts a "changeGuildPageState" event
 * carrying the state. The emblem methods pass straight through to the create page.
 */
using UnityEngine;

public class Guild_Intro : MonoBehaviour
{
    public UILabel label_btn_Intro_Join;
    public UILabel label_btn_Intro_Create;

    public GameObject goIntroMainPage;
    public Guild_Join guildJoinPage;
    public Guild_Create guildCreatePage;

    public GameObject btn_Intro_Create;
    public GameObject btn_Intro_Join;

    
    /// <summary>
    /// Each handled state shows one page and hides the other two. For join and create, LateInit
    /// runs before the page is activated. Any other enum value leaves all pages as they were.
    /// </summary>
    public void changeGuildPageState(eGUILDPAGESTATE eState)
    {

        switch (eState)
        {        
            case eGUILDPAGESTATE.Intro:
                {
                    goIntroMainPage.SetActive(true);
                    guildJoinPage.gameObject.SetActive(false);
                    guildCreatePage.gameObject.SetActive(false);
                }
                break;
            case eGUILDPAGESTATE.Intro_Join:
                {
                    goIntroMainPage.SetActive(false);                    
                    guildCreatePage.gameObject.SetActive(false);
                    guildJoinPage.LateInit();
                    guildJoinPage.gameObject.SetActive(true);
                }
                break;
            case eGUILDPAGESTATE.Intro_Create:
                {
                    goIntroMainPage.SetActive(false);
                    guildJoinPage.gameObject.SetActive(false);
                    guildCreatePage.LateInit();
                    guildCreatePage.gameObject.SetActive(true);
                }
                break;
        }
    }

    void Awake()
    {         
        // The target state is stored on each button so one handler can serve both.
        UIParameter.Get(btn_Intro_Join).intValue = (int)eGUILDPAGESTATE.Intro_Join;
        UIParameter.Get(btn_Intro_Create).intValue = (int)eGUILDPAGESTATE.Intro_Create;

        UIEventListener.Get(btn_Intro_Create).onClick = OnClick_GuildIntro;
        UIEventListener.Get(btn_Intro_Join).onClick = OnClick_GuildIntro;

        label_btn_Intro_Join.text = Single.low.GetLocale(100002).title;
        label_btn_Intro_Create.text = Single.low.GetLocale(100003).title;

        // The sub-pages are initialised once here. Per-visit setup happens in LateInit when a page
        // is selected.
        guildJoinPage.Init();
        guildCreatePage.Init();
    }

    void OnClick_GuildIntro(GameObject go)
    {
        Single.sound.PlaySound("ui_main");
        eGUILDPAGESTATE eState = (eGUILDPAGESTATE)UIParameter.Get(go).intValue;

        // Only the join and create states are broadcast.
        if(eGUILDPAGESTATE.Intro_Create != eState && eGUILDPAGESTATE.Intro_Join != eState)
        {
            return;            
        }

        // The switch happens through the event, so changeGuildPageState runs only where that event
        // is handled.
        Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eState);
    }

    public uint getEmblemIcon(eGUILDICON_TYPE eType)
    {
        return guildCreatePage.getEmblemIcon(eType);
    }

    public void setSelectIdx(eGUILDICON_TYPE eType, uint nTableIdx)
    {
        guildCreatePage.setSelectIdx(eType, nTableIdx);
    }
}
