/*
 * Builds a permission table for guild ranks: each row is a permission category and each column a
 * member rank, with a check wherever the rank's table value for that category is positive. Init
 * fills the category list in a fixed display order and computes one row object per category.
 * LateInit then creates or refreshes a paged vertical scroll list, and the paging callback binds
 * each pooled row object to its row data. Init must run before LateInit, because the paging count
 * is taken from the row list that Init builds.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildMemberPowerData
{
    public eGUILD_MEMBERPOWER_CATEGORY MemberPower;          // 권한 카데고리
    /// <summary>
    /// One flag per rank column, in the same order as label_MemberGrade; the flag at index n
    /// belongs to the position whose value is 2 + n.
    /// </summary>
    public List<bool> list_gradePower = new List<bool>();            // 길드원 직책별  true = Check 마크 / false = Null

    public GuildMemberPowerData()
    {
    }
}

/// <summary>
/// 길드원 권한 관리 페이지
/// </summary>
public class Guild_MemberPowerPage : MonoBehaviour
{
    public UIScrollView scrollView_MemberPower;
    public UIGrid grid_MemberPower;
    ObjectPaging paging_MemberPower;

    public List<UILabel> label_MemberGrade = new List<UILabel>();  // 단장, 부단장, 간부(정예), 길드원.
    public GameObject go_MemberPowerPref;

    /// <summary>
    /// The order of this list is the row order on screen.
    /// </summary>
    private List<eGUILD_MEMBERPOWER_CATEGORY> list_PowerList = new List<eGUILD_MEMBERPOWER_CATEGORY>();   // Column data
    private List<GuildMemberPowerData> list_PowerEnableList = new List<GuildMemberPowerData>();           // Scroller data


    public void Init()
    {
        for (int nLoop = 0; nLoop < label_MemberGrade.Count; nLoop++)
        {
            // The label at index n shows the position whose value is 2 + n, so four labels cover
            // position values 2 through 5.
            label_MemberGrade[nLoop].text = UIHelper.GetGuildPositionName((landario.GuildPositionType)(2 + nLoop));
        }

        // 권한 카테고리
        if (list_PowerList == null)
        {
            list_PowerList = new List<eGUILD_MEMBERPOWER_CATEGORY>();
        }
        // Clearing first keeps repeated Init calls from duplicating the rows.
        list_PowerList.Clear();
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.GUILD_LEVELUP);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.ATTEND);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.DONATION);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.GUILD_EMBLEMCHANGE);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.BUFF_BUY);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.BUFF_LEVELUP);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.RECV_ACHIEVEREWARD);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.GUILD_SHOP); // 상점 권한
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.GUILD_NOTICE_EDIT);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.BOARD_READ);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.BOARD_WRITE);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.MEMBER_JOINACCEPT);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.GUILD_JOINCONDITIONCHANGE);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.MEMBER_POSITIONCHANGE);
        list_PowerList.Add(eGUILD_MEMBERPOWER_CATEGORY.MEMBER_VOTE);

        // Rebuilt from scratch on every Init, with one entry per category above.
        list_PowerEnableList.Clear();
        for (int nLoop = 0; nLoop < list_PowerList.Count; nLoop++)
        {
            GuildMemberPowerData memberData = new GuildMemberPowerData();
            memberData.MemberPower = list_PowerList[nLoop];
            for (int nPos = 0; nPos < label_MemberGrade.Count; nPos++)
            {
                // Any positive table value becomes a check and zero becomes an empty cell; the
                // column loop uses the same 2 + n position mapping as the labels.
                memberData.list_gradePower.Add(LowDataMgr.instance.GetGuildMemeberPower((landario.GuildPositionType)(2 + nPos), list_PowerList[nLoop]) > 0 ? true : false);
            }

            list_PowerEnableList.Add(memberData);
        }
    }

    public void LateInit()
    {
        DrawGuildMemberPowerList();
    }

    private void DrawGuildMemberPowerList(bool isReset = true)
    {
        // A row count of five is used both for the paging setup and for deciding whether the list
        // needs dragging.
        int nMaxCnt = 5;
        if (paging_MemberPower == null)
        {
            // The paging panel is created only on the first draw; later draws reuse it.
            paging_MemberPower = ObjectPaging.CreatePagingPanel(scrollView_MemberPower.gameObject, grid_MemberPower.gameObject, go_MemberPowerPref, 1, nMaxCnt + 2, list_PowerEnableList.Count, 1f, pagingMemberPowerList, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            if (isReset == true)
            {
                // Stopping momentum and the spring before snapping to the top keeps an in-flight
                // scroll from moving the rebuilt list.
                scrollView_MemberPower.currentMomentum = Vector3.zero;
                scrollView_MemberPower.DisableSpring();
                scrollView_MemberPower.SetPanelPos(Vector3.zero);
            }
            paging_MemberPower.NowCreate(list_PowerEnableList.Count);
        }

        // 인원 적을 시 Scroll Disable
        bool drag_state = nMaxCnt < list_PowerEnableList.Count;
        // With the fifteen categories added in Init, 5 < 15 holds, so dragging stays enabled.
        scrollView_MemberPower.enabled = drag_state;
    }

    private void pagingMemberPowerList(int nIdx, GameObject go)
    {
        GuildMemberPower_Pref scrollInPref = go.GetComponent<GuildMemberPower_Pref>();
        // The pager can ask for indices past the data; those pooled rows are hidden rather than
        // bound.
        if (nIdx >= list_PowerEnableList.Count)
        {
            scrollInPref.SetActiveCenter(false);
            return;
        }
        scrollInPref.SetActiveCenter(true);
        scrollInPref.SetData(list_PowerEnableList[nIdx]);
    }
}
