/*
 * Runs a guild notice-board page. Init wires the add button and sets fixed texts, and LateInit
 * checks the member's read power; with that power the page loads posts from the server, sorts them
 * newest first and feeds them to an ObjectPaging list. Add, edit and delete each pass through a
 * popup, then a server call that shows a busy indicator, reports a ResError in a popup, and on
 * success redraws the list. Read power is checked again on each "GuildPositionUpdate" event while
 * the page is enabled. PlayerPrefs keep a three-minute posting cooldown per nickname and the
 * loaded post ids per character id.
 */
using darkload_common_info;
using landario;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
public class Guild_BoardPage : MonoBehaviour
{
    public UILabel label_mainDesc;
    public GameObject go_Btn_AddContent;
    public GameObject go_ScrollActive;
    public UILabel label_BoardDissableDesc;
    public UIScrollView ScrollView_Board;
    public UIGrid Gird_Board;
    /// <summary>
    /// Created on the first DrawBoardList call and reused by every later draw.
    /// </summary>
    private ObjectPaging paging_Board;
    public GameObject go_BoardListPref;
    /// <summary>
    /// Stays null until the first successful load, then refers to the same list object NetData
    /// holds, so sorting it reorders that shared list.
    /// </summary>
    private List<GuildNoticeBoardInfo> list_Board;
    private UIInputPanel _uiInputPanel;
    /// <summary>
    /// Filled with the character id; the value is every loaded notice id, each followed by a dash.
    /// </summary>
    private string strKey_GuildBoard_ReadList = "{0}_GuildBoard_ReadList";
    /// <summary>
    /// Filled with the nickname; the value is DateTime.Now, as text, from the last successful post.
    /// </summary>
    private string strKeyFormat = "{0}_GuildBoardLastTime";

	public void Init()
    {
        UIEventListener.Get(go_Btn_AddContent).onClick = OnClick_AddBoardContent;
        label_BoardDissableDesc.text = "게시판 글읽기 권한이 존재하지 않습니다.";
        label_mainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(100292).title;

    }

    public void LateInit()
    {
        setMemberPower_Board();
        
    }


