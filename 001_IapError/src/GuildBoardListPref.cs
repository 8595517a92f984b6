/*
 * Represents one post in the guild notice board list. Awake routes clicks on the row and on its
 * delete button to the callbacks passed to SetData. SetData caches the board entry (exposed as
 * inData) and fills in the poster's level, class icon, position, name, the post text, and the time
 * elapsed since posting.
 */
using System;
using UnityEngine;
using darkload_common_info;
using quarotor;
using landario;

public class GuildBoardListPref : MonoBehaviour
{
    public GameObject go_Center;
    public GameObject go_deleteBtn;

    public UILabel label_Lv;
    public UILabel label_NickName;
    public UILabel label_Position;
    public UILabel label_BoardContent;
    public UILabel label_LastTime;
    public UISprite spr_CharIcon;

    Action<GameObject> _callbackSelect;
    Action<GameObject> _callbackDelete;

    GuildNoticeBoardInfo _boardInfo;
    public GuildNoticeBoardInfo inData
    {
        get { return _boardInfo; }
    }
    
    void Awake()
    {
        // The select callback receives the clicked object, which is this row because the listener
        // sits on the row itself.
        UIEventListener.Get(gameObject).onClick = OnClickThisItem;
        UIEventListener.Get(go_deleteBtn).onClick = OnClickDeleteItem;
    }

    private void OnClickThisItem(GameObject go)
    {
        if (_callbackSelect != null)
        {
            _callbackSelect(go);
        }
    }

    private void OnClickDeleteItem(GameObject go)
    {
        if (_callbackDelete != null)
        {
            // The delete callback gets the row's gameObject rather than the delete button, so the
            // receiver can read inData from the row.
            _callbackDelete(gameObject);
        }
    }

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    public void SetActiveDeleteBtn(bool isActive)
    {
        go_deleteBtn.SetActive(isActive);
    }

    public void SetData(GuildNoticeBoardInfo boardInfo, Action<GameObject> callbackDelete = null, Action<GameObject> callbackSelect = null)
    {
        // Both callbacks are replaced on every bind, and the null defaults clear any handler left
        // from a previous entry, so clicks do nothing.
        _callbackDelete = callbackDelete;
        _callbackSelect = callbackSelect;

        _boardInfo = boardInfo;

        // Posts by a NotMember poster leave the level and class icon blank, but still show
        // position and name.
        if (boardInfo.stMemberInfo.ePosition == GuildPositionType.NotMember)
        {
            label_Lv.text = string.Empty;
            spr_CharIcon.spriteName = string.Empty;
        }
        else
        {
            label_Lv.text = string.Format("Lv.{0}", boardInfo.stMemberInfo.nLv);
            spr_CharIcon.spriteName = UIHelper.GetClassSymbolName((int)boardInfo.stMemberInfo.nCid);
            spr_CharIcon.MakePixelPerfect();
        }
        

        label_Position.text = string.Format("[{0}]", UIHelper.GetGuildPositionName(boardInfo.stMemberInfo.ePosition));
        label_NickName.text = boardInfo.stMemberInfo.strMemberName;

        label_BoardContent.text = boardInfo.strNotice;
        DateTime noticeDt = DateTime.MinValue;
        // An empty date leaves DateTime.MinValue, so the elapsed span becomes very large; a
        // non-empty date is parsed with the current culture, and it throws if the date cannot be
        // parsed.
        if (!string.IsNullOrEmpty(boardInfo.strNoticeDate))
        {
            noticeDt = DateTime.Parse(boardInfo.strNoticeDate);
        }

        TimeSpan dtSpan = DateTime.Now - noticeDt;

        // The NGUI color tags tint the elapsed-time text gray; [-] ends the color.
        label_LastTime.text = "[808080]" + UIHelper.GetTotalSecToString(dtSpan.TotalSeconds) + " 전[-]";
    }
}
