using UnityEngine;

/// <summary>
/// The guild panel's page for a member: info, shop, board, rank and member management, one shown
/// at a time by the page state.
/// </summary>
public class Guild_Main : MonoBehaviour
{
    public Guild_InfoPage infoPage;
    public Guild_ShopPage shopPage;
    public Guild_BoardPage boardPage;
    public Guild_RankPage rankPage;
    public Guild_MemberManagePage memberManagePage;

    public void Init()
    {
        infoPage.Init();
        shopPage.Init();
        boardPage.Init();
        rankPage.Init();
        memberManagePage.Init();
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