    private void OnEnable()
    {
        // The listener is active only while the page is enabled, and it is removed again in
        // OnDisable.
        Singleton<EventListner>.instance.RegisterListner("GuildPositionUpdate", GuildPositionUpdate);
    }

    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("GuildPositionUpdate", GuildPositionUpdate);
    }

    private void GuildPositionUpdate(object obj)
    {
        setMemberPower_Board();
    }

    private void setMemberPower_Board()
    {
        // The add button is always shown, because write power is checked only when it is clicked.
        go_Btn_AddContent.SetActive(true);
        // A power value above zero grants reading and triggers a fresh load; otherwise only the
        // message is shown and no request is sent.
        if (Immortal<LowDataMgr>.instance.GetGuildMemeberPower(Immortal<NetData>.instance._userGuildMemberData.ePosition, eGUILD_MEMBERPOWER_CATEGORY.BOARD_READ) > 0)
        {
            label_BoardDissableDesc.gameObject.SetActive(false);
            go_ScrollActive.SetActive(true);
            SendProtocall_LoadBoard();
        }
        else
        {
            label_BoardDissableDesc.gameObject.SetActive(true);
            go_ScrollActive.SetActive(false);
        }
    }

    private void BoardListUpdate()
    {
        SendProtocall_LoadBoard();
    }

    private void DrawBoardList()
    {
        int maxBoardCount = 4;
        // Sorts newest first: for posts dated 10:00 and 09:00, time2.CompareTo(time1) is negative
        // when data1 is 10:00, so it goes first. A pair where either date is empty counts as
        // equal.
        list_Board.Sort(delegate (GuildNoticeBoardInfo data1, GuildNoticeBoardInfo data2)
        {
            if (!string.IsNullOrEmpty(data1.strNoticeDate) && !string.IsNullOrEmpty(data2.strNoticeDate))
            {
                DateTime time1 = DateTime.Parse(data1.strNoticeDate);
                DateTime time2 = DateTime.Parse(data2.strNoticeDate);
                return time2.CompareTo(time1);
            }
            else
            {
                return 0;
            }
        });
        // The first draw builds the paging panel from the prefab with the current item count.
        // Later draws stop any scroll momentum, move the panel back to the top (nPos 0 gives y 0)
        // and rebuild for the new count.
        if (paging_Board == null)
        {
            ScrollView_Board.transform.localPosition = Vector3.zero;
            paging_Board = ObjectPaging.CreatePagingPanel(ScrollView_Board.gameObject, Gird_Board.gameObject,
                go_BoardListPref, 1, 8, list_Board.Count, 30f, callbackBoardPaging, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            ScrollView_Board.currentMomentum = Vector3.zero;
            int nPos = 0;
            ScrollView_Board.SetPanelPos(new Vector3(0, -nPos * Gird_Board.cellHeight, 0));
            paging_Board.NowCreate(list_Board.Count);
        }
        // Scrolling is on only with more than four posts; four or fewer stay fixed.
        ScrollView_Board.enabled = maxBoardCount < list_Board.Count ? true : false;
    }

    private void callbackBoardPaging(int nIdx, GameObject go)
    {
        GuildBoardListPref pref = go.GetComponent<GuildBoardListPref>();

        // The pager may ask for cells past the end of the list; those cells are hidden and get no
        // data.
        if (nIdx >= list_Board.Count)
        {
            pref.SetActiveCenter(false);
            return;
        }
        else
            pref.SetActiveCenter(true);

        // Only the author's own posts receive the delete and edit callbacks and a visible delete
        // button; the post's nCuid is cast to int for the comparison.
        if(Immortal<NetData>.instance.MainUnit.nCuid == (int)list_Board[nIdx].nCuid)
        {
            pref.SetData(list_Board[nIdx], OnClick_DeleteBoardContent, OnClick_EditBoardContent);
            pref.SetActiveDeleteBtn(true);
        }
        else
        {
            pref.SetData(list_Board[nIdx], null, null);
            pref.SetActiveDeleteBtn(false);
        }
    }

    private void OnClick_AddBoardContent(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        LowDataMgr loww = Immortal<LowDataMgr>.instance;       

        // A power of zero or less means no write right; a toast is shown and nothing opens.
        if (Immortal<LowDataMgr>.instance.GetGuildMemeberPower(Immortal<NetData>.instance._userGuildMemberData.ePosition, eGUILD_MEMBERPOWER_CATEGORY.BOARD_WRITE) <= 0)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(loww.GetLocale(103001).title);
            return;
        }

        int timeCheck = 3;
        string key = string.Format(strKeyFormat, Immortal<NetData>.instance.MainUnit.strNick);
        // If no time is stored, the default is DateTime.MinValue, so the elapsed time is huge and
        // the cooldown passes.
        string currentTimeString = PlayerPrefs.GetString(key, DateTime.MinValue.ToString());
        TimeSpan remainTime = TimeSpan.Zero;
        remainTime = DateTime.Now - DateTime.Parse(currentTimeString);

        // Example: a post made 60 seconds ago leaves 3*60-60 = 120 seconds, which the popup shows
        // as the wait.
        if (remainTime.TotalMinutes < timeCheck)
        {
            string strTimeText = string.Format(loww.GetLocale(100293).title, UIHelper.GetTotalSecToString((timeCheck * 60) - remainTime.TotalSeconds, true));
            UIMgr.OpenPopup(string.Empty, strTimeText,
            () => {
            }, null, string.Empty, string.Empty, false, true);
            return;
        }

        //게시글 작성팝업 오픈
        _uiInputPanel = UIMgr.OpenUIInputPopup(loww.GetLocale(100252).title,loww.GetLocale(100253).title, ()=>{
            _uiInputPanel = null;
        } ,(string value)=> {        
            _uiInputPanel = null;
            // Empty input is dropped without a request.
            if (string.IsNullOrEmpty(value))
                return;
            SendProtocall_AddBoard(value);
        });
    }

    private void OnClick_DeleteBoardContent(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        //삭제여부 팝업
        GuildBoardListPref guildBoardPref = go.GetComponent<GuildBoardListPref>();
        // The clicked object must carry a GuildBoardListPref; its inData gives the notice id,
        // which is sent only after the user confirms.
        UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100255).title,
            () => {
                SendPtorocall_DeleteBoard(guildBoardPref.inData.nNoticeId);
            }, () => {
            }, string.Empty, string.Empty, false, true);
    }

    private void OnClick_EditBoardContent(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        //수정여부 팝업
        GuildBoardListPref guildBoardPref = go.GetComponent<GuildBoardListPref>();

        UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100130).title,
            ()=> {
                // The input popup opens filled with the post's current text.
                _uiInputPanel = UIMgr.OpenUIInputPopup(Immortal<LowDataMgr>.instance.GetLocale(100129).title,guildBoardPref.inData.strNotice, () =>
                {
                    _uiInputPanel = null;
                }, (string value) =>
                {
                    _uiInputPanel = null;
                    // Nothing is sent if the text is empty or unchanged.
                    if (string.IsNullOrEmpty(value) || (guildBoardPref.inData.strNotice.CompareTo(value) == 0))
                        return;
                    SendPtorocall_EditBoardContent(guildBoardPref.inData.nNoticeId,value);

                });
            },()=> {
            }, string.Empty,string.Empty, false, true);
     
    }

    #region SendProtocall

    private void SendProtocall_AddBoard(string strnotice)
    {
        // The indicator goes up before each request and comes down first in the callback, whatever
        // the result.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildNoticeBoardAdd(strnotice,delegate (object message) {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            // Any message of type ResError counts as failure; its eError is shown in a popup.
            if(message as ResError != null)
            {
                UIMgr.OpenPopup(string.Empty, "게시글 작성 에러 : " + (message as ResError).eError.ToString(),
                  () => {
                  }, null, string.Empty, string.Empty, false, true);
                
            }
            else
            {
                string key = string.Format(strKeyFormat, Immortal<NetData>.instance.MainUnit.strNick);
                // The cooldown stamp is written only after the server accepts the post.
                PlayerPrefs.SetString(key, DateTime.Now.ToString());
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100127).title,
                () => {
                }, null, string.Empty, string.Empty, false, true);
                // Redraws from the current list_Board; no new load request is sent here.
                DrawBoardList();
            }
        });
    }

    private void SendPtorocall_DeleteBoard(ulong nnoticeid)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildNoticeBoardDelete(nnoticeid, delegate (object message) {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message as ResError != null)
            {
                UIMgr.OpenPopup(string.Empty, "게시글 삭제 에러 : " + (message as ResError).eError.ToString(),
                  () => {
                  }, null, string.Empty, string.Empty, false, true);
            }
            else
            {
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100128).title,
                () => {
                }, null,string.Empty, string.Empty, false, true);
                // Redraws from the list already held; no load request is sent after a delete.
                DrawBoardList();
            }
        });
    }

    private void SendPtorocall_EditBoardContent(ulong nnoticeid, string strnotice)
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildNoticeBoardUpdate(nnoticeid, strnotice, delegate (object message) {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message as ResError != null)
            {
                UIMgr.OpenPopup(string.Empty, "게시글 수정 에러 : " + (message as ResError).eError.ToString(),
                  () => {
                  }, null, string.Empty, string.Empty, false, true);
            }
            else
            {
                UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100131).title,
                () => {
                }, null, string.Empty, string.Empty, false, true);
                // Redraws from the list already held; no load request is sent after an edit.
                DrawBoardList();
            }
        });
    }

    private void SendProtocall_LoadBoard()
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.GuildNoticeBoardSelect(delegate (object message) {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (message as ResError != null)
            {
                UIMgr.OpenPopup(string.Empty, "게시판 리스트 에러 : " + (message as ResError).eError.ToString(),
                  () => {
                  }, null, string.Empty, string.Empty, false, true);
            }
            else
            {
                // This sets list_Board for the first time, which every later DrawBoardList and
                // paging callback relies on.
                list_Board = Immortal<NetData>.instance._guildBoardList;
                DrawBoardList();
                // Overwrites the stored value with the ids in sorted order; for ids 5 and 9 it
                // writes "5-9-".
                string key = string.Format(strKey_GuildBoard_ReadList, Immortal<NetData>.instance.MainUnit.nCuid);
                string valueOld = string.Empty;
                StringBuilder strValue = new StringBuilder();
                for (int i = 0; i < list_Board.Count; i++)
                    strValue.AppendFormat("{0}-", list_Board[i].nNoticeId);
                PlayerPrefs.SetString(key, strValue.ToString());
                // Passes false for the Main_Board dot once the list has been loaded.
                Singleton<EventListner>.instance.TriggerEvent("SetMainTabDot", eGUILDPAGESTATE.Main_Board, false);
            }
        });
    }
    #endregion
}
