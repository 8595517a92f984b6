/*
 * Fills one guild member row from a NetData.GuildMemberData and passes clicks on the row's own
 * GameObject to an optional callback. SetData stores the callback that OnClickThisItem invokes. A
 * click before SetData runs, or when no callback was passed, does nothing.
 */
using UnityEngine;

public class GuildDetailMemberInPref : MonoBehaviour
{
    public GameObject go_Center;

    public UILabel label_Connecting;
    public UILabel label_Lv;
    public UILabel label_NickName;
    public UILabel label_Position;
    public UISprite spr_CharIcon;

    System.Action<GameObject> callback;

    void Awake()
    {
        // Registers on this row's own object, so the GameObject handed to the callback is the row
        // itself. This assignment replaces any earlier onClick handler.
        UIEventListener.Get(this.gameObject).onClick = OnClickThisItem;
    }

    void OnClickThisItem(GameObject go)
    {
        if (callback != null)
        {
            callback(go);
        }
    }

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    public void SetData(NetData.GuildMemberData memberData, System.Action<GameObject> _callback = null)
    {
        // Overwrites the stored callback on every call, so a reused row filled with the default
        // null argument loses any earlier handler.
        callback = _callback;

        label_Position.text = string.Format("[{0}]", UIHelper.GetGuildPositionName(memberData.ePosition));
        if (memberData.isConnecting)
        {
            label_Connecting.text = Immortal<LowDataMgr>.instance.GetLocale(100051).title;
        }
        else
        {
            string strValue = string.Empty;

            if (string.IsNullOrEmpty(memberData.strConnectedDate) == false)
            {
                // Time elapsed from the stored date string to local now. The string is parsed with
                // the current culture, and one DateTime.Parse cannot read throws a FormatException
                // here.
                System.TimeSpan ts = System.DateTime.Now - System.DateTime.Parse(memberData.strConnectedDate);

                strValue = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100064).title, UIHelper.GetTotalSecToString(ts.TotalSeconds, true));
            }

            // Stays empty when the member is offline and has no recorded date, so the label is
            // cleared rather than keeping earlier text.
            label_Connecting.text = strValue;
        }

        label_Lv.text = string.Format("Lv.{0}", memberData.nLv);
        label_NickName.text = memberData.strMemberName;

        spr_CharIcon.spriteName = UIHelper.GetClassSymbolName((int)memberData.nCid);
        // Resizes the sprite to its atlas size after the sprite name changes.
        spr_CharIcon.MakePixelPerfect();
    }
}
