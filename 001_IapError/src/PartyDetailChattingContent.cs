/*
 * List row for one in-game chat message: Init hides the row when it gets no data, otherwise it
 * stores the first argument as the message and shows its text.
 */
using UnityEngine;

public class PartyDetailChattingContent : MonoBehaviour 
{
    public GameObject Center;
    public UILabel MessageLbl;

    ChatMgr.IngameMessageInfo ChatInfo;
    public void Init(params object[] _baseData)
    {
        if ((_baseData == null) || (_baseData.Length == 0)) { Center.SetActive(false); }
        else
        {
            Center.SetActive(true);
            // A first argument that is not an IngameMessageInfo leaves ChatInfo null, so the label
            // keeps its old text.
            if (_baseData.Length > 0) { ChatInfo = _baseData[0] as ChatMgr.IngameMessageInfo; }

            UpdateData();
        }
    }

    public void UpdateData()
    {
        if (ChatInfo != null)
        {
            MessageLbl.text = ChatInfo._strMessage;
        }
    }
}
